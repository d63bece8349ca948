using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinSchedule;
using Pribedex.Applications.Selmezo;
using Pribedex.Applications.Selmezo.GUI_Layer.Controls;
using Xunit;

namespace Selmezo.Tests
{
    /// <summary>
    /// The note list's Note column shows a note's text, not the markup the note editor keeps.
    /// </summary>
    public class ListsNoteTextTests
    {
        public ListsNoteTextTests()
        {
            TestLanguage.UseEnglish();
        }

        [Fact]
        public void NoteWrittenInTheEditorShowsItsPlainTextInTheNoteList()
        {
            WithNoteList((main, list, timer) =>
            {
                // The user's New note opens the editor: text with one word made bold, and the editor is closed.
                timer.Tick += delegate
                {
                    Form form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.Controls.OfType<ControlNoteEditor>().Any());
                    if (form == null)
                        return;
                    timer.Stop();
                    ControlFormattedTextEditor text = ListsFollowTests.Field<ControlFormattedTextEditor>(form.Controls.OfType<ControlNoteEditor>().Single(), "controlFormattedTextEditor");
                    SpiceLogic.WinHTMLEditor.WinForm.WinFormHtmlEditor html = ListsFollowTests.Field<SpiceLogic.WinHTMLEditor.WinForm.WinFormHtmlEditor>(text, "winFormHtmlEditor");
                    RichTextBox box = html.Controls.OfType<RichTextBox>().Single();
                    box.SelectedText = "Foxtrot note about printer";
                    box.Select(19, 7);
                    // What the editor's Bold button does.
                    html.ToolbarItemOverrider.OnBoldButtonClicked(null, EventArgs.Empty);
                    form.Close();
                };
                timer.Start();
                ListsTests.ClickTool(list, "New Note");

                Appointment note = main.GetAllNotes().Single(n => n.Description == "Foxtrot note about printer");
                Assert.Contains("<strong>printer</strong>", Utilities.GetNoteData(note).Details);
                Assert.Equal("Foxtrot note about printer", RowOfNote(list, note).GetCellValue("Note"));
                main.CalendarInfo.Appointments.Remove(note);
            });
        }

        /// <summary>Runs a test on the main window's note list, shown from the Lists menu, with a timer to answer the note editor it opens.</summary>
        internal static void WithNoteList(Action<FormMain, ControlNoteList, Timer> test)
        {
            FormMain previous = Utilities.MainForm;
            bool wasSilent = ErrorHandler.Silent;
            ErrorHandler.Silent = true;
            try
            {
                using (FormMain main = new FormMain())
                using (Timer timer = new Timer { Interval = 50 })
                {
                    Utilities.MainForm = main;
                    main.Show();
                    ListsTests.ClickTool(main, "Note List");
                    Assert.True(TestWait.Until(() => main.ActiveMdiChild == main.NoteListView, 5));
                    test(main, main.NoteListView.ListView, timer);
                }
            }
            finally
            {
                Utilities.MainForm = previous;
                ErrorHandler.Silent = wasSilent;
            }
        }

        /// <summary>The note's row, once the list takes the new note in at its next refresh, which follows the addition.</summary>
        internal static UltraGridRow RowOfNote(ControlNoteList list, Appointment note)
        {
            List<UltraGridRow> rows = new List<UltraGridRow>();
            Assert.True(TestWait.Until(() =>
            {
                rows.Clear();
                ListsTests.Call(list, "GetNoteRows", ListsFollowTests.Field<UltraGrid>(list, "ultraGridNotes").Rows, rows);
                return ListsTests.RowOf(rows, note) != null;
            }, 5));
            return ListsTests.RowOf(rows, note);
        }
    }
}
