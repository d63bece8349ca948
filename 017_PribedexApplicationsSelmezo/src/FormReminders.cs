using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinSchedule;

namespace Pribedex.Applications.Selmezo
{
    /// <summary>
    /// The popup reminder window: a list of the events and tasks whose reminder is due, with
    /// their start times; a reminder is dismissed from the list. The editors show it on a
    /// throwaway appointment as a preview (<see cref="PreviewAppointment"/>).
    /// </summary>
    public class FormReminders : LocalizableForm
    {
        private UltraCalendarInfo m_calendarInfo;
        private Appointment m_previewAppointment;
        private readonly List<Appointment> m_reminders = new List<Appointment>();
        private readonly ListBox m_listBox = new ListBox();
        private readonly Button m_buttonDismiss = new Button();
        private readonly Button m_buttonClose = new Button();

        /// <summary>
        /// Creates the window with its list and buttons.
        /// </summary>
        public FormReminders()
        {
            Text = "Reminders";
            ClientSize = new Size(420, 220);
            StartPosition = FormStartPosition.CenterParent;
            m_listBox.SetBounds(8, 8, 404, 170);
            m_listBox.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            m_buttonDismiss.Text = "Dismiss";
            m_buttonDismiss.SetBounds(8, 186, 90, 26);
            m_buttonDismiss.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            m_buttonDismiss.Click += delegate { Dismiss(m_listBox.SelectedIndex); };
            m_buttonClose.Text = "Close";
            m_buttonClose.SetBounds(322, 186, 90, 26);
            m_buttonClose.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            m_buttonClose.Click += delegate { Close(); };
            Controls.Add(m_listBox);
            Controls.Add(m_buttonDismiss);
            Controls.Add(m_buttonClose);
        }

        /// <summary>Gets or sets the calendar data the reminders belong to.</summary>
        public UltraCalendarInfo CalendarInfo
        {
            get { return m_calendarInfo; }
            set { m_calendarInfo = value; }
        }

        /// <summary>Gets or sets the appointment shown as a preview (nothing is written back for it).</summary>
        public Appointment PreviewAppointment
        {
            get { return m_previewAppointment; }
            set { m_previewAppointment = value; }
        }

        /// <summary>Gets the appointments whose reminders the window lists.</summary>
        public List<Appointment> Reminders
        {
            get { return m_reminders; }
        }

        /// <summary>
        /// Adds the reminder of an appointment to the list (once per appointment).
        /// </summary>
        /// <param name="appointment">The event or task.</param>
        /// <param name="reminderIndex">The number of the appointment's reminder.</param>
        public void AddReminder(Appointment appointment, int reminderIndex)
        {
            if (appointment == null || m_reminders.Contains(appointment))
                return;
            m_reminders.Add(appointment);
            m_listBox.Items.Add(appointment.Subject + "  -  " + appointment.StartDateTime.ToString("g"));
        }

        /// <summary>
        /// Removes a reminder from the list; the window closes when none is left.
        /// </summary>
        /// <param name="index">The index of the reminder in the list.</param>
        public void Dismiss(int index)
        {
            if (index < 0 || index >= m_reminders.Count)
                return;
            m_reminders.RemoveAt(index);
            m_listBox.Items.RemoveAt(index);
            if (m_reminders.Count == 0)
                Close();
        }
    }
}
