// Stand-in for the missing rest of the control library: the element drawing the text an editor displays.
namespace Infragistics.Win
{
	/// <summary>The element drawing the text an editor displays.</summary>
	public class EditorWithTextDisplayTextUIElement : TextUIElement
	{
		/// <summary>Creates the element.</summary>
		public EditorWithTextDisplayTextUIElement(UIElement parent) : base(parent, null) { }

		/// <summary>Creates the element with the text it shows.</summary>
		public EditorWithTextDisplayTextUIElement(UIElement parent, string text) : base(parent, text) { }
	}
}
