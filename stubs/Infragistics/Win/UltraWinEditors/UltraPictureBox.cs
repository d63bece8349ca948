// Stand-in for the missing rest of the control library: a picture box, a WinForms PictureBox with the library's border properties.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinEditors
{
	/// <summary>
	/// A picture box; <see cref="Image"/> takes any object and shows it when it is an image.
	/// </summary>
	public class UltraPictureBox : PictureBox
	{
		private AppearanceBase appearance;
		private object image;
		private ScaleImage scaleImage;

		/// <summary>Gets or sets the image.</summary>
		public new object Image
		{
			get { return this.image; }
			set { this.image = value; base.Image = value as System.Drawing.Image; }
		}

		/// <summary>Gets or sets the appearance.</summary>
		public AppearanceBase Appearance
		{
			get { if (this.appearance == null) Infragistics.Win.Misc.ControlAppearance.Bind(this, ref this.appearance, new Infragistics.Win.Appearance()); return this.appearance; }
			set { Infragistics.Win.Misc.ControlAppearance.Bind(this, ref this.appearance, value); }
		}

		/// <summary>Gets or sets the space between the border and the image: Width left and right, Height top and bottom.</summary>
		public new Size Padding
		{
			get { return new Size(base.Padding.Left, base.Padding.Top); }
			set { base.Padding = new System.Windows.Forms.Padding(value.Width, value.Height, value.Width, value.Height); }
		}

		/// <summary>Gets or sets the colour of the border's shadow.</summary>
		public Color BorderShadowColor { get; set; }

		/// <summary>Gets or sets the depth of the border's shadow.</summary>
		public int BorderShadowDepth { get; set; }

		/// <summary>Gets or sets the border style.</summary>
		public new UIElementBorderStyle BorderStyle
		{
			get { return this.borderStyle; }
			set { this.borderStyle = value; base.BorderStyle = value == UIElementBorderStyle.None || value == UIElementBorderStyle.Default ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.FixedSingle; }
		}
		private UIElementBorderStyle borderStyle;

		/// <summary>Gets or sets the colour drawn transparent.</summary>
		public Color ImageTransparentColor { get; set; }

		/// <summary>Gets or sets whether the image is scaled to fit.</summary>
		public ScaleImage ScaleImage
		{
			get { return this.scaleImage; }
			set { this.scaleImage = value; this.SizeMode = value == ScaleImage.Never ? PictureBoxSizeMode.CenterImage : PictureBoxSizeMode.Zoom; }
		}

		/// <summary>Gets or sets whether application styling is used.</summary>
		public bool UseAppStyling { get; set; } = true;
	}
}
