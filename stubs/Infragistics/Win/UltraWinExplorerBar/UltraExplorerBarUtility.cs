// Stand-in for the missing rest of the control library: helpers of the explorer bar's elements.
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinExplorerBar
{
	/// <summary>Helpers of the explorer bar's elements.</summary>
	internal static class UltraExplorerBarUtility
	{
		/// <summary>The element of a group, or null when it is not shown.</summary>
		internal static GroupUIElement GetGroupUIElement(UltraExplorerBarGroup group)
		{
			UltraExplorerBar bar = group == null ? null : group.ExplorerBar;
			if (bar == null || bar.UIElement == null)
				return null;
			return bar.UIElement.GetDescendant(typeof(GroupUIElement), group) as GroupUIElement;
		}

		/// <summary>The bounds of a control inside the bar, in the bar's coordinates, or an empty rectangle.</summary>
		internal static Rectangle GetControlBounds(UltraExplorerBar bar, Control control)
		{
			if (control == null)
				return Rectangle.Empty;
			Rectangle bounds = control.Bounds;
			for (Control parent = control.Parent; parent != null; parent = parent.Parent)
			{
				if (parent == bar)
					return bounds;
				bounds.Offset(parent.Location);
			}
			return Rectangle.Empty;
		}

		/// <summary>A rectangle less margins.</summary>
		internal static Rectangle RectMinusMargins(Rectangle rect, Margins margins)
		{
			if (margins == null)
				return rect;
			return new Rectangle(rect.X + margins.Left, rect.Y + margins.Top,
				System.Math.Max(0, rect.Width - margins.Left - margins.Right), System.Math.Max(0, rect.Height - margins.Top - margins.Bottom));
		}
	}
}
