// Stand-in for the missing rest of the control library: the element that draws the check box of a check editor.
namespace Infragistics.Win
{
	/// <summary>The check box element of a check editor (draw filters pick it out by its type).</summary>
	public class CheckEditorCheckBoxUIElement : UIElement
	{
		/// <summary>Creates the element in its parent.</summary>
		public CheckEditorCheckBoxUIElement(UIElement parent) : base(parent)
		{
		}
	}
}
