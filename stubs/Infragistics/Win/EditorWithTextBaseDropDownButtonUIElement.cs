// Stand-in for the missing rest of the control library: the drop-down button of a text editor's list.
using System.Windows.Forms;

namespace Infragistics.Win
{
	/// <summary>The drop-down button of a text editor's list.</summary>
	public class EditorWithTextBaseDropDownButtonUIElement : ButtonUIElementBase
	{
		/// <summary>Creates the button.</summary>
		public EditorWithTextBaseDropDownButtonUIElement(UIElement parent) : base(parent)
		{
		}

		/// <summary>The width of the button for the display style: a scroll bar's width (two pixels less in the Vista style, which draws no border of its own around it).</summary>
		public static int GetButtonWidth(EmbeddableElementDisplayStyle displayStyle)
		{
			int width = SystemInformation.VerticalScrollBarWidth;
			return displayStyle == EmbeddableElementDisplayStyle.WindowsVista ? width - 2 : width;
		}
	}
}
