// Stand-in for the missing rest of the control library: the sizes of a Windows Live Messenger style desktop alert window.
namespace Infragistics.Win.Misc.UltraWinDesktopAlert
{
	/// <summary>The sizes of a Windows Live Messenger style window.</summary>
	internal class WindowsLiveMessengerMetrics : DesktopAlertMetricsBase
	{
		public WindowsLiveMessengerMetrics(UltraDesktopAlertWindowInfo info) : base(info) { }

		/// <summary>The size of the caption area: the window's width by the caption height.</summary>
		public System.Drawing.Size CaptionAreaSize
		{
			get { return new System.Drawing.Size(this.WindowSize.Width, this.CaptionHeight); }
		}
	}
}
