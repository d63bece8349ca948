/*
 * Drives the details pane of a shown main window through four cases: selecting an all-day event,
 * opening an undated note, copying to the clipboard and activating another day. Each case checks
 * both the object the pane holds and the HTML its browser shows. Every test runs inside
 * WithMainForm, which points the program settings at a new temporary file, sets the pane mode,
 * silences the error handler and makes the new form Utilities.MainForm. The test body adds its own
 * appointment to CalendarInfo and removes it again in its own finally, so the form is disposed
 * without it.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Infragistics.Win.UltraWinSchedule;
using Pribedex.Applications.Selmezo;
using Pribedex.Applications.Selmezo.Data;
using Xunit;

namespace Selmezo.Tests
{
    /// <summary>
    /// The details pane of the main window as a user sees it: the selected day's items or the
    /// selected item, in the mode its Show box holds.
    /// </summary>
    public class DetailsTests
    {
        /// <summary>Runs a test on a new, shown main window (with its own settings file) in the given details pane mode.</summary>
        private static void WithMainForm(DetailsPaneModeType mode, Action<FormMain> test)
        {
            // A folder named by a new Guid under the temp path gives every run its own settings
            // file.
            string dir = Path.Combine(Path.GetTempPath(), "SelmezoDetailsTests", Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            ProgramSettings.SetSettingsFile(Path.Combine(dir, "ProgramSettings.xml"));
            // previousMode is read after the settings file is switched, so it is the new file's
            // value that goes back in the finally.
            DetailsPaneModeType previousMode = ProgramSettings.DetailsPaneMode;
            ProgramSettings.DetailsPaneMode = mode;
            bool wasSilent = ErrorHandler.Silent;
            ErrorHandler.Silent = true;
            FormMain previous = Utilities.MainForm;
            try
            {
                // The using disposes the form once the test returns, before the finally restores
                // MainForm.
                using (FormMain form = new FormMain())
                {
                    Utilities.MainForm = form;
                    form.Show();
                    // DoEvents lets the shown form handle its pending messages before the test
                    // body runs.
                    Application.DoEvents();
                    test(form);
                }
            }
            finally
            {
                Utilities.MainForm = previous;
                ErrorHandler.Silent = wasSilent;
                ProgramSettings.DetailsPaneMode = previousMode;
            }
        }

        [Fact]
        public void SelectedAllDayEvent_IsShownInTheDetailsPane()
        {
            WithMainForm(DetailsPaneModeType.SELECTION, form =>
            {
                DateTime day = DateTime.Today.AddDays(3);
                Appointment appointment = form.CreateNewEvent(null);
                appointment.Subject = "Details all day " + Guid.NewGuid().ToString("N");
                appointment.AllDayEvent = true;
                appointment.StartDateTime = day;
                appointment.EndDateTime = day.AddDays(1);
                form.CalendarInfo.Appointments.Add(appointment);
                try
                {
                    // The pane first shows the day; selecting the event must then replace the day
                    // with the event itself.
                    form.DetailsPane.CurrentObject = day;
                    // As the event editor does after saving a new event: the event becomes the selected one.
                    form.CalendarInfo.SelectedAppointments.Clear();
                    form.CalendarInfo.SelectedAppointments.Add(appointment);
                    Assert.Same(appointment, form.DetailsPane.CurrentObject);
                    // The WebBrowser's DocumentText is the HTML the pane shows, and it must
                    // include the subject.
                    Assert.Contains(appointment.Subject, form.DetailsPane.WebBrowser.DocumentText);
                }
                finally
                {
                    form.CalendarInfo.Appointments.Remove(appointment);
                }
            });
        }

        [Fact]
        public void UndatedNote_IsShownWithoutADateOfYearOne()
        {
            WithMainForm(DetailsPaneModeType.SELECTION, form =>
            {
                Owner notes = form.CreateNewNoteCalendar("Details notes", null, false, false, false);
                // A start and end of DateTime.MinValue give a note with no date.
                Appointment note = new Appointment(DateTime.MinValue, DateTime.MinValue);
                note.Subject = "Details note " + Guid.NewGuid().ToString("N");
                note.Owner = notes;
                note.Tag = new SerializableNoteData(new NoteData { UID = Guid.NewGuid().ToString() });
                form.CalendarInfo.Appointments.Add(note);
                try
                {
                    // As the note list does when a note is opened.
                    form.DetailsPane.CurrentObject = note;
                    string page = form.DetailsPane.WebBrowser.DocumentText;
                    Assert.Contains(note.Subject, page);
                    // MinValue.ToLongDateString() is the year-one date that an undated note must
                    // not show.
                    Assert.DoesNotContain(DateTime.MinValue.ToLongDateString(), page);
                }
                finally
                {
                    form.CalendarInfo.Appointments.Remove(note);
                    // The note calendar was made for this test, so it is removed along with the
                    // note.
                    form.CalendarInfo.Owners.Remove(notes);
                }
            });
        }

        [Fact]
        public void Copy_PutsHtmlWhoseOffsetsCountUtf8Bytes()
        {
            WithMainForm(DetailsPaneModeType.SELECTION, form =>
            {
                Appointment appointment = form.CreateNewEvent(null);
                appointment.Subject = "Lunch";
                // The é is two UTF-8 bytes but one char, so byte offsets and char counts differ
                // for this text.
                Utilities.GetEventData(appointment).Description = "Café au lait";
                form.CalendarInfo.Appointments.Add(appointment);
                try
                {
                    form.DetailsPane.CurrentObject = appointment;
                    // Copy is private, so reflection calls it to put the pane's HTML on the
                    // clipboard.
                    typeof(ControlDetails).GetMethod("Copy", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form.DetailsPane, null);
                    string html = Clipboard.GetText(TextDataFormat.Html);
                    // The EndHTML header line loses its 8-character "EndHTML:" prefix and is
                    // trimmed of the trailing '\r'; for example, "EndHTML:0000000345" gives 345
                    // after int.Parse.
                    string endHtml = html.Split('\n').First(line => line.StartsWith("EndHTML:")).Substring(8).Trim();
                    Assert.Contains("Café au lait", html);
                    // EndHTML must equal the UTF-8 byte count of the whole text; a count made in
                    // chars would come out one short for each é.
                    Assert.Equal(System.Text.Encoding.UTF8.GetByteCount(html), int.Parse(endHtml));
                }
                finally
                {
                    form.CalendarInfo.Appointments.Remove(appointment);
                }
            });
        }

        [Fact]
        public void TodayMode_KeepsTodaysItemsWhenAnotherDayIsActivated()
        {
            WithMainForm(DetailsPaneModeType.TODAY, form =>
            {
                // With nothing selected, activating a day five days ahead must leave the TODAY
                // pane on today.
                form.CalendarInfo.SelectedAppointments.Clear();
                form.CalendarInfo.ActivateDay(DateTime.Today.AddDays(5));
                Assert.Equal(DateTime.Today, form.DetailsPane.CurrentObject);
                // The page must still show today's long date.
                Assert.Contains(DateTime.Today.ToLongDateString(), form.DetailsPane.WebBrowser.DocumentText);
            });
        }
    }
}
