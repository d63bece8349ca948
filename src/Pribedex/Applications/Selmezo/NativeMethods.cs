/*
 * Lets a window procedure read the WINDOWPOS record that a WM_WINDOWPOSCHANGING or
 * WM_WINDOWPOSCHANGED message points to through LParam, change its fields, and write them back
 * into the same native memory before the message is passed on.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Pribedex.Applications.Selmezo
{
    /// <summary>
    /// Contains the native methods that are used.
    /// </summary>
    internal class NativeMethods
    {
        public const int WM_WINDOWPOSCHANGING = 70;
        public const int WM_WINDOWPOSCHANGED = 71;

        /// <summary>
        /// Sequential layout keeps the fields in the same order as the native WINDOWPOS record, so
        /// it can be copied to and from LParam.
        /// </summary>
        [StructLayoutAttribute(LayoutKind.Sequential)]
        public struct WINDOWPOS
        {
            public IntPtr hWnd;
            public IntPtr hwndInsertAfter;
            public int x;
            public int y;
            public int cx;
            public int cy;
            public SetWindowPosFlags flags;

            public static WINDOWPOS FromMessage(Message msg)
            {
                return (WINDOWPOS)Marshal.PtrToStructure(msg.LParam, typeof(WINDOWPOS));
            }

            /// <summary>
            /// Send the changed back to windows by marhalling it to an IntPtr and back into the original msg
            /// </summary>
            /// <param name="msg"></param>
            public void UpdateMessage(Message msg)
            {
                // The Message is copied when passed in, but LParam still points at the native
                // record, so the edit reaches the window.
                Marshal.StructureToPtr(this, msg.LParam, true);
            }
        }

        [FlagsAttribute()]
        public enum SetWindowPosFlags : int
        {
            SWP_NOSIZE = 0x1,
            SWP_NOMOVE = 0x2,
            SWP_NOZORDER = 0x4,
            SWP_NOREDRAW = 0x8,
            SWP_NOACTIVATE = 0x10,
            SWP_FRAMECHANGED = 0x20,
            /// <summary>
            /// Some flags share a value and name the same bit, for example SWP_FRAMECHANGED and
            /// SWP_DRAWFRAME.
            /// </summary>
            SWP_DRAWFRAME = 0x20,
            SWP_SHOWWINDOW = 0x40,
            SWP_HIDEWINDOW = 0x80,
            SWP_NOCOPYBITS = 0x100,
            SWP_NOOWNERZORDER = 0x200,
            SWP_NOREPOSITION = 0x200,
            SWP_NOSENDCHANGING = 0x400,
            SWP_DEFERERASE = 0x2000,
            SWP_ASYNCWINDOWPOS = 0x4000
        }

        public enum WindowZOrder : int
        {
            HWND_TOP = 0,
            HWND_BOTTOM = 1,
            HWND_TOPMOST = -1,
            HWND_NOTOPMOST = -2
        }
    }
}
