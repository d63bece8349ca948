#region Using directives

using System;
using Infragistics.Shared;
using Infragistics.Win.UltraWinSchedule;



#endregion // Using directives

namespace Infragistics.Win.UltraWinSchedule
{
    #region BeforeRecurringAppointmentDeleteEventArgs

    /// <summary>
    /// Arguments supplied when an appointment within a recurring series is about to be deleted (or when the series is about to be deleted).
    /// </summary>
    public class BeforeRecurringAppointmentDeletedEventArgs : CancelableAppointmentEventArgs
    {		

        #region Private Members

        private RecurrenceEditType recurrenceEditType;

        #endregion // Private Members

        #region Constructor

        /// <summary>
        /// Creates a new BeforeRecurringAppointmentDeletedEventArgs object.
        /// </summary>
        /// <param name="appointment">The appointment that is going to be deleted.</param>
        /// <param name="recurrenceEditType">
        /// If the specified <paramref name="appointment"/>
        /// is part of a recurring series, then this argument specifies how the appointment should be deleted.
        /// </param>
		public BeforeRecurringAppointmentDeletedEventArgs(Appointment appointment, RecurrenceEditType recurrenceEditType) : base(appointment)
		{
            // Only occurrences of a recurring series are accepted, so the Recurrence property
            // below can always reach a root through the appointment passed here.
            if (appointment == null || appointment.RecurringAppointmentRoot == null)
            {
                throw new Exception(SR.GetString("RecurrenceEditTypeDialog_Exception_InvalidAppointment"));
            }

            // The edit type is stored as given and handlers may change it before the deletion is
            // carried out.
            this.recurrenceEditType = recurrenceEditType;
		}

        #endregion // Constructor

        #region Properties

        #region RecurrenceEditType

        /// <summary>
        /// Gets or sets whether the recurring series is to be deleted, or just the specific appointment.
        /// </summary>
        public RecurrenceEditType RecurrenceEditType
        {
            get
            {
                return this.recurrenceEditType;
            }

            set
            {
                this.recurrenceEditType = value;
            }
        }

        #endregion // RecurrenceEditType

        #region Recurrence

        /// <summary>
        /// Returns the AppointmentRecurrence object for the appointment. The appointment must be part of a recurring series.
        /// </summary>
        public AppointmentRecurrence Recurrence
        {
            get
            {
                // Relies on the constructor check; if the appointment is later detached from its
                // root this throws a NullReferenceException.
                return this.Appointment.RecurringAppointmentRoot.Recurrence;
            }
        }
        #endregion // Recurrence

        #endregion // Properties

    } // BeforeRecurringAppointmentDeleteEventArgs
    #endregion BeforeRecurringAppointmentDeleteEventArgs

}
