// Stand-in for the missing rest of the control library: the editor host that can pass the entering click on to the editing control.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinEditors
{
	/// <summary>The editor host that can pass the click that entered edit mode on to the control under the mouse.</summary>
	public class ControlContainerEditorHostWithUIPermissions : ControlContainerEditorHost
	{
		private const int WM_LBUTTONDOWN = 0x0201;

		/// <summary>Creates the host of the editor.</summary>
		public ControlContainerEditorHostWithUIPermissions(ControlContainerEditor editor) : base(editor)
		{
		}

		/// <summary>Sends a left button down at the mouse position to the deepest child control under the mouse.</summary>
		internal void SimulateLButtonDown()
		{
			Control target = this;
			Point pt = this.PointToClient(Control.MousePosition);
			Control child = target.GetChildAtPoint(pt);
			while (child != null)
			{
				pt = child.PointToClient(target.PointToScreen(pt));
				target = child;
				child = target.GetChildAtPoint(pt);
			}
			if (target == this || !target.IsHandleCreated)
				return;
			long lParam = (pt.Y << 16) | (pt.X & 0xFFFF);
			try
			{
				NativeWindowMethods.SendMessage(target.Handle, WM_LBUTTONDOWN, new IntPtr(1), new IntPtr(lParam));
			}
			catch (DllNotFoundException)
			{
			}
			catch (EntryPointNotFoundException)
			{
			}
		}
	}
}
