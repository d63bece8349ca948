// Stand-in for the missing rest of the control library: the element of an explorer bar item shown as a separator.
using System.Drawing;

namespace Infragistics.Win.UltraWinExplorerBar
{
	/// <summary>The element of a separator item: a line across the item area.</summary>
	public class SeparatorUIElement : ItemUIElementBase
	{
		/// <summary>Creates the element of a separator item.</summary>
		public SeparatorUIElement(UIElement parent, UltraExplorerBarItem item) : base(parent, item) { }

		/// <summary>Draws the line.</summary>
		protected override void DrawForeground(ref UIElementDrawParams drawParams)
		{
			int y = this.Rect.Top + this.Rect.Height / 2;
			drawParams.Graphics.DrawLine(SystemPens.ControlDark, this.Rect.Left + 2, y, this.Rect.Right - 2, y);
		}
	}
}
