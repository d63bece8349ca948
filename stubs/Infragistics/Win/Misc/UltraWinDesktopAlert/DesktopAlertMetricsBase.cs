// Stand-in for the missing rest of the control library: the sizes of a desktop alert window.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.Misc.UltraWinDesktopAlert
{
	/// <summary>The sizes of a desktop alert window, measured from its texts and image.</summary>
	internal abstract class DesktopAlertMetricsBase
	{
		protected readonly UltraDesktopAlertWindowInfo info;

		protected DesktopAlertMetricsBase(UltraDesktopAlertWindowInfo info) { this.info = info; }

		/// <summary>Height of the caption strip.</summary>
		public virtual int CaptionHeight { get { return 22; } }

		/// <summary>The window size: wide enough for the image and the text, high enough for all parts.</summary>
		public virtual Size WindowSize
		{
			get
			{
				Font font = Control.DefaultFont;
				Size image = this.info.ImageResolved != null ? this.info.DesktopAlertPropertyCache.ImageSizeResolved : Size.Empty;
				int width = 300;
				int textWidth = width - image.Width - 24;
				Size text = TextRenderer.MeasureText(this.info.Text ?? string.Empty, font, new Size(textWidth, 0), TextFormatFlags.WordBreak);
				int height = this.CaptionHeight + 8 + Math.Max(image.Height, text.Height) + 8;
				if (!string.IsNullOrEmpty(this.info.FooterText))
					height += font.Height + 6;
				return new Size(width, Math.Max(height, 90));
			}
		}
	}
}
