using System;
using System.Collections.Generic;
using Infragistics.Win.UltraWinSchedule;

namespace Pribedex.Applications.Selmezo
{
    /// <summary>
    /// Cut, copy and paste of the selected events: pasted copies go to the active day at the
    /// same time of day; cut events are removed once they are pasted.
    /// </summary>
    public partial class FormMain
    {
        private List<Appointment> m_clipboardAppointments = new List<Appointment>();
        private bool m_clipboardCut = false;

        /// <summary>
        /// Keeps the selected events for a later paste.
        /// </summary>
        /// <param name="cut">Whether the events are removed when they are pasted.</param>
        public void Copy(bool cut)
        {
            m_clipboardAppointments.Clear();
            foreach (Appointment appointment in m_calendarInfo.SelectedAppointments)
            {
                m_clipboardAppointments.Add(appointment);
            }
            m_clipboardCut = cut;
        }

        /// <summary>
        /// Keeps the selected events for a paste that moves them.
        /// </summary>
        public void Cut()
        {
            Copy(true);
        }

        /// <summary>
        /// Adds copies of the kept events to the active day (same time of day and length); after a
        /// cut the originals are removed and the clipboard is emptied.
        /// </summary>
        public void Paste()
        {
            DateTime day = m_calendarInfo.ActiveDay != null ? m_calendarInfo.ActiveDay.Date : DateTime.Today;
            foreach (Appointment appointment in m_clipboardAppointments.ToArray())
            {
                if (m_clipboardCut && (appointment.Locked || (appointment.Owner != null && appointment.Owner.Locked)))
                {
                    continue;
                }
                Appointment copy = appointment.Clone();
                TimeSpan length = appointment.EndDateTime - appointment.StartDateTime;
                copy.StartDateTime = day.Date + appointment.StartDateTime.TimeOfDay;
                copy.EndDateTime = copy.StartDateTime + length;
                Data.EventData eventData = Utilities.GetEventData(appointment);
                if (!m_clipboardCut && eventData != null)
                {
                    // A copy is a new event: its own data under a new id.
                    Data.EventData copyData = ProtoBuf.Serializer.DeepClone(eventData);
                    copyData.UID = Guid.NewGuid().ToString();
                    copy.Tag = new Data.SerializableEventData(copyData);
                }
                m_calendarInfo.Appointments.Add(copy);
                if (m_clipboardCut)
                {
                    appointment.Dispose();
                }
            }
            if (m_clipboardCut)
            {
                m_clipboardAppointments.Clear();
                m_clipboardCut = false;
            }
        }
    }
}
