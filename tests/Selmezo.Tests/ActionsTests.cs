/*
 * Drives the program's forms and controls as a click would, then checks the result through a local
 * mail server, the settings and the calendar data. Each test nests a mail server, a Setup that
 * points the e-mail settings at that server's port and builds a main window with its own calendar,
 * and, where a message box could block, a MessageBoxCloser. The using blocks dispose these in
 * reverse order, so open forms close and settings come back before the server stops. Private
 * methods and fields are reached by reflection through CallPrivate and Field, and every wait goes
 * through TestWait.Until.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinSchedule;
using Pribedex.Applications.Selmezo;
using Pribedex.Applications.Selmezo.Data;
using Pribedex.Utilities.Licensing;
using Xunit;

namespace Selmezo.Tests
{
    /// <summary>
    /// What the program's controls do on a click: reminders sent now from an editor, a text message,
    /// a meeting response, a new linked item. Mail goes to the mail stand-in of ServicesTests through
    /// the program's e-mail settings.
    /// </summary>
    public class ActionsTests
    {
        /// <summary>
        /// Points the e-mail and text-message settings at the mail stand-in, with a main window and
        /// the English texts, errors kept out of message boxes; puts everything back when disposed.
        /// </summary>
        private sealed class Setup : IDisposable
        {
            /// <summary>
            /// Each name must be a static property of ProgramSettings, because the constructor
            /// reads it with GetValue(null) and Dispose writes it back with SetValue. A name with
            /// no such property makes GetProperty return null and the call fail. EmailTested and
            /// SMSTested are never set here, but they are still saved, so any change made to them
            /// during a test is undone.
            /// </summary>
            private static readonly string[] Names =
            {
                "EmailAccountType", "EmailName", "EmailAddress", "EmailServerName", "EmailServerPort", "EmailUseSSL",
                "EmailAuthenticationRequired", "EmailTested", "SMSAccountType", "SMSMaxMsgChars", "SMSTested",
            };

            private readonly Dictionary<string, object> m_saved = new Dictionary<string, object>();
            /// <summary>
            /// Field initializers run before the constructor body, so these three hold the licence,
            /// main window and silence flag from before Setup changed anything. Dispose puts back
            /// exactly those values, including a null licence.
            /// </summary>
            private readonly LicenseUtil m_licence = Utilities.LicenseUtil;
            private readonly FormMain m_previousMain = Utilities.MainForm;
            private readonly bool m_wasSilent = ErrorHandler.Silent;

            public Setup(int port)
            {
                TestLanguage.UseEnglish();
                foreach (string name in Names)
                {
                    m_saved[name] = typeof(ProgramSettings).GetProperty(name).GetValue(null);
                }
                // A licence is created only when none exists. In that case m_licence is null, and
                // Dispose sets the licence back to null.
                if (Utilities.LicenseUtil == null)
                {
                    Utilities.LicenseUtil = new LicenseUtil(1);
                }
                ProgramSettings.EmailAccountType = EmailAccountType.SMTP;
                ProgramSettings.EmailName = "Ann Smith";
                ProgramSettings.EmailAddress = "ann@example.org";
                ProgramSettings.EmailServerName = "localhost";
                ProgramSettings.EmailServerPort = (uint)port;
                ProgramSettings.EmailUseSSL = false;
                ProgramSettings.EmailAuthenticationRequired = false;
                ProgramSettings.SMSAccountType = SMSAccountType.MOBILE_CARRIER;
                ProgramSettings.SMSMaxMsgChars = 160;
                ErrorHandler.Silent = true;
                Main = new FormMain();
                Utilities.MainForm = Main;
                // The "N" format gives 32 hex digits with no hyphens, so every Setup gets a
                // calendar name that no earlier run or other test has used. Dispose deletes this
                // calendar again.
                Calendar = Main.CreateNewCalendar("Actions " + Guid.NewGuid().ToString("N"), string.Empty, false, false, false);
            }

            public FormMain Main { get; private set; }

            public Owner Calendar { get; private set; }

            public void Dispose()
            {
                // Every other open form is disposed first. ToList takes a snapshot because
                // disposing a form changes Application.OpenForms while it is being walked. The
                // calendar is then deleted while Main is still alive, and MainForm is restored
                // before Main itself is disposed.
                foreach (Form open in Application.OpenForms.Cast<Form>().Where(f => f != Main).ToList())
                {
                    open.Dispose();
                }
                Main.DeleteCalendar(Calendar, false, false);
                Utilities.MainForm = m_previousMain;
                Main.Dispose();
                foreach (KeyValuePair<string, object> saved in m_saved)
                {
                    typeof(ProgramSettings).GetProperty(saved.Key).SetValue(null, saved.Value);
                }
                Utilities.LicenseUtil = m_licence;
                ErrorHandler.Silent = m_wasSilent;
            }
        }

        /// <summary>
        /// Walks the tree depth-first and yields a parent before its children. A match nested
        /// inside another match is returned too, so Single() on the result counts controls at every
        /// depth.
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

        /// <summary>
        /// While alive, closes every message box the program shows (from a timer, so no test waits
        /// on a modal box) and keeps their titles.
        /// </summary>
        private sealed class MessageBoxCloser : IDisposable
        {
            /// <summary>
            /// This is the Windows Forms timer, so Tick runs on the UI thread and only while that
            /// thread is pumping messages. A message box shown modally pumps messages, so a tick
            /// can close it.
            /// </summary>
            private readonly Timer m_timer = new Timer();

            public MessageBoxCloser()
            {
                m_timer.Interval = 100;
                m_timer.Tick += delegate
                {
                    // Only visible boxes are taken. ToList is needed because Close changes
                    // Application.OpenForms during the loop.
                    foreach (FormMessageBox box in Application.OpenForms.OfType<FormMessageBox>().Where(f => f.Visible).ToList())
                    {
                        Titles.Add(box.Text);
                        box.Close();
                    }
                };
                m_timer.Start();
            }

            public List<string> Titles { get; } = new List<string>();

            public void Dispose()
            {
                m_timer.Dispose();
            }
        }

        /// <summary>
        /// GetMethod with NonPublic and Instance finds private methods declared on the runtime type
        /// itself, not private ones of a base class. It throws if the name is overloaded.
        /// Assert.NotNull turns a renamed method into a clear test failure.
        /// </summary>
        private static object CallPrivate(object owner, string method, params object[] args)
        {
            MethodInfo info = owner.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance);
            Assert.NotNull(info);
            return info.Invoke(owner, args);
        }

        /// <summary>
        /// Same lookup rules as CallPrivate. The cast throws if the field holds another type, for
        /// example if the control type behind ultraLabelEmailStatus changes.
        /// </summary>
        private static T Field<T>(object owner, string name)
        {
            FieldInfo info = owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance);
            Assert.NotNull(info);
            return (T)info.GetValue(owner);
        }

        [Fact]
        public void EventEditor_EmailActionSendNow_MailsTheEventToTheRecipients()
        {
            using (ServicesTests.LocalMailServer server = new ServicesTests.LocalMailServer())
            using (Setup setup = new Setup(server.Port))
            using (MessageBoxCloser boxes = new MessageBoxCloser())
            {
                setup.Main.CreateAndOpenNewEvent();
                // Single() fails if opening the event left no editor open or more than one.
                FormEvent editor = Application.OpenForms.OfType<FormEvent>().Single();
                UltraTextEditorTitle(editor).Text = "Budget review";

                ControlEventActionEmailReminder email = ControlsOf<ControlEventActionEmailReminder>(editor).Single();
                // Empty distribution lists plus one plain address, so the mail server should see
                // exactly one recipient.
                email.UpdateRecipients(new List<DistributionList>(), new List<string> { "bob@example.org" });
                // What the "Send Now" button of the e-mail action does, for the event being edited.
                Appointment evt = setup.Main.CreateNewEvent(setup.Calendar);
                evt.Subject = "Budget review";
                // The test waits for the task and then separately for the server. The task can
                // complete before the server has finished recording the mail.
                System.Threading.Tasks.Task sending = email.SendEmail(evt);
                Assert.True(TestWait.Until(() => sending.IsCompleted));

                Assert.True(TestWait.Until(() => server.Mails.Count > 0));
                ServicesTests.LocalMailServer.Mail mail = server.Mails.Single();
                Assert.Equal("ann@example.org", mail.From);
                Assert.Equal(new List<string> { "bob@example.org" }, mail.To);
                Assert.Contains("Subject: Budget review", mail.Data);
                // The status line says so once the mail is out.
                Assert.True(TestWait.Until(() => Field<UltraLabel>(email, "ultraLabelEmailStatus").Text == SR.GetString("EMAIL_REMINDER_SENT")));
                // Sending turns the e-mail action on, which this unregistered copy answers with the
                // upgrade prompt only (no error box).
                Assert.All(boxes.Titles, title => Assert.Equal(SR.GetString("UPGRADE"), title));
            }
        }

        [Fact]
        public void TextMessage_Send_TextsTheContactThroughTheCarrierGateway()
        {
            using (ServicesTests.LocalMailServer server = new ServicesTests.LocalMailServer())
            using (Setup setup = new Setup(server.Port))
            using (MessageBoxCloser boxes = new MessageBoxCloser())
            {
                ContactData bob = new ContactData { FullName = "Bob Jones", MobileCarrier = "Verizon" };
                bob.SetPhoneNumber(PhoneType.Mobile, "(555) 010-3000");
                // The gateway address built here is what the message is sent to. Its local part is
                // the ten digits of the number with the brackets, space and hyphen removed, for
                // example (555) 010-3000 gives 5550103000.
                bob.MobileSendToAddress = new MobileCarriers().GetGatewayAddress(bob.MobileCarrier, bob.GetPhoneNumber(PhoneType.Mobile));
                // The contact list offers texting only to a contact of the book with a mobile number.
                setup.Main.Contacts.List.Contacts.Add(bob);
                using (FormTextMessage form = new FormTextMessage(setup.Main, new List<ContactData> { bob }))
                {
                    form.Show();
                    Field<Infragistics.Win.FormattedLinkLabel.UltraFormattedTextEditor>(form, "ultraFormattedTextEditorMessage").Value = "Running ten minutes late";
                    Field<UltraButton>(form, "ultraButtonSend").PerformClick();

                    // The wait also ends as soon as any box appears. An error box then fails
                    // Assert.Empty at once instead of the test running into the time limit.
                    Assert.True(TestWait.Until(() => server.Mails.Count > 0 || boxes.Titles.Count > 0));
                    Assert.Empty(boxes.Titles);
                    ServicesTests.LocalMailServer.Mail mail = server.Mails.Single();
                    Assert.Equal(new List<string> { "5550103000@vtext.com" }, mail.To);
                    Assert.Contains("Running ten minutes late", mail.Data);
                }
            }
        }

        /// <summary>
        /// Finds the one UltraTextEditor placed directly in the client area of the form's top-level
        /// UltraPanels. Single() throws if that layout gains a second one or loses this one.
        /// </summary>
        private static Infragistics.Win.UltraWinEditors.UltraTextEditor UltraTextEditorTitle(FormEvent editor)
        {
            return editor.Controls.OfType<UltraPanel>().SelectMany(panel => panel.ClientArea.Controls.OfType<Infragistics.Win.UltraWinEditors.UltraTextEditor>()).Single();
        }

        [Fact]
        public void MeetingResponse_Accept_AnswersTheOrganizerWithTheICalendarReply()
        {
            // A fresh file name per run in the temp folder. The finally block below deletes the
            // file even when an assertion fails.
            string file = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "invite-" + Guid.NewGuid().ToString("N") + ".ics");
            // The lines are joined with CRLF, and the trailing empty entry ends the file with a
            // final CRLF. The single ATTENDEE is the same address Setup puts in EmailAddress, and
            // the ORGANIZER is the address the reply is expected to reach.
            System.IO.File.WriteAllText(file, string.Join("\r\n", new[]
            {
                "BEGIN:VCALENDAR", "VERSION:2.0", "PRODID:-//Test//EN", "METHOD:REQUEST",
                "BEGIN:VEVENT", "UID:" + Guid.NewGuid().ToString(), "DTSTART:20310304T090000Z", "DTEND:20310304T100000Z",
                "SUMMARY:Budget review", "ORGANIZER;CN=Carol White:mailto:carol@example.org",
                "ATTENDEE;ROLE=REQ-PARTICIPANT;RSVP=TRUE:mailto:ann@example.org", "SEQUENCE:0",
                "END:VEVENT", "END:VCALENDAR", "",
            }));
            try
            {
                using (ServicesTests.LocalMailServer server = new ServicesTests.LocalMailServer())
                using (Setup setup = new Setup(server.Port))
                using (FormMeetingResponse form = new FormMeetingResponse(file, setup.Calendar))
                {
                    form.Show();
                    // Accept is clicked only after the form has read the invitation into
                    // m_appointment. The Find call below searches nested controls, and its cast
                    // requires the control named ultraButtonAccept to be a Button.
                    Assert.True(TestWait.Until(() => Field<Appointment>(form, "m_appointment") != null));
                    ((Button)form.Controls.Find("ultraButtonAccept", true).Single()).PerformClick();

                    Assert.True(TestWait.Until(() => server.Mails.Count > 0));
                    ServicesTests.LocalMailServer.Mail mail = server.Mails.Single();
                    Assert.Equal(new List<string> { "carol@example.org" }, mail.To);
                    Assert.Contains("Budget review", mail.Data);
                    Assert.Contains("METHOD:REPLY", mail.Data);
                    Assert.Contains("PARTSTAT=ACCEPTED", mail.Data);
                    // An accepted meeting stays in the calendar.
                    Assert.Contains(setup.Main.CalendarInfo.Appointments.Cast<Appointment>(), a => a.Subject == "Budget review");
                }
            }
            finally
            {
                System.IO.File.Delete(file);
            }
        }

        [Fact]
        public void ItemLinks_LinkNewNote_ShowsTheNewNoteInTheItemsLinks()
        {
            // No mail is expected in this test; the server runs only because Setup needs a port.
            using (ServicesTests.LocalMailServer server = new ServicesTests.LocalMailServer())
            using (Setup setup = new Setup(server.Port))
            {
                Appointment evt = setup.Main.CreateNewEvent(setup.Calendar);
                evt.Subject = "Budget review";
                setup.Main.CalendarInfo.Appointments.Add(evt);
                string eventId = Utilities.GetEventData(evt).UID;
                // A snapshot of the calendars taken before the link is made. The finally block
                // uses Except against it to delete only calendars that appeared during the test.
                List<Owner> calendarsBefore = setup.Main.CalendarInfo.Owners.Cast<Owner>().ToList();
                try
                {
                    using (ControlItemLinks links = new ControlItemLinks())
                    {
                        links.CurrentItem = evt;
                        links.LinkData = new ItemLinkData();
                        // Counts LinksChanged raisings. The test needs at least one, not exactly
                        // one.
                        int linksChanged = 0;
                        links.LinksChanged += delegate { linksChanged++; };

                        CallPrivate(links, "LinkNewNote");

                        // The new note is found by its Tag type. Single() fails if none was added
                        // or if an earlier note is still in the appointments.
                        Appointment note = setup.Main.CalendarInfo.Appointments.Cast<Appointment>().Single(a => a.Tag is SerializableNoteData);
                        NoteData noteData = Utilities.GetNoteData(note);
                        Assert.Equal(new List<string> { noteData.UID }, links.LinkData.NoteIds);
                        Assert.Contains(eventId, noteData.ItemLinks.EventIds);
                        Assert.True(linksChanged > 0);
                        // The list shows the note.
                        Infragistics.Win.UltraWinDataSource.UltraDataSource rows = Field<Infragistics.Win.UltraWinDataSource.UltraDataSource>(links, "ultraDataSource");
                        Assert.Contains(rows.Rows.Cast<Infragistics.Win.UltraWinDataSource.UltraDataRow>(), row => row.GetCellValue("Object") == note);
                        // The note is removed here, while it is still known. The event is removed
                        // in the finally block, whatever the assertions do.
                        setup.Main.CalendarInfo.Appointments.Remove(note);
                    }
                }
                finally
                {
                    setup.Main.CalendarInfo.Appointments.Remove(evt);
                    // the note calendar made for the note
                    foreach (Owner added in setup.Main.CalendarInfo.Owners.Cast<Owner>().Except(calendarsBefore).ToList())
                    {
                        setup.Main.DeleteCalendar(added, false, false);
                    }
                }
            }
        }
    }
}
