using System;
using System.Diagnostics;
using System.Windows.Forms;

namespace Pribedex.Applications.Selmezo
{
    /// <summary>
    /// Reports errors: records them in the trace log and, for errors the user must see, shows a
    /// message box.
    /// </summary>
    public static class ErrorHandler
    {
        /// <summary>
        /// Gets or sets a value indicating whether errors are only logged, never shown (tests and
        /// unattended runs).
        /// </summary>
        public static bool Silent { get; set; }

        /// <summary>
        /// Records an exception on its way up the stack; the caller rethrows it.
        /// </summary>
        public static void StackError(Exception ex)
        {
            if (ex != null)
            {
                Trace.WriteLine("Selmezo: " + ex.GetType().Name + ": " + ex.Message);
            }
        }

        /// <summary>
        /// Records an exception and shows it to the user.
        /// </summary>
        public static void DisplayError(Exception ex)
        {
            if (ex == null)
            {
                return;
            }
            StackError(ex);
            Show(ex.Message, MessageBoxIcon.Error);
        }

        /// <summary>
        /// Records an error message and shows it to the user.
        /// </summary>
        public static void DisplayError(string message)
        {
            Trace.WriteLine("Selmezo: " + message);
            Show(message, MessageBoxIcon.Error);
        }

        /// <summary>
        /// Records an error the program cannot go on from and shows it to the user.
        /// </summary>
        public static void DisplayCriticalError(Exception ex)
        {
            if (ex == null)
            {
                return;
            }
            StackError(ex);
            Show(ex.ToString(), MessageBoxIcon.Stop);
        }

        private static void Show(string message, MessageBoxIcon icon)
        {
            if (!Silent && Environment.UserInteractive)
            {
                MessageBox.Show(message, "Selmezo", MessageBoxButtons.OK, icon);
            }
        }
    }
}
