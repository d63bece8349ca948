// Stand-in for the missing rest of the control library: border styles of the group box.
namespace Infragistics.Win.Misc
{
	/// <summary>Border styles of <see cref="UltraGroupBox"/>.</summary>
	public enum GroupBoxBorderStyle
	{
		/// <summary>Default.</summary>
		Default,
		/// <summary>No border.</summary>
		None,
		/// <summary>Rectangle.</summary>
		Rectangular,
		/// <summary>Solid rectangle.</summary>
		RectangularSolid,
		/// <summary>Raised rectangle.</summary>
		RectangularRaised,
		/// <summary>Etched.</summary>
		Etched,
		/// <summary>Rounded.</summary>
		Rounded,
		/// <summary>Solid rounded.</summary>
		RoundedSolid,
		/// <summary>A line under the header.</summary>
		HeaderLine,
		/// <summary>Double solid rectangle.</summary>
		RectangularDoubleSolid,
		/// <summary>Double solid rounded.</summary>
		RoundedDoubleSolid,
		/// <summary>Double rectangle.</summary>
		RectangularDouble,
		/// <summary>Double rounded.</summary>
		RoundedDouble,
		/// <summary>Inset rectangle.</summary>
		RectangularInset,
		/// <summary>Inset rounded.</summary>
		RoundedInset,
		/// <summary>Flat.</summary>
		Flat,
		/// <summary>GroupBoxSystem.</summary>
		GroupBoxSystem,
		/// <summary>HeaderInOfficeCompatiblePosition.</summary>
		HeaderInOfficeCompatiblePosition,
		/// <summary>IncludeHeader.</summary>
		IncludeHeader,
		/// <summary>Office2003TaskPane.</summary>
		Office2003TaskPane,
		/// <summary>Office2007Ribbon.</summary>
		Office2007Ribbon,
		/// <summary>RaisedInner.</summary>
		RaisedInner,
		/// <summary>Rectangle.</summary>
		Rectangle,
		/// <summary>RectangularBump.</summary>
		RectangularBump,
		/// <summary>Rounded4.</summary>
		Rounded4,
		/// <summary>RoundedCorners.</summary>
		RoundedCorners,
		/// <summary>RoundedFlat.</summary>
		RoundedFlat,
		/// <summary>RoundedSoftCompact.</summary>
		RoundedSoftCompact,
		/// <summary>RoundedSolid3D.</summary>
		RoundedSolid3D,
	}
}
