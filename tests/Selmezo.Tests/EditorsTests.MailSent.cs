using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinSchedule;
using Pribedex.Applications.Selmezo;
using Xunit;

namespace Selmezo.Tests
{
    /// <summary>
    /// A meeting request that the event editor sends goes out by itself, whatever the editor's
    /// thread does after the save.
    /// </summary>
    public partial class EditorsTests
    {
        [Fact]
        public void ExistingEvent_UpdateSent_TheRequestGoesOutWhileTheWindowsThreadIsBusy()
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
                        appointment.Subject = "Review";
                        form.CalendarInfo.Appointments.Add(appointment);
                        form.OpenEvent(appointment, true, "");
                        FormEvent editor = Application.OpenForms.OfType<FormEvent>().Single();
                        EditorField<ControlRecipients>(editor, "controlRecipientsRequired").AddEmailAddress("bob@example.org");
                        using (ClickWhenShown<FormMessageBox>(box => box.DialogResult = DialogResult.Yes))
                        {
                            ToolStripItemsOf(editor).First(item => item.Text == "Save and Close").PerformClick();
                        }

                        // The window's thread handles no messages for a while (a long job, or a thread
                        // that isn't the one the program's posts reach): the mail still arrives.
                        Assert.True(server.WaitForMail(10000));
                        form.CalendarInfo.Appointments.Remove(appointment);
                        Assert.Equal(new List<string> { "bob@example.org" }, server.Mails.Single().To);
                    });
                }
                finally
                {
                    foreach (KeyValuePair<string, object> setting in saved)
                        typeof(ProgramSettings).GetProperty(setting.Key).SetValue(null, setting.Value);
                }
            }
        }
    }
}
