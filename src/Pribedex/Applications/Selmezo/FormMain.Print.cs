using System;
using System.Drawing;
using System.Windows.Forms;

namespace Pribedex.Applications.Selmezo
{
    /// <summary>
    /// The main window's printing: the print window on its calendar, and the picture of the
    /// calendar view that the on-screen print style prints.
    /// </summary>
    public partial class FormMain
    {
        /// <summary>Opens the print window (printing on paper).</summary>
        private const string TOOL_PRINT = "Print";

        /// <summary>Opens the print window with the print preview shown.</summary>
        private const string TOOL_PRINT_PREVIEW = "Print Preview";

        /// <summary>Opens the print window with the preview, writing the previewed pages to a PDF file.</summary>
        private const string TOOL_SAVE_AS_PDF = "Save as PDF";

        /// <summary>
        /// Adds the print commands to the File menu.
        /// </summary>
        partial void InitializePrintCommands()
        {
            AddMenuCommands("File", TOOL_PRINT, TOOL_PRINT_PREVIEW, TOOL_SAVE_AS_PDF);
        }

        /// <summary>
        /// Answers the print commands: each opens the print window on the calendar
        /// (<see cref="ShowPrintSettingsDialog"/>).
        /// </summary>
        /// <param name="key">The key of the clicked tool.</param>
        partial void ProcessPrintToolClick(string key)
        {
            switch (key)
            {
                case TOOL_PRINT:
                    ShowPrintSettingsDialog(false, false);
                    break;
                case TOOL_PRINT_PREVIEW:
                    ShowPrintSettingsDialog(true, false);
                    break;
                case TOOL_SAVE_AS_PDF:
                    // The PDF is written from the pages as the preview draws them
                    // (FormPrint's PagePrinted), so the preview is shown too.
                    ShowPrintSettingsDialog(true, true);
                    break;
            }
        }

        /// <summary>
        /// Opens the print window on the calendar.
        /// </summary>
        /// <param name="printPreview">True to show the print preview as soon as the window is shown.</param>
        /// <param name="saveAsPDF">True to write the printed pages to a PDF file that the user names first; nothing opens when the user cancels.</param>
        public void ShowPrintSettingsDialog(bool printPreview, bool saveAsPDF)
        {
            try
            {
                string pdfFilename = "";
                if (saveAsPDF)
                {
                    using (SaveFileDialog dlg = new SaveFileDialog())
                    {
                        dlg.DefaultExt = "pdf";
                        dlg.Filter = "PDF (*.pdf)|*.pdf";
                        dlg.OverwritePrompt = true;
                        dlg.RestoreDirectory = true;
                        if (dlg.ShowDialog(this) != DialogResult.OK || dlg.FileName.Length == 0)
                            return;
                        pdfFilename = dlg.FileName;
                    }
                }

                using (FormPrint form = new FormPrint(this, printPreview, pdfFilename))
                {
                    form.ShowDialog(this);
                }
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }

        /// <summary>
        /// Gets a picture of the calendar view now shown in the main window (the active view
        /// window, or the main window's client area when no view window is open).
        /// </summary>
        public Bitmap CalendarViewBitmap
        {
            get
            {
                Control view = this.ActiveMdiChild;
                if (view == null)
                    view = this;
                Bitmap bitmap = new Bitmap(Math.Max(1, view.ClientSize.Width), Math.Max(1, view.ClientSize.Height));
                view.DrawToBitmap(bitmap, new Rectangle(Point.Empty, bitmap.Size));
                return bitmap;
            }
        }
    }
}
