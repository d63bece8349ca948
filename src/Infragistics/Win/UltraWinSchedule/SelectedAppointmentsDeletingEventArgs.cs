using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms;

using Infragistics.Win;
using Infragistics.Win.Layout;
using Infragistics.Shared;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>
	/// Event arguments for the SelectedAppointmentsDeleting event.
	/// </summary>
    public class SelectedAppointmentsDeletingEventArgs : CancelEventArgs
    {
        /// <summary>
        /// Held as passed and exposed only through a read-only wrapper, so handlers cannot change
        /// the selection.
        /// </summary>
        private SelectedAppointmentsCollection selectedAppointments = null;
        private ReadOnlyAppointmentsCollection selectedAppointments_ReadOnly = null;
        private bool displayPrompt = false;
        private string message = null;

		/// <summary>
		/// Creates an instance of this SelectedAppointmentsDeletingEventArgs object.
		/// </summary>
		/// <param name="selectedAppointments">The selected appointments collection.</param>
		/// <param name="displayPrompt">Indicates whether to display the default elete confirmation prompt.</param>
        public SelectedAppointmentsDeletingEventArgs(SelectedAppointmentsCollection selectedAppointments, bool displayPrompt)
        {
            this.selectedAppointments = selectedAppointments;
            this.displayPrompt = displayPrompt;
        }

		/// <summary>
		/// Gets a list of the selected appointments.
		/// </summary>
        public ReadOnlyAppointmentsCollection SelectedAppointments
        {
            get
            {
                // The wrapper is built on first access and reused, so repeated reads return the
                // same instance.
                if (selectedAppointments_ReadOnly == null)
                    selectedAppointments_ReadOnly = ReadOnlyAppointmentsCollection.FromSelectedAppointmentsCollection(selectedAppointments);

                return selectedAppointments_ReadOnly;
            }
        }

		/// <summary>
		/// Gets or sets whether the default delete confirmation prompt is to be displayed.
		/// </summary>
        public bool DisplayPrompt
        {
            get
            {
                return displayPrompt;
            }
            set
            {
                this.displayPrompt = value;
            }
        }

		/// <summary>
		/// Gets or sets the default confirmation prompt text.
		/// </summary>
		public string Message
		{
			get
			{
				// Null is reported as an empty string so handlers never see null, while the field
				// itself keeps null to mean "use the default text".
				if (message != null)
					return message;
				else
					return string.Empty;
			}
			set
			{
				this.message = value;
			}
		}

		/// <summary>
		/// For internal use
		/// </summary>
		internal string MessageResolved
		{
			get
			{
				// Unlike Message, null here falls back to the localized default prompt, which is
				// the text actually shown.
				if (message != null)
					return message;
				else
					return SR.GetString("SelectedAppointmentsDeletingEventArgs_Default_Message_Text");
			}
		}

	}

}
