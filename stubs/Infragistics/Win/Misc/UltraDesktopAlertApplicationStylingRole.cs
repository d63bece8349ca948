// Stand-in for the missing rest of the control library: the application-style roles of the desktop alert's elements.
namespace Infragistics.Win.Misc
{
	/// <summary>The application-style roles of the parts of a desktop alert window.</summary>
	public enum UltraDesktopAlertApplicationStylingRole
	{
		/// <summary>The window's control area.</summary>
		DesktopAlertControlArea,
		/// <summary>The caption area.</summary>
		DesktopAlertCaptionArea,
		/// <summary>The client area.</summary>
		DesktopAlertClientArea,
		/// <summary>The grip area.</summary>
		DesktopAlertGripArea,
	}
}
