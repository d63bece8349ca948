// Stand-in for the missing rest of the control library: arguments of the event raised while the user drags appointments.
using System;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>Arguments of the event raised while the user drags appointments.</summary>
	public class AppointmentsDraggingEventArgs : System.ComponentModel.CancelEventArgs
	{
		private AppointmentDragPhase mPhase;
		private ReadOnlyAppointmentsCollection mAppointments;
		private DateTime mInitialDateTime;
		private DateTime mNewDateTime;
		private Owner mInitialOwner;
		private Owner mNewOwner;
		private Keys mModifierKeys;

		/// <summary>Creates the arguments.</summary>
		public AppointmentsDraggingEventArgs( AppointmentDragPhase phase, ReadOnlyAppointmentsCollection appointments, DateTime initialDateTime, DateTime newDateTime, Owner initialOwner, Owner newOwner, Keys modifierKeys )
		{
			this.mPhase = phase;
			this.mAppointments = appointments;
			this.mInitialDateTime = initialDateTime;
			this.mNewDateTime = newDateTime;
			this.mInitialOwner = initialOwner;
			this.mNewOwner = newOwner;
			this.mModifierKeys = modifierKeys;
		}

		/// <summary>The Phase.</summary>
		public AppointmentDragPhase Phase
		{
			get { return this.mPhase; }
		}

		/// <summary>The Appointments.</summary>
		public ReadOnlyAppointmentsCollection Appointments
		{
			get { return this.mAppointments; }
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

		/// <summary>The ModifierKeys.</summary>
		public Keys ModifierKeys
		{
			get { return this.mModifierKeys; }
		}

		private bool allowCopy = true;
		private bool allowOwnerChange = true;

		/// <summary>Whether the drag may copy (Ctrl held).</summary>
		public bool AllowCopy
		{
			get { return this.allowCopy; }
			set { this.allowCopy = value; }
		}

		/// <summary>Whether the drag may move the appointments to another owner.</summary>
		public bool AllowOwnerChange
		{
			get { return this.allowOwnerChange; }
			set { this.allowOwnerChange = value; }
		}

		/// <summary>The cursor shown while copying (null: the control's own).</summary>
		public System.Windows.Forms.Cursor CopyCursor { get; set; }

		/// <summary>The cursor shown while moving (null: the control's own).</summary>
		public System.Windows.Forms.Cursor MoveCursor { get; set; }
	}
}
