// Stand-in for the missing rest of the control library: arguments of the event raised while the user resizes an appointment.
using System;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>Arguments of the event raised while the user resizes an appointment.</summary>
	public class AppointmentResizingEventArgs : System.ComponentModel.CancelEventArgs
	{
		private AppointmentResizePhase mPhase;
		private Appointment mAppointment;
		private AppointmentResizeType mResizeType;
		private DateTime mInitialDateTime;
		private DateTime mNewDateTime;

		/// <summary>Creates the arguments.</summary>
		public AppointmentResizingEventArgs( AppointmentResizePhase phase, Appointment appointment, AppointmentResizeType resizeType, DateTime initialDateTime, DateTime newDateTime )
		{
			this.mPhase = phase;
			this.mAppointment = appointment;
			this.mResizeType = resizeType;
			this.mInitialDateTime = initialDateTime;
			this.mNewDateTime = newDateTime;
		}

		/// <summary>The Phase.</summary>
		public AppointmentResizePhase Phase
		{
			get { return this.mPhase; }
		}

		/// <summary>The Appointment.</summary>
		public Appointment Appointment
		{
			get { return this.mAppointment; }
		}

		/// <summary>The ResizeType.</summary>
		public AppointmentResizeType ResizeType
		{
			get { return this.mResizeType; }
		}

		/// <summary>The InitialDateTime.</summary>
		public DateTime InitialDateTime
		{
			get { return this.mInitialDateTime; }
		}

		/// <summary>The NewDateTime.</summary>
		public DateTime NewDateTime
		{
			get { return this.mNewDateTime; }
		}

		private AppointmentResizeSelectionAction selectionAction;

		/// <summary>What happens to the selection (set by handlers).</summary>
		public AppointmentResizeSelectionAction SelectionAction
		{
			get { return this.selectionAction; }
			set { this.selectionAction = value; }
		}
	}
}
