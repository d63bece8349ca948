using System;
using System.Drawing.Text;
using System.Drawing.Design;
using System.Windows.Forms;
using Infragistics.Shared;
using Infragistics.Shared.Serialization;
using Infragistics.Win;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraMessageBox;
using Infragistics.Win.UltraWinSchedule.DayView;

namespace Infragistics.Win.UltraWinSchedule
{
    #region UltraDayView class
	public partial class UltraDayView
	{
        #region Actions using a strategy object

        #region PerformActionNextTimeSlot
		/// <summary>
		/// Move selection to the next time slot row.
		/// </summary>
		/// <param name="shift">Be selective about it: indicate whether shift activation is the source must be checked at a higher level.</param>
        /// <param name="control">Be selective about it: indicate whether control activation is the source must be checked at a higher level.</param>
        private bool PerformActionNextTimeSlot(bool shift, bool control)
		{
            VerifyAllDaysInSelectedTimeSlotRangeVisible();
            int startingIndex = this.SelectedTimeSlotRange.EndDateTimeSlotIndexAsSelectedByUser;
			// This flag stays true only while this method moves the selection. Every exit path
			// resets it, including the early return at the last slot.
			selectingTimeSlots = true;

            if (this.CalendarInfo.SelectedAppointments.Count == 0)
			{
				// With nothing selected and the selection already on the last slot, the method
				// keeps that slot visible and reports that nothing moved.
				if (startingIndex < this.TotalTimeSlots - 1)
				{
                    EnsureTimeSlotVisible(startingIndex + 1, false);
				}
				else
				{
                    EnsureTimeSlotVisible(startingIndex, false);
					selectingTimeSlots = false;
					return false;
				}
			}

			// A plain arrow press drops the time-slot pivot, so the next shift-extension starts
			// from the new slot.
			if (false == shift)
			{
				timeSlotPivot = null;
			}

            DateTime selectionDate;
            if (this.SelectedTimeSlotRange.HasSelectionDate)
                selectionDate = this.SelectedTimeSlotRange.SelectionDateEnd;
            else
                selectionDate = this.SelectedTimeSlotRange.EndDateTimeAsSelectedByUser.Date;

            // If the next index falls outside the slots built for this date, the lookup returns
            // null and the appointment-based branch below runs instead.
            TimeSlotUIElement timeSlotElement = this.TimeSlotFromDateAndIndex(selectionDate, startingIndex + 1);

            // If the end of the last appointment is midnight, we want to scroll down to make it visible.
            if (timeSlotElement == null && this.CalendarInfo.SelectedAppointments.Count > 0)
            {
                // Only the pivot appointment is used to find the target row, not every selected
                // appointment. A selected appointment therefore requires appointmentPivot to be
                // non-null here.
                Appointment lastSelectedAppointment = appointmentPivot;
                int timeSlotInterval = (int)this.TimeSlotInterval;

                DateTime endTimeOfFirstVisibleTimeSlot = new DateTime(
                    lastSelectedAppointment.EndDateTime.Year,
                    lastSelectedAppointment.EndDateTime.Month,
                    lastSelectedAppointment.EndDateTime.Day,
                    this.FirstVisibleTimeSlot.EndTime.Hour,
                    this.FirstVisibleTimeSlot.EndTime.Minute,
                    0);
                TimeSpan dif = lastSelectedAppointment.EndDateTime.Subtract(endTimeOfFirstVisibleTimeSlot);

                int offsetFromFirstVisibleTimeSlot = (int)dif.TotalMinutes;
                // Worked example: with a 30-minute interval, first visible slot ending 08:30 and
                // the pivot appointment ending 10:00, the offset is 90 minutes, so the index is
                // the first visible index plus 3 plus 1. Integer division drops any part-slot
                // remainder.
                int requiredIndex = this.FirstVisibleTimeSlotIndex + offsetFromFirstVisibleTimeSlot / timeSlotInterval + 1;

                // A zero-length appointment whose end is more than one slot below the first
                // visible row is pushed down one more slot.
                if (lastSelectedAppointment.StartDateTime == lastSelectedAppointment.EndDateTime &&
                    requiredIndex - this.FirstVisibleTimeSlotIndex > 1)
                {
                    requiredIndex++;
                }

                timeSlotElement = TimeSlotFromDateAndIndex(lastSelectedAppointment.EndDateTime, requiredIndex);
                this.EnsureTimeSlotVisible(requiredIndex, false);
            }

            SelectableTimeSlot selectedItem = null;
            if (timeSlotElement != null)
                selectedItem = (SelectableTimeSlot)timeSlotElement.SelectableItem;

			if (selectedItem != null)
			{
				ISelectionStrategy objSelectionStrategy = new SelectionStrategyContiguous(this);
				objSelectionStrategy.ProcessKeyBoardItem(selectedItem, shift, control);
			}
			// The flag is cleared whether or not a selectable item was found, and the method still
			// returns true when selectedItem was null.
			selectingTimeSlots = false;

            return true;
		}
        #endregion //PerformActionNextTimeSlot

        #region PerformActionPreviousTimeSlot
		/// <summary>
		/// Move selection to the previous (or above) time slot row.
		/// </summary>
		/// <param name="shift">Be selective about it: indicate whether shift activation is the source must be checked at a higher level.</param>
        /// <param name="control">Be selective about it: indicate whether control activation is the source must be checked at a higher level.</param>
        private bool PerformActionPreviousTimeSlot(bool shift, bool control)
		{
            VerifyAllDaysInSelectedTimeSlotRangeVisible();
            int startingIndex = this.SelectedTimeSlotRange.EndDateTimeSlotIndexAsSelectedByUser;
			selectingTimeSlots = true;

            if (this.CalendarInfo.SelectedAppointments.Count == 0)
			{
				// At index 0 with no appointments selected, the method keeps the first slot in
				// view and returns false without changing the selection.
				if (startingIndex > 0)
				{
                    EnsureTimeSlotVisible(startingIndex - 1, false);
				}
				else
				{
                    EnsureTimeSlotVisible(startingIndex, false);
					selectingTimeSlots = false;
					return false;
				}
			}

			if (false == shift)
			{
				timeSlotPivot = null;
			}

            DateTime selectionDate;
            if (this.SelectedTimeSlotRange.HasSelectionDate)
                selectionDate = this.SelectedTimeSlotRange.SelectionDateEnd;
            else
                selectionDate = this.SelectedTimeSlotRange.EndDateTimeAsSelectedByUser.Date;

            TimeSlotUIElement timeSlotElement = this.TimeSlotFromDateAndIndex(selectionDate, startingIndex - 1);

            // If the start of the last appointment is midnight, we want to scroll up to make it visible.
            if (timeSlotElement == null && this.CalendarInfo.SelectedAppointments.Count > 0)
            {
                Appointment lastSelectedAppointment = appointmentPivot;
                int timeSlotInterval = (int)this.TimeSlotInterval;

                DateTime endTimeOfFirstVisibleTimeSlot = new DateTime(
                    lastSelectedAppointment.StartDateTime.Year,
                    lastSelectedAppointment.StartDateTime.Month,
                    lastSelectedAppointment.StartDateTime.Day,
                    this.FirstVisibleTimeSlot.EndTime.Hour,
                    this.FirstVisibleTimeSlot.EndTime.Minute,
                    0);
                TimeSpan dif = lastSelectedAppointment.StartDateTime.Subtract(endTimeOfFirstVisibleTimeSlot);

                int offsetFromFirstVisibleTimeSlot = (int)dif.TotalMinutes;
                // Unlike the downward case there is no +1, because the target is the slot that
                // contains the start time. Example: a 30-minute interval, first visible slot
                // ending 08:30 and a start of 10:00 give the first visible index plus 3.
                int requiredIndex = this.FirstVisibleTimeSlotIndex + offsetFromFirstVisibleTimeSlot / timeSlotInterval;

                // The element is looked up on the end date while the index was computed from the
                // start date. The two differ for an appointment that crosses midnight.
                timeSlotElement = TimeSlotFromDateAndIndex(lastSelectedAppointment.EndDateTime, requiredIndex);
                this.EnsureTimeSlotVisible(requiredIndex, false);
            }

            SelectableTimeSlot selectedItem = null;
            if (timeSlotElement != null)
                selectedItem = (SelectableTimeSlot)timeSlotElement.SelectableItem;

			if (selectedItem != null)
			{
				ISelectionStrategy objSelectionStrategy = new SelectionStrategyContiguous(this);
				objSelectionStrategy.ProcessKeyBoardItem(selectedItem, shift, control);
			}
			selectingTimeSlots = false;

            return true;
		}
        #endregion //PerformActionPreviousTimeSlot

        #region PerformActionSameTimeSlotNextDay
		/// <summary>
		/// Move selection to the time slot row of the day in the same time slot row of the next day.
		/// </summary>
		/// <param name="shift">Be selective about it: indicate whether shift activation is the source must be checked at a higher level.</param>
        /// <param name="control">Be selective about it: indicate whether control activation is the source must be checked at a higher level.</param>
        private bool PerformActionSameTimeSlotNextDay(bool shift, bool control)
		{
            VerifyAllDaysInSelectedTimeSlotRangeVisible();
            if (shift)
			{
                DateTime exitDate = this.SelectedTimeSlotRange.StartDateTime;
                // The selection spans every visible day, from the first column to the last.
                // Extending it would need a day that is not shown, so a new one-slot range is
                // built instead and shifted one day forward.
                if (exitDate.Date == this.VisibleDays.FirstVisibleDay.Date)
				{
					exitDate = this.SelectedTimeSlotRange.EndDateTime;
					if (exitDate.Date == this.VisibleDays.LastVisibleDay.Date)
					{
						// Create new shift selection 
                        SelectedTimeSlotRange shiftRange = new SelectedTimeSlotRange(this, this.SelectedTimeSlotRange.StartDateTime, this.SelectedTimeSlotRange.StartDateTime.AddMinutes((int)this.TimeSlotInterval - 1));
                        shiftRange.OffsetStartAndEndDates(1);
                        DateTime date = shiftRange.SelectionDateEnd;
                        // A date past MaxDate, or a weekday that is hidden or disabled, stops the
                        // move before any event fires.
                        if (date > this.CalendarInfo.MaxDate.Date)
                            return false;

						DayOfWeek dow = this.CalendarInfo.DaysOfWeek[date.DayOfWeek];
						if (false == dow.Visible || false == dow.Enabled)
							return false;

						BeforeTimeSlotSelectionChangedEventArgs args = new BeforeTimeSlotSelectionChangedEventArgs(selectedTimeSlotRange, shiftRange);
						this.FireEvent(DayViewEventIds.BeforeTimeSlotSelectionChanged, args);
						// The new range is assigned before scrolling so that the scroll works from
						// the shifted selection.
						if (!args.Cancel)
						{
							// Set the selected time slot range to the new range before scrolling.
							selectedTimeSlotRange = shiftRange;
							ScrollVisibleDays(true, false, false);

							// The pivot moves by the same one day as the range, so a later
							// shift-extension stays anchored.
							if (null != timeSlotPivot)
							{
								timeSlotPivot.OffsetTimeSlot(1);
							}

                            if (this.VisibleDays.IndexOf( date ) >= 0)
                                this.EnsureColumnInView(date, this.ActiveOwner, false);

							this.FireEvent(DayViewEventIds.AfterTimeSlotSelectionChanged, new EventArgs());

                            ((UIElement)this.ControlUIElement).DirtyChildElements();

                            if (!this.IsInitializing && !this.IsUpdating)
                                this.Update();

							return true;
						}
						else
						{
							return false;
						}
					}
				}

                exitDate = this.SelectedTimeSlotRange.EndDateTimeAsSelectedByUser;
                if (exitDate.Date == this.VisibleDays.LastVisibleDay.Date)
				{
					// Scroll by one day
					if (this.VisibleDays.LastVisibleDay.Date >= this.CalendarInfo.MaxDate)
						return false;

					DateTime date = this.VisibleDays.LastVisibleDay.Date;
                    this.CalendarInfo.GetClosestSelectableDate(date, ClosestDayToReturn.OnOrAfter, ref date);

                    // The scroll happens only when the last visible day is itself selectable.
                    // Otherwise the method returns false.
                    if (date.Date != this.VisibleDays.LastVisibleDay.Date)
                        return false;

                    this.ScrollVisibleDays(true, false, false);

                    // Elements are rebuilt right away so that the slot lookup below finds the
                    // newly scrolled-in day.
                    this.InvalidateDayArea(true);
                    ((UIElement)this.ControlUIElement).GetDescendant(typeof(MainUIElement)).VerifyChildElements(true);
				}

                exitDate = this.SelectedTimeSlotRange.EndDateTimeAsSelectedByUser.AddDays(1);
                TimeSlotUIElement timeSlotElement = this.TimeSlotFromDateAndIndex(exitDate.Date, this.SelectedTimeSlotRange.EndDateTimeSlotIndexAsSelectedByUser);

                SelectableTimeSlot selectedItem = null;
                if (timeSlotElement != null)
                    selectedItem = (SelectableTimeSlot)timeSlotElement.SelectableItem;

				if (selectedItem != null)
				{
					ISelectionStrategy objSelectionStrategy = new SelectionStrategyContiguous(this);
					objSelectionStrategy.ProcessKeyBoardItem(selectedItem, shift, control);
				}
			}
			else
			{
				SelectedTimeSlotRange tempShiftRange = this.selectedTimeSlotRange.Clone();
                tempShiftRange.OffsetStartAndEndDates(1);
                DateTime date = tempShiftRange.SelectionDateEnd;
                int offset = 1;

                // The shifted start date is not selectable, so the range moves forward to the next
                // selectable date. The offset is the number of whole days between that date and
                // the first shifted end date.
                if (!this.CalendarInfo.IsDateSelectable(tempShiftRange.StartDateTime.Date))
                {
                    DateTime closestDate = date;

                    CalendarInfo.GetClosestSelectableDate(closestDate, ClosestDayToReturn.After, ref closestDate);
                    offset = (int)closestDate.Subtract(date).TotalDays;

                    tempShiftRange.OffsetStartAndEndDates(offset);
                }

                // This check uses the date from the first one-day shift, not the date after
                // skipping unselectable days.
                if (date > this.CalendarInfo.MaxDate.Date)
                    return false;

                BeforeTimeSlotSelectionChangedEventArgs e = new BeforeTimeSlotSelectionChangedEventArgs(selectedTimeSlotRange, tempShiftRange);
				this.FireEvent(DayViewEventIds.BeforeTimeSlotSelectionChanged, e);
				if (false == e.Cancel)
				{
					DateTime tempDate = this.SelectedTimeSlotRange.EndDateTime;
					// Scrolling happens when the old end sat on the last visible column, or when
					// the target date is not shown at all.
					if (tempDate.Date == this.VisibleDays.LastVisibleDay.Date)
					{
						this.ScrollVisibleDays(true, false, false);
					}
                    else if ( this.VisibleDays.Exists( date ) == false )
					{
						this.ScrollVisibleDays(true, false, false);
					}

                    this.selectedTimeSlotRange = tempShiftRange;

					// The pivot moves by the same number of days as the range, including any
					// skipped days.
					if (null != timeSlotPivot)
					{
						timeSlotPivot.OffsetTimeSlot(offset);
					}

                    if (this.VisibleDays.IndexOf(date) >= 0)
                        this.EnsureColumnInView(date, this.ActiveOwner, false);

					this.FireEvent(DayViewEventIds.AfterTimeSlotSelectionChanged, new EventArgs());
				}
				else
				{
					return false;
				}
			}

            ((UIElement)this.ControlUIElement).DirtyChildElements();

            if (!this.IsInitializing && !this.IsUpdating)
                this.Update();

            return true;
		}
        #endregion //PerformActionSameTimeSlotNextDay

		#region PerformActionSameTimeSlotPreviousDay
		/// <summary>
		/// Move selection to the time slot row of the day in the same time slot row of the previous day.
		/// </summary>
		/// <param name="shift">Be selective about it: indicate whether shift activation is the source must be checked at a higher level.</param>
        /// <param name="control">Be selective about it: indicate whether control activation is the source must be checked at a higher level.</param>
        private bool PerformActionSameTimeSlotPreviousDay(bool shift, bool control)
		{
            VerifyAllDaysInSelectedTimeSlotRangeVisible();
            if (shift)
			{
                DateTime entryDate = this.SelectedTimeSlotRange.StartDateTimeAsSelectedByUser;
                // The selection spans every visible day, from the last column back to the first. A
                // new one-slot range is therefore built at the user's end slot and moved back a
                // day.
                if (entryDate.Date == this.VisibleDays.LastVisibleDay.Date)
				{
					// Get the end of the range so that a new range is created instead of altering the original.
                    entryDate = this.SelectedTimeSlotRange.EndDateTimeAsSelectedByUser;

                    if (entryDate.Date == this.VisibleDays.FirstVisibleDay.Date)
					{
						SelectedTimeSlotRange shiftRange = new SelectedTimeSlotRange(this, this.SelectedTimeSlotRange.EndDateTimeAsSelectedByUser, this.SelectedTimeSlotRange.EndDateTimeAsSelectedByUser.AddMinutes((int)this.TimeSlotInterval - 1));
                        shiftRange.OffsetStartAndEndDates(-1);
                        DateTime date = shiftRange.SelectionDateStart;

                        // A date before MinDate, or a weekday that is hidden or disabled, stops
                        // the move before any event fires.
                        if (date < this.CalendarInfo.MinDate.Date)
							return false;

						DayOfWeek dow = this.CalendarInfo.DaysOfWeek[date.DayOfWeek];
						if (false == dow.Visible || false == dow.Enabled)
							return false;

						BeforeTimeSlotSelectionChangedEventArgs args = new BeforeTimeSlotSelectionChangedEventArgs(this.selectedTimeSlotRange, shiftRange);
						this.FireEvent(DayViewEventIds.BeforeTimeSlotSelectionChanged, args);
						if (!args.Cancel)
						{
							// Unlike the forward case, this one scrolls before the new range is
							// assigned. The pivot is then re-read from the rebuilt elements
							// instead of being offset.
							this.ScrollVisibleDays(false, false, false);

							this.selectedTimeSlotRange = shiftRange;

						    this.InvalidateDayArea(true);
							((UIElement)this.ControlUIElement).GetDescendant(typeof(MainUIElement)).VerifyChildElements(true);

                            entryDate = this.SelectedTimeSlotRange.StartDateTimeAsSelectedByUser;
							TimeSlotUIElement item = this.TimeSlotFromDateAndIndex(entryDate.Date, this.SelectedTimeSlotRange.StartDateTimeSlotIndexAsSelectedByUser);
							if (item != null)
							{
								this.timeSlotPivot = (SelectableTimeSlot)item.SelectableItem;
							}

                            if (this.VisibleDays.IndexOf(date) >= 0)
                                this.EnsureColumnInView(date, this.ActiveOwner, false);

							this.FireEvent(DayViewEventIds.AfterTimeSlotSelectionChanged, new EventArgs());

                            ((UIElement)this.ControlUIElement).DirtyChildElements(false);
                            ((UIElement)this.ControlUIElement).Invalidate(true);

                            if (!this.IsInitializing && !this.IsUpdating)
                                this.Update();

							return true;
						}
						else
						{
							return false;
						}
					}
				}

                entryDate = this.SelectedTimeSlotRange.EndDateTimeAsSelectedByUser;

                if (entryDate.Date == this.VisibleDays.FirstVisibleDay.Date)
				{
					// Scroll by one day
					if (this.VisibleDays.FirstVisibleDay.Date <= this.CalendarInfo.MinDate)
						return false;

					DateTime date = this.VisibleDays.FirstVisibleDay.Date;
                    // OnOrAfter is used here as well: the scroll proceeds only when the first
                    // visible day is itself selectable.
                    this.CalendarInfo.GetClosestSelectableDate(date, ClosestDayToReturn.OnOrAfter, ref date);

                    if (date.Date != this.VisibleDays.FirstVisibleDay.Date)
                        return false;

                    this.ScrollVisibleDays(false, false, false);

                    this.InvalidateDayArea(true);
                    ((UIElement)this.ControlUIElement).GetDescendant(typeof(MainUIElement)).VerifyChildElements(true);
				}

                entryDate = this.SelectedTimeSlotRange.EndDateTimeAsSelectedByUser.AddDays(-1);
                TimeSlotUIElement timeSlotElement = this.TimeSlotFromDateAndIndex(entryDate.Date, this.SelectedTimeSlotRange.EndDateTimeSlotIndexAsSelectedByUser);

                SelectableTimeSlot selectedItem = null;
                if (timeSlotElement != null)
                    selectedItem = (SelectableTimeSlot)timeSlotElement.SelectableItem;

				if (selectedItem != null)
				{
					ISelectionStrategy objSelectionStrategy = new SelectionStrategyContiguous(this);
					objSelectionStrategy.ProcessKeyBoardItem(selectedItem, shift, control);
				}
			}
			else
			{
				SelectedTimeSlotRange tempShiftRange = this.selectedTimeSlotRange.Clone();
                tempShiftRange.OffsetStartAndEndDates(-1);
                DateTime date = tempShiftRange.SelectionDateStart;
                int offset = -1;

                // The move skips back to the nearest earlier selectable date. The offset is
                // negative, for example -3 when the three days before are unselectable.
                if (!this.CalendarInfo.IsDateSelectable(date))
                {
                    DateTime closestDate = date;

                    CalendarInfo.GetClosestSelectableDate(closestDate, ClosestDayToReturn.Before, ref closestDate);
                    offset = (int)closestDate.Subtract(date).TotalDays;

                    tempShiftRange.OffsetStartAndEndDates(offset);
                }

                // This compares the date from the first one-day step, before any skip, against
                // MinDate.
                if (date < this.CalendarInfo.MinDate.Date)
                    return false;

                BeforeTimeSlotSelectionChangedEventArgs e = new BeforeTimeSlotSelectionChangedEventArgs(this.selectedTimeSlotRange, tempShiftRange);
				this.FireEvent(DayViewEventIds.BeforeTimeSlotSelectionChanged, e);
				if (!e.Cancel)
				{
					DateTime tempDate = this.SelectedTimeSlotRange.StartDateTime;
					// Scrolling back happens when the old start sat on the first visible column,
					// or when the target date is not visible.
					if (tempDate.Date == this.VisibleDays.FirstVisibleDay.Date)
					{
						this.ScrollVisibleDays(false, false, false);
					}
                    else if ( this.VisibleDays.Exists( date ) == false )
					{
						this.ScrollVisibleDays(false, false, false);
					}

                    this.selectedTimeSlotRange = tempShiftRange;

					if (null != timeSlotPivot)
					{
						timeSlotPivot.OffsetTimeSlot(offset);
					}

                    if (this.VisibleDays.IndexOf(date) >= 0)
                        this.EnsureColumnInView(date, this.ActiveOwner, false);

					this.FireEvent(DayViewEventIds.AfterTimeSlotSelectionChanged, new EventArgs());
				}
				else
				{
					return false;
				}
			}

            ((UIElement)this.ControlUIElement).DirtyChildElements(false);
            ((UIElement)this.ControlUIElement).Invalidate(true);

            if (!this.IsInitializing && !this.IsUpdating)
                this.Update();

            return true;
		}
        #endregion //PerformActionSameTimeSlotPreviousDay

        #region PerformActionWorkingHourTimeSlot

		/// <summary>
		/// Move the selected time slot range to the first or last working hour of the selected day (as chosen with the firstWorkingHour parameter). 
		/// </summary>
		/// <param name="firstWorkingHour">If true, start the range at the first working hour, if false, start the range at the last working hour.</param>
        /// <param name="shift">Be selective about it: indicate whether shift activation is the source must be checked at a higher level.</param>
        /// <param name="control">Be selective about it: indicate whether control activation is the source must be checked at a higher level.</param>
        private bool PerformActionWorkingHourTimeSlot(bool firstWorkingHour, bool shift, bool control)
		{
            // The new range is built on the day of the current start, using that weekday's working
            // hours. The end choice starts a slot at WorkDayEndTime, not one slot before it.
            DateTime startDate;
            DateTime curDate = this.SelectedTimeSlotRange.StartDateTime;
            DayOfWeek dow = this.CalendarInfo.DaysOfWeek[curDate.DayOfWeek];
            if (firstWorkingHour)
                startDate = new DateTime(curDate.Year, curDate.Month, curDate.Day, dow.WorkDayStartTime.Hour, dow.WorkDayStartTime.Minute, 0);
            else
                startDate = new DateTime(curDate.Year, curDate.Month, curDate.Day, dow.WorkDayEndTime.Hour, dow.WorkDayEndTime.Minute, 0);

			// The field is set directly, so no Before/After selection events fire for this move.
			this.selectedTimeSlotRange = new SelectedTimeSlotRange(this, startDate, startDate.AddMinutes((int)this.TimeSlotInterval - 1));

            int curIndex = this.SelectedTimeSlotRange.StartDateTimeSlotIndex;
            // When EnsureTimeSlotVisible returns false, the day area is invalidated here so that
            // the new selection is still repainted.
            if (!this.EnsureTimeSlotVisible(curIndex, false))
            {
                this.InvalidateDayArea(true);
                ((UIElement)this.ControlUIElement).GetDescendant(typeof(MainUIElement)).Invalidate(true);
            }

            return true;
		}
        #endregion //PerformActionWorkingHourTimeSlot

        #region PerformActionPageUp
		/// <summary>
		/// Scroll up a page (or full window height).
		/// </summary>
		/// <param name="shift">Be selective about it: indicate whether shift activation is the source must be checked at a higher level.</param>
        /// <param name="control">Be selective about it: indicate whether control activation is the source must be checked at a higher level.</param>
        private bool PerformActionPageUp(bool shift, bool control)
		{
			// One page equals the number of fully visible slots. Only the view scrolls here; the
			// selection does not move.
			this.ScrollBy(-1 * TotalVisibleTimeSlots);
            return true;
		}
        #endregion //PerformActionPageUp

        #region PerformActionPageDown
		/// <summary>
		/// Scroll down a page (or full window height).
		/// </summary>
		/// <param name="shift">Be selective about it: indicate whether shift activation is the source must be checked at a higher level.</param>
        /// <param name="control">Be selective about it: indicate whether control activation is the source must be checked at a higher level.</param>
        private bool PerformActionPageDown(bool shift, bool control)
		{
			this.ScrollBy(TotalVisibleTimeSlots);
            return true;
		}
        #endregion //PerformActionPageDown

        #region PerformActionNextVisibleDay
		/// <summary>
		/// Move selection to the same time slot row of the next day column.
		/// </summary>
		/// <param name="shift">Be selective about it: indicate whether shift activation is the source must be checked at a higher level.</param>
        /// <param name="control">Be selective about it: indicate whether control activation is the source must be checked at a higher level.</param>
        private bool PerformActionNextVisibleDay(bool shift, bool control)
		{
			if (shift)
			{
				// Extension continues unless every visible day is selected and the selection
				// starts at the first visible day. In that case the range collapses to a single
				// day after scrolling.
				if (false == ((this.SelectedVisibleDays.Count == this.VisibleDays.Count) &&
					(firstVisibleDaySelected.Date == this.VisibleDays.FirstVisibleDay.Date)))
				{
					if (lastVisibleDaySelected.Date == this.VisibleDays.LastVisibleDay.Date)
					{
						int visibleDayPivotIndex = this.VisibleDays.GetIndexOf(visibleDayPivot);
                        int firstSelectedVisibleDayIndex = this.VisibleDays.GetIndexOf(firstVisibleDaySelected);
                        int lastSelectedVisibleDayIndex = this.VisibleDays.GetIndexOf(lastVisibleDaySelected);

						// Indices are captured before scrolling. After a one-day forward scroll
						// each day sits one column to the left, so each index is reduced by one.
						this.ScrollVisibleDays(true, false, false);

						visibleDayPivot = this.VisibleDays[visibleDayPivotIndex - 1];
						firstVisibleDaySelected = this.VisibleDays[firstSelectedVisibleDayIndex - 1];
						lastVisibleDaySelected = this.VisibleDays[lastSelectedVisibleDayIndex - 1];

                        this.InvalidateAllDayEventArea(true, true);
					}

					// This reads the column after the last selected day. The block above makes
					// sure such a column exists.
					VisibleDay nextDay = this.VisibleDays[this.VisibleDays.GetIndexOf(lastVisibleDaySelected) + 1];
					ISelectionStrategy objSelectionStrategy = new SelectionStrategyContiguous(this);
					objSelectionStrategy.ProcessKeyBoardItem(nextDay, shift, control);
				}
				else
				{
					this.ScrollVisibleDays(true, false, false);
					this.SelectedVisibleDays.Clear();
					this.SelectedVisibleDays.Add(this.VisibleDays.FirstVisibleDay);

					visibleDayPivot = this.VisibleDays.FirstVisibleDay;
					firstVisibleDaySelected = this.VisibleDays.FirstVisibleDay;
					lastVisibleDaySelected = this.VisibleDays.FirstVisibleDay;
				}
			}
			else
			{
				// At the right edge without shift, the view scrolls and the selection collapses to
				// the newly shown last day.
				if (lastVisibleDaySelected.Date == this.VisibleDays.LastVisibleDay.Date)
				{
					this.ScrollVisibleDays(true, false, false);
					this.SelectedVisibleDays.Clear();
						this.SelectedVisibleDays.Add(this.VisibleDays.LastVisibleDay);

					visibleDayPivot = this.VisibleDays.LastVisibleDay;
					firstVisibleDaySelected = this.VisibleDays.LastVisibleDay;
					lastVisibleDaySelected = this.VisibleDays.LastVisibleDay;
				}
				else
				{
					VisibleDay nextDay = this.VisibleDays[this.VisibleDays.GetIndexOf(this.lastVisibleDaySelected) + 1];
					ISelectionStrategy objSelectionStrategy = new SelectionStrategyContiguous(this);
					objSelectionStrategy.ProcessKeyBoardItem(nextDay, shift, control);
				}
			}

            ((UIElement)this.ControlUIElement).DirtyChildElements();

            if (!this.IsInitializing && !this.IsUpdating)
                this.Update();

            return true;
		}
        #endregion //PerformActionNextVisibleDay

        #region PerformActionPreviousVisibleDay
		/// <summary>
		/// Move selection to the same time slot row of the previous day column.
		/// </summary>
		/// <param name="shift">Be selective about it: indicate whether shift activation is the source must be checked at a higher level.</param>
        /// <param name="control">Be selective about it: indicate whether control activation is the source must be checked at a higher level.</param>
        private bool PerformActionPreviousVisibleDay(bool shift, bool control)
		{
			if (shift)
			{
				// Extension continues unless every visible day is selected and the selection
				// starts at the last visible day.
				if (false == ((this.SelectedVisibleDays.Count == this.VisibleDays.Count) &&
					(firstVisibleDaySelected.Date == this.VisibleDays.LastVisibleDay.Date)))
				{
					if (lastVisibleDaySelected.Date == this.VisibleDays.FirstVisibleDay.Date)
					{
						int visibleDayPivotIndex = this.VisibleDays.GetIndexOf(visibleDayPivot);
                        int firstSelectedVisibleDayIndex = this.VisibleDays.GetIndexOf(firstVisibleDaySelected);
                        int lastSelectedVisibleDayIndex = this.VisibleDays.GetIndexOf(lastVisibleDaySelected);

						// After a one-day backward scroll each day moves one column right, so each
						// saved index is increased by one.
						this.ScrollVisibleDays(false, false, false);

						visibleDayPivot = this.VisibleDays[visibleDayPivotIndex + 1];
						firstVisibleDaySelected = this.VisibleDays[firstSelectedVisibleDayIndex + 1];
						lastVisibleDaySelected = this.VisibleDays[lastSelectedVisibleDayIndex + 1];

						this.InvalidateAllDayEventArea(true, true);
					}

					VisibleDay nextDay = this.VisibleDays[this.VisibleDays.GetIndexOf(lastVisibleDaySelected) - 1];
					ISelectionStrategy objSelectionStrategy = new SelectionStrategyContiguous(this);
					objSelectionStrategy.ProcessKeyBoardItem(nextDay, shift, control);
				}
				else
				{
					this.ScrollVisibleDays(false, false, false);
					this.SelectedVisibleDays.Clear();
					this.SelectedVisibleDays.Add(this.VisibleDays.FirstVisibleDay);

					visibleDayPivot = this.VisibleDays.FirstVisibleDay;
					firstVisibleDaySelected = this.VisibleDays.FirstVisibleDay;
					lastVisibleDaySelected = this.VisibleDays.FirstVisibleDay;
				}
			}
			else
			{
				if (lastVisibleDaySelected.Date == this.VisibleDays.FirstVisibleDay.Date)
				{
					this.ScrollVisibleDays(false, false, false);
					this.SelectedVisibleDays.Clear();
						this.SelectedVisibleDays.Add(this.VisibleDays.FirstVisibleDay);

					visibleDayPivot = this.VisibleDays.FirstVisibleDay;
					firstVisibleDaySelected = this.VisibleDays.FirstVisibleDay;
					lastVisibleDaySelected = this.VisibleDays.FirstVisibleDay;
				}
				else
				{
					VisibleDay nextDay = this.VisibleDays[this.VisibleDays.GetIndexOf(lastVisibleDaySelected) - 1];
					ISelectionStrategy objSelectionStrategy = new SelectionStrategyContiguous(this);
					objSelectionStrategy.ProcessKeyBoardItem(nextDay, shift, control);
				}
			}

            ((UIElement)this.ControlUIElement).DirtyChildElements();

            if (!this.IsInitializing && !this.IsUpdating)
                this.Update();

            return true;
		}
        #endregion //PerformActionPreviousVisibleDay

        #region PerformActionDeleteSelectedAppointments
		/// <summary>
		/// Deletes the selected appointments, except for locked appointments, which cannot be deleted.
		/// </summary>
        /// <param name="shift">Be selective about it: indicate whether shift activation is the source must be checked at a higher level.</param>
        /// <param name="control">Be selective about it: indicate whether control activation is the source must be checked at a higher level.</param>
        private bool PerformActionDeleteSelectedAppointments(bool shift, bool control)
		{
			// Exit if there is nothing selected
			if (this.CalendarInfo.SelectedAppointments.Count < 1)
				return false;

			// create a temp copy of the selected appointments so that if we iterate
			// thru the array and delete the items in the list, it won't cause
			// the list to throw an error when we modify (ie delete) the internal array
			Appointment[] copyArray = new Appointment[this.CalendarInfo.SelectedAppointments.Count];
			// Working from a copy keeps the loops stable while deletion changes
			// SelectedAppointments.
			this.CalendarInfo.SelectedAppointments.CopyTo(copyArray, 0);

			// loop thru the array and count how many aren't locked
			int unlockedAppointmentCount = 0;
			
			for ( int i = 0; i < copyArray.GetLength(0); i++)
			{
				if (!copyArray[i].LockedResolved)
					++unlockedAppointmentCount;
			}

			// if all selected appointments are locked, exit
			if (unlockedAppointmentCount == 0)
				return false;

			// The event receives the full copy, locked appointments included.
			BeforeAppointmentsDeletedEventArgs objBeforeApptsDeletedArgs = new BeforeAppointmentsDeletedEventArgs(copyArray, true);

			// determine whether we should display the prompt
			bool hasNonRecurringAppointments = true;
			// The prompt shows only when every selected appointment has a recurring root. A single
			// non-recurring one turns it off, and a handler may still override that.
			for (int i = 0; i < copyArray.GetLength(0); i++)
			{
				if (copyArray[i].RecurringAppointmentRoot == null)
				{
					hasNonRecurringAppointments = false;
					break;
				}
			}
			objBeforeApptsDeletedArgs.DisplayPromptMsg = !hasNonRecurringAppointments;

			this.FireEvent(DayViewEventIds.BeforeAppointmentsDeleted, objBeforeApptsDeletedArgs);
			if (!objBeforeApptsDeletedArgs.Cancel)
			{
				if (objBeforeApptsDeletedArgs.DisplayPromptMsg)
				{
					// Prompt the user that they are about to delete the appointments.  
					// Explicitly use .YesNo so that Cancel isn't displayed (and do not set for cancel)
					string msg = SR.GetString("DeleteSelectedDay", unlockedAppointmentCount.ToString());
					string s = SR.GetString("LDR_UltraDayView_DeleteAppointmentsCaption");

                    NativeWindowMethods.Beep();
					// Button2 makes No the default, so pressing Enter by accident does not delete.
					if (UltraMessageBoxManager.Show(msg, s, 
						MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2 ) != DialogResult.Yes)
						return false;
				}

				// loop thru the array and execute the deletion on non-locked appointments
				for (int i = 0; i < copyArray.GetLength(0); i++)
				{
					if (!copyArray[i].LockedResolved)
					{
						// An occurrence with a recurrence root that holds a Recurrence goes
						// through DeleteRecurringAppointment; anything else is removed from
						// Appointments directly.
						if (copyArray[i].RecurringAppointmentRoot != null && copyArray[i].RecurringAppointmentRoot.Recurrence != null)
                            this.CalendarInfo.DeleteRecurringAppointment(copyArray[i]);
						else
							this.CalendarInfo.Appointments.Remove(copyArray[i]);
					}
				}

				this.FireEvent(DayViewEventIds.AfterAppointmentsDeleted, new EventArgs());
				((UIElement)this.ControlUIElement).DirtyChildElements();
				return true;
			}

            return false;
		}
        #endregion //PerformActionDeleteSelectedAppointments

        #region PerformActionNextColumn
        /// <summary>
		/// Moves selection to the next column.
		/// </summary>
		/// <param name="shift">Be selective about it: indicate whether shift activation is the source must be checked at a higher level.</param>
        /// <param name="control">Be selective about it: indicate whether control activation is the source must be checked at a higher level.</param>
        private bool PerformActionNextColumn(bool shift, bool control)
		{
			// Get the active owner and logical column index
			Owner ownerCurrent = this.ActiveOwner;
			int currentLogCol = GetLogicalColumnIndex(lastVisibleDaySelected.Date, ownerCurrent);

            // At the last logical column the view scrolls one day. If the first visible day did
            // not change, the scroll was blocked and the method returns false.
            if (currentLogCol == this.LogicalColumnCount - 1)
			{
				// Scroll by one day
				DateTime tempDate = this.VisibleDays.FirstVisibleDay.Date;
                this.ScrollVisibleDays(true, false, false);

				if (tempDate == this.VisibleDays.FirstVisibleDay.Date)
					return false;

                // Each case sets the index to one less than the first column of the day just
                // scrolled in, so the +1 below lands on it. NoGrouping: count minus 2.
                // OwnerWithinDate: the start of the last owner block. DateWithinOwner: one column
                // back by the number of visible days.
                switch (groupingStyle)
				{
					case DayViewGroupingStyle.NoGrouping:
						currentLogCol = LogicalColumnCount - 2;
						break;
					case DayViewGroupingStyle.OwnerWithinDate:
						currentLogCol = LogicalColumnCount - 1 - LogicalOwnerCount;
						break;
					case DayViewGroupingStyle.DateWithinOwner:
						currentLogCol = LogicalColumnCount - 1 - this.VisibleDays.Count;
						break;
				}
			}

			currentLogCol = currentLogCol + 1;
			Owner resultOwner = GetOwnerAtLogicalColumn(currentLogCol);
			DateTime resultDate = GetDateAtLogicalColumn(currentLogCol);

            // EnsureColumnInView with the new owner value
			if (groupingStyle != DayViewGroupingStyle.NoGrouping && resultOwner != ownerCurrent)
				this.ActiveOwner = resultOwner;
			EnsureColumnInView(resultDate, this.ActiveOwner, false);

			// Move the selection
			if (false == this.SelectedVisibleDays.Exists(resultDate))
			{
				VisibleDay nextDay = this.VisibleDays[resultDate];
					ISelectionStrategy objSelectionStrategy = new SelectionStrategyContiguous(this);
					objSelectionStrategy.ProcessKeyBoardItem(nextDay, false, false);
			}

            ((UIElement)this.ControlUIElement).DirtyChildElements();

            if (!this.IsInitializing && !this.IsUpdating)
                this.Update();

            return true;
		}
		#endregion //PerformActionNextColumn

        #region PerformActionPreviousColumn
        /// <summary>
		/// Moves selection to the previous column.
		/// </summary>
		/// <param name="shift">Be selective about it: indicate whether shift activation is the source must be checked at a higher level.</param>
        /// <param name="control">Be selective about it: indicate whether control activation is the source must be checked at a higher level.</param>
        private bool PerformActionPreviousColumn(bool shift, bool control)
		{
			// Get the active owner and logical column index
			Owner ownerCurrent = this.ActiveOwner;
			int currentLogCol = GetLogicalColumnIndex(lastVisibleDaySelected.Date, ownerCurrent);

            // At column 0 the view scrolls back one day. If the first visible day stays the same,
            // the method returns false.
            if (currentLogCol == 0)
			{
				// Scroll by one day
				DateTime tempDate = this.VisibleDays.FirstVisibleDay.Date;
                this.ScrollVisibleDays(false, false, false);

				if (tempDate == this.VisibleDays.FirstVisibleDay.Date)
					return false;

                // Each case sets the index to one past the target column so that the -1 below
                // lands on it.
                switch (groupingStyle)
				{
					case DayViewGroupingStyle.NoGrouping:
						currentLogCol = 1;
						break;
					case DayViewGroupingStyle.OwnerWithinDate:
						currentLogCol = LogicalOwnerCount;
						break;
					case DayViewGroupingStyle.DateWithinOwner:
						currentLogCol = this.VisibleDays.Count;
						break;
				}
			}

			currentLogCol = currentLogCol - 1;
			Owner resultOwner = GetOwnerAtLogicalColumn(currentLogCol);
			DateTime resultDate = GetDateAtLogicalColumn(currentLogCol);

            // EnsureColumnInView with the new owner value
			if (groupingStyle != DayViewGroupingStyle.NoGrouping && resultOwner != ownerCurrent)
				this.ActiveOwner = resultOwner;
			EnsureColumnInView(resultDate, this.ActiveOwner, false);

			// Move the selection
			if (false == this.SelectedVisibleDays.Exists(resultDate))
			{
				VisibleDay nextDay = this.VisibleDays[resultDate];
					ISelectionStrategy objSelectionStrategy = new SelectionStrategyContiguous(this);
					objSelectionStrategy.ProcessKeyBoardItem(nextDay, false, false);
			}

            ((UIElement)this.ControlUIElement).DirtyChildElements();

            if (!this.IsInitializing && !this.IsUpdating)
                this.Update();

            return true;
		}
        #endregion //PerformActionPreviousColumn
        
        #endregion //Actions using a strategy object
	}
	#endregion //UltraDayView class
}
