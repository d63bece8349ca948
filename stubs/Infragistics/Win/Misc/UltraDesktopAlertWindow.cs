// Stand-in for the missing rest of the control library: the top-most window that shows one desktop alert, drawn with plain drawing.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.Misc
{
	/// <summary>
	/// A borderless top-most window drawing a desktop alert's caption, image, text and footer, with a
	/// close button at the top right.
	/// </summary>
	public class UltraDesktopAlertWindow : Form
	{
		private readonly UltraDesktopAlertWindowInfo windowInfo;

		internal UltraDesktopAlertWindow(UltraDesktopAlertWindowInfo windowInfo)
		{
			this.windowInfo = windowInfo;
			this.FormBorderStyle = FormBorderStyle.None;
			this.ShowInTaskbar = false;
			this.TopMost = true;
			this.StartPosition = FormStartPosition.Manual;
			this.BackColor = Color.FromArgb(227, 239, 255);
			this.SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.ResizeRedraw, true);
		}

		/// <summary>Gets the info of the shown alert.</summary>
		public UltraDesktopAlertWindowInfo WindowInfo { get { return this.windowInfo; } }

		/// <summary>Gets the alert component.</summary>
		public UltraDesktopAlert DesktopAlert { get { return this.windowInfo.DesktopAlert; } }

		/// <summary>Gets the window's main element (none: the window draws itself).</summary>
		public UIElement UIElement { get { return null; } }

		/// <summary>Shows the window without taking the focus.</summary>
		protected override bool ShowWithoutActivation { get { return true; } }

		internal void ShowWindow()
		{
			this.Size = this.windowInfo.WindowSize;
			this.Opacity = this.windowInfo.DesktopAlertPropertyCache.Opacity;
			this.Show();
		}

		internal void MoveWindow(Point screenLocation)
		{
			this.Location = screenLocation;
		}

		private Rectangle CloseButtonRect
		{
			get { return new Rectangle(this.ClientSize.Width - 20, 4, 16, 16); }
		}

		/// <summary>Draws the caption, image, text, footer, border and close button.</summary>
		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			Graphics g = e.Graphics;
			Rectangle client = this.ClientRectangle;
			int captionHeight = this.windowInfo.Metrics.CaptionHeight;
			using (Brush caption = new SolidBrush(Color.FromArgb(191, 219, 255)))
				g.FillRectangle(caption, 0, 0, client.Width, captionHeight);
			g.DrawRectangle(SystemPens.ControlDark, 0, 0, client.Width - 1, client.Height - 1);
			using (Font bold = new Font(this.Font, FontStyle.Bold))
				TextRenderer.DrawText(g, PlainText(this.windowInfo.Caption), bold, new Rectangle(6, captionHeight - 20, client.Width - 30, 18), SystemColors.ControlText, TextFormatFlags.EndEllipsis | TextFormatFlags.VerticalCenter);
			if (this.windowInfo.DesktopAlertPropertyCache.CloseButtonVisible)
			{
				Rectangle r = this.CloseButtonRect;
				g.DrawLine(SystemPens.ControlText, r.Left + 4, r.Top + 4, r.Right - 4, r.Bottom - 4);
				g.DrawLine(SystemPens.ControlText, r.Right - 4, r.Top + 4, r.Left + 4, r.Bottom - 4);
			}
			int x = 8;
			int y = captionHeight + 8;
			Image image = this.windowInfo.ImageResolved;
			if (image != null)
			{
				Size size = this.windowInfo.DesktopAlertPropertyCache.ImageSizeResolved;
				g.DrawImage(image, new Rectangle(x, y, size.Width, size.Height));
				x += size.Width + 8;
			}
			int footerHeight = string.IsNullOrEmpty(this.windowInfo.FooterText) ? 0 : this.Font.Height + 6;
			TextRenderer.DrawText(g, PlainText(this.windowInfo.Text), this.Font, new Rectangle(x, y, client.Width - x - 8, client.Height - y - footerHeight - 4), SystemColors.ControlText, TextFormatFlags.WordBreak | TextFormatFlags.EndEllipsis);
			if (footerHeight > 0)
				TextRenderer.DrawText(g, PlainText(this.windowInfo.FooterText), this.Font, new Rectangle(8, client.Height - footerHeight, client.Width - 16, footerHeight - 4), Color.Blue, TextFormatFlags.EndEllipsis);
		}

		/// <summary>
		/// Turns formatted text (line breaks, paragraphs, other tags, character entities) into the
		/// plain text that is drawn: a line break or paragraph end becomes a new line.
		/// </summary>
		internal static string PlainText(string formatted)
		{
			if (string.IsNullOrEmpty(formatted))
				return formatted;
			string text = System.Text.RegularExpressions.Regex.Replace(formatted, @"<\s*br\s*/?\s*>|<\s*/\s*p\s*>", "\n", System.Text.RegularExpressions.RegexOptions.IgnoreCase);
			text = System.Text.RegularExpressions.Regex.Replace(text, @"<[^>]*>", "");
			return System.Net.WebUtility.HtmlDecode(text);
		}

		/// <summary>Closes the alert when its close button is clicked.</summary>
		protected override void OnMouseUp(MouseEventArgs e)
		{
			base.OnMouseUp(e);
			if (e.Button == MouseButtons.Left && this.windowInfo.DesktopAlertPropertyCache.CloseButtonVisible && this.CloseButtonRect.Contains(e.Location))
				this.windowInfo.BeforeCloseHelper(DesktopAlertCloseReason.CloseButtonClicked);
		}

		/// <summary>Stops the auto-close timer while the mouse is over the window.</summary>
		protected override void OnMouseEnter(EventArgs e)
		{
			base.OnMouseEnter(e);
			this.windowInfo.AnimationManager.InitializeAutoCloseTimer(false);
		}

		/// <summary>Restarts the auto-close timer when the mouse leaves.</summary>
		protected override void OnMouseLeave(EventArgs e)
		{
			base.OnMouseLeave(e);
			if (!this.IsDisposed && !this.windowInfo.IsDisposed)
				this.windowInfo.AnimationManager.InitializeAutoCloseTimer(true);
		}
	}
}
