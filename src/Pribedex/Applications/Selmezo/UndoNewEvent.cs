using System;
using Infragistics.Win.UltraWinSchedule;
using Pribedex.Applications.Selmezo.Data;

namespace Pribedex.Applications.Selmezo
{
    /// <summary>
    /// Undoes the adding of a new event: the event is removed from the calendar.
    /// </summary>
    public class UndoNewEvent : UndoOperation
    {
        private string m_eventId = "";

        /// <summary>
        /// Remembers the new event.
        /// </summary>
        /// <param name="appointment">The event just added.</param>
        public UndoNewEvent(Appointment appointment)
            : base(SR.GetString("NEW_EVENT"))
        {
            if (appointment.Tag is SerializableEventData)
                m_eventId = Utilities.GetEventData(appointment).UID;
        }

        /// <summary>
        /// Removes the event from the calendar.
        /// </summary>
        public override void Undo()
        {
            try
            {
                Appointment appointment = Utilities.GetAppointmentFromId(m_eventId);
                if (appointment != null)
                    Utilities.CalendarInfo.Appointments.Remove(appointment);
            }
            catch (Exception ex)
            {
                ErrorHandler.StackError(ex);
                throw;
            }
        }
    }
}
