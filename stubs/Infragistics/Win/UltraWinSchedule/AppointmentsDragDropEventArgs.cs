// Stand-in for the missing rest of the control library: arguments of the event raised when the user dropped dragged appointments.
using System;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>Arguments of the event raised when the user dropped dragged appointments.</summary>
	public class AppointmentsDragDropEventArgs : System.EventArgs
	{
		private ReadOnlyAppointmentsCollection mAppointments;
		private ReadOnlyAppointmentsCollection mCopiedAppointments;
		private Owner mInitialOwner;
		private Owner mNewOwner;
		private bool mIsCopy;

		/// <summary>Creates the arguments.</summary>
		public AppointmentsDragDropEventArgs( ReadOnlyAppointmentsCollection appointments, ReadOnlyAppointmentsCollection copiedAppointments, Owner initialOwner, Owner newOwner, bool isCopy )
		{
			this.mAppointments = appointments;
			this.mCopiedAppointments = copiedAppointments;
			this.mInitialOwner = initialOwner;
			this.mNewOwner = newOwner;
			this.mIsCopy = isCopy;
		}

		/// <summary>The Appointments.</summary>
		public ReadOnlyAppointmentsCollection Appointments
		{
			get { return this.mAppointments; }
		}

		/// <summary>The CopiedAppointments.</summary>
		public ReadOnlyAppointmentsCollection CopiedAppointments
		{
			get { return this.mCopiedAppointments; }
		}

		/// <summary>The InitialOwner.</summary>
		public Owner InitialOwner
		{
			get { return this.mInitialOwner; }
		}

		/// <summary>The NewOwner.</summary>
		public Owner NewOwner
		{
			get { return this.mNewOwner; }
		}

		/// <summary>The IsCopy.</summary>
		public bool IsCopy
		{
			get { return this.mIsCopy; }
		}

		/// <summary>Whether the selected appointments are cleared after the drop (Default: as the control decides).</summary>
		public Infragistics.Win.DefaultableBoolean ClearSelectedAppointments { get; set; }

		/// <summary>What the control does about the selection after the drop.</summary>
		internal Infragistics.Win.DefaultableBoolean ClearSelectedAppointmentsActual
		{
			get { return this.ClearSelectedAppointments; }
		}
	}
}
