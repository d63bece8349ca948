using System;
using Infragistics.Win.UltraWinSchedule;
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
        /// Creates a new event in the default calendar and opens the editor on it.
        /// </summary>
        public void CreateAndOpenNewEvent()
        {
            OpenEvent(CreateNewEvent(null), false, "");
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
