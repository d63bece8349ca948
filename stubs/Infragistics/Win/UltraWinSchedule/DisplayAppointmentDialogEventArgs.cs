// Stand-in for the missing rest of the control library: arguments of the event raised before the appointment dialog is shown.
namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>Arguments of the event raised before the appointment dialog is shown.</summary>
	public class DisplayAppointmentDialogEventArgs : CancelableAppointmentEventArgs
	{
		private bool isExistingAppointment;
		private RecurrenceEditType recurrenceEditType = RecurrenceEditType.None;

		/// <summary>Creates the arguments.</summary>
		public DisplayAppointmentDialogEventArgs( Appointment appointment, bool isExistingAppointment ) : base( appointment )
		{
			this.isExistingAppointment = isExistingAppointment;
		}

		/// <summary>Whether the appointment already was in the calendar info.</summary>
		public bool IsExistingAppointment
		{
			get { return this.isExistingAppointment; }
		}

		/// <summary>For an occurrence: whether the occurrence or the series is opened (None: ask the user).</summary>
		public RecurrenceEditType RecurrenceEditType
		{
			get { return this.recurrenceEditType; }
			set { this.recurrenceEditType = value; }
		}
	}
}
