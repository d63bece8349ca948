#region Using directives

using Infragistics.Shared;

#endregion // Using directives

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>
	/// Arguments supplied when the Recurrence dialog is about to be displayed and when the <see cref="Appointment.ShowRecurrenceDialog"/> method is invoked.
	/// </summary>
	public class DisplayAppointmentRecurrenceDialogEventArgs : CancelableAppointmentEventArgs
	{
		/// <summary>
		/// Defaults to true, so the single-argument constructor lets the dialog accept a pattern
		/// with no end date.
		/// </summary>
		private bool allowNoEndDate = true;

		#region Constructor

		///<summary>
		///Creates a new DisplayAppointmentRecurrenceDialogEventArgs object.
		///</summary>
		public DisplayAppointmentRecurrenceDialogEventArgs(Appointment appointment) : base(appointment)
		{
		}

		///<summary>
		///Creates a new DisplayAppointmentRecurrenceDialogEventArgs object.
		///</summary>
		public DisplayAppointmentRecurrenceDialogEventArgs(Appointment appointment, bool allowNoEndDate) :   base(appointment)
		{
			this.allowNoEndDate = allowNoEndDate;
		}

		#endregion // Constructor	

		#region Properties

		#region AllowNoEndDate

		/// <summary>
		/// Returns or sets whether the recurrence may be left without an end date.
		/// </summary>
		public bool AllowNoEndDate
		{
			get
			{
				return allowNoEndDate;
			}
			set
			{
				allowNoEndDate = value;
			}
		}

		#endregion //AllowNoEndDate

		#region IsExistingRecurrence

		/// <summary>
		/// Determines whether this is an existing recurring appointment or a new one.
		/// </summary>
		public bool IsExistingRecurrence
		{
			get
			{
				// A series root carries its own Recurrence and an occurrence carries a
				// RecurringAppointmentRoot; either one means the pattern already exists.
				return (this.Appointment.Recurrence != null ||
					this.Appointment.RecurringAppointmentRoot != null);
			}
		}

		#endregion // IsExistingRecurrence

		#endregion // Properties
	}
}
