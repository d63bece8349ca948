// Stand-in for the missing rest of the control library: the element of an editor with a drop-down list (a combo editor).
namespace Infragistics.Win
{
	/// <summary>The element of an editor with a drop-down list (a combo editor): its text and its drop-down button.</summary>
	public class EditorWithComboUIElement : UIElement
	{
		/// <summary>Creates the element.</summary>
		public EditorWithComboUIElement(UIElement parent) : base(parent)
		{
		}
	}
}
