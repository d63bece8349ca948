// Stand-in for the missing rest of the control library: why a desktop alert window closed.
namespace Infragistics.Win.Misc
{
	/// <summary>Why a desktop alert window closed.</summary>
	public enum DesktopAlertCloseReason
	{
		/// <summary>Closed by code.</summary>
		Programmatic,
		/// <summary>The close button was clicked.</summary>
		CloseButtonClicked,
		/// <summary>The auto-close time elapsed.</summary>
		AutoCloseTimerElapsed,
		/// <summary>The component was disposed.</summary>
		Disposed,
		/// <summary>A new window replaced it.</summary>
		NewWindowShown,
	}
}
