// Stand-in for the missing rest of the control library: a text label, a WinForms Label with the library's appearance properties.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.Misc
{
	/// <summary>
	/// A label showing text (and an image of its appearance).
	/// </summary>
	public class UltraLabel : Label, ISupportInitialize
	{
		private AppearanceBase appearance;
		private bool wrapText = true;

		/// <summary>Gets or sets the appearance; its colours, font and image are applied to the label.</summary>
		public AppearanceBase Appearance
		{
			get { if (this.appearance == null) ControlAppearance.Bind(this, ref this.appearance, new Infragistics.Win.Appearance()); return this.appearance; }
			set { ControlAppearance.Bind(this, ref this.appearance, value); }
		}

		/// <summary>Gets or sets the inner border style.</summary>
		public UIElementBorderStyle BorderStyleInner { get; set; }

		/// <summary>Gets or sets the outer border style.</summary>
		public new UIElementBorderStyle BorderStyle
		{
			get { return this.borderStyleOuter; }
			set { this.borderStyleOuter = value; base.BorderStyle = value == UIElementBorderStyle.None || value == UIElementBorderStyle.Default ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.FixedSingle; }
		}
		private UIElementBorderStyle borderStyleOuter;

		/// <summary>Gets or sets the size of the image.</summary>
		public Size ImageSize { get; set; }

		/// <summary>Gets or sets the space between the border and the text: Width left and right, Height top and bottom.</summary>
		public new Size Padding
		{
			get { return new Size(base.Padding.Left, base.Padding.Top); }
			set { base.Padding = new System.Windows.Forms.Padding(value.Width, value.Height, value.Width, value.Height); }
		}

		/// <summary>Gets or sets how the text is rendered.</summary>
		public TextRenderingMode TextRenderingMode { get; set; }

		/// <summary>Gets or sets whether application styling is used.</summary>
		public bool UseAppStyling { get; set; } = true;

		/// <summary>Gets or sets whether the text wraps; when off the label keeps one line.</summary>
		public bool WrapText
		{
			get { return this.wrapText; }
			set { this.wrapText = value; this.AutoEllipsis = !value; }
		}

		/// <summary>Starts initialization.</summary>
		public void BeginInit() { }

		/// <summary>Ends initialization.</summary>
		public void EndInit() { }
	}
}
