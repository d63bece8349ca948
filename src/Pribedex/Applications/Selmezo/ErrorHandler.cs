using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Windows.Forms;

namespace Pribedex.Applications.Selmezo
{
    /// <summary>
    /// Reports errors: records them in the trace log and on the error stack (each caller on the
    /// way up adds the exception it passes on) and, for errors the user must see, shows the error
    /// window (<see cref="FormError"/>) with that stack, then starts a new stack.
    /// </summary>
    public static class ErrorHandler
    {
        private static readonly Stack<Exception> s_errorStack = new Stack<Exception>();

        /// <summary>Whether the error window is open (errors meanwhile are only recorded).</summary>
        private static bool s_showing;

        /// <summary>
        /// Gets or sets a value indicating whether errors are only logged, never shown (tests and
        /// unattended runs).
        /// </summary>
        public static bool Silent { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether a user sits at the program's windows (set by
        /// the program start; Mono reports no interactive user).
        /// </summary>
        public static bool Interactive { get; set; }

        /// <summary>
        /// Records an exception on its way up the stack; the caller rethrows it.
        /// </summary>
        public static void StackError(Exception ex)
        {
            if (ex != null)
            {
                Trace.WriteLine("Selmezo: " + ex.GetType().Name + ": " + ex.Message);
                lock (s_errorStack)
                {
                    if (s_errorStack.Count == 0 || s_errorStack.Peek() != ex)
                    {
                        s_errorStack.Push(ex);
                    }
                }
            }
        }

        /// <summary>
        /// Gets a copy of the errors recorded since the last one was shown (the latest on top).
        /// </summary>
        public static Stack<Exception> ErrorStack
        {
            get
            {
                lock (s_errorStack)
                {
                    return new Stack<Exception>(new Stack<Exception>(s_errorStack));
                }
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
            Show();
        }

        /// <summary>
        /// Records an error message and shows it to the user.
        /// </summary>
        public static void DisplayError(string message)
        {
            StackError(new Exception(message));
            Show();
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
            Show();
        }

        /// <summary>
        /// Shows the error window with the recorded errors (unless <see cref="Silent"/>) and
        /// starts a new stack.
        /// </summary>
        private static void Show()
        {
            if (s_showing)
            {
                return;
            }
            Stack<Exception> errors = ErrorStack;
            lock (s_errorStack)
            {
                s_errorStack.Clear();
            }
            if (Silent || !(Environment.UserInteractive || Interactive) || errors.Count == 0)
            {
                return;
            }
            Form owner = Utilities.MainForm;
            if (owner != null && !owner.IsDisposed && owner.InvokeRequired)
            {
                owner.BeginInvoke(new Action<Stack<Exception>>(ShowErrorWindow), errors);
            }
            else
            {
                ShowErrorWindow(errors);
            }
        }

        /// <summary>
        /// Shows the error window on the given errors; a message box when the window itself fails.
        /// </summary>
        private static void ShowErrorWindow(Stack<Exception> errors)
        {
            s_showing = true;
            try
            {
                using (FormError form = new FormError(errors))
                {
                    form.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine("Selmezo: " + ex.GetType().Name + ": " + ex.Message);
                MessageBox.Show(errors.Peek().Message, "Selmezo", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                s_showing = false;
            }
        }
    }
}
