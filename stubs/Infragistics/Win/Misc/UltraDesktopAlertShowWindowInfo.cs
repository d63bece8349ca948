// Stand-in for the missing rest of the control library: what a desktop alert window shows: caption, text, footer, image, sound and data.
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.Misc
{
	/// <summary>
	/// What a desktop alert window shows, handed to <see cref="UltraDesktopAlert.Show(UltraDesktopAlertShowWindowInfo)"/>.
	/// </summary>
	public class UltraDesktopAlertShowWindowInfo
	{
		private DesktopAlertButtonsCollectionBase visibleAlertButtons;

		/// <summary>Creates an empty show info.</summary>
		public UltraDesktopAlertShowWindowInfo() { }

		/// <summary>Creates a show info with a caption and text.</summary>
		public UltraDesktopAlertShowWindowInfo(string caption, string text) : this(caption, text, null) { }

		/// <summary>Creates a show info with a caption, text and image.</summary>
		public UltraDesktopAlertShowWindowInfo(string caption, string text, Image image)
		{
			this.Caption = caption ?? string.Empty;
			this.Text = text ?? string.Empty;
			this.Image = image;
		}

		/// <summary>Gets or sets the caption.</summary>
		public string Caption { get; set; } = string.Empty;

		/// <summary>Gets or sets the text.</summary>
		public string Text { get; set; } = string.Empty;

		/// <summary>Gets or sets the footer text.</summary>
		public string FooterText { get; set; } = string.Empty;

		/// <summary>Gets or sets the image.</summary>
		public Image Image { get; set; }

		/// <summary>Gets or sets the sound: a <see cref="SoundEvents"/> value, a file name or a stream.</summary>
		public object Sound { get; set; }

		/// <summary>Gets or sets custom data.</summary>
		public object Data { get; set; }

		/// <summary>Gets or sets the key.</summary>
		public string Key { get; set; } = string.Empty;

		/// <summary>Gets or sets whether the window starts pinned (not auto-closing).</summary>
		public bool Pinned { get; set; }

		/// <summary>Gets or sets whether the pin button is shown.</summary>
		public bool PinButtonVisible { get; set; }

		/// <summary>Gets or sets the screen.</summary>
		public Screen Screen { get; set; } = Screen.PrimaryScreen;

		/// <summary>Gets or sets the location used when the position is Manual.</summary>
		public Point ScreenLocation { get; set; }

		/// <summary>Gets or sets where on the screen the window is shown.</summary>
		public ScreenPosition ScreenPosition { get; set; }

		internal ScreenPosition ScreenPositionResolved
		{
			get { return this.ScreenPosition == ScreenPosition.Default ? ScreenPosition.BottomRight : this.ScreenPosition; }
		}

		/// <summary>Gets the alert the info was shown with.</summary>
		internal UltraDesktopAlert DesktopAlert { get; private set; }

		internal bool HasCreatedVisibleAlertButtonsCollection { get { return this.visibleAlertButtons != null; } }

		/// <summary>Gets the buttons shown on this window.</summary>
		public DesktopAlertButtonsCollectionBase VisibleAlertButtons
		{
			get { if (this.visibleAlertButtons == null) this.visibleAlertButtons = new DesktopAlertButtonsCollectionBase(); return this.visibleAlertButtons; }
		}

		internal void InitializeDesktopAlert(UltraDesktopAlert desktopAlert)
		{
			this.DesktopAlert = desktopAlert;
		}
	}
}
