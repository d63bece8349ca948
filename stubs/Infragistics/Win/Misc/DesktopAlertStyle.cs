// Stand-in for the missing rest of the control library: the look of desktop alert windows.
namespace Infragistics.Win.Misc
{
	/// <summary>The look of desktop alert windows.</summary>
	public enum DesktopAlertStyle
	{
		/// <summary>Default (Office 2007).</summary>
		Default,
		/// <summary>Office 2007.</summary>
		Office2007,
		/// <summary>Windows Live Messenger.</summary>
		WindowsLiveMessenger,
		/// <summary>A notification in the XP look.</summary>
		XPResNotification,
	}
}
