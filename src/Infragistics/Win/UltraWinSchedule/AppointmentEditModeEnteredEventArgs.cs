using System.Drawing.Design;
using System.Windows.Forms;

using Infragistics.Win;
using Infragistics.Win.Layout;
using Infragistics.Shared;

namespace Infragistics.Win.UltraWinSchedule
{
    /// <summary>
    /// Event arguments for the AppointmentEditModeEntered event.
    /// </summary>
    public class AppointmentEditModeEnteredEventArgs : AppointmentEventArgs
    {
        /// <summary>
        /// Creates a new instance of this event args class.
        /// </summary>
        /// <param name="appointment"></param>
        public AppointmentEditModeEnteredEventArgs(Appointment appointment) : base(appointment) {}
    }
}
