// Stand-in for the missing rest of the control library: the grab handle drawn at the start or end of a selected timeline activity.
using System;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinSchedule.TimelineView
{
	/// <summary>
	/// The grab handle drawn at the start or end of a selected timeline activity: a small filled box
	/// beside the activity. Dragging it resizes the activity as dragging that edge of the activity does.
	/// </summary>
	public class ActivityGrabHandleUIElement : UIElement
	{
		private ActivityUIElementBase activityElement;

		/// <summary>Creates the grab handle of an activity element.</summary>
		public ActivityGrabHandleUIElement( UIElement parent, ActivityUIElementBase activityElement ) : base( parent )
		{
			this.Initialize( activityElement );
		}

		/// <summary>Sets the activity element again when the handle is reused.</summary>
		public void Initialize( ActivityUIElementBase activityElement )
		{
			this.activityElement = activityElement;
		}

		/// <summary>The activity element the handle belongs to.</summary>
		public ActivityUIElementBase ActivityElement { get { return this.activityElement; } }

		/// <summary>The rectangle of the handle left (start) or right (end) of an activity element.</summary>
		public static Rectangle GetBounds( ActivityUIElementBase activityElement, bool start, int width )
		{
			if ( activityElement == null || width <= 0 )
				return Rectangle.Empty;
			Rectangle rect = activityElement.Rect;
			return new Rectangle( start ? rect.Left - width : rect.Right, rect.Top, width, rect.Height );
		}

		/// <summary>The point on the activity's edge beside the handle, at the height of a point.</summary>
		private Point EdgePoint( int y )
		{
			Rectangle rect = this.activityElement.Rect;
			bool start = this.Rect.Left < rect.Left;
			return new Point( start ? rect.Left : rect.Right - 1, Math.Max( rect.Top, Math.Min( rect.Bottom - 1, y ) ) );
		}

		#region Resizing by the handle

		private AppointmentUIElement resizedElement;
		private bool resizingStart;
		private int offsetX;

		/// <summary>
		/// A press starts resizing the appointment's edge beside the handle, as a press on that
		/// edge does (AppointmentResizing, Beginning phase); the handle then has the mouse.
		/// </summary>
		protected override bool OnMouseDown( MouseEventArgs e, bool adjustableArea, ref UIElement captureMouseForElement )
		{
			AppointmentUIElement element = this.activityElement as AppointmentUIElement;
			UltraTimelineView view = this.Control as UltraTimelineView;
			if ( e.Button != MouseButtons.Left || element == null || element.Appointment == null || view == null )
				return base.OnMouseDown( e, adjustableArea, ref captureMouseForElement );
			Point edge = this.EdgePoint( e.Y );
			if ( !element.PointInAdjustableArea( edge ) )
				return base.OnMouseDown( e, adjustableArea, ref captureMouseForElement );

			bool start = edge.X == element.Rect.Left;
			Appointment appointment = element.Appointment;
			DateTime initialDate = start ? appointment.StartDateTime : appointment.EndDateTime;
			AppointmentResizingManager manager = view.AppointmentResizingManager;
			if ( !manager.StartResize( element, initialDate, start ? AppointmentResizeType.AdjustStartDateTime : AppointmentResizeType.AdjustEndDateTime ) )
				return base.OnMouseDown( e, adjustableArea, ref captureMouseForElement );
			if ( !manager.AppointmentResizingHelper( element, UIActionNotification.TimelineViewAdjustableElementResizingPhase.Beginning, Infragistics.Win.UIActionNotification.UIAction.LeftClickDown, initialDate ) )
				return true;

			this.resizedElement = element;
			this.resizingStart = start;
			// The mouse is taken as if it were on the edge, so the edge snaps as a dragged edge does.
			this.offsetX = e.X - edge.X;
			captureMouseForElement = this;
			return true;
		}

		/// <summary>
		/// The edge follows the mouse: a start to the start of the time slot under it, an end to
		/// that slot's end, keeping the view's minimum duration (AppointmentResizing, Moving phase).
		/// </summary>
		protected override void OnMouseMove( MouseEventArgs e )
		{
			UltraTimelineView view = this.Control as UltraTimelineView;
			ActivityAreaUIElement area = this.GetAncestor( typeof( ActivityAreaUIElement ) ) as ActivityAreaUIElement;
			if ( this.resizedElement == null || view == null || area == null || !view.AppointmentResizingManager.IsResizing )
				return;
			TimeSlotUIElement slot = area.GetNearestTimeSlotElement( new Point( e.X - this.offsetX, e.Y ) );
			Appointment appointment = this.resizedElement.Appointment;
			if ( slot == null || appointment == null )
				return;
			TimeSpan minimum = view.MinimumAppointmentResizeDurationResolved;
			DateTime newDate;
			if ( this.resizingStart )
			{
				newDate = slot.StartTime;
				if ( appointment.EndDateTime.Subtract( newDate ) < minimum )
					newDate = appointment.EndDateTime.Subtract( minimum );
			}
			else
			{
				newDate = ActivityBase.Ceiling( slot.EndTime );
				if ( newDate.Subtract( appointment.StartDateTime ) < minimum )
					newDate = appointment.StartDateTime.Add( minimum );
			}
			view.AppointmentResizingManager.DoDragScrollIfNeeded();
			view.AppointmentResizingManager.AppointmentResizingHelper( this.resizedElement, UIActionNotification.TimelineViewAdjustableElementResizingPhase.Continuing, Infragistics.Win.UIActionNotification.UIAction.MouseMove, newDate );
		}

		/// <summary>Ends the resize at the last edge (AppointmentResizing, Ending phase; AppointmentResized when the time changed).</summary>
		protected override bool OnMouseUp( MouseEventArgs e )
		{
			AppointmentUIElement element = this.resizedElement;
			UltraTimelineView view = this.Control as UltraTimelineView;
			if ( element == null || view == null )
				return base.OnMouseUp( e );
			this.OnMouseMove( e );
			this.resizedElement = null;
			Appointment appointment = element.Appointment;
			if ( appointment != null && view.AppointmentResizingManager.IsResizing )
				view.AppointmentResizingManager.AppointmentResizingHelper( element, UIActionNotification.TimelineViewAdjustableElementResizingPhase.Ending,
					Infragistics.Win.UIActionNotification.UIAction.LeftClickUp, this.resizingStart ? appointment.StartDateTime : appointment.EndDateTime );
			return true;
		}

		/// <summary>A lost mouse puts the old times back.</summary>
		protected override void OnCaptureAborted()
		{
			UltraTimelineView view = this.Control as UltraTimelineView;
			if ( this.resizedElement != null && view != null )
				view.AppointmentResizingManager.EndResize( true );
			this.resizedElement = null;
			base.OnCaptureAborted();
		}

		/// <summary>The sizing cursor of the activity's edge.</summary>
		public override Cursor Cursor
		{
			get
			{
				if ( this.activityElement == null || !this.activityElement.PointInAdjustableArea( this.EdgePoint( this.Rect.Top ) ) )
					return base.Cursor;
				return this.activityElement.GetAdjustableCursor( this.EdgePoint( this.Rect.Top ) );
			}
		}

		#endregion Resizing by the handle

		/// <summary>Draws the handle.</summary>
		protected override void DrawForeground( ref UIElementDrawParams drawParams )
		{
			Rectangle rect = this.Rect;
			if ( rect.Width <= 0 || rect.Height <= 0 )
				return;
			drawParams.Graphics.FillRectangle( SystemBrushes.ControlDark, rect );
		}
	}
}
