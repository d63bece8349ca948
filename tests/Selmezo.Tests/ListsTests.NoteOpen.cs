using System;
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
    /// A double-click or Enter on a note list row opens the note in the note editor, as the list's Open Note does.
    /// </summary>
    public class ListsNoteOpenTests
    {
        public ListsNoteOpenTests()
        {
            TestLanguage.UseEnglish();
        }

        [Fact]
        public void DoubleClickOnANoteRowOpensTheNoteEditor()
        {
            OpensNoteEditor((grid, row) => SearchTests.FireDoubleClickRow(grid, row));
        }

        [Fact]
        public void EnterOnANoteRowOpensTheNoteEditor()
        {
            OpensNoteEditor((grid, row) =>
            {
                grid.ActiveRow = row;
                ListsTests.PressKey(grid, new KeyEventArgs(Keys.Enter));
            });
        }

        /// <summary>
        /// Makes a note with the list's New Note, does something to its row and checks that the note editor showed that note.
        /// </summary>
        private static void OpensNoteEditor(Action<UltraGrid, UltraGridRow> open)
        {
            ListsNoteTextTests.WithNoteList((main, list, timer) =>
            {
                // Each note editor that shows is closed, and the note it showed is kept.
                Appointment shown = null;
                timer.Tick += delegate
                {
                    Form form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.Controls.OfType<ControlNoteEditor>().Any());
                    if (form == null)
                        return;
                    shown = ListsFollowTests.Field<Appointment>(form.Controls.OfType<ControlNoteEditor>().Single(), "m_note");
                    form.Close();
                };
                timer.Start();
                ListsTests.ClickTool(list, "New Note");
                Appointment note = shown;
                Assert.NotNull(note);

                UltraGridRow row = ListsNoteTextTests.RowOfNote(list, note);
                shown = null;
                open(ListsFollowTests.Field<UltraGrid>(list, "ultraGridNotes"), row);

                Assert.Same(note, shown);
                main.CalendarInfo.Appointments.Remove(note);
            });
        }
    }
}
