// Stand-in for the missing rest of the control library: a group box, a WinForms GroupBox with the library's border styles.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.Misc
{
	/// <summary>
	/// A container with a border and an optional caption.
	/// </summary>
	public class UltraGroupBox : GroupBox, ISupportInitialize
	{
		private AppearanceBase appearance;
		private GroupBoxBorderStyle borderStyle;

		/// <summary>Gets or sets the appearance; its colours are applied to the box.</summary>
		public AppearanceBase Appearance
		{
			get { if (this.appearance == null) ControlAppearance.Bind(this, ref this.appearance, new Infragistics.Win.Appearance()); return this.appearance; }
			set { ControlAppearance.Bind(this, ref this.appearance, value); }
		}

		/// <summary>Gets or sets the appearance of the caption.</summary>
		public AppearanceBase HeaderAppearance { get; set; }

		/// <summary>Gets or sets the border style; <see cref="GroupBoxBorderStyle.None"/> hides the border.</summary>
		public GroupBoxBorderStyle BorderStyle
		{
			get { return this.borderStyle; }
			set { this.borderStyle = value; this.Invalidate(); }
		}

		/// <summary>Gets or sets the filter that may take over drawing of the box's elements.</summary>
		public IUIElementDrawFilter DrawFilter { get; set; }

		/// <summary>Gets or sets the name of the style library.</summary>
		public string StyleLibraryName { get; set; } = string.Empty;

		/// <summary>Draws the border and the caption unless the border style is None.</summary>
		protected override void OnPaint(PaintEventArgs e)
		{
			if (this.borderStyle == GroupBoxBorderStyle.None)
			{
				// A see-through colour leaves the parent's background that was painted beneath.
				if (this.BackColor.A == 255)
					e.Graphics.Clear(this.BackColor);
				if (!string.IsNullOrEmpty(this.Text))
					TextRenderer.DrawText(e.Graphics, this.Text, this.Font, new Point(0, 0), this.ForeColor);
				return;
			}
			base.OnPaint(e);
		}

		/// <summary>Starts initialization.</summary>
		public void BeginInit() { }

		/// <summary>Ends initialization.</summary>
		public void EndInit() { }
	}
}
