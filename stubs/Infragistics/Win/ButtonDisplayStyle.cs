// Stand-in for the missing rest of the control library: when an editor button is shown.
namespace Infragistics.Win
{
	/// <summary>When an editor button is shown.</summary>
	public enum ButtonDisplayStyle
	{
		/// <summary>Always.</summary>
		Always,
		/// <summary>OnMouseEnter.</summary>
		OnMouseEnter,
		/// <summary>OnMouseEnterOrFocus.</summary>
		OnMouseEnterOrFocus,
		/// <summary>Never.</summary>
		Never,
		/// <summary>Default.</summary>
		Default,
	}
}
