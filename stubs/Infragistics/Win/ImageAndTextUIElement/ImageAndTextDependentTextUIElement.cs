// Stand-in for the missing rest of the control library: the text part of an image-and-text element (buttons, group box captions).
namespace Infragistics.Win.ImageAndTextUIElement
{
	/// <summary>The text part of an image-and-text element; it draws with its parent's resolved appearance.</summary>
	public class ImageAndTextDependentTextUIElement : TextUIElement
	{
		/// <summary>Creates the text part.</summary>
		public ImageAndTextDependentTextUIElement(UIElement parent, string text) : base(parent, text)
		{
		}
	}
}
