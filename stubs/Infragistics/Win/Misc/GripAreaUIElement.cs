// Stand-in for the missing rest of the control library: the grip strip at the top of an Office 2007 style desktop alert window.
using System.Drawing;

namespace Infragistics.Win.Misc
{
	/// <summary>The grip strip at the top of an Office 2007 style desktop alert window.</summary>
	public class GripAreaUIElement : UIElement
	{
		/// <summary>Creates the element.</summary>
		public GripAreaUIElement(UIElement parent) : base(parent) { }

		/// <summary>Draws a row of grip dots in the middle.</summary>
		protected override void DrawForeground(ref UIElementDrawParams drawParams)
		{
			Rectangle r = this.Rect;
			int y = r.Top + r.Height / 2 - 1;
			for (int x = r.Left + r.Width / 2 - 10; x <= r.Left + r.Width / 2 + 10; x += 4)
				drawParams.Graphics.FillRectangle(SystemBrushes.ControlDark, x, y, 2, 2);
		}
	}
}
