// Stand-in for the missing rest of the control library: border styles an element draws.
namespace Infragistics.Win
{
	/// <summary>border styles an element draws.</summary>
	public enum UIElementBorderStyle
	{
		/// <summary>Default.</summary>
		Default,
		/// <summary>None.</summary>
		None,
		/// <summary>Solid.</summary>
		Solid,
		/// <summary>Inset.</summary>
		Inset,
		/// <summary>Raised.</summary>
		Raised,
		/// <summary>Dashed.</summary>
		Dashed,
		/// <summary>Dotted.</summary>
		Dotted,
		/// <summary>Dotted2.</summary>
		Dotted2,
		/// <summary>Etched.</summary>
		Etched,
		/// <summary>InsetSoft.</summary>
		InsetSoft,
		/// <summary>RaisedSoft.</summary>
		RaisedSoft,
		/// <summary>Rounded1.</summary>
		Rounded1,
		/// <summary>Rounded4.</summary>
		Rounded4,
		/// <summary>Rounded4Thick.</summary>
		Rounded4Thick,
		/// <summary>RoundedRectangle4.</summary>
		RoundedRectangle4,
		/// <summary>TwoColor.</summary>
		TwoColor,
		/// <summary>Custom.</summary>
		Custom,
		/// <summary>Custom3D.</summary>
		Custom3D,
	}
}
