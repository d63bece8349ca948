// Stand-in for the missing rest of the control library: the order in which style and control settings resolve.
namespace Infragistics.Win.AppStyling
{
	/// <summary>The order in which application-style and control settings resolve.</summary>
	public enum ResolutionOrder
	{
		/// <summary>Default.</summary>
		Default,
		/// <summary>Control settings only.</summary>
		ControlOnly,
		/// <summary>Control settings only.</summary>
		Control,
		/// <summary>Style settings only.</summary>
		StyleOnly,
		/// <summary>Style, then control.</summary>
		StyleThenControl,
		/// <summary>Control, then style.</summary>
		ControlThenStyle,
	}
}
