#region Using directives

using System;
using System.Drawing;
using System.Windows.Forms;

using Infragistics.Win;

//using Infragistics.Win.UltraWinSchedule.Shared;
using Infragistics.Win.UltraWinSchedule.DayView;

using Infragistics.Shared;
using System.Security.Permissions;
using PropChangeEventHandler = Infragistics.Shared.SubObjectPropChangeEventHandler;

#endregion // Using directives

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>
	/// Displays 'time slot' shaped appointments on a daily or weekly basis.
	/// </summary>
	public partial class UltraDayView : ControlWithActivityBase, Infragistics.Shared.IUltraLicensedComponent,
		ISelectionManager, ISilentTextBoxOwner, IEmbeddableEditorOwner, IValidatorClient
	{
		#region Methods

		#region Invalidation

		#region InvalidateDayArea
		/// <summary>
		/// "Dirties" and optionally repaints the day area.
		/// </summary>
		/// <param name="update">If true, control is updated</param>
		/// <param name="dirtyElements">If true, the appropriate child elements are dirtied as well</param>
		internal void InvalidateDayArea(bool update, bool dirtyElements)
		{
			// If the control is initializing or updating (Begin\EndUpdate), do not
			// invalidate area.
			if (this.IsInitializing || this.IsUpdating)
				return;
			//dirty the dayarea node that is a child of the Main node
			Infragistics.Win.UltraWinSchedule.DayView.MainUIElement mainElement =
				this.ControlUIElement.GetDescendant(typeof(Infragistics.Win.UltraWinSchedule.DayView.MainUIElement)) as Infragistics.Win.UltraWinSchedule.DayView.MainUIElement;

			if (mainElement == null)
				return;

			UIElementsCollection elements = mainElement.ChildElements;

			int childLength = elements.Count;

			for (int i = 0; i < childLength; i++)
			{
				UIElement child = elements[i];
				if (child is GroupUIElement)
				{
					Infragistics.Win.UltraWinSchedule.DayView.DayAreaUIElement dayAreaElement = child.GetDescendant(typeof(DayAreaUIElement)) as DayAreaUIElement;
					if (dayAreaElement != null)
					{
						if (dirtyElements)
							dayAreaElement.DirtyChildElements(false);

						dayAreaElement.Invalidate(false);
					}
				}
				else if (child is DayAreaUIElement)
				{
					if (dirtyElements)
						child.DirtyChildElements(false);

					child.Invalidate(false);
					break;
				}
			}

			//  if the update flag is true - update the display
			if (update)
				this.Update();
		}
		#endregion InvalidateDayArea

		#region InvalidateHeadingArea
		/// <summary>
		/// "Dirties" and repaints the control's heading area
		/// </summary>
		/// <param name="update">If true, control is updated</param>
		internal void InvalidateHeadingArea(bool update)
		{
			this.InvalidateHeadingArea(update, false);
		}

		internal void InvalidateHeadingArea(bool update, bool dirtyElements)
		{
			// If the control is initializing or updating (Begin\EndUpdate), do not
			// invalidate area.
			if (this.IsInitializing || this.IsUpdating)
				return;

			//dirty the heading area node that is a child of the Main node
			Infragistics.Win.UltraWinSchedule.DayView.MainUIElement mainElement =
				this.ControlUIElement.GetDescendant(typeof(Infragistics.Win.UltraWinSchedule.DayView.MainUIElement)) as Infragistics.Win.UltraWinSchedule.DayView.MainUIElement;

			if (mainElement == null)
				return;

			UIElementsCollection elements = mainElement.ChildElements;

			int childLength = elements.Count;

			for (int i = 0; i < childLength; i++)
			{
				UIElement child = elements[i];
				if (child is GroupUIElement)
				{
					Infragistics.Win.UltraWinSchedule.DayView.HeadingAreaUIElement headingAreaElement = child.GetDescendant(typeof(HeadingAreaUIElement)) as HeadingAreaUIElement;
					if (headingAreaElement != null)
					{
						if (dirtyElements)
							headingAreaElement.DirtyChildElements(false);

						headingAreaElement.Invalidate(false);
					}
				}
				else if (child is HeadingAreaUIElement)
				{
					if (dirtyElements)
						child.DirtyChildElements(false);

					child.Invalidate(false);
					break;
				}
			}

			//  if the update flag is true - update the display
			if (update)
				this.Update();
		}
		#endregion InvalidateHeadingArea

		#region InvalidateAllDayEventArea
		/// <summary>
		/// "Dirties" and repaints the all day event area
		/// </summary>
		/// <param name="update">If true, control is updated</param>
		internal void InvalidateAllDayEventArea(bool update)
		{
			this.InvalidateAllDayEventArea(update, false);
		}

		internal void InvalidateAllDayEventArea(bool update, bool dirtyElements)
		{
			// If the control is initializing or updating (Begin\EndUpdate), do not
			// invalidate area.
			if (this.IsInitializing || this.IsUpdating)
				return;

			//dirty the allDayEventArea node that is a child of the Main node
			Infragistics.Win.UltraWinSchedule.DayView.MainUIElement mainElement =
				this.ControlUIElement.GetDescendant(typeof(Infragistics.Win.UltraWinSchedule.DayView.MainUIElement)) as Infragistics.Win.UltraWinSchedule.DayView.MainUIElement;

			if (mainElement == null)
				return;

			UIElementsCollection elements = mainElement.ChildElements;

			int childLength = elements.Count;

			for (int i = 0; i < childLength; i++)
			{
				UIElement child = elements[i];
				if (child is GroupUIElement)
				{
					Infragistics.Win.UltraWinSchedule.DayView.AllDayEventAreaUIElement allDayEventAreaElement =
						child.GetDescendant(typeof(AllDayEventAreaUIElement)) as AllDayEventAreaUIElement;

					if (allDayEventAreaElement != null)
					{
						if (dirtyElements)
							allDayEventAreaElement.DirtyChildElements(false);

						allDayEventAreaElement.Invalidate(false);
					}
				}
				else if (child is HeadingAreaUIElement)
				{
					Infragistics.Win.UltraWinSchedule.DayView.AllDayEventAreaUIElement allDayEventAreaElement =
						child.GetDescendant(typeof(AllDayEventAreaUIElement)) as AllDayEventAreaUIElement;

					if (allDayEventAreaElement == null)
						break;

					if (dirtyElements)
						allDayEventAreaElement.DirtyChildElements(false);

					allDayEventAreaElement.Invalidate(false);
					break;
				}
			}

			//  if the update flag is true - update the display
			if (update)
				this.Update();
		}
		#endregion InvalidateAllDayEventArea

		#endregion Invalidation

		#region Internal

		#region GetTotalTimeSlots

		/// <summary>
		/// Convenience overload for callers that need only the slot count; the first- and last-slot
		/// minute counts are thrown away.
		/// </summary>
		internal int GetTotalTimeSlots()
		{
			int minutesInFirstSlot = 0;
			int minutesInLastSlot = 0;
			return GetTotalTimeSlots(out minutesInFirstSlot, out minutesInLastSlot);
		}

		/// <summary>
		/// Returns the number of time slots of the current TimeSlotInterval that make up the logical day
		/// defined by UltraCalendarInfo.LogicalTimeSlotDuration.
		/// </summary>
		/// <param name="minutesInFirstSlot">OUT. Number of minutes in the MOST beginning time slot (accounting for any logical time slot offset).</param>
		/// <param name="minutesInLastSlot">OUT. Number of minutes in the MOST ending time slot(accounting for any logical time slot offset).</param>
		internal int GetTotalTimeSlots(out int minutesInFirstSlot, out int minutesInLastSlot)
		{
			UltraCalendarInfo calendarInfo = this.CalendarInfo;

			int intervalMinutes = (int)this.TimeSlotInterval;
			int totalMinutes = (int)(calendarInfo.LogicalTimeSlotDuration.TotalMinutes);

			// Apply any logical time slot offset.
			DateTime dateTime = DateTime.Today;
			calendarInfo.ApplyLogicalTimeSlotOffset(ref dateTime);
			int logicalTimeSlotOffset = dateTime.Minute;

			// Example: a 30 minute interval with a logical offset of 15 minutes gives 30 - 15 = 15
			// minutes in the first slot; with no offset the first slot is a full 30 minutes.
			minutesInFirstSlot = intervalMinutes - Math.Abs(logicalTimeSlotOffset % intervalMinutes);

			// Calculate the total time slots.
			int fullTimeSlotCount = totalMinutes / intervalMinutes;
			// Example: a 1440 minute logical day with a 60 minute interval gives 24 full slots and
			// 0 leftover minutes.
			int partialMinutesInLastSlot = totalMinutes - fullTimeSlotCount * intervalMinutes;

			// The minutes cut from the first slot reappear at the end of the day, so they are
			// added to the leftover. With a 60 minute interval and a 15 minute offset, 0 + 15 = 15
			// leftover minutes, which makes a 25th, partial slot.
			partialMinutesInLastSlot += intervalMinutes - minutesInFirstSlot;

			// If the leftover reaches a whole interval, it becomes one more full slot and only the
			// remainder stays partial.
			if (partialMinutesInLastSlot >= intervalMinutes)
			{
				partialMinutesInLastSlot -= intervalMinutes;
				++fullTimeSlotCount;
			}

			// A partial remainder still takes a slot of its own, so a 1440 minute day in 60 minute
			// slots with a 15 minute offset has 25 slots.
			int totalTimeSlots = fullTimeSlotCount + ((partialMinutesInLastSlot > 0) ? 1 : 0);

			// When there is no remainder, the last slot is a full interval rather than zero
			// minutes.
			minutesInLastSlot = (partialMinutesInLastSlot > 0) ? partialMinutesInLastSlot : intervalMinutes;

			return totalTimeSlots;
		}

		#endregion // GetTotalTimeSlots

		#region DirtyTimeSlots

		/// <summary>
		/// Marks every cached time slot metric as dirty and drops the time slot selection. Only
		/// when recreateTimeSlotsCollection is true is the collection released, and its prop change
		/// handler is unhooked first so the released object no longer calls back into the control.
		/// </summary>
		private void DirtyTimeSlots(bool recreateTimeSlotsCollection)
		{
			if (this.timeSlots != null)
			{
				if (recreateTimeSlotsCollection)
				{
					((SubObjectBase)this.timeSlots).SubObjectPropChanged -= new PropChangeEventHandler(this.SubObjectPropChangeHandler);
					this.timeSlots = null;
					this.timeSlotsAdditionalTimeZone = null;
				}
			}

			this.ResetTimeSlotScrollbarMetrics();

			this.TimeSlotDescriptorAreaMetrics.WidthDirty = true;
			this.TimeSlotDescriptorAreaMetrics.HeightDirty = true;
			this.dayHeaderHeightDirty = true;
			this.timeSlotHeightDirty = true;

			// The selected range refers to slots whose layout has just been invalidated, so it is
			// cleared every time, whatever the flag.
			this.selectedTimeSlotRange = null;
		}

		#endregion Dirty Time Slots

		#region ClearSelections

		/// <summary>
		/// "Unselects" everything per passed parameters
		/// </summary>
		/// <param name="repaint">
		/// Set to true to repaint after clearing selections
		/// </param>
		/// <param name="clearTimeSlotSelections">
		/// Set to true to clear the current time slot selection
		/// </param>
		/// <param name="clearVisibleDaySelections">
		/// Set to true to clear the current visible day selections
		/// </param>
		/// <param name="clearAppointmentSelections">
		/// Set to true to clear the appointment selections
		/// </param>
		/// <param name="clearHolidaySelections">
		/// Set to true to clear the holiday selections
		/// </param>
		internal void ClearSelections(bool repaint, bool clearTimeSlotSelections, bool clearVisibleDaySelections, bool clearAppointmentSelections, bool clearHolidaySelections)
		{
			// Passes repaint as the update flag too, so a repaint also forces a synchronous
			// Update.
			this.ClearSelections(repaint, clearTimeSlotSelections, clearVisibleDaySelections, clearAppointmentSelections, clearHolidaySelections, repaint);
		}

		/// <summary>
		/// empty becomes true only when something was actually cleared while repaint is set, so
		/// Update is called only when there is pending paint.
		/// </summary>
		internal void ClearSelections(bool repaint, bool clearTimeSlotSelections, bool clearVisibleDaySelections, bool clearAppointmentSelections, bool clearHolidaySelections, bool update)
		{
			bool empty = false;

			// Clear visible day selections
			if ((clearVisibleDaySelections) && (this.SelectedVisibleDays.Count > 0))
			{
				this.SelectedVisibleDays.Clear();
				if (repaint)
				{
					this.InvalidateHeadingArea(false);
					empty = true;
				}
			}

			// clear appointment selections
			if (clearAppointmentSelections)
			{
				// Any in-place edit is committed before the appointment selection changes. This
				// happens even when no appointment is selected.
				this.InPlaceApptEditManager.EndCurrentEdit(true, true);

				if (this.CalendarInfo.SelectedAppointments.Count > 0)
				{
					this.CalendarInfo.SelectedAppointments.Clear();

					if (repaint)
					{
						this.InvalidateDayArea(false);
						empty = true;
					}
				}
			}

			// Clear time slot selections
			if (clearTimeSlotSelections)
			{
				if (this.selectedTimeSlotRange != null)
				{
					this.selectedTimeSlotRange = null;

					if (repaint)
					{
						this.InvalidateDayArea(false);
						empty = true;
					}
				}
			}

			// Clear holiday selections
			if (clearHolidaySelections)
			{
				if (this.CalendarInfo.SelectedHolidays.Count > 0)
				{
					this.CalendarInfo.SelectedHolidays.Clear();
					if (repaint)
					{
						this.InvalidateDayArea(false);
						empty = true;
					}
				}
			}

			// Update is skipped inside Begin/EndUpdate, because the invalidate calls above already
			// returned early there and there is nothing to paint.
			if (empty && this.IsUpdating == false && update)
				this.Update();
		}
		#endregion // ClearSelections

		#region DayNearestPoint

		/// <summary>
		/// Returns the day column under point.X. A point left of the first column maps to the first
		/// day and a point right of the last column maps to the last day. If no column contains X,
		/// the last DayUIElement seen is returned; null is returned only when the day area has no
		/// day elements.
		/// </summary>
		private DayUIElement DayNearestPoint(Point point)
		{
			DayAreaUIElement dayAreaUIElem = this.DayAreaNearestPoint(point);
			if (dayAreaUIElem != null)
			{
				DayUIElement dayUIElem = null;				
				DayUIElement firstDayUIElemWithinView = null;

				for (int i = 0; i < dayAreaUIElem.ChildElements.Count; i++)
				{
					dayUIElem = dayAreaUIElem.ChildElements[i] as DayUIElement;
					if (dayUIElem != null)
					{
						firstDayUIElemWithinView = dayUIElem;
						if (i == 0)
						{
							// Index 0 is checked only when the first child is itself a
							// DayUIElement, so other kinds of children at the front disable the
							// clamping to the left.
							if (point.X < dayUIElem.Rect.Left)
								return dayUIElem;
						}
						if (i == dayAreaUIElem.ChildElements.Count - 1)
						{
							if (point.X >= dayUIElem.Rect.Right)
								return dayUIElem;
						}
						if (dayUIElem.IsXCoordinateInElement(point.X))
							return dayUIElem;
					}
				}

				if (firstDayUIElemWithinView != null)
					return firstDayUIElemWithinView;
			}

			return null;
		}

		#endregion // DayNearestPoint

		#region DayAreaNearestPoint

		/// <summary>
		/// With owner grouping, returns the day area of the first group whose right edge is not
		/// left of point.X. If every group lies to the left, it keeps the last group's day area.
		/// Without groups, it returns the single day area.
		/// </summary>
		private DayAreaUIElement DayAreaNearestPoint(Point point)
		{
			DayAreaUIElement dayareaelem = null;

			MainUIElement mainElement =
				this.ControlUIElement.GetDescendant(typeof(MainUIElement)) as MainUIElement;

			if (mainElement == null)
				return null;

			UIElementsCollection elements = mainElement.ChildElements;

			int childLength = elements.Count;

			for (int i = 0; i < childLength; i++)
			{
				UIElement child = elements[i];
				if (child is GroupUIElement)
				{
					dayareaelem = child.GetDescendant(typeof(DayAreaUIElement)) as DayAreaUIElement;

					// Groups are assumed to be ordered left to right, so the scan stops at the
					// first group that reaches point.X.
					if (child.Rect.Right < point.X)
						continue;

					break;
				}
				else if (child is DayAreaUIElement)
				{
					dayareaelem = child as DayAreaUIElement;
					break;
				}
			}

			return dayareaelem;
		}
		#endregion // DayAreaNearestPoint

		#region DirtyCachedHeights
		/// <summary>
		/// Any in-place edit is ended first, because the element layout it depends on is about to
		/// be rebuilt.
		/// </summary>
		private void DirtyCachedHeights()
		{
			this.InPlaceApptEditManager.EndCurrentEdit(true, true);

			this.dayHeaderHeightDirty = true;

			// A zero version forces the owner header height to be recalculated on the next layout.
			this.ownerHeaderHeightVersion = 0;
			this.timeSlotHeightDirty = true;

			this.AllDayEventManager.Dirty = true;

			this.TimeSlotDescriptorAreaMetrics.HeightDirty = true;
			this.TimeSlotDescriptorAreaMetrics.WidthDirty = true;

			this.ResetTimeSlotScrollbarMetrics();
			this.ResetColumnGroupScrollbarMetrics();

            // ControlUIElement can be null here, for example before the handle is created, so it
            // is checked before use.
            if (this.ControlUIElement != null)
                this.ControlUIElement.DirtyChildElements(true);
		}
		#endregion DirtyCachedHeights

		#region DirtyColumnGroupScrollbar
		private void DirtyColumnGroupScrollbar()
		{
			this.ResetColumnGroupScrollbarMetrics();

			// Only the scrollbar metrics are reset while initializing or inside Begin/EndUpdate;
			// the element tree is dirtied later.
			if (!this.IsInitializing && !this.IsUpdating)
				this.ControlUIElement.DirtyChildElements();
		}
		#endregion DirtyColumnGroupScrollbar

		#region DragAppointments
		/// <summary>
		/// The all-day area counts as hit only when the element under the mouse has an
		/// AllDayEventAreaUIElement ancestor. Anything else, including empty space, is treated as a
		/// time slot drag.
		/// </summary>
		private void DragAppointments(MouseMessageInfo msginfo)
		{
			this.HideAppointmentToolTip();

			bool fInAllDayArea = false;
			UIElement element = this.ControlUIElement.ElementFromPoint(new Point(msginfo.X, msginfo.Y));
			if (element != null)
			{
				Infragistics.Win.UltraWinSchedule.DayView.AllDayEventAreaUIElement allDayEventAreaElement =
					(Infragistics.Win.UltraWinSchedule.DayView.AllDayEventAreaUIElement)element.GetAncestor(typeof(AllDayEventAreaUIElement));

				if (allDayEventAreaElement != null)
					fInAllDayArea = true;
			}

			if (fInAllDayArea)
				this.DragAppointmentsIntoAllDayEventArea(msginfo);
			else
				this.DragAppointmentsToTimeSlot(msginfo);
		}
		#endregion DragAppointments

		#region DragAppointmentsIntoAllDayEventArea
		private void DragAppointmentsIntoAllDayEventArea(MouseMessageInfo msginfo)
		{
			DayUIElement day = this.DayNearestPoint(new Point(msginfo.X, msginfo.Y));

			if (day == null)
				return;

			// With owner grouping, dropping on a locked owner's day is ignored.
			if (this.groupingStyle != DayViewGroupingStyle.Calendar)
			{
				if (day.Owner != null && ((Owner)day.Owner).Locked)
					return;
			}

			// Let us know if we have gotten a different timeslot because dragging the appointment into or out of the allday event area will change the time slot.
			this.appointmentDragData.ReceivedInitialTimeSlotDrag = false;

			Appointment appointment = null;
			bool cancel = false;

			// The same all-day date as the last all-day drag means the mouse has only moved across
			// owners. Without owner grouping nothing can change, so the method returns.
			if (this.appointmentDragData.LastAllDayEventAreaDragDate.Date == day.Date)
			{
				// The date is unchanged, so only the owner may need to change.
				if (this.groupingStyle != DayViewGroupingStyle.Calendar)
				{
					//  fire the OnAppointmentsMoving event and check to see if the user
					//  wishes to cancel the move operation
					CancelableAppointmentsEventArgs cancelableArgs = 
						new CancelableAppointmentsEventArgs(this.CalendarInfo.SelectedAppointments.SelectedAppointmentsArray);                
					this.FireEvent(DayViewEventIds.BeforeAppointmentsMoved, cancelableArgs);

					// Firing the BeforeAppointmentsMoved event may have disposed the control.
					if (this.appointmentDragData == null)
						return;

					cancel = cancelableArgs.Cancel;

					if (!cancel)
					{
						DateTime dt = day.Date;
						dt = dt.Date;
						Owner owner = this.groupingStyle != DayViewGroupingStyle.Calendar ? this.OwnerFromPoint(new System.Drawing.Point(msginfo.X, msginfo.Y)) : this.appointmentDragData.OriginOwner;
						cancel = !this.FireAppointmentsDraggingHelper(dt, owner, true);
					}

					// A dragging handler can end the drag through OnDragOperationEnded, so the
					// drag state is checked again before the appointments are changed.
					if (cancel || !this.IsStateActive(UltraDayViewState.DraggingAppointments))
						return;

					Object[] arr = this.CalendarInfo.SelectedAppointments.All;

					foreach (Infragistics.Win.UltraWinSchedule.Appointment appt in (Object[])arr)
					{
						appointment = appt as Infragistics.Win.UltraWinSchedule.Appointment;

						if (!appointment.LockedResolved && appointment.Owner != day.Owner)
							appointment.Owner = day.Owner;
					}

					AfterAppointmentsMovedEventArgs afterArgs = 
						new AfterAppointmentsMovedEventArgs(this.CalendarInfo.SelectedAppointments.SelectedAppointmentsArray);
					this.FireEvent(DayViewEventIds.AfterAppointmentsMoved, afterArgs);
				}
				return;
			}

			//  fire the OnAppointmentsMoving event and check to see if the user
			//  wishes to cancel the move operation
			CancelableAppointmentsEventArgs cancelableArgs2 = 
				new CancelableAppointmentsEventArgs(this.CalendarInfo.SelectedAppointments.SelectedAppointmentsArray);                
			this.FireEvent(DayViewEventIds.BeforeAppointmentsMoved, cancelableArgs2);

			// Firing the BeforeAppointmentsMoved event may have disposed the control.
			if (this.appointmentDragData == null)
				return;

			cancel = cancelableArgs2.Cancel;

			if (!cancel)
			{
				DateTime dt = day.Date;
				dt = dt.Date;
				Owner owner = this.groupingStyle != DayViewGroupingStyle.Calendar ? this.OwnerFromPoint(new System.Drawing.Point(msginfo.X, msginfo.Y)) : this.appointmentDragData.OriginOwner;
				cancel = !this.FireAppointmentsDraggingHelper(dt, owner, true);
			}

			if (cancel || !this.IsStateActive(UltraDayViewState.DraggingAppointments))
				return;

			object[] arr2 = this.CalendarInfo.SelectedAppointments.All;

			DateTime localDateTimeOfDay = day.Date;

			bool abortOperation = false;

			// Back on the original date and owner, with the origin spanning the whole day: every
			// appointment is put back to its recorded original values instead of being moved.
			if (localDateTimeOfDay == this.appointmentDragData.OriginStartDateTime
				&& day.Owner == this.appointmentDragData.OriginOwner
				&& UltraCalendarInfo.ForceLatestTimeOfDay(localDateTimeOfDay) == this.appointmentDragData.OriginEndDateTime)
			{
				abortOperation = true;
			}

			foreach (Infragistics.Win.UltraWinSchedule.Appointment appt in (Object[])arr2)
			{
				appointment = appt as Infragistics.Win.UltraWinSchedule.Appointment;

				if (appointment.LockedResolved)
				{
					// The appointment is locked. Do nothing.
					continue;
				}

				AppointmentInfo appInfo = this.appointmentDragData.GetAppointmentInfo(appointment);

				if (abortOperation)
				{
					// Restore the origin values, since no changes were made to the appointment.
					appointment.StartDateTime = appInfo.OriginalStartDateTime;
					appointment.EndDateTime = appInfo.OriginalEndDateTime;
					appointment.AllDayEvent = appInfo.OriginalAllDayEvent;
					appointment.Owner = appInfo.OriginalOwner;
					appInfo.DatesAdjusted = true;
				}
				else
				{
					if (this.groupingStyle != DayViewGroupingStyle.Calendar)
						appointment.Owner = day.Owner;

					// If it already is all day, do a little less work
					if (this.DisplayAppointmentInAllDayEventArea(appointment))
					{
						// Keeps each appointment's date offset from the dragged one. Example: an
						// appointment that started one day before the drag origin is placed one
						// day before the target day.
						TimeSpan offsetBetweenAppointmentStartDateAndMouseDownInTimeSlotArea = this.appointmentDragData.OriginStartDateTime.Date.Subtract(appInfo.OriginalStartDateTime.Date);

						DateTime newStartDate = localDateTimeOfDay.Subtract(offsetBetweenAppointmentStartDateAndMouseDownInTimeSlotArea);
						appointment.OffsetStartTime(newStartDate.Subtract(appointment.StartDateTime.Date));
					}
					else
					{
						DateTime startDate;

						// An appointment that began in the all-day area gets its original
						// AllDayEvent flag and time of day back, placed relative to the primary
						// appointment.
						if (appInfo.OriginalDisplayInAllDayEventArea)
						{
							// If the appointment was originally displayed in the all day event area,
							// restore the old all day event value
							appointment.AllDayEvent = appInfo.OriginalAllDayEvent;
							startDate = localDateTimeOfDay.Subtract(appInfo.OriginalOffsetFromPrimaryAppointment);
							startDate = startDate.Add(appInfo.OriginalStartDateTime.TimeOfDay);
						}
						else
						{
							TimeSpan offsetBetweenAppointmentStartDateAndMouseDownInTimeSlotArea = this.appointmentDragData.OriginStartDateTime.Date.Subtract(appInfo.OriginalStartDateTime.Date);
							appointment.AllDayEvent = true;
							startDate = localDateTimeOfDay.Subtract(offsetBetweenAppointmentStartDateAndMouseDownInTimeSlotArea);
						}					

						appointment.StartDateTime = startDate;

						// The original duration is kept, so a 2 hour appointment stays 2 hours
						// long after the move.
						TimeSpan duration = appInfo.OriginalEndDateTime - appInfo.OriginalStartDateTime;
						appointment.EndDateTime = appointment.StartDateTime.Add(duration);

						//  snap the appointment into the logical day
						if (this.CalendarInfo.IsLogicalTimeSlotDifferent)
							appointment.MoveIntoToLogicalDay();

						appInfo.DatesAdjusted = true;
					}
				}
			}

			((UIElement)this.ControlUIElement).DirtyChildElements(false);
			((UIElement)this.ControlUIElement).Invalidate(true);

			//  fire the event to let the application know that the operation has completed
			AfterAppointmentsMovedEventArgs args = 
				new AfterAppointmentsMovedEventArgs(this.CalendarInfo.SelectedAppointments.SelectedAppointmentsArray);
			this.FireEvent(DayViewEventIds.AfterAppointmentsMoved, args);

			// The last time slot is re-pointed at the same slot index in the new day, so a later
			// drag back into the time slots compares against the current day.
			if (this.IsStateActive(UltraDayViewState.DraggingAppointments))
			{
				this.appointmentDragData.LastAllDayEventAreaDragDate = day.Date;

				UIElement elem2 = this.appointmentDragData.LastTimeSlot.GetAncestor(typeof(DayUIElement));
				DayUIElement day2 = elem2 as DayUIElement;

				// day2 is used without a null check. This assumes LastTimeSlot always sits inside
				// a DayUIElement.
				if (day2.Date != day.Date)
				{
					// Find the matching time slot within the new day.
					TimeSlotUIElement timeSlot2 = null;

					for (int i=0; i < day.ChildElements.Count; i++)
					{
						timeSlot2 = day.ChildElements[i] as TimeSlotUIElement;
						if (timeSlot2 != null)
						{
							if (timeSlot2.TimeSlotIndex == this.appointmentDragData.LastTimeSlot.TimeSlotIndex)
							{
								this.appointmentDragData.LastTimeSlot = timeSlot2;
								return;

							}
						}
					}
				}
			}
		}

		#endregion DragAppointmentsIntoAllDayEventArea

		#region DragAppointmentsToTimeSlot

		private void DragAppointmentsToTimeSlot(MouseMessageInfo msginfo)
		{
			// reset the date value so that we know we're not
			// operating in an all-day event area
			//
			this.appointmentDragData.LastAllDayEventAreaDragDate = DateTime.MinValue;

			TimeSlotUIElement timeSlot = this.TimeSlotNearestPoint(new Point(msginfo.X, msginfo.Y), true);

			if (timeSlot == null)
				return;

			if (timeSlot != null)
			{
				Infragistics.Win.UltraWinSchedule.DayView.DayUIElement day = (Infragistics.Win.UltraWinSchedule.DayView.DayUIElement  )timeSlot.GetAncestor(typeof(Infragistics.Win.UltraWinSchedule.DayView.DayUIElement));
				Owner owner;

				if (day != null)
					owner = day.Owner;
				else
					owner = appointmentDragData.OriginOwner;

 				// owner can be null here when the slot has no day ancestor and the origin owner is
 				// null. With owner grouping, that would throw at the Locked check.
 				if( this.groupingStyle != DayViewGroupingStyle.Calendar )
				{
					if( owner.Locked )
						return;
				}

				Appointment appointment = null;

				// Appointments are repositioned on the first time slot drag or when the slot start
				// changes. Otherwise only an owner change is handled, further below.
				if (!this.appointmentDragData.ReceivedInitialTimeSlotDrag || this.appointmentDragData.LastTimeSlot.StartDateTime != timeSlot.StartDateTime)
				{
					// Still on the slot where the drag began, so there is nothing to do.
					if (timeSlot != null && this.appointmentDragData.LastTimeSlot == timeSlot && this.appointmentDragData.InitialTimeSlot == timeSlot)
						return;

					object[] arr = this.CalendarInfo.SelectedAppointments.All;

					// Remember whether the initial time slot drag had already been received.
					bool timeSlotsAreEqual = this.appointmentDragData.ReceivedInitialTimeSlotDrag;
					this.appointmentDragData.ReceivedInitialTimeSlotDrag = true;

					// Don't allow appointments within a logical day to be moved past the bounds of the logical day.
					if (timeSlotsAreEqual && day != null && this.CalendarInfo.LogicalTimeSlotDuration != UltraCalendarInfo.defaultLogicalTimeSlotDuration)
					{
						TimeSpan timeEdited = timeSlot.StartDateTime.Subtract(this.appointmentDragData.OriginStartDateTime);

						DateTime logicalFirstDateTime = day.Date;
						DateTime logicalLastDateTime = logicalFirstDateTime;

						this.CalendarInfo.GetLogicalTimeSlotExtent(day.Date, out logicalFirstDateTime, out logicalLastDateTime, false);

						foreach (Infragistics.Win.UltraWinSchedule.Appointment appt in (Object[])arr)
						{
							appointment = appt as Appointment;

							if (appointment.LockedResolved)
								continue;

							AppointmentInfo ai = this.appointmentDragData.GetAppointmentInfo(appointment);

							DateTime newEndDateTime = ai.OriginalEndDateTime.Add(timeEdited);
							if (this.CalendarInfo.DoesDateIntersectWithAnyLogicalTimeSlot(ai.OriginalEndDateTime) && newEndDateTime > logicalLastDateTime)
								return;

							DateTime newStartDateTime = ai.OriginalStartDateTime.Add(timeEdited);
							if (this.CalendarInfo.DoesDateIntersectWithAnyLogicalTimeSlot(ai.OriginalStartDateTime) && newStartDateTime < logicalFirstDateTime)
								return;
						}
					}

					TimeSpan timeOffsetBetweenTimeSlots =
                        timeSlot.StartDateTime - this.appointmentDragData.LastTimeSlot.StartDateTime;

					// Skips repeated work on a second drag when the slot time is unchanged and the
					// primary appointment is timed.
					if (timeSlotsAreEqual && timeOffsetBetweenTimeSlots.TotalMinutes == 0 && this.appointmentDragData.PrimaryAppointment != null && !this.appointmentDragData.PrimaryAppointment.AllDayEvent)
						return;

                    //  fire the OnAppointmentsMoving event and check to see if the user
                    //  wishes to cancel the move operation
                    CancelableAppointmentsEventArgs cancelableArgs = 
                        new CancelableAppointmentsEventArgs(this.CalendarInfo.SelectedAppointments.SelectedAppointmentsArray);                
                    this.FireEvent(DayViewEventIds.BeforeAppointmentsMoved, cancelableArgs);

					// Firing the BeforeAppointmentsMoved event may have disposed the control.
					if (this.appointmentDragData == null)
						return;

                    bool cancel = cancelableArgs.Cancel;

					if (!cancel)
					{
						DateTime dt = timeSlot.StartDateTime;
						Owner owner2 = this.groupingStyle == DayViewGroupingStyle.Calendar ? this.appointmentDragData.OriginOwner : this.OwnerFromPoint(new System.Drawing.Point(msginfo.X, msginfo.Y));
						cancel = !this.FireAppointmentsDraggingHelper(dt, owner2, false);
					}

					if (!cancel && this.IsStateActive(UltraDayViewState.DraggingAppointments))
					{
						// Make sure the appointment being dragged is processed first.
						this.EnsurePrimaryAppointmentIsFirst(ref arr, this.appointmentDragData.PrimaryAppointment);

						// Dropping back on the exact origin slot and owner restores every
						// appointment to its original values rather than moving it.
						bool isoriginaltimeslot = timeSlot.StartDateTime == this.appointmentDragData.OriginStartDateTime && owner == this.appointmentDragData.OriginOwner && timeSlot.EndDateTime == this.appointmentDragData.OriginEndDateTime;

						foreach (Infragistics.Win.UltraWinSchedule.Appointment appt in (Object[])arr)
						{
							appointment = appt as Appointment;

							if (appointment.LockedResolved)
							{
								// The appointment is locked. Do nothing.
								continue;
							}

							AppointmentInfo appInfo = this.appointmentDragData.GetAppointmentInfo(appointment);

							if( isoriginaltimeslot )
							{
								appointment.StartDateTime = appInfo.OriginalStartDateTime;
								appointment.EndDateTime = appInfo.OriginalEndDateTime;
								appointment.AllDayEvent = appInfo.OriginalAllDayEvent;
								appointment.Owner = appInfo.OriginalOwner;
								appInfo.DatesAdjusted = true;
							}
							else
							{
								if( this.groupingStyle != DayViewGroupingStyle.Calendar )
									appointment.Owner = owner;

								if (appInfo.OriginalDisplayInAllDayEventArea)
								{
									appointment.StartDateTime = timeSlot.StartDateTime;
									// An appointment taken out of the all-day area gets a fixed 30
									// minute length, because its all-day span has no timed
									// duration.
									appointment.EndDateTime = appointment.StartDateTime.AddMinutes(30);
								}
								else
								{
									appointment.StartDateTime = appInfo.OriginalStartDateTime.Add(timeSlot.StartDateTime.Subtract(this.appointmentDragData.OriginStartDateTime));
									TimeSpan duration = appInfo.OriginalEndDateTime.Subtract(appInfo.OriginalStartDateTime);
									appointment.EndDateTime = appointment.StartDateTime.Add(duration);
								}
									
								appointment.AllDayEvent = false;
							}
						}

						((UIElement)this.ControlUIElement).DirtyChildElements(false);
						this.InvalidateDayArea(true);

						//  fire the event to let the application know that the operation has completed
						AfterAppointmentsMovedEventArgs args2 = 
							new AfterAppointmentsMovedEventArgs(this.CalendarInfo.SelectedAppointments.SelectedAppointmentsArray);
						this.FireEvent(DayViewEventIds.AfterAppointmentsMoved, args2);

						// LastTimeSlot is advanced only while the drag is still active, since the
						// After handler may have ended it.
						if (this.IsStateActive(UltraDayViewState.DraggingAppointments))
							this.appointmentDragData.LastTimeSlot = timeSlot;
					}

					return;
				}

				// Same slot time, but the first selected appointment belongs to another owner, so
				// only the owner changes.
				if( this.groupingStyle != DayViewGroupingStyle.Calendar && this.CalendarInfo.SelectedAppointments.Count > 0 && this.CalendarInfo.SelectedAppointments[ 0 ].Owner != owner )
				{
					//  fire the OnAppointmentsMoving event and check to see if the user
					//  wishes to cancel the move operation
					CancelableAppointmentsEventArgs cancelableArgs = 
						new CancelableAppointmentsEventArgs(this.CalendarInfo.SelectedAppointments.SelectedAppointmentsArray);                
					this.FireEvent(DayViewEventIds.BeforeAppointmentsMoved, cancelableArgs);

					// Firing the BeforeAppointmentsMoved event may have disposed the control.
					if (this.appointmentDragData == null)
						return;

					bool cancel = cancelableArgs.Cancel;

					if (!cancel)
					{
						DateTime dt = timeSlot.StartDateTime;
						Owner owner2 = this.groupingStyle == DayViewGroupingStyle.Calendar ? this.appointmentDragData.OriginOwner : this.OwnerFromPoint(new System.Drawing.Point(msginfo.X, msginfo.Y));
						cancel = !this.FireAppointmentsDraggingHelper(dt, owner2, false);
					}

					if (! cancel && (this.IsStateActive( UltraDayViewState.DraggingAppointments)) )
					{
						// Just changing the owner - no need for reconciliation
						foreach (Infragistics.Win.UltraWinSchedule.Appointment appt in (Object[])this.CalendarInfo.SelectedAppointments.All)
						{
							appointment = appt as Appointment;

							if (!appointment.LockedResolved && appointment.Owner != owner)
								appointment.Owner = owner;
						}

						//  fire the event to let the application know that the operation has completed
						AfterAppointmentsMovedEventArgs args2 = 
							new AfterAppointmentsMovedEventArgs(this.CalendarInfo.SelectedAppointments.SelectedAppointmentsArray);
						this.FireEvent(DayViewEventIds.AfterAppointmentsMoved, args2);
					}
				}
			}

			return;

		}

		#endregion DragAppointmentsToTimeSlot

		#region FireAppointmentsDraggingHelper

		private bool FireAppointmentsDraggingHelper(DateTime newDateTime, Owner newOwner, bool allDayEventArea)
		{
			AppointmentsDraggingEventArgs args;
			return this.FireAppointmentsDraggingHelper(newDateTime, newOwner, allDayEventArea, AppointmentDragPhase.Moving, out args);
		}

		private bool FireAppointmentsDraggingHelper(DateTime newDateTime, Owner newOwner, bool allDayEventArea, AppointmentDragPhase phase)
		{
			AppointmentsDraggingEventArgs args;
			return this.FireAppointmentsDraggingHelper(newDateTime, newOwner, allDayEventArea, phase, out args);
		}

		/// <summary>
		/// Returns true only when the move may go ahead. A repeated Moving call with the same date,
		/// all-day flag and owner returns false without raising the event.
		/// </summary>
		private bool FireAppointmentsDraggingHelper(DateTime newDateTime, Owner newOwner, bool allDayEventArea, AppointmentDragPhase phase, out AppointmentsDraggingEventArgs eventArgs)
		{
			eventArgs = null;
			try
			{
				SelectedAppointmentsCollection selectedAppointments;

				if (phase == AppointmentDragPhase.Moving)
				{
					bool ownersAreDifferent = !object.ReferenceEquals(this.appointmentDragData.LastOwner, newOwner);

					if (DateTime.Equals(this.appointmentDragData.LastDateTime, newDateTime) && this.appointmentDragData.LastDragWasInAllDayEventArea == allDayEventArea && ownersAreDifferent == false)
						return false;
				}

				// In the all-day area the time is dropped, so the handlers and the repeat check
				// compare dates only.
				if (allDayEventArea)
					newDateTime = newDateTime.Date;

				selectedAppointments = this.CalendarInfo.SelectedAppointments;

				eventArgs =
					new AppointmentsDraggingEventArgs(phase, ReadOnlyAppointmentsCollection.FromSelectedAppointmentsCollection(selectedAppointments), this.appointmentDragData.OriginStartDateTime, newDateTime, this.appointmentDragData.OriginOwner, newOwner, ModifierKeys);
				this.FireEvent(ControlWithActivityBaseEventIds.AppointmentsDragging, eventArgs);

				if (eventArgs.Cancel)
				{
					// Cancelling from the handler ends the whole drag operation, not just this
					// step.
					this.OnDragOperationEnded(true, true);
					return false;
				}

				if (!eventArgs.AllowOwnerChange && newOwner != this.appointmentDragData.OriginOwner)
				{
					// Show the 'No' cursor since an owner change is not allowed.
					System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.No;
					return false;
				}

				// A copy needs both AllowCopy from the handler and the Ctrl key held down.
				bool ctrlKeyDown = ( ModifierKeys & Keys.Control ) == Keys.Control;
				bool allowCopy = eventArgs.AllowCopy && ctrlKeyDown;

				Cursor cursor = null;

				if ( allowCopy )
					cursor = eventArgs.CopyCursor == null ? this.DragPlusCursor : eventArgs.CopyCursor;
				else
					cursor = eventArgs.MoveCursor == null ? this.DragCursor : eventArgs.MoveCursor;

				System.Windows.Forms.Cursor.Current = cursor;

				return true;
			}
			finally
			{
				// The last values are recorded even on an early return, so identical moves are
				// suppressed afterwards. The check guards against the drag data having been
				// cleared during the event.
				if (this.appointmentDragData != null)
				{
					this.appointmentDragData.LastDateTime = newDateTime;
					this.appointmentDragData.LastOwner = newOwner;
					this.appointmentDragData.LastDragWasInAllDayEventArea = allDayEventArea;
				}
			}
		}

		#endregion // FireAppointmentsDraggingHelper

		#region EnsurePrimaryAppointmentIsFirst
		/// <summary>
		/// Swaps the appointment matching primaryAppointment into index 0. The array is assumed
		/// non-empty and the entries are assumed to be Appointment instances.
		/// </summary>
		private void EnsurePrimaryAppointmentIsFirst(ref Object[] selectedAppts, Appointment primaryAppointment)
		{
			if (((Appointment)selectedAppts[0]).IsSameAppointment(primaryAppointment))
				return;

			Appointment temp = selectedAppts[0] as Appointment;

			// find the other appointment in the list which has the same
			// id and park it at the front. then replace the spot where we parked
			// it with the first appointment
			for (int i = 1; i < selectedAppts.Length; i++)
			{
				if (((Appointment)selectedAppts[i]).IsSameAppointment(primaryAppointment))
				{
					selectedAppts[i] = temp;
					// The matching entry is swapped with the first one. If several entries match,
					// each later match is swapped with the original first appointment.
					selectedAppts[0] = primaryAppointment;
				}
			}
		}
		#endregion // EnsurePrimaryAppointmentIsFirst

		#region GetOwnerIndex
		private int GetOwnerIndex(Owner owner)
		{
			// Without owner grouping there is only one column set, so the index is always 0.
			if (this.groupingStyle == DayViewGroupingStyle.Calendar)
				return 0;

			if (owner == null)
			{
				// Use the Unassigned Owner if the owner is null
				//
				owner = this.CalendarInfo.Owners.UnassignedOwner;
			}
			
			// Returns -1 when the owner, or the unassigned owner used for a null owner, is not
			// visible.
			return this.CalendarInfo.VisibleOwners.IndexOf(owner);
		}
		#endregion // GetOwnerIndex

        #endregion Internal

        #endregion Methods
	}
}
