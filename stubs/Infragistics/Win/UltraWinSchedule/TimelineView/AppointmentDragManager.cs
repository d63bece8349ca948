// Stand-in for the missing rest of the control library: the dragging of the selected appointments of a timeline view to another time or owner.
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UIActionNotification;

namespace Infragistics.Win.UltraWinSchedule.TimelineView
{
	/// <summary>
	/// The dragging of the selected appointments of a timeline view: each phase raises
	/// AppointmentsDragging (cancelable); while moving the appointments follow the mouse by the
	/// time (and owner) moved; at the end AppointmentsDragDrop is raised, and a canceled drag puts
	/// the appointments back.
	/// </summary>
	internal class AppointmentDragManager : IDisposable
	{
		private readonly UltraTimelineView control;
		private bool isDragging;
		private List<Appointment> appointments;
		private Dictionary<Appointment, DateTime> originalStarts;
		private Dictionary<Appointment, Owner> originalOwners;
		private DateTime initialDateTime;
		private Owner initialOwner;
		private DateTime lastDateTime;
		private Owner lastOwner;

		/// <summary>Creates the manager of a timeline view.</summary>
		internal AppointmentDragManager( UltraTimelineView control )
		{
			this.control = control;
		}

		/// <summary>Whether a drag is under way.</summary>
		internal bool IsDragging { get { return this.isDragging; } }

		/// <summary>The time the mouse was last over.</summary>
		internal DateTime LastDateTime { get { return this.lastDateTime; } }

		/// <summary>The owner the mouse was last over.</summary>
		internal Owner LastOwner { get { return this.lastOwner; } }

		/// <summary>Starts dragging the selected appointments from a time (and owner); false when none can move.</summary>
		internal bool StartDrag( SelectedAppointmentsCollection selected, Owner initialOwner, DateTime initialDateTime )
		{
			if ( this.isDragging || selected == null || selected.Count == 0 )
				return false;
			this.appointments = new List<Appointment>();
			this.originalStarts = new Dictionary<Appointment, DateTime>();
			this.originalOwners = new Dictionary<Appointment, Owner>();
			foreach ( Appointment appointment in selected )
			{
				if ( appointment == null || appointment.LockedResolved )
					continue;
				this.appointments.Add( appointment );
				this.originalStarts[ appointment ] = appointment.StartDateTime;
				this.originalOwners[ appointment ] = appointment.Owner;
			}
			if ( this.appointments.Count == 0 )
				return false;
			this.initialDateTime = this.lastDateTime = initialDateTime;
			this.initialOwner = this.lastOwner = initialOwner;
			this.isDragging = true;
			return true;
		}

		/// <summary>Handles one phase of the drag; false when a handler cancels.</summary>
		internal bool AppointmentsDraggingHelper( AppointmentDragPhase phase, UIAction action, DateTime newDateTime, Owner newOwner )
		{
			if ( !this.isDragging )
				return false;

			ReadOnlyAppointmentsCollection list = ReadOnlyAppointmentsCollection.FromList( this.appointments );
			AppointmentsDraggingEventArgs e = new AppointmentsDraggingEventArgs( phase, list, this.initialDateTime, newDateTime, this.initialOwner, newOwner, Control.ModifierKeys );
			this.control.FireEvent( ControlWithActivityBaseEventIds.AppointmentsDragging, e );
			if ( e.Cancel )
			{
				this.EndDrag( true );
				return false;
			}

			this.lastDateTime = newDateTime;
			this.lastOwner = newOwner;

			if ( phase == AppointmentDragPhase.Moving || phase == AppointmentDragPhase.Ending )
			{
				TimeSpan delta = newDateTime.Subtract( this.initialDateTime );
				bool changeOwner = e.AllowOwnerChange && newOwner != null && newOwner != this.initialOwner;
				foreach ( Appointment appointment in this.appointments )
				{
					TimeSpan duration = appointment.EndDateTime.Subtract( appointment.StartDateTime );
					SetTimes( appointment, this.originalStarts[ appointment ].Add( delta ), duration );
					if ( changeOwner )
						appointment.Owner = newOwner;
				}
				this.control.UIElement.DirtyChildElements( true );
			}

			if ( phase == AppointmentDragPhase.Ending )
			{
				this.isDragging = false;
				AppointmentsDragDropEventArgs drop = new AppointmentsDragDropEventArgs( list, null, this.initialOwner, newOwner, false );
				this.control.FireEvent( ControlWithActivityBaseEventIds.AppointmentsDragDrop, drop );
				this.Clear();
			}
			return true;
		}

		/// <summary>Ends the drag; a canceled one puts the appointments back.</summary>
		internal void EndDrag( bool canceled )
		{
			if ( !this.isDragging )
				return;
			if ( canceled && this.appointments != null )
			{
				foreach ( Appointment appointment in this.appointments )
				{
					TimeSpan duration = appointment.EndDateTime.Subtract( appointment.StartDateTime );
					SetTimes( appointment, this.originalStarts[ appointment ], duration );
					if ( appointment.Owner != this.originalOwners[ appointment ] )
						appointment.Owner = this.originalOwners[ appointment ];
				}
			}
			this.isDragging = false;
			this.Clear();
			if ( this.control.UIElement != null )
				this.control.UIElement.DirtyChildElements( true );
		}

		private static void SetTimes( Appointment appointment, DateTime start, TimeSpan duration )
		{
			if ( start >= appointment.EndDateTime )
			{
				appointment.EndDateTime = start.Add( duration );
				appointment.StartDateTime = start;
			}
			else
			{
				appointment.StartDateTime = start;
				appointment.EndDateTime = start.Add( duration );
			}
		}

		private void Clear()
		{
			this.appointments = null;
			this.originalStarts = null;
			this.originalOwners = null;
		}

		/// <summary>Cancels a drag under way.</summary>
		public void Dispose()
		{
			this.EndDrag( true );
		}
	}
}
