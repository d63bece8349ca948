using System;
using System.Collections.Generic;
using System.Globalization;

using System.Drawing;
using System.Windows.Forms;

using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.UltraWinSchedule.TimelineView;

using Infragistics.Win.UltraWinScrollBar;
using Infragistics.Win.UIActionNotification;

namespace Infragistics.Win.UltraWinSchedule.Timeline
{
	#region TimelineScrollManagerBase

	/// <summary>
	/// Keeps the visible date range as a count of minutes since DateTime.MinValue, apart from the
	/// scrollbar value. The scrollbar thumb is put back at the middle of its range whenever the
	/// metrics are rebuilt, so it gives only relative moves and is never a position in time.
	/// </summary>
	internal class TimelineScrollManagerBase
	{
		#region Class Variables

		private ITimelineControl timelineControl;

		private Infragistics.Win.UltraWinScrollBar.ScrollBarInfo hScrollBar;

		internal bool isScrollingProgrammatically;

		/// <summary>
		/// The minutes since DateTime.MinValue at the scroll position. This can fall inside a
		/// column, since headers need not line up with the start of a day or month. It changes
		/// through SetValueInMinutes, except where VerifyForLogicalDay adjusts it in place by ref.
		/// </summary>
		ulong							valueInMinutes			= 0;
		
		// Track the minutes per tick since the LargeChange cannot be zero
		// or the scrollbar will not function properly.
		private uint					minutesPerTick			= 0;

		private DateTimeRange visibleDateTimeRange = null;

		// Cached positions of the columns for each interval.
		//
		private System.Collections.Generic.Dictionary<DateTimeInterval, System.Collections.Generic.List<ColumnPositioningHelper>> columnPositioningHelpers;

		// We need to be able to clear the cached column positions in some 
		// situations like when we are calculating the next button header
		// positions.
		//
		private bool useCachedColumnPositions;

		/// <summary>
		/// Starts as true, so the first read of HScrollBarInfo loads its minimum, maximum, changes
		/// and centred value.
		/// </summary>
		private bool hScrollDirty = true;

		#endregion //Class Variables

		/// <summary>
		/// Initializes a new <see cref="TimelineScrollManagerBase"/>
		/// </summary>
		/// <param name="timelineControl"></param>
		internal TimelineScrollManagerBase(ITimelineControl timelineControl)
		{
			// The Resize handler added here is removed again in Dispose. Dispose must be called,
			// or the control keeps this manager alive.
			this.timelineControl = timelineControl;

			UltraScheduleControlBase control = this.timelineControl.Control;
			if (control != null)
				control.Resize += new EventHandler(OnTimelineAreaResize);
		}

		#region Properties

		#region HScrollBarInfo
		internal Infragistics.Win.UltraWinScrollBar.ScrollBarInfo HScrollBarInfo
		{
			get
			{
				if (null == this.hScrollBar)
				{
					// Initialize the hscroll metrics.
                    this.hScrollBar = 
						new Infragistics.Win.UltraWinScrollBar.ScrollBarInfo(
						this.timelineControl.Control, Orientation.Horizontal, this.timelineControl.Control.Appearances
						);
					// Handlers are attached only once, when the scrollbar is created. If this
					// moved below the null check, they would stack up on every read.
					this.hScrollBar.Scroll += new ScrollEventHandler(OnScroll_Horizontal);
					this.hScrollBar.ValueChanged += new EventHandler(OnHorizontalScrollValueChanged);
				}

				// Every read of this property can rebuild the scrollbar and re-centre its thumb
				// when the metrics are dirty. VerifyHorizontalMetrics reads this property again,
				// but by then the dirty flag is already cleared, so it does not recurse.
				this.VerifyHorizontalMetrics();

				return this.hScrollBar;
			}
		}

		#endregion //HScrollBarInfo

		#endregion //Properties

		#region Methods

		#region OnScroll_Horizontal
		/// <summary>
		/// Handles scrollbar events raised by user action. Once a move has been handled it is
		/// reported as scrollbar navigation. EndScroll only finishes a gesture, so it is not
		/// reported, and moves made programmatically are not reported either.
		/// </summary>
		private void OnScroll_Horizontal(object sender, ScrollEventArgs e)
		{
			OnHorizontalScroll(e);

			// flag that this navigation was done via the scrollbar.
			if (!this.isScrollingProgrammatically && e.Type != ScrollEventType.EndScroll)
				this.Notify(Orientation.Horizontal, e.Type, UIAction.NavigateViaScrollbar);
		}
		#endregion //OnScroll_Horizontal

		#region Notify
		internal virtual void Notify(Orientation orientation, ScrollEventType scrollEventType, Infragistics.Win.UIActionNotification.UIAction action) { }
		#endregion //Notify

		#region OnScroll
		/// <summary>
		/// Turns one scrollbar event into a move of valueInMinutes. The scrollbar delta only
		/// supplies a direction, plus a size for thumb moves. The actual step comes from the
		/// configured time changes, so the scrollbar value and the date stay independent.
		/// </summary>
		private void OnHorizontalScroll(ScrollEventArgs args)
		{
			UltraScheduleControlBase ctl = this.timelineControl.Control;

			bool valueChanged = false;

			// translate the scroll type and value into the number of minutes
			ScrollEventType evt = args.Type;
			// Beyond giving the direction, this delta is used as the distance only for First, Last
			// and EndScroll events. A nonzero thumb move is replaced by one small change.
			int diff = args.NewValue - args.OldValue;
			bool subtract = diff < 0;
			// Math.Abs of int.MinValue overflows. Here the delta is bounded by the scrollbar
			// range, so it stays in int range.
			ulong change = (ulong)Math.Abs(diff);

			ulong newMinutes = 0;

			// Month and year intervals are scrolled by whole months/years since
			// the scrollbar cannot represent such a range in minutes.
			//
			if (this.GetHorizontalScrollValue(valueInMinutes, evt, out newMinutes))
			{
				valueChanged = (this.valueInMinutes != newMinutes);
				this.SetValueInMinutes(newMinutes);
			}
			else
			{
				#region Handle Scrolling Normally

				// Use the small and large change properties which are in actual time instead of scroll units.
				//
				int smallChange = this.HorizontalSmallChange, largeChange = this.HorizontalLargeChange;
			
				int maximum = HScrollBarInfo.MaximumDragValue;
				int minimum = hScrollBar.Minimum;

				bool forceEndScroll = false;

				// The scrollbar reports no delta at its ends. Forcing the direction makes a
				// decrement still go backward in time there.
				if (evt == ScrollEventType.SmallDecrement || evt == ScrollEventType.LargeDecrement)
					subtract = true;

				// Ensure the first and last go to the proper min or max
				//
				switch (evt)
				{
					case ScrollEventType.First:
						// This overwrites args.NewValue, which is passed by reference. The diff
						// and change worked out above are left as they were, so First and Last
						// still move by the raw delta.
						args.NewValue = HorizontalMin;
						break;
					case ScrollEventType.Last:
						args.NewValue = HorizontalMax;
						break;

					case ScrollEventType.SmallDecrement:
					case ScrollEventType.SmallIncrement:
						// Use the smallchange value instead of the scroll bar small change
						// value since we have a custom value here.
						change = (ulong)smallChange;

						// When the scrollbar did not move because we are at the min or max,
						// force an endscroll so the dates are realigned.
						//
						if (diff == 0)
						{
							// Pressing an arrow at the scrollbar's end moves neither the thumb nor
							// the value. A forced EndScroll redraws the view so the dates realign.
							if (args.NewValue >= maximum || args.NewValue <= minimum)
								forceEndScroll = true;
						}
						break;

					case ScrollEventType.LargeDecrement:
					case ScrollEventType.LargeIncrement:
						// Use the largechange value instead of the scroll bar large change
						// value since we have a custom value here.
						change = (ulong)largeChange;
						break;

					// A drag of any length moves by exactly one small change per event. For
					// example, with a 60-minute small change, a thumb jump of 500 units still
					// moves only 60 minutes.
					case ScrollEventType.ThumbPosition:
					case ScrollEventType.ThumbTrack:
						if ( change > 0 )
							change = (ulong)smallChange;
						break;

					case ScrollEventType.EndScroll:
						this.NotifyHorizontalScroll();
						break;
				}

				#region Adjust Date

				// We need to separately store the date value since the headers may
				// not be aligned to the beginning of the day or month.
				//
				valueChanged = this.SetValueInMinutes(subtract ? valueInMinutes - change : valueInMinutes + change);

				// If the new date is in a disabled date range, move to the
				// closest enabled date.
				//
				DateTime origDate = FromScrollUnits(valueInMinutes);
				DateTime validDate = origDate;
			
				if (!ElementUtilities.EnabledStateFromDateRange(ctl, origDate, origDate, false, out validDate))
					valueChanged |= this.SetValueInMinutes(ToScrollUnits(validDate));
				#endregion //Adjust Date

				if (args.Type == ScrollEventType.ThumbPosition)
				{
					// Only a completed thumb move is clamped. The result is written back into
					// args, which recursive EndScroll calls and the sender may read.
					this.VerifyScrollValue(Orientation.Horizontal, args);
				}

				// This moves the value in the same direction as the scroll, so stepping backward
				// out of a logical day lands inside the previous one and not the next.
				VerifyForLogicalDay(ref this.valueInMinutes, subtract 
					? LogicalDayScrollDirectionBias.Backward 
					: LogicalDayScrollDirectionBias.Forward );

				// send an endscroll event through to correct the date value
				// and reset the scrollbar.
				//
				if (forceEndScroll)
				{
					// The recursive call has EndScroll as its type, so it only redraws the view.
					// It keeps the value and does not force itself again.
					ScrollEventArgs simulatedEvent = new ScrollEventArgs(ScrollEventType.EndScroll, args.OldValue, args.NewValue);
					OnHorizontalScroll(simulatedEvent);
				}

				#endregion //Handle Scrolling Normally
			}
			
			// notify that the range has changed
			if (valueChanged)
				this.RaiseVisibleDateTimeRangeChanged(UIAction.NavigateViaScrollbar);
		}
		#endregion //OnScroll

		#region VerifyForLogicalDay
		internal bool VerifyForLogicalDay()
		{
			return this.VerifyForLogicalDay(ref this.valueInMinutes, LogicalDayScrollDirectionBias.Forward);
		}

		/// <summary>
		/// Moves a value that lies outside the logical day of the primary interval to the nearest
		/// day boundary in the direction of the bias. This applies only to time-based scales, and
		/// only when a logical-day duration other than the default is set. Returns true when the
		/// value changed.
		/// </summary>
		private bool VerifyForLogicalDay(ref ulong valueInMinutes, LogicalDayScrollDirectionBias bias)
		{
			DateTimeInterval interval = this.timelineControl.PrimaryInterval;

			// we only support this for arbitrary time scales
			if (false == interval.SupportsLogicalDay)
				return false;

			DateTime minDate = DateTime.MinValue,
					dateTime = minDate.AddMinutes((double)valueInMinutes),
					lowerBound = dateTime.Date,
					upperBound = dateTime.Date;
			TimeSpan startTime = TimeSpan.Zero, duration;

			// The default duration means no logical day is set, so the check below stops there.
			duration = UltraCalendarInfo.defaultLogicalDayDuration;

			// nothing to do if we don't get our info back... probably because we're 
			// still initializing
			if (!UltraScheduleControlBase.GetLogicalDayExtent(this.timelineControl.CalendarInfo, this.timelineControl.PrimaryInterval, dateTime, out lowerBound, out upperBound, out startTime, out duration) || duration == UltraCalendarInfo.defaultLogicalDayDuration)
				return false;

			DateTime correctedRange = dateTime;

			// Take into account the span of the primary interval since we're
			// basically jumping the entire interval.
			//
			if (!TimeInterval.VerifyForLogicalDay(ref correctedRange, lowerBound, upperBound, startTime, duration, 
				bias == LogicalDayScrollDirectionBias.Forward, interval.NormalSpan))
			{
				// A forward bias goes to the next logical day's start when past the end, or to
				// this day's start when before it. A backward bias goes to this day's end, or to
				// the previous day's end.
				if (bias == LogicalDayScrollDirectionBias.Forward)
				{
					if (dateTime > upperBound)
						correctedRange = lowerBound.AddDays(1);
					else if (dateTime < lowerBound)
						correctedRange = lowerBound;
				}
				else if (bias == LogicalDayScrollDirectionBias.Backward)
				{
					if (dateTime > upperBound)
						correctedRange = upperBound;
					else if (dateTime < lowerBound)
						correctedRange = upperBound.AddDays(-1);
				}
			}

			if (correctedRange != dateTime)
			{
				// The cast to uint caps the value at 32 bits before it is widened back to ulong.
				// That is about 8,100 years in minutes, so every DateTime fits.
				valueInMinutes = (uint)correctedRange.Subtract(DateTime.MinValue).TotalMinutes;

				return true;
			}

			return false;
		}
		#endregion //VerifyForLogicalDay

		#region NotifyHorizontalScroll
		private void NotifyHorizontalScroll()
		{
			this.DirtyView();
		} 
		#endregion //NotifyHorizontalScroll

		#region OnVerticalScroll
		internal virtual void OnVerticalScroll(ScrollEventArgs args) { } 
		#endregion //OnVerticalScroll

		#region HScrollValueInMinutes
		/// <summary>
		/// Gets the number of minutes between DateTime.MinValue and the current 
		/// date/time starting point of the visible date/time range.
		/// </summary>
		public ulong HScrollValueInMinutes
		{
			get { return this.valueInMinutes; }
		} 
		#endregion //HScrollValueInMinutes

		#region SynchronizeHScroll

		internal void SynchronizeHScroll(DateTime dateTime, bool centerScrollThumb, bool fireEvent)
		{
			this.SynchronizeHScroll(dateTime, centerScrollThumb, fireEvent, UIAction.Unknown);
		}

		/// <summary>
		/// Moves the scroll position to dateTime and fits it to the logical day. It then moves the
		/// thumb so that it follows the same shift in minutes, or centres the thumb. The event is
		/// raised only if the stored minutes changed before the logical-day correction.
		/// </summary>
		internal void SynchronizeHScroll(DateTime dateTime, bool centerScrollThumb, bool fireEvent, UIAction uiAction)
		{
			ulong oldValue = this.valueInMinutes;
			bool changed = this.SetValueInMinutes(this.ToScrollUnits(dateTime));
			LogicalDayScrollDirectionBias bias = valueInMinutes < oldValue
				? LogicalDayScrollDirectionBias.Backward
				: LogicalDayScrollDirectionBias.Forward;

			this.VerifyForLogicalDay(ref this.valueInMinutes, bias);

			this.DirtyView();

			this.VerifyHorizontalMetrics();

			ScrollBarInfo hScrollBar = this.HScrollBarInfo;
			const int min = 0;
			int max = this.HorizontalMax;
			// With the minimum fixed at 0, a maximum of 1000 gives a centred value of 500.
			int newValue = (max - min) / 2;

			if (false == centerScrollThumb)
			{
				// offset the current scrollbar value by the distance between the
				// previous date/time and the requested date/time
				DateTime currentDateTime = this.FromScrollUnits(oldValue);
				int currentScrollValue = hScrollBar.Value;

				// The thumb is offset by the minutes between the old and new dates, because one
				// scroll unit counts as one minute here. For example, a jump of 3 days adds 4320.
				// The cast to int can overflow for spans of about 4,000 years or more.
				int diffFromDateTime = (int)dateTime.Subtract(currentDateTime).TotalMinutes;
				newValue = currentScrollValue + diffFromDateTime;
			}

			// The value is clamped to [0, HorizontalMax]. SetScrollValue still extends the maximum
			// if the scrollbar itself rejects the value.
			newValue = Math.Max(newValue, min);
			newValue = Math.Min(newValue, max);

			this.SetScrollValue(hScrollBar, newValue);

			if (fireEvent && changed)
			{
				this.RaiseVisibleDateTimeRangeChanged(uiAction);
			}
		} 
		#endregion //SynchronizeHScroll

		#region HorizontalSmallChange
		/// <summary>
		/// Returns the small change value for the range control. This value is
		/// composed of the next count of items based on the primary interval for 
		/// the schedule.
		/// </summary>
		public int HorizontalSmallChange
		{
			// This getter has a side effect: it refreshes minutesPerTick. With no SmallChange
			// setting, the step is one interval span, so an hourly interval gives 60. It is never
			// below 1, so a step never comes out as 0.
			get
			{
				// Update the minutes per tick based on the actual
				// time for the small change.
				//
				DateTimeInterval interval = this.timelineControl.PrimaryInterval;

				HorizontalScrollSettings settings = null;
				TimeSpan smallChange = this.timelineControl.GetHorizontalScrollSettings(out settings) ? settings.SmallChange : TimeSpan.Zero;
				TimeSpan actualSmallChange = smallChange > TimeSpan.Zero ? smallChange : interval.NormalSpan;

				this.minutesPerTick = Math.Max((uint)actualSmallChange.TotalMinutes, (uint)1);

				return (int)this.minutesPerTick;
			}
		}
		#endregion //HorizontalSmallChange

		#region GetHorizontalScrollValue
		/// <summary>
		/// Determines the relative position of the scroll bar based on the specified change.
		/// </summary>
		/// <param name="currentValue">The current position of the scroll bar</param>
		/// <param name="scrollEventType">The type of scroll request</param>
		/// <param name="newValue">Reference to the new scroll position.</param>
		private bool GetHorizontalScrollValue(ulong currentValue, ScrollEventType scrollEventType, out ulong newValue)
		{
			// will be set below
			newValue = currentValue;

			// we only want to do the special scrollbar emulation for the small and large scroll events
			switch (scrollEventType)
			{
				case ScrollEventType.SmallDecrement:
				case ScrollEventType.SmallIncrement:
				case ScrollEventType.LargeDecrement:
				case ScrollEventType.LargeIncrement:
					int multiplier = (scrollEventType == ScrollEventType.SmallIncrement || scrollEventType == ScrollEventType.LargeIncrement) ? 1 : -1;

					bool isSmallChange = scrollEventType == ScrollEventType.SmallIncrement || scrollEventType == ScrollEventType.SmallDecrement;

					HorizontalScrollSettings settings = null;
					bool hasSettings = this.timelineControl.GetHorizontalScrollSettings(out settings);

					// If a timespan change was specified, the month/year change is not used.
					//
					TimeSpan change = hasSettings ? isSmallChange ? settings.SmallChange : settings.LargeChange : TimeSpan.Zero;
					DateTimeInterval interval = this.timelineControl.PrimaryInterval;
					switch (interval.TimeScaleResolution)
					{
						case TimeScaleResolution.Month:
							int newMonths = hasSettings ? isSmallChange ? settings.SmallChangeMonth : settings.LargeChangeMonth : 0;

							// An explicit TimeSpan takes priority only when no month count was
							// given. If both are set, the month count is used.
							if (newMonths == 0 && change > TimeSpan.Zero)
								return false;
							
							if (newMonths == 0)
								// For month interval, the default smallChange is our interval.
								// For the largechange it will be six months.
								//
								newMonths = isSmallChange ? interval.Interval : 6;
							
							DateTime oldMonthDate = this.FromScrollUnits(currentValue);
							// Snaps to the first of the month before stepping. For example,
							// scrolling forward one month from 15 Mar gives 1 Apr, not 15 Apr.
							DateTime newMonthDate = new DateTime(oldMonthDate.Year, oldMonthDate.Month, 1);

							newMonthDate = newMonthDate.AddMonths(newMonths * multiplier);
							newValue = ToScrollUnits(newMonthDate);
							return true;
						case TimeScaleResolution.Year:
							// When the interval supplies a synchronizing date, years are anchored
							// on its month and day rather than on 1 January.
							Nullable<DateTime> synchDate = interval.GetSynchronizingDate();

							int newYears = hasSettings ? isSmallChange ? settings.SmallChangeYear : settings.LargeChangeYear : 0;

							if (newYears == 0 && change > TimeSpan.Zero)
								return false;
							
							if (newYears == 0)
								// For year interval, the default smallChange is our interval.
								// For the largechange it will be five years.
								//
								newYears = isSmallChange ? interval.Interval : 5;
							
							DateTime oldYearDate = this.FromScrollUnits(currentValue);
							int newYearMonth =  1, 
								newYearDay = 1;

							if ( synchDate.HasValue )
							{
								newYearMonth = synchDate.Value.Month;
								int maxDays = CultureInfo.CurrentCulture.Calendar.GetDaysInMonth(oldYearDate.Year, newYearMonth);
								// The day is clamped to the month's length in the old year. For
								// example, a sync date of 29 Feb used in 2023 becomes 28 Feb.
								newYearDay = Math.Min(synchDate.Value.Day, maxDays);
							}

							DateTime newYearDate = new DateTime(oldYearDate.Year, newYearMonth, newYearDay);
			
							// AddYears can again move 29 Feb to 28 Feb when the target year is not
							// a leap year.
							newYearDate = newYearDate.AddYears(newYears * multiplier);
							newValue = this.ToScrollUnits(newYearDate);

							return true;
					}
					break;
				default:
					return false;
			}

			return false;
		}
		#endregion //GetHorizontalScrollValue

		#region HorizontalLargeChange

		/// <summary>
		/// Returns the large change value for the range control. This value is
		/// composed of the next count of items based on the primary interval for 
		/// the schedule.
		/// </summary>
		public int HorizontalLargeChange
		{
			// A configured TimeSpan is used as it is. Otherwise one page is the number of fully
			// visible columns times the interval span. A partly shown last column is left out, and
			// the count is at least 1. For example, 7 columns with a partial 8th and a 60-minute
			// span give 420 minutes.
			get 
			{
				HorizontalScrollSettings settings = null;
				TimeSpan largeChange = this.timelineControl.GetHorizontalScrollSettings(out settings) ? settings.LargeChange : TimeSpan.Zero;

				if (largeChange != TimeSpan.Zero)
				{
					return (int)largeChange.TotalMinutes;
				}

				int firstColumnOffset = 0, lastColumnRemainder = 0;
				int columnsInview = this.timelineControl.Metrics.GetVisibleColumnCount(TimeSpan.Zero, out firstColumnOffset, out lastColumnRemainder);

				if (lastColumnRemainder > 0)
					columnsInview--;

				columnsInview = Math.Max(columnsInview, 1);

				int span = (int)this.timelineControl.PrimaryInterval.NormalSpan.TotalMinutes;

				return columnsInview * span;
			}
		} 
		#endregion //HorizontalLargeChange

		#region HorizontalMin
		/// <summary>
		/// Returns the earliest date in the range
		/// </summary>
		public int HorizontalMin
		{
			get
			{
				return 0;
			}
		}
		#endregion //HorizontalMin

		#region HorizontalMax
		/// <summary>
		/// Returns the latest date in the range
		/// </summary>
		public int HorizontalMax
		{
			get
			{
				// With a fixed scroll range, the maximum sits that far past the current minute
				// value. The int casts overflow once the value exceeds about 4,000 years of
				// minutes.
				TimeSpan span = this.timelineControl.PrimaryInterval.HorizontalScrollRange;

				if (span != TimeSpan.Zero)
				{
					return (int)this.valueInMinutes + (int)span.TotalMinutes;
				}

				DateTime startDate = DateTime.MinValue;

				// return a calculation that will extend our visible range many times
				return (int)this.GetVisibleDateTimeRange(out startDate).Range.TotalMinutes * 10;
			}
		}
		#endregion //HorizontalMax

		#region GetVisibleDateTimeRange
		/// <summary>
		///	Returns the visible <see cref="DateTimeRange"/> based on the largest date/time that fits in each of the visible columns.
		/// </summary>
		/// <returns></returns>
		public DateTimeRange GetVisibleDateTimeRange( )
		{
			int[] unused = new int[3];
			DateTime unused2;
			return this.GetVisibleDateTimeRange(out unused2, out unused[0], out unused[1], out unused[2]);
		} 

		public DateTimeRange GetVisibleDateTimeRange( out DateTime scrollPos )
		{
			int[] unused = new int[3];
			return this.GetVisibleDateTimeRange(out scrollPos, out unused[0], out unused[1], out unused[2]);
		} 

		public DateTimeRange GetVisibleDateTimeRange( out DateTime scrollPos, out DateTime lastVisibleDateTime )
		{
			int[] unused = new int[3];
			double unused2 = 0;
			return this.GetVisibleDateTimeRange(out scrollPos, out unused[0], out unused[1], out unused[2], out unused2, out lastVisibleDateTime);
		} 

		/// <summary>
		/// Returns the visible <see cref="DateTimeRange"/>.
		/// </summary>
		/// <param name="scrollPos">Receives a copy of the <see cref="HScrollValueInMinutes"/> converted to a DateTime value. This represents the date/time 
		/// at the current scroll position which may not be visible starting at the first visible column.</param>
		/// <param name="columnsInView">The number of time columns which are visible in the current viewport</param>
		/// <param name="firstColumnOffset">Returns the width of the portion of the first col extending outside the visible area of the timeline.</param>
		/// <param name="lastColumnRemainder">Receives the width of the portion of the last column displayed in the control.</param>
		/// <returns></returns>
		public DateTimeRange GetVisibleDateTimeRange( out DateTime scrollPos, out int columnsInView, out int firstColumnOffset, out int lastColumnRemainder )
		{
			double pixelsPerMinute = 0;
			
			return this.GetVisibleDateTimeRange(out scrollPos, out columnsInView, out firstColumnOffset, out lastColumnRemainder, out pixelsPerMinute);
		}
		
		/// <summary>
		/// Returns the visible <see cref="DateTimeRange"/>.
		/// </summary>
		/// <param name="scrollPos">Receives a copy of the <see cref="HScrollValueInMinutes"/> converted to a DateTime value. This represents the date/time 
		/// at the current scroll position which may not be visible starting at the first visible column.</param>
		/// <param name="columnsInView">The number of time columns which are visible in the current viewport</param>
		/// <param name="firstColumnOffset">Returns the width of the portion of the first col extending outside the visible area of the timeline.</param>
		/// <param name="lastColumnRemainder">Receives the width of the portion of the last column displayed in the control.</param>
		/// <param name="pixelsPerMinute">Returns the number of pixels for each minute.</param>
		/// <returns></returns>
		public DateTimeRange GetVisibleDateTimeRange( out DateTime scrollPos, out int columnsInView, out int firstColumnOffset, out int lastColumnRemainder, out double pixelsPerMinute )
		{
			DateTime unused;
			return this.GetVisibleDateTimeRange(out scrollPos, out columnsInView, out firstColumnOffset, out lastColumnRemainder, out pixelsPerMinute, out unused);
		}

		/// <summary>
		/// Returns the visible <see cref="DateTimeRange"/>.
		/// </summary>
		/// <param name="scrollPos">Receives a copy of the <see cref="HScrollValueInMinutes"/> converted to a DateTime value. This represents the date/time 
		/// at the current scroll position which may not be visible starting at the first visible column.</param>
		/// <param name="columnsInView">The number of time columns which are visible in the current viewport</param>
		/// <param name="firstColumnOffset">Returns the width of the portion of the first col extending outside the visible area of the timeline.</param>
		/// <param name="lastColumnRemainder">Receives the width of the portion of the last column displayed in the control.</param>
		/// <param name="pixelsPerMinute">Returns the number of pixels for each minute.</param>
		/// <param name="lastVisibleDateTime">Returns the last visible date/time excluding the lastColumnRemainder</param>
		/// <returns></returns>
		public DateTimeRange GetVisibleDateTimeRange( out DateTime scrollPos, out int columnsInView, out int firstColumnOffset, out int lastColumnRemainder, out double pixelsPerMinute, out DateTime lastVisibleDateTime )
		{
			// The range starts at the scroll position rounded down to the start of its column, and
			// spans the columns the metrics report as visible. The instance returned is shared and
			// changed in place on every call, so callers must copy it if they need to keep it.
			DateTimeInterval interval = this.timelineControl.PrimaryInterval;

			TimeSpan timeFromStartOfWeek, hourMinuteSecond;

			DateTime newValue = DateTime.MinValue;

			scrollPos = DateTime.MinValue.AddMinutes(this.valueInMinutes);

            // Note that our newValue will be the start of the first visible item.
            //
			newValue = interval.Floor(scrollPos, out hourMinuteSecond, out timeFromStartOfWeek);

			columnsInView = 
				this.timelineControl.Metrics.GetVisibleColumnCount(timeFromStartOfWeek, out firstColumnOffset, out lastColumnRemainder, out pixelsPerMinute);

			// the end is the start plus the number of visible columns
			DateTime end = this.timelineControl.PrimaryInterval.GetNextDate(newValue, columnsInView );

			// subtract a second so we don't include the next start date.
			end = end.AddSeconds(-1);

			if (null == this.visibleDateTimeRange)
				this.visibleDateTimeRange = new DateTimeRange(newValue, end);
			else
				this.visibleDateTimeRange.Modify(newValue, end, false);

			lastVisibleDateTime = end;

			// adjust the last visible date/time to account for partial coverage.
			//
			if (lastColumnRemainder > 0)
			{
				// The number of minutes is rounded up so the hidden part of the last column is
				// fully excluded. For example, a 30 px remainder at 0.5 px per minute takes off 60
				// minutes.
				TimeSpan min = TimeSpan.FromMinutes(Math.Ceiling((double)lastColumnRemainder / pixelsPerMinute));

				lastVisibleDateTime = lastVisibleDateTime.Subtract(min);
			}

			return this.visibleDateTimeRange;
        }
		#endregion // GetVisibleDateTimeRange

		#region OnHorizontalScrollValueChanged
		private void OnHorizontalScrollValueChanged(object sender, EventArgs args)
		{
			this.DirtyView();
		} 
		#endregion //OnHorizontalScrollValueChanged

		#region VerifyScrollValue
		internal void VerifyScrollValue(Orientation orientation)
		{
			this.VerifyScrollValue(orientation, null);
		}

		/// <summary>
		/// Clamps a thumb value to one large change inside each end. This keeps room to page in
		/// both directions without reaching the limits.
		/// </summary>
		internal virtual void VerifyScrollValue(Orientation orientation, ScrollEventArgs eventArgs)
		{
			if (orientation == Orientation.Horizontal)
			{
				if (null != eventArgs)
				{
					// Make sure the new value isn't causing the scrollbar to report that its value
					// being set is larger than the available range
					//
					ScrollBarInfo hScrollBar = this.HScrollBarInfo;

					int largeChange = this.HorizontalLargeChange;
					int maxDragValue = hScrollBar.MaximumDragValue - largeChange;
					int minDragValue = hScrollBar.Minimum + largeChange;
					int newValue = eventArgs.NewValue;

					if (newValue > maxDragValue || newValue < minDragValue)
					{
						newValue = Math.Min(newValue, maxDragValue);
						newValue = Math.Max(newValue, minDragValue);
					
						eventArgs.NewValue = newValue;
					}
				}
			}
		} 
		#endregion //VerifyScrollValue

		#region SetValueInMinutes
		/// <summary>
		/// Returns whether the value changed, so callers can combine changes from several steps
		/// with |= before raising one event.
		/// </summary>
		internal bool SetValueInMinutes(ulong value)
		{
			bool retVal = value != this.valueInMinutes;

			this.valueInMinutes = value;

			return retVal;
		} 
		#endregion //SetValueInMinutes

		#region DirtyView
		/// <summary>
		/// Notifies the view not to use the cached scrollable area rect
		/// and element layout..
		/// </summary>
		public void DirtyView()
		{
			this.timelineControl.DirtyControlElement(true);
		}
		#endregion //DirtyView

		#region DefaultLogicalDayScrollDirectionBias

		public LogicalDayScrollDirectionBias DefaultLogicalDayScrollDirectionBias
		{
			get { return LogicalDayScrollDirectionBias.Forward; }
		}
		#endregion //DefaultLogicalDayScrollDirectionBias

		#endregion //Methods

		#region Utility Methods

		#region GetDragScrollTimerInterval
		/// <summary>
		/// Returns a timer interval that shrinks exponentially, from 500 ms down to a floor of 1
		/// ms, as the pointer moves away from the origin. At 40% of the container it reaches 5 ms,
		/// because the exponent there is ln(100). The integer division 500/5 is exact here.
		/// </summary>
		internal static int GetDragScrollTimerInterval(Orientation orientation, int container, int distanceFromOrigin)
		{
			// determine the max interval and the minimum interval
			const int maxInterval = 500, minInterval = 5;
			// determine the offset towards the end of the control
			// where we want to reach 50% of our min value.
			int offset50 = (int)((float)container * 0.40f);

			// determine the natural log of the interval range so
			// we can use it to help calculate the interval.
			// use that value and the proportion between the 50%
			// value and the distance from origin to apply to the
			// interval range to determine the interval.
			double logOfRange = Math.Log((double)(maxInterval / minInterval));
			double value = (double)distanceFromOrigin / (double)offset50;

			value = Math.Abs(value * logOfRange);

			return Math.Max((int)((double)maxInterval / Math.Pow(Math.E, value)), 1);
		}
		#endregion GetDragScrollTimerInterval

		#region ToScrollUnits
		public ulong ToScrollUnits(DateTime dateTime)
		{
			// Truncates to whole minutes, so any seconds are dropped when converting there and
			// back.
			return (ulong)dateTime.Subtract(DateTime.MinValue).TotalMinutes;
		}
		#endregion //ToScrollUnits

		#region FromScrollUnits
		public DateTime FromScrollUnits(ulong value)
		{
			DateTime minDate = DateTime.MinValue;

			return minDate.AddMinutes((double)value);
		}
		#endregion //FromScrollUnits

		#region EnsureDateTimeVisible
		/// <summary>
		/// Determines if the specified date is in range and takes the appropriate action to 
		/// update the scrollbar
		/// </summary>
		/// <param name="dateTime">Must be in the range of the minimum/maximum values allowed for a <see cref="DateTime"/>.</param>
		/// <param name="firstColumn">True if the dateTime parameter should be placed in the first column. False if the 
		/// column with the dateTime parameter should be ok wherever it is.</param>
		/// <returns></returns>
		public bool EnsureDateTimeVisible(DateTime dateTime, bool firstColumn)
		{
            return EnsureDateTimeVisibleHelper(dateTime, firstColumn, true, UIAction.Unknown);
		}

		// When alignSlot is false, the date/time is not aligned to the
		// start of its column.
		//
		internal bool EnsureDateTimeVisibleHelper(DateTime value, bool firstColumn, bool alignSlot, UIAction uiAction)
		{
			UltraScheduleControlBase ctl = this.timelineControl.Control;
			DateTime validDate = value;

			// First check our disabled range to see if we are on a disabled date and use the closest valid date
			//
			if (!ElementUtilities.EnabledStateFromDateRange(ctl, value, value, false, out validDate))
				value = validDate;

			int columns, offset, remainder;
			DateTime scrollPos;
			double pixelsPerMinute;
			DateTimeRange range = this.GetVisibleDateTimeRange(out scrollPos, out columns, out offset, out remainder, out pixelsPerMinute);
			DateTimeInterval interval = this.timelineControl.PrimaryInterval;

			DateTime minDate = range.StartDateTime;
			DateTime maxDate = range.EndDateTime;
			int columnWidth = this.timelineControl.ColumnWidthResolved;
			// This is the visible width of the first column. For example, with a 100 px column and
			// 30 px scrolled out, 70 px are visible.
			int firstColumnVisibility = offset > 0 ? columnWidth - offset : 0;

			TimeSpan timespanDays = TimeSpan.Zero;

			if (remainder > 0)
			{
				// The partial edge columns are trimmed with Floor here but pushed with Ceiling
				// further down, so that a value on an edge counts as hidden and then ends up
				// shown.
				timespanDays = TimeSpan.FromMinutes(Math.Floor(remainder / pixelsPerMinute));

				maxDate = maxDate.Subtract(timespanDays);
			}

			// compensate for partial width on left side of display area.
			if (firstColumnVisibility > 0)
			{
				timespanDays = TimeSpan.FromMinutes(Math.Floor(firstColumnVisibility / pixelsPerMinute));

				minDate = minDate.Add(timespanDays);
			}

			if (alignSlot)
			{
				// expand the date to the beginning of the span since the timescale
				// may not align exactly to the date.
				TimeSpan hourMinuteSecond, timeFromStart;
				value = interval.Floor(value, out hourMinuteSecond, out timeFromStart);

				// determine the last value of the entire column
				DateTime nextColumnValue = value.Add(hourMinuteSecond);

				// If the column does not end by the visible edge, the next column's start is used
				// as the target instead, so the whole column comes into view.
				if (false == firstColumn && nextColumnValue > maxDate)
				{
					value = nextColumnValue;
				}
			}

			if (false == firstColumn && minDate <= value && value <= maxDate)
				return true;

			DateTime dtAvailableMin = ctl.MinDate;
			DateTime dtAvailableMax = ctl.MaxDate;

			if (value > dtAvailableMax)
				value = dtAvailableMax;

			if (false == firstColumn && value > scrollPos) 
			{
				// Determine how many intervals were visible and go back that many.
				// Then apply any offsets so that the last column exposes the value.
				int columnCount = offset > 0 ? columns - 1 : columns;
				// Steps back one visible page from the target, so the target column becomes the
				// last one fully visible.
				value = interval.GetNextDate(value, (-1) * columnCount);

				TimeSpan offsetBy = TimeSpan.Zero;

				if (remainder > 0)
				{
					offsetBy = TimeSpan.FromMinutes(Math.Ceiling((double)remainder / pixelsPerMinute));
					value = value.Add(offsetBy);
				}

				if (firstColumnVisibility > 0)
				{
					offsetBy = TimeSpan.FromMinutes(Math.Ceiling((double)firstColumnVisibility / pixelsPerMinute));
					value = value.Subtract(offsetBy);
				}
			}

			if (value < dtAvailableMin)
				value = dtAvailableMin;

			this.SynchronizeHScroll((DateTime)value, false, true, uiAction);

			return true;
		} 
		#endregion //EnsureDateTimeVisible

		#region ClearColumnPositionCache

		public void ClearColumnPositionCache()
		{
			this.useCachedColumnPositions = false;
		}
		#endregion //ClearColumnPositionCache

		#region GetColumnPositioningHelpers
		
		public System.Collections.Generic.Dictionary<DateTimeInterval, System.Collections.Generic.List<ColumnPositioningHelper>> GetColumnPositioningHelpers(Rectangle containerBounds)
		{
			this.CalculateColumnPositions(containerBounds);

			return this.columnPositioningHelpers;
		}
		#endregion //GetColumnPositioningHelpers

		#region CalculateColumnPositions
		/// <summary>
		/// Works out header rectangles for every visible interval. The primary interval gets
		/// fixed-width columns along the bottom edge. Each other interval is stacked from the top
		/// and laid out by mapping its times onto the primary columns. The cache stays valid until
		/// ClearColumnPositionCache is called, even if the bounds change.
		/// </summary>
		private void CalculateColumnPositions( Rectangle containerBounds )
		{
			// We can just reuse the list of rects - they'll be filled in again.
			//
			if (this.columnPositioningHelpers != null && this.useCachedColumnPositions)
				return;

			// The cache is marked valid before the early return for zero width, so an empty result
			// stays cached until the next clear.
			this.useCachedColumnPositions = true;

			TimelineMetricsBase metrics = this.timelineControl.Metrics;
			Rectangle scrollableArea = containerBounds;
			DateTimeIntervalsCollectionBase intervals = this.timelineControl.VisibleIntervals;

			if (null == this.columnPositioningHelpers)
				this.columnPositioningHelpers = new Dictionary<DateTimeInterval, List<ColumnPositioningHelper>>(intervals.Count);
			else
				this.columnPositioningHelpers.Clear();

			// if we have no space for the columns, there's nothing to do
			if ( containerBounds.Width <= 0 )
				return;

			DateTime min = DateTime.MinValue;
			DateTimeRange visibleRange = this.GetVisibleDateTimeRange(out min);

			DateTimeInterval primaryInterval = this.timelineControl.PrimaryInterval;

			int headerWidth = metrics.GetColumnHeaderWidth(primaryInterval);

			bool primaryIsTime = primaryInterval.SupportsLogicalDay;

			TimeSpan upper = primaryInterval.NormalSpan;
			TimeSpan offset = TimeSpan.Zero;
			TimeSpan duration = UltraCalendarInfo.defaultLogicalDayDuration;

			bool updateMetrics = primaryIsTime ? this.timelineControl.GetLogicalDayProperties(out offset, out duration) : false;

			// track how much each column is offset.
			int firstColumnOffset = 0;
			int lastColumnRemainder = 0;
			TimeSpan timeFromStart = TimeSpan.Zero, timeToEnd = TimeSpan.Zero;

			primaryInterval.Floor( min, out timeToEnd, out timeFromStart );

			double pixelsPerMinute;
			int inViewCount = this.timelineControl.Metrics.GetVisibleColumnCount(timeFromStart, out firstColumnOffset, out lastColumnRemainder, out pixelsPerMinute);

			Rectangle scrollableAreaPlusOffset = scrollableArea;

			// jump back the amount of the offset to get the actual region covering the area
			scrollableAreaPlusOffset.X -= firstColumnOffset;
			scrollableAreaPlusOffset.Width += firstColumnOffset;

			DateTime start = visibleRange.StartDateTime;
			List<ColumnPositioningHelper> primaryIntervalHelpers = 
				new List<ColumnPositioningHelper>(inViewCount);

			for ( int i = 0; i < inViewCount; i++ )
			{
				Rectangle columnRect = scrollableAreaPlusOffset;

				// use fixed width for primary headers
				columnRect.Width = headerWidth;

				int height = metrics.ColumnMetrics[primaryInterval].HeaderHeight;
				columnRect.Height = height;
				columnRect.Y = scrollableAreaPlusOffset.Bottom - height;

				DateTime nextDate = primaryInterval.GetNextDate( start, true );

				// For time scales, the end is the start plus the fixed span, and not the next
				// date. The next date can be moved by logical-day rules.
				DateTime endDate = primaryIsTime ? start.Add(upper) : nextDate;
				endDate = endDate.AddSeconds(-1);

				primaryIntervalHelpers.Add( new ColumnPositioningHelper( columnRect, start, endDate ) );

				start = nextDate;
				scrollableAreaPlusOffset.X += headerWidth;

				// shrink the scrollable area by the width of the column
				scrollableAreaPlusOffset.Width -= headerWidth;
			}

			scrollableAreaPlusOffset = scrollableArea;

			foreach ( DateTimeInterval interval in intervals )
			{
				if ( interval == primaryInterval )
					continue;

				int headerAreaHeight = metrics.ColumnMetrics[interval].HeaderHeight;

				// compare the last date from the primary interval with the min date
				//
				DateTime lastDate = visibleRange.EndDateTime;

				// if we're using a utc offset then the date times we have are being
				// interpreted by the primary interval in an adjusted value
				bool hasOffset = interval.HasUtcOffset;

				DateTime startDate = min;

				if (hasOffset)
				{
					startDate = startDate.ToUniversalTime();
					lastDate = lastDate.ToUniversalTime();

					interval.TranslateRangeForTimeZone(ref startDate, ref lastDate);
				}

				TimeSpan additional = TimeSpan.Zero;
				DateTime columnStart = interval.Floor(startDate, out additional, out timeFromStart);

				List<ColumnPositioningHelper> helpers = new List<ColumnPositioningHelper>();

				bool needsAdjustment = updateMetrics;

				// adjust as appropriate for the offset.
				if (needsAdjustment)
				{
					if (offset > TimeSpan.Zero)
						columnStart = columnStart.Subtract(UltraCalendarInfo.defaultLogicalDayDuration);
					else if (offset < TimeSpan.Zero)
						lastDate = lastDate.Add(offset.Duration());
				}

				while ( columnStart < lastDate )
				{
					DateTime nextDate = interval.GetNextDate( columnStart, true );

					DateTime endDate = nextDate.AddSeconds(-1);
					Rectangle columnRect = GetAdditionalIntervalRect(containerBounds, scrollableAreaPlusOffset.Top, headerAreaHeight, interval, primaryIntervalHelpers, columnStart, endDate, pixelsPerMinute, needsAdjustment, offset, duration, hasOffset);

					// if we didn't stick it in the area then break
					if (columnRect.Width < 0)
						break;

					if (columnRect.Width > 0)
					{
						helpers.Add(new ColumnPositioningHelper(columnRect, columnStart, endDate));
					}

					columnStart = nextDate;
				}

				columnPositioningHelpers.Add( interval, helpers );

				scrollableAreaPlusOffset.Y += headerAreaHeight;
				scrollableAreaPlusOffset.Height -= headerAreaHeight;
			}

			// The primary interval is added last. Dictionary.Add would throw if it were already
			// present, and the continue above prevents that.
			columnPositioningHelpers.Add( primaryInterval, primaryIntervalHelpers );
		}

		/// <summary>
		/// Maps a range of a secondary interval onto pixels using the primary columns that hold its
		/// start and end. It returns Rectangle.Empty when no primary columns exist or the range is
		/// out of view. If the start column is not found, the container's left edge is kept; if the
		/// end column is not found, the container's width is kept. The result is then clipped to
		/// the container.
		/// </summary>
		private static Rectangle GetAdditionalIntervalRect(Rectangle containerBounds, int top, int height, DateTimeInterval interval,
			List<ColumnPositioningHelper> primaryIntervalHelpers, DateTime startTime, DateTime endTime, double pixelsPerMinute, bool isLogicalDaySet, TimeSpan logicalDayOffset, TimeSpan logicalDayDuration, bool hasUtcOffset)
		{
			Rectangle retVal = containerBounds;

			retVal.Y = top;
			retVal.Height = height;

			// determine what the starting and ending columns are from the primary interval
			int primaryHelperCount = primaryIntervalHelpers.Count;

			// if we haven't any primary intervals then the other interval won't be
			// visible
			if (primaryHelperCount == 0)
				return Rectangle.Empty;

			DateTime firstColumnDate = primaryIntervalHelpers[0].Start;
			DateTime lastColumnDate = primaryIntervalHelpers[primaryHelperCount - 1].End;

			if (isLogicalDaySet)
			{
				interval.TranslateRangeForLogicalDay(ref startTime, ref endTime, logicalDayOffset, logicalDayDuration);

				// if the entire range is outside the visible columns, then
				// don't bother stretching out the items.
				if ( startTime > lastColumnDate || endTime < firstColumnDate )
					return Rectangle.Empty;
			}

			ColumnPositioningHelper startHelper = null;
			ColumnPositioningHelper endHelper = null;

            DateTime startHelperDateTime = DateTime.MinValue, endHelperDateTime = DateTime.MaxValue;

			for (int i = 0; i < primaryHelperCount; i++)
			{
				ColumnPositioningHelper columnHelper = primaryIntervalHelpers[i];
				DateTime columnStartDate = columnHelper.Start;
				DateTime columnEndDate = columnHelper.End;

				if (hasUtcOffset)
				{
					columnStartDate = columnStartDate.ToUniversalTime();
					columnEndDate = columnEndDate.ToUniversalTime();

					interval.TranslateRangeForTimeZone(ref columnStartDate, ref columnEndDate);

					if (i == 0 && endTime < columnStartDate)
						return Rectangle.Empty;
				}

				if (null == startHelper && startTime >= columnStartDate && startTime < columnEndDate)
				{
					startHelper = columnHelper;
                    startHelperDateTime = columnStartDate;
				}

				if (null == endHelper && endTime <= columnEndDate && endTime > columnStartDate)
				{ 
					endHelper = columnHelper;
                    endHelperDateTime = columnEndDate;
				}

				if (null != endHelper && null != startHelper)
					break;
			}

			// determine the left by getting the difference in minutes between the start of
			// the matching primary column and the current time
			TimeSpan diff = TimeSpan.Zero;
			int diffMinutes = 0, diffPixels;

			if (null != startHelper)
			{
				diff = startTime.Subtract(startHelperDateTime);
				diffMinutes = (int)diff.TotalMinutes;
				// The minute offset within the column is scaled to pixels. For example, 90 minutes
				// at 0.5 px per minute moves the edge 45 px right.
				diffPixels = (int)(pixelsPerMinute * diffMinutes);
				
				int left = startHelper.Rect.Left + diffPixels;

				retVal.X = left;
			}

			// determine the width by getting the difference in minutes between the end of
			// the matching end column and the current time
			if (null != endHelper)
			{
				diff = endHelperDateTime.Subtract(endTime);
				diffMinutes = (int)diff.TotalMinutes;
				diffPixels = (int)(pixelsPerMinute * diffMinutes);

				int right = endHelper.Rect.Right - diffPixels;

				retVal.Width = right - retVal.Left;
			}

			// then make sure we stay within the container
			retVal.X = Math.Max(retVal.X, containerBounds.Left);
			// A range entirely off to the right gives a negative width. CalculateColumnPositions
			// treats that as the signal to stop.
			retVal.Width = Math.Min(retVal.Width, containerBounds.Right - retVal.X);

			return retVal;
		}
		#endregion CalculateColumnPositions

		#region IsLastHeader
		internal bool IsLastHeader(ColumnHeaderAreaUIElement headerAreaElement, ColumnHeaderUIElement headerElement)
		{
			if (null == headerElement)
				return false;

			DateTimeInterval interval = headerElement.DateTimeInterval;
			Dictionary<DateTimeInterval, List<ColumnPositioningHelper>> helpers = this.GetColumnPositioningHelpers(headerAreaElement.RectInsideBorders);

			List<ColumnPositioningHelper> info = null;
			helpers.TryGetValue(interval, out info);

			return null != info && headerElement.VisibleIndex == info.Count - 1;
		}
		#endregion //IsLastHeader

		#region IsFirstButtonHeader
		/// <summary>
		/// Only the result flag is set to non-null, because IsFirstOrLastButtonHeader computes only
		/// the flags that are not null.
		/// </summary>
		internal bool IsFirstButtonHeader(ColumnHeaderAreaUIElement headerAreaElement, ColumnHeaderUIElement headerElement)
		{
			bool? result = false;
			bool? unused = null;

			this.IsFirstOrLastButtonHeader(headerAreaElement, headerElement, ref result, ref unused);

			if (result.HasValue == false)
				return false;

			return result.Value;
		}
		#endregion //IsFirstButtonHeader

		#region IsLastButtonHeader
		internal bool IsLastButtonHeader(ColumnHeaderAreaUIElement headerAreaElement, ColumnHeaderUIElement headerElement)
		{
			bool? unused = null;
			bool? result = false;

			this.IsFirstOrLastButtonHeader(headerAreaElement, headerElement, ref unused, ref result);

			if (result.HasValue == false)
				return false;

			return result.Value;
		}
		#endregion //IsLastButtonHeader

		#region IsFirstOrLastButtonHeader
		/// <summary>
		/// Finds the first and last header wide enough to hold a navigation button and its padding.
		/// For each flag passed in as non-null, it reports whether headerElement is that header.
		/// Null flags are not computed, and both are left as they were when the header or interval
		/// is missing.
		/// </summary>
		internal void IsFirstOrLastButtonHeader(ColumnHeaderAreaUIElement headerAreaElement, ColumnHeaderUIElement headerElement, ref bool? first, ref bool? last)
		{
			if (null == headerElement)
				return;

			DateTimeInterval interval = headerElement.DateTimeInterval;
			Dictionary<DateTimeInterval, List<ColumnPositioningHelper>> helpers = this.GetColumnPositioningHelpers(headerAreaElement.RectInsideBorders);

			List<ColumnPositioningHelper> info = null;
			helpers.TryGetValue(interval, out info);

			if (null == info)
				return;

			int buttonWidth = DateNavigationButtonUIElement.ElementSize.Width + DateNavigationButtonUIElement.ElementPadding.Width * 2;

			if (first != null)
			{
				first = false;

				for (int i = 0, count = info.Count; i < count; i++)
				{
					ColumnPositioningHelper helper = info[i];

					if (helper.Rect.Width >= buttonWidth)
					{
						first = helper.Element == headerElement;
						break;
					}
				}
			}

			if (last != null)
			{
				last = false;

				for (int i = info.Count - 1; i >= 0; i--)
				{
					ColumnPositioningHelper helper = info[i];

					if (helper.Rect.Width >= buttonWidth)
					{
						last = helper.Element == headerElement;
						break;
					}
				}
			}
		}
		#endregion //IsFirstOrLastButtonHeader

		#endregion //Utility Methods

		#region ColumnPositioningHelpers
		internal Dictionary<DateTimeInterval, List<ColumnPositioningHelper>> ColumnPositioningHelpers
		{
			get { return this.columnPositioningHelpers; }
		}
		#endregion //ColumnPositioningHelpers

		#region Metrics

		#region DirtyMetrics
		public void DirtyMetrics( )
		{
			this.DirtyHorizontalMetrics();
			this.DirtyVerticalMetrics();
		}
		#endregion //DirtyMetrics

		#region DirtyHorizontalMetrics
		public void DirtyHorizontalMetrics( )
		{
			this.DirtyHorizontalMetrics(true);
		}

		public void DirtyHorizontalMetrics( bool dirtyView )
		{
			this.hScrollDirty = true;

			if ( dirtyView )
				this.DirtyView();
		} 
		#endregion //DirtyHorizontalMetrics

		#region DirtyVerticalMetrics
		public virtual void DirtyVerticalMetrics()
		{
		}
		#endregion //DirtyVerticalMetrics

		#region VerifyHorizontalMetrics
		internal void VerifyHorizontalMetrics()
		{
			if (this.hScrollDirty)
			{
				// The flag is cleared before anything else, because reading HScrollBarInfo calls
				// back into this method.
				this.hScrollDirty = false;

				ScrollBarInfo info = this.HScrollBarInfo;
				info.Minimum = this.HorizontalMin;
				info.SmallChange = this.HorizontalSmallChange;
				info.LargeChange = this.HorizontalLargeChange;

				int max = this.HorizontalMax;
				info.Maximum = max;

				// Keep the thumb in the center otherwise when the user wants to page
				// up/down, they end up hitting the boundary and nothing happens.
				//
				this.SetScrollValue(info, max / 2);
			}
		}
		#endregion //VerifyHorizontalMetrics

		#endregion //Metrics

		#region ProcessMousePan
		internal void ProcessMousePan(Orientation orientation, int delta)
		{
			this.ProcessTaperedScroll(orientation, delta, UIAction.MousePan);
		}
		#endregion //ProcessMousePan

		#region ProcessDragScroll
		internal void ProcessDragScroll(Orientation orientation, int delta)
		{
			this.ProcessTaperedScroll(orientation, delta, UIAction.DragScroll);
		}
		#endregion //ProcessDragScroll

		#region ProcessTaperedScroll
		internal virtual void ProcessTaperedScroll(Orientation orientation, int delta, UIAction uiAction)
		{
			// determine the direction based on the delta
			ScrollEventType evt = (delta >= 0 ? 1 : -1) > 0 ? ScrollEventType.SmallIncrement : ScrollEventType.SmallDecrement;

			bool process = false; 
		
			if (orientation == Orientation.Horizontal)
				process = this.timelineControl.Metrics.HasHorizontalScrollBar;
			else if (orientation == Orientation.Vertical)
				process = this.timelineControl.Metrics.HasVerticalScrollBar();

			if (process)
				this.Scroll(orientation, evt, uiAction);
		}
		#endregion //ProcessTaperedScroll

		#region ProcessOnMouseWheel
		internal virtual void ProcessOnMouseWheel(MouseEventArgs e)
		{

		}
		#endregion //ProcessOnMouseWheel

		#region RaiseVisibleDateTimeRangeChanged
		internal virtual void RaiseVisibleDateTimeRangeChanged(UIAction uiAction)
		{
		}
		#endregion //RaiseVisibleDateTimeRangeChanged
		
		#region Scroll
		
		internal void Scroll( Orientation orientation, ScrollEventType scrollEventType)
	    {
			this.Scroll(orientation, scrollEventType, UIAction.Unknown);
	    }
		
		internal void Scroll(Orientation orientation, ScrollEventType scrollEventType, UIAction action)
		{
			// A wheel notch moves by the system's lines-per-notch setting times the small change.
			// Any other action moves by one small change.
			int amount = ( ( action == UIAction.MouseWheel ) ? SystemInformation.MouseWheelScrollLines : 1 );

			this.Scroll(orientation, scrollEventType, action, amount);
		}
		
		internal void Scroll(Orientation orientation, ScrollEventType scrollEventType, UIAction action, int lines )
	    {
			int add = 0;

			ScrollBarInfo scroll = this.GetScrollBarInfo(orientation);

			if (null == scroll)
				return;

			switch(scrollEventType)
				{
				case ScrollEventType.SmallIncrement: 
					add = scroll.SmallChange * lines; 
					break;

				case ScrollEventType.SmallDecrement: 
					add = scroll.SmallChange * ( lines * -1 );
					break;

				case ScrollEventType.LargeIncrement: 
					add = scroll.LargeChange; 
					break;

				case ScrollEventType.LargeDecrement: 
					add = scroll.LargeChange * -1; 
					break;

				}

			int newvalue = scroll.Value + add;

			newvalue = Math.Min(newvalue, scroll.MaximumDragValue);
			newvalue = Math.Max(newvalue, scroll.Minimum);

			// When we're programmatically changing the value we don't want to have the scrollbar think
			// we have actually initiated or changed the value of it since it will force the scrollbar
			// to think we're interacting with it (which can lead to mouse capture and locking up).
			//
			try
			{
				// Only Unknown-action calls count as programmatic, so wheel, pan and drag still
				// reach the UI action notifications.
				this.isScrollingProgrammatically = action == UIAction.Unknown;

				if (orientation == Orientation.Vertical)
				{
					scroll.Value = newvalue;
				}
				else
				{
					// this will verify that the scroll bar value is being updated (in case it's a value outside the old size we want to be re-sized)
					ScrollEventArgs args = new ScrollEventArgs(scrollEventType, scroll.Value, newvalue);
					// The horizontal value goes through the same path as a user scroll, so the
					// month and year, disabled-date and logical-day rules apply here too.
					this.OnHorizontalScroll(args);

					// verify that if we're changing it to the min/maximum values that they're actually possible
					if (newvalue > scroll.Minimum && newvalue < scroll.Maximum)
						this.SetScrollValue(scroll, newvalue);
				}

				// notify the layout that we've done something
				this.Notify(orientation, scrollEventType, action);
			}
			finally
			{
				this.isScrollingProgrammatically = false;
			}
			
			if ( orientation == Orientation.Horizontal )
				this.NotifyHorizontalScroll();

        }

		internal virtual ScrollBarInfo GetScrollBarInfo(Orientation orientation)
		{
			if (orientation != Orientation.Horizontal)
				return null;

			return this.HScrollBarInfo;
		}
		#endregion //Scroll

		#region Dispose
		public virtual void Dispose()
		{
			UltraScheduleControlBase ctl = this.timelineControl.Control;

			if (null != ctl)
				ctl.Resize -= new EventHandler(OnTimelineAreaResize);
		}
		#endregion //Dispose

		#region OnTimelineAreaResize
		internal virtual void OnTimelineAreaResize()
		{
			// when the control area changes, mark the range as dirty
			this.DirtyHorizontalMetrics(false);

			this.VerifyHorizontalMetrics();

			this.DirtyVerticalMetrics();
			this.VerifyVerticalMetrics();
		}

		/// <summary>
		/// This handler is removed in Dispose with a new delegate. The removal works because
		/// delegates with the same target and method are equal.
		/// </summary>
		private void OnTimelineAreaResize(object sender, EventArgs e)
		{
			this.OnTimelineAreaResize();
		}
		#endregion //OnTimelineAreaResize

		#region VerifyVerticalMetrics
		internal virtual void VerifyVerticalMetrics() { }
		#endregion //VerifyVerticalMetrics

		#region SetScrollValue

		/// <summary>
		/// Used to set the specified scroll value verifying the max size is ok
		/// </summary>
		/// <param name="scrollBarInfo"></param>
		/// <param name="value"></param>
		private void SetScrollValue(ScrollBarInfo scrollBarInfo, int value)
		{
			try
			{
				scrollBarInfo.Value = value;
			}
			catch
			{
				// the new value exceeds the max so extend the max
				// and move to the end
				scrollBarInfo.Maximum = value;
				scrollBarInfo.Value = scrollBarInfo.MaximumDragValue;
			}
		}
		#endregion //SetScrollValue

		#region ColumnPositioningHelper
		/// <summary>
		/// Holds one header column: its screen rectangle and its inclusive start and end times.
		/// Element is not set in this file.
		/// </summary>
		internal class ColumnPositioningHelper
		{
			public ColumnHeaderUIElement Element;
			public Rectangle Rect = Rectangle.Empty;
			public DateTime Start = DateTime.MinValue;
			public DateTime End = DateTime.MinValue;

			public ColumnPositioningHelper(Rectangle rect, DateTime start, DateTime end)
			{
				this.Rect = rect;
				this.Start = start;
				this.End = end;
			}

			public override string ToString()
			{
				return string.Format("{0} {1}", Rect, string.Format( "{0}-{1}", this.Start.ToString( "MM/dd/yy hh:mm" ), this.End.ToString( "MM/dd/yy hh:mm" ) ));
			}
		}
		#endregion //ColumnPositioningHelper

		#region LogicalDayScrollDirectionBias

		internal enum LogicalDayScrollDirectionBias
		{
			Forward,
			Backward
		}
		#endregion //LogicalDayScrollDirectionBias
	}
	#endregion //TimelineScrollManagerBase
}
