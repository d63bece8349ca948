// Stand-in for the missing rest of the control library: an element that draws an image.
using System.Drawing;

namespace Infragistics.Win
{
	/// <summary>An element that draws an image, aligned by its appearance and scaled down to fit if needed.</summary>
	public class ImageUIElement : UIElement
	{
		private Image image;
		private bool scaled;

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

		/// <summary>Draws the image.</summary>
		protected override void DrawImage(ref UIElementDrawParams drawParams)
		{
			if (this.image == null)
				return;
			Rectangle inside = this.RectInsideBorders;
			if (this.scaled || this.image.Width > inside.Width || this.image.Height > inside.Height)
			{
				drawParams.DrawImage(this.image, inside, true, null);
				return;
			}
			Rectangle r = new Rectangle(inside.Location, this.image.Size);
			DrawUtility.AdjustHAlign(drawParams.AppearanceData.ImageHAlign == HAlign.Default ? HAlign.Center : drawParams.AppearanceData.ImageHAlign, ref r, inside);
			DrawUtility.AdjustVAlign(drawParams.AppearanceData.ImageVAlign == VAlign.Default ? VAlign.Middle : drawParams.AppearanceData.ImageVAlign, ref r, inside);
			drawParams.DrawImage(this.image, r, false, null);
		}
	}
}
