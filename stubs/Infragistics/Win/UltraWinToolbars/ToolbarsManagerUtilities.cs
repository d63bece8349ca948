// Stand-in for the missing rest of the control library: small helpers of the toolbars manager (handles, points, MDI parents).
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinToolbars
{
	/// <summary>Small helpers of the toolbars manager.</summary>
	internal static class ToolbarsManagerUtilities
	{
		/// <summary>Whether the control of the tool holds the focus.</summary>
		internal static bool ContainsFocus(ControlContainerTool tool)
		{
			Control control = tool == null ? null : tool.Control;
			return control != null && control.ContainsFocus;
		}

		/// <summary>The control of the window handle (or of its parent window), or null.</summary>
		internal static Control ControlFromHandle(IntPtr handle)
		{
			return Control.FromHandle(handle) ?? Control.FromChildHandle(handle);
		}

		/// <summary>The screen point packed in a message's lParam.</summary>
		internal static Point PointFromLParam(IntPtr lParam)
		{
			int value = unchecked((int)lParam.ToInt64());
			return new Point((short)(value & 0xFFFF), (short)((value >> 16) & 0xFFFF));
		}

		/// <summary>The outermost MDI parent of the form (the form itself when it is no MDI child).</summary>
		internal static Form GetMdiParent(Form form)
		{
			while (form != null && form.MdiParent != null)
				form = form.MdiParent;
			return form;
		}

		/// <summary>Whether the manager draws a glass area of its own for the display style (only the ribbon's rounded frames).</summary>
		internal static bool ShouldToolbarsManagerRenderCustomGlassArea(FormDisplayStyle style)
		{
			return style == FormDisplayStyle.RoundedSizable || style == FormDisplayStyle.RoundedFixed;
		}
	}
}
