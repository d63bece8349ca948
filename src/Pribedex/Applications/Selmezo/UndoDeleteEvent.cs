using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using Infragistics.Win.UltraWinSchedule;
using Pribedex.Applications.Selmezo.Data;

namespace Pribedex.Applications.Selmezo
{
    #region UndoDeleteEvent
    /// <summary>
    /// Saves deleted events in serialized form so they can be restored.
    /// </summary>
    public class UndoDeleteEvent : UndoOperation
    {
        #region Member Variables

        List<byte[]> m_eventBytesList = new List<byte[]>();
        StringCollection m_eventIds = new StringCollection();

        #endregion

        #region Constructor

        public UndoDeleteEvent()
            : base(SR.GetString("DELETE_EVENT"))
        {
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// The live collection of recorded event ids, not a copy.
        /// </summary>
        public StringCollection DeletedEventIds
        {
            get { return m_eventIds; }
        }

        /// <summary>
        /// Records an event before it is deleted; an event already recorded is skipped.
        /// </summary>
        public void DeleteEvent(Appointment appointment)
        {
            try
            {
                if (!(appointment.Tag is SerializableEventData))
                    return;

                EventData data = Utilities.GetEventData(appointment);

                if (!m_eventIds.Contains(data.UID))
                {
                    m_eventBytesList.Add(appointment.Save());
                    m_eventIds.Add(data.UID);
                }

                if (m_eventIds.Count > 1)
                {
                    m_operation = SR.GetString("DELETE_EVENTS");
                }
            }
            catch (Exception ex)
            {
                ErrorHandler.StackError(ex);
                throw;
            }
        }

        #endregion

        #region Undo

        /// <summary>
        /// Puts the recorded events back: an event still present but flagged as removed is shown
        /// again, a missing one is added.
        /// </summary>
        public override void Undo()
        {
            foreach (byte[] eventBytes in m_eventBytesList)
            {
                try
                {
                    Appointment undoAppointment = Appointment.FromBytes(eventBytes);

                    if (undoAppointment.Tag is SerializableEventData)
                    {
                        Appointment appointment = Utilities.GetAppointmentFromId(
                            Utilities.GetEventData(undoAppointment).UID);
                        // An occurrence shares its series' id: its removed variance is found by its original start.
                        if (appointment != null && appointment.Recurrence != null && undoAppointment.Recurrence == null)
                            foreach (Appointment variance in appointment.Recurrence.Variances)
                                if (variance.OriginalStartDateTime == undoAppointment.OriginalStartDateTime)
                                    appointment = variance;

                        if (appointment != null)
                        {
                            appointment.IsRemoved = false;
                            appointment.Visible = true;
                        }
                        else
                        {
                            // The calendar is given by its key; a recurring one needs its owner when added.
                            if (!string.IsNullOrEmpty(undoAppointment.OwnerKey) && Utilities.CalendarInfo.Owners.Exists(undoAppointment.OwnerKey))
                                undoAppointment.Owner = Utilities.CalendarInfo.Owners[undoAppointment.OwnerKey];
                            Utilities.CalendarInfo.Appointments.Add(undoAppointment);
                        }
                    }
                }
                catch (Exception ex)
                {
                    // One event that cannot be restored does not stop the others.
                    ErrorHandler.StackError(ex);
                }
            }
        }

        #endregion
    }
    #endregion
}
