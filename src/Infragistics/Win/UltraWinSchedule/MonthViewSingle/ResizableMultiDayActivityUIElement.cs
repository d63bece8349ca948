using System;
using System.Drawing;
using System.Windows.Forms;


namespace Infragistics.Win.UltraWinSchedule.MonthViewSingle
{
	/// <summary>
	/// A <see cref="AdjustableUIElement"/> that represents a multi-day activity within an Ultra Month View Single control.
	/// </summary>
	public class ResizableMultiDayActivityUIElement : AdjustableUIElement
	{
		#region Member Variables

		/// <summary>
		/// Set once per mouse-down: a press in the left band sets IsLeftResize, any other
		/// adjustable press counts as a right resize.
		/// </summary>
		private bool isRightResize;
		private bool isLeftResize;
		/// <summary>
		/// Non-null only while a resize is in progress; every mouse handler below tests this to
		/// tell a resize from an ordinary click.
		/// </summary>
		private ActivityDragInfo dragInfo;

		/// <summary>
		/// Half-width of each grab band. The band spans this many pixels on each side of the edge,
		/// so 3 gives a 6-pixel strip centred on the border.
		/// </summary>
		private static int resizeRectWidth = 3;

		#endregion // Member Variables

		#region Constructor

		/// <summary>
		/// Initializes a new instance of the <see cref="ResizableMultiDayActivityUIElement"/> class.
		/// </summary>
		/// <param name="parent">The parent element for the new element.</param>
		public ResizableMultiDayActivityUIElement(UIElement parent)
			: base(parent, true, false)
		{
		}

		#endregion // Constructor

		#region Base class overrides

		#region PointInAdjustableArea

		/// <summary>
		/// Returns a boolean indicating if the specified point is contained within the adjustable area of this UI element. This method does not check to see if this UI element also contains the point.
		/// </summary>
		/// <param name="point">Point (in pixels) relative to the Control's upper-left corner (0,0).</param>
		/// <returns>Returns true if the specified point is along the border of this UI element and can be used to move and/or resize this UI element.</returns>
		public override bool PointInAdjustableArea(Point point)
		{	
			return this.PointInLeftAdjustableArea(point) || this.PointInRightAdjustableArea(point);
		}

		/// <summary>
		/// Returns a boolean indicating if the specified point is within this element's adjustable area on the element's left edge.
		/// </summary>
		/// <param name="point">The point to check</param>
		/// <returns>Returns true if the point is withing the adjustable area on the element's left.</returns>
		protected bool PointInLeftAdjustableArea(Point point)
		{
			// The band straddles the left edge: with Rect.X = 100 it covers x 97 to 102, so a
			// press just outside the element still counts.
			Rectangle r = this.Rect;
			int offset = resizeRectWidth;
			r.Offset(offset * -1, 0);
			r.Width = offset * 2;
			return r.Contains(point);
		}

		/// <summary>
		/// Returns a boolean indicating if the specified point is within this element's adjustable area on the element's right edge.
		/// </summary>
		/// <param name="point">The point to check</param>
		/// <returns>Returns true if the point is withing the adjustable area on the element's right.</returns>
		protected bool PointInRightAdjustableArea( Point point )
		{
			Rectangle r = this.Rect;
			int offset = resizeRectWidth;
			// Mirrors the left band around Right: with Right = 200 it covers x 197 to 202.
			r.X = r.Right - offset;
			r.Width = offset * 2;
			return r.Contains(point);
		}
		#endregion //PointInAdjustableArea

		#region GetAdjustableCursor

		/// <summary>
		/// Returns the appropriate cursor given the point where the mouse moved when the mouse is within the adjustable area of this element. 
		/// </summary>
		/// <param name="point">Point (in pixels) relative to the Control's upper-left corner (0,0).</param>
		/// <returns>The appropriate cursor to use with the specified point.</returns>
		public override Cursor GetAdjustableCursor(Point point)
		{
			// Both edges resize horizontally only, so the cursor does not depend on the point.
			return Cursors.SizeWE;
		}
		#endregion //GetAdjustableCursor	
		
		#endregion // Base class overrides
		
		#region Properties

		#region IsRightResize

		/// <summary>
		/// When true, this instance represents a right resize.
		/// </summary>
		public bool IsRightResize
		{
			get { return this.isRightResize; }
			set { this.isRightResize = value; }
		}

		#endregion // IsRightResize

		#region IsLeftResize

		/// <summary>
		/// When true, this instance represents a left resize.
		/// </summary>
		public bool IsLeftResize
		{
			get { return this.isLeftResize; }
			set { this.isLeftResize = value; }
		}

		#endregion // IsLeftResize

		#endregion // Properties

		#region Methods

		#region OnMouseDown

		/// <summary>
		/// Overridden. Delegatees mouse down notifications from the control to this UIElement so it can respond directly.
		/// </summary>
		/// <param name="args">A <see cref="MouseEventArgs"/> that contains the event data.</param>
		/// <param name="adjustableArea">True if the mouse is currently over an adjustable area of this element.</param>
		/// <param name="captureMouseForElement">A reference to the UIElement object that is capturing the mouse for the current
		/// operation.</param>
		/// <returns> If this method captures the Mouse it should return true so that other UIElements will not be notified
		/// of the MouseDown.</returns>
		protected override bool OnMouseDown(MouseEventArgs args, bool adjustableArea, ref UIElement captureMouseForElement)
		{
			UltraMonthViewSingleBase monthView = this.Control as UltraMonthViewSingleBase;

			if (monthView == null)
				return base.OnMouseDown(args, adjustableArea, ref captureMouseForElement);

			// A resize is not started unless the control has or takes focus; if focus is refused,
			// the press falls through to the base handling.
			if (!monthView.Focused && !monthView.Focus())
				return base.OnMouseDown(args, adjustableArea, ref captureMouseForElement);

			Appointment appointment = this.GetContext(typeof(Appointment)) as Appointment;

			if (adjustableArea && monthView.EditorInfoProvider.IsActivityInEditMode(appointment))
			{
				// The inline editor must close before a resize begins. If it stays open, for
				// example because the edit was not committed, the press is swallowed and nothing
				// is captured.
				monthView.EditorInfoProvider.ExitEditMode(false, true);
				if (monthView.EditorInfoProvider.IsInEditMode)
					return false;
			}

			if (args.Button == MouseButtons.Left && adjustableArea)
			{
				Point point = new Point(args.X, args.Y);

				DateTime? dragDate = monthView.DateTimeFromPoint(point);

				// A point that maps to no date cannot anchor a resize, so the press is passed on
				// instead.
				if (!dragDate.HasValue)
					return base.OnMouseDown(args, adjustableArea, ref captureMouseForElement);

				DateTime nonNullableDragDate = dragDate.Value;

				// Capture is claimed before the Beginning event fires, so a cancel from a handler
				// has a capture to release.
				captureMouseForElement = this;
				monthView.IsResizingActivity = true;

				this.IsLeftResize = this.PointInLeftAdjustableArea(point);
				this.IsRightResize = !this.IsLeftResize;
				this.dragInfo = new ActivityDragInfo(monthView);
				// The original start and end are kept so a cancel, a capture loss or an Ending
				// cancel can restore the appointment exactly.
				this.dragInfo.StartDragDate = nonNullableDragDate;
				this.dragInfo.LastDragDate = nonNullableDragDate;
				this.dragInfo.StartDateTime = appointment.StartDateTime;
				this.dragInfo.EndDateTime = appointment.EndDateTime;
					
				// For the Beginning phase the old and new values are the same, because the edge
				// has not moved yet.
				DateTime dateTime = this.IsLeftResize ? this.dragInfo.StartDateTime : this.dragInfo.EndDateTime;

				// call AppointmentResizing event
				AppointmentResizeSelectionAction action = AppointmentResizeSelectionAction.PreserveExistingSelection;
				AppointmentResizingEventArgs resizingArgs = new AppointmentResizingEventArgs(AppointmentResizePhase.Beginning, appointment, this.IsLeftResize ? AppointmentResizeType.ResizeStartDateTime : AppointmentResizeType.ResizeEndDateTime, dateTime, dateTime);
				monthView.FireEvent(ControlWithActivityBaseEventIds.AppointmentResizing, resizingArgs);

				// store the selection action
				action = resizingArgs.SelectionAction;

				// Forward the selection action to the helper logic
				// to select/unselect the activity if needed.
				monthView.SelectOnAppointmentResizingHelper(appointment, action);

				if (resizingArgs.Cancel)
				{
					// Clearing the out reference stops the caller from capturing for this element
					// after the cancel.
					captureMouseForElement = null;
					this.TerminateResizeOperation(true, true);
					return true;
				}

				// Returns true whether or not handlers let the resize go on, so no other element
				// reacts to this press.
				return true;
			}

			return base.OnMouseDown(args, adjustableArea, ref captureMouseForElement);
		}

		#endregion // OnMouseDown

		#region OnMouseMove

		/// <summary>
		/// Overridden. Delegatees mouse move notifications from the control to this UIElement so it can respond (when it has captured the mouse).
		/// </summary>
		/// <param name="args">A <see cref="MouseEventArgs"/> that contains the event data.</param>
		protected override void OnMouseMove(MouseEventArgs args)
		{
			if (this.dragInfo != null)
			{
				UltraMonthViewSingleBase monthView = this.Control as UltraMonthViewSingleBase;
				Appointment appt = this.GetContext(typeof(Appointment)) as Appointment;
				
				Point point = new Point(args.X, args.Y);

				// Outside any date cell the move is ignored and the appointment keeps its last
				// valid size.
				DateTime? dragDate = monthView.DateTimeFromPoint(point);

				if (!dragDate.HasValue)
					return;

				DateTime nonNullableDate = dragDate.Value;

				#region Do Not Drag Past Owner

				// We only want to move the appointment within its own owner.
				if ((monthView.IsAppointmentGroupingInEffect ?
					monthView.OwnerFromPoint(point) :
					appt.Owner) != appt.Owner)
					return;

				#endregion //Do Not Drag Past Owner

				// Work is done only when the pointer crosses into a different day; moves within
				// one day are ignored.
				if (!DateTime.Equals(nonNullableDate, this.dragInfo.LastDragDate.Date))
				{
					this.dragInfo.MouseMovedSinceDragStart = true;

					// call AppointmentResizing event
					DateTime dateTime = this.IsLeftResize ? this.dragInfo.StartDateTime : this.dragInfo.EndDateTime;
					// The dragged edge keeps its original time of day and only its date changes:
					// 9:30 on the 3rd dragged onto the 5th becomes 9:30 on the 5th.
					DateTime newDateTime = nonNullableDate.Date.Add(dateTime.TimeOfDay);
					AppointmentResizingEventArgs resizingArgs = new AppointmentResizingEventArgs(AppointmentResizePhase.Moving, appt, this.IsLeftResize ? AppointmentResizeType.ResizeStartDateTime : AppointmentResizeType.ResizeEndDateTime, dateTime, newDateTime);
					monthView.FireEvent(ControlWithActivityBaseEventIds.AppointmentResizing, resizingArgs);
					if (resizingArgs.Cancel)
					{
						this.TerminateResizeOperation(true, true);
						return;
					}

					// The shift is measured from the last applied day, not from the start, so each
					// crossing adds only the difference. Going from the 5th to the 7th adds 2
					// days.
					TimeSpan deltaDateTime = nonNullableDate.Subtract(this.dragInfo.LastDragDate.Date);
					bool rangeApplied = false;

					if (this.IsRightResize)
					{
						DateTime endTime = appt.EndDateTime.Add(deltaDateTime);

						// The new range is applied only if it still covers at least one logical
						// day, so dragging one edge past the other is refused.
						if (monthView.CalendarInfo.DoesDateRangeIntersectWithAnyLogicalDay(appt.StartDateTime, endTime))
						{
							appt.EndDateTime = endTime;
							rangeApplied = true;
						}
					}
					else
					{
						DateTime startTime = appt.StartDateTime.Add(deltaDateTime);

						if (monthView.CalendarInfo.DoesDateRangeIntersectWithAnyLogicalDay(startTime, appt.EndDateTime))
						{
							appt.StartDateTime = startTime;
							rangeApplied = true;
						}
					}

					// LastDragDate moves forward only when the range was applied, so the next
					// shift is measured from the last applied day.
					if (rangeApplied)
						this.dragInfo.LastDragDate = nonNullableDate.Date;

					var controlUIElement = monthView.GetControlUIElement();
					// The layout is rebuilt right away, so the appointment is redrawn at its new
					// span while the drag is still going on.
					controlUIElement.DirtyChildElements();
					controlUIElement.VerifyChildElements();
				}
			}
		}

		#endregion // OnMouseMove

		#region OnMouseUp

		/// <summary>
		/// Overridden. Delegatees mouse up notifications from the control to this UIElement so it can respond.
		/// </summary>
		/// <param name="args">A <see cref="MouseEventArgs"/> that contains the event data.</param>
		/// <returns>A boolean indicating if this UIElement handled this notification.</returns>
		protected override bool OnMouseUp(MouseEventArgs args)
		{
			if (this.dragInfo != null)
			{
				// A press and release without crossing a day fires no Ending or Resized events.
				if (this.dragInfo.MouseMovedSinceDragStart)
				{
					UltraMonthViewSingleBase monthView = this.Control as UltraMonthViewSingleBase;
					Appointment appt = this.GetContext(typeof(Appointment)) as Appointment;
					
					// perform the resize
					if (monthView != null)
					{
						// call AppointmentResizing event
						DateTime dateTime = this.IsLeftResize ? this.dragInfo.StartDateTime : this.dragInfo.EndDateTime;
						// The proposed value is built from the last day the pointer reached, with
						// the edge's original time of day.
						DateTime newDateTime = this.dragInfo.LastDragDate.Date.Add(dateTime.TimeOfDay);
						AppointmentResizingEventArgs resizingArgs = new AppointmentResizingEventArgs(AppointmentResizePhase.Ending, appt, this.IsLeftResize ? AppointmentResizeType.ResizeStartDateTime : AppointmentResizeType.ResizeEndDateTime, dateTime, newDateTime);
						monthView.FireEvent(ControlWithActivityBaseEventIds.AppointmentResizing, resizingArgs);

						if (resizingArgs.Cancel)
						{
							// Cancelling in the Ending phase restores the original start and end,
							// even after the whole drag was shown live.
							this.TerminateResizeOperation(true, true);
							return true;
						}

						// call AppointmentResized event
						AppointmentResizeType resizeType = this.IsLeftResize ? AppointmentResizeType.ResizeStartDateTime : AppointmentResizeType.ResizeEndDateTime;
						AppointmentResizedEventArgs resizedArgs = new AppointmentResizedEventArgs(appt, resizeType);
						monthView.FireEvent(ControlWithActivityBaseEventIds.AppointmentResized, resizedArgs);

						if (resizedArgs.EnterEditMode)
							monthView.EnterEditMode(appt, typeof(ResizableMultiDayActivityUIElement));
					}
				}

				// clear the drag info
				this.TerminateResizeOperation(false, false);

				return true;

			}

			return base.OnMouseUp(args);
		}

		#endregion // OnMouseUp

		#region TerminateResizeOperation

		/// <summary>
		/// Cleans up after the resizing operation.
		/// </summary>
		/// <param name="cancel">If true the resizing operation will be cancelled.</param>
		/// <param name="terminateCapture">If true, the MouseCapture will be canceled if it's for this UIElement.</param>
		internal void TerminateResizeOperation(bool cancel, bool terminateCapture)
		{
			// Restores the saved range only if a drag is active, so calling this twice does not
			// undo a resize that already finished.
			if (cancel && this.dragInfo != null)
			{
				// revert to original dates
				Appointment appt = this.GetContext(typeof(Appointment)) as Appointment;

				appt.StartDateTime = this.dragInfo.StartDateTime;
				appt.EndDateTime = this.dragInfo.EndDateTime;
			}

			this.dragInfo = null;

			// reset
			UltraMonthViewSingleBase monthView = this.Control as UltraMonthViewSingleBase;				
			if (monthView != null)
				monthView.IsResizingActivity = false;

			if (terminateCapture)
				this.ControlElement.TerminateCapture();
		}

		#endregion // TerminateResizeOperation

		#region OnCaptureAborted

		/// <summary>
		/// Notifies the UIElement is previously captured the mouse and is no longer the owner.
		/// </summary>
		protected override void OnCaptureAborted()
		{
			base.OnCaptureAborted();

			// Losing capture in the middle of a drag reverts the appointment to its dates from
			// before the drag.
			this.TerminateResizeOperation(true, false);
		}

		#endregion // OnCaptureAborted

		#endregion // Methods			

	}
}
