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
	/// time (and owner) moved; at the end AppointmentsDragDrop is raised when they moved, and a
	/// canceled drag puts the appointments back.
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
			this.control.EmbeddableEditorManager.DropMouseUpEdit();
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
				// Only a drag that started in an owner's row goes to another owner's row; back in
				// its own row an appointment gets its own owner again.
				bool changeOwner = e.AllowOwnerChange && this.initialOwner != null && newOwner != null && newOwner != this.initialOwner;
				foreach ( Appointment appointment in this.appointments )
				{
					TimeSpan duration = appointment.EndDateTime.Subtract( appointment.StartDateTime );
					SetTimes( appointment, this.originalStarts[ appointment ].Add( delta ), duration );
					Owner owner = changeOwner ? newOwner : this.originalOwners[ appointment ];
					if ( appointment.Owner != owner )
						appointment.Owner = owner;
				}
				this.control.UIElement.DirtyChildElements( true );
			}

			if ( phase == AppointmentDragPhase.Ending )
			{
				this.isDragging = false;
				// A drop that leaves every appointment where it was raises no AppointmentsDragDrop.
				bool moved = false;
				foreach ( Appointment appointment in this.appointments )
					moved |= appointment.StartDateTime != this.originalStarts[ appointment ] || appointment.Owner != this.originalOwners[ appointment ];
				if ( moved )
				{
					AppointmentsDragDropEventArgs drop = new AppointmentsDragDropEventArgs( list, null, this.initialOwner, newOwner, false );
					this.control.FireEvent( ControlWithActivityBaseEventIds.AppointmentsDragDrop, drop );
				}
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
