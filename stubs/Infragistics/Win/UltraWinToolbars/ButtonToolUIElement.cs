// Stand-in for the missing rest of the control library: the element of a button tool (here only its ribbon shadow).
using System.Drawing;

namespace Infragistics.Win.UltraWinToolbars
{
	/// <summary>The element of a button tool.</summary>
	public class ButtonToolUIElement : UIElement
	{
		/// <summary>Creates the element.</summary>
		public ButtonToolUIElement(UIElement parent) : base(parent) { }

		/// <summary>Draws the inner shadow of a pressed scenic ribbon button along its top and left edges.</summary>
		internal static void DrawScenicRibbonPressedShadow(ref UIElementDrawParams drawParams, Rectangle rect)
		{
			using (Pen pen = new Pen(Color.FromArgb(60, 0, 0, 0)))
			{
				drawParams.Graphics.DrawLine(pen, rect.Left + 1, rect.Top + 1, rect.Right - 2, rect.Top + 1);
				drawParams.Graphics.DrawLine(pen, rect.Left + 1, rect.Top + 1, rect.Left + 1, rect.Bottom - 2);
			}
		}
	}
}
