/*
 * Handles the day view's scrolling and layout: a vertical time slot scroll bar, a horizontal
 * column or group scroll bar, column widths, the mapping of appointments to time slot indices and
 * UI elements, appointment and holiday tooltips, and the current time indicator timer. Scroll bar
 * events write straight into FirstVisibleTimeSlotIndex, ColumnScrollPosition or
 * GroupScrollPosition. Range recalculation is deferred: ResetTimeSlotScrollbarMetrics and
 * ResetColumnGroupScrollbarMetrics only raise flags. The next ConfigureTimeSlotScrollBar or
 * ConfigureColumnGroupScrollBar call does the work and clears the flag. The timer tick finds the
 * main time slot descriptor area in the element tree and dirties only that area.
 */
using System;
using System.ComponentModel.Design;

using System.Windows.Forms;
using System.Drawing;

using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.UltraWinScrollBar;
using Infragistics.Win.UltraWinSchedule.DayView;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>
	/// The UltraDayView provides an interactive viewing experience for sets of scheduling data.
	/// </summary>
	public partial class UltraDayView : ControlWithActivityBase, IUltraLicensedComponent, ISelectionManager, ISilentTextBoxOwner, IEmbeddableEditorOwner, IValidatorClient
	{	
		#region Private Members

		/// <summary>
		/// Creates the delegate on first read and caches it in scrollHandler, so every later read
		/// returns that same instance.
		/// </summary>
		protected ScrollEventHandler ScrollHandler
		{
			get
			{
				if (this.scrollHandler == null)
					this.scrollHandler = new ScrollEventHandler(this.OnScroll);

				return this.scrollHandler;
			}
		}

		/// <summary>
		/// Lazily creates and caches the ValueChanged delegate in the same way as ScrollHandler, so
		/// repeated reads return one instance.
		/// </summary>
		protected EventHandler ScrollValueChangedHandler
		{
			get
			{
				if (this.scrollValueChangedHandler == null)
					this.scrollValueChangedHandler = new EventHandler(this.OnScrollValueChanged);

				return this.scrollValueChangedHandler;
			}

		}

        #endregion //Private Members

        #region EventHandlers

        /// <summary>
        /// Forwards to the protected parameterless overload.
        /// </summary>
        private void OnScrollValueChanged(object sender, EventArgs args)
        {
            this.OnScrollValueChanged();
        }

        protected void OnScrollValueChanged()
        {
        }

        /// <summary>
        /// Forwards the event args to the protected overload, which does the actual work.
        /// </summary>
        private void OnScroll(object sender, ScrollEventArgs args)
        {
            this.OnScroll(args);
        }

        /// <summary>
		/// Processes scroll events for the time slot scroll bar.
		/// </summary>
		/// <param name="args">Event arguments.</param>
		protected void OnScroll(ScrollEventArgs args)
		{
			// NewValue can be used directly as a slot index because ConfigureTimeSlotScrollBar
			// gives the bar a minimum of 0 and a small change of one slot.
			this.FirstVisibleTimeSlotIndex = args.NewValue;
		}

        private void OnColumnGroupScrollValueChanged(object sender, EventArgs args)
        {
            this.OnColumnGroupScrollValueChanged();
        }

        protected void OnColumnGroupScrollValueChanged()
        {
        }

        private void OnColumnGroupScroll(object sender, ScrollEventArgs args)
        {
            this.OnColumnGroupScroll(args);
        }

        /// <summary>
		/// Processes the Scroll event of the column groups scroll bar.
		/// </summary>
		/// <param name="args">Event args.</param>
		protected void OnColumnGroupScroll(ScrollEventArgs args)
		{
            // The resolved scrolling mode decides which position this bar drives. The three column
            // modes write ColumnScrollPosition, while GroupScrollbarOnly writes
            // GroupScrollPosition. Any other value leaves both positions unchanged.
            DayViewColumnScrolling currentScrollResolution = this.ColumnScrollingResolved;
            switch (currentScrollResolution)
            {
                case DayViewColumnScrolling.ColumnsWithinGroupsOnly:
                case DayViewColumnScrolling.ColumnsAcrossGroups:
                case DayViewColumnScrolling.ColumnsAndGroupsSeparately:
                    this.ColumnScrollPosition = args.NewValue;
                    break;
                case DayViewColumnScrolling.GroupScrollbarOnly:
                    this.GroupScrollPosition = args.NewValue;
                    break;
            }

		}

		/// <summary>
		/// Flattens a group and column pair into one index by treating each group as a fixed block
		/// of columns. For example, with OwnerWithinDate, 3 logical owners, group 2 and column 1
		/// give 2 * 3 + 1 = 7. DateWithinOwner uses the visible day count as the block size
		/// instead. NoGrouping, like any unrecognized style, returns columnIndex unchanged.
		/// </summary>
		internal int GetLogicalColumnIndex(int groupIndex, int columnIndex)
		{
			int logicalOwnersCount = this.LogicalOwnerCount;
			int logicalDaysCount = this.VisibleDays.Count;

			switch (this.groupingStyle)
			{
				case DayViewGroupingStyle.OwnerWithinDate:
					return groupIndex * logicalOwnersCount + columnIndex;
				case DayViewGroupingStyle.DateWithinOwner:
					return groupIndex * logicalDaysCount + columnIndex;
				case DayViewGroupingStyle.NoGrouping:
				default:
					return columnIndex;
			}
		}

		/// <summary>
		/// Returns a slot's position inside its descriptor, and 0 for an out-of-range index. In the
		/// main time zone, slots before TimeSlotsInFirstHour return their own index. Every other
		/// slot uses start minute divided by interval, so a slot starting at 10:45 with a 15-minute
		/// interval gives 45 / 15 = 3. The additional time zone always uses the minute formula.
		/// </summary>
		internal int GetTimeSlotPositionInDescriptor(int timeSlotIndex, bool additionalTimeZone)
		{
			TimeSlotsCollection timeSlots = additionalTimeZone ? this.TimeSlotsAdditionalTimeZone : this.TimeSlots;

			if (timeSlotIndex < 0 || timeSlotIndex >= timeSlots.Count)
				return 0;

			int interval = (int)this.TimeSlotInterval;

			if (!additionalTimeZone)
			{
				int timeSlotsInFirstHour = this.TimeSlotsInFirstHour;

				if (timeSlotIndex < timeSlotsInFirstHour)
					return timeSlotIndex;
				else
					return timeSlots[timeSlotIndex].StartTime.Minute / interval;
			}
			else
				return timeSlots[timeSlotIndex].StartTime.Minute / interval;
		}

		/// <summary>
		/// Splits DayAreaWidth by cumulative integer division so that the column widths always add
		/// up to the full width. With 100 px and 3 columns: column 0 is 100 / 3 = 33, column 1 is
		/// 200 / 3 - 33 = 66 - 33 = 33, and column 2 is 300 / 3 - 66 = 34. With zero or one column,
		/// the whole width is returned.
		/// </summary>
		internal int GetColumnWidth(int columnIndex)
		{
			// Width of DayAreaUIElement
			int totalWidthAvailable = this.DayAreaWidth;
			int totalColumns = this.InViewColumns.Count;

			// Day view is only showing one column
			if (totalColumns < 2)
				return totalWidthAvailable;

			int widthOfThisColumn = totalWidthAvailable * (columnIndex + 1) / totalColumns;
			if (columnIndex > 0)
				widthOfThisColumn -= totalWidthAvailable * columnIndex / totalColumns;

			return widthOfThisColumn;
		}

		/// <summary>
		/// Uses the same cumulative formula as GetColumnWidth, so this value plus GetColumnWidth(i)
		/// is the left edge of column i + 1. With 100 px and 3 columns, index 2 gives 200 / 3 = 66.
		/// An index below 1 returns 0. With fewer than two columns, any index of 1 or more returns
		/// the full width.
		/// </summary>
		internal int GetWidthOfPreceedingColumns(int currentColumnIndex)
		{
			if (currentColumnIndex < 1)
				return 0;

			int totalWidthAvailable = this.DayAreaWidth;
			int totalColumns = this.InViewColumns.Count;

			// Day view is only showing one column
			if (totalColumns < 2)
				return totalWidthAvailable;

			return totalWidthAvailable * currentColumnIndex / totalColumns;
		}

		/// <summary>
		/// Creates the vertical bar the first time it is needed and hooks the cached handlers.
		/// cachedNeededTimeSlotScrollBar tracks whether the bar was needed on the previous call, so
		/// the range is re-flagged when the bar becomes needed again. When the bar is no longer
		/// needed it is kept, and only that cached flag is cleared.
		/// </summary>
		internal void ConfigureTimeSlotScrollBar()
		{
			if (this.NeedTimeSlotScrollBar)
			{
				if (this.timeSlotScrollBar == null)
				{
					this.timeSlotScrollBar = new ScrollBarInfo(this, System.Windows.Forms.Orientation.Vertical, 
                        this.Appearances );
                    this.timeSlotScrollBar.ScrollBarLook = this.CalendarLook.ScrollBarLook;
					this.timeSlotScrollBar.Scroll += this.ScrollHandler;
					this.timeSlotScrollBar.ValueChanged += this.ScrollValueChangedHandler;
					this.timeSlotScrollBar.SmallChange = 1;
					// A new bar has no range yet, so its metrics are flagged for the block below.
					this.ResetTimeSlotScrollbarMetrics();
				}
				else
				{
                    // Reset the scroll bar metrics if the scroll bar was not needed before.
                    if (!this.cachedNeededTimeSlotScrollBar)
					{
                        this.cachedNeededTimeSlotScrollBar = true;

						this.ResetTimeSlotScrollbarMetrics();
					}
				}


				if (this.resetTimeSlotScrollBarMetrics)
				{
					// One page equals the number of visible slots. The maximum is the last slot, so
					// the largest value a drag reaches (maximum less a page plus one) is the largest
					// first index that still fills the view.
					this.timeSlotScrollBar.LargeChange = this.TotalVisibleTimeSlots;
					// For example, with a largest allowable first index of 28 and 20 visible
					// slots, the maximum is 28 + 20 - 1 = 47, and the largest value a drag reaches
					// is 47 - 20 + 1 = 28.
					this.timeSlotScrollBar.Initialize(0, this.LargestAllowableFirstVisibleTimeSlotIndex + this.timeSlotScrollBar.LargeChange - 1,
						1, this.timeSlotScrollBar.LargeChange);

					// The first visible index is clamped before Value is assigned, because growing
					// the view or losing slots can lower the largest allowable first index below
					// the current one.
					if (this.FirstVisibleTimeSlotIndex > this.LargestAllowableFirstVisibleTimeSlotIndex)
						this.FirstVisibleTimeSlotIndex = this.LargestAllowableFirstVisibleTimeSlotIndex;

					this.timeSlotScrollBar.Value = this.FirstVisibleTimeSlotIndex;
					// Clearing the flag makes later calls skip the recalculation until a Reset
					// method raises it again.
					this.resetTimeSlotScrollBarMetrics = false;
				}
			}
            // When the scroll bar is no longer needed, we need to set cachedNeededTimeSlotScrollBar field
            // to false.
            // 
            else if ( null != this.timeSlotScrollBar )
                this.cachedNeededTimeSlotScrollBar = false;
		}

		/// <summary>
		/// Unlike the time slot bar, this bar is disposed and set to null when it is no longer
		/// needed. It is recreated, with its metrics flagged, when it is needed again. The handlers
		/// are new delegate instances, and removing them still works because delegates with the
		/// same target and method compare equal.
		/// </summary>
		internal void ConfigureColumnGroupScrollBar()
		{
            if (this.NeedColumnGroupScrollBar)
			{
				if (this.columnGroupScrollBar == null)
				{
					this.columnGroupScrollBar = new ScrollBarInfo(this, Orientation.Horizontal, this.Appearances);
                    this.columnGroupScrollBar.ScrollBarLook = this.CalendarLook.ScrollBarLook;
					this.columnGroupScrollBar.Scroll += new ScrollEventHandler(this.OnColumnGroupScroll);
					this.columnGroupScrollBar.ValueChanged += new EventHandler(this.OnColumnGroupScrollValueChanged);
					this.columnGroupScrollBar.SmallChange = 1;
					this.ResetColumnGroupScrollbarMetrics();
				}

				if (this.resetColumnGroupScrollBarMetrics)
				{
                    DayViewColumnScrolling currentScrollResolution = this.ColumnScrollingResolved;

					// These defaults (page 1, maximum 1, position 0) are used only when the
					// resolved mode matches none of the cases below.
					int largeChange = 1;
					int max = 1;
					int groupScrollPosition = 0;

					switch (currentScrollResolution)
					{
						case DayViewColumnScrolling.ColumnsAcrossGroups:
						{
							// Across groups, the page is the number of columns in view and the
							// maximum is the logical column count minus that page. For example, 10
							// logical columns with 4 in view give a maximum of 6 and a page of 4.
							largeChange = this.InViewColumnCount;
							groupScrollPosition = this.ColumnScrollPosition;

							max = this.LogicalColumnCount - largeChange;
							break;
						}
						case DayViewColumnScrolling.GroupScrollbarOnly:
						{
							largeChange = this.InViewGroupCount;
							groupScrollPosition = this.GroupScrollPosition;

							max = this.LogicalGroupCount - largeChange;
							break;
						}
						case DayViewColumnScrolling.ColumnsWithinGroupsOnly:
						case DayViewColumnScrolling.ColumnsAndGroupsSeparately:
						{
							// These modes scroll within a group, so page and maximum are per-group
							// column counts. Both guard against dividing by zero by using 0. For
							// example, 6 in-view columns in 2 groups give a page of 3. 20 logical
							// columns in 4 groups give 5 per group, so the maximum is 5 - 3 = 2.
							largeChange = this.InViewGroupCount > 0 ? this.InViewColumnCount / this.InViewGroupCount : 0;
							groupScrollPosition = this.ColumnScrollPosition;

							max = this.LogicalGroupCount > 0 
								? (this.LogicalColumnCount / this.LogicalGroupCount) - largeChange
								: 0;
							break;
						}
					}

					// The range is initialized before Value is set, so the position is applied
					// against the new minimum and maximum.
					columnGroupScrollBar.Initialize(0, max, 1, largeChange);

					columnGroupScrollBar.Value = groupScrollPosition;

					this.resetColumnGroupScrollBarMetrics = false;
				}
			}
			else if (this.columnGroupScrollBar != null)
			{
				// The handlers are unhooked before disposal so the released bar no longer calls
				// back into the control.
				this.columnGroupScrollBar.Scroll -= new ScrollEventHandler(this.OnColumnGroupScroll);
				this.columnGroupScrollBar.ValueChanged -= new EventHandler(this.OnColumnGroupScrollValueChanged);

				this.columnGroupScrollBar.Dispose();
				this.columnGroupScrollBar = null;
			}
		}


		/// <summary>
		/// Only raises the flag. The range itself is rebuilt on the next
		/// ConfigureColumnGroupScrollBar call.
		/// </summary>
		internal void ResetColumnGroupScrollbarMetrics()
		{
			this.resetColumnGroupScrollBarMetrics = true;
		}

		/// <summary>
		/// Only raises the flag. The range itself is rebuilt on the next ConfigureTimeSlotScrollBar
		/// call.
		/// </summary>
		internal void ResetTimeSlotScrollbarMetrics()
		{
			this.resetTimeSlotScrollBarMetrics = true;
		}

		/// <summary>
		/// For every grouping style except OwnerWithinDate, only the active owner can hold a
		/// selection. Both ends of the range are inclusive, so a time equal to the start or end
		/// counts as inside.
		/// </summary>
		internal bool IsDateTimeInSelectedTimeSlotRange(DateTime dateTime, Owner owner)
		{
			if (this.groupingStyle != DayViewGroupingStyle.OwnerWithinDate &&
				owner != this.activeOwner)
			{
				return false;
			}

			
			if (dateTime < this.SelectedTimeSlotRange.StartDateTime
				|| dateTime > this.SelectedTimeSlotRange.EndDateTime )
			{
				return false;
			}

			return true;
		}

		/// <summary>
		/// Returns false whenever the calendar disallows all-day events. Otherwise it returns true
		/// for appointments flagged AllDayEvent, for the appointment currently being resized in the
		/// all-day area, or for appointments spanning strictly more than one day. A 9:00 to
		/// 9:00-next-day appointment has TotalDays of exactly 1, so it stays in the time slots.
		/// </summary>
		internal bool DisplayAppointmentInAllDayEventArea(Appointment appointment)
		{
			if ( !this.CalendarInfo.AllowAllDayEvents )
				return false;

			if ( appointment.AllDayEvent )
				return true;

			if (allDayEventResizeInfo != null &&
				appointment == allDayEventResizeInfo.AppointmentBeingResized)
				return true;

			if ((appointment.EndDateTime - appointment.StartDateTime).TotalDays > 1)
				return true;

			return false;
		}

		/// <summary>
		/// Searches in two passes: first the day areas for timed appointments, then the all-day
		/// event areas. Within each pass, groups are searched in child order. With DateWithinOwner,
		/// only groups whose first column belongs to the active owner are searched. Returns null
		/// when the main element is missing or nothing matches.
		/// </summary>
		internal UIElement GetUIElementFromAppointment(Appointment appointment, DateTime date)
		{
			MainUIElement mainElement = this.ControlUIElement.GetDescendant(typeof(MainUIElement)) as MainUIElement;

			if (mainElement == null)
				return null;

			UIElementsCollection mainElementChildren = mainElement.ChildElements;
			int mainElementTotalElements = mainElementChildren.Count;
			
			// First, go through and check for existing appts and events
			UIElement returnElement = null;
			for (int i = 0; i < mainElementTotalElements; i++)
			{
				UIElement childElement = mainElementChildren[i];
				if (childElement is GroupUIElement)
				{
					if ( this.groupingStyle != DayViewGroupingStyle.DateWithinOwner
						||
						((GroupUIElement)childElement).FirstColumn.Owner == this.ActiveOwner
						)
					{
						DayAreaUIElement element = childElement.GetDescendant(typeof(DayAreaUIElement)) as DayAreaUIElement;
						if (element != null)
						{
							returnElement = GetUIElementFromAppointmentHelper(appointment, date, element);
							if (returnElement != null)
								return returnElement;
						}
					}
				}
				else if (childElement is DayAreaUIElement)
				{
					// A day area that is a direct child ends the first pass. A match is returned,
					// and no match falls through to the all-day search.
					returnElement = GetUIElementFromAppointmentHelper(appointment, date, childElement as DayAreaUIElement);

					if (returnElement == null)
						break;
					return returnElement;
				}
			}

			// They must be checking the all day event, need to refine search using all day
			// event elements
			for (int i = 0; i < mainElementTotalElements; i++)
			{
				UIElement childElement = mainElementChildren[i];
				if (childElement is GroupUIElement)
				{
					if ( this.groupingStyle != DayViewGroupingStyle.DateWithinOwner 
						||
						((GroupUIElement)childElement).FirstColumn.Owner == this.ActiveOwner
						)
					{
						AllDayEventAreaUIElement element = childElement.GetDescendant(typeof(AllDayEventAreaUIElement)) as AllDayEventAreaUIElement;
						if (element != null)
						{
							returnElement = GetUIElementFromAppointmentHelper(appointment, date, element);
							if (returnElement != null)
								return returnElement;
						}
					}
				}
				else if (childElement is HeadingAreaUIElement)
				{
					// A heading area ends the second pass. A missing all-day area or no match
					// breaks out of the loop, so null is returned.
					AllDayEventAreaUIElement allDayEventAreaElement = childElement.GetDescendant(typeof(AllDayEventAreaUIElement)) as AllDayEventAreaUIElement;

					if (allDayEventAreaElement == null)
						break;

					returnElement = GetUIElementFromAppointmentHelper(appointment, date, allDayEventAreaElement);

					if (returnElement == null)
						break;
					return returnElement;
				}
			}

			return null;
		}

		/// <summary>
		/// Only day elements whose Date.Date equals the date argument are searched, so a date that
		/// still carries a time of day matches no day. Within a matching day, non-appointment
		/// children are skipped.
		/// </summary>
		private UIElement GetUIElementFromAppointmentHelper(Appointment appointment, DateTime date, DayAreaUIElement dayAreaElement)
		{	
			UIElementsCollection dayAreaElementChildren = dayAreaElement.ChildElements;
			int totalDays = dayAreaElementChildren.Count;

			DayUIElement tempDayElement = null;
			AppointmentUIElement tempAppointmentElement = null;

			for (int dayElementIndex = 0; dayElementIndex < totalDays; dayElementIndex++)
			{
				tempDayElement = dayAreaElementChildren[dayElementIndex] as DayUIElement;

				if (tempDayElement == null)
					continue;

				if (tempDayElement.Date.Date == date)
				{
					UIElementsCollection tempDayElementChildren = tempDayElement.ChildElements;
					int totalAppointments = tempDayElementChildren.Count;

					for (int appointmentIndex = 0; appointmentIndex < totalAppointments; appointmentIndex++)
					{
						tempAppointmentElement = tempDayElementChildren[appointmentIndex] as AppointmentUIElement;
						if (tempAppointmentElement == null)
							continue;
                        // Use IsSameAppointment so that recurring occurrences are found too.
						if (tempAppointmentElement.Appointment.IsSameAppointment(appointment))
							return tempAppointmentElement;
					}
				}
			}

			return null;
		}

		/// <summary>
		/// The date argument is not used here. Every all-day event element is checked with
		/// IsSameAppointment, and the first match wins.
		/// </summary>
		private UIElement GetUIElementFromAppointmentHelper(Appointment appointment, DateTime date, AllDayEventAreaUIElement allDayEventAreaElement)
		{
			if (appointment == null)
				return null;
            
			UIElementsCollection allDayAreaElementChildren = allDayEventAreaElement.ChildElements;
			int totalEvents = allDayAreaElementChildren.Count;

			AllDayEventUIElement tempAllDayEventElement = null;

			for (int eventIndex = 0; eventIndex < totalEvents; eventIndex++)
			{

				tempAllDayEventElement = allDayAreaElementChildren[eventIndex] as AllDayEventUIElement;
				if (tempAllDayEventElement == null)
					continue;

				if (appointment.IsSameAppointment(tempAllDayEventElement.AllDayEvent as Appointment))
					return tempAllDayEventElement;
			}

			return null;
		}

		/// <summary>
		/// Runs the full slot search and keeps only the start index. Callers that need both indices
		/// should call GetTimeSlotIndexForAppointmentOnDate once instead.
		/// </summary>
		internal int GetStartingTimeSlotIndexForAppointmentOnDate(Appointment appointment, DateTime date)
		{
			int indexOfFirstTimeSlot = 0;
			int indexOfLastTimeSlot = 0;
			this.GetTimeSlotIndexForAppointmentOnDate(appointment, date, out indexOfFirstTimeSlot, out indexOfLastTimeSlot);
			return indexOfFirstTimeSlot;
		}

		/// <summary>
		/// Runs the full slot search and keeps only the end index.
		/// </summary>
		internal int GetEndingTimeSlotIndexForAppointmentOnDate(Appointment appointment, DateTime date)
		{
			int indexOfFirstTimeSlot = 0;
			int indexOfLastTimeSlot = 0;
			this.GetTimeSlotIndexForAppointmentOnDate(appointment, date, out indexOfFirstTimeSlot, out indexOfLastTimeSlot);
			return indexOfLastTimeSlot;
		}

		/// <summary>
		/// Finds the first and last time slot indices an appointment covers on the given day by
		/// scanning slots from an estimated start. If nothing matches, the defaults of 0 and the
		/// last slot index are left in place, which covers the whole day.
		/// </summary>
		internal void GetTimeSlotIndexForAppointmentOnDate(Appointment appointment, DateTime date, out int indexOfStart, out int indexOfEnd)
		{
			UltraCalendarInfo calInfo = this.CalendarInfo;
            TimeSlotsCollection timeSlots = this.TimeSlots;

            // Apply the logical time slot offset to the day once so that
            // the loop below doesn't have to.
			DateTime currentDay = date.Date;
			calInfo.ApplyLogicalTimeSlotOffset( ref currentDay );

            // Do private copy of appt start and end times so we can chop off the
            // seconds.
			DateTime startDate = UltraCalendarInfo.RemoveSeconds(appointment.StartDateTime);
			DateTime endDate = UltraCalendarInfo.RemoveSeconds(appointment.EndDateTime);
	
            // Initialize out params.. start and end indexes
			indexOfStart = 0;
			indexOfEnd = timeSlots.Count - 1;

			bool foundStart = false;
			bool foundEnd = false;
			TimeSpan spanOfAppointment = endDate.Subtract(startDate);
			int end = timeSlots.Count;
			TimeSpan timeSpanFromDayStart = startDate.Subtract(currentDay);
			// Appointments that begin before the logical day start are clamped to 0 minutes, so
			// the scan starts at slot 0.
			int startMinutes = (int)Math.Max(timeSpanFromDayStart.TotalMinutes, 0);
			int start = 0;
			
			int interval = (int)this.TimeSlotInterval;
			// The scan starts one slot before the computed one. For example, a 30-minute interval
			// and a start 615 minutes after the day start give 615 / 30 - 1 = 19.
			start = Math.Max(startMinutes / interval - 1, 0);

			// In the Office 2007 view style an appointment may start before
			// an earlier appointment and vice versa, so once the start slot is
			// found the end slot is calculated from the appointment's duration.
			//
			bool office2007Style = this.ViewStyleResolved == ViewStyle.Office2007;

			for(int i = start; i < end; i++)
			{
				TimeSlot timeSlot = timeSlots[i];
				
				TimeSpan startOffset = timeSlot.OffsetFromDayStart;
				DateTime timeSlotStart = currentDay.Add(startOffset);
				DateTime timeSlotEnd = timeSlotStart.Add(timeSlot.TimeSpanned);

				if (office2007Style)
				{
					// An appointment that began on an earlier date starts at slot 0. Its end is
					// then taken from a later slot that contains endDate.
					if (startDate.Date < timeSlotStart.Date)
					{
						indexOfStart = 0;
						foundStart = true;
					}

					// One minute is taken off the slot end so that a start exactly on a boundary
					// belongs to the next slot. Once the containing slot is found, the end is
					// derived from the duration: minutes divided by interval, at least 1, plus one
					// when the start is not aligned to the slot. The result is capped at the last
					// slot. For example, 10:15 to 11:15 with 30-minute slots, found at index i,
					// gives an end of i + 2 + 1 = i + 3.
					if ( timeSlotStart <= startDate &&
						timeSlotEnd.Subtract(new TimeSpan(0, 1, 0)) >= startDate)
					{
						spanOfAppointment = endDate.Subtract(startDate);
						int apptMins = (int)spanOfAppointment.TotalMinutes;

						TimeSpan apptStartOffset = startDate.Subtract(timeSlotStart);
						int apptStartOffsetMins = (int)apptStartOffset.TotalMinutes;

						indexOfStart = i;
						int tslots = apptMins / interval;
						tslots = Math.Max(tslots, 1);
						indexOfEnd = indexOfStart + tslots;

						if (apptStartOffsetMins > 0)
							indexOfEnd = indexOfEnd + 1;

						indexOfEnd = Math.Min(indexOfEnd, timeSlots.Count - 1);
						foundStart = foundEnd = true;
						return;
					}
					else if (foundStart && !foundEnd && timeSlotStart <= endDate && timeSlotEnd >= endDate)
					{
						indexOfEnd = i;
						foundEnd = true;
					}
				}
				else
				{
					// A zero-length appointment that starts exactly at a slot's start occupies
					// just that slot.
					if (timeSlotStart == startDate && spanOfAppointment == new TimeSpan())
					{
						indexOfStart = indexOfEnd = i;
						foundStart = foundEnd = true;
					}

					if (!foundStart && timeSlotStart <= startDate &&
						timeSlotEnd.Subtract(new TimeSpan(0, 1, 0)) >= startDate)
					{
						indexOfStart = i;
						foundStart = true;

						if (spanOfAppointment == new TimeSpan())
						{
							indexOfEnd = i;
							foundEnd = true;
						}
					}

					// The end check uses the full slot end with no minute removed. Because slots
					// are scanned in order, an appointment ending exactly at 11:00 with 30-minute
					// slots ends in the 10:30 slot.
					if (!foundEnd && timeSlotStart <= endDate && timeSlotEnd >= endDate)
					{
						indexOfEnd = i;
						foundEnd = true;
					}
				
				}

				// The loop stops as soon as both indices are known. The non-short-circuit & gives
				// the same result as && on these bools.
				if (foundStart & foundEnd) 
					break;
			}
		}

		/// <summary>
		/// When the appointment starts on a different date, its start is clamped to the logical
		/// start of this day by taking the later of the two. Because the comparison is against date
		/// as given, a date carrying a time of day always takes this branch.
		/// </summary>
		internal DateTime GetStartingDateTimeForAppointmentOnDay(Appointment appointment, DateTime date)
		{
			DateTime appointmentStartDateTime = appointment.StartDateTime;
			
			if (appointmentStartDateTime.Date != date)
			{
				DateTime startOfDay = date;
				DateTime endOfDay = date;
				this.CalendarInfo.GetLogicalTimeSlotExtent(date, out startOfDay, out endOfDay);

				return startOfDay > appointment.StartDateTime ? startOfDay : appointment.StartDateTime;
			}
			
			return appointment.StartDateTime;
		}

		/// <summary>
		/// Compares the appointment's end date with the day. When they differ, it returns the
		/// earlier of the logical day end and the appointment end, clamping the end to this day.
		/// </summary>
		internal DateTime GetEndingDateTimeForAppointmentOnDay(Appointment appointment, DateTime date)
		{
			DateTime appointmentStartDateTime = appointment.EndDateTime;

			if (appointmentStartDateTime.Date != date)
			{
				DateTime startOfDay = date;
				DateTime endOfDay = date;
				this.CalendarInfo.GetLogicalTimeSlotExtent(date, out startOfDay, out endOfDay, false);

				return endOfDay < appointment.EndDateTime ? endOfDay : appointment.EndDateTime;
			}

			return appointment.EndDateTime;
		}

		/// <summary>
		/// All-day appointments return false without scrolling. Only the starting slot is checked.
		/// When it lies outside the visible range, it becomes the first visible slot, capped at the
		/// largest allowable first index so the view does not run past the last slot. Returns true
		/// only when it assigned a new position.
		/// </summary>
		internal bool ScrollAppointmentIntoView(Appointment appointment, DateTime date)
		{
			if (this.DisplayAppointmentInAllDayEventArea(appointment))
				return false;

			int firstTimeSlotIndex = this.GetStartingTimeSlotIndexForAppointmentOnDate(appointment, date);

			if (firstTimeSlotIndex < firstVisibleTimeSlotIndex ||
				firstTimeSlotIndex > this.LastVisibleTimeSlotIndex)
			{
				this.FirstVisibleTimeSlotIndex = Math.Min(this.LargestAllowableFirstVisibleTimeSlotIndex, firstTimeSlotIndex);
				return true;
			}

			return false;
		}

		/// <summary>
		/// The property is read back after the assignment, and the scroll bar metrics are flagged
		/// only if the held value actually moved. This lets the bar's Value resync on the next
		/// configure call.
		/// </summary>
		internal void ScrollBy(int numberOfTimeSlots)
		{
			int initialFirstTimeSlotIndex = this.FirstVisibleTimeSlotIndex;

			this.FirstVisibleTimeSlotIndex += numberOfTimeSlots;

			if (this.FirstVisibleTimeSlotIndex != initialFirstTimeSlotIndex)
				this.ResetTimeSlotScrollbarMetrics();
		}

		/// <summary>
		/// All-day appointments always count as in view. A timed appointment is in view when its
		/// starting slot lies within the first and last visible slots, both inclusive.
		/// </summary>
		internal bool IsAppointmentInView(Appointment appointment, DateTime date)
		{
			if (this.DisplayAppointmentInAllDayEventArea(appointment))
				return true;

			int firstTimeSlot = this.GetStartingTimeSlotIndexForAppointmentOnDate(appointment, date);

			return firstTimeSlot >= firstVisibleTimeSlotIndex && firstTimeSlot <= this.LastVisibleTimeSlotIndex;
		}

		internal void HideAppointmentToolTip()
		{
			if (this.toolTip != null)
			{
				this.toolTip.Hide();
				this.toolTip.Dispose();
				this.toolTip = null;
			}
		}

		/// <summary>
		/// No tooltip is shown while an appointment is being dragged or while an in-place edit is
		/// pending or in progress.
		/// </summary>
		internal void DisplayAppointmentToolTip(Appointment appointment, Rectangle displayRect)
		{
			if ( this.appointmentDragData != null )
				return;

			if ( this.InPlaceApptEditManager.EditIsPending ||
				this.InPlaceApptEditManager.EditInProgress )
				return;

			string toolTipText = UltraScheduleControlBase.GetAppointmentToolTipText( appointment );
			
			this.DisplayAppointmentToolTip( appointment, toolTipText, displayRect );
		}

		/// <summary>
		/// Event handlers can cancel the tooltip or replace its text, so the text is read back from
		/// the args after the event fires. Any failure while building or applying the font is
		/// swallowed, and the tooltip still shows. The minimum width is 0 for the Office2007 view
		/// style, and MINIMUM_ACTIVITY_TOOLTIP_WIDTH otherwise.
		/// </summary>
		internal void DisplayAppointmentToolTip(Appointment appointment, string toolTipText, Rectangle displayRect)
		{
			BeforeAppointmentToolTipDisplayedEventArgs args = new BeforeAppointmentToolTipDisplayedEventArgs(appointment, toolTipText);
			this.FireEvent(DayViewEventIds.BeforeAppointmentToolTipDisplayed, args);

			if ( args.Cancel )
				return;

			// Get the updated toolTipText back from the arguements.
			//
			toolTipText = args.ToolTipText;

			this.ToolTip.Owner = ScheduleUtilities.FindForm(this);

			try
			{
				Font appointmentFont = new Font(AppointmentUIElement.FONT_NAME, 
					AppointmentUIElement.FONT_SIZE);

				this.ToolTip.Font = appointmentFont;
				appointmentFont.Dispose();
			}
			catch
			{
			}

			int minWidthToFitTitle = this.ViewStyleResolved == ViewStyle.Office2007 ? 0 : MINIMUM_ACTIVITY_TOOLTIP_WIDTH;			

			this.ShowToolTip(toolTipText, displayRect, minWidthToFitTitle);
		}

		internal void DisplayHolidayToolTip(Holiday appointment, string toolTipText, Rectangle displayRect)
		{
			// Raise the event so people can modify the text a bit.
			//
			BeforeHolidayToolTipDisplayedEventArgs args = new BeforeHolidayToolTipDisplayedEventArgs(appointment, toolTipText);
			this.FireEvent(DayViewEventIds.BeforeHolidayToolTipDisplayed, args);

			// Besides cancellation, the holiday tooltip is also skipped when the args report no
			// text.
			if ( args.Cancel || !args.HasToolTipText )
				return;

			// Get the updated toolTipText back from the arguements.
			//
			toolTipText = args.ToolTipText;

			this.ToolTip.Owner = ScheduleUtilities.FindForm(this);

			try
			{
				Font appointmentFont = new Font(AppointmentUIElement.FONT_NAME, 
					AppointmentUIElement.FONT_SIZE);

				this.ToolTip.Font = appointmentFont;
				appointmentFont.Dispose();
			}
			catch
			{
			}

			int minWidthToFitTitle = this.ViewStyleResolved == ViewStyle.Office2007 ? 0 : MINIMUM_ACTIVITY_TOOLTIP_WIDTH;			

			this.ShowToolTip(toolTipText, displayRect, minWidthToFitTitle);
		}

		/// <summary>
		/// Returns true only when every bit of state is set in CurrentState. A combined state
		/// requires all of its flags, and a zero state always returns true.
		/// </summary>
		internal bool IsStateActive(UltraDayViewState state)
		{
			return (this.CurrentState & state) == state;
		}

		/// <summary>
		/// When restricted, the point must lie inside a rectangle that spans the control's interior
		/// minus the scroll bar width horizontally and the nearest day area vertically. Otherwise
		/// null is returned. The nearest day is then chosen. If the point is horizontally outside
		/// that day, the selected date's day is searched for instead. Finally the day's time slot
		/// children are scanned.
		/// </summary>
		internal TimeSlotUIElement TimeSlotNearestPoint(Point point, bool restrictPointToTimeSlotArea)
		{
			// Find the appropriate day area for the point event
			if (restrictPointToTimeSlotArea)
			{
                // Get the day area nearest the point.
				DayAreaUIElement dayAreaElement = this.DayAreaNearestPoint( point );

				if (dayAreaElement == null)
					return null;

				Rectangle timeSlotRectangle = this.ControlUIElement.RectInsideBorders;
				
				// Adjust for scrollbar
                int scrollBarWidth = this.ScrollBarWidth;
                timeSlotRectangle.Width -= scrollBarWidth;

                timeSlotRectangle.Y = dayAreaElement.RectInsideBorders.Y;
                timeSlotRectangle.Height = dayAreaElement.RectInsideBorders.Height;

				if (!timeSlotRectangle.Contains(point))
					return null;
			}

            // The point has to be in a time slot, no related to the scrollbar.  get the 
            // nearest day and then we'll check the nearest child to it.
            //
			DayUIElement dayUIElement = this.DayNearestPoint(point);

			if (dayUIElement == null)
				return null;

			// When the point is outside the day horizontally, use the day
			// of the selected date instead.
			if (point.X < dayUIElement.Rect.Left || point.X >= dayUIElement.Rect.Right)
			{
				Owner owner = this.ActiveOwner;
				DateTime selectedDate;
				
				if (this.SelectedVisibleDays.Count > 0)
					selectedDate = this.SelectedVisibleDays[0].Date;
				else
				{
					if (this.SelectedTimeSlotRange.HasSelectionDate)
					{
						DateTime startDT = this.SelectedTimeSlotRange.StartDateTime;

						// Use the selection's start date and time.
						selectedDate = new DateTime( startDT.Year, startDT.Month, startDT.Day,
							startDT.Hour, startDT.Minute, 0 );
					}
					else
		                selectedDate = this.InViewColumns[0].Date;

					// The logical time slot offset is subtracted before taking the date. For
					// example, a selection starting at 01:30 with a two-hour offset belongs to the
					// previous logical day.
					selectedDate = selectedDate.Subtract(this.CalendarInfo.LogicalTimeSlotOffset).Date;
				}

				// If it's not the same day as the day we just found
				// use that one instead.
				if (dayUIElement.Date != selectedDate)
				{
					// The search key includes the owner only when there is an active owner, so
					// with no owner the day is matched by date alone.
					object[] searchParams = owner == null 
                        ? (object[])new object[]{selectedDate} 
                        : (object[])new object[]{owner, selectedDate};

                    // The day element we are trying to find might not belong to the same parent
                    // as the one we have, so search from the control's element.
                    // 
					DayUIElement selectedDayElement = this.UIElement.GetDescendant(typeof(DayUIElement), searchParams) as DayUIElement;

					if (selectedDayElement != null)
						dayUIElement = selectedDayElement;
				}
			}

            // Now get the nearest child (time slot element).
			int indexOfNearestChild = -1;
			// indexOfNearestChild counts only time slot children. The first slot also takes points
			// above it, and the slot numbered TotalVisibleTimeSlots - 1 also takes points below
			// it. Other slots match on inclusive top and bottom edges. If no slot matches, null is
			// returned.
			for (int i = 0; i < dayUIElement.ChildElements.Count; i++)
			{
				// Only interested in time slot elements!!
				if (dayUIElement.ChildElements[i].GetType() != typeof(TimeSlotUIElement))
					continue;
				
				indexOfNearestChild++;

                // if it's the first one and the point is above this child,
				// use it.
				if (indexOfNearestChild == 0 && point.Y < dayUIElement.ChildElements[i].Rect.Top)
					return (TimeSlotUIElement)dayUIElement.ChildElements[i];
					
				// if it's the last one, and the point is below this child,
				// use it.
				if (indexOfNearestChild == TotalVisibleTimeSlots - 1 && point.Y > dayUIElement.ChildElements[i].Rect.Bottom)
					return (TimeSlotUIElement)dayUIElement.ChildElements[i];

                // if the point is in range of this guy return him.
				if (point.Y >= dayUIElement.ChildElements[i].Rect.Top &&
					point.Y <= dayUIElement.ChildElements[i].Rect.Bottom)
				{ 
					return (TimeSlotUIElement)dayUIElement.ChildElements[i];
				}
			}

			return null;		
		}

		/// <summary>
		/// Runs only when AutoAppointmentDialog is on. Any in-place edit is ended first. If the
		/// edit is still in progress afterwards, the dialog is not shown.
		/// </summary>
		private void DoAppointmentDoubleClick(Appointment appointment)
		{
			if (this.AutoAppointmentDialog)
			{
				// Exit any in-place edit before displaying the dialog.
				//
				this.InPlaceApptEditManager.EndCurrentEdit(false, true);

				if (this.InPlaceApptEditManager.EditInProgress)
					return;

				this.CalendarInfo.DisplayAppointmentDialog(appointment);
			}
		}

		/// <summary>
		/// Only one timer is ever created. The 50 ms first interval makes the indicator refresh
		/// almost immediately, and the tick handler then realigns the interval.
		/// </summary>
		internal void StartCurrentTimeIndicatorTimer()
		{
			if (this.currentTimeIndicatorTimer == null)
			{
				this.currentTimeIndicatorTimer = Utilities.CreateTimer();
				this.currentTimeIndicatorTimer.Interval = 50;
				this.currentTimeIndicatorTimer.Enabled = true;
				this.currentTimeIndicatorTimer.Tick += new EventHandler(this.OnCurrentTimeIndicatorTimerTick);
			}
		}

		/// <summary>
		/// Unhooks the tick handler and clears the field. The tick handler also returns early when
		/// the field is null.
		/// </summary>
		internal void StopCurrentTimeIndicatorTimer()
		{
			if (this.currentTimeIndicatorTimer != null)
			{
				this.currentTimeIndicatorTimer.Tick -= new EventHandler(this.OnCurrentTimeIndicatorTimerTick);
				this.currentTimeIndicatorTimer = null;
			}
		}

		/// <summary>
		/// Refreshes only the main time slot descriptor area, then realigns the timer to minute
		/// boundaries. The first tick changes 50 ms into the time left in the current minute: at 45
		/// seconds past, that is (60 - 45) * 1000 = 15000 ms. Every following tick uses 60000 ms.
		/// </summary>
		private void OnCurrentTimeIndicatorTimerTick(object sender, EventArgs e)
		{
			// Control may be removed, make sure we don't do any work if its in this state
			//
			if (this.IsDisposed || this.Disposing || this.currentTimeIndicatorTimer == null)
				return;

            // Get the time slot descriptor area and only dirty its child elements.
            //
			if (this.UIElement == null)
				return;

			// If the time slot descriptors are not displayed, there is nothing to update.
			if (this.HideTimeSlotDescriptorArea)
				return;

			TimeSlotDescriptorAreaContainerUIElement timeSlotContainerUIElement =
				this.UIElement.GetDescendant( typeof( TimeSlotDescriptorAreaContainerUIElement ) )
				as TimeSlotDescriptorAreaContainerUIElement;

			if ( null == timeSlotContainerUIElement )
				return;

			TimeSlotDescriptorAreaUIElement timeSlotDescriptorAreaUIElement = null;
			// Only the first descriptor area flagged as the main one is dirtied, and the loop
			// stops there.
			foreach ( UIElement childElement in timeSlotContainerUIElement.ChildElements )
			{
				timeSlotDescriptorAreaUIElement = childElement as TimeSlotDescriptorAreaUIElement;

				if ( null != timeSlotDescriptorAreaUIElement
					&& timeSlotDescriptorAreaUIElement.IsMainTimeSlotDescriptorAreaElement )
				{
					timeSlotDescriptorAreaUIElement.DirtyChildElements( true );
                    break;
				}
			}

			// Once the timer has fired, align it with the next minute and then
			// fire once a minute to keep the indicator in position.
			if (this.currentTimeIndicatorTimer.Interval == 50)
				this.currentTimeIndicatorTimer.Interval = (60 - DateTime.Now.Second) * 1000;
			else if (this.currentTimeIndicatorTimer.Interval != 60000)
				this.currentTimeIndicatorTimer.Interval = 60000;
		}

		/// <summary>
		/// The timer runs only while the descriptor area is shown and the resolved indicator
		/// visibility is true. Starting an already running timer has no effect.
		/// </summary>
		internal void VerifyCurrentTimeIndicatorVisibility()
		{
			if (this.HideTimeSlotDescriptorArea == true || this.CurrentTimeIndicatorVisibleResolved == false)
				this.StopCurrentTimeIndicatorTimer();
			else
				this.StartCurrentTimeIndicatorTimer();
		}
		#endregion // EventHandlers

		internal void InitializeVisibleDays(DateTime[] dates)
		{
			this.ReloadVisibleDays(false, true, dates);
		}

		/// <summary>
		/// When logical time slots differ from clock time, the slots are searched linearly by hour
		/// and minute, and -1 is returned if none contains the time. Otherwise the minutes since
		/// midnight are divided by the interval, so 14:20 with 30-minute slots gives 860 / 30 = 28.
		/// The date part is ignored.
		/// </summary>
		internal int GetTimeSlotIndexFromTime(DateTime time)
		{
			if (this.CalendarInfo.IsLogicalTimeSlotDifferent)
			{
				int time_hour = time.Hour;
				int time_minute = time.Minute;

				for (int i = 0; i < this.TimeSlots.Count; i++)
				{
					if (this.TimeSlots[i].ContainsTime(time_hour, time_minute))
						return i;
				}

				return -1;
			}

			int interval = (int)this.timeSlotInterval;
			return (int)time.TimeOfDay.TotalMinutes / interval;
		}

		internal void InvalidateDayArea(bool update)
		{
			this.InvalidateDayArea(update, false);
		}
	}
}
