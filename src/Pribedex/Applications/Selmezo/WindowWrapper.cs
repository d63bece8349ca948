/*
 * Wraps a raw window handle so it can serve as a WinForms IWin32Window.
 */
using System;

namespace Pribedex.Applications.Selmezo
{
	public class WindowWrapper : System.Windows.Forms.IWin32Window 
    {
		private IntPtr m_hwnd;

		public WindowWrapper(IntPtr handle)
		{
			m_hwnd = handle;
		}

		public IntPtr Handle { get{ return m_hwnd; } }
	}
}
