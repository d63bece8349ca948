using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinSchedule;
using Pribedex.Applications.Selmezo;
using Xunit;

namespace Selmezo.Tests
{
    /// <summary>
    /// Closing the editor of a meeting asks to save only when something in it was changed.
    /// </summary>
    public partial class EditorsTests
    {
        [Fact]
        public void SavedMeeting_ClosedUnchanged_DoesNotAskToSave_ButDoesOnceAnAttendeeIsAdded()
        {
            string[] names = { "EmailAccountType", "EmailAddress", "EmailServerName", "EmailServerPort", "EmailUseSSL", "EmailAuthenticationRequired" };
            Dictionary<string, object> saved = names.ToDictionary(name => name, name => typeof(ProgramSettings).GetProperty(name).GetValue(null));
            using (ServicesTests.LocalMailServer server = new ServicesTests.LocalMailServer())
            {
                ProgramSettings.EmailAccountType = EmailAccountType.SMTP;
                ProgramSettings.EmailAddress = "ann@example.org";
                ProgramSettings.EmailServerName = "localhost";
                ProgramSettings.EmailServerPort = (uint)server.Port;
                ProgramSettings.EmailUseSSL = false;
                ProgramSettings.EmailAuthenticationRequired = false;
                try
                {
                    WithMainAndCalendar((form, calendar) =>
                    {
                        Appointment appointment = form.CreateNewEvent(calendar);
                        appointment.Subject = "AI Review";
                        form.CalendarInfo.Appointments.Add(appointment);
                        form.OpenEvent(appointment, true, "");
                        FormEvent editor = Application.OpenForms.OfType<FormEvent>().Single();
                        EditorField<ControlRecipients>(editor, "controlRecipientsRequired").AddEmailAddress("aireq@example.com");
                        EditorField<ControlRecipients>(editor, "controlRecipientsOptional").AddEmailAddress("aiopt@example.com");
                        using (ClickWhenShown<FormMessageBox>(box => box.DialogResult = DialogResult.Yes))
                        {
                            ToolStripItemsOf(editor).First(item => item.Text == "Save and Close").PerformClick();
                        }
                        Assert.True(server.WaitForMail(35000));

                        // Opened and closed at once: nothing to save. After a new attendee is typed in: asked.
                        Assert.False(OpenAndClose(form, appointment, null));
                        Assert.True(OpenAndClose(form, appointment, opened =>
                            EditorField<FlowLayoutPanel>(EditorField<ControlRecipients>(opened, "controlRecipientsRequired"), "flowLayoutPanel").Controls[1].Text = "aimore@example.com"));
                        form.CalendarInfo.Appointments.Remove(appointment);
                    });
                }
                finally
                {
                    foreach (KeyValuePair<string, object> setting in saved)
                        typeof(ProgramSettings).GetProperty(setting.Key).SetValue(null, setting.Value);
                }
            }
        }

        /// <summary>
        /// Opens the event's editor, makes the given change, if any, and presses Close: whether it
        /// asked to save the changes (answered No).
        /// </summary>
        private static bool OpenAndClose(FormMain form, Appointment appointment, System.Action<FormEvent> change)
        {
            form.OpenEvent(appointment, true, "");
            FormEvent editor = Application.OpenForms.OfType<FormEvent>().Single(f => f.Visible);
            Application.DoEvents();
            change?.Invoke(editor);
            bool asked = false;
            using (ClickWhenShown<FormMessageBox>(box => { asked = true; box.DialogResult = DialogResult.No; }))
            {
                ToolStripItemsOf(editor).First(item => item.Text == "Close").PerformClick();
                Assert.True(TestWait.Until(() => editor.IsDisposed, 5));
            }
            return asked;
        }
    }
}
