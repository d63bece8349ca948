// Stand-in for the missing rest of the control library: the desktop alert settings in force for one window.
namespace Infragistics.Win.Misc.UltraWinDesktopAlert
{
	/// <summary>The component's settings, resolved once for a window.</summary>
	internal class UltraDesktopAlertResolvedPropertyCache
	{
		public UltraDesktopAlertResolvedPropertyCache(UltraDesktopAlert alert)
		{
			this.TreatCaptionAsLink = alert.TreatCaptionAsLink == DefaultableBoolean.True;
			this.TreatTextAsLink = alert.TreatTextAsLink == DefaultableBoolean.True;
			this.TreatFooterTextAsLink = alert.TreatFooterTextAsLink == DefaultableBoolean.True;
			this.ImageSizeResolved = alert.ImageSize.IsEmpty ? new System.Drawing.Size(32, 32) : alert.ImageSize;
			this.AutoCloseResolved = alert.AutoClose != DefaultableBoolean.False;
			this.AutoCloseDelay = alert.AutoCloseDelay;
			this.AnimationStyleShowResolved = alert.AnimationStyleShow == AnimationStyle.Default ? AnimationStyle.Fade : alert.AnimationStyleShow;
			this.AnimationStyleAutoCloseResolved = alert.AnimationStyleAutoClose == AnimationStyle.Default ? AnimationStyle.Fade : alert.AnimationStyleAutoClose;
			this.AllowMultipleWindows = alert.MultipleWindowDisplayStyle != MultipleWindowDisplayStyle.Queue;
			this.TileMultipleWindows = alert.MultipleWindowDisplayStyle == MultipleWindowDisplayStyle.Default || alert.MultipleWindowDisplayStyle == MultipleWindowDisplayStyle.Tiled;
			this.IsOffice2007Style = alert.IsOffice2007Style;
			this.CloseButtonVisible = alert.CloseButtonVisible != DefaultableBoolean.False;
			this.Opacity = alert.Opacity <= 0 ? 1.0 : alert.Opacity;
		}

		public bool TreatCaptionAsLink { get; private set; }
		public bool TreatTextAsLink { get; private set; }
		public bool TreatFooterTextAsLink { get; private set; }
		public System.Drawing.Size ImageSizeResolved { get; private set; }
		public bool AutoCloseResolved { get; private set; }
		public int AutoCloseDelay { get; private set; }
		public AnimationStyle AnimationStyleShowResolved { get; private set; }
		public AnimationStyle AnimationStyleAutoCloseResolved { get; private set; }
		public bool AllowMultipleWindows { get; private set; }
		public bool TileMultipleWindows { get; private set; }
		public bool IsOffice2007Style { get; private set; }
		public bool CloseButtonVisible { get; private set; }
		public double Opacity { get; private set; }
	}
}
