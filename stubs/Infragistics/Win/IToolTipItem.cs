// Stand-in for the missing rest of the control library: an item that supplies the tooltip for an element.
using System.Drawing;

namespace Infragistics.Win
{
	/// <summary>An item that supplies the tooltip shown over one of its elements.</summary>
	public interface IToolTipItem
	{
		/// <summary>The tooltip for the element at the mouse position, based on the default settings; null for none.</summary>
		ToolTipInfo GetToolTipInfo(Point mousePosition, UIElement element, UIElement previousToolTipElement, ToolTipInfo toolTipInfoDefault);
	}
}
