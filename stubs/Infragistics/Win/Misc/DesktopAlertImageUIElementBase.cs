// Stand-in for the missing rest of the control library: an element drawing an image at a fixed size on a desktop alert window.
using System.Drawing;

namespace Infragistics.Win.Misc
{
	/// <summary>An element drawing an image, scaled to a size.</summary>
	public abstract class DesktopAlertImageUIElementBase : UIElement
	{
		private readonly Image image;
		private readonly Size imageSize;

		/// <summary>Creates the element.</summary>
		protected DesktopAlertImageUIElementBase(UIElement parent, Image image, Size imageSize) : base(parent)
		{
			this.image = image;
			this.imageSize = imageSize;
		}

		/// <summary>Gets the image.</summary>
		public Image Image { get { return this.image; } }

		/// <summary>Draws the image at its size in the element's rectangle.</summary>
		protected override void DrawImage(ref UIElementDrawParams drawParams)
		{
			if (this.image == null)
				return;
			Rectangle r = this.Rect;
			drawParams.Graphics.DrawImage(this.image, new Rectangle(r.Location, this.imageSize.IsEmpty ? r.Size : this.imageSize));
		}
	}
}
