// The main window's menu captions from the language file, its status bar counts with a deleted
// occurrence, and the spell check's suggestions for a lower-case word.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinSchedule;
using Infragistics.Win.UltraWinToolbars;
using Pribedex.Applications.Selmezo;
using Xunit;

namespace Selmezo.Tests
{
    /// <summary>
    /// Private designer fields such as the toolbar manager and grids are reached by name through
    /// DesktopTests.Field, so renaming those fields breaks these tests.
    /// </summary>
    public class MainCaptionsTests
    {
        [Fact]
        public void MainMenus_TakeTheLanguageFilesCaptionsAndFollowASavedTranslation()
        {
            TestLanguage.UseEnglish();
            // Keeps the original UNDO entry so the finally block can put it back after the
            // translation editor saves its change.
            TranslatedString undo = SR.CurrentLanguage.TranslatedStrings["UNDO"];
            TrayTests.WithMain(main =>
            {
                UltraToolbarsManager manager = DesktopTests.Field<UltraToolbarsManager>(main, "ultraToolbarsManager");
                Assert.Equal(SR.GetString("RECENT_REMINDERS"), manager.Tools["Recent Reminders"].SharedProps.Caption);

                FormTranslationEditor editor = main.ShowTranslationEditor();
                try
                {
                    // Single throws unless exactly one grid row has the key UNDO, so a duplicate
                    // or missing key fails here.
                    UltraGridRow row = DesktopTests.Field<UltraGrid>(editor, "ultraGrid").Rows.Cast<UltraGridRow>().Single(r => (string)r.GetCellValue("Key") == "UNDO");
                    row.Cells["Translation"].Value = "Zurueck";
                    // Save is called by name through ItemsJobsTests.Call, and the assertion below
                    // expects the Undo tool's caption to follow at once, without a restart.
                    ItemsJobsTests.Call(editor, "Save");

                    Assert.Equal("Zurueck", manager.Tools["Undo"].SharedProps.Caption);
                }
                finally
                {
                    editor.Close();
                    SR.CurrentLanguage.TranslatedStrings["UNDO"] = undo;
                    // Assigning the current language to itself runs the setter again, so whatever
                    // it does on a language change runs with the restored UNDO string.
                    SR.CurrentLanguage = SR.CurrentLanguage;
                }
            });
        }

        [Fact]
        public void StatusBar_ADeletedOccurrenceIsNoExtraEvent()
        {
            TrayTests.WithMain(main =>
            {
                Owner calendar = main.CreateNewCalendar("Captions " + Guid.NewGuid().ToString("N"), string.Empty, false, false, false);
                try
                {
                    // Builds a series from 9:00 to 10:00 today, which repeats weekly, so its next
                    // occurrence falls a week later.
                    Appointment weekly = main.CreateNewEvent(calendar);
                    weekly.StartDateTime = DateTime.Today.AddHours(9);
                    weekly.EndDateTime = DateTime.Today.AddHours(10);
                    weekly.Recurrence = new AppointmentRecurrence();
                    weekly.Recurrence.PatternFrequency = RecurrencePatternFrequency.Weekly;
                    // Shifts 1 by today's DayOfWeek number and casts the result as the pattern
                    // day; on a Wednesday, 3, this gives 8.
                    weekly.Recurrence.PatternDaysOfWeek = (RecurrencePatternDaysOfWeek)(1 << (int)DateTime.Today.DayOfWeek);
                    main.CalendarInfo.Appointments.Add(weekly);
                    ToolStripItem status = DesktopTests.Field<ToolStripItem>(main, "toolStripStatusLabelStatus");
                    // Taken after the series is added, so only the deletion below can change it.
                    string before = status.Text;
                    // The day a week on must hold exactly one occurrence of this calendar, as
                    // Single requires.
                    Appointment second = main.CalendarInfo.GetAppointmentsInRange(DateTime.Today.AddDays(7), DateTime.Today.AddDays(8))
                        .Cast<Appointment>().Single(a => a.Owner == calendar);

                    Assert.Equal(1, main.DeleteEvents(new[] { second }, false, true).Result);

                    // The series stays, and the removed occurrence is kept as a variance with
                    // IsRemoved set.
                    Assert.Contains(main.CalendarInfo.Appointments.Cast<Appointment>(), a => a.IsVariance && a.IsRemoved);
                    // An unchanged text means the removed occurrence is not counted as an event of
                    // its own.
                    Assert.Equal(before, status.Text);
                }
                finally
                {
                    main.DeleteCalendar(calendar, false, false);
                }
            });
        }

        [Fact]
        public void EventEditor_SpellCheckOffersTheLowerCaseWordOfTheList()
        {
            ItemsJobsTests.WithMainForm(main =>
            {
                // No dictionary chosen: the built-in English word list, which holds "Brown" and "brown".
                ProgramSettings.DictionaryFile = "";
                Appointment appointment = main.CreateNewEvent(main.CreateNewCalendar("Work", string.Empty, false, true, false));
                using (FormEvent editor = new FormEvent(main, appointment, false, ""))
                {
                    editor.Show();
                    object formatted = DesktopTests.Field<object>(DesktopTests.Field<object>(editor, "controlTextEditorDescription"), "controlFormattedTextEditor");
                    // A misspelled word whose suggestions should hold both case forms of the
                    // matching word in the built-in list.
                    DesktopTests.Field<SpiceLogic.WinHTMLEditor.WinForm.WinFormHtmlEditor>(formatted, "winFormHtmlEditor").BodyHtml = "<p>brwon</p>";
                    List<string> suggestions = null;
                    // Clicks the Run Spell Checker tool through its OnClick and hands the opened
                    // FormSpellChecker to the first delegate.
                    ItemsJobsTests.WithDialog<FormSpellChecker>(dialog =>
                    {
                        // Copies the suggestions before the dialog is closed.
                        suggestions = new List<string>(dialog.Context.Suggestions);
                        dialog.Close(true);
                    }, () => ItemsJobsTests.Call(DesktopTests.Field<UltraToolbarsManager>(formatted, "ultraToolbarsManager").Tools["Run Spell Checker"], "OnClick"), editor);

                    Assert.Contains("brown", suggestions);
                    Assert.Contains("Brown", suggestions);
                }
            });
        }
    }
}
