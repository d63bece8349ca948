// Stand-in for the missing rest of the control library: a tile of a tile panel: a captioned panel hosting a control, with a close button.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.Misc
{
	/// <summary>
	/// A tile: a header (image, caption, close button) over the hosted <see cref="Control"/>.
	/// </summary>
	public class UltraTile : Panel
	{
		private readonly Panel header = new Panel();
		private readonly Label caption = new Label();
		private readonly Button closeButton = new Button();
		private readonly System.Windows.Forms.ToolTip toolTip = new System.Windows.Forms.ToolTip();
		private readonly TileSettings settings = new TileSettings();
		private Control control;

		/// <summary>Creates a tile.</summary>
		public UltraTile()
		{
			this.BorderStyle = BorderStyle.FixedSingle;
			this.Size = new Size(260, 180);
			this.Margin = new Padding(4);
			this.header.Dock = DockStyle.Top;
			this.header.Height = 22;
			this.header.BackColor = SystemColors.ActiveCaption;
			this.caption.Dock = DockStyle.Fill;
			this.caption.TextAlign = ContentAlignment.MiddleLeft;
			this.caption.ImageAlign = ContentAlignment.MiddleLeft;
			this.caption.ForeColor = SystemColors.ActiveCaptionText;
			this.caption.DoubleClick += delegate { this.OnDoubleClick(EventArgs.Empty); };
			this.closeButton.Dock = DockStyle.Right;
			this.closeButton.Width = 22;
			this.closeButton.Text = "x";
			this.closeButton.FlatStyle = FlatStyle.Flat;
			this.closeButton.TabStop = false;
			this.closeButton.Click += delegate { if (this.Panel != null) this.Panel.CloseTile(this); };
			this.header.Controls.Add(this.caption);
			this.header.Controls.Add(this.closeButton);
			this.Controls.Add(this.header);
		}

		/// <summary>Gets or sets the caption shown in the header.</summary>
		public string Caption
		{
			get { return this.caption.Text; }
			set { this.caption.Text = value ?? string.Empty; }
		}

		/// <summary>Gets or sets the tooltip of the close button.</summary>
		public string CloseTooltipText
		{
			get { return this.toolTip.GetToolTip(this.closeButton); }
			set { this.toolTip.SetToolTip(this.closeButton, value); }
		}

		/// <summary>Gets or sets the hosted control; it fills the tile under the header.</summary>
		public Control Control
		{
			get { return this.control; }
			set
			{
				if (this.control != null)
					this.Controls.Remove(this.control);
				this.control = value;
				if (value != null)
				{
					value.Dock = DockStyle.Fill;
					this.Controls.Add(value);
					value.BringToFront();
				}
			}
		}

		/// <summary>Gets the tile's own settings (its header appearance).</summary>
		public TileSettings Settings { get { return this.settings; } }

		/// <summary>Gets the tile panel the tile is on.</summary>
		public UltraTilePanel Panel { get; internal set; }

		/// <summary>Shows or hides the tile.</summary>
		public void SetVisible(bool visible, bool animate)
		{
			this.Visible = visible;
		}

		/// <summary>Applies the panel's and the tile's settings to the header.</summary>
		internal void ApplySettings(TileSettings panelSettings)
		{
			this.closeButton.Visible = panelSettings.ShowCloseButton != DefaultableBoolean.False;
			TileSettings s = this.settings.HasHeaderAppearance ? this.settings : panelSettings.HasHeaderAppearance ? panelSettings : null;
			Image image = s != null ? s.HeaderAppearance.Image as Image : null;
			this.caption.Image = image;
			this.caption.Padding = new Padding(image != null ? image.Width + 2 : 0, 0, 0, 0);
		}
	}
}
