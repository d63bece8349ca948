using System;
using Infragistics.Win.UltraWinSchedule;

namespace Pribedex.Applications.Selmezo
{
    /// <summary>
    /// Data of the event raised when an e-mail or text reminder about an item has been sent.
    /// </summary>
    public class ReminderSentEventArgs : EventArgs
    {
        /// <summary>
        /// Initializes a new instance for the item the reminder was about.
        /// </summary>
        public ReminderSentEventArgs(Appointment appointment)
        {
            this.Appointment = appointment;
        }

        /// <summary>
        /// Gets the item the reminder was about; null when not known.
        /// </summary>
        public Appointment Appointment { get; private set; }
    }
}
