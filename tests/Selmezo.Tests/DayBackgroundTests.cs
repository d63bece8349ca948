/*
 * Tests of day backgrounds: one drives the event editor end to end, from pasting a picture address
 * into its gallery through saving and undoing, and the other checks how DayBackgroundManager picks
 * a day's background. The editor test changes several static settings (Utilities.MainForm,
 * ErrorHandler.Silent, ProgramSettings.SelectedCalendarName and the trace listeners) and restores
 * them all in its finally block. A listener bound to the test thread collects whatever the program
 * writes to Trace while the editor saves, and the test expects that to stay empty.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinSchedule;
using Pribedex.Applications.Selmezo;
using Pribedex.Applications.Selmezo.Data;
using Xunit;

namespace Selmezo.Tests
{
    /// <summary>
    /// Day backgrounds: picked in the event editor's gallery, kept by the main window's manager.
    /// </summary>
    public class DayBackgroundTests
    {
        /// <summary>
        /// Walks the control tree depth first, yielding each match before its descendants; it also
        /// descends into matched controls, so nested matches are found too.
        /// </summary>
        private static IEnumerable<T> ControlsOf<T>(Control parent) where T : Control
        {
            foreach (Control child in parent.Controls)
            {
                if (child is T)
                    yield return (T)child;
                foreach (T inner in ControlsOf<T>(child))
                    yield return inner;
            }
        }

        /// <summary>Collects what the program reports on the test's own thread.</summary>
        private sealed class ThreadTraceListener : System.Diagnostics.TextWriterTraceListener
        {
            /// <summary>
            /// The thread id is taken when the listener is constructed, so only trace output from
            /// that thread is kept; xUnit may run other test classes in parallel on other threads.
            /// </summary>
            private readonly int m_thread = System.Threading.Thread.CurrentThread.ManagedThreadId;

            /// <summary>
            /// The StringWriter passed to the base is what the test reads back through Writer.
            /// </summary>
            public ThreadTraceListener() : base(new StringWriter()) { }

            /// <summary>
            /// Writes from any other thread are dropped, not queued.
            /// </summary>
            public override void Write(string message)
            {
                if (System.Threading.Thread.CurrentThread.ManagedThreadId == m_thread)
                    base.Write(message);
            }

            public override void WriteLine(string message)
            {
                if (System.Threading.Thread.CurrentThread.ManagedThreadId == m_thread)
                    base.WriteLine(message);
            }
        }

        [Fact]
        public void EventEditor_GalleryPictureSaved_IsTheBackgroundOfTheEventsDay_AndUndoable()
        {
            // The controls below are found by their English captions, so the UI language is fixed
            // first.
            TestLanguage.UseEnglish();
            // In the temp folder, where the gallery also puts its copy of the picture.
            string picture = Path.Combine(Path.GetTempPath(), "daybg" + Guid.NewGuid().ToString("N") + ".png");
            // A small PNG with one coloured pixel is enough to be a valid picture file.
            using (Bitmap bitmap = new Bitmap(40, 30))
            {
                bitmap.SetPixel(5, 5, Color.Orange);
                bitmap.Save(picture, System.Drawing.Imaging.ImageFormat.Png);
            }
            System.Diagnostics.TraceListener errors = new ThreadTraceListener();
            System.Diagnostics.Trace.Listeners.Add(errors);
            bool wasSilent = ErrorHandler.Silent;
            ErrorHandler.Silent = true;
            FormMain previous = Utilities.MainForm;
            // The selected calendar name is a saved setting; it is pointed at the test calendar so
            // the new event lands there, and put back in the finally block.
            string defaultCalendar = ProgramSettings.SelectedCalendarName;
            using (FormMain form = new FormMain())
            {
                Utilities.MainForm = form;
                Owner calendar = form.CreateNewCalendar("Backgrounds " + Guid.NewGuid().ToString("N"), string.Empty, false, false, false);
                ProgramSettings.SelectedCalendarName = calendar.Name;
                try
                {
                    // A background set earlier on another day must outlive the undo of this one.
                    DateTime otherDay = DateTime.Today.AddDays(-40);
                    // Only the date parts and the type are set: a colour background on a day 40
                    // days back, well apart from the new event's day.
                    DayBackgroundData other = new DayBackgroundData { Year = otherDay.Year, Month = otherDay.Month, DayOfMonth = otherDay.Day, BackgroundType = BackgroundTypeEnum.Color };
                    form.SetDayBackground(otherDay, other);

                    // The editor opens without blocking and is found through
                    // Application.OpenForms; Single fails if any other event editor is open.
                    form.CreateAndOpenNewEvent();
                    FormEvent editor = Application.OpenForms.OfType<FormEvent>().Single();
                    ControlDayBackgroundGallery gallery = ControlsOf<ControlDayBackgroundGallery>(editor).Single();
                    // Checking this box is what enables the gallery's panel, as the next assertion
                    // confirms.
                    ControlsOf<UltraCheckEditor>(editor).Single(check => check.Text == "Use its own appearance").Checked = true;
                    Assert.True(gallery.Parent.Enabled);
                    // The user pastes the picture's address into the gallery's box.
                    string url = new Uri(picture).AbsoluteUri;
                    ControlsOf<UltraTextEditor>(gallery).Single().Text = url;
                    // Save and Close stores the event and the day background; the single Undo
                    // below is expected to remove only the background, which is why the event is
                    // removed by hand afterwards.
                    ControlsOf<ToolStrip>(editor).SelectMany(strip => strip.Items.Cast<ToolStripItem>())
                        .First(item => item.Text == "Save and Close").PerformClick();

                    // Flush makes sure everything written so far is in the StringWriter before it
                    // is read.
                    errors.Flush();
                    Assert.Equal("", ((StringWriter)((System.Diagnostics.TextWriterTraceListener)errors).Writer).ToString());
                    Appointment saved = form.CalendarInfo.Appointments.Cast<Appointment>().Single(a => a.Owner == calendar);
                    // False asks only for the day's own background, not one taken from an event
                    // that covers the day, as the other test shows.
                    DayBackgroundData background = form.DayBackground.GetDayBackground(saved.StartDateTime.Date, false);
                    Assert.NotNull(background);
                    Assert.Equal(url, background.BackgroundURL);
                    // The picture is kept in the program's Images folder, where the month view draws it from.
                    Assert.True(File.Exists(background.BackgroundFile));
                    Assert.Contains("Images", background.BackgroundFile);
                    // The picture the user pointed at is left in place; the program works from its
                    // copies.
                    Assert.True(File.Exists(picture));

                    Utilities.UndoStack.Undo();
                    Assert.Null(form.DayBackground.GetDayBackground(saved.StartDateTime.Date, false));
                    // The other day's background survives the undo, so the undo removes only the
                    // entry this save added.
                    Assert.Equal(BackgroundTypeEnum.Color, form.DayBackground.GetDayBackground(otherDay, false).BackgroundType);
                    form.CalendarInfo.Appointments.Remove(saved);
                }
                finally
                {
                    // Any editor still open is disposed before the calendar is deleted, so none is
                    // left for later tests.
                    foreach (FormEvent open in Application.OpenForms.OfType<FormEvent>().ToList())
                        open.Dispose();
                    form.DeleteCalendar(calendar, false, false);
                    ProgramSettings.SelectedCalendarName = defaultCalendar;
                    Utilities.MainForm = previous;
                    ErrorHandler.Silent = wasSilent;
                    System.Diagnostics.Trace.Listeners.Remove(errors);
                    File.Delete(picture);
                    // The gallery's copy in the temp folder, named with the "copy_" prefix, is
                    // deleted too.
                    File.Delete(Path.Combine(Path.GetTempPath(), "copy_" + Path.GetFileName(picture)));
                }
            }
        }

        [Fact]
        public void GetDayBackground_DayWithoutItsOwn_ShowsTheBackgroundOfTheDayItsEventStarts()
        {
            // Utilities.CalendarInfo is static; the test installs its own instance, whose
            // appointments the manager is expected to search, and restores the old one in the
            // finally block.
            UltraCalendarInfo previous = Utilities.CalendarInfo;
            UltraCalendarInfo calendarInfo = new UltraCalendarInfo();
            Utilities.CalendarInfo = calendarInfo;
            try
            {
                DateTime first = new DateTime(2027, 3, 8);
                // The trip runs from 9:00 on the 8th to 17:00 on the 10th, so it covers three
                // days, the 8th to the 10th.
                Appointment trip = calendarInfo.Appointments.Add(first.AddHours(9), first.AddDays(2).AddHours(17), "Trip");
                // The Tag gets empty event data in the wrapper the program reads events through.
                trip.Tag = new SerializableEventData(new EventData());
                DayBackgroundManager manager = new DayBackgroundManager();
                DayBackgroundData tripBackground = new DayBackgroundData { BackgroundType = BackgroundTypeEnum.Color };
                // Only the trip's first day gets a background.
                manager.SetDayBackground(first, tripBackground);

                // The trip's second day has no background of its own: it shows the trip's, when
                // asked to look at its events.
                Assert.Same(tripBackground, manager.GetDayBackground(first.AddDays(1), true));
                Assert.Null(manager.GetDayBackground(first.AddDays(1), false));
                // A day after the trip shows nothing.
                Assert.Null(manager.GetDayBackground(first.AddDays(3), true));

                // The day's own background comes first.
                DayBackgroundData own = new DayBackgroundData { BackgroundType = BackgroundTypeEnum.Picture };
                // The 10th lies inside the trip but now has its own background.
                manager.SetDayBackground(first.AddDays(2), own);
                Assert.Same(own, manager.GetDayBackground(first.AddDays(2), true));
            }
            finally
            {
                Utilities.CalendarInfo = previous;
            }
        }
    }
}
