using System;
using Infragistics.Win.UltraWinSchedule;
using Infragistics.Win.UltraWinToolbars;
using Pribedex.Applications.Selmezo.Data;

namespace Pribedex.Applications.Selmezo
{
    /// <summary>
    /// The main window's event editor: opening it on an event, and what an editor asks of the
    /// main window while it edits and saves.
    /// </summary>
    public partial class FormMain
    {
        /// <summary>
        /// Opens the event editor on an event.
        /// </summary>
        /// <param name="appointment">The event (or an occurrence of a recurring event).</param>
        /// <param name="isExistingAppointment">False for a new event, which is added to the calendar when saved.</param>
        /// <param name="initialTab">The key of the tab to open on (e.g. "DESCRIPTION", "ACTION"), or an empty string.</param>
        public void OpenEvent(Appointment appointment, bool isExistingAppointment, string initialTab)
        {
            if (appointment == null)
                return;
            FormEvent editor = new FormEvent(this, appointment, isExistingAppointment, initialTab);
            editor.Show(this);
        }

        /// <summary>
        /// Creates a new event in the default calendar and opens the editor on it; with no event
        /// calendar yet (a first start), one is made first.
        /// </summary>
        public void CreateAndOpenNewEvent()
        {
            if (this.DefaultUnlockedEventCalendar == null)
                CreateNewCalendar(GetText("CALENDAR", "Calendar"), string.Empty, false, true, false);
            OpenEvent(CreateNewEvent(null), false, "");
        }

        /// <summary>The item commands added to the Edit menu.</summary>
        private static readonly string[] ITEM_COMMANDS = { "New Event", "New Task", "New Contact", "New Calendar" };

        /// <summary>The item screens added to the Tools menu.</summary>
        private static readonly string[] ITEM_SCREENS = { "Calendar Properties", "Merge Calendars", "Categories", "Locations",
            "Priorities", "Contact Groups", "Remove Duplicates", "Recent Reminders" };

        /// <summary>
        /// Adds the commands that create items to the Edit menu and those that open the item
        /// screens to the Tools menu (answered by <see cref="ProcessItemToolClick"/>), and lets the
        /// views open the program's editors instead of the library's appointment dialog.
        /// </summary>
        private void InitializeItemCommands()
        {
            m_calendarInfo.BeforeDisplayAppointmentDialog += calendarInfo_BeforeDisplayAppointmentDialog;
            AddMenuCommands("Edit", ITEM_COMMANDS);
            AddMenuCommands("Tools", ITEM_SCREENS);
        }

        /// <summary>
        /// Answers the item commands of the Edit and Tools menus.
        /// </summary>
        /// <param name="key">The tool key.</param>
        private void ProcessItemToolClick(string key)
        {
            switch (key)
            {
                case "New Event":
                    CreateAndOpenNewEvent();
                    break;
                case "New Task":
                    Appointment task = new Appointment(DateTime.Today, DateTime.Today);
                    task.Owner = this.DefaultTaskCalendar ?? CreateNewTaskCalendar(GetText("TASKS", "Tasks"), string.Empty, false, false, false);
                    using (FormTask editor = new FormTask(this, task, false))
                        editor.ShowDialog(this);
                    break;
                case "New Contact":
                    ShowContactsEditor();
                    break;
                case "New Calendar":
                    AddCalendarFromPane();
                    break;
                case "New Group":
                    m_controlCalendarItems.CreateNewGroup();
                    break;
                case "Calendar Properties":
                    Owner calendar = m_controlCalendarItems.SelectedCalendar ?? this.DefaultCalendar;
                    if (calendar != null)
                    {
                        ShowItemScreen(new FormCalendarProperties(this, calendar));
                        // The calendar lists show a new name, group or colour, and its events the colour.
                        RefreshCalendarAppearance(calendar);
                    }
                    break;
                case "Merge Calendars":
                    ShowItemScreen(new FormMergeCalendars());
                    break;
                case "Categories":
                    ShowItemScreen(new FormCategories(m_categories, string.Empty, false, false));
                    break;
                case "Locations":
                    ShowItemScreen(new FormLocations(m_locations, string.Empty, false, false));
                    break;
                case "Priorities":
                    ShowItemScreen(new FormPriorities(m_priorities, null, false, false));
                    break;
                case "Contact Groups":
                    ShowItemScreen(new FormContactGroups());
                    break;
                case "Remove Duplicates":
                    ShowItemScreen(new FormRemoveDuplicates());
                    break;
                case "Recent Reminders":
                    ShowItemScreen(new FormRecentReminders(this, m_calendarInfo));
                    break;
            }
        }

        /// <summary>
        /// Opens the program's own editors where the views would show the library's appointment
        /// dialog (double-click on an item or a free time): tasks in the task editor, events in the
        /// event editor (a recurring one after asking whether the occurrence or the series).
        /// </summary>
        private void calendarInfo_BeforeDisplayAppointmentDialog(object sender, DisplayAppointmentDialogEventArgs e)
        {
            e.Cancel = true;
            try
            {
                // The month view asks for a new appointment on a free day as an existing one.
                OpenItemEditor(e.Appointment, e.IsExistingAppointment &&
                    (e.Appointment.RecurringAppointmentRoot != null || m_calendarInfo.Appointments.Contains(e.Appointment)));
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }

        /// <summary>
        /// Opens the editor of an item that a view asked to show (see calendarInfo_BeforeDisplayAppointmentDialog).
        /// </summary>
        private void OpenItemEditor(Appointment appointment, bool isExistingAppointment)
        {
            if (!isExistingAppointment)
            {
                // The view's own new appointment is dropped when cancelled; the editor gets one made here.
                Owner calendar = appointment.Owner != null && appointment.Owner.Tag is SerializableCalendarData ? appointment.Owner : null;
                Appointment newEvent = CreateNewEvent(calendar);
                if (newEvent.Owner == null)
                    newEvent.Owner = CreateNewCalendar(GetText("CALENDAR", "Calendar"), string.Empty, false, true, false);
                newEvent.StartDateTime = appointment.StartDateTime;
                newEvent.EndDateTime = appointment.EndDateTime > appointment.StartDateTime ? appointment.EndDateTime : appointment.StartDateTime.AddHours(1);
                newEvent.AllDayEvent = appointment.AllDayEvent;
                OpenEvent(newEvent, false, "");
            }
            else if (appointment.Tag is SerializableTaskData)
            {
                using (FormTask editor = new FormTask(this, appointment, true))
                    editor.ShowDialog(this);
            }
            else if (!(appointment.Tag is SerializableNoteData))
            {
                if (appointment.RecurringAppointmentRoot != null && !appointment.IsRecurringAppointmentRoot)
                {
                    using (FormRecurringEventAction question = new FormRecurringEventAction(appointment.Subject, RecurringEventAction.OPEN, false))
                    {
                        if (question.ShowDialog(this) != System.Windows.Forms.DialogResult.OK)
                            return;
                        if (question.Selection == RecurringEventSelection.SERIES)
                            appointment = appointment.RecurringAppointmentRoot;
                    }
                }
                OpenEvent(appointment, true, "");
            }
        }

        /// <summary>Shows an item screen as a dialog and disposes it.</summary>
        private void ShowItemScreen(System.Windows.Forms.Form screen)
        {
            using (screen)
                screen.ShowDialog(this);
        }

        /// <summary>
        /// Takes in what an event editor saved: the event is shown with its calendar's
        /// appearance, selected, and the reminders are checked again from it.
        /// </summary>
        /// <param name="editor">The editor that saved.</param>
        /// <param name="appointment">The saved event.</param>
        public void ProcessEventEditorUpdates(FormEvent editor, Appointment appointment)
        {
            UpdateAppointmentAppearance(appointment);
            SelectAppointment(appointment);
            ResetReminders(appointment, false);
            UpdateStatusBar();
        }

        /// <summary>
        /// Closes the reminders shown for an event whose time changed, so its reminders go off at
        /// the new time.
        /// </summary>
        public void CloseRemindersAfterRescheduling(Appointment appointment)
        {
            ResetReminders(appointment, true);
        }

        /// <summary>
        /// Lets the reminders (FormMain.EditorReminders.cs) take in a saved or rescheduled event:
        /// the reminders shown for it are closed when <paramref name="closeShown"/> is true, and the
        /// next reminder time is computed again.
        /// </summary>
        partial void ResetReminders(Appointment appointment, bool closeShown);

        /// <summary>
        /// Speaks the voice reminder of an event; see <see cref="SpeakVoiceReminder(Appointment, int, string, string)"/>.
        /// </summary>
        public void SpeakVoiceReminder(Appointment appointment, RepeatCountEnum repeatCount, string template, string uid)
        {
            SpeakVoiceReminder(appointment, (int)repeatCount, template, uid);
        }

        /// <summary>
        /// Speaks the voice reminder of an event: the template with the event's subject, time and
        /// place filled in, as often as asked. No speech engine serves this platform, so the
        /// text is shown in a desktop alert instead.
        /// </summary>
        /// <param name="appointment">The event.</param>
        /// <param name="repeatCount">How often it is said.</param>
        /// <param name="template">The text, with {0} for the subject, {1} for the start and {2} for the location.</param>
        /// <param name="uid">The event's id.</param>
        public void SpeakVoiceReminder(Appointment appointment, int repeatCount, string template, string uid)
        {
            string text = string.IsNullOrEmpty(template) ? appointment.Subject : template;
            try
            {
                text = string.Format(text, appointment.Subject, appointment.StartDateTime.ToString("g"), appointment.Location);
            }
            catch (FormatException)
            {
            }
            if (m_voiceReminderAlert == null)
                m_voiceReminderAlert = new Infragistics.Win.Misc.UltraDesktopAlert(this.components);
            m_voiceReminderAlert.Show(appointment.Subject, text);
        }

        /// <summary>
        /// Opens the options window on one of its pages (e.g. "Email Settings") for an editor.
        /// </summary>
        /// <param name="page">The key of the page shown first.</param>
        public void ShowOptionsPage(string page)
        {
            OpenOptionsPage(page);
        }

        /// <summary>Opens the options window on a page (FormMain.EditorOptions.cs, once the options window is in the build).</summary>
        partial void OpenOptionsPage(string page);

        /// <summary>The alert that shows voice reminders.</summary>
        private Infragistics.Win.Misc.UltraDesktopAlert m_voiceReminderAlert;
    }

    /// <summary>
    /// How often a voice reminder is said.
    /// </summary>
    public enum RepeatCountEnum
    {
        /// <summary>Once.</summary>
        singleTime = 1,
        /// <summary>Twice.</summary>
        twice = 2,
        /// <summary>Three times.</summary>
        threeTimes = 3
    }
}
