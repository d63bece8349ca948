// Stand-in for the missing rest of the control library: a provider of pen (ink) input for text editors.
using System.Drawing;

namespace Infragistics.Win
{
	/// <summary>A provider of pen (ink) input that puts a pop-up button into text editors.</summary>
	public interface IInkProvider
	{
		/// <summary>The ink pop-up button of the element (reusing the previous one when given), or null.</summary>
		InkEditorPopupButtonUIElement GetInkEditorPopupButtonUIElement(UIElement parent, UIElement previousElement);

		/// <summary>The size of the ink pop-up button that fits the size.</summary>
		Size GetInkEditorPopupButtonSize(Size availableSize);
	}
}
