using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;

using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.Layout;
using Infragistics.Win.UltraWinSchedule.DayView;
using Infragistics.Win.UltraWinEditors;






namespace Infragistics.Win.UltraWinSchedule
{
	#region UltraDayView control
	/// <summary>
	/// The UltraDayView is a specialized, resizable time slot control that represents the view activity of the day view.
	/// </summary>
	public partial class UltraDayView : ControlWithActivityBase,
		IUltraLicensedComponent, ISelectionManager, ISilentTextBoxOwner, IEmbeddableEditorOwner, IValidatorClient
	{
		#region ISelectionManager Interface

		/// <summary>
		/// Vertical auto-scroll applies only while time slots are being selected, appointments are
		/// being dragged, or an appointment is being resized. The trigger zones are bands one time
		/// slot tall at the top and bottom of the day area nearest the mouse.
		/// </summary>
		bool ISelectionManager.DoesDragNeedScrollVertical(Point MouseLoc, ref int nTimerInterval)
		{
			if ((timeSlotPivot != null && selectingTimeSlots) ||
				(appointmentDragData != null || this.AppointmentResizeData.Resizing))
			{
				DayAreaUIElement elemDayArea = this.DayAreaNearestPoint(MouseLoc);
				
				//define regions between which if the mouse moves, causes auto scroll.
				Rectangle rMoveToLastTimeSlot = this.ControlUIElement.RectInsideBorders;
				// The scroll bar column is left out, so hovering over the scroll bar itself never
				// starts auto-scrolling.
				rMoveToLastTimeSlot.Width -= this.ScrollBarWidth;

				rMoveToLastTimeSlot.Y = elemDayArea.RectInsideBorders.Y;
				rMoveToLastTimeSlot.Height = this.TimeSlotHeight;

				Rectangle rMoveToNextTimeSlot = this.ControlUIElement.RectInsideBorders;
				rMoveToNextTimeSlot.Width -= this.ScrollBarWidth;

				rMoveToNextTimeSlot.Y = elemDayArea.RectInsideBorders.Bottom - this.TimeSlotHeight;
				rMoveToNextTimeSlot.Height = this.TimeSlotHeight;

				// Scrolling is requested only when there are more time slots in that direction. At
				// the first or last slot the drag does not keep ticking the timer.
				if ((rMoveToLastTimeSlot.Contains(MouseLoc) && this.FirstVisibleTimeSlotIndex != 0)
					|| (rMoveToNextTimeSlot.Contains(MouseLoc) && this.LastVisibleTimeSlotIndex != this.TotalTimeSlots - 1))
				{
					// Vertical scrolling always uses a fixed interval, unlike the horizontal case.
					nTimerInterval = 10;
					return true;
				}
			}

			return false;
		}


        /// <summary>
        /// Sees if we should auto scroll the group when dragging near the edge of the ultradayview.
        /// If it is necerssary we set the nTimerInterval to a value to be used as the timer interval.
        /// 
        /// Importantly, this is only done if either the group scroll bar or clickable buttons are
        /// shown because only in this case we know the grouped items don't all fit in the dayview.
        /// </summary>
        /// <param name="MouseLoc"></param>
        /// <param name="nTimerInterval"></param>
        /// <returns></returns>
        bool ISelectionManager.DoesDragNeedScrollHorizontal(Point MouseLoc, ref int nTimerInterval)
        {
            // Horizontal scrolling moves between groups, so without grouping there is nothing to
            // scroll.
            if (this.GroupingStyle == DayViewGroupingStyle.NoGrouping)
                return false;

            // Groups only overflow the view when a column scroll bar or scroll buttons are needed.
            // Otherwise every group is already visible.
            if (this.NeedColumnGroupScrollBar == false && this.NeedGroupScrollButtons == false)
                return false;

            int nDeltaLeft = 0;
            int nDeltaRight = 0;

            // Only appointment drags scroll horizontally. Time slot selection never crosses into
            // another group.
            bool bResult = 
                this.appointmentDragData != null ?
                    this.IsInHorizontalDragScrollArea(MouseLoc, out nDeltaLeft, out nDeltaRight) :
                    false;

            if (bResult)
            {
                // Note: nDelta is the distance of the mouse between the left or right edge of the control
                // and the point when it will trigger autoscrolling. To compute the timer interval based
                // on how close to the edge the mouse is, we can inspect if left or right is non-zero.
                // The ternary hack simply does this.
                int nDelta = nDeltaLeft > 0 ? nDeltaLeft : nDeltaRight;
                int nScreenWidth = Screen.PrimaryScreen.WorkingArea.Width;
                // The timer interval comes from how deep the mouse is inside the edge band,
                // relative to the primary screen width, and 50 and 500 are passed as the bounds.
                nTimerInterval = Utilities.DragScrollTimerIntervalFromDelta(nDelta, nScreenWidth,
                    50, 500);
            }

            return bResult;
        }

        /// <summary>
        /// Returns true if cursorPos is in the area when drag scrolling needs to start either
        /// to the left or right.
        /// </summary>
        /// <param name="cursorPos"></param>
        /// <returns>False when cursorPos doesn't result in autoscrolling being enabled/needed.</returns>
        private bool IsInHorizontalDragScrollArea(Point cursorPos, out int left, out int right)
        {
            left = 0; right = 0;

            // get the area of the control - not including the borders and minus the time slot
            // descriptor metrics.
            Rectangle rect = this.UIElement.RectInsideBorders;
            
            // The time slot descriptor column on the left is excluded, so the left band starts
            // where the day columns begin.
            int containerWidth = this.TimeSlotDescriptorAreaMetrics.ContainerWidth;
            rect.X += containerWidth;
            rect.Width -= containerWidth;

            int nSensitivity = DRAG_SCROLL_AREA_WIDTH;
            // Y is pinned to the vertical centre so that only the horizontal position decides the
            // result.
            Point ptCursor = new Point(cursorPos.X, rect.Top + rect.Height/2);

            Rectangle leftArea = rect;
            leftArea.Width = nSensitivity;

            // The depth is measured from the inner edge of the band. For example, with the day
            // area starting at X=100 and a band 20 wide, a cursor at X=105 gives left = 120 - 105
            // = 15. A cursor to the left of the control gives a larger depth.
            if (ptCursor.X < leftArea.Right)
            {
                left = (leftArea.Right - ptCursor.X);
                return left > 0;
            }
            else
            {
                // compute the area on the right where we want to trigger autoscrolling
                Rectangle rightArea = rect;
                rightArea.X = rightArea.Right - nSensitivity;

                // The right band mirrors the left one. Depth grows toward the right edge and
                // beyond it.
                if (ptCursor.X > rightArea.Left)
                {
                    right = (ptCursor.X - rightArea.Left);
                    return right > 0;
                }
            }

            return false;
        }


		void ISelectionManager.OnMouseUp(ref MouseMessageInfo msginfo)
		{
            // This clears the drag fallback slot used by ItemNearestPoint, so the next drag cannot
            // return a slot from this one.
            this.lastTimeSlotSelectedViaDrag = null;

            this.selectingTimeSlots = false;

			AppointmentResizeData resizeData = this.AppointmentResizeData;
			// A resize is committed or cancelled only if the mouse actually moved. A click on a
			// resize handle does neither.
			if (resizeData.Resizing && resizeData.WasMoved)
			{
				try
				{
					Appointment appt = resizeData.Appointment;
					AppointmentResizeType resizeType =
						resizeData.ResizingFromBottom ? AppointmentResizeType.EndDateTime : AppointmentResizeType.StartDateTime;

					DateTime dt = resizeType == AppointmentResizeType.StartDateTime
						? appt.StartDateTime : appt.EndDateTime;
					// The helper returns false when a handler cancels the Ending phase. In that
					// case the appointment is put back through CancelAppointmentResize.
					bool bFireCancelResize = 
						false == this.FireAppointmentResizingHelper(dt, AppointmentResizePhase.Ending, false);
					// The resize is reported with the edge that was dragged: the bottom edge means
					// EndDateTime and the top edge means StartDateTime.
					if (false == bFireCancelResize)
					{
						AppointmentResizedEventArgs args = new AppointmentResizedEventArgs(appt, resizeType);
						this.FireEvent(ControlWithActivityBaseEventIds.AppointmentResized, args);

						if (args.EnterEditMode)
						{
							this.UIElement.GetDescendant(
								typeof(DayView.AppointmentUIElement), appt);
							EnterEditMode(appt, typeof(DayView.AppointmentUIElement));
						}
					}
					else
					{
						this.CancelAppointmentResize();
					}
				}
				finally
				{
					// end resize operation
					resizeData.EndResize();
				}
			}

			// This flag is set by SelectItem for a click on an appointment. A plain click without
			// a drag, with exactly one appointment selected, starts in-place editing here on mouse
			// up rather than on mouse down.
			if (this.selectAppointmentReceived)
			{
				if (this.appointmentsWereDragged == false && this.CalendarInfo.SelectedAppointments.Count == 1)
				{
					Point point = new Point(msginfo.X, msginfo.Y);
					DayUIElement dayElement = this.DayNearestPoint(point);
					if (dayElement != null)
					{
						// The pivot is preferred over the single selected appointment, because the
						// pivot is the appointment that was clicked.
						Appointment a = this.appointmentPivot;
						if (a == null)
							a = this.CalendarInfo.SelectedAppointments[0];

						// The appointment is scrolled into view first. Whether scrolling happened
						// is then passed on to StartEdit for body clicks.
						bool bScrolled = this.ScrollAppointmentIntoView(a, dayElement.Date);

						UIElement ele = this.GetAppointmentUIElementFromPoint(point);

						if (ele != null)
						{
							// if it is an all day event, we need to start edit mode
							if (ele.GetType() == typeof(AllDayEventUIElement))
							{
								a = this.appointmentPivot;
								if (a == null)
									a = this.CalendarInfo.SelectedAppointments[0];

								this.InPlaceApptEditManager.StartEdit(a, dayElement.Date, true);
							}
							else
							{
								AppointmentUIElement appointmentElement = (AppointmentUIElement)ele;
								if (appointmentElement.PointInBodyArea(point))
								{
									if (bScrolled)
									{
										a = this.appointmentPivot;
										if (a == null)
											a = this.CalendarInfo.SelectedAppointments[0];

										this.InPlaceApptEditManager.StartEdit(a, dayElement.Date, true);
									}
									else
									{
										a = this.appointmentPivot;
										if (a == null)
											a = this.CalendarInfo.SelectedAppointments[0];

										this.InPlaceApptEditManager.StartEdit(a, dayElement.Date, false);
									}
								}
							}
						}
					}
				}
				// The flag is reset whether or not editing started, so a later mouse up does not
				// act on an old click.
				this.selectAppointmentReceived = false;
			}
			// This is cleared after the check above, so a drag always stops that mouse up from
			// entering edit mode.
			this.appointmentsWereDragged = false;
		}

        Control ISelectionManager.GetControl() 
        {
            return this;
        }
        
		ISelectableItem ISelectionManager.GetPivotItem(ISelectableItem item)
		{
			if(item is SelectableTimeSlot)
			{
				return this.timeSlotPivot;
			}
			else if(item is VisibleDay)
			{
				return this.visibleDayPivot;
			}
			else if(item is Appointment)
			{
				return this.appointmentPivot;
			}
            else if (item is Holiday)
            {
                return this.holidayPivot;
            }

			return null;
		}

        ISelectionStrategy ISelectionManager.GetSelectionStrategy( ISelectableItem item )
        {
			// No selection happens in design mode. A null strategy disables selecting.
			if( this.DesignMode )
				return null;

			// first, handle operations that are the same for all select types

			if ( item.GetType() == typeof(SelectableTimeSlot) )
			{
				// selecting time slots is a special selection type that, regardless
				// of the user's selection type, only allows contiguous (shift key)
                
				// we need to make sure we are selecting a timeslot, and not an allday event
				SelectableTimeSlot timeSlot = (SelectableTimeSlot)item;

				// Time slots used for date selection, or for resizing, are always contiguous
				// whatever SelectTypeActivity is. Time slots of any other type fall through and
				// get no strategy.
				if ( timeSlot.Type == SelectableTimeSlotType.Date )
				{
					selectingTimeSlots = true;
					return new SelectionStrategyContiguous(this);
				}
				else if ( timeSlot.Type == SelectableTimeSlotType.AppointmentResizing )
				{
					return new SelectionStrategyContiguous(this);
				}
			}
			else if ( item.GetType( ) == typeof( VisibleDay ) )
			{
				// Through all day events, you are always allowed contiguous
				// selection of event areas, regardless of select type.  
				// Makes sense rather than just one event in the whole day.
				return new SelectionStrategyContiguous(this);
			}

			// the remainder of the operations depend on the user's selection type
			if ( item is Appointment || item is Holiday )
			{
				// Only appointments and holidays follow the calendar's SelectTypeActivity. Unknown
				// values return null.
				switch( CalendarInfo.SelectTypeActivity ) 
				{
					case SelectType.Extended :
						return new SelectionStrategyExtended( this );
					case SelectType.ExtendedAutoDrag :
						return new SelectionStrategyExtendedAutoDrag( this );
					case SelectType.None :
						return new SelectionStrategyNone(this);
					case SelectType.Single :
						return new SelectionStrategySingle(this);
					case SelectType.SingleAutoDrag :
						return new SelectionStrategySingleAutoDrag(this);
					default :
						break;
				}
			}

			return null;
		}


        bool ISelectionManager.IsItemSelectableWithCurrentSelection(ISelectableItem item)
        {
			if (item is SelectableTimeSlot)
			{
				// When grouped, only time slots and appointments of the active owner can be
				// selected. Without grouping, every owner is accepted.
				return ((SelectableTimeSlot)item).Owner == this.activeOwner || this.groupingStyle == DayViewGroupingStyle.NoGrouping;
			}
			else if (item is VisibleDay)
			{
				return true;
			}
			else if (item is Appointment)
			{
				return ((Appointment)item).Owner == this.activeOwner || this.groupingStyle == DayViewGroupingStyle.NoGrouping;
			}
            else if (item is Holiday)
            {
                return true;
            }

			return false;
        }

		/// <summary>
		/// No limit is placed on the number of selected items.
		/// </summary>
		bool ISelectionManager.IsMaxSelectedItemsExceeded(ISelectableItem item)
        {
            return false;
        }

		ISelectableItem ISelectionManager.ItemNearestPoint(Point point, ISelectableItem lastItem)
        {
			// There is no previous item to base the search on, so there is nothing to return.
			if (lastItem == null)
			{
				return null;
			}

			Type itemType = lastItem.GetType();

			if (itemType == typeof(SelectableTimeSlot))
			{
				SelectableTimeSlot lastTimeSlot = lastItem as SelectableTimeSlot;
				
				if (lastTimeSlot == null)
				{
					return null;
				}
				else
				{
					DayView.TimeSlotUIElement timeSlotElement = TimeSlotNearestPoint(point, true);

					// The nearest time slot can be null near day boundaries. Returning the last
					// slot reached by dragging keeps the selection from snapping back to the
					// pivot.
					if (timeSlotElement == null)
					{
                        // Return last selected time slot since TimeSlotNearestPoint can return null
                        // even when there are timeslots on next day.
                        if (null != this.lastTimeSlotSelectedViaDrag)
                            return this.lastTimeSlotSelectedViaDrag;

						return this.timeSlotPivot;
					}

					SelectableTimeSlot timeSlot = (SelectableTimeSlot)timeSlotElement.SelectableItem;

					// The new slot takes the type of the previous item. This keeps a resize drag
					// from turning into a date selection.
					timeSlot.Type = lastTimeSlot.Type;

                    this.lastTimeSlotSelectedViaDrag = timeSlot;

					return timeSlot;
				}
			}
			else if (itemType == typeof(VisibleDay))
			{
				if (((object)lastItem) is VisibleDay == false)
				{
					return null;
				}

				DayView.DayAreaUIElement elemDayArea = DayAreaNearestPoint(point);

				// When grouped, leaving the day area ends the day selection. Without grouping, the
				// position is clamped to the first or last visible day.
				if (this.GroupingStyle != DayViewGroupingStyle.NoGrouping)
				{
					if (point.X < elemDayArea.Rect.Left || point.X > elemDayArea.Rect.Right)
						return null;
				}
				else
				{
					// if the mouse is to the left of the dayview, return the first visible day
					if (point.X < elemDayArea.Rect.Left)
					{
						return this.VisibleDays.FirstVisibleDay;
					}
					// if the mouse is to the right of the dayview, return the last visible day
					else if (point.X > elemDayArea.Rect.Right)
					{
						return this.VisibleDays.LastVisibleDay;
					}
				}

				for (int i = 0; i < elemDayArea.ChildElements.Count; i++)
				{
					DayView.DayUIElement dayElement = elemDayArea.ChildElements[i] as DayView.DayUIElement;
					if (dayElement != null && dayElement.IsXCoordinateInElement(point.X))
					{
						// When grouped, only days of the active owner count.
						if (this.GroupingStyle == DayViewGroupingStyle.NoGrouping || dayElement.Owner == this.ActiveOwner)
							return this.VisibleDays[dayElement.Date];
					}
				}
				// without grouping, a point that is not in any day returns the last visible day
				if (this.GroupingStyle != DayViewGroupingStyle.NoGrouping)
					return null;
				return this.VisibleDays.LastVisibleDay;
			}

			return null;
        }

		
		/// <summary>
		/// A drag begins only for appointments. It returns false, so no drag starts, when the check
		/// over the selected appointments leaves activityLocked false.
		/// </summary>
		bool ISelectionManager.OnDragStart(ISelectableItem item, Point mousePosition)
        {
			if (item is Appointment)
			{
                #region Activity locked

                bool activityLocked = false;
                foreach (Appointment appt in this.CalendarInfo.SelectedAppointments)
                {
                    if (appt.LockedResolved == false)
                    {
                        activityLocked = true;
                        break;
                    }
                }

                if (activityLocked == false)
                    return false;

                #endregion //Activity locked

				VisibleDay vd = GetVisibleDayFromPoint(mousePosition);
                TimeSlot ts = this.GetTimeSlotFromPoint(mousePosition);
				DayView.TimeSlotUIElement timeSlotElement = TimeSlotNearestPoint(mousePosition, false);

                DateTime startDateTime;
                DateTime endDateTime;
                // With no time slot under the mouse but a day found, the mouse is in the all-day
                // area. The drag range then becomes the whole day, or the logical day when the
                // logical time slot differs from midnight-to-midnight.
                if (ts == null && vd != null)
                {
                    if (this.CalendarInfo.IsLogicalTimeSlotDifferent)
                    {
                        this.CalendarInfo.GetLogicalTimeSlotExtent(vd.Date, out startDateTime, out endDateTime, true);
                    }
                    else
                    {
                        startDateTime = vd.Date;
                        endDateTime = UltraCalendarInfo.ForceLatestTimeOfDay(vd.Date);
                    }
                }
                else
                {
                    startDateTime = timeSlotElement.StartDateTime;
                    endDateTime = timeSlotElement.EndDateTime;
                }

                Owner originOwner = this.OwnerFromPoint(mousePosition);

				// The drag data must exist before the Starting event fires, because
				// OnDragOperationEnded and the drag helpers read it.
				this.appointmentDragData = new AppointmentDragData(this, item as Appointment, startDateTime, endDateTime, originOwner);
				appointmentDragData.LastTimeSlot = timeSlotElement;
				appointmentDragData.InitialTimeSlot = TimeSlotNearestPoint(mousePosition, true);

				if (vd != null)
				{
					appointmentDragData.LastAllDayEventAreaDragDate = vd.Date;
				}

				SelectedAppointmentsCollection appointments = this.CalendarInfo.SelectedAppointments;
				ReadOnlyAppointmentsCollection apptsReadOnly = ReadOnlyAppointmentsCollection.FromSelectedAppointmentsCollection(appointments);

                // The Starting phase reports the same date and owner as both origin and target,
                // since nothing has moved yet.
                AppointmentsDraggingEventArgs eventData = new AppointmentsDraggingEventArgs(
					AppointmentDragPhase.Starting, apptsReadOnly,
					startDateTime, startDateTime, originOwner, originOwner, ModifierKeys);

				this.FireEvent(ControlWithActivityBaseEventIds.AppointmentsDragging, eventData);

                if (eventData.Cancel)
				{
					// hadStarted is false, so nothing is restored: no appointment has moved yet.
					this.OnDragOperationEnded(false, true);
					return false;
				}

			    // Copying needs both the handler's permission and the Control key held at the
			    // start of the drag.
			    bool isCopyOperation = eventData.AllowCopy
                    && (Control.ModifierKeys & Keys.Control) == Keys.Control;

				if (isCopyOperation)
                    this.ProcessAppointmentDragControlKey(true, false);

				// restore what the developer told us to restore to
				Cursor cursor = null;
                // Handler cursors take precedence. The control's own drag cursors are used only
                // when the handler left them null.
                if (isCopyOperation)
                    cursor = eventData.CopyCursor == null ? this.DragPlusCursor : eventData.CopyCursor;
                else
                    cursor = eventData.MoveCursor == null ? this.DragCursor : eventData.MoveCursor;
                
				Cursor.Current = cursor;

				return true;
			}

			return false;
        }

        
		void ISelectionManager.OnDragMove(ref MouseMessageInfo msginfo)
        {
			if (appointmentDragData != null)
			{
				this.DragAppointments(msginfo);
				// This marks the drag so OnMouseUp does not treat the release as a click to edit.
				appointmentsWereDragged = true;
			}
        }

        /// <summary>
        /// BeginDrag and EndDrag are not sequential.  
        /// Could get Begin, Move, End or Begin, End or Begin
        /// </summary>
        /// <param name="cancelled"></param>
        void ISelectionManager.OnDragEnd(bool cancelled)
        {
			if (appointmentDragData != null)
			{
				if (!cancelled)
				{
                    SelectedAppointmentsCollection appointments = this.CalendarInfo.SelectedAppointments;
                    if (appointments.Count > 0)
                    {
                        // Canceled flag doesn't tell reliably of wether the item got dropped in a valid date or not.
                        // We have to take into account the case of draggin the appointment outside of the dayview.
						Point mousePoint = this.PointToClient(Control.MousePosition);
						// The drop date is taken from the last time slot reached, then the last
						// all-day area date, then the original start. A drop outside the view
						// therefore still has a date.
						DateTime? lastDragDate = this.appointmentDragData.LastTimeSlot != null ? this.appointmentDragData.LastTimeSlot.StartDateTime : this.appointmentDragData.LastAllDayEventAreaDragDate;
						DateTime dt = lastDragDate.HasValue ? lastDragDate.Value : this.appointmentDragData.OriginStartDateTime;
						Owner dropTargetOwner = this.appointmentDragData.OriginOwner;

						// Only grouped views can change owner on drop. Without grouping the origin
						// owner is kept.
						Owner newOwner =
							this.groupingStyle != DayViewGroupingStyle.NoGrouping ?
							this.OwnerFromPoint(mousePoint) : dropTargetOwner;

                        ReadOnlyAppointmentsCollection appointmentsReadOnly = ReadOnlyAppointmentsCollection.FromSelectedAppointmentsCollection(appointments);

						bool continueDrag = this.FireAppointmentsDraggingHelper(
							dt, newOwner, null == appointmentDragData.LastTimeSlot, AppointmentDragPhase.Ending);

						if (continueDrag)
						{
							// A copy is recognised by the presence of duplicates made during the
							// drag, not by the current state of the keys.
							bool isCopyOperation = appointmentDragData.DuplicatedAppointments.Count > 0;
							ReadOnlyAppointmentsCollection duplicatedAppointments = isCopyOperation ? ReadOnlyAppointmentsCollection.FromList(appointmentDragData.DuplicatedAppointments) : null;
							AppointmentsDragDropEventArgs eventData = new AppointmentsDragDropEventArgs(
								appointmentsReadOnly, duplicatedAppointments, dropTargetOwner, newOwner, isCopyOperation);

							this.FireEvent(ControlWithActivityBaseEventIds.AppointmentsDragDrop, eventData);

							// An owner change moves the active owner and passes on the handler's
							// clear choice. For the same owner, the selection is cleared only when
							// the handler asked for True.
							if (!object.ReferenceEquals(newOwner, dropTargetOwner))
							{
								this.SetActiveOwner(newOwner, eventData.ClearSelectedAppointmentsActual);
							}
							else if (DefaultableBoolean.True == eventData.ClearSelectedAppointmentsActual)
							{
								appointments.Clear();
							}
						}
						else
						{
							// A cancel in the Ending phase is handled like a cancelled drag, so
							// the appointments are restored below.
							cancelled = true;
						}
					}
                }

                this.OnDragOperationEnded(true, cancelled);
                
                // Fire the AppointmentDragComplete event
                FireEvent(DayViewEventIds.AppointmentsDragComplete, new AppointmentsDragCompleteEventArgs(cancelled));
            }
        }
        /// <summary>
        /// Called when the drag operation has ended.
        /// </summary>
        /// <param name="hadStarted">Wether the drag operation has actually started</param>
        /// <param name="canceled">Whether the drag operation was cancelled</param>
        private void OnDragOperationEnded(bool hadStarted, bool canceled)
        {
			if (this.appointmentDragData != null)
			{
				// Appointments are restored only for a drag that started and was then cancelled.
				if (hadStarted & canceled)
					RestoreAppointmentsToPreDragPositions();
					
				// Clearing this makes later OnDragEnd and OnDragMove calls do nothing for this
				// drag.
				this.appointmentDragData = null;
			}

            // restore our cursor
            Cursor.Current = Cursors.Default;
        }

		bool ISelectionManager.SelectItem(ISelectableItem item, bool clearExistingSelection)
        {
			// Make sure that the item is selectable
			if (!((ISelectionManager)this).IsItemSelectableWithCurrentSelection(item))
				return true;

			if (item is SelectableTimeSlot)
			{
            // The current selection is not cleared while an appointment is being resized.
            bool dontClearCurrentSelection = null != this.apptResizeData && this.apptResizeData.Resizing;
            // The current selection is kept during a resize, because the resize itself drives time
            // slot selection.
            this.ClearSelections( true, false, true, 
              ! dontClearCurrentSelection, true );

                SelectableTimeSlot sts = item as SelectableTimeSlot;
				if (sts.Type == SelectableTimeSlotType.Date )
				{
					this.selectingTimeSlots = true;

					// we need to see if this will really change our selection range
					// as it is possible to encounter a double fire when the mouse
					// is highlighting.
					SelectedTimeSlotRange newRange = new SelectedTimeSlotRange(this, sts.StartDateTime, sts.EndDateTime);
					newRange.SetSelectionDate(sts.VisibleDay.Date);

					// Events fire only when the range actually changes. Mouse highlighting can
					// report the same slot twice.
					if ( newRange.StartDateTime != this.SelectedTimeSlotRange.StartDateTime ||
					     newRange.EndDateTime != this.SelectedTimeSlotRange.EndDateTime )
					{
						// if we are grouped by owner, do not allow selections of prior time slots
						// outside of the current active owner
						if (this.groupingStyle != DayViewGroupingStyle.NoGrouping && this.ActiveOwner != sts.Owner)
						{
							// When grouped, a slot of another owner never replaces the selection.
							return true;
						}

                        BeforeTimeSlotSelectionChangedEventArgs eventArgs = new BeforeTimeSlotSelectionChangedEventArgs(this.selectedTimeSlotRange, newRange);
                        FireEvent(DayViewEventIds.BeforeTimeSlotSelectionChanged, eventArgs);
                        if (eventArgs.Cancel == false ) 
						{
                            // The range is stored only when the Before event is not cancelled. The
                            // After event fires after the repaint is requested.
                            this.selectedTimeSlotRange = newRange;
							InvalidateDayArea(true);

                            FireEvent(DayViewEventIds.AfterTimeSlotSelectionChanged, new EventArgs());
                        }
                    }
				}
				else if (sts.Type == SelectableTimeSlotType.AppointmentResizing )
				{
					this.ResizeAppointment(sts);
				}

				return false;
			}
			else if (item is VisibleDay)
			{
				this.ClearSelections(true, true, false, true, true, false);

				VisibleDay day = item as VisibleDay;

				if (day != null)
				{
					this.SelectedVisibleDays.Clear();
					this.SelectedVisibleDays.Add(day);
					this.firstVisibleDaySelected = day;
					this.lastVisibleDaySelected = day;
					this.InvalidateAllDayEventArea(true);
				}

				return false;
			}


			if (item is Infragistics.Win.UltraWinSchedule.Appointment)
			{
				this.ClearSelections(false, true, true, false, true);
				// if previously selected, don't do it again
				if (item == appointmentPivot && item.IsSelected)
				{
					this.selectAppointmentReceived = true;
					return false;
				}

				Appointment appointment = item as Appointment;

				if (appointment != null)
				{
					// make sure the selected appointment is NOT already in the collection.
					if (this.CalendarInfo.SelectedAppointments.Exists(appointment) == false)
					{
						this.CalendarInfo.SelectedAppointments.AddHelper(new SubObjectBase[] { appointment }, clearExistingSelection);

						this.InvalidateDayArea(true);
					}
					this.selectAppointmentReceived = true;
				}
				return false;
			}


			if (item is Infragistics.Win.UltraWinSchedule.Holiday)
			{
				// If previously selected, don't reselect it.
				if (item == holidayPivot && item.IsSelected)
				{
					return false;
				}

                this.ClearSelections(false, true, true, true, clearExistingSelection );

				Holiday holiday = item as Holiday;

				if (holiday != null && !this.CalendarInfo.SelectedHolidays.Exists(holiday))
				{
					this.CalendarInfo.SelectedHolidays.Add(holiday);

					this.InvalidateDayArea(true);
				}
				return false;
			}

			return true;
        }

		bool ISelectionManager.UnselectItem(ISelectableItem item, bool clearExistingSelection)
        {
			if (item is SelectableTimeSlot)
			{
				this.selectingTimeSlots = true;
                // Fire the BeforeTimeSlotSelectionChanged event
                BeforeTimeSlotSelectionChangedEventArgs eventArgs = new BeforeTimeSlotSelectionChangedEventArgs(this.selectedTimeSlotRange, null);
                FireEvent(DayViewEventIds.BeforeTimeSlotSelectionChanged, eventArgs);
                if (eventArgs.Cancel == false)
                {
					this.selectedTimeSlotRange = null;

					this.InvalidateDayArea(true);

                    // Fire the AfterTimeSlotSelectionChanged event
                    FireEvent(DayViewEventIds.AfterTimeSlotSelectionChanged, new EventArgs());
                }
                return false;
			}
			else if (item is VisibleDay)
			{
                this.SelectedVisibleDays.Clear();
				this.InvalidateAllDayEventArea(true);

				return false;
			}
			else if (item is Appointment)
			{
				this.ClearSelections(true, true, true, clearExistingSelection, true);

				Appointment appointment = item as Appointment;

				if (appointment != null && this.CalendarInfo.SelectedAppointments.Exists(appointment))
				{
					this.CalendarInfo.SelectedAppointments.Remove(appointment);
					this.InvalidateDayArea(true);
				}
				return false;
			}

			if (item is Holiday)
			{
                this.ClearSelections(true, true, true, true, clearExistingSelection );

				Holiday holiday = item as Holiday;

				if (holiday != null && this.CalendarInfo.SelectedHolidays.Exists(holiday))
				{
					this.CalendarInfo.SelectedHolidays.Remove(holiday);
					this.InvalidateDayArea(true);
				}
				return false;
			}

			return true;
        }

		void ISelectionManager.SetPivotItem(ISelectableItem item, bool IsRangeSelect)
        {
			if( item is SelectableTimeSlot )
			{
				SelectableTimeSlot sts = item as SelectableTimeSlot;
				if (sts.Type == SelectableTimeSlotType.Date )
				{
					this.selectingTimeSlots = true;
				}

				// A range selection keeps the existing pivot.
				if ( IsRangeSelect && this.timeSlotPivot != null )
					return;
				this.timeSlotPivot = sts;
			}
			else if (item is VisibleDay)
			{
				if ( IsRangeSelect && this.visibleDayPivot != null )
					return;
				this.visibleDayPivot = item as VisibleDay;
			}
			else if (item is Appointment)
			{
				if ( IsRangeSelect && this.appointmentPivot != null )
					return;
				this.appointmentPivot = item as Appointment;
			}
            else if (item is Holiday)
            {
                if ( IsRangeSelect && this.holidayPivot != null )
                    return;
                this.holidayPivot = item as Holiday;
            }
        }

        void ISelectionManager.SetInitialSelection(ISelectableItem item)
        {
        }

		void ISelectionManager.TranslateItem(ref ISelectableItem item)
        {
        }

        bool ISelectionManager.SelectRange(ISelectableItem item, bool clearExistingSelection)
        {
			if (item is SelectableTimeSlot)
			{
				SelectableTimeSlot sendingTimeSlot = item as SelectableTimeSlot;
				// A range of time slots needs a pivot. Without one, Shift-clicking selects
				// nothing.
				if (sendingTimeSlot.Type == SelectableTimeSlotType.Date && this.timeSlotPivot != null)
				{
					this.selectingTimeSlots = true;

					// we need to see if this will really change our selection range
					// as it is possible to encounter a double fire when the mouse
					// is highlighting.
					SelectedTimeSlotRange newRange = null;

					// whichever one is earlier, this is what should be our new range
					if ( this.timeSlotPivot.StartDateTime > sendingTimeSlot.EndDateTime )
					{
						// The pivot stays the end the user started at, so Shift+Up extends from the new slot.
						newRange = new SelectedTimeSlotRange(this, this.timeSlotPivot.EndDateTime, sendingTimeSlot.StartDateTime);
					}
					else
					{
						newRange = new SelectedTimeSlotRange(this, this.timeSlotPivot.StartDateTime, sendingTimeSlot.EndDateTime);
					}
					
					newRange.SetSelectionDate(sendingTimeSlot.VisibleDay.Date);

					// The change check here works the same way as in SelectItem.
					if ( newRange.StartDateTime != this.SelectedTimeSlotRange.StartDateTime ||
						 newRange.EndDateTime != this.SelectedTimeSlotRange.EndDateTime)
					{
                        // Fire the BeforeTimeSlotSelectionChanged event
                        BeforeTimeSlotSelectionChangedEventArgs eventArgs = new BeforeTimeSlotSelectionChangedEventArgs(this.selectedTimeSlotRange, newRange);
                        FireEvent(DayViewEventIds.BeforeTimeSlotSelectionChanged, eventArgs);
                        if (eventArgs.Cancel == false ) 
						{
							this.ClearSelections(true, false, true, true, true, false);
							this.selectedTimeSlotRange = newRange;
							this.FireEvent(DayViewEventIds.AfterTimeSlotSelectionChanged, new EventArgs());
							this.InvalidateDayArea(true);
                        }
                    }
				}
				else if (sendingTimeSlot.Type == SelectableTimeSlotType.AppointmentResizing )
				{
					this.ResizeAppointment(sendingTimeSlot);
				}

				return false;
			}
			else if (item is VisibleDay)
			{
                // Ensure the all day event selection is cleared.
                this.ClearSelections(true, true, clearExistingSelection,
                    true, true, false);

                VisibleDay sendingDay = item as VisibleDay;

				if (sendingDay != null)
				{
					// The indexes are put in ascending order so the loop runs forward. The first
					// and last selected fields still record pivot and clicked day as they were.
					int indexPivot	= this.VisibleDays.GetIndexOf(this.visibleDayPivot);
					int indexClicked = this.VisibleDays.GetIndexOf(sendingDay);

					if (indexPivot > indexClicked)
					{
						int indexSwapper = indexPivot;
						indexPivot = indexClicked;
                        indexClicked = indexSwapper;
                    }

					this.firstVisibleDaySelected = this.visibleDayPivot;
					this.lastVisibleDaySelected = sendingDay;

					for (int i = indexPivot; i <= indexClicked; i++)
                    {
                        this.SelectedVisibleDays.Add(this.VisibleDays[i]);
                    }
					this.InvalidateAllDayEventArea(true);
				}
				return false;
			}
			else
			{
			// Ctrl-style range clicks on appointments toggle them. Any in-place edit is committed
			// first.
			if (item is Infragistics.Win.UltraWinSchedule.Appointment)
			{
				this.ClearSelections(true, true, true, false, true);

				// if in edit mode, commit the changes.
				this.InPlaceApptEditManager.EndCurrentEdit(true, true);

				Appointment appointment = item as Appointment;

				if (appointment != null)
				{
					if (this.CalendarInfo.SelectedAppointments.Exists(appointment) == false)
					{
						this.CalendarInfo.SelectedAppointments.Add (appointment);
					}
					else
					{
						this.CalendarInfo.SelectedAppointments.Remove (appointment);
					}

					this.InvalidateDayArea(true);
				}
				return false;
			}


			// Holidays toggle in the same way as appointments.
			if (item is Infragistics.Win.UltraWinSchedule.Holiday)
			{
                this.ClearSelections(true, true, true, true, false );

				Holiday holiday = item as Holiday;

				if (holiday != null)
				{
					if (!this.CalendarInfo.SelectedHolidays.Exists(holiday))
					{
						this.CalendarInfo.SelectedHolidays.Add(holiday);
					}
					else
					{
						this.CalendarInfo.SelectedHolidays.Remove(holiday);
					}

					this.InvalidateDayArea(true);
				}
				return false;
			}
			}

			return true;
        }

		bool ISelectionManager.UnselectRange(ISelectableItem item, bool clearExistingSelection)
        {
			if (item is SelectableTimeSlot)
			{
				SelectableTimeSlot timeSlot = item as SelectableTimeSlot;
				// Only date slots are unselected. Resizing slots are ignored.
				if (timeSlot.Type == SelectableTimeSlotType.Date )
				{
					this.selectingTimeSlots = true;
					((ISelectionManager)this).UnselectItem(item, clearExistingSelection);
				}

				return false;
			}

			if (item is Infragistics.Win.UltraWinSchedule.Appointment)
			{
				this.ClearSelections(true, true, true, false, true);

				Appointment appointment = item as Appointment;

				if (appointment != null && this.CalendarInfo.SelectedAppointments.Exists(appointment))
				{
					this.CalendarInfo.SelectedAppointments.Remove (appointment);
					this.InvalidateDayArea(true);
				}
				return false;
			}

			if (item is Infragistics.Win.UltraWinSchedule.Holiday)
			{
                this.ClearSelections(true, true, true, true, false );

				Holiday holiday = item as Holiday;

				if (holiday != null && this.CalendarInfo.SelectedHolidays.Exists(holiday))
				{
					this.CalendarInfo.SelectedHolidays.Remove (holiday);
					this.InvalidateDayArea(true);
				}
				return false;
			}


			return true;
        }
		#endregion

        #region Additional event support methods

        /// <summary>
        /// Called when the control's initialization begins.
        /// </summary>
        protected override void OnBeginInit()
        {
            // The flag is set before the base call, so code reached from the base already sees the
            // control initializing.
            isInitializingComponent = true;
            base.OnBeginInit();
		}
        
		/// <summary>
        /// Called when the control's initialization ends.
        /// </summary>
        protected override void OnEndInit()
        {
			// This marks the layout work below as initialization while it runs.
			this.initializing = true;

			// make sure that the child elements are updated so we don't end up
			// querying for an element that hasn't been initialized yet
			if (this.ControlUIElement.Rect.Size != this.ClientSize)
			{
			    this.ControlUIElement.Rect = this.ClientRectangle;
			    this.ControlUIElement.DirtyChildElements();
			}

            if (!this.DesignMode)
            {
                // Outside design mode the view scrolls to the work day start of the active day's
                // weekday.
                DayOfWeek dayOfWeek = this.CalendarInfo.DaysOfWeek[this.CalendarInfo.ActiveDay.Date.DayOfWeek];
                this.EnsureTimeSlotVisible(dayOfWeek.WorkDayStartTime.Hour, dayOfWeek.WorkDayStartTime.Minute, true);
            }

            // The children are rebuilt again so the layout reflects the scroll position just set.
            this.ControlUIElement.DirtyChildElements();

			this.initializing = false;

            this.isInitializingComponent = false;

            // The base end-init runs only after both flags are cleared, so code reached from it
            // sees a fully initialized control.
            base.OnEndInit();
		}
        #endregion //Additional event support methods

        #region IEmbeddableEditorOwner implementation

        string IEmbeddableEditorOwner.GetActivityText(IEditableActivity activity)
        {
            Appointment appt = activity as Appointment;
            string text = string.Empty;

            if (appt != null)
            {
                bool isAllDayEvent = this.DisplayAppointmentInAllDayEventArea(appt);
                bool isOfficeView = this.ViewStyleResolved == ViewStyle.Office2007;
                // An appointment that is about to enter edit mode is treated as editing already.
                // The editor then gets the subject alone.
                bool isInEditMode = this.EditorInfoProvider.IsActivityInEditMode(activity) || activity == this.activityEnteringEditMode;

                if (isOfficeView || isInEditMode)
                {
                    text = appt.Subject;

                    // In office view mode, the padding is tighter so it makes more sense to have the Location
                    if (isOfficeView && !isInEditMode)
                    {
                        string location = appt.Location;
                        bool isMultipleTimeSlots = SpansMultipleTimeSlots(appt, this.TimeSlotInterval);

                        // A semicolon follows the subject only when the location is shown on the
                        // same line: all-day or single-slot appointments, both strings non-empty,
                        // and no custom appointment editor.
                        if ((isAllDayEvent || !isMultipleTimeSlots)
                            && (location != null && location.Length > 0 && text != null && text.Length > 0)
                            && (AppointmentEditor == null && AppointmentEditorComponent == null))
                        {
                            text = string.Format("{0};", text);
                        }
                    }
                }
                else
                {
                    bool doesFillTimeSlotCompletely = this.DoesAppointmentFillTimeSlotsCompletely(appt);

                    System.Text.StringBuilder sb;
                    // The extra 25 characters leave room for the time prefix and separators. The
                    // builder still grows if more is needed.
                    if (appt.Subject != null)
                        sb = new System.Text.StringBuilder(appt.Subject.Length + 25);
                    else
                        sb = new System.Text.StringBuilder(25);

                    // when printing, an appointment that extends past the visible time slots shows its time
                    bool isOutsideVisibleTimeSlots = false;
                    // When printing, an appointment reaching beyond the printed slots shows its
                    // times, since its bar is clipped. An end index below zero counts as outside.
                    if (this.IsPrint && isAllDayEvent == false)
                    {
                        int startIndex = GetTimeSlotIndexFromTime(appt.StartDateTime);
                        int endIndex = GetTimeSlotIndexFromTime(appt.EndDateTime);
                        if (startIndex < this.FirstVisibleTimeSlotIndex || endIndex > this.LastVisibleTimeSlotIndex || endIndex < 0)
                            isOutsideVisibleTimeSlots = true;
                    }

                    // The time prefix appears when the appointment does not exactly fill its time
                    // slots, or is clipped in print, and is never shown for AllDayEvent
                    // appointments.
                    if ((doesFillTimeSlotCompletely == false || isOutsideVisibleTimeSlots) && appt.AllDayEvent == false)
                    {
                        sb.Append(UltraScheduleControlBase.GetFormattedAppointmentTime(appt, false));
                        sb.Append("-");
                        sb.Append(UltraScheduleControlBase.GetFormattedAppointmentTime(appt, true));
                        sb.Append(" ");
                    }

                    sb.Append(appt.Subject);
                    if (appt.Location != null && appt.Location.Length > 0)
                    {
                        sb.Append(" (");
                        sb.Append(appt.Location);
                        sb.Append(")");
                    }

                    // If there is any time left at the bottom of the appointment, the description can be rendered there.
                    if (isAllDayEvent == false &&
                        appt.Description != null && appt.Description.Length > 0 &&
                        GetTimeSlotIndexFromTime(appt.StartDateTime) != GetTimeSlotIndexFromTime(appt.EndDateTime))
                    {
                        sb.Append("\r\n");
                        if (appt.Description.Length > 256)
                            sb.Append(appt.Description.Substring(0, 256));
                        else
                            sb.Append(appt.Description);
                    }

                    text = sb.ToString();
                }
            }

            return text;
        }
        #endregion //IEmbeddableEditorOwner implementation
    }
	#endregion UltraDayView control
}
