// Stand-in for the missing rest of the control library: an element that draws an image.
using System.Drawing;
using System.Drawing.Imaging;

namespace Infragistics.Win
{
	/// <summary>An element that draws an image, aligned by its appearance and scaled down to fit if needed.</summary>
	public class ImageUIElement : UIElement
	{
		private Image image;
		private bool scaled;
		private bool centerImage = true;
		private ColorMap[] colorMaps;

		/// <summary>Creates the element with an image.</summary>
		public ImageUIElement(UIElement parent, Image image) : base(parent)
		{
			this.image = image;
		}

		/// <summary>The image.</summary>
		public Image Image
		{
			get { return this.image; }
			set { if (this.image != value) { this.image = value; this.Invalidate(); } }
		}

		/// <summary>True if the image is scaled to the element.</summary>
		public bool Scaled { get { return this.scaled; } set { this.scaled = value; } }

		/// <summary>True to center the image in the element when its appearance gives no alignment.</summary>
		public bool CenterImage { get { return this.centerImage; } set { this.centerImage = value; } }

		/// <summary>Color remappings applied when the image is drawn; null for none.</summary>
		public ColorMap[] ColorMaps { get { return this.colorMaps; } set { this.colorMaps = value; } }

		/// <summary>Sets the image to draw.</summary>
		protected void InitImageElement(Image image)
		{
			this.Image = image;
		}

		/// <summary>Draws the image.</summary>
		protected override void DrawImage(ref UIElementDrawParams drawParams)
		{
			if (this.image == null)
				return;
			ImageAttributes attributes = null;
			if (this.colorMaps != null)
			{
				attributes = new ImageAttributes();
				attributes.SetRemapTable(this.colorMaps);
			}
			Rectangle inside = this.RectInsideBorders;
			if (this.scaled || this.image.Width > inside.Width || this.image.Height > inside.Height)
			{
				drawParams.DrawImage(this.image, inside, true, attributes);
				return;
			}
			Rectangle r = new Rectangle(inside.Location, this.image.Size);
			DrawUtility.AdjustHAlign(drawParams.AppearanceData.ImageHAlign == HAlign.Default ? (this.centerImage ? HAlign.Center : HAlign.Left) : drawParams.AppearanceData.ImageHAlign, ref r, inside);
			DrawUtility.AdjustVAlign(drawParams.AppearanceData.ImageVAlign == VAlign.Default ? (this.centerImage ? VAlign.Middle : VAlign.Top) : drawParams.AppearanceData.ImageVAlign, ref r, inside);
			drawParams.DrawImage(this.image, r, false, attributes);
		}
	}
}
