using System.Drawing.Design;
using System.Windows.Forms;

using Infragistics.Win;
using Infragistics.Win.Layout;
using Infragistics.Shared;

namespace Infragistics.Win.UltraWinSchedule
{
    /// <summary>
    /// Event arguments for the BeforeAppointmentExitedEditMode event.
    /// </summary>
    public class AppointmentExitingEditModeEventArgs : CancelableAppointmentEventArgs
    {
        /// <summary>
        /// Defaults to keeping the edit; the constructor always overwrites all three fields, so
        /// these initial values only matter to a subclass that reads them before that.
        /// </summary>
        private bool applyChanges = true;
        private string oldValue = string.Empty;
        private string newValue = string.Empty;

        /// <summary>
        /// INTERNAL
        /// </summary>
        /// <param name="appointment"></param>
        /// <param name="oldValue"></param>
        /// <param name="newValue"></param>
        /// <param name="applyChanges"></param>
        public AppointmentExitingEditModeEventArgs( Appointment appointment, string oldValue, string newValue, bool applyChanges )
            : base( appointment )
        {
            // Both strings are stored as passed, so either may be null despite the empty-string
            // defaults above.
            this.oldValue = oldValue;
            this.newValue = newValue;
            this.applyChanges = applyChanges;
        }

        /// <summary>
        /// Gets the original Appointment.Text value of the appointment preceding edit mode.
        /// </summary>
        public string OldValue
        {
            get
            {
                return this.oldValue;
            }
        }

        /// <summary>
        ///  Gets or sets the new Appointment.Text value of the edited appointment.
        /// </summary>
        public string NewValue
        {
            get
            {
                return this.newValue;
            }
            set
            {
                // A handler can replace the text that will be written, independently of whether
                // ApplyChanges keeps it.
                this.newValue = value;
            }
        }

        /// <summary>
        /// Gets or sets a value determining whether changes will be kept on the edited appointment (otherwise those changes will be discarded).
        /// </summary>
        public bool ApplyChanges
        {
            get
            {
                return this.applyChanges;
            }
            set
            {
                // Setting this to false discards the edit even when NewValue was changed.
                this.applyChanges = value;
            }
        }

    }
}
