// Stand-in for the missing rest of the control library: the button that opens the pen (ink) input pop-up of a text editor.
namespace Infragistics.Win
{
	/// <summary>The button in a text editor that opens the pen (ink) input pop-up; drawn as a plain button.</summary>
	public class InkEditorPopupButtonUIElement : ButtonUIElementBase
	{
		/// <summary>Creates the button.</summary>
		public InkEditorPopupButtonUIElement(UIElement parent) : base(parent)
		{
		}
	}
}
