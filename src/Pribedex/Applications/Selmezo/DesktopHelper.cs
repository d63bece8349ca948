/*
 * Toggles minimizing all windows by sending WM_COMMAND with MIN_ALL or MIN_ALL_UNDO to the window
 * found by the class name Shell_TrayWnd.
 */
using System;
using System.Runtime.InteropServices;

namespace Pribedex.Applications.Selmezo
{
    public class DesktopHelper
    {
        private const int WM_COMMAND = 0x111;
        private const int MIN_ALL = 419;
        private const int MIN_ALL_UNDO = 416;
        /// <summary>
        /// Holds the command for the next call. ShowDesktop swaps it after each send, so it tracks
        /// only what this class last sent, not the real window state.
        /// </summary>
        private static int m_currentCommand = MIN_ALL;

        [DllImport("user32.dll", EntryPoint = "FindWindow", SetLastError = true)]
        private static extern IntPtr FindWindow(string lpClassName, string lpWindowName);

        [DllImport("user32.dll", EntryPoint = "SendMessage", SetLastError = true)]
        private static extern IntPtr SendMessage(IntPtr hWnd, int Msg, IntPtr wParam, IntPtr lParam);

        public static void ShowDesktop()
        {
            IntPtr lTrayHwnd = FindWindow("Shell_TrayWnd", null);
            SendMessage(lTrayHwnd, WM_COMMAND, (IntPtr)m_currentCommand, IntPtr.Zero);
            if (m_currentCommand == MIN_ALL)
                m_currentCommand = MIN_ALL_UNDO;
            else
                m_currentCommand = MIN_ALL;
        }
    }

}
