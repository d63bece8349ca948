/*
 * Two tests on the translation editor as `ShowTranslationEditor` opens it, with a licence object
 * supplied when none is set and the old one restored afterwards. The first saves an unchanged edit
 * while the desktop calendar exists but is hidden. It asserts that the editor closes without any
 * message box and that nothing is traced; a timer answers "No" to any box that does appear and
 * records it. The second runs "Replace All" with a replacement that contains the found text and
 * checks that each occurrence is replaced exactly once.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Pribedex.Applications.Selmezo;
using Pribedex.Utilities.Licensing;
using Xunit;

namespace Selmezo.Tests
{
    /// <summary>
    /// The translation editor as the main window opens it.
    /// </summary>
    public partial class EditorsTests
    {
        [Fact]
        public void TranslationEditor_SaveAndCloseBesideTheHiddenDesktopCalendarSavesOnceWithoutErrors()
        {
            TestLanguage.UseEnglish();
            // Added to `Trace.Listeners` so that trace output written during the save lands in
            // this listener.
            System.Diagnostics.TraceListener errors = new TestThreadTraceListener();
            System.Diagnostics.Trace.Listeners.Add(errors);
            bool wasSilent = ErrorHandler.Silent;
            ErrorHandler.Silent = true;
            FormMain previous = Utilities.MainForm;
            // Behind the licence, as the program starts (the windows read it when their texts change).
            LicenseUtil licence = Utilities.LicenseUtil;
            // Supplies a licence only when none is set; `finally` puts back whatever was there,
            // including `null`.
            if (licence == null)
                Utilities.LicenseUtil = new LicenseUtil(1);
            // Set by the timer handler only if a message box became visible.
            bool asked = false;
            using (FormMain main = new FormMain())
            using (Timer answer = new Timer { Interval = 50 })
            {
                Utilities.MainForm = main;
                try
                {
                    // The desktop calendar is made but not shown, so its Load has not run.
                    Assert.False(main.DesktopCalendar.Visible);
                    FormTranslationEditor editor = main.ShowTranslationEditor();
                    // Finds the row whose key is "CANCEL"; `Single` fails the test if it is
                    // missing or repeated.
                    UltraGridRow row = ControlsOf<UltraGrid>(editor).Single().Rows.Cast<UltraGridRow>().Single(r => (string)r.GetCellValue("Key") == "CANCEL");
                    // Writes the row's own translation back, so the row counts as edited while its
                    // text stays the same.
                    row.Cells["Translation"].Value = row.GetCellValue("Translation");
                    // A Windows Forms timer ticks on the UI thread whenever messages are pumped,
                    // including inside a modal box's message loop. That lets it answer a dialog
                    // that would otherwise block the click below. Setting `DialogResult` on a
                    // modal form closes it.
                    answer.Tick += delegate
                    {
                        // `ToList` takes a snapshot first, because closing a box changes
                        // `OpenForms` while it is being enumerated.
                        foreach (FormMessageBox box in Application.OpenForms.OfType<FormMessageBox>().Where(f => f.Visible).ToList())
                        {
                            asked = true;
                            box.DialogResult = DialogResult.No;
                        }
                    };
                    answer.Start();
                    // Strips mnemonic ampersands before comparing, so a text such as "Save and
                    // &Close" still matches.
                    ToolStripItemsOf(editor).First(item => item.Text.Replace("&", "") == "Save and Close").PerformClick();

                    Assert.True(TestWait.Until(() => editor.IsDisposed || !editor.Visible));
                    Assert.False(asked);
                    errors.Flush();
                    // The listener is read as a `TextWriterTraceListener` over a `StringWriter`;
                    // an empty string means nothing was traced while it was attached.
                    Assert.Equal("", ((System.IO.StringWriter)((System.Diagnostics.TextWriterTraceListener)errors).Writer).ToString());
                }
                finally
                {
                    // Detaches the listener so that later tests don't write into it.
                    System.Diagnostics.Trace.Listeners.Remove(errors);
                    Utilities.MainForm = previous;
                    Utilities.LicenseUtil = licence;
                    ErrorHandler.Silent = wasSilent;
                }
            }
        }

        [Fact]
        public void TranslationEditor_ReplaceAllWithTextThatHoldsTheFoundTextReplacesEachPlaceOnce()
        {
            TestLanguage.UseEnglish();
            bool wasSilent = ErrorHandler.Silent;
            ErrorHandler.Silent = true;
            FormMain previous = Utilities.MainForm;
            LicenseUtil licence = Utilities.LicenseUtil;
            if (licence == null)
                Utilities.LicenseUtil = new LicenseUtil(1);
            using (FormMain main = new FormMain())
            {
                Utilities.MainForm = main;
                // Opened before the `try` so that the `finally` block can dispose it.
                FormTranslationEditor editor = main.ShowTranslationEditor();
                try
                {
                    UltraGrid grid = ControlsOf<UltraGrid>(editor).Single();
                    UltraGridRow cancel = grid.Rows.Cast<UltraGridRow>().Single(r => (string)r.GetCellValue("Key") == "CANCEL");
                    UltraGridRow help = grid.Rows.Cast<UltraGridRow>().Single(r => (string)r.GetCellValue("Key") == "HELP");
                    // Both translations contain "Budget", and the replacement "Yearly Budget"
                    // contains it too. A Replace All that searched its own inserted text again
                    // would find "Budget" over and over.
                    cancel.Cells["Translation"].Value = "Budget";
                    help.Cells["Translation"].Value = "Budget review";
                    // Stops a Replace All that goes on past what the grid holds.
                    int updates = 0;
                    // Two rows should give only a few cell updates; more than 20 means the replace
                    // is looping, and the exception ends it.
                    grid.AfterCellUpdate += delegate { if (++updates > 20) throw new InvalidOperationException("Replace All does not stop"); };

                    ToolStripItemsOf(editor).First(item => item.Text.Replace("&", "") == "Find and Replace").PerformClick();
                    FormTranslationSearchReplace find = Application.OpenForms.OfType<FormTranslationSearchReplace>().Single();
                    find.FindText = "Budget";
                    find.ReplaceWith = "Yearly Budget";
                    EditorField<Infragistics.Win.Misc.UltraButton>(find, "ultraButtonReplaceAll").PerformClick();

                    // Two instances: one in each row.
                    Assert.Equal("Found and replaced 2 instances of the specified text.", find.Results);
                    Assert.Equal("Yearly Budget", cancel.GetCellValue("Translation"));
                    // "Budget review" becomes "Yearly Budget review": the occurrence at the start
                    // is replaced once, and the inserted "Budget" is left alone.
                    Assert.Equal("Yearly Budget review", help.GetCellValue("Translation"));
                }
                finally
                {
                    editor.Dispose();
                    Utilities.MainForm = previous;
                    Utilities.LicenseUtil = licence;
                    ErrorHandler.Silent = wasSilent;
                }
            }
        }
    }
}
