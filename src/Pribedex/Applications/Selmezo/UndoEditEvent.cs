using System;
using Infragistics.Win.UltraWinSchedule;
using Pribedex.Applications.Selmezo.Data;

namespace Pribedex.Applications.Selmezo
{
    /// <summary>
    /// Undoes an edit of an event: the event as it was when the step was made is put back in
    /// place of the edited one (found by <see cref="EventId"/>).
    /// </summary>
    public class UndoEditEvent : UndoOperation
    {
        private byte[] m_eventBytes;
        private string m_eventId = "";

        /// <summary>
        /// Keeps the event as it is now.
        /// </summary>
        /// <param name="appointment">The event about to be edited.</param>
        public UndoEditEvent(Appointment appointment)
            : base(SR.GetString("CHANGE") + " " + SR.GetString("EVENT").ToLower())
        {
            m_eventBytes = appointment.Save();
            if (appointment.Tag is SerializableEventData)
                m_eventId = Utilities.GetEventData(appointment).UID;
        }

        /// <summary>
        /// Gets or sets the id of the edited event (a variance may get a new one while it is saved).
        /// </summary>
        public string EventId
        {
            get { return m_eventId; }
            set { m_eventId = value; }
        }

        /// <summary>
        /// Removes the edited event and adds the kept one back.
        /// </summary>
        public override void Undo()
        {
            try
            {
                Appointment edited = Utilities.GetAppointmentFromId(m_eventId);
                Appointment original = Appointment.FromBytes(m_eventBytes);
                if (edited != null)
                {
                    m_eventBytes = edited.Save();
                    Utilities.CalendarInfo.Appointments.Remove(edited);
                }
                Utilities.CalendarInfo.Appointments.Add(original);
            }
            catch (Exception ex)
            {
                ErrorHandler.StackError(ex);
                throw;
            }
        }
    }
}
