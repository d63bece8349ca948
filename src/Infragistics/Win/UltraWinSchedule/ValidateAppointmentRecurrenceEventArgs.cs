#region Using directives

using System;


#endregion // Using directives

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>
	/// Arguments supplied when the Recurrence dialog attempts to verify an edited recurrence pattern.
	/// </summary>
	public class ValidateAppointmentRecurrenceEventArgs : System.EventArgs
	{
		private AppointmentRecurrence	recurrence;
		private AppointmentRecurrence	originalRecurrence;
		/// <summary>
		/// Both flags default to true, so with no handler the edit is saved and the dialog closes.
		/// </summary>
		private bool					saveChanges		= true;
		private bool					closeDialog		= true;
		/// <summary>
		/// Starts empty rather than null, so readers can test the length without a null check.
		/// </summary>
		private string					message			= String.Empty;

		///<summary>
		///Creates a ValidateAppointmentRecurrenceEventArgs object.
		///</summary>
		///<param name="recurrence">The edited recurrence pattern.</param>
		///<param name="originalRecurrence">The original reccurrence pattern.</param>
		public ValidateAppointmentRecurrenceEventArgs( AppointmentRecurrence recurrence, AppointmentRecurrence originalRecurrence )
		{
			// Only the edited pattern is required; the original may be null, for example when a
			// new series is being created.
			if ( recurrence == null )
			{
				throw new ArgumentNullException( );
			}
			this.recurrence			= recurrence;
			this.originalRecurrence = originalRecurrence;
		}

		/// <summary>
		/// Returns or sets whether the changes to the recurrence pattern should be saved.
		/// </summary>
		public bool SaveChanges
		{
			get
			{
				return this.saveChanges;
			}
			set
			{
				this.saveChanges = value;
			}
		}

		/// <summary>
		/// Returns or sets whether the Edit Appointment dialog should be closed.
		/// </summary>
		public bool CloseDialog
		{
			get
			{
				return this.closeDialog;
			}
			set
			{
				this.closeDialog = value;
			}
		}

		/// <summary>
		/// Returns the original recurrence pattern.
		/// </summary>
		public AppointmentRecurrence OriginalRecurrence
		{
			get
			{
				return this.originalRecurrence;
			}
		}

		/// <summary>
		/// Returns the edited recurrence pattern.
		/// </summary>
		public AppointmentRecurrence Recurrence
		{
			get
			{
				return this.recurrence;
			}
		}

		/// <summary>
		/// Returns or sets a message to be displayed.
		/// </summary>
		public string Message
		{
			get
			{
				return this.message;
			}
			set
			{
				this.message = value;
			}
		}
	}
}
