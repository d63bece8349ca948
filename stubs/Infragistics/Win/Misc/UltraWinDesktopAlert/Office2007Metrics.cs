// Stand-in for the missing rest of the control library: the sizes of an Office 2007 style desktop alert window.
namespace Infragistics.Win.Misc.UltraWinDesktopAlert
{
	/// <summary>The sizes of an Office 2007 style window (with a grip strip at the top).</summary>
	internal class Office2007Metrics : DesktopAlertMetricsBase
	{
		/// <summary>Height of the grip strip.</summary>
		public const int GripAreaHeight = 8;

		public Office2007Metrics(UltraDesktopAlertWindowInfo info) : base(info) { }

		public override int CaptionHeight { get { return 22 + GripAreaHeight; } }
	}
}
