using System.Drawing.Design;
using System.Windows.Forms;

using Infragistics.Win;
using Infragistics.Win.Layout;
using Infragistics.Shared;

namespace Infragistics.Win.UltraWinSchedule
{
    /// <summary>
    /// Event arguments for teh BeforeApointmentEnteredEditMode event.
    /// </summary>
    public class AppointmentEnteringEditModeEventArgs : CancelableAppointmentEventArgs
    {
        /// <summary>
        /// INTERNAL
        /// </summary>
        /// <param name="appointment"></param>
        public AppointmentEnteringEditModeEventArgs( Appointment appointment ) : base( appointment ) { }
    }
}
