using System;
using System.Drawing;
using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.UltraWinTabs;
using Infragistics.Win.UltraWinSchedule;
using Infragistics.Win.AppStyling;
using Infragistics.Shared.Serialization;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms ;
using Infragistics.Win.UltraWinSchedule.DayView;

namespace Infragistics.Win.UltraWinSchedule.MonthViewSingle
{
	using DayOfWeek = System.DayOfWeek; // the week days compared here are System.DayOfWeek values
	/// <summary>
	/// UIElement that represents a week in the MonthViewSingle.
	/// </summary>
	public class WeekUIElement : UIElement
	{
		private DateTime									firstVisibleDayInWeek;
		private Week										week							= null;
		private int											visiblePosition					= -1;
		private ActivitiesArrayList							cachedActivities				= null;
		private AccessibleObject							accessibleObject				= null;

		/// <summary>
		/// Constructor.
		/// </summary>
		public WeekUIElement( UIElement parent, int visiblePosition, DateTime firstVisibleDayInWeek ) : base( parent )
		{
			this.InitElement( visiblePosition, firstVisibleDayInWeek );
		}

		internal void InitElement( int visiblePosition, DateTime firstVisibleDayInWeek )
		{
			// Compare against the stored date before it is overwritten below; the cached Week and
			// activities are dropped only when the first visible day actually changes.
			bool sameDateAsBefore = ( this.firstVisibleDayInWeek == firstVisibleDayInWeek );

			if ( null != this.week && !sameDateAsBefore )
			{
				week = null;
				cachedActivities = null;
			}
			this.visiblePosition = visiblePosition;
			this.firstVisibleDayInWeek = firstVisibleDayInWeek;
			// Reading Week here builds it lazily from firstVisibleDayInWeek, so the date must be
			// assigned first or the context would hold the previous week.
			this.PrimaryContext = this.Week;
		}

		/// <summary>
		/// The index of this week relative to the <see cref="UltraMonthViewSingle.VisibleWeekCount"/>.
		/// </summary>
		public int VisiblePosition
		{
			get
			{
				return this.visiblePosition;
			}

		}

		/// <summary>
		/// The week represented by this WeekUIElement.
		/// </summary>
		public Week Week
		{
			get
			{
				if ( null == this.week )
				{
					// Built on first access and kept until InitElement sees a different first
					// visible day.
					this.week = ((UltraMonthViewSingle)this.Control).CalendarInfo.GetWeek(this.firstVisibleDayInWeek);
				}
				return this.week;
			}
		}

		internal DateTime FirstVisibleDayInWeek
		{
			get
			{
				return this.firstVisibleDayInWeek;
			}
		}

		/// <summary>
		/// Resolve the appearance of this UIElement.
		/// </summary>
		/// <param name="appearance"></param>
		/// <param name="requestedProps"></param>
		protected override void InitAppearance( ref AppearanceData appearance, ref AppearancePropFlags requestedProps )
		{
			UltraMonthViewSingle monthView = (UltraMonthViewSingle)this.Control;
			monthView.CalendarLook.ResolveWeekAppearance( monthView.ScheduleControlRole, this.Week.WeekNumber, this.Week.Year.YearNumber, ref appearance, ref requestedProps );
		}

		private ActivitiesArrayList GetActivitiesArrayList( UltraMonthViewSingle control, DateTime startDate, DateTime endDate, DayUIElement[] dayElements )
		{
			UltraCalendarInfo calendarInfo = control.CalendarInfo;

			// The cached list is discarded when CanReuse says the calendar, day elements or owner
			// no longer match, so a change to any of them forces a rebuild.
			if ( null != this.cachedActivities && !this.cachedActivities.CanReuse(calendarInfo, dayElements, this.Owner) )
				this.cachedActivities = null;

			if ( null == this.cachedActivities )
			{
				DateTime boundaryStart = startDate;
				DateTime boundaryEnd   = endDate;
				DateTime tempDate      = boundaryStart;
				// Appointments are queried over whole logical days: the start is widened to the
				// start of its logical day and the end to the end of its logical day. Holidays and
				// notes below use the unwidened range.
				calendarInfo.GetLogicalDayExtent( boundaryStart, out boundaryStart, out tempDate );
				calendarInfo.GetLogicalDayExtent( boundaryEnd,   out tempDate,      out boundaryEnd );

				AppointmentsSubsetCollection appointmentCollection = null;
				HolidaysSubsetCollection holidayCollection = null;
				NotesSubsetCollection noteCollection = null;

				Owner filterForOwner = this.Owner;

				appointmentCollection = calendarInfo.GetAppointmentsInRange( boundaryStart, boundaryEnd, filterForOwner );
				holidayCollection	  = calendarInfo.GetHolidaysInRange( startDate, endDate );
				noteCollection		  = calendarInfo.GetNotesInRange( startDate, endDate, filterForOwner );

				// Used only as the initial capacity of the list; which kinds are actually added
				// depends on ActivityDisplayStyle.
				int totalActivities	  = appointmentCollection.Count + holidayCollection.Count + noteCollection.Count;

				this.cachedActivities = new ActivitiesArrayList( totalActivities, calendarInfo, startDate, endDate);
				this.cachedActivities.DayUIElements = dayElements;

				// The collection versions and logical day settings are stored so that CanReuse can
				// detect later changes.
				this.cachedActivities.SetActivityVersionNumbers( calendarInfo.Appointments.Version, calendarInfo.Notes.Version, calendarInfo.Holidays.Version );
				this.cachedActivities.SetLogicalDayInfo( calendarInfo.LogicalDayDuration, calendarInfo.LogicalDayOffset );

				this.cachedActivities.Owner = filterForOwner;

				ActivityDisplayStyleEnum displayStyle = control.ActivityDisplayStyle;

				if ( 0 != ( displayStyle & ActivityDisplayStyleEnum.Appointments ) )
				{
					this.cachedActivities.AddAppointments( appointmentCollection );
				}
				if ( 0 != ( displayStyle & ActivityDisplayStyleEnum.Holidays ) )
				{
					this.cachedActivities.AddHolidays( holidayCollection );
				}
				if ( 0 != ( displayStyle & ActivityDisplayStyleEnum.Notes ) )
				{
					this.cachedActivities.AddNotes( noteCollection );
				}

				if ( this.cachedActivities.Count > 0 )
				{
					// Sorting fixes the order in which activities are stacked; the main loop below
					// depends on this order.
					this.cachedActivities.Sort( this.cachedActivities );
				}
			}

			return this.cachedActivities;
		}

		/// <summary>
		/// Positions this element's child elements within this element's rect.
		/// </summary>
		protected override void PositionChildElements()
		{
			UltraMonthViewSingle control = (UltraMonthViewSingle)this.Control;

			UIElementsCollection deletedElements = this.ChildElements;

			bool isOffice2007 = (control.ViewStyleResolved == ViewStyle.Office2007);

			// remove this, otherwise positions and dates will be off when adding new elements
			this.childElementsCollection = null;

			#region Add Day UI Elements
			// add day UI elements before checking for display style in
			// case no ActivitiesArrayList gets created
			//
			this.AddDayUIElements(deletedElements);
			#endregion //Add Day UI Elements

			// Create an ActivitiesArrayList only if we ought to show
			// activities in this calendar.
            if ( ActivityDisplayStyleEnum.None == control.ActivityDisplayStyle )
				return;

			#region Set StartDate And EndDate

			// Figure out starting and ending dates for these activities
			UIElementsCollection allChildElements = this.ChildElements;
			// Only DayUIElements exist at this point, because the child collection was rebuilt by
			// AddDayUIElements, so index i maps to the i-th visible day.
			int elementCount = allChildElements.Count;

			DayUIElement[] dayElements = new DayUIElement[ elementCount ];
			DayUIElement[] fullyDisplayedDayUIElements = new DayUIElement[ elementCount ];

			DateTime weekFirstVisibleDate = this.Week.FirstDate;
			DateTime weekLastVisibleDate = this.Week.LastDate;

			for ( int i = 0; i < elementCount; i++ )
			{
				DayUIElement day = allChildElements[i] as DayUIElement;

				if ( null != day )
				{
					if ( 0 == i )
					{
						// The range runs from the start of the first visible day to the end of the
						// last, so activities that touch those days partially are still fetched.
						weekFirstVisibleDate = UltraCalendarInfo.ForceEarliestTimeOfDay( day.Date );
					}
						// Use getter since ChildElements property on the element could return
						// null due to deferred caching mechanism
					else if ( i == this.ChildElements.Count - 1)
					{
						weekLastVisibleDate = UltraCalendarInfo.ForceLatestTimeOfDay( day.Date );
					}
					dayElements[i] = day;
				}
			}

			if ( control.IsPrint )
			{
				control.AdjustActivityDateRange( ref weekFirstVisibleDate, ref weekLastVisibleDate );
			}

			#endregion Set StartDate And EndDate

			#region Get Activities ArrayList and Elements
			ActivitiesArrayList activities = this.GetActivitiesArrayList( control, weekFirstVisibleDate, weekLastVisibleDate, dayElements );

			// Get the width of a single day.
			int dayWidth = this.ChildElements.Count > 0 && this.ChildElements[ 0 ] is DayUIElement ? this.ChildElements[ 0 ].Rect.Width : 0;

			// If we have no child elements for days of the week, don't go any further
			if ( 0 == dayWidth )
				return;

			Rectangle availableRect = this.RectInsideBorders;

			// Every multi-day row starts at the top of the first day's activity area and then
			// moves down one row per pass of the outer loop.
			int verticalPosition = dayElements[0].MultiDayActivityArea.Top;
			int tallestActivityDrawn = 0;

			int totalActivityNum = activities.Count;
			ArrayList drawnActivities = new ArrayList( totalActivityNum );

			DateTime currentDate = dayElements[0].Date;
			currentDate = currentDate.Date;

			int horizontalPadding = control.HorizontalActivityPadding;
			int verticalPadding = control.VerticalActivityPadding;
			// Compressed weekends stack Saturday and Sunday in one column, so their activities are
			// placed separately after the main loop.
			bool compressWeekends = control.WeekendDisplayStyleResolved == WeekendDisplayStyleEnum.Compressed;
			bool drewMultiDayActity = false;

			bool showMoreActivityIndicator = !control.HideMoreActivityIndicator;
			#endregion Get Activities ArrayList and Elements

			#region Main Loop
			// Each pass of this loop lays out one horizontal row of activities across the week,
			// moving down by the tallest activity drawn in the previous row.
			while ( drawnActivities.Count < totalActivityNum )
			{
				int numberActivitiedAlreadyDrawn = drawnActivities.Count;
				if ( drewMultiDayActity )
				{
					verticalPosition += tallestActivityDrawn + verticalPadding;
				}

				drewMultiDayActity = false;
				#region Weekend Date Loop
				// A day is put into fullyDisplayedDayUIElements once nothing more can be drawn in
				// it; the week is finished when no entry is left null.
				for ( int dateIndex = 0; dateIndex < dayElements.GetLength( 0 ); dateIndex++ )
				{                    
					DayUIElement day = dayElements[ dateIndex ];

					// If we have already determined that we cannot fit anymore
					// activities in this week, then we skip to the next day
					if ( null != fullyDisplayedDayUIElements[ dateIndex ])
						continue;

					// Check if we have already painted beyond this date.
					if ( day.Date.Date < currentDate )
						continue;

					// currentDate acts as a cursor: after a multi-day activity it jumps past the
					// days covered, so those days are skipped for this row.
					currentDate = day.Date.Date;

					// Compressed weekend days are handled after the main loop.
					bool isWeekendDay = currentDate.DayOfWeek == DayOfWeek.Saturday || currentDate.DayOfWeek == DayOfWeek.Sunday;
					if ( compressWeekends && isWeekendDay )
					{
						// Marking compressed weekend days as done here keeps them from blocking
						// the HasNullElement exit check.
						fullyDisplayedDayUIElements[ dateIndex ] = day;
						continue;
					}

                    // Get the activities that have been calculated for this date.
                    ArrayList dayActivities = activities.GetActivitiesForDate( currentDate, dateIndex > 0, false );

                    // If there are no activities for this date, then print to next day.
                    if ( null == dayActivities )
                    {					
						fullyDisplayedDayUIElements[dateIndex] = day;

						// The last day has nothing left, so the cursor wraps to the first day and
						// the next row starts.
						if (dateIndex == dayElements.GetUpperBound(0) )
						{
							//Tell the next element to paint it's activities first.
							currentDate = dayElements[0].Date;
							currentDate = currentDate.Date;

							break;
						}
						else
						{
							// Determine the next date for the next element.
							currentDate = dayElements[dateIndex+1].Date;
							currentDate = currentDate.Date;
						}

						continue;                        
                    }

					int fittedActivityHeight = 0;
					int activitiesPainted = 0;
					
					bool activitiesRemoved = false;

					List<int> moreActivityIndicator = new List<int>();

					for ( int activityIndex = 0; activityIndex < dayActivities.Count; activityIndex++ )
					{
						// An activity is drawn only once, on the first day reached; later days it
						// spans skip it. The indicator flag then depends on whether this day still
						// has room.
						if ( drawnActivities.Contains( dayActivities[ activityIndex ] ) )
						{
							if ( day.MultiDayActivityArea.Height == 0 )
							{
								showMoreActivityIndicator = true;
							}
							else
							{
								showMoreActivityIndicator = false;
							}
							continue;
						}
						else
						{
							activitiesPainted++;
							// The last remaining activity of this day is being painted.
							if ( activitiesPainted == dayActivities.Count )
							{
								fullyDisplayedDayUIElements[ dateIndex ] = day;
							}
						}

						activitiesRemoved = true;
						Appointment appointment = dayActivities[ activityIndex ] as Appointment;
						Holiday holiday = dayActivities[ activityIndex ] as Holiday;

						// Add this activity to the drawn collection 
						// so that we don't attempt to draw it again
						drawnActivities.Add( dayActivities[ activityIndex ] );

						bool hasStartDate = activities.IsStartDate( dayActivities[ activityIndex ], day.Date );
						int numberOfDaysActivitySpansVisibly = activities.GetNumberOfVisibleDaysActivitySpans( dayActivities[ activityIndex ], currentDate );
						int activityHeight = activities.GetActivityHeight( control, dayActivities[ activityIndex ] );

						// Keep track of tallest activity painted this week
						tallestActivityDrawn = Math.Max( tallestActivityDrawn, activityHeight );

						// If the tallest activity does not fit in the remaining area,
						// remember the days that need a more indicator and mark the days
						// without any remaining area as fully displayed.
						if ( tallestActivityDrawn + verticalPadding >= day.MultiDayActivityArea.Height )
						{
							// Example: an activity starting on day 5 that spans 3 visible days
							// marks days 5 and 6; day 7 is past the upper bound and is skipped.
							for ( int i = dateIndex; i < dateIndex + numberOfDaysActivitySpansVisibly; i++ )
							{
								if ( i <= dayElements.GetUpperBound( 0 ) )
								{
									// The indicator is needed only when activities are left after
									// this one; the last activity of the day never triggers it.
									if ( showMoreActivityIndicator && activityIndex < dayActivities.Count - 1 )
									{
										moreActivityIndicator.Add( i );
									}
									if ( dayElements[i].MultiDayActivityArea.Height == 0 )
									{
										fullyDisplayedDayUIElements[ i ] = dayElements[ i ];
									}
								}
							}
						}

						if ( !activities.IsMultiDay( dayActivities[ activityIndex ]) )
						{
							// Single day activity
							if ( dateIndex == dayElements.GetUpperBound( 0 ) )
							{
								//Tell the next element to paint it's activities first.
								currentDate = dayElements[0].Date;
								currentDate = currentDate.Date;
							}
							else
							{
								// When we run out of days, go to the next appointment.
								currentDate = dayElements[dateIndex+1].Date;
								currentDate = currentDate.Date;
							}

							// Single-day activities stack in the same column; once their total
							// height plus padding exceeds the free area, the day is marked full
							// and the loop moves on.
							fittedActivityHeight += tallestActivityDrawn + verticalPadding;
							if ( fittedActivityHeight <= day.MultiDayActivityArea.Height )
							{
								continue;
							}

							fullyDisplayedDayUIElements[ dateIndex ] = day;
							break;
						}

						// Otherwise, examine how many days the appointment should appear.
						DateTime activityLastDate = currentDate.AddDays( numberOfDaysActivitySpansVisibly - 1 );

						// If the last day the activity is on is greater then the range the activities are calculated by. Ex: If we are on
						// Sunday and the activity is on Monday in MonthViewSingle due to multi-day and compress weekends turned on. Then
						// the activity would be on Monday, but Monday would not be visible therefore it doesn't have a start date.
						bool hasEndDate = activityLastDate.Date <= weekLastVisibleDate ? true : false;
						bool endDateVisible = hasEndDate;

						Rectangle rect = day.RectInsideBorders;

						int left = isOffice2007 && !hasStartDate ? rect.Left : rect.Left + horizontalPadding;
						// A visible end sets the width to whole day columns; otherwise the
						// activity runs to the right edge of the week. Example: dayWidth 100 over
						// 3 days gives 299 before padding.
						int width = hasEndDate ? dayWidth * numberOfDaysActivitySpansVisibly - 1 : availableRect.Right - rect.Left - 1;
						width -= isOffice2007 && !endDateVisible ? horizontalPadding : horizontalPadding * 2;

						Rectangle activityRect = new Rectangle( left, verticalPosition, width, activityHeight );

						bool adjusted = false;

						// If the multiday activity spans a compressed weekend, find the saturday day cell and
						// decrease its height by the activity height and padding. Don't try to do this for
						// the first date cell in the week.
						if ( compressWeekends )
						{
							// Looks from the last day back to find the Saturday cell that this
							// activity's rectangle reaches; i > 0 keeps a Saturday in the first
							// column from cutting it.
							for ( int i = ( dayElements.Length - 1 ); i >= 0; i-- )
							{
								if ( dayElements[ i ].Date.DayOfWeek == DayOfWeek.Saturday )
								{
									if ( activityRect.Right > dayElements[ i ].Rect.Left )
									{
										if ( i > 0 )
										{
											// When the Saturday half cell has no room for another
											// row, the activity is trimmed to end at the right
											// edge of the day before Saturday.
											if ( dayElements[ i ].MultiDayActivityArea.Height < ( activityRect.Height + verticalPadding )
												|| activityRect.Bottom > dayElements[ i ].MultiDayActivityArea.Bottom )
											{
                                                // Appointment is already trimmed in click to add need to continue to next day.
												if ( control.clickToAddAppointment == null || appointment != control.clickToAddAppointment )
					                            {
					                                    dayElements[ i ].DecreaseMultiDayActivityAreaHeight( activityRect.Height + verticalPadding );
					                            }
												 // Trimming the activity here means its right end
												 // does not show, so it is marked as having no
												 // visible end and is not realigned below.
												 activityRect = new Rectangle( activityRect.Left, activityRect.Top, dayElements[i - 1].Rect.Right - activityRect.Left - horizontalPadding, activityRect.Height);

												// Since the right hand side of a multiday activity would not show the
												// more indicator, make sure we show the more indicator whenever we stop
												// painting because of a weekend.
												if ( showMoreActivityIndicator )
													this.AddMoreActivityUIElement( dayElements[i] );

												endDateVisible = false;
												adjusted = true;
											}
										}
									}
								}
							}
						}

						// align the activity rect with the day cells that contain its edges
						if ( !adjusted )
						{
							if ( appointment != null || holiday != null )
							{
								this.AdjustActivityRect( ref activityRect, horizontalPadding, isOffice2007, hasStartDate, endDateVisible );
							}
						}

						if ( appointment != null )
						{
							// Create and position an appointment element.
							MultiDayAppointmentUIElement apptElem = this.GetMultiDayAppointmentUIElement( deletedElements, appointment, hasStartDate, endDateVisible );
							apptElem.startDate = currentDate;
							apptElem.daysSpanned = numberOfDaysActivitySpansVisibly;
							apptElem.Rect = activityRect;
							
							// Add the element.
							this.ChildElements.Add( apptElem );

							// Office2007 only: an unlocked selected appointment gets a selection
							// mark at each visible end, the start mark and the end mark drawn as
							// separate elements.
							if ( isOffice2007 && !appointment.LockedResolved && appointment.Selected )
							{
								if ( hasStartDate )
								{
									AppointmentSelectedUIElement apptSelectedElem = UIElement.ExtractExistingElement( deletedElements, typeof( AppointmentSelectedUIElement ), true ) as AppointmentSelectedUIElement;
									if ( apptSelectedElem == null )
									{
										apptSelectedElem = new AppointmentSelectedUIElement( this, appointment );
									}
									else
									{
										apptSelectedElem.Initialize( appointment );
									}

									apptSelectedElem.Rect = AppointmentSelectedUIElement.GetRect( apptElem, true );
									this.ChildElements.Add( apptSelectedElem );
								}
								if ( endDateVisible )
								{
									AppointmentSelectedUIElement apptSelectedElem = UIElement.ExtractExistingElement( deletedElements, typeof( AppointmentSelectedUIElement ), true ) as AppointmentSelectedUIElement;
									if ( apptSelectedElem == null )
									{
										apptSelectedElem = new AppointmentSelectedUIElement( this, appointment );
									}
									else
									{
										apptSelectedElem.Initialize( appointment );
									}

									apptSelectedElem.Rect = AppointmentSelectedUIElement.GetRect( apptElem, false );
									this.ChildElements.Add( apptSelectedElem );
								}
							}

							drewMultiDayActity = true;
						}
						else if ( holiday != null )
						{
							MultiDayHolidayUIElement mulitdayHoliday = this.GetMultiDayHolidayUIElement( deletedElements, holiday, hasStartDate, endDateVisible );
							mulitdayHoliday.startDate = currentDate;
							mulitdayHoliday.daysSpanned = numberOfDaysActivitySpansVisibly;
							mulitdayHoliday.Rect = activityRect;
							
							// Add the element.
							this.ChildElements.Add( mulitdayHoliday );

							drewMultiDayActity = true;
						}

						// Shrink the remaining rect on the dates this activity span.
						for ( int i = dateIndex; i < dateIndex + numberOfDaysActivitySpansVisibly; i++ )
						{
							if ( i <= dayElements.GetUpperBound(0) )
							{
								// When compress weekends is on and we find any Sundays in the middle of this
								// multiday activity's date range just skip over it and continue to reduce
								// the remaining rect's by activityHeight
								if (compressWeekends)
								{
									// In a compressed weekend Sunday shares the column with
									// Saturday, so Saturday alone loses the height for the
									// spanning activity.
									if (dayElements[i].Date.DayOfWeek == DayOfWeek.Sunday)
										continue;
								}
								// Appointment is already trimmed in click to add need to continue to next day.
							    if ( control.clickToAddAppointment == null || appointment != control.clickToAddAppointment )
						        {
								        dayElements[ i ].DecreaseMultiDayActivityAreaHeight( tallestActivityDrawn + verticalPadding );
								}
							}
						}

						
						// Jump ahead to the day after the end of the current Activity.
						// then go back to the beginning of the first dayElement date and 
						// iterate through the inner loop again.
						currentDate = currentDate.AddDays( numberOfDaysActivitySpansVisibly );
						currentDate = currentDate.Date;
						// When the cursor passes the last visible day it wraps to the first day
						// for the next row.
						if ( ( currentDate.Date > dayElements[dayElements.GetUpperBound(0)].Date.Date ) )
						{
							currentDate = dayElements[0].Date;
							currentDate = currentDate.Date;
						}
						// Once a multi-day activity or one running off the week is placed, this
						// row for the current day is done; the cursor has already moved.
						if ( drewMultiDayActity || !hasEndDate )
							break;
					} // End for each appointment loop.

					// Add MoreActivity glyph.
					if ( showMoreActivityIndicator )
					{
						foreach ( int val in moreActivityIndicator )
						{
							this.AddMoreActivityUIElement( dayElements[ val ] );
						}
					}
					
					// Deterimine whether we are done printing this week.
					if ( !HasNullElement( fullyDisplayedDayUIElements ) )
						break;

					if ( !activitiesRemoved )
					{
						// Determine the next date for the next element.
						if ( dateIndex == dayElements.GetUpperBound( 0 ) )
						{
							currentDate = dayElements[ 0 ].Date;
							currentDate = currentDate.Date;
						}
						else
						{
							currentDate = dayElements[dateIndex+1].Date;
							currentDate = currentDate.Date;
						}
					}
					else
					{
						// Don't continue if we have looped completely through the day elements array as we are done
						if ( currentDate.Date == dayElements[ 0 ].Date.Date )
							break;
					}
				} // End week date loop (the for loop that goes for the number of dates that are visible in this week.)
				#endregion Weekend Date Loop

				// Go back to the first day's date used to calculate the activities
				currentDate = dayElements[0].Date;
				currentDate = currentDate.Date;

				// Avoid infinite loop when we cannot fit any activities, even one, inside a row
				if ( drawnActivities.Count == numberActivitiedAlreadyDrawn )
					break;

			} // End while ( drawnActivities.Count < numberOfActivities ) loop
			#endregion Main Loop

			#region Single Day Activities
			// Now that we are done with the 'major' activities, go back to
			// the beginning for the compressed weekend days.
			if ( compressWeekends )
			{
				// Compressed Saturday and Sunday cells are filled here, each going down from the
				// top of its own activity area.
				for ( int i = 0; i < dayElements.GetLength( 0 ); i++ )
				{
					var dayElement = dayElements[ i ];

					verticalPosition = dayElement.MultiDayActivityArea.Top;

					// Only the saturdays and sundays are handled here.
					if ( dayElement.Date.DayOfWeek != DayOfWeek.Saturday 
						&& dayElement.Date.DayOfWeek != DayOfWeek.Sunday )
						continue;                    
                    
                    // The flags tell GetActivitiesForDate which half of the compressed weekend
                    // this cell is.
                    ArrayList dayActivities = activities.GetActivitiesForDate( dayElement.Date, dayElement.Date.DayOfWeek == DayOfWeek.Saturday, dayElement.Date.DayOfWeek == DayOfWeek.Sunday );                    
                    
                    if ( dayActivities == null )
						continue;

					for ( int activityIndex = 0; activityIndex < dayActivities.Count; activityIndex++ )
					{
						Appointment appointment = dayActivities[ activityIndex ] as Appointment;
						Holiday holiday = dayActivities[ activityIndex ] as Holiday;

						int activityHeight = activities.GetActivityHeight( control, dayActivities[ activityIndex ]);

						// If the activity doesn't fit in the remaining area, look for the next
						// single day activity area that can hold it.
						if ( activityHeight + verticalPadding > dayElement.MultiDayActivityArea.Height )
						{
							// When the current area is too small, look for another area in the day
							// that can hold the activity; if none is tall enough, show the
							// indicator and stop for this day.
							Rectangle nextArea = dayElement.GetNextSingleDayActivityArea( activityHeight + verticalPadding );

							if ( nextArea.Height < activityHeight + verticalPadding )
							{
								// Appointment is already trimmed in click to add need to continue to next day.
								if ( control.clickToAddAppointment == null || appointment != control.clickToAddAppointment )
								{
									// This takes away tallestActivityDrawn from the main loop, not
									// the height of this activity.
									dayElement.DecreaseMultiDayActivityAreaHeight( tallestActivityDrawn + verticalPadding );
								}

								if ( showMoreActivityIndicator)
									this.AddMoreActivityUIElement( dayElement );

								break;
							}

							verticalPosition = nextArea.Top;
						}

						if ( activities.IsMultiDay( dayActivities[ activityIndex ] ) )
						{
							bool hasStartDate = activities.IsStartDate( dayActivities[ activityIndex ], dayElement.Date );
							bool hasEndDate = activities.IsEndDate( dayActivities[ activityIndex ], dayElement.Date );

							// Add the padding on both sides to keep any activities
							// stacked from looking like they are one activity.
							Rectangle bounds = dayElement.RectInsideBorders;
							// Each weekend activity is drawn one day wide inside the cell, with
							// padding on both sides.
							Rectangle activityRect = new Rectangle( bounds.Left + horizontalPadding, verticalPosition, bounds.Width - (horizontalPadding * 2), activityHeight );

							// Increment velues
							verticalPosition += activityHeight + verticalPadding;

							drewMultiDayActity = false;

							if ( null != appointment )
							{
								// Create and position an appointment element.
								MultiDayAppointmentUIElement apptElem = this.GetMultiDayAppointmentUIElement( deletedElements, appointment, hasStartDate, hasEndDate );
								apptElem.startDate = dayElement.Date;
								apptElem.daysSpanned = 1;
								apptElem.Rect = activityRect;

								// Add the element.
								this.ChildElements.Add( apptElem );

								drewMultiDayActity = true;
							}
							else if ( null != holiday )
							{
								MultiDayHolidayUIElement mulitdayHoliday = this.GetMultiDayHolidayUIElement( deletedElements, holiday, hasStartDate, hasEndDate );
								mulitdayHoliday.startDate = dayElement.Date;
								mulitdayHoliday.daysSpanned = 1;
								mulitdayHoliday.Rect = activityRect;

								// Add the element.
								this.ChildElements.Add( mulitdayHoliday );

								drewMultiDayActity = true;
							}

							if ( drewMultiDayActity )
							{
								// Appointment is already trimmed in click to add need to continue to next day.
								if ( control.clickToAddAppointment == null || appointment != control.clickToAddAppointment )
								{
									dayElement.DecreaseMultiDayActivityAreaHeight( activityHeight + verticalPadding );
								}
							}
						}
					}
				}
			}
			#endregion Single Day Activities
		}

		// Helper method to determine if any element in the
		// array is null
		private static bool HasNullElement( UIElement[] elements )
		{

			bool foundNull = false;
			
			for ( int i = 0; i < elements.Length; i++ )
			{
				if ( null == elements[i] )
				{
					foundNull = true;
					break;
				}
			}
			return foundNull;
		}

		private void AddDayUIElements( UIElementsCollection oldElements )
		{
			UltraMonthViewSingle control = (UltraMonthViewSingle)this.Control;

			// Returning with no cells leaves dayWidth at zero, and PositionChildElements stops
			// there.
			int visibleHeaderCount = control.GetNumberOfVisibleHeaders();

			// Short-circuit if there are no days to layout.
			if ( visibleHeaderCount < 1 )
				return;

			bool collapseWeekend = control.InternalGetWeekendDisplayStyle() == WeekendDisplayStyleEnum.Compressed;

			DateTime date = this.firstVisibleDayInWeek;

			// Get element area minus borders
			Rectangle rect = this.RectInsideBorders;

			int top				= rect.Top;
			int left			= rect.Left;
			int visiblePosition	= visibleHeaderCount;

			int width			= rect.Width;
			int height			= 0;

			int lastIndex		= visibleHeaderCount - 1;
			int firstIndex		= 0;
			// WeekDisplayMode may lower visibleHeaderCount and give the first and last visible
			// index; visiblePosition keeps the original count so the loop still walks every day.
			DayOfWeekHeaderAreaUIElement.GetVisibleHeaderInfo( control.WeekDisplayMode, ref visibleHeaderCount, out firstIndex, out lastIndex ) ;
			int normalWidth		= width / visibleHeaderCount;

			// Example: width 703 over 7 gives 100 with remainder 3, and 3/7 is 0, so normalWidth
			// stays 100; the last visible column takes the rest.
			int remainder		= width - normalWidth * visibleHeaderCount;
			remainder /= visibleHeaderCount;
			normalWidth += remainder;

			// Position each DayUIElement in this weekly print area.
			// The size and location of each element must be pre-calculated
			// here so that any activity behavior over a compressed
			// day will be correct.
			for ( int i = 0 ; i < visiblePosition;  i++ )
			{
				// Days outside firstIndex..lastIndex still move the date forward but get no cell
				// and take no width.
				bool isVisible = i >= firstIndex && !(i > lastIndex );

				// The last visible day gets any remaining width.
				if ( i == lastIndex )
					normalWidth = width;

				if ( collapseWeekend
					&& control.IsWeekendDay( date ) )
				{
					// Need to fit 2 dayElements & 2 settings in space of 1 dayElement
					height = rect.Height / 2;

					// Add saturday setting
					if ( date.DayOfWeek == DayOfWeek.Saturday )
					{
						top = rect.Top;
						if ( isVisible )
						{
							Rectangle newRect = new Rectangle( left, top, normalWidth, height );
							this.CreateDayUIElement( oldElements, newRect, i, date );
						}
						date = control.GetNextVisibleDay( date );
					}

					// Add Sunday setting
					if ( date.DayOfWeek == DayOfWeek.Sunday )
					{
						top = rect.Top + height;

						// Avoid truncation issues caused by integer divisions
						if ( 2 * height < rect.Height )
							height = rect.Height - height;

						if ( isVisible )
						{
							Rectangle newRect = new Rectangle( left, top, normalWidth, height );
							this.CreateDayUIElement( oldElements, newRect, i, date );
						}
						date = control.GetNextVisibleDay( date );
					}
				}
				else
				{
					height = rect.Height;
					top = rect.Top;
					if ( isVisible )
					{
						Rectangle newRect = new Rectangle( left, top, normalWidth, height );
						this.CreateDayUIElement( oldElements, newRect, i, date );
					}
					date = control.GetNextVisibleDay( date );
				}

				// Adjust values on all days
				if ( isVisible )
				{
					left += normalWidth;
					width -= normalWidth;
				}
			}
		}

		private DayUIElement GetLastDayUIElement()
		{
			for ( int i = this.ChildElements.Count - 1; i >= 0 ; i-- )
			{
				if (this.ChildElements[i] is DayUIElement)
					return (DayUIElement) this.ChildElements[i];
			}

			return null;

		}

		private DayUIElement GetFirstDayUIElement()
		{
			for ( int i = 0; i < this.ChildElements.Count; i++ )
			{
				if ( this.ChildElements[ i ] is DayUIElement )
					return (DayUIElement)this.ChildElements[ i ];

			}

			return null;

		}

		private void CreateDayUIElement( UIElementsCollection oldElements, Rectangle rect, int visiblePosition, DateTime date )
		{
			// An element from the previous layout is reused when one exists, keeping its state
			// instead of creating a new one.
			DayUIElement day = (DayUIElement) UIElement.ExtractExistingElement( oldElements, typeof( DayUIElement), true );

			if ( null == day )
			{
				day = new DayUIElement( this, visiblePosition, date );
			}
			else
			{
				day.InitDate( visiblePosition, date );
			}

			day.Rect = rect;
			this.ChildElements.Add( day );
		}

		internal void AddMoreActivityUIElement( DayUIElement dayUIElement )
		{
			// Skip if we already have one.
			if ( this.HasMoreActivityUIElement( dayUIElement ) )
				return;
			
			UltraMonthViewSingle control = (UltraMonthViewSingle)this.Control;

			bool isOffice2007 = control.ViewStyleResolved == ViewStyle.Office2007;

			UIElement elem = null;
			if ( isOffice2007 )
			{
				elem = new Office2007MoreActivityIndicatorUIElement( this, dayUIElement.Date );
			}
			else
			{
				elem = new MoreActivityIndicatorUIElement( this, dayUIElement.Date );
			}

			Size size = isOffice2007 ? Infragistics.Win.UltraWinSchedule.DayView.Office2007MoreItemsIndicatorUIElement.elementSize : MoreActivityIndicator.imageSize;

			// Position it inside the lower right corner of the cell.
			Rectangle cellRect = dayUIElement.RectInsideBorders;

			Rectangle rect = cellRect;
			rect.Size = size;
			Size offset = isOffice2007 ? Infragistics.Win.UltraWinSchedule.DayView.Office2007MoreItemsIndicatorUIElement.defaultPadding : Size.Empty;
			// The indicator sits in the lower right corner of the cell; in Office2007 it is moved
			// inward by defaultPadding.
			rect.X = cellRect.Right - ( size.Width + offset.Width );
			rect.Y = cellRect.Bottom - ( size.Height + offset.Height );

			elem.Rect = rect;

			// Add the element to the area.
			this.ChildElements.Add( elem );

			// Mark that this day does contain a MoreActivityIndicator.
			dayUIElement.MoreActivityIndicatorVisible = true;
		}

		private void RemoveMoreActivityUIElement( DayUIElement dayUIElement )
		{
			UltraMonthViewSingle monthView = (UltraMonthViewSingle)this.Control;

			for ( int i = 0; i < this.ChildElements.Count; i++ )
			{
				if ( this.ChildElements[ i ] is MoreActivityIndicatorUIElement )
				{
					MoreActivityIndicatorUIElement elem = (MoreActivityIndicatorUIElement) this.ChildElements[ i ];

					// Dates are compared with the time removed, so any time of day on the same
					// date matches.
					if ( monthView.RemoveTime( dayUIElement.Date ) == monthView.RemoveTime( elem.Date ) )
					{
						this.ChildElements.RemoveAt( i );

						//	Mark that this day no longer contains a MoreActivityIndicator.
						dayUIElement.MoreActivityIndicatorVisible = false;
						break;
					}
				}
			}
		}

		// Does this dayUIElement already have a MoreActivityUIElement?
		private bool HasMoreActivityUIElement( DayUIElement dayUI )
		{
			UltraMonthViewSingle monthView = (UltraMonthViewSingle)this.Control;

			for ( int i = 0; i < this.ChildElements.Count; i++ )
			{
				if ( this.ChildElements[ i ] is MoreActivityIndicatorUIElement )
				{
					MoreActivityIndicatorUIElement elem = (MoreActivityIndicatorUIElement) this.ChildElements[ i ];

					if( monthView.RemoveTime( elem.Date ) == monthView.RemoveTime( dayUI.Date ) )
						return true;
				}
			}

			return false;
		}

		private void ShowMoreActivityIndicatorForDayUIElements( Appointment appointment )
		{
			UltraMonthViewSingle monthView = (UltraMonthViewSingle)this.Control;

			DateTime startDate = monthView.RemoveTime( appointment.StartDateTime );
			DateTime endDate = monthView.RemoveTime( appointment.EndDateTime );

			this.ShowMoreActivityIndicatorForDayUIElements( startDate, endDate );
		}

		private void ShowMoreActivityIndicatorForDayUIElements( Holiday holiday )
		{
			UltraMonthViewSingle monthView = (UltraMonthViewSingle)this.Control;

			DateTime startDate = monthView.RemoveTime( holiday.StartDate );
			DateTime endDate = monthView.RemoveTime( holiday.EndDate );

			this.ShowMoreActivityIndicatorForDayUIElements( startDate, endDate );
		}


		private void ShowMoreActivityIndicatorForDayUIElements( DateTime startDate, DateTime endDate )
		{
			UltraMonthViewSingle monthView = (UltraMonthViewSingle)this.Control;

			if ( monthView.HideMoreActivityIndicator )
				return;

			// Loop thorugh all the day UI elements and mark them as having a more indicator
			for ( int i = 0; i < this.ChildElements.Count; i++ )
			{
				if ( !(this.ChildElements[i] is DayUIElement) )
					continue;

				DayUIElement dayUI = (DayUIElement)this.ChildElements[i];
				
				if ( monthView.RemoveTime( dayUI.Date ) < startDate )
					continue;

				if ( monthView.RemoveTime( dayUI.Date ) > endDate )
					continue;

				dayUI.MoreActivityIndicatorVisible = true;

				this.AddMoreActivityUIElement( dayUI );
			}
		}	

		private object GetEarliestVisibleMultidayActivityInThisWeek()
		{
			// DateTime's largest date is used as a starting value so that any real date compares
			// earlier.
			DateTime earliestMultiDayActivityDate = new DateTime( 9999, 12, 31 );
			DateTime earliestMultiDayHolidayDate = new DateTime( 9999, 12, 31 );

			object earliestMultiDayActivity = null;
			object earliestMultiDayHoliday = null;

			UltraMonthViewSingle monthView = (UltraMonthViewSingle)this.Control;

			foreach ( UIElement element in this.ChildElements )
			{
				DayUIElement dayUI = element as DayUIElement;

				if ( null == dayUI )
					continue;

				if ( monthView.CalendarInfo.DoesDateRangeHaveVisibleActivity( dayUI.Date ) == false )
					continue;

				foreach ( Holiday holiday in monthView.CalendarInfo.Holidays )
				{
					// Only holidays lasting two days or more count as multi-day.
					if ( holiday.NumberOfDays < 2 )
						continue;

					if (	monthView.RemoveTime( dayUI.Date ) >= monthView.RemoveTime( holiday.StartDate ) && 
						monthView.RemoveTime( dayUI.Date ) <= monthView.RemoveTime( holiday.EndDate ) )
					{
						earliestMultiDayHolidayDate = dayUI.Date;	
						earliestMultiDayHoliday = holiday;
						break;
					}
				}

				// Use the existing appointments subset collection off the week instead of using
				// week ranges off the outer collection.
				AppointmentsSubsetCollection appointmentCollection = this.Week.Appointments;

				for ( int j = 0; j < appointmentCollection.Count; j++ )
				{
					Appointment appointment = appointmentCollection[ j ];

					// Find out if this appointment is a multi-day activity
					if ( appointment.IsMultiDay
						&& monthView.RemoveTime( dayUI.Date ) >= monthView.RemoveTime( appointment.StartDateTime )
						&& monthView.RemoveTime( dayUI.Date ) <= monthView.RemoveTime( appointment.EndDateTime ) 
						) 
					{

						// Set these so that the caller knows that we are returning the first
						// appointment
						earliestMultiDayActivityDate = dayUI.Date;
						earliestMultiDayActivity = appointment;
						break;

					}
				}

				// Returns at the first day with a match; when both an appointment and a holiday
				// start on it, the holiday wins because the compare is strict.
				if ( null != earliestMultiDayActivity || null != earliestMultiDayHoliday )
				{
					if ( earliestMultiDayActivityDate < earliestMultiDayHolidayDate )
						return earliestMultiDayActivity;
					else
						return earliestMultiDayHoliday;
				}
			}
			return null;
		}

		// Check and see if this week can merge its border/lines together
		internal bool CanMergeAdjacentBorders()
		{
			UltraMonthViewSingle control = (UltraMonthViewSingle)this.Control;
			UIElementBorderStyle style = control.BorderStyleDayResolved;

			// Only these border styles let adjacent day borders be merged.
			if ( style == UIElementBorderStyle.Dashed || style == UIElementBorderStyle.Dotted || style == UIElementBorderStyle.Solid)
				return true;
			
			return false;
		}

		// Retrieve a reusable MultiDayAppointmentUIElement
		// from an array of existing elements
		private MultiDayAppointmentUIElement GetMultiDayAppointmentUIElement( UIElementsCollection oldElements, Appointment appointment, bool hasStartDate, bool hasEndDate )
		{
			// Reuse is keyed by appointment, so the existing element for the same appointment is
			// taken and reinitialized.
			MultiDayAppointmentUIElement elem = UIElement.ExtractExistingElement( oldElements, typeof( MultiDayAppointmentUIElement ), true, appointment ) as MultiDayAppointmentUIElement;

			if ( null != elem )
			{
				elem.Initialize( appointment, hasStartDate, hasEndDate );

				return elem;
			}

			return new MultiDayAppointmentUIElement( this, appointment, hasStartDate, hasEndDate );

		}

		// Retrieve a reusable MultiDayHolidayUIElement
		// from an array of existing elements
		private MultiDayHolidayUIElement GetMultiDayHolidayUIElement( UIElementsCollection oldElements, Holiday holiday, bool hasStartDate, bool hasEndDate )
		{
			MultiDayHolidayUIElement elem = UIElement.ExtractExistingElement( oldElements, typeof( MultiDayHolidayUIElement ), true, holiday ) as MultiDayHolidayUIElement;

			if ( null != elem )
			{
				elem.Initialize( holiday, hasStartDate, hasEndDate );

				return elem;
			}

			return new MultiDayHolidayUIElement( this, holiday, hasStartDate, hasEndDate );

		}

		internal Owner Owner
		{
			get
			{
				OwnerUIElement ownerElem = this.GetAncestor(typeof(OwnerUIElement)) as OwnerUIElement;
				if (ownerElem == null)
					return null;
				return ownerElem.Owner;
			}
		}

		private void AdjustActivityRect( ref Rectangle activityRect, int horzPadding, bool isOffice2007, bool hasStartDate, bool hasEndDate )
		{
			// Each edge of the activity snaps to the inside border of the day cell that contains
			// that corner, so rounding in the width estimate does not cross borders.
			Point topLeft = new Point( activityRect.Left, activityRect.Top ), topRight = new Point( activityRect.Right, activityRect.Top );

			UIElementsCollection elements = this.ChildElements;

			for ( int i = 0; i < elements.Count; i++ )
			{
				DayUIElement dayElement = elements[i] as DayUIElement;

				if ( dayElement != null )
				{
					Rectangle dayRect = dayElement.Rect;
					bool containLeft = dayRect.Contains( topLeft );
					bool containRight = dayRect.Contains( topRight );

					if ( containLeft == true || containRight == true )
					{
						Rectangle rect = dayElement.RectInsideBorders;
						int padding = 0;

						if ( containLeft == true )
						{
							// In Office2007 an edge without a visible start or end reaches the
							// cell border, so it looks continued.
							padding = isOffice2007 && !hasStartDate ? 0 : horzPadding;
							activityRect = new Rectangle( rect.Left + padding, activityRect.Top, activityRect.Width, activityRect.Height );
						}

						if ( containRight == true )
						{
							padding = isOffice2007 && !hasEndDate ? 0 : horzPadding;
							activityRect = new Rectangle( activityRect.Left, activityRect.Top, rect.Right - activityRect.Left - padding, activityRect.Height );
						}
					}
				}
			}
		}

		/// <summary>
		/// Indicates whether this element is exposed to accessibility clients.
		/// </summary>
		public override bool IsAccessibleElement
		{
			get
			{
				return true;
			}
		}

		/// <summary>
		/// Property providing access to the element's AccessibilityObject.
		/// </summary>
		public override AccessibleObject AccessibilityInstance
		{
			get
			{
				if (this.accessibleObject == null)
				{
					UltraMonthViewSingle monthView = this.Control as UltraMonthViewSingle;
					// The control is asked to create the accessible object so it can provide its
					// own; the default is used only when the control is not a month view.
					if (monthView != null)
						this.accessibleObject = monthView.CreateAccessibilityInstance(this);
					else
						this.accessibleObject = new WeekAccessibleObject(this).AccessibleObject;
				}

				return this.accessibleObject;
			}
		}
		/// <summary>
		/// Returns the associated week number ui element.
		/// </summary>
		/// <returns></returns>
		private WeekNumberUIElement GetWeekNumberUIElement()
		{
			// The week number element is looked up under the owner element when there is one,
			// otherwise under the month view root.
			UIElement elem = this.GetAncestor(typeof(OwnerUIElement));
			if (elem == null)
				elem = this.GetAncestor(typeof(UltraMonthViewSingleUIElement));
			if (elem == null)
				return null;

			return elem.GetDescendant(typeof(WeekNumberUIElement), this.week) as WeekNumberUIElement;
		}



		/// <summary>
		/// Accessible object representing a week in the MonthViewSingle.
		/// </summary>
		public class WeekAccessibleObject : UIElementAccessibleObject
		{
			private WeekUIElement weekUIElement;

			/// <summary>
			/// Constructor.
			/// </summary>
			public WeekAccessibleObject(WeekUIElement weekUIElement) :
				base(weekUIElement, System.Windows.Forms.AccessibleRole.Grouping)
			{
				if (weekUIElement == null)
					throw new ArgumentNullException("weekUIElement");

				this.weekUIElement = weekUIElement;
			}


			/// <summary>
			/// Gets the location and size of the accessible object.
			/// </summary>
			public override Rectangle Bounds
			{
				get
				{
					System.Windows.Forms.Control control = weekUIElement.Control;
					if (control == null || !control.IsHandleCreated)
						return Rectangle.Empty;

					// Screen bounds include the week number element, so accessibility clients see
					// the week and its number as one area.
					Rectangle weekBounds = control.RectangleToScreen(weekUIElement.ClipRect);
					Rectangle weekNumberBounds = Rectangle.Empty;

					WeekNumberUIElement weekNumberElement = weekUIElement.GetWeekNumberUIElement();
					if (weekNumberElement != null)
					{
						weekNumberBounds = control.RectangleToScreen(weekNumberElement.ClipRect);
						weekBounds = Rectangle.Union(weekBounds, weekNumberBounds);
					}

					return weekBounds;
				}
			}

			/// <summary>
			/// Gets a string that describes the default action of the object.
			/// </summary>
			public override string DefaultAction
			{
				get
				{
					return Infragistics.Shared.SR.GetString("DefaultAction_Select");
				}
			}

			/// <summary>
			/// Performs the default action associated with this accessible object.
			/// </summary>
			public override void DoDefaultAction()
			{
				AccessibleStates state = this.State;
				// The default action returns early unless the week can be selected.
				if ((state & AccessibleStates.Selectable) != AccessibleStates.Selectable)
					return;


				ISelectionManager selectionMgr = weekUIElement.Control as ISelectionManager;
				selectionMgr.SelectItem(weekUIElement.SelectableItem, false);
			}

			/// <summary>
			/// Retrieves the number of children belonging to an accessible object.
			/// </summary>
			public override int GetChildCount()
			{
				UltraMonthViewSingle monthView = weekUIElement.Control as UltraMonthViewSingle;
				if (monthView == null)
					return 0;

				return monthView.GetVisibleDayOfWeekCount();
			}

			/// <summary>
			/// Retrieves the object that has the keyboard focus.
			/// </summary>
			public override AccessibleObject GetFocused()
			{
				UltraMonthViewSingle monthView = weekUIElement.Control as UltraMonthViewSingle;
				if (monthView == null)
					return null;

				Day activeDay = monthView.CalendarInfo.ActiveDay;
			
				DayUIElement dayElement = weekUIElement.GetDescendant(typeof(DayUIElement), activeDay) as DayUIElement;
				if (dayElement != null)
					return dayElement.AccessibilityInstance.GetFocused();

				return null;
			}

			/// <summary>
			/// Retrieves the currently selected child.
			/// </summary>
			public override AccessibleObject GetSelected()
			{
				UltraMonthViewSingle monthView = weekUIElement.Control as UltraMonthViewSingle;
				if (monthView == null)
					return null;

				Day activeDay = monthView.CalendarInfo.ActiveDay;
			
				DayUIElement dayElement = weekUIElement.GetDescendant(typeof(DayUIElement), activeDay) as DayUIElement;
				if (dayElement != null)
					return dayElement.AccessibilityInstance.GetSelected();

				return null;
			}

			/// <summary>
			/// Retrieves the child object at the specified screen coordinates.
			/// </summary>
			public override AccessibleObject HitTest(int x, int y)
			{
				// first check the descendant elements
				AccessibleObject tempObject = weekUIElement.HitTest(x, y);

				if ( tempObject != null )
					return tempObject;

				WeekNumberUIElement weekNumber = weekUIElement.GetWeekNumberUIElement();

				// check the week number element
				if ( weekNumber != null )
					tempObject = weekNumber.HitTest(x, y);

				if ( tempObject != null )
					return tempObject;

				return base.HitTest(x, y);
			}

			/// <summary>
			/// Gets or sets the object name.
			/// </summary>
			public override string Name
			{
				get
				{
					string name = base.Name;

					if (name != null && name.Length > 0)
						return name;
	
					// A name set explicitly is used first; otherwise the name is built from the
					// week number.
					return "Week " + weekUIElement.Week.WeekNumber.ToString();
				}

				set
				{
					base.Name = value;
				}
			}

			/// <summary>
			/// Navigates to another accessible object.
			/// </summary>
			public override AccessibleObject Navigate(AccessibleNavigation navdir)
			{
				return weekUIElement.Navigate( navdir, new Type[] { typeof(WeekUIElement) } );
			}

			/// <summary>
			/// Gets the parent of an accessible object.
			/// </summary>
			public override AccessibleObject Parent
			{
				get
				{
					if (weekUIElement.parentElement == null)
						return null;

					return weekUIElement.parentElement.AccessibilityInstance;
				}
			}




			/// <summary>
			/// Modifies the selection or moves the keyboard focus of the accessible object.
			/// </summary>
			public override void Select(AccessibleSelection flags)
			{
				ISelectionManager selectionMgr = weekUIElement.Control as ISelectionManager;
				if ( null == selectionMgr )
					return;

				// Remove, take, and extend or add are handled one after another, so a combination
				// of flags applies each in that order.
				if ( 0 != (AccessibleSelection.RemoveSelection & flags) )
					selectionMgr.UnselectItem( weekUIElement.SelectableItem, false );

				if ( 0 != (AccessibleSelection.TakeSelection & flags) )
					selectionMgr.SelectItem( weekUIElement.SelectableItem, false );


				bool extend = AccessibleSelection.ExtendSelection == (AccessibleSelection.ExtendSelection & flags);
				bool add =  AccessibleSelection.AddSelection == (AccessibleSelection.AddSelection & flags);

				if ( extend || add )
				{
					UltraMonthViewSingle monthView = weekUIElement.Control as UltraMonthViewSingle;
					if ( monthView == null )
						return;

					monthView.SelectItem( weekUIElement.SelectableItem, extend, add );
				}
			}

			/// <summary>
			/// Gets the state of this accessible object.
			/// </summary>
			public override AccessibleStates State
			{
				get
				{
					AccessibleStates states = AccessibleStates.None;
					UltraMonthViewSingleBase monthView = weekUIElement.Control as UltraMonthViewSingleBase;

					if ( monthView == null )
						return states;
				
					if ( monthView.Enabled == false  )
					{
						states |= AccessibleStates.Unavailable ;
					}
					else if ( monthView.Visible == false )
					{
						states |= AccessibleStates.Invisible;
					}
					else
					{
						if ( weekUIElement.SelectableItem.IsSelectable )
							states |=  AccessibleStates.Selectable ;

						if ( weekUIElement.SelectableItem.IsSelected )
							states |=  AccessibleStates.Selected;
					}

					// Empty bounds, as when the handle is not created, mark the week as offscreen.
					if ( this.Bounds.IsEmpty )
						states |= AccessibleStates.Offscreen;
				

					return states;				
				}
			}



		}


		#region UIRole

		/// <summary>
		/// Returns the role object that provides the element with an interface from which it can retrive style customizations partitioned by element.
		/// </summary>
		public override Infragistics.Win.AppStyling.UIRole UIRole
		{
			get
			{
				UltraScheduleControlBase control = this.Control as UltraScheduleControlBase;
				UltraScheduleControlRoleBase role = control != null ? control.ScheduleControlRole : null;
				return role.GetRole(ScheduleControlBaseApplicationStylingRole.ScheduleWeek);
			}
		}

		#endregion //UIRole

	}
}
