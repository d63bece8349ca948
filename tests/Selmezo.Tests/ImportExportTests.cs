// Import, export, backup, restore and archive, reached from the main window's File menu.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinSchedule;
using Pribedex.Applications.Selmezo;
using Pribedex.Applications.Selmezo.Data;
using Xunit;

namespace Selmezo.Tests
{
    /// <summary>
    /// Every test builds its own FormMain with NewMainWindow, and the settings and
    /// Utilities.MainForm it touches are static, so one test's values stay in place until the next
    /// test replaces them.
    /// </summary>
    public class ImportExportTests
    {
        /// <summary>
        /// The GUID gives each call a fresh folder, so exports and CSV files from earlier runs
        /// never collide; nothing here deletes these folders.
        /// </summary>
        private static string TempDir()
        {
            string dir = Path.Combine(Path.GetTempPath(), "SelmezoImportExportTests", Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        /// <summary>A main window on an empty calendar data file (the data folder is shared by the tests).</summary>
        private static FormMain NewMainWindow()
        {
            // Set and never put back, so it stays true for every later test in the process.
            ErrorHandler.Silent = true;
            // Deleting the saved calendar file makes the new window start with no calendars.
            // File.Delete does nothing if the file is missing, but it throws if the folder is
            // missing, which is why the restore test creates the folder first.
            File.Delete(Path.Combine(ProgramSettings.SaveDataLocation, FormMain.CALENDAR_INFO_FILE));
            FormMain main = new FormMain();
            // The previous MainForm is not restored; the next call to NewMainWindow replaces it.
            Utilities.MainForm = main;
            return main;
        }

        private static List<Appointment> ItemsOf(FormMain main, Owner calendar)
        {
            // Owners are matched by reference, and the events are ordered by start, so index 0 is
            // the earliest event: in the first test, Flight out on 2 April comes before Flight
            // back on 9 April.
            return main.CalendarInfo.Appointments.Cast<Appointment>().Where(a => a.Owner == calendar).OrderBy(a => a.StartDateTime).ToList();
        }

        private static Appointment AddEvent(FormMain main, Owner calendar, string subject, DateTime start)
        {
            // CreateNewEvent does not put the event in the collection for this test; the Add below
            // does that, so ItemsOf and the export can see it.
            Appointment appointment = main.CreateNewEvent(calendar);
            appointment.Subject = subject;
            appointment.StartDateTime = start;
            // Every helper event lasts one hour, so a 17:00 start gives the 18:00 end that the
            // first test checks.
            appointment.EndDateTime = start.AddHours(1);
            main.CalendarInfo.Appointments.Add(appointment);
            return appointment;
        }

        /// <summary>
        /// A depth-first walk over the control tree that returns the first item whose text matches
        /// exactly (an ordinal, case-sensitive comparison), or null.
        /// </summary>
        private static ToolStripItem FindMenuItem(Control parent, string text)
        {
            foreach (Control control in parent.Controls)
            {
                ToolStrip strip = control as ToolStrip;
                // ToolStrip items are not child controls, so a strip is searched through its Items
                // collection; any other control is searched through its own children.
                ToolStripItem item = strip != null ? FindMenuItem(strip.Items, text) : FindMenuItem(control, text);
                if (item != null)
                    return item;
            }
            return null;
        }

        private static ToolStripItem FindMenuItem(ToolStripItemCollection items, string text)
        {
            foreach (ToolStripItem item in items)
            {
                if (item.Text == text)
                    return item;
                // Only drop-down items have sub-items, so plain buttons and separators end the
                // descent here.
                ToolStripDropDownItem dropDown = item as ToolStripDropDownItem;
                if (dropDown != null)
                {
                    ToolStripItem found = FindMenuItem(dropDown.DropDownItems, text);
                    if (found != null)
                        return found;
                }
            }
            return null;
        }

        [Fact]
        public void ExportedCalendarImportsIntoANewCalendarWithTheSameEvents()
        {
            using (FormMain main = NewMainWindow())
            {
                Owner calendar = main.CreateNewCalendar("Trips", string.Empty, false, false, false);
                AddEvent(main, calendar, "Flight out", new DateTime(2027, 4, 2, 9, 30, 0));
                AddEvent(main, calendar, "Flight back", new DateTime(2027, 4, 9, 17, 0, 0));
                string file = Path.Combine(TempDir(), "trips-export.ics");

                // The export finishes on the window's thread, so the test pumps its messages until then.
                System.Threading.Tasks.Task<string> export = CalendarImportExport.ExportAsIcalAsync(main.CalendarInfo, calendar, file, true, true, 0, true);
                // Waits at most 400 × 25 ms, about 10 seconds. DoEvents runs the messages the
                // export posts to this thread, and the assertion below fails if the export has not
                // finished by then.
                for (int i = 0; i < 400 && !export.IsCompleted; i++)
                {
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(25);
                }
                Assert.True(export.IsCompleted);
                // The second argument is false here and in every other import in this file.
                Owner imported = main.ImportCalendarFile(file, false);

                Assert.NotNull(imported);
                // The import creates a new calendar instead of adding to the one that was
                // exported; it takes its name from the file name without the extension
                // (trips-export.ics gives trips-export).
                Assert.NotSame(calendar, imported);
                Assert.Equal("trips-export", imported.Name);
                List<Appointment> events = ItemsOf(main, imported);
                Assert.Equal(new[] { "Flight out", "Flight back" }, events.Select(a => a.Subject));
                Assert.Equal(new DateTime(2027, 4, 2, 9, 30, 0), events[0].StartDateTime);
                Assert.Equal(new DateTime(2027, 4, 9, 18, 0, 0), events[1].EndDateTime);
            }
        }

        [Fact]
        public void ADeletedOccurrenceStaysDeletedWhenTheExportedSeriesIsImported()
        {
            using (FormMain main = NewMainWindow())
            {
                Owner calendar = main.CreateNewCalendar("Club", string.Empty, false, false, false);
                Appointment weekly = AddEvent(main, calendar, "Choir", new DateTime(2027, 4, 6, 18, 0, 0));
                // A weekly series every Tuesday: 6 April 2027 is a Tuesday, so the occurrences
                // begin that evening at 18:00.
                weekly.Recurrence = new AppointmentRecurrence();
                weekly.Recurrence.PatternFrequency = RecurrencePatternFrequency.Weekly;
                weekly.Recurrence.PatternInterval = 1;
                weekly.Recurrence.PatternDaysOfWeek = RecurrencePatternDaysOfWeek.Tuesday;
                weekly.Recurrence.RangeLimit = RecurrenceRangeLimit.LimitByNumberOfOccurrences;
                // Four occurrences give 6, 13, 20 and 27 April. The query that follows covers 13
                // April 00:00 to 14 April 00:00, so it finds only the second occurrence; Single
                // throws if it finds none, or more than one.
                weekly.Recurrence.RangeMaxOccurrences = 4;
                // The user deletes the second evening only.
                main.CalendarInfo.GetAppointmentsInRange(new DateTime(2027, 4, 13), new DateTime(2027, 4, 14)).Cast<Appointment>()
                    .Single(a => a.Owner == calendar).IsRemoved = true;
                string file = Path.Combine(TempDir(), "club.ics");
                System.Threading.Tasks.Task<string> export = CalendarImportExport.ExportAsIcalAsync(main.CalendarInfo, calendar, file, true, true, 0, true);
                for (int i = 0; i < 400 && !export.IsCompleted; i++)
                {
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(25);
                }
                Assert.True(export.IsCompleted);

                Owner imported = main.ImportCalendarFile(file, false);

                // AddTicks(-1) ends the range one tick before the next midnight, so each count
                // covers a single day. Removed occurrences are left out, so a deletion that
                // survived the round trip counts as 0.
                Func<DateTime, int> eveningsOn = day => main.CalendarInfo.GetAppointmentsInRange(day, day.AddDays(1).AddTicks(-1))
                    .Cast<Appointment>().Count(a => a.Owner == imported && !a.IsRemoved);
                Assert.Equal(1, eveningsOn(new DateTime(2027, 4, 6)));
                Assert.Equal(0, eveningsOn(new DateTime(2027, 4, 13)));
                // The occurrences on either side of the deleted one are still there, so only that
                // single exception was carried through the export and the import.
                Assert.Equal(1, eveningsOn(new DateTime(2027, 4, 20)));
            }
        }

        [Fact]
        public void CsvFileImportsItsEventsByTheColumnHeadings()
        {
            using (FormMain main = NewMainWindow())
            {
                main.CreateNewCalendar("Default", string.Empty, false, true, false);
                string file = Path.Combine(TempDir(), "club.csv");
                // Date and time sit in separate columns. The start is built from Start Date and
                // Start Time (2027-06-03 and 19:00 give 3 June 19:00), and the end the same way
                // gives 21:30.
                File.WriteAllText(file, "Subject,Start Date,Start Time,End Date,End Time,Location\r\n" +
                    "Chess night,2027-06-03,19:00,2027-06-03,21:30,Library\r\n");

                Owner imported = main.ImportCalendarFile(file, false);

                Appointment evening = Assert.Single(ItemsOf(main, imported));
                Assert.Equal("Chess night", evening.Subject);
                Assert.Equal("Library", evening.Location);
                Assert.Equal(new DateTime(2027, 6, 3, 19, 0, 0), evening.StartDateTime);
                Assert.Equal(new DateTime(2027, 6, 3, 21, 30, 0), evening.EndDateTime);
            }
        }

        [Fact]
        public void CsvPriorityColumnTakesThePriorityOfThatName()
        {
            using (FormMain main = NewMainWindow())
            {
                // The first of the default priorities (High, Medium, Low), by its name in the loaded language.
                Priority high = main.Priorities.PriorityValues.Single(p => p.ID == 1);
                string file = Path.Combine(TempDir(), "jobs.csv");
                // Here there is a single Start column that holds both date and time. The priority
                // name is written in upper case, so the import has to match priority names without
                // regard to case.
                File.WriteAllText(file, "Subject,Start,Priority\r\nCall the bank,2027-06-04 09:00," + high.Name.ToUpper() + "\r\n");

                Owner imported = main.ImportCalendarFile(file, false);

                Appointment job = Assert.Single(ItemsOf(main, imported));
                // The event stores the priority's ID (1 for the first default priority), not its
                // name.
                Assert.Equal(1, Utilities.GetEventData(job).Priority);
            }
        }

        [Fact]
        public void EventInGmtWithNoEndImports()
        {
            using (FormMain main = NewMainWindow())
            {
                string file = Path.Combine(TempDir(), "talks.ics");
                // DTSTART names a GMT time zone that no VTIMEZONE block in the file defines, and
                // the event has neither DTEND nor DURATION; the test checks only that the event is
                // imported with its subject.
                File.WriteAllText(file, "BEGIN:VCALENDAR\r\nVERSION:2.0\r\nPRODID:-//Club//EN\r\nBEGIN:VEVENT\r\nUID:talk-1\r\n" +
                    "DTSTART;TZID=GMT:20270603T190000\r\nSUMMARY:Talk\r\nEND:VEVENT\r\nEND:VCALENDAR\r\n");

                Owner imported = main.ImportCalendarFile(file, false);

                Assert.NotNull(imported);
                Assert.Equal("Talk", Assert.Single(ItemsOf(main, imported)).Subject);
            }
        }

        [Fact]
        public void NotesExportToCsvAndToAnICalendarFileOfNotes()
        {
            using (FormMain main = NewMainWindow())
            {
                Owner ideas = main.CreateNewNoteCalendar("Ideas", string.Empty, false, false, false);
                // A note's start and end are the same instant. Its Tag carries NoteData with a
                // fresh UID.
                Appointment note = new Appointment(new DateTime(2027, 2, 1, 10, 0, 0), new DateTime(2027, 2, 1, 10, 0, 0));
                note.Owner = ideas;
                note.Subject = "Garden, spring";
                note.Description = "Plant beans";
                note.Tag = new SerializableNoteData(new NoteData { UID = Guid.NewGuid().ToString() });
                main.CalendarInfo.Appointments.Add(note);
                string dir = TempDir();

                // The last argument picks the format: false writes CSV and true writes iCalendar,
                // as the file extensions and the checks below show.
                FormNoteExport.ExportNotes(ideas, Path.Combine(dir, "ideas.csv"), false);
                FormNoteExport.ExportNotes(ideas, Path.Combine(dir, "ideas.ics"), true);

                string[] lines = File.ReadAllLines(Path.Combine(dir, "ideas.csv"));
                Assert.Equal("Title,Start,Description", lines[0]);
                // The title contains a comma, so the CSV quotes it; the start is written as
                // yyyy-MM-dd HH:mm.
                Assert.Equal("\"Garden, spring\",2027-02-01 10:00,Plant beans", lines[1]);
                Assert.Equal(ICSCalendarFileType.NOTES, CalendarImportExport.GetICalendarType(Path.Combine(dir, "ideas.ics")));
                // In iCalendar TEXT values a comma is escaped with a backslash, so the summary
                // appears as Garden\, spring.
                Assert.Contains("SUMMARY:Garden\\, spring", File.ReadAllText(Path.Combine(dir, "ideas.ics")));
            }
        }

        [Fact]
        public void RestoreBringsTheBackedUpEventsBackIntoTheMainWindow()
        {
            ProgramSettings.SetSettingsFile(Path.Combine(TempDir(), "ProgramSettings.xml"));
            // NewMainWindow deletes a file in SaveDataLocation, and File.Delete throws when the
            // folder does not exist.
            Directory.CreateDirectory(ProgramSettings.SaveDataLocation);
            using (FormMain main = NewMainWindow())
            {
                Owner calendar = main.CreateNewCalendar("Home", string.Empty, false, true, false);
                Appointment dentist = AddEvent(main, calendar, "Dentist", new DateTime(2027, 8, 11, 8, 0, 0));
                string zip = Path.Combine(TempDir(), "home.vbackup");
                // The backup is taken while Dentist is still in the calendar, so restoring it must
                // bring the event back after the removal below.
                BackupUtility.Backup(new BackupInfo { Location = zip, Description = "before", DateAndTimeTicks = DateTime.Now.Ticks });

                main.CalendarInfo.Appointments.Remove(dentist);
                Assert.Empty(ItemsOf(main, main.GetCalendar("Home")));
                Assert.True(BackupUtility.Restore(zip));

                // The calendar is looked up again by name, not through the Owner reference taken
                // before the backup.
                Appointment restored = Assert.Single(ItemsOf(main, main.GetCalendar("Home")));
                Assert.Equal("Dentist", restored.Subject);
                Assert.Equal(new DateTime(2027, 8, 11, 8, 0, 0), restored.StartDateTime);
            }
        }

        [Fact]
        public void FileMenuOpensTheArchiveWindowOnTheUnlockedCalendars()
        {
            // The menus are captioned from the language file.
            TestLanguage.UseEnglish();
            using (FormMain main = NewMainWindow())
            using (Timer timer = new Timer())
            {
                main.CreateNewCalendar("Work", string.Empty, false, false, false);
                // Old is locked, so the archive list must leave it out while it shows Work.
                main.LockCalendar(main.CreateNewCalendar("Old", string.Empty, false, false, false), true);
                List<string> listed = null;
                int ticks = 0;
                timer.Interval = 50;
                // The timer checks every 50 ms. The checks after PerformClick need listed to be
                // set, so the test relies on the click returning only after this handler has
                // closed the dialog. After 200 ticks, about 10 seconds, the timer stops and listed
                // stays null, which makes the test fail.
                timer.Tick += delegate
                {
                    FormArchiveOldData dialog = Application.OpenForms.OfType<FormArchiveOldData>().FirstOrDefault();
                    if (dialog != null && dialog.Visible)
                    {
                        timer.Stop();
                        // Searching with true looks through nested containers for the control with
                        // this name.
                        Infragistics.Win.UltraWinListView.UltraListView list = dialog.Controls.Find("ultraListViewCalendars", true)
                            .OfType<Infragistics.Win.UltraWinListView.UltraListView>().First();
                        listed = list.Items.Cast<Infragistics.Win.UltraWinListView.UltraListViewItem>().Select(i => i.Text).ToList();
                        dialog.Close();
                    }
                    else if (++ticks > 200)
                    {
                        timer.Stop();
                    }
                };
                timer.Start();

                // The File menu fills its items as it opens.
                ToolStripDropDownItem fileMenu = (ToolStripDropDownItem)FindMenuItem(main, "File");
                fileMenu.ShowDropDown();
                // The item is found by its translated caption, so this works only with the English
                // language loaded above.
                ToolStripItem item = FindMenuItem(fileMenu.DropDownItems, SR.GetString("ARCHIVE_OLD_DATA"));
                fileMenu.HideDropDown();
                Assert.NotNull(item);
                item.PerformClick();

                Assert.NotNull(listed);
                Assert.Contains("Work", listed);
                Assert.DoesNotContain("Old", listed);
            }
        }
    }
}
