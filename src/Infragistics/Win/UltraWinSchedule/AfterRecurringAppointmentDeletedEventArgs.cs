#region Using directives

using Infragistics.Shared;

#endregion // Using directives

namespace Infragistics.Win.UltraWinSchedule
{
    /// <summary>
    /// Arguments supplied when an appointment within a recurring series is deleted (or when the series is deleted).
    /// </summary>
    public class AfterRecurringAppointmentDeletedEventArgs : AppointmentEventArgs 
	{
        /// <summary>
        /// Both flags are captured at construction, because after deletion the appointment may no
        /// longer report what it was.
        /// </summary>
        bool isVariance, isRecurringAppointmentRoot;

        /// <summary>
        /// Creates a new AfterRecurringAppointmentDeletedEventArgs object.
        /// </summary>
		public AfterRecurringAppointmentDeletedEventArgs(Appointment appointment, bool isVariance, bool isRecurringAppointmentRoot) : base(appointment)
		{
            this.isVariance = isVariance;
            this.isRecurringAppointmentRoot = isRecurringAppointmentRoot;
		}

        /// <summary>
        /// True if the deleted <see cref="Appointment"/> was a variance in the recurring series.
        /// </summary>
        public bool IsVariance
        {
            get
            {
                return this.isVariance;
            }
        }

        /// <summary>
        /// True if the deleted Appointment was the recurring appointment root.
        /// </summary>
        public bool IsRecurringAppointmentRoot
        {
            get
            {
                return this.isRecurringAppointmentRoot;
            }
        }

        
    } // AfterRecurringAppointmentDeletedEventArgs


}
