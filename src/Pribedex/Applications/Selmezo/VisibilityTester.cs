using System;
using System.Drawing;
using System.Windows.Forms;

namespace Pribedex.Applications.Selmezo
{
    /// <summary>
    /// Tells whether a point of a window shows that window, i.e. no other window of the program
    /// covers it there.
    /// </summary>
    public static class VisibilityTester
    {
        /// <summary>
        /// Gets whether the point lies in the window's screen rectangle and the window (or one of
        /// its children) is the topmost of the program's visible forms at that point.
        /// </summary>
        /// <param name="screenRect">The window's rectangle in screen coordinates.</param>
        /// <param name="handle">The window's handle.</param>
        /// <param name="screenPoint">The point in screen coordinates.</param>
        public static bool HitTest(Rectangle screenRect, IntPtr handle, Point screenPoint)
        {
            if (!screenRect.Contains(screenPoint))
                return false;
            Control control = Control.FromHandle(handle);
            Form owner = control == null ? null : control.FindForm();
            Form active = Form.ActiveForm;
            if (owner == null || active == null || active == owner)
                return true;
            // Another form of the program that lies over the point and is in front hides it.
            return !(active.TopMost || active.Owner == owner) || !active.Bounds.Contains(screenPoint);
        }
    }
}
