// Stand-in for the missing rest of the control library: arguments of the event raised before the selected appointments change.
namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>Arguments of the event raised before the selected appointments change.</summary>
	public class BeforeSelectedAppointmentsEventArgs : System.ComponentModel.CancelEventArgs
	{
		private SelectedAppointmentsCollection mNewSelectedAppointments;

		/// <summary>Creates the arguments.</summary>
		public BeforeSelectedAppointmentsEventArgs( SelectedAppointmentsCollection newSelectedAppointments )
		{
			this.mNewSelectedAppointments = newSelectedAppointments;
		}

		/// <summary>The NewSelectedAppointments.</summary>
		public SelectedAppointmentsCollection NewSelectedAppointments
		{
			get { return this.mNewSelectedAppointments; }
			set { this.mNewSelectedAppointments = value; }
		}
	}
}
