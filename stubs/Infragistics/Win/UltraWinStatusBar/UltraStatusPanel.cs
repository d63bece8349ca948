// Stand-in for the missing rest of the control library: a panel of the status bar, shown by a ToolStrip item.
using System;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinStatusBar
{
	/// <summary>
	/// A panel of <see cref="UltraStatusBar"/> showing text, or a control when its style is Control.
	/// </summary>
	public class UltraStatusPanel
	{
		private string text = string.Empty;
		private int width = 100;
		private PanelSizingMode sizingMode;
		private PanelStyle style;
		private Control control;
		private bool visible = true;
		private ToolStripItem item;

		/// <summary>Gets or sets the key.</summary>
		public string Key { get; set; }

		/// <summary>Gets or sets the text.</summary>
		public string Text
		{
			get { return this.text; }
			set { this.text = value ?? string.Empty; if (this.item != null && !(this.item is ToolStripControlHost)) this.item.Text = this.text; }
		}

		/// <summary>Gets or sets the width.</summary>
		public int Width
		{
			get { return this.width; }
			set { this.width = value; this.Update(); }
		}

		/// <summary>Gets or sets how the panel is sized.</summary>
		public PanelSizingMode SizingMode
		{
			get { return this.sizingMode; }
			set { this.sizingMode = value; this.Update(); }
		}

		/// <summary>Gets or sets what the panel shows.</summary>
		public PanelStyle Style
		{
			get { return this.style; }
			set { this.style = value; this.item = null; }
		}

		/// <summary>Gets or sets the control shown by a Control-style panel.</summary>
		public Control Control
		{
			get { return this.control; }
			set { this.control = value; this.item = null; }
		}

		/// <summary>Gets or sets whether the panel is shown.</summary>
		public bool Visible
		{
			get { return this.visible; }
			set { this.visible = value; if (this.item != null) this.item.Visible = value; }
		}

		/// <summary>Gets or sets the appearance.</summary>
		public AppearanceBase Appearance { get; set; }

		/// <summary>Gets or sets custom data.</summary>
		public object Tag { get; set; }

		/// <summary>The item that shows the panel on the status strip.</summary>
		internal ToolStripItem Item
		{
			get
			{
				if (this.item == null)
				{
					if (this.style == PanelStyle.Control && this.control != null)
						this.item = new ToolStripControlHost(this.control);
					else
						this.item = new ToolStripStatusLabel(this.text) { TextAlign = System.Drawing.ContentAlignment.MiddleLeft };
					this.Update();
				}
				return this.item;
			}
		}

		private void Update()
		{
			if (this.item == null)
				return;
			this.item.Visible = this.visible;
			ToolStripStatusLabel label = this.item as ToolStripStatusLabel;
			if (label != null)
			{
				label.Spring = this.sizingMode == PanelSizingMode.Spring;
				label.AutoSize = this.sizingMode != PanelSizingMode.Fixed && this.sizingMode != PanelSizingMode.Default;
			}
			if (this.sizingMode != PanelSizingMode.Spring && this.sizingMode != PanelSizingMode.Automatic)
				this.item.Width = this.width;
		}
	}
}
