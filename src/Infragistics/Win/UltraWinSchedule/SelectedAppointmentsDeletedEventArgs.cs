using System;
using System.Drawing.Design;
using System.Windows.Forms;

using Infragistics.Win;
using Infragistics.Win.Layout;
using Infragistics.Shared;

namespace Infragistics.Win.UltraWinSchedule
{
    /// <summary>
    /// Event arguments for the SelectedAppointmentsDeleted event.
    /// </summary>
    public class SelectedAppointmentsDeletedEventArgs : EventArgs
    {
        /// <summary>
        /// Creates a new instance of this event args class.
        /// </summary>
        public SelectedAppointmentsDeletedEventArgs() { }
    }
}
