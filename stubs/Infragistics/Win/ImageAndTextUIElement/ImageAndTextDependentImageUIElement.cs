// Stand-in for the missing rest of the control library: the image part of an image-and-text element.
using System.Drawing;

namespace Infragistics.Win.ImageAndTextUIElement
{
	/// <summary>The image part of an image-and-text element.</summary>
	public class ImageAndTextDependentImageUIElement : ImageUIElement
	{
		/// <summary>Creates the image part.</summary>
		public ImageAndTextDependentImageUIElement(UIElement parent, Image image) : base(parent, image)
		{
		}
	}
}
