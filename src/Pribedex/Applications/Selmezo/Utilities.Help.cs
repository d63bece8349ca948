using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;

namespace Pribedex.Applications.Selmezo
{
    /// <summary>
    /// Opening the help pages and web pages the screens link to.
    /// </summary>
    public static partial class Utilities
    {
        /// <summary>
        /// Shows a page of the help: the page in the Help folder beside the program, when it is there.
        /// </summary>
        /// <param name="owner">The window that asks for help.</param>
        /// <param name="page">The page name, e.g. "gotodatewindow.html".</param>
        public static void ShowHelp(IWin32Window owner, string page)
        {
            string file = Path.Combine(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Help"), page ?? string.Empty);
            if (File.Exists(file))
            {
                OpenWebPage(file);
            }
            else
            {
                MessageBox.Show(owner, "The help page " + page + " is not installed.", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Opens a web page or file in the program the system gives for it.
        /// </summary>
        /// <param name="url">The address.</param>
        public static void OpenWebPage(string url)
        {
            try
            {
                Process.Start(url);
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }
    }
}
