using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinSchedule;
using Pribedex.Applications.Selmezo;
using Xunit;

namespace Selmezo.Tests
{
    /// <summary>
    /// The event editor as the main window opens it.
    /// </summary>
    public partial class EditorsTests
    {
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

        /// <summary>
        /// Collects what is traced on the test's own thread only: the reminder thread that an
        /// earlier test's shown main window started keeps polling and may report meanwhile.
        /// </summary>
        internal sealed class TestThreadTraceListener : System.Diagnostics.TextWriterTraceListener
        {
            private readonly int m_thread = System.Threading.Thread.CurrentThread.ManagedThreadId;

            public TestThreadTraceListener() : base(new System.IO.StringWriter()) { }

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
        public void NewEvent_OpenedFromTheMainWindow_IsSavedInTheCalendarWithTheTypedSubject()
        {
            // The program loads its language at start; the editor's lists are filled from it.
            // SR reads its English file beside the running program; the test host runs elsewhere,
            // so the English file beside the tests is given to it as both languages.
            TestLanguage.UseEnglish();
            Assert.True(SR.IsInitialized);
            // Errors the editor reports are collected instead of shown in message boxes.
            System.Diagnostics.TraceListener errors = new TestThreadTraceListener();
            System.Diagnostics.Trace.Listeners.Add(errors);
            bool wasSilent = ErrorHandler.Silent;
            ErrorHandler.Silent = true;
            using (FormMain form = new FormMain())
            {
                FormMain previous = Utilities.MainForm;
                Utilities.MainForm = form;
                string subject = "Dentist " + Guid.NewGuid().ToString("N");
                Owner calendar = form.CreateNewCalendar("Editor " + Guid.NewGuid().ToString("N"), string.Empty, false, false, false);
                // New events go to the calendar chosen as the default (calendars of earlier tests are kept).
                string defaultCalendar = ProgramSettings.SelectedCalendarName;
                ProgramSettings.SelectedCalendarName = calendar.Name;
                try
                {
                    form.CreateAndOpenNewEvent();
                    FormEvent editor = Application.OpenForms.OfType<FormEvent>().Single();

                    // The title box is the text editor that lies directly on the editor's top panel.
                    UltraTextEditor title = editor.Controls.OfType<UltraPanel>().SelectMany(panel => panel.ClientArea.Controls.OfType<UltraTextEditor>()).Single();
                    title.Text = subject;
                    ToolStripItem saveAndClose = ControlsOf<ToolStrip>(editor).SelectMany(strip => strip.Items.Cast<ToolStripItem>())
                        .First(item => item.Text == "Save and Close");
                    saveAndClose.PerformClick();

                    Assert.True(TestWait.Until(() => editor.IsDisposed || !editor.Visible));
                    errors.Flush();
                    Assert.Equal("", ((System.IO.StringWriter)((System.Diagnostics.TextWriterTraceListener)errors).Writer).ToString());
                    Appointment saved = form.CalendarInfo.Appointments.Cast<Appointment>().SingleOrDefault(a => a.Subject == subject);
                    Assert.NotNull(saved);
                    Assert.Same(calendar, saved.Owner);
                    // A new event lasts an hour; the editor keeps that length when it saves.
                    Assert.Equal(TimeSpan.FromHours(1), saved.EndDateTime - saved.StartDateTime);

                    // Reopened and left as it is, the event has nothing to save once the editor is up.
                    form.OpenEvent(saved, true, "");
                    FormEvent reopened = Application.OpenForms.OfType<FormEvent>().Single(open => !open.IsDisposed);
                    int pumps = 0;
                    TestWait.Until(() => ++pumps > 10);
                    Assert.False((bool)typeof(FormEvent).GetField("m_dirtyFlag", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(reopened));
                    form.CalendarInfo.Appointments.Remove(saved);
                }
                finally
                {
                    foreach (FormEvent open in Application.OpenForms.OfType<FormEvent>().ToList())
                        open.Dispose();
                    form.DeleteCalendar(calendar, false, false);
                    ProgramSettings.SelectedCalendarName = defaultCalendar;
                    Utilities.MainForm = previous;
                    ErrorHandler.Silent = wasSilent;
                    System.Diagnostics.Trace.Listeners.Remove(errors);
                }
            }
        }
    }
}
