/*
 * Lays out timeline activities as boxes in horizontal rows. GetActivities collects the visible
 * appointments and holidays for an owner and sorts them, and CalculateLayout turns such a list
 * into rectangles. For each activity, CalculateLayout finds the columns holding its start and end,
 * either by scanning column times with GetHelpers or by dividing minutes by the primary interval.
 * It converts the leftover minutes to pixels, then puts the box in the first row whose taken
 * Ranges it does not overlap. Rows are built from the scroll position so rows above the view can
 * still take activities, and the rows at or below the scroll position make up the result.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

using Infragistics.Win.UltraWinSchedule.Timeline;
using Infragistics.Win.Misc;

namespace Infragistics.Win.UltraWinSchedule.TimelineView
{
	#region ActivityPositioningCalculator Class

	internal class ActivityPositioningCalculator
	{
		#region CalculateLayout

		/// <summary>
		/// Lays out only as many rows as fit the view plus the scrolled-off rows; activities that
		/// do not fit set hasMoreRows and are dropped from the layout.
		/// </summary>
		public static bool CalculateLayout( UltraTimelineView control, List<ActivityBase> activities,
			Rectangle containerBounds, ref int activityAreaScrollPosition, out bool hasMoreRows, 
			out Dictionary<ActivityBase, ActivityPositioningHelper> layout )
		{
			int totalRows = 0, rowsPerView = 0;
			bool includeAllActivities = false;

			return CalculateLayout( control, activities, containerBounds, ref activityAreaScrollPosition,
				includeAllActivities, out hasMoreRows, out layout, out totalRows, out rowsPerView );
		}

		/// <summary>
		/// Returns false, with an empty layout, when no row fits, no columns exist, the pixel scale
		/// is not positive or activities is null. When includeAllActivities is true, rows are
		/// appended until every activity is placed, so totalRows can exceed rowsPerView.
		/// </summary>
		public static bool CalculateLayout( UltraTimelineView control, List<ActivityBase> activities,
			Rectangle containerBounds, ref int activityAreaScrollPosition, bool includeAllActivities,
			out bool hasMoreRows, out Dictionary<ActivityBase, ActivityPositioningHelper> layout,
			out int totalRows, out int rowsPerView )
		{
			totalRows = 0;
			rowsPerView = 0;

			// Without visible scroll buttons there is no way to scroll, so layout always starts at
			// the first row.
			if ( TimelineViewActivityScrollButtonVisibility.Show != control.ActivityScrollButtonVisibility )
				activityAreaScrollPosition = 0;

			hasMoreRows = false;
			layout = new Dictionary<ActivityBase, ActivityPositioningHelper>( );

			int activityHeight = control.ActivityHeightResolved;
			// A container shorter than one activity cannot hold a row.
			if ( containerBounds.Height < activityHeight )
				return false;

			DateTimeInterval primaryInterval = control.PrimaryInterval;
			
			TimelineViewScrollManager scrollManager = control.ScrollManager;
			Dictionary<DateTimeInterval, List<TimelineScrollManagerBase.ColumnPositioningHelper>> helpers 
				= scrollManager.GetColumnPositioningHelpers( containerBounds );

			if ( null == helpers || 0 == helpers.Count )
				return false;

			// Only the primary interval's columns are used for placement.
			List<TimelineScrollManagerBase.ColumnPositioningHelper> helpersList = helpers[control.PrimaryInterval];
			int helpersCount = helpersList.Count;

			int slotWidth = control.ColumnWidthResolved;
			int primaryIntervalMinutes = (int)primaryInterval.NormalSpan.TotalMinutes; 
			// For example, a 60 pixel column over a 30 minute interval gives 2 pixels per minute;
			// a zero-length interval gives 0 and stops the layout.
			double pixelsPerMinute = primaryIntervalMinutes > 0 ? (double)slotWidth / (double)primaryIntervalMinutes : 0.0;
			if ( pixelsPerMinute <= 0.0 )
				return false;

			if ( null == activities )
				return false;

			TimelineViewMetrics metrics = control.Metrics;
			int activityPadding = metrics.ActivityPadding;
			int activityHeightPlusPadding = activityHeight + activityPadding;

			int containerBoundsHeight = containerBounds.Height;
			int containerLeft = containerBounds.Left, containerRight = containerBounds.Right;

			int spaceBetweenActivities = metrics.SpaceBetweenActivities;
			int spaceBetweenActivitiesShort = metrics.SpaceBetweenActivitiesShort;

			bool alignActivityWithPrimaryIntervalResolved = 
				control.AlignActivityWithPrimaryIntervalResolved;

			bool hasFixedDuration = primaryInterval.HasFixedDuration;

			DateTime[] dayExtent = new DateTime[2];
			bool isDailyView = control.GetLogicalDayExtent( DateTime.Today, out dayExtent[0], out dayExtent[1] );

			DateTime rangeStart, rangeEnd;
			DateTimeRange rangeVisibleDateTime = scrollManager.GetVisibleDateTimeRange( out rangeStart, out rangeEnd );

			// For example, a 100 pixel container with 20 pixel activities and 5 pixels of padding
			// holds 100 / 25 = 4 rows.
			rowsPerView = containerBoundsHeight / activityHeightPlusPadding;

			int initialRowCount = rowsPerView;
			int lastIndex = helpersCount - 1;
			// Scrolled-off rows are created too, so activities keep the same row whatever the
			// scroll position; with 4 rows per view and a scroll of 2, there are 6 rows.
			initialRowCount += activityAreaScrollPosition;

			List<Row> rows = new List<Row>( initialRowCount );
			
			// Row tops are offset by the scroll, so with a scroll of 2 row 0 sits 50 pixels above
			// the container top in the example above and row 2 at the top.
			int topMostUndisplayed = containerBounds.Top;
			for ( int i = 0; i < initialRowCount; i++ )
			{
				int index = i - activityAreaScrollPosition;
				int top = topMostUndisplayed + activityHeightPlusPadding * index;

				rows.Add( new Row( i, top ) );
			}

			TimeSpan timeSpan = TimeSpan.Zero;

			for ( int k = 0; k < activities.Count; k++ )
			{
				ActivityBase activity = activities[k];

				DateTime activityStart = activity.Start;
				DateTime activityEnd = activity.End;

				// Activities wholly outside the visible date range are skipped.
				if ( activityEnd < rangeStart 
					|| activityStart > rangeEnd )
					continue;
										
				TimelineScrollManagerBase.ColumnPositioningHelper startHelper = null, endHelper = null;
				bool startTimeVisible = false, endTimeVisible = false;

				// When GetLogicalDayExtent reports a logical day, columns are matched by scanning
				// their start and end times; otherwise the column index is worked out from minutes
				// since the visible start.
				if ( isDailyView )
				{
					GetHelpers( activityStart, activityEnd, helpersList,
						out startHelper, out endHelper, out startTimeVisible, out endTimeVisible );
				}
				else
				{
					startTimeVisible = activityStart >= rangeStart;

					timeSpan = activityStart.Subtract( rangeVisibleDateTime.StartDateTime );
					// A start before the visible range counts as 0 minutes, which selects the
					// first column.
					int startMinutes = startTimeVisible ? Math.Max( (int)timeSpan.TotalMinutes, 0 ) : 0;

					endTimeVisible = activityEnd <= rangeEnd;

					timeSpan = activityEnd.Subtract( rangeVisibleDateTime.StartDateTime );
					int endMinutes = endTimeVisible ? Math.Max( (int)timeSpan.TotalMinutes, 0 ) : 0;

					// For example, a start 95 minutes into the range with a 30 minute interval
					// gives column 95 / 30 = 3.
					int startIndex = startTimeVisible ? startMinutes / primaryIntervalMinutes : 0;
					startIndex = Math.Max( 0, startIndex );
					startHelper = helpersList[startIndex];

					int endIndex = endTimeVisible ? endMinutes / primaryIntervalMinutes : lastIndex;
					endIndex = Math.Min( endIndex, lastIndex );
					endHelper = helpersList[endIndex];

					// The division assumes every column lasts NormalSpan; for intervals without a
					// fixed duration, the columns are found again by scanning from one column
					// before the estimate. The visibility flags are then taken from the visible
					// range rather than from the scan.
					if ( ! hasFixedDuration )
					{
						int newStartIndex = Math.Max( 0, startIndex - 1 );
						GetHelpers( activityStart, activityEnd, newStartIndex, helpersList, 
							out startHelper, out endHelper, out startTimeVisible, out endTimeVisible );

						startTimeVisible = activityStart >= rangeStart;
						endTimeVisible = activityEnd <= rangeEnd;
					}
				}

				if ( null == startHelper || null == endHelper )
					continue;

				// Both offsets are in minutes: the gap between the activity start and its start
				// column's start, and between its end and its end column's end.
				timeSpan = activityStart.Subtract( startHelper.Start );
				int leftPixelOffset = Math.Max( (int)timeSpan.TotalMinutes, 0 );

				timeSpan = endHelper.End.Subtract( activityEnd );
				int rightPixelOffset = Math.Max( (int)timeSpan.TotalMinutes, 0 );

				int activityLeft = startHelper.Rect.Left;
				int activityRight = endHelper.Rect.Right;
				// For example, an activity starting 10 minutes into its column at 2 pixels per
				// minute gets a 20 pixel start offset.
				int startPixelOffset = (int)( leftPixelOffset * pixelsPerMinute );
				int endPixelOffset = (int)( rightPixelOffset * pixelsPerMinute );

				// When activities are not aligned to the primary interval, the box is trimmed from
				// whole columns to the actual start and end times.
				if ( ! alignActivityWithPrimaryIntervalResolved )
				{
					activityLeft += (int)( leftPixelOffset * pixelsPerMinute );
					activityRight -= endPixelOffset;
				}

				// Boxes are clipped to the container so clipped ends line up with its edges.
				activityLeft = Math.Max( activityLeft, containerLeft );
				activityRight = Math.Min( activityRight, containerRight );
				
				// A visible end is inset by the normal spacing, and an end running past the view
				// by the short spacing.
				activityLeft += startTimeVisible ? spaceBetweenActivities : spaceBetweenActivitiesShort;
				activityRight -= endTimeVisible ? spaceBetweenActivities : spaceBetweenActivitiesShort;

				// Spacing or clipping can leave no width, so the box is given a minimum width of 8
				// pixels.
				if ( activityRight - activityLeft <= 0 )
				{
					activityRight = activityLeft + 8;
				}
				
				bool addedSuccessfully = false;
				// First fit: the box goes into the lowest-index row where it overlaps no box
				// already placed. Row is a struct, but the loop copy shares the row's Ranges list
				// and Helpers dictionary, so these additions stick.
				foreach ( Row row in rows )
				{
					bool isEmpty = true;
					foreach ( Range range in row.Ranges )
					{
						if ( range.IntersectsWith( activityLeft, activityRight ) )
						{
							isEmpty = false;
							break;
						}
					}

					if ( isEmpty )
					{
						row.Ranges.Add( new Range( activityLeft, activityRight ) );

						int width = activityRight - activityLeft;
						Rectangle rect = new Rectangle( activityLeft, row.Top + activityPadding,
							width, activityHeight );

						ActivityPositioningHelper helper = new ActivityPositioningHelper( rect,
							startTimeVisible, endTimeVisible,
							startPixelOffset, endPixelOffset, row.Index );

						row.Helpers.Add( activity, helper );						

						addedSuccessfully = true;
						break;
					}
				}

				// A box that fits no row means more rows exist than are shown.
				if ( ! addedSuccessfully )
				{
					hasMoreRows = true;

					if ( includeAllActivities )
					{
						// The new row goes one row height below the current last row and takes
						// only this activity.
						Row lastRow = rows[rows.Count - 1];
						Row row = new Row( lastRow.Index + 1, lastRow.Top + activityHeightPlusPadding );
						rows.Add( row );

						row.Ranges.Add( new Range( activityLeft, activityRight ) );

						int width = activityRight - activityLeft;
						Rectangle rect = new Rectangle( activityLeft, row.Top + activityPadding,
							width, activityHeight );

						ActivityPositioningHelper helper = new ActivityPositioningHelper( rect,
							startTimeVisible, endTimeVisible,
							startPixelOffset, endPixelOffset, row.Index );

						row.Helpers.Add( activity, helper );
					}
				}
			}

			// Once everything fits, the scroll is limited so the last row holding activities is
			// not scrolled above the bottom of the view. The kept rows are then repositioned.
			if ( ! hasMoreRows && activityAreaScrollPosition > 0 )
			{
				int lastRowWithHelpers = rows.Count - 1;
				for ( int i = lastRowWithHelpers; i >= 0; i-- )
				{
					if ( rows[i].Helpers.Count > 0 )
					{
						lastRowWithHelpers = i;
						break;
					}
				}

				// For example, if the last used row is 5 with 4 rows per view, the scroll becomes
				// at most 5 - 4 + 1 = 2.
				int moveRowsBy = lastRowWithHelpers - rowsPerView + 1;
				activityAreaScrollPosition = Math.Min( activityAreaScrollPosition, moveRowsBy );
				activityAreaScrollPosition = Math.Max( activityAreaScrollPosition, 0 );

				AdjustRowTops( rows, activityAreaScrollPosition, activityHeightPlusPadding, containerBounds.Top + activityPadding );
			}

			// If an activity appears twice in the input, the first row's placement wins.
			foreach ( Row row in rows )
			{
				// Rows scrolled above the view are left out of the result.
				if ( row.Index >= activityAreaScrollPosition )
				{
					foreach ( KeyValuePair<ActivityBase, ActivityPositioningHelper> kvp in row.Helpers )
					{
						if ( ! layout.ContainsKey( kvp.Key ) )
							layout.Add( kvp.Key, kvp.Value );
					}
				}
			}

			// This counts scrolled-off rows and any rows added for overflow.
			totalRows = rows.Count;

			return true;
		}

		#endregion 

		#region AdjustRowTops

		/// <summary>
		/// Moves each visible row's boxes to its position relative to the new scroll offset. Y is
		/// measured from top, the container top plus the padding added at first placement.
		/// </summary>
		private static void AdjustRowTops( List<Row> rows, int activityAreaScrollPosition, int activityHeightWithPadding, int top )
		{
			// Row tops are not changed; only the stored rectangles are moved, using the same
			// formula as first placement but with the adjusted scroll.
			foreach ( Row row in rows )
			{
				if ( 0 == row.Helpers.Count )
					continue;

				if ( row.Index < activityAreaScrollPosition )
					continue;

				// The keys are copied first because each entry is written back, which would break
				// enumeration of the live key collection. ActivityPositioningHelper is a struct,
				// so the changed copy must be stored again.
				foreach ( ActivityBase key in new List<ActivityBase>( row.Helpers.Keys ) )
				{
					ActivityPositioningHelper helper = row.Helpers[key];
					Rectangle bounds = helper.Rect;
					int rowIndex = row.Index - activityAreaScrollPosition;
					bounds.Y = top + rowIndex * activityHeightWithPadding;
					helper.Rect = bounds;
					row.Helpers[key] = helper;
				}
			}			
		}

		#endregion 

		#region GetHelpers

		/// <summary>
		/// Scans all columns from the first.
		/// </summary>
		internal static void GetHelpers( DateTime activityStart, DateTime activityEnd, List<TimelineScrollManagerBase.ColumnPositioningHelper> helpers,
			out TimelineScrollManagerBase.ColumnPositioningHelper startHelper, out TimelineScrollManagerBase.ColumnPositioningHelper endHelper, 
			out bool startTimeVisible, out bool endTimeVisible )
		{
			GetHelpers( activityStart, activityEnd, 0, helpers, out startHelper, out endHelper, out startTimeVisible, out endTimeVisible );
		}

		/// <summary>
		/// Finds the columns that hold the activity's start and end, scanning from startIndex. A
		/// flag is set only when that time falls inside a column; a time in a gap or beyond the
		/// columns snaps to a neighbouring column with the flag left false. The helpers stay null
		/// when no column matches.
		/// </summary>
		internal static void GetHelpers( DateTime activityStart, DateTime activityEnd, int startIndex, 
			List<TimelineScrollManagerBase.ColumnPositioningHelper> helpers,
			out TimelineScrollManagerBase.ColumnPositioningHelper startHelper, out TimelineScrollManagerBase.ColumnPositioningHelper endHelper, 
			out bool startTimeVisible, out bool endTimeVisible )
		{
			startHelper = endHelper = null;
			startTimeVisible = endTimeVisible = false;

			int lastIndex = helpers.Count - 1;

			// Times before the first column or after the last snap to the outer columns. An
			// activity ending within the first column ends there visibly.
			if ( activityStart < helpers[0].Start )
			{
				startHelper = helpers[0];
			}
			if ( activityEnd > helpers[lastIndex].End )
			{
				endHelper = helpers[lastIndex];
			}
			if ( activityEnd <= helpers[0].End )
			{
				endHelper = helpers[0];
				endTimeVisible = true;
			}

			if ( null != startHelper && null != endHelper )
				return;

			for ( int i = startIndex; i <= lastIndex; i++ )
			{
				TimelineScrollManagerBase.ColumnPositioningHelper currentHelper = helpers[i];
				TimelineScrollManagerBase.ColumnPositioningHelper previousHelper = i > 0 ? helpers[i - 1] : null;
				TimelineScrollManagerBase.ColumnPositioningHelper nextHelper = i < lastIndex ? helpers[i + 1] : null;

				DateTime currentStart = helpers[i].Start;
				DateTime previousEnd = i > 0 ? helpers[i - 1].End : currentStart;

				DateTime currentEnd = helpers[i].End;
				DateTime nextStart = i < lastIndex ? helpers[i + 1].Start : currentEnd;

				// A start inside a column is visible. A start in the gap before a column snaps
				// forward to that column, but only if the activity reaches it.
				if ( null == startHelper )
				{
					if ( activityStart >= currentStart 
						&& activityStart <= currentEnd )
					{
						startHelper = currentHelper;
						startTimeVisible = true;
					}
					else if ( null != previousHelper 
						&& activityStart > previousEnd
						&& activityStart < currentStart
						&& activityEnd >= currentStart )
					{
						startHelper = currentHelper;
					}
				}

				// An end inside a column is visible, and an end in the gap after a column snaps
				// back to that column.
				if ( null == endHelper )
				{
					if ( activityEnd >= currentStart 
						&& activityEnd <= currentEnd )
					{
						endHelper = currentHelper;
						endTimeVisible = true;
					}
					else if ( null != nextHelper 
						&& activityEnd > currentEnd
						&& activityEnd < nextStart )
					{
						endHelper = currentHelper;
					}
				}

				if ( null != startHelper && null != endHelper )
					break;
			}
		}

		#endregion 

		#region GetActivities

		/// <summary>
		/// Returns null rather than an empty list when there are no appointments or holidays.
		/// </summary>
		internal static List<ActivityBase> GetActivities( UltraTimelineView control, Owner owner, 
			DateTime rangeStart, DateTime rangeEnd,
			TimelineViewAppointmentVisibility appointmentVisibility,
			TimelineViewHolidayVisibility holidayVisibility,
			TimeSpan minimumDuration	)
		{
			List<ActivityBase> retVal = null;
			GetActivities( control, owner, rangeStart, rangeEnd, appointmentVisibility, holidayVisibility, minimumDuration, ref retVal );
			return retVal;
		}

		/// <summary>
		/// Adds to list, creating it only when there is something to add, and sorts the whole list
		/// afterwards, including any items it held before.
		/// </summary>
		internal static void GetActivities( UltraTimelineView control, Owner owner, 
			DateTime rangeStart, DateTime rangeEnd, 
			TimelineViewAppointmentVisibility appointmentVisibility,
			TimelineViewHolidayVisibility holidayVisibility,
			TimeSpan minimumDuration,
			ref List<ActivityBase> list )
		{
			UltraCalendarInfo calendarInfo = control.CalendarInfo;
			
			bool includeAppointments = ! object.Equals( appointmentVisibility, 
				TimelineViewAppointmentVisibility.Hide );
			// All-day events are excluded only when appointments are shown and HideAllDayEvents is
			// set.
			bool includeAllDayAppointments = includeAppointments 
				? ! object.Equals( appointmentVisibility, TimelineViewAppointmentVisibility.HideAllDayEvents )
				: false;
			// Holidays appear for every owner with ShowForAllOwners, but for
			// ShowForUnassignedOwner only when the owner is null or unassigned.
			bool includeHolidays = ( object.Equals( holidayVisibility, TimelineViewHolidayVisibility.ShowForAllOwners )
				|| ( ( null == (object)owner || owner.IsUnassigned ) && object.Equals( holidayVisibility, TimelineViewHolidayVisibility.ShowForUnassignedOwner ) ) );

			AppointmentsSubsetCollection appointments = includeAppointments
				? calendarInfo.GetAppointmentsInRange( rangeStart, rangeEnd, owner, true )
				: null;

			HolidaysSubsetCollection holidays = includeHolidays
				? calendarInfo.GetHolidaysInRange( rangeStart, rangeEnd )
				: null;

			int appointmentCount = includeAppointments ? appointments.Count : 0;
			int holidaysCount = includeHolidays ? holidays.Count : 0;
			if ( 0 == appointmentCount + holidaysCount )
				return;

			if ( null == list )
				list = new List<ActivityBase>( appointmentCount + holidaysCount );

			// A zero or negative minimum applies no filter; with a 30 minute minimum, a 15 minute
			// appointment is left out.
			bool hasMinimumDurationFilter = minimumDuration > TimeSpan.Zero;

			for ( int i = 0; i < appointmentCount; i++ )
			{
				Appointment appointment = appointments[i];
				if ( appointment.VisibleResolved )
				{
					if ( includeAllDayAppointments || ! appointment.AllDayEvent )
					{
						if ( ! hasMinimumDurationFilter || appointment.Span >= minimumDuration )
							list.Add( appointment );
					}
				}
			}

			for ( int i = 0; i < holidaysCount; i++ )
			{
				ActivityBase activity = holidays[i];
				if ( activity.VisibleResolved )
				{
					if ( ! hasMinimumDurationFilter || activity.Span >= minimumDuration )
						list.Add( activity );
				}
			}

			// Sort the list.
			list.Sort( new ActivityBase.SortComparer( ) );
		}

		#endregion 
		#region Row Struct

		/// <summary>
		/// Holds one layout row: its absolute index, its top before scrolling is adjusted, the
		/// horizontal pixel ranges already taken and the boxes placed in it. Copies of a Row share
		/// the same list and dictionary.
		/// </summary>
		internal struct Row
		{
			private int index;
			private int top;

			private List<Range> timeSlotRanges;
			private Dictionary<ActivityBase, ActivityPositioningHelper> helpers;

			public Row( int index, int top )
			{
				this.index = index;
				this.top = top;

				this.timeSlotRanges = new List<Range>( 5 );
				this.helpers = new Dictionary<ActivityBase, ActivityPositioningHelper>( 5 );
			}

			public int Index
			{
				get
				{
					return this.index;
				}
			}

			public int Top
			{
				get
				{
					return this.top;
				}
			}

			public List<Range> Ranges
			{
				get
				{
					return this.timeSlotRanges;
				}
			}

			public Dictionary<ActivityBase, ActivityPositioningHelper> Helpers
			{
				get
				{
					return this.helpers;
				}
			}
		}

		#endregion 

		#region Range Struct

		internal struct Range
		{
			public int Start;
			public int End;

			public Range( int start, int end )
			{
				this.Start = start;
				this.End = end;
			}

			public override string ToString( )
			{
				return string.Format( "{0} - {1}", this.Start, this.End );
			}

			/// <summary>
			/// Tests whether the new range overlaps this range, inclusive of both ends.
			/// </summary>
			public bool IntersectsWith( int start, int end )
			{
				return (    start <= this.End && end >= this.Start );
			}
		}
		#endregion 

		#region ActivityPositionHelper Struct

		/// <summary>
		/// Holds the result for one activity. The pixel offsets are the distances from the
		/// activity's edges to its columns' edges, and RowIndex counts from the first row including
		/// scrolled-off rows.
		/// </summary>
		internal struct ActivityPositioningHelper
		{
			public Rectangle Rect;
			public bool StartTimeVisible;
			public bool EndTimeVisible;
			public int StartPixelOffset;
			public int EndPixelOffset;
			public int RowIndex;

			public ActivityPositioningHelper( Rectangle rect, 
				bool startTimeVisible, bool endTimeVisible,
				int startPixelOffset, int endPixelOffset, int rowIndex )
			{
				this.Rect = rect;
				this.StartTimeVisible = startTimeVisible;
				this.EndTimeVisible = endTimeVisible;
				this.StartPixelOffset = startPixelOffset;
				this.EndPixelOffset = endPixelOffset;
				this.RowIndex = rowIndex;
			}
		}
		#endregion 
	}
	#endregion 
}
