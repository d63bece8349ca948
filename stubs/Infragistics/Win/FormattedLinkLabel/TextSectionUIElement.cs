// Stand-in for the missing rest of the control library: the element drawing a section of formatted text.
namespace Infragistics.Win.FormattedLinkLabel
{
	/// <summary>An element drawing a section of formatted text.</summary>
	public class TextSectionUIElement : UIElement
	{
		/// <summary>Creates the element.</summary>
		public TextSectionUIElement(UIElement parent) : base(parent) { }
	}
}
