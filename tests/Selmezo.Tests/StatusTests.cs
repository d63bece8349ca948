// The item tooltip on the desktop calendar, the status bar counts after a restart, and typing
// on a grid's active cell.
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinSchedule;
using Pribedex.Applications.Selmezo;
using Pribedex.Applications.Selmezo.Data;
using Xunit;

namespace Selmezo.Tests
{
    public class StatusTests
    {
        /// <summary>
        /// Starts each main window from an empty undo stack and error stack and makes it the
        /// program's main window, so state left by earlier tests does not carry over.
        /// </summary>
        private static FormMain NewMainForm()
        {
            Utilities.UndoStack = new UndoStack();
            ErrorHandler.ErrorStack.Clear();
            FormMain form = new FormMain();
            Utilities.MainForm = form;
            return form;
        }

        private static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
        }

        [Fact]
        public void DesktopCalendar_ADayTooltipThatCannotBeLaidOutIsNotShown()
        {
            FormMain form = NewMainForm();
            try
            {
                // The desktop calendar must exist before its tooltip can be asked for.
                form.ShowDesktopCalendar(false);
                FormDesktopCalendar desktop = form.DesktopCalendar;
                // Asks for the tooltip of today's day, with the desktop itself as the control it
                // belongs to.
                desktop.ShowTooltip(DateTime.Today, desktop);
                FormTooltip tooltip = Field<FormTooltip>(desktop, "m_formTooltip");
                Assert.NotNull(tooltip);
                // Here no web engine lays the page out, so the unsized tooltip stays hidden.
                Assert.True(Field<ControlWebBrowser>(tooltip, "webBrowser").ShowsPlainText);
                Assert.False(tooltip.Visible);
            }
            finally
            {
                // The desktop calendar is closed before its main window is disposed.
                form.DesktopCalendar.Close();
                form.Dispose();
            }
        }

        [Fact]
        public void StatusBar_CountsTheSavedItemsAfterARestart()
        {
            FormMain first = NewMainForm();
            // The test saves into the real calendar file of the data folder, so its bytes are kept
            // here and written back in finally.
            string file = Path.Combine(first.DataFolder, FormMain.CALENDAR_INFO_FILE);
            byte[] before = File.Exists(file) ? File.ReadAllBytes(file) : null;
            Owner calendar = first.CreateNewCalendar("Status " + Guid.NewGuid().ToString("N"), "", false, false, false);
            Appointment meeting = new Appointment(DateTime.Today.AddHours(9), DateTime.Today.AddHours(10), "Meeting");
            meeting.Owner = calendar;
            meeting.Tag = new SerializableEventData(new EventData { UID = "status-" + Guid.NewGuid().ToString("N") });
            first.CalendarInfo.Appointments.Add(meeting);
            // Counts the appointments that are neither tasks nor notes. For example, three events
            // already saved plus the meeting make 4, and the label must end in "4 / 0 / 0".
            int events = first.CalendarInfo.Appointments.Cast<Appointment>().Count(a => !(a.Tag is SerializableTaskData) && !(a.Tag is SerializableNoteData));
            // Saved with all categories, so the second main window loads this data when it is
            // created.
            first.CalendarInfo.Save(file, CalendarInfoCategories.All);
            first.Dispose();
            try
            {
                FormMain second = NewMainForm();
                ToolStripItem status = Field<ToolStripItem>(second, "toolStripStatusLabelStatus");
                Assert.EndsWith(events + " / 0 / 0", status.Text);
                second.Dispose();
            }
            finally
            {
                if (before != null)
                    File.WriteAllBytes(file, before);
                else
                    File.Delete(file);
            }
        }

        [Fact]
        public void TranslationEditor_ACharacterTypedOnTheActiveCellStartsItsEdit()
        {
            // TestLanguage.UseEnglish comes from another test class; the language it sets is kept
            // to be restored in finally.
            TestLanguage.UseEnglish();
            LanguageFile previous = SR.CurrentLanguage;
            string dir = Path.Combine(Path.GetTempPath(), "SelmezoStatusTests", Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            string file = Path.Combine(dir, "language_xx.tsv");
            // GREETING has the translation Hi, which the typed character must replace.
            File.WriteAllText(file, "Key\ten\txx\t\t\nCURRENT_LANGUAGE\tEnglish\tTestish\tX\t\nLANGUAGE_NAME\tEnglish\tTestish\tX\t\n"
                + "GREETING\tHello\tHi\t\t\n", new UTF8Encoding(false));
            LanguageFile language = new LanguageFile { FullFileName = file, LanguageCode = "xx" };
            language.Load();
            FormTranslationEditor editor = null;
            try
            {
                SR.CurrentLanguage = language;
                editor = new FormTranslationEditor();
                editor.Show();
                // DoEvents lets the shown editor handle its pending messages so the grid's rows
                // exist.
                Application.DoEvents();
                UltraGrid grid = Field<UltraGrid>(editor, "ultraGrid");
                UltraGridRow row = grid.Rows.Cast<UltraGridRow>().Single(r => (string)r.GetCellValue("Key") == "GREETING");
                // OnKeyPress is protected on Control; invoking it hands the grid a typed character
                // without keyboard focus.
                MethodInfo keyPress = typeof(Control).GetMethod("OnKeyPress", BindingFlags.Instance | BindingFlags.NonPublic);

                // The source text can't be edited: a typed character leaves it alone.
                grid.ActiveCell = row.Cells["Source Text"];
                keyPress.Invoke(grid, new object[] { new KeyPressEventArgs('B') });
                Assert.False(grid.ActiveCell.IsInEditMode);

                // On the translation the character starts the edit in place of the text.
                grid.ActiveCell = row.Cells["Translation"];
                keyPress.Invoke(grid, new object[] { new KeyPressEventArgs('B') });
                Assert.True(grid.ActiveCell.IsInEditMode);
                // The grid's visible edit box holds only B, so the typed character replaced Hi
                // instead of being added to it.
                Assert.Equal("B", grid.Controls.OfType<TextBox>().Single(t => t.Visible).Text);

                // A grid whose clicks only select rows takes no typed edit.
                UltraGridRow other = grid.Rows.Cast<UltraGridRow>().First(r => r != row);
                // With clicks set to row selection, a typed character must not start an edit.
                grid.DisplayLayout.Override.CellClickAction = CellClickAction.RowSelect;
                grid.ActiveCell = other.Cells["Translation"];
                keyPress.Invoke(grid, new object[] { new KeyPressEventArgs('C') });
                Assert.False(grid.ActiveCell.IsInEditMode);
            }
            finally
            {
                if (editor != null)
                {
                    // m_dirty is cleared so Close sees the editor as unchanged after the typed
                    // edit.
                    typeof(FormTranslationEditor).GetField("m_dirty", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(editor, false);
                    editor.Close();
                    editor.Dispose();
                }
                SR.CurrentLanguage = previous;
                // Removes the temporary folder along with its language file.
                Directory.Delete(dir, true);
            }
        }
    }
}
