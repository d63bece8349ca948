// Stand-in for the missing rest of the control library: the bar between the current group and the group headers of the navigation pane.
using System.Drawing;

namespace Infragistics.Win.UltraWinExplorerBar
{
	/// <summary>The bar between the current group and the group headers of the navigation pane.</summary>
	public class NavigationSplitterBarUIElement : UIElement
	{
		/// <summary>Creates the bar.</summary>
		public NavigationSplitterBarUIElement(UIElement parent) : base(parent) { }

		/// <summary>Draws the bar.</summary>
		protected override void DrawForeground(ref UIElementDrawParams drawParams)
		{
			drawParams.Graphics.FillRectangle(SystemBrushes.ControlDark, this.Rect);
		}
	}
}
