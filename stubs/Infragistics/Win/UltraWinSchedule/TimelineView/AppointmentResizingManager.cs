// Stand-in for the missing rest of the control library: the resizing of an appointment in a timeline view by dragging its start or end.
using System;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UIActionNotification;
using Infragistics.Win.UltraWinSchedule.TimelineView.UIActionNotification;

namespace Infragistics.Win.UltraWinSchedule.TimelineView
{
	/// <summary>
	/// The resizing of an appointment in a timeline view by dragging its start or end: each phase
	/// raises AppointmentResizing (cancelable); while moving the appointment follows the mouse,
	/// at the end AppointmentResized is raised, and a canceled resize puts the old times back.
	/// </summary>
	internal class AppointmentResizingManager : IDisposable
	{
		private readonly UltraTimelineView control;
		private AppointmentUIElement element;
		private Appointment appointment;
		private AppointmentResizeType resizeType;
		private DateTime initialDate;
		private DateTime originalStart;
		private DateTime originalEnd;
		private bool isResizing;

		/// <summary>Creates the manager of a timeline view.</summary>
		internal AppointmentResizingManager( UltraTimelineView control )
		{
			this.control = control;
		}

		/// <summary>Whether a resize is under way.</summary>
		internal bool IsResizing { get { return this.isResizing; } }

		/// <summary>Starts resizing an appointment element's start or end; false when resizing is not allowed.</summary>
		internal bool StartResize( AppointmentUIElement element, DateTime initialDate, AppointmentResizeType resizeType )
		{
			Appointment appointment = element != null ? element.Appointment : null;
			if ( appointment == null || this.isResizing || !this.control.AllowAppointmentResize || appointment.LockedResolved )
				return false;
			this.element = element;
			this.appointment = appointment;
			this.resizeType = resizeType;
			this.initialDate = initialDate;
			this.originalStart = appointment.StartDateTime;
			this.originalEnd = appointment.EndDateTime;
			this.isResizing = true;
			return true;
		}

		/// <summary>Handles one phase of the resize; false when a handler cancels.</summary>
		internal bool AppointmentResizingHelper( AppointmentUIElement element, TimelineViewAdjustableElementResizingPhase phase, UIAction action, DateTime newDate )
		{
			if ( !this.isResizing || this.appointment == null )
				return false;

			AppointmentResizePhase resizePhase = phase == TimelineViewAdjustableElementResizingPhase.Beginning ? AppointmentResizePhase.Beginning
				: phase == TimelineViewAdjustableElementResizingPhase.Continuing ? AppointmentResizePhase.Moving
				: AppointmentResizePhase.Ending;

			if ( phase == TimelineViewAdjustableElementResizingPhase.Canceling )
			{
				this.EndResize( true );
				return false;
			}

			AppointmentResizingEventArgs e = new AppointmentResizingEventArgs( resizePhase, this.appointment, this.resizeType, this.initialDate, newDate );
			this.control.FireEvent( ControlWithActivityBaseEventIds.AppointmentResizing, e );
			if ( e.Cancel )
			{
				this.EndResize( true );
				return false;
			}
			this.control.SelectOnAppointmentResizingHelper( this.appointment, e.SelectionAction );

			if ( phase == TimelineViewAdjustableElementResizingPhase.Continuing )
			{
				if ( this.resizeType == AppointmentResizeType.AdjustStartDateTime )
				{
					if ( newDate < this.appointment.EndDateTime )
						this.appointment.StartDateTime = newDate;
				}
				else if ( newDate > this.appointment.StartDateTime )
					this.appointment.EndDateTime = newDate;
				this.control.UIElement.DirtyChildElements( true );
			}
			else if ( phase == TimelineViewAdjustableElementResizingPhase.Ending )
			{
				Appointment appointment = this.appointment;
				this.isResizing = false;
				this.element = null;
				this.appointment = null;
				if ( appointment.StartDateTime != this.originalStart || appointment.EndDateTime != this.originalEnd )
					this.control.FireEvent( ControlWithActivityBaseEventIds.AppointmentResized, new AppointmentResizedEventArgs( appointment, this.resizeType ) );
			}
			return true;
		}

		/// <summary>Scrolls the view when the mouse is near its left or right edge.</summary>
		internal void DoDragScrollIfNeeded()
		{
			if ( !this.isResizing )
				return;
			Point mouse = this.control.PointToClient( Control.MousePosition );
			Rectangle client = this.control.ClientRectangle;
			const int zone = 10;
			if ( mouse.X < client.Left + zone )
				this.control.ScrollManager.ProcessDragScroll( Orientation.Horizontal, mouse.X - ( client.Left + zone ) );
			else if ( mouse.X > client.Right - zone )
				this.control.ScrollManager.ProcessDragScroll( Orientation.Horizontal, mouse.X - ( client.Right - zone ) );
		}

		/// <summary>Ends the resize; a canceled one puts the old times back.</summary>
		internal void EndResize( bool canceled )
		{
			if ( !this.isResizing )
				return;
			if ( canceled && this.appointment != null )
			{
				this.appointment.StartDateTime = this.originalStart;
				this.appointment.EndDateTime = this.originalEnd;
			}
			this.isResizing = false;
			this.element = null;
			this.appointment = null;
			if ( this.control.UIElement != null )
				this.control.UIElement.DirtyChildElements( true );
		}

		/// <summary>Cancels a resize under way.</summary>
		public void Dispose()
		{
			this.EndResize( true );
		}
	}
}
