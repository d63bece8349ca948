/*
 * Sends real reminders through ReminderSender to a local mail server and checks what arrives
 * there. Each test starts a LocalMailServer, then a Setup that saves the e-mail and text-message
 * settings, points them at that server's port with SSL and sign-in off, and makes a new FormMain
 * the program's main window; disposing the Setup puts all of it back. The send runs on a
 * thread-pool task and the test blocks on its Result. It then reads the mails the server caught:
 * sender, recipients, subject line and body, plus the completed event and the Tested flag that the
 * send sets.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Infragistics.Win.UltraWinSchedule;
using Pribedex.Applications.Selmezo;
using Pribedex.Applications.Selmezo.Data;
using Pribedex.Utilities.Licensing;
using Xunit;

namespace Selmezo.Tests
{
    /// <summary>
    /// E-mail and text-message reminders go out through the mail server of the program's e-mail
    /// settings (here the mail stand-in of ServicesTests on a loopback port).
    /// </summary>
    public class ReminderSenderTests
    {
        /// <summary>
        /// Points the e-mail and text-message settings at the mail stand-in, with a main window for
        /// the contacts, and puts everything back when disposed.
        /// </summary>
        private sealed class Setup : IDisposable
        {
            /// <summary>
            /// Names of the public static ProgramSettings properties that Setup reads and writes by
            /// reflection. Each must match a property exactly: GetProperty returns null for an
            /// unknown name, and the GetValue call then throws. The three SMSOther entries are not
            /// changed by the constructor, but listing them lets the provider test change them and
            /// still have them restored.
            /// </summary>
            private static readonly string[] Names =
            {
                "EmailAccountType", "EmailName", "EmailAddress", "EmailServerName", "EmailServerPort", "EmailUseSSL",
                "EmailAuthenticationRequired", "EmailTested", "SMSAccountType", "SMSMaxMsgChars", "SMSTested",
                "SMSOtherSendToTemplate", "SMSOtherSubjectTemplate", "SMSOtherFields",
            };

            /// <summary>
            /// Setting values keyed by property name, taken before any change and written back in
            /// Dispose.
            /// </summary>
            private readonly Dictionary<string, object> m_saved = new Dictionary<string, object>();
            /// <summary>
            /// The licence object as it was before the constructor, which may replace a null one;
            /// Dispose puts this value back, null included.
            /// </summary>
            private readonly LicenseUtil m_licence = Utilities.LicenseUtil;
            private readonly FormMain m_previousMain = Utilities.MainForm;
            private readonly FormMain m_main;

            public Setup(int port)
            {
                foreach (string name in Names)
                {
                    m_saved[name] = typeof(ProgramSettings).GetProperty(name).GetValue(null);
                }
                // A licence object is made only when none is set, so an existing one is left in
                // place.
                if (Utilities.LicenseUtil == null)
                {
                    Utilities.LicenseUtil = new LicenseUtil(1);
                }
                ProgramSettings.EmailAccountType = EmailAccountType.SMTP;
                ProgramSettings.EmailName = "Ann Smith";
                ProgramSettings.EmailAddress = "ann@example.org";
                ProgramSettings.EmailServerName = "localhost";
                // The port is whichever one the local server listens on; the setting is unsigned,
                // hence the cast.
                ProgramSettings.EmailServerPort = (uint)port;
                ProgramSettings.EmailUseSSL = false;
                ProgramSettings.EmailAuthenticationRequired = false;
                // Both Tested flags start false, so a test can see a successful send turn its flag
                // true.
                ProgramSettings.EmailTested = false;
                ProgramSettings.SMSAccountType = SMSAccountType.MOBILE_CARRIER;
                ProgramSettings.SMSMaxMsgChars = 160;
                ProgramSettings.SMSTested = false;
                // A real FormMain serves as Utilities.MainForm for as long as the Setup lives,
                // giving the contacts their main window.
                m_main = new FormMain();
                Utilities.MainForm = m_main;
            }

            public void Dispose()
            {
                // The previous main window is put back before this one is disposed, so
                // Utilities.MainForm never refers to a disposed form.
                Utilities.MainForm = m_previousMain;
                m_main.Dispose();
                foreach (KeyValuePair<string, object> saved in m_saved)
                {
                    typeof(ProgramSettings).GetProperty(saved.Key).SetValue(null, saved.Value);
                }
                Utilities.LicenseUtil = m_licence;
            }
        }

        /// <summary>
        /// Builds a one-hour event that starts at nine the next morning and belongs to no calendar.
        /// The EventData travels in Tag, wrapped in SerializableEventData; in the e-mail test the
        /// description reaches the mail body from there.
        /// </summary>
        private static Appointment NewEvent(string subject, EventData data)
        {
            DateTime start = DateTime.Today.AddDays(1).AddHours(9);
            Appointment appointment = new Appointment(start, start.AddHours(1));
            appointment.Subject = subject;
            appointment.Tag = new SerializableEventData(data);
            return appointment;
        }

        [Fact]
        public void EmailReminderForEvent_ReachesTheMailServerOfTheSettings()
        {
            using (ServicesTests.LocalMailServer server = new ServicesTests.LocalMailServer())
            using (new Setup(server.Port))
            {
                Appointment appointment = NewEvent("Dentist appointment", new EventData { Description = "Bring the forms" });
                TransmitReminderSettings reminder = new TransmitReminderSettings { EmailFormat = "Plain Text" };
                // One recipient address, which the test later expects as the mail's whole
                // recipient list.
                reminder.RecipientEmailAddresses.Add("bob@example.org");

                ReminderSender sender = new ReminderSender();
                Appointment completed = null;
                // The completed event is recorded so the test can check that it names the very
                // same appointment object.
                sender.SendEmailCompleted += delegate(object s, ReminderSentEventArgs e) { completed = e.Appointment; };
                // Off the test thread, as the reminder checker runs it: no window message loop here.
                bool sent = System.Threading.Tasks.Task.Run(() => sender.SendEmailReminderForEvent(reminder, appointment)).Result;

                Assert.True(sent);
                // WaitForMail gives the server up to a second to finish receiving; Mails.Single
                // then also fails if more than one mail came.
                Assert.True(server.WaitForMail(1000));
                ServicesTests.LocalMailServer.Mail mail = server.Mails.Single();
                // The envelope sender is the address from the e-mail settings, and the mail data
                // carries the event's subject as its Subject header.
                Assert.Equal("ann@example.org", mail.From);
                Assert.Equal(new List<string> { "bob@example.org" }, mail.To);
                Assert.Contains("Subject: Dentist appointment", mail.Data);
                Assert.Contains("Bring the forms", mail.Data);
                Assert.Same(appointment, completed);
                Assert.True(ProgramSettings.EmailTested);
            }
        }

        [Fact]
        public void TextMessageReminderForEvent_GoesToTheRecipientsCarrierGateway()
        {
            using (ServicesTests.LocalMailServer server = new ServicesTests.LocalMailServer())
            using (new Setup(server.Port))
            {
                EventData data = new EventData();
                // Gives the event's reminder a text-message part; the recipients are the contacts
                // passed to the send below.
                data.Reminder.TextMessage = new TransmitReminderSettings();
                Appointment appointment = NewEvent("Team lunch", data);
                // As the contact editor stores it: the number at the carrier's gateway.
                ContactData bob = new ContactData { FullName = "Bob Jones", MobileCarrier = "Verizon" };
                // The gateway address is worked out from the carrier name and the number as typed,
                // brackets, space and dash included.
                bob.MobileSendToAddress = new MobileCarriers().GetGatewayAddress(bob.MobileCarrier, "(555) 010-3000");

                ReminderSender sender = new ReminderSender();
                Appointment completed = null;
                sender.SendTextMessageCompleted += delegate(object s, ReminderSentEventArgs e) { completed = e.Appointment; };
                bool sent = System.Threading.Tasks.Task.Run(() => sender.SendTextMessageReminderForEvent(new List<ContactData> { bob }, appointment)).Result;

                Assert.True(sent);
                Assert.True(server.WaitForMail(1000));
                ServicesTests.LocalMailServer.Mail mail = server.Mails.Single();
                Assert.Equal("ann@example.org", mail.From);
                // Expected recipient: the ten digits of the typed number, punctuation dropped, at
                // the carrier's gateway.
                Assert.Equal(new List<string> { "5550103000@vtext.com" }, mail.To);
                Assert.Contains("Team lunch", mail.Data);
                Assert.Same(appointment, completed);
                Assert.True(ProgramSettings.SMSTested);
            }
        }

        [Fact]
        public void TextMessageThroughAProviderWhoseSubjectHoldsThePhoneNumber_GoesToEachRecipientsNumber()
        {
            using (ServicesTests.LocalMailServer server = new ServicesTests.LocalMailServer())
            using (new Setup(server.Port))
            {
                // A provider account: each message goes to one fixed address, and the subject
                // template's placeholder is filled in for each contact.
                ProgramSettings.SMSAccountType = SMSAccountType.OTHER_PROVIDER;
                ProgramSettings.SMSOtherSendToTemplate = "sms@provider.example";
                ProgramSettings.SMSOtherSubjectTemplate = "[phone number]";
                // An empty field map, so there are no extra template fields to fill.
                ProgramSettings.SMSOtherFields = new Dictionary<string, string>();
                ContactData bob = new ContactData { FullName = "Bob Jones" };
                // Two numbers written in different styles, both stored as mobile numbers.
                bob.SetPhoneNumber(PhoneType.Mobile, "(555) 010-3000");
                ContactData eve = new ContactData { FullName = "Eve Brown" };
                eve.SetPhoneNumber(PhoneType.Mobile, "555-010-4000");

                // No event here: the text and the contacts go straight to SendTextMessage.
                bool sent = System.Threading.Tasks.Task.Run(() => new ReminderSender().SendTextMessage("Team lunch", new List<ContactData> { bob, eve })).Result;

                Assert.True(sent);
                // One mail per contact, in contact order, each subject holding only digits: "(555)
                // 010-3000" becomes 5550103000 and "555-010-4000" becomes 5550104000. The subject
                // is read from the first CRLF-separated line of the mail data that starts with
                // "Subject:".
                Assert.Equal(new[] { "Subject: 5550103000", "Subject: 5550104000" },
                    server.Mails.Select(m => m.Data.Split(new[] { "\r\n" }, StringSplitOptions.None).First(l => l.StartsWith("Subject:"))));
            }
        }
    }
}
