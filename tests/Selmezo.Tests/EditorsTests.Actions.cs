/*
 * Drives the event editor and the custom-field delete prompt through their own handlers and
 * private fields, as a user's clicks would, and checks the outcome. Each event test runs inside
 * WithMain, which puts in a fresh main window, silences the error handler and makes sure a licence
 * object exists. Afterwards it restores all three and disposes every other open form. The
 * reflection helpers reach private members by name and fail the test at once when a name no longer
 * exists. Mail tests pair a local mail server with MailSettings, and ErrorTrace gathers what the
 * program traced so that a failed wait can report it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Infragistics.Win.UltraWinSchedule;
using Pribedex.Applications.Selmezo;
using Pribedex.Applications.Selmezo.Data;
using Pribedex.Utilities.Licensing;
using Xunit;

namespace Selmezo.Tests
{
    /// <summary>
    /// What the event editor's actions and the deletion prompts do.
    /// </summary>
    public class EditorActionsTests
    {
        /// <summary>
        /// Saves each program-wide value before changing it, so the finally blocks put back exactly
        /// what was there. A licence object is created only when none exists, and the saved
        /// reference, which may be null, is restored afterwards.
        /// </summary>
        private static void WithMain(Action<FormMain> test)
        {
            TestLanguage.UseEnglish();
            bool wasSilent = ErrorHandler.Silent;
            ErrorHandler.Silent = true;
            FormMain previous = Utilities.MainForm;
            LicenseUtil licence = Utilities.LicenseUtil;
            // The earlier licence reference is already held in licence, so creating one here never
            // loses a value that was set.
            if (Utilities.LicenseUtil == null)
                Utilities.LicenseUtil = new LicenseUtil(1);
            try
            {
                using (FormMain main = new FormMain())
                {
                    Utilities.MainForm = main;
                    try
                    {
                        // The test runs while Utilities.MainForm points at this window, so code
                        // that looks up the main window through Utilities finds the one the test
                        // built.
                        test(main);
                    }
                    finally
                    {
                        // Forms the test opened are disposed before the main window's using block
                        // ends. ToList takes a snapshot first, because disposing a form removes it
                        // from Application.OpenForms while it would still be enumerated.
                        foreach (Form open in Application.OpenForms.Cast<Form>().Where(f => f != main).ToList())
                            open.Dispose();
                    }
                }
            }
            finally
            {
                // This sits in the outer finally, so the globals are restored even when the
                // FormMain constructor throws.
                Utilities.MainForm = previous;
                Utilities.LicenseUtil = licence;
                ErrorHandler.Silent = wasSilent;
            }
        }

        /// <summary>
        /// Walks the control tree depth first and yields each match before searching its children,
        /// so a T nested inside another T is returned too. The parent itself is never yielded.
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
        /// Finds only non-public instance fields declared on the owner's runtime type, because
        /// GetField skips private fields of base classes. Assert.NotNull turns a renamed field into
        /// a clear test failure rather than a NullReferenceException.
        /// </summary>
        private static T Field<T>(object owner, string name)
        {
            FieldInfo info = owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance);
            Assert.NotNull(info);
            return (T)info.GetValue(owner);
        }

        /// <summary>
        /// Invokes a non-public instance method. args must match its parameters in number and type,
        /// and an exception thrown inside the method arrives wrapped in a
        /// TargetInvocationException. An overloaded name makes GetMethod throw
        /// AmbiguousMatchException.
        /// </summary>
        private static object CallPrivate(object owner, string method, params object[] args)
        {
            MethodInfo info = owner.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance);
            Assert.NotNull(info);
            return info.Invoke(owner, args);
        }

        /// <summary>
        /// Collects the errors the program traces on the test's own thread (a shown error box
        /// or a swallowed error alike), not those of other threads.
        /// </summary>
        private sealed class ErrorTrace : System.Diagnostics.TextWriterTraceListener
        {
            /// <summary>
            /// Captured when the listener is constructed, so only output from the thread that
            /// created it is kept.
            /// </summary>
            private readonly int m_thread = System.Threading.Thread.CurrentThread.ManagedThreadId;

            public ErrorTrace() : base(new System.IO.StringWriter())
            {
                // Registers itself on construction and removes itself only in Dispose, so it must
                // be disposed or it keeps collecting during later tests.
                System.Diagnostics.Trace.Listeners.Add(this);
            }

            public string Text
            {
                // Flush runs first so that text still buffered in the writer shows up in the
                // result.
                get { Flush(); return Writer.ToString(); }
            }

            /// <summary>
            /// Both Write and WriteLine are filtered because trace calls can reach the listener
            /// through either one.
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

            protected override void Dispose(bool disposing)
            {
                // Unhooked before the base disposes the writer, so no further trace call reaches a
                // closed writer.
                System.Diagnostics.Trace.Listeners.Remove(this);
                base.Dispose(disposing);
            }
        }

        /// <summary>
        /// Points the e-mail settings at the given mail stand-in port for the test, and puts them
        /// back when disposed.
        /// </summary>
        private sealed class MailSettings : IDisposable
        {
            /// <summary>
            /// The settings that are saved and restored. Any setting the constructor changes must
            /// be listed here, or it stays changed after the test.
            /// </summary>
            private static readonly string[] Names =
            {
                "EmailAccountType", "EmailName", "EmailAddress", "EmailServerName", "EmailServerPort", "EmailUseSSL",
                "EmailAuthenticationRequired",
            };

            private readonly Dictionary<string, object> m_saved = new Dictionary<string, object>();

            public MailSettings(int port)
            {
                foreach (string name in Names)
                    m_saved[name] = typeof(ProgramSettings).GetProperty(name).GetValue(null);
                ProgramSettings.EmailAccountType = EmailAccountType.SMTP;
                ProgramSettings.EmailName = "Ann Smith";
                ProgramSettings.EmailAddress = "ann@example.org";
                ProgramSettings.EmailServerName = "localhost";
                // The port comes from the local server, so mail goes to localhost with neither SSL
                // nor a login.
                ProgramSettings.EmailServerPort = (uint)port;
                ProgramSettings.EmailUseSSL = false;
                ProgramSettings.EmailAuthenticationRequired = false;
            }

            public void Dispose()
            {
                // Writes back every saved value, including ones the test never changed, so the
                // restore does not depend on what the constructor set.
                foreach (KeyValuePair<string, object> saved in m_saved)
                    typeof(ProgramSettings).GetProperty(saved.Key).SetValue(null, saved.Value);
            }
        }

        [Fact]
        public void EventEditor_EmailSendNow_MailsTheEventBeingEdited()
        {
            using (ServicesTests.LocalMailServer server = new ServicesTests.LocalMailServer())
            using (MailSettings settings = new MailSettings(server.Port))
            {
                WithMain(main =>
                {
                    // A calendar with a unique name keeps the new event apart from anything left
                    // by other runs.
                    main.CreateNewCalendar("Send " + Guid.NewGuid().ToString("N"), string.Empty, false, false, false);
                    main.CreateAndOpenNewEvent();
                    // Single also asserts that exactly one event editor is open; WithMain disposes
                    // it afterwards.
                    FormEvent editor = Application.OpenForms.OfType<FormEvent>().Single();
                    Field<Infragistics.Win.UltraWinEditors.UltraTextEditor>(editor, "ultraTextEditorTitle").Text = "Budget review";
                    ControlEventActionEmailReminder email = ControlsOf<ControlEventActionEmailReminder>(editor).Single();
                    // The recipients are given directly, with an empty distribution list, so
                    // exactly one address should receive the mail.
                    email.UpdateRecipients(new List<DistributionList>(), new List<string> { "bob@example.org" });

                    // The trace starts before sending, so any error logged during the send becomes
                    // the failure message of the wait below.
                    using (ErrorTrace errors = new ErrorTrace())
                    {
                        // What the action's "Send Now" button raises in the editor.
                        CallPrivate(editor, "controlEventActions_SendEmailCommanded", email, EventArgs.Empty);
                        // Sending can finish after the handler returns, so the test polls the
                        // server until a mail arrives; on timeout the traced errors explain why.
                        Assert.True(TestWait.Until(() => server.Mails.Count > 0), errors.Text);
                    }
                    ServicesTests.LocalMailServer.Mail mail = server.Mails.Single();
                    Assert.Equal(new List<string> { "bob@example.org" }, mail.To);
                    // The title typed into the editor but never saved becomes the subject, so the
                    // editor's current text is what gets mailed.
                    Assert.Contains("Subject: Budget review", mail.Data);
                });
            }
        }

        [Fact]
        public void EventEditor_ReminderTimeFollowsTheStartTimePicker()
        {
            WithMain(main =>
            {
                main.CreateNewCalendar("Start " + Guid.NewGuid().ToString("N"), string.Empty, false, false, false);
                main.CreateAndOpenNewEvent();
                FormEvent editor = Application.OpenForms.OfType<FormEvent>().Single();
                ControlEventActionPopupReminder popup = ControlsOf<ControlEventActionPopupReminder>(editor).Single();
                Infragistics.Win.Misc.UltraLabel reminderAt = Field<Infragistics.Win.Misc.UltraLabel>(popup, "ultraLabelReminderAt");
                // Kept to prove that the label really changed and did not already hold the
                // expected text.
                string before = reminderAt.Text;

                // The user types another start time into the start-time picker.
                ControlTimePickerDropDown startTime = Field<ControlTimePickerDropDown>(editor, "controlTimePickerDropDownStartTime");
                // Writing into the picker's inner text editor stands for typing. 15:35 is
                // formatted with the program's own short-time format so that GetStartDateTime can
                // parse it back.
                Field<Infragistics.Win.UltraWinEditors.UltraTextEditor>(startTime, "ultraTextEditor").Text =
                    Utilities.GetShortTimeString(DateTime.Today.AddHours(15).AddMinutes(35));

                // GetStartDateTime returns the start through its first parameter. Invoke copies
                // that value back into this array, which is why the array is kept and read
                // afterwards.
                object[] args = { DateTime.MinValue, false };
                Assert.True((bool)CallPrivate(editor, "GetStartDateTime", args));
                DateTime start = (DateTime)args[0];
                Assert.Equal(new TimeSpan(15, 35, 0), start.TimeOfDay);
                TimeSpan lead = TimeSpan.Zero;
                // The popup's action time is turned into a lead before the start. For example, a
                // 15-minute lead on a 15:35 start gives a reminder at 15:20 on the same date, and
                // that is the text the label must show.
                Assert.True(Utilities.StringToTimespan(start, popup.ActionTime, ref lead, true));
                DateTime at = start - lead;
                Assert.Equal(at.ToShortDateString() + " " + at.ToShortTimeString(), reminderAt.Text);
                // A label that still showed the old text would mean it missed the new start time.
                Assert.NotEqual(before, reminderAt.Text);
            });
        }

        [Fact]
        public void CustomFields_DeleteFieldAsksWhichFieldAndDeletesThatOne()
        {
            TestLanguage.UseEnglish();
            // The global custom-field manager is replaced by one holding just two task fields,
            // cost and room. The earlier manager is put back in finally.
            CustomFieldManager previous = Utilities.CustomFields;
            Utilities.CustomFields = new CustomFieldManager();
            Utilities.CustomFields.CustomFields = new CustomFields();
            Utilities.CustomFields.AddCustomField(DataType.DATA_TASK, new CustomField { UID = "cost", Name = "Cost", Type = CustomFieldTypeEnum.TEXT });
            Utilities.CustomFields.AddCustomField(DataType.DATA_TASK, new CustomField { UID = "room", Name = "Room", Type = CustomFieldTypeEnum.TEXT });
            try
            {
                // The timer exists before DeleteField is called because that call shows the prompt
                // modally and does not return until it closes. The timer's ticks run inside the
                // prompt's modal loop.
                using (FormCustomFields form = new FormCustomFields(DataType.DATA_TASK, false))
                using (Timer timer = new Timer { Interval = 50 })
                {
                    form.Show();
                    Infragistics.Win.UltraWinGrid.UltraGrid grid = Field<Infragistics.Win.UltraWinGrid.UltraGrid>(form, "ultraGridTasks");
                    // Selecting the room row means the prompt should offer that field, not the
                    // first one in the grid.
                    grid.Rows.Cast<Infragistics.Win.UltraWinGrid.UltraGridRow>().Single(r => (string)r.GetCellValue("UID") == "room").Selected = true;

                    // The prompt opens on the selected field; the user agrees.
                    string offered = null;
                    timer.Tick += delegate
                    {
                        // Only a visible prompt is taken, so a prompt that has been created but
                        // not yet shown is left for a later tick.
                        FormDeleteCustomField prompt = Application.OpenForms.OfType<FormDeleteCustomField>().FirstOrDefault(f => f.Visible);
                        if (prompt != null)
                        {
                            // Stopped before the click so the handler never acts twice on the same
                            // prompt.
                            timer.Stop();
                            offered = Field<Infragistics.Win.UltraWinEditors.UltraComboEditor>(prompt, "ultraComboEditorFieldName").Text;
                            Field<Infragistics.Win.Misc.UltraButton>(prompt, "ultraButtonOK").PerformClick();
                        }
                    };
                    timer.Start();
                    CallPrivate(form, "DeleteField");

                    Assert.Equal("Room", offered);
                    // Only cost remaining in the grid shows that the selected field was deleted
                    // and no other.
                    List<string> left = grid.Rows.Cast<Infragistics.Win.UltraWinGrid.UltraGridRow>().Select(r => (string)r.GetCellValue("UID")).ToList();
                    Assert.Equal(new List<string> { "cost" }, left);
                }
            }
            finally
            {
                Utilities.CustomFields = previous;
            }
        }
    }
}
