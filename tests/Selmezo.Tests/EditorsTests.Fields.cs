/*
 * Drives the real event editor through its forms: each test runs inside WithMainAndCalendar, which
 * builds a main window with a throwaway default calendar on a far-off active day and, afterwards,
 * disposes every other open form and puts the shared static state back. Private controls and
 * handlers are reached by reflection through EditorField. Modal dialogs are answered by a polling
 * timer from ClickWhenShown, which must be started before the action that shows the dialog,
 * because that action blocks inside the dialog's modal loop. The two mail tests copy seven mail
 * settings, point them at a local mail server and restore them in a finally block.
 */
using System;
using System.Collections.Generic;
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
    /// What the user sets in the event editor's fields (priority, location, custom fields,
    /// attendees) is kept and acted on, and renamed categories reach the events.
    /// </summary>
    public partial class EditorsTests
    {
        /// <summary>
        /// GetField looks up a private instance field by its exact name on the object's runtime
        /// type. It returns null for a wrong name, so GetValue then throws a
        /// NullReferenceException. Private fields declared only on a base class are not found, and
        /// a field of another type fails the cast.
        /// </summary>
        private static T EditorField<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        /// <summary>
        /// Runs a test on a main window with a calendar of its own as the default one, and closes
        /// what it left open.
        /// </summary>
        private static void WithMainAndCalendar(Action<FormMain, Owner> test)
        {
            TestLanguage.UseEnglish();
            // Silent, the main form and the selected calendar are read before anything changes, so
            // the finally block can restore them even when the test throws.
            bool wasSilent = ErrorHandler.Silent;
            ErrorHandler.Silent = true;
            FormMain previous = Utilities.MainForm;
            string defaultCalendar = ProgramSettings.SelectedCalendarName;
            using (FormMain form = new FormMain())
            {
                Utilities.MainForm = form;
                // The "N" format gives 32 hex digits with no hyphens, so the calendar name differs
                // on every run and cannot match a calendar another test left behind.
                Owner calendar = form.CreateNewCalendar("Fields " + Guid.NewGuid().ToString("N"), string.Empty, false, false, false);
                ProgramSettings.SelectedCalendarName = calendar.Name;
                // New events go to the active day: one that no event of an earlier test is on.
                form.CalendarInfo.ActivateDay(DateTime.Today.AddDays(new Random().Next(1000, 100000)));
                // Everything after the calendar exists is inside the try, so the calendar is
                // deleted and the settings come back even when an assertion fails.
                try
                {
                    test(form, calendar);
                }
                finally
                {
                    // ToList takes a snapshot first, because disposing a form removes it from
                    // Application.OpenForms and changing that collection while enumerating it
                    // would throw. The main form is skipped because the using block disposes it
                    // after DeleteCalendar has run.
                    foreach (Form open in Application.OpenForms.Cast<Form>().Where(f => f != form).ToList())
                        open.Dispose();
                    form.DeleteCalendar(calendar, false, false);
                    ProgramSettings.SelectedCalendarName = defaultCalendar;
                    Utilities.MainForm = previous;
                    ErrorHandler.Silent = wasSilent;
                }
            }
        }

        /// <summary>Clicks the first button of the first visible dialog of the given type, once it shows.</summary>
        private static Timer ClickWhenShown<T>(Action<T> act) where T : Form
        {
            // A Windows Forms timer ticks on the UI thread's message loop, so it still fires while
            // a modal dialog's loop is running. It keeps polling every 50 ms until a matching
            // dialog shows. If none shows, it stops only when the caller disposes it.
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += delegate
            {
                // Only visible dialogs count, so an instance that is created but not yet shown, or
                // that is already hidden, is passed over until a later tick.
                T dialog = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
                if (dialog != null)
                {
                    // Stopping before act means act runs once, even if act itself pumps messages
                    // or opens another modal loop during which further ticks would come.
                    timer.Stop();
                    act(dialog);
                }
            };
            timer.Start();
            return timer;
        }

        [Fact]
        public void EventEditor_PriorityComboListsTheProgramsPriorities()
        {
            WithMainAndCalendar((form, calendar) =>
            {
                form.CreateAndOpenNewEvent();
                // Single fails if more than one editor is open. The cleanup in WithMainAndCalendar
                // keeps editors from earlier tests out of the list.
                FormEvent editor = Application.OpenForms.OfType<FormEvent>().Single();
                ControlPriorityCombo priority = EditorField<ControlPriorityCombo>(editor, "controlPriorityCombo");
                UltraComboEditor combo = EditorField<UltraComboEditor>(priority, "ultraComboEditorPriorities");
                // The check is item by item and in order: the combo's display texts must equal the
                // program's priority names, with no extra, missing or reordered entries.
                Assert.Equal(form.Priorities.PriorityValues.Select(p => p.Name), combo.Items.Cast<Infragistics.Win.ValueListItem>().Select(i => i.DisplayText));
            });
        }

        [Fact]
        public void EventEditor_LocationPickedInTheLocationsDialogIsShown()
        {
            WithMainAndCalendar((form, calendar) =>
            {
                // The location goes into the program's shared list, so the finally block removes
                // it whatever the outcome.
                form.Locations.AddLocation(new EventLocation { Name = "Town Hall" });
                try
                {
                    form.CreateAndOpenNewEvent();
                    FormEvent editor = Application.OpenForms.OfType<FormEvent>().Single();
                    // The handler shows the locations dialog modally and returns only when it
                    // closes. The timer therefore selects the item and presses Close from inside
                    // that modal loop.
                    using (ClickWhenShown<FormLocations>(dialog =>
                    {
                        Infragistics.Win.UltraWinListView.UltraListView list = EditorField<Infragistics.Win.UltraWinListView.UltraListView>(dialog, "ultraListViewLocations");
                        list.SelectedItems.Add(list.Items["Town Hall"]);
                        // DoEvents lets the list process the selection before Close is pressed.
                        Application.DoEvents();
                        EditorField<Infragistics.Win.Misc.UltraButton>(dialog, "ultraButtonClose").PerformClick();
                    }))
                    {
                        // The private click handler is invoked directly with a null sender and
                        // null event arguments, so this works only while the handler uses neither.
                        typeof(FormEvent).GetMethod("ultraComboEditorLocation_EditorButtonClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(editor, new object[] { null, null });
                    }
                    Assert.Equal("Town Hall", EditorField<UltraComboEditor>(editor, "ultraComboEditorLocation").Text);
                }
                finally
                {
                    form.Locations.RemoveLocation("Town Hall");
                }
            });
        }

        [Fact]
        public void RenamedCategory_ReachesTheEventsThatUseIt()
        {
            WithMainAndCalendar((form, calendar) =>
            {
                // Both names carry their own GUID, so they cannot clash with categories that
                // already exist or with each other.
                string oldName = "Garden " + Guid.NewGuid().ToString("N");
                string newName = "Gardening " + Guid.NewGuid().ToString("N");
                form.Categories.AddCategory(oldName);
                Appointment appointment = form.CreateNewEvent(calendar);
                // The category is put on the event's data before the event joins the calendar's
                // appointments. The rename must then find it among the stored events.
                Utilities.GetEventData(appointment).Categories.Add(oldName);
                form.CalendarInfo.Appointments.Add(appointment);
                try
                {
                    // The rename has to report success and leave the event's list holding exactly
                    // the new name: the old one replaced, not kept alongside it.
                    Assert.True(form.Categories.RenameCategory(oldName, newName));
                    Assert.Equal(new List<string> { newName }, Utilities.GetEventData(appointment).Categories);
                }
                finally
                {
                    form.CalendarInfo.Appointments.Remove(appointment);
                    // Cleanup removes the category under its new name, because after the rename
                    // the old name no longer exists.
                    form.Categories.RemoveCategory(newName);
                }
            });
        }

        [Fact]
        public void EventEditor_SaveAndNewEvent_StartsWithEmptyCustomFields()
        {
            WithMainAndCalendar((form, calendar) =>
            {
                // The global custom field manager is swapped for a fresh one holding a single text
                // field, so the result does not depend on fields defined elsewhere. The original
                // is put back in the finally block.
                CustomFieldManager fields = Utilities.CustomFields;
                Utilities.CustomFields = new CustomFieldManager();
                Utilities.CustomFields.CustomFields = new CustomFields();
                Utilities.CustomFields.AddCustomField(DataType.DATA_EVENT, new CustomField { UID = "room", Name = "Room", Type = CustomFieldTypeEnum.TEXT });
                try
                {
                    Appointment appointment = form.CreateNewEvent(calendar);
                    appointment.Subject = "Review";
                    Utilities.GetEventData(appointment).CustomData.Add(new CustomData { FieldId = "room", FieldValue = "Hall A" });
                    form.CalendarInfo.Appointments.Add(appointment);
                    form.OpenEvent(appointment, true, "");
                    FormEvent editor = Application.OpenForms.OfType<FormEvent>().Single();

                    // Toolbar items are found by their English text, which is why
                    // WithMainAndCalendar switches the program to English first.
                    ToolStripItemsOf(editor).First(item => item.Text == "Save and New Event").PerformClick();
                    // The wait polls until the editor's private appointment is a different object,
                    // which shows that the save finished and a new event took its place.
                    Assert.True(TestWait.Until(() => EditorField<Appointment>(editor, "m_appointment") != appointment));

                    List<CustomData> values = new List<CustomData>();
                    // Save writes the control's current values into the list, so this reads what
                    // the new event would store. The previous event's value must not be among
                    // them.
                    EditorField<ControlCustomData>(editor, "controlCustomData").Save(values);
                    Assert.DoesNotContain(values, value => value.FieldValue == "Hall A");
                    form.CalendarInfo.Appointments.Remove(appointment);
                }
                finally
                {
                    Utilities.CustomFields = fields;
                }
            });
        }

        [Fact]
        public void EventEditor_SaveAndNewEvent_TheNewEventEndsAnHourAfterItsStart()
        {
            WithMainAndCalendar((form, calendar) =>
            {
                form.CreateAndOpenNewEvent();
                FormEvent editor = Application.OpenForms.OfType<FormEvent>().Single();
                EditorField<UltraTextEditor>(editor, "ultraTextEditorTitle").Text = "Standup";
                // The first appointment is captured before saving, so the wait can tell when the
                // editor has moved on to a new one.
                Appointment first = EditorField<Appointment>(editor, "m_appointment");
                ToolStripItemsOf(editor).First(item => item.Text == "Save and New Event").PerformClick();
                Assert.True(TestWait.Until(() => EditorField<Appointment>(editor, "m_appointment") != first));
                form.CalendarInfo.Appointments.Remove(first);

                // Start 10:00 gives 11:00. Start 23:30 gives 24:30, which the modulo by ticks per
                // day turns into 00:30, the time of day the end box shows.
                TimeSpan start = EditorField<ControlTimePickerDropDown>(editor, "controlTimePickerDropDownStartTime").Value;
                // An event started in the day's last hour ends after midnight: the end box shows the time of day.
                Assert.Equal(TimeSpan.FromTicks(start.Add(TimeSpan.FromHours(1)).Ticks % TimeSpan.TicksPerDay), EditorField<ControlTimePickerDropDown>(editor, "controlTimePickerDropDownEndTime").Value);
            });
        }

        [Fact]
        public void ExistingEvent_TheEditorShowsTheAttendeesAfterAnUnknownContactName()
        {
            WithMainAndCalendar((form, calendar) =>
            {
                // The event is never added to the calendar. The editor is built directly and never
                // shown, so this checks what it loads from the event's data.
                Appointment appointment = form.CreateNewEvent(calendar);
                MeetingRequestData request = new MeetingRequestData();
                // The GUID suffix makes a name that matches no contact. The optional attendee
                // after it must still reach the editor.
                request.RequiredAttendeeNames.Add("Nobody " + Guid.NewGuid().ToString("N"));
                request.OptionalAttendees.Add(new MeetingAttendee("carol@example.org"));
                Utilities.GetEventData(appointment).MeetingRequest = request;
                using (FormEvent editor = new FormEvent(form, appointment, false, ""))
                {
                    Assert.Contains("carol@example.org", EditorField<ControlRecipients>(editor, "controlRecipientsOptional").Recipients.Select(r => r.ToString()));
                }
            });
        }

        [Fact]
        public void ExistingEvent_AttendeesAddedAndUpdateSent_TheRequestGoesToThemAndClosingItUnchangedAsksNothing()
        {
            // All seven settings are captured by reflection on the static properties, including
            // ones this test does not change, and all of them are written back in the finally
            // block.
            string[] names = { "EmailAccountType", "EmailName", "EmailAddress", "EmailServerName", "EmailServerPort", "EmailUseSSL", "EmailAuthenticationRequired" };
            Dictionary<string, object> saved = names.ToDictionary(name => name, name => typeof(ProgramSettings).GetProperty(name).GetValue(null));
            // The finally block sits inside the using, so the settings are restored before the
            // local server is disposed.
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
                        appointment.Subject = "Planning";
                        form.CalendarInfo.Appointments.Add(appointment);
                        form.OpenEvent(appointment, true, "");
                        FormEvent editor = Application.OpenForms.OfType<FormEvent>().Single();
                        EditorField<ControlRecipients>(editor, "controlRecipientsRequired").AddEmailAddress("bob@example.org");
                        EditorField<ControlRecipients>(editor, "controlRecipientsOptional").AddEmailAddress("carol@example.org");

                        // "Would you like to send the updated meeting request?": Yes.
                        using (ClickWhenShown<FormMessageBox>(box => box.DialogResult = DialogResult.Yes))
                        {
                            // The click raises the question about sending the updated request, and
                            // the timer answers it with Yes from inside that dialog's modal loop.
                            ToolStripItemsOf(editor).First(item => item.Text == "Save and Close").PerformClick();
                        }
                        // The request goes out by itself, though the window's thread handles no messages meanwhile.
                        Assert.True(server.WaitForMail(35000));
                        // A single mail must go to both attendees, the required one first and then
                        // the optional one.
                        Assert.Equal(new List<string> { "bob@example.org", "carol@example.org" }, server.Mails.Single().To);

                        // Opened and closed at once: nothing to save. After a new attendee is typed in: asked.
                        Assert.False(OpenAndClose(form, appointment, null));
                        // The new address is written straight into the text of the required
                        // panel's second box, as if typed. That change must make Close ask to
                        // save.
                        Assert.True(OpenAndClose(form, appointment, opened =>
                            EditorField<FlowLayoutPanel>(EditorField<ControlRecipients>(opened, "controlRecipientsRequired"), "flowLayoutPanel").Controls[1].Text = "dan@example.org"));
                        form.CalendarInfo.Appointments.Remove(appointment);
                    });
                }
                finally
                {
                    // A null target on SetValue sets the static property.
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
            // Assumes that no other visible editor is open.
            form.OpenEvent(appointment, true, "");
            // Filtering on Visible keeps a hidden editor left from an earlier step from being
            // picked.
            FormEvent editor = Application.OpenForms.OfType<FormEvent>().Single(f => f.Visible);
            // Pending messages get a turn, so the editor has settled before the change is made.
            Application.DoEvents();
            change?.Invoke(editor);
            // The flag is captured by the timer's lambda and set on the UI thread when a box
            // appears. It stays false if Close asks nothing.
            bool asked = false;
            using (ClickWhenShown<FormMessageBox>(box => { asked = true; box.DialogResult = DialogResult.No; }))
            {
                ToolStripItemsOf(editor).First(item => item.Text == "Close").PerformClick();
                // The editor must be disposed within the wait, whether or not a box was answered.
                Assert.True(TestWait.Until(() => editor.IsDisposed, 5));
            }
            return asked;
        }

        [Fact]
        public void EventEditor_ClosedWithYesToSaving_StaysOpenWhenTheSaveStopsAtAConflict()
        {
            WithMainAndCalendar((form, calendar) =>
            {
                // Both events run from 9:00 to 10:00 on the active day and overlap exactly, so
                // saving the edited one meets a conflict.
                DateTime start = form.CalendarInfo.ActiveDay.Date.AddHours(9);
                Appointment dentist = form.CreateNewEvent(calendar);
                dentist.Subject = "Dentist";
                dentist.StartDateTime = start;
                dentist.EndDateTime = start.AddHours(1);
                form.CalendarInfo.Appointments.Add(dentist);
                Appointment appointment = form.CreateNewEvent(calendar);
                appointment.Subject = "Planning";
                appointment.StartDateTime = start;
                appointment.EndDateTime = start.AddHours(1);
                form.CalendarInfo.Appointments.Add(appointment);
                form.OpenEvent(appointment, true, "");
                FormEvent editor = Application.OpenForms.OfType<FormEvent>().Single(f => f.Visible);
                Application.DoEvents();
                EditorField<UltraTextEditor>(editor, "ultraTextEditorTitle").Text = "Planning review";

                // "Save the changes?": Yes. "Conflicting events detected": Cancel, to adjust the time.
                List<Form> answered = new List<Form>();
                // A timer of its own is used instead of ClickWhenShown, because two boxes come in
                // turn. The list remembers which boxes were answered, so a box that is still
                // visible is not answered twice. The first gets Yes and the second gets Cancel.
                using (Timer answer = new Timer { Interval = 50 })
                {
                    answer.Tick += delegate
                    {
                        FormMessageBox box = Application.OpenForms.OfType<FormMessageBox>().FirstOrDefault(f => f.Visible && !answered.Contains(f));
                        if (box != null)
                        {
                            answered.Add(box);
                            box.DialogResult = answered.Count == 1 ? DialogResult.Yes : DialogResult.Cancel;
                        }
                    };
                    answer.Start();
                    ToolStripItemsOf(editor).First(item => item.Text == "Close").PerformClick();
                    // The result is ignored: the editor is expected to stay open, so the wait runs
                    // its full limit and the asserts below decide.
                    TestWait.Until(() => editor.IsDisposed, 2);
                }
                // Exactly two boxes must have shown: the save question and the conflict warning.
                Assert.Equal(2, answered.Count);
                Assert.False(editor.IsDisposed);
                // The edited title must still be there, so cancelling at the conflict lost
                // nothing.
                Assert.Equal("Planning review", EditorField<UltraTextEditor>(editor, "ultraTextEditorTitle").Text);
                form.CalendarInfo.Appointments.Remove(appointment);
                form.CalendarInfo.Appointments.Remove(dentist);
            });
        }

        [Fact]
        public void NewMeeting_AttendeesPickedAndTyped_AreKeptAndInvitedThroughTheProgramsMailSettings()
        {
            string[] names = { "EmailAccountType", "EmailName", "EmailAddress", "EmailServerName", "EmailServerPort", "EmailUseSSL", "EmailAuthenticationRequired" };
            Dictionary<string, object> saved = names.ToDictionary(name => name, name => typeof(ProgramSettings).GetProperty(name).GetValue(null));
            using (ServicesTests.LocalMailServer server = new ServicesTests.LocalMailServer())
            {
                ProgramSettings.EmailAccountType = EmailAccountType.SMTP;
                ProgramSettings.EmailName = "Ann Smith";
                ProgramSettings.EmailAddress = "ann@example.org";
                ProgramSettings.EmailServerName = "localhost";
                ProgramSettings.EmailServerPort = (uint)server.Port;
                ProgramSettings.EmailUseSSL = false;
                ProgramSettings.EmailAuthenticationRequired = false;
                try
                {
                    WithMainAndCalendar((form, calendar) =>
                    {
                        // The unique subject lets the saved event be found with Single after the
                        // editor closes.
                        string subject = "Budget " + Guid.NewGuid().ToString("N");
                        form.CreateAndOpenNewEvent();
                        FormEvent editor = Application.OpenForms.OfType<FormEvent>().Single();
                        EditorField<UltraTextEditor>(editor, "ultraTextEditorTitle").Text = subject;
                        ControlRecipients required = EditorField<ControlRecipients>(editor, "controlRecipientsRequired");
                        ControlRecipients optional = EditorField<ControlRecipients>(editor, "controlRecipientsOptional");
                        // The required and optional boxes must be laid out without overlapping.
                        Assert.False(required.Bounds.IntersectsWith(optional.Bounds));

                        // Required... on the attendees tab: the picker's list becomes the required attendees.
                        Infragistics.Win.UltraWinTabControl.UltraTabControl tabs = EditorField<Infragistics.Win.UltraWinTabControl.UltraTabControl>(editor, "ultraTabControl");
                        // The attendees tab is selected first, because the button pressed below is
                        // used from that tab.
                        tabs.SelectedTab = tabs.Tabs[FormEvent.TAB_ATTENDEES];
                        using (ClickWhenShown<FormAddRecipients>(dialog =>
                        {
                            // The picker's list is replaced outright and confirmed with OK, so the
                            // editor takes it over as its required attendees.
                            EditorField<ControlRecipients>(dialog, "controlRecipients").Recipients = new List<object> { "bob@example.org" };
                            EditorField<Infragistics.Win.Misc.UltraButton>(dialog, "ultraButtonOK").PerformClick();
                        }))
                        {
                            // This button opens the picker modally, and the timer above fills and
                            // confirms it inside that modal loop.
                            EditorField<Infragistics.Win.Misc.UltraButton>(editor, "ultraButtonTo").PerformClick();
                        }
                        // An address typed in the optional box gives a next box to type in.
                        FlowLayoutPanel boxes = EditorField<FlowLayoutPanel>(optional, "flowLayoutPanel");
                        // Filling the only box makes the control add an empty one after it, so the
                        // count becomes two.
                        boxes.Controls[0].Text = "carol@example.org";
                        Assert.Equal(2, boxes.Controls.Count);

                        ToolStripItemsOf(editor).First(item => item.Text == "Save and Close").PerformClick();
                        // The request goes out in the background: on a loaded machine it may take up to the mail client's 30 s timeout.
                        Assert.True(TestWait.Until(() => server.Mails.Count > 0, 35));
                        // The event is removed from the calendar before the asserts, so a failing
                        // check does not leave it behind.
                        Appointment saved = form.CalendarInfo.Appointments.Cast<Appointment>().Single(a => a.Subject == subject);
                        MeetingRequestData request = Utilities.GetEventData(saved).MeetingRequest;
                        form.CalendarInfo.Appointments.Remove(saved);
                        Assert.Equal(new[] { "bob@example.org" }, request.RequiredAttendees.Select(a => a.EmailAddress));
                        Assert.Equal(new[] { "carol@example.org" }, request.OptionalAttendees.Select(a => a.EmailAddress));
                        ServicesTests.LocalMailServer.Mail mail = server.Mails.Single();
                        Assert.Equal(new List<string> { "bob@example.org", "carol@example.org" }, mail.To);
                        // The iCalendar METHOD line marks the mail's content as a meeting request.
                        Assert.Contains("METHOD:REQUEST", mail.Data);
                    });
                }
                finally
                {
                    // Runs whether the test passed or failed, and writes every captured setting
                    // back through its static property.
                    foreach (KeyValuePair<string, object> setting in saved)
                        typeof(ProgramSettings).GetProperty(setting.Key).SetValue(null, setting.Value);
                }
            }
        }
    }
}
