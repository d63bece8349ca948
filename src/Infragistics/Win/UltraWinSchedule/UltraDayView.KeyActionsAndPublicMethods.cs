using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Text;
using System.Windows.Forms;
using System.Drawing.Imaging;
using System.Drawing.Design;
using System.Security.Permissions;
using System.Security;
using System.Globalization;

using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.UltraWinSchedule.DayView;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinScrollBar;

namespace Infragistics.Win.UltraWinSchedule
{
	#region UltraDayView

	/// <summary>
	/// The UltraDayView control displays one, seven, or more days of appointments and time slots.
	/// </summary>
	public partial class UltraDayView : ControlWithActivityBase, IUltraLicensedComponent, ISelectionManager, ISilentTextBoxOwner, IEmbeddableEditorOwner, IValidatorClient
	{
		#region Sub Class Declarations

		// INPUT SENSITIVITY
		private bool PerformKeyActionHelper( UltraDayViewAction actionCode, bool shift, bool control)
		{
			// When the active owner is locked, ignore the shift and control modifiers.
			// 
			if ( this.ActiveOwnerLocked )
			{
				shift = false;
				control = false;
			}

			switch ( actionCode )
			{
				case UltraDayViewAction.NextTimeSlot:
					return PerformActionNextTimeSlot( shift, control );

				case UltraDayViewAction.PreviousTimeSlot:
					return PerformActionPreviousTimeSlot( shift, control );

				case UltraDayViewAction.SameTimeSlotNextDay:
					return PerformActionSameTimeSlotNextDay( shift, control );

				case UltraDayViewAction.SameTimeSlotPreviousDay:
					return PerformActionSameTimeSlotPreviousDay( shift, control );
					
				case UltraDayViewAction.FirstWorkingHourTimeSlot:
					return PerformActionWorkingHourTimeSlot( true, shift, control );

				case UltraDayViewAction.LastWorkingHourTimeSlot:
					return PerformActionWorkingHourTimeSlot( false, shift, control );
					
				case UltraDayViewAction.PageUp:
					return PerformActionPageUp( shift, control );
					
				case UltraDayViewAction.PageDown:
					return PerformActionPageDown( shift, control );
					
				case UltraDayViewAction.NextVisibleDay:
					return PerformActionNextVisibleDay( shift, control );
					
				case UltraDayViewAction.PreviousVisibleDay:
					return PerformActionPreviousVisibleDay( shift, control );
					
				case UltraDayViewAction.DeleteSelectedAppointments:
					return PerformActionDeleteSelectedAppointments( shift, control );

				case UltraDayViewAction.EndCurrentEditSaveChanges:
				{
					this.InPlaceApptEditManager.EndCurrentEdit( false, true );
					
					// If edit is not in progress to include the cancelled state, then we successfully
					// ended edit mode.
					return ! this.InPlaceApptEditManager.EditInProgress;
				}

				case UltraDayViewAction.EndCurrentEditDiscardChanges:
				{
					this.InPlaceApptEditManager.EndCurrentEdit( false, false );

					// If edit is not in progress to include the cancelled state, then we successfully
					// ended edit mode.
					return ! this.InPlaceApptEditManager.EditInProgress;
				}
					
				case UltraDayViewAction.EnterEditMode:
				{
					// Only the first selected appointment is edited; the others stay selected.
					if ( this.CalendarInfo.SelectedAppointments.Count  == 0 )
						return false;
					
					// Start the inplace edit mode on the first selected appointment.
					//
					Appointment appt = this.CalendarInfo.SelectedAppointments[0];
					
					// Get range of dates that the appointment can be shown on.
					//
					DateTime apptStartDate = appt.StartDateTime.Date;
					DateTime apptEndDate   = appt.EndDateTime.Date;

					// Get the visible day on which the appointment will be edited on.
					//
					foreach ( VisibleDay visibleDay in this.VisibleDays )
					{
						// Editing opens on the first visible day that falls within the
						// appointment's start and end dates. If none of those dates is visible,
						// false is returned and edit mode is not entered.
						if ( visibleDay.Date >= apptStartDate && visibleDay.Date <= apptEndDate )
						{
							DateTime visibleDayDate = visibleDay.Date;
							this.InPlaceApptEditManager.StartEdit( appt, 
								visibleDayDate, 
								false, 
								false,
								false );

							return true;
						}
					}

					return false;
				}

				case UltraDayViewAction.CreateAppointmentAndEnterEditMode:
				{
					UltraCalendarInfo info = this.CalendarInfo;

					Appointment newAppt = null;
					if ( ( this.CurrentState & UltraDayViewState.TimeSlotSelected ) 
						== UltraDayViewState.TimeSlotSelected )
					{
						// The selected time slot range keeps an inclusive end, one minute before
						// the last slot ends, so one minute is added to get the appointment's end.
						// A range of 9:00 to 9:59 gives an appointment from 9:00 to 10:00.
						newAppt = new Appointment( this.CalendarInfo,
							// Time slot row is selected.
							this.selectedTimeSlotRange.StartDateTime,
							this.selectedTimeSlotRange.EndDateTime.AddMinutes( 1 ),
							string.Empty );
					}
					else if ( ( this.CurrentState & UltraDayViewState.VisibleDaySelected ) 
						== UltraDayViewState.VisibleDaySelected )
					{
						// The selection is taken to run from the first to the last selected
						// visible day. The all-day appointment covers from midnight of the first
						// day to the latest time of the last day.
						DateTime start = this.SelectedVisibleDays[0].Date.Date;
						DateTime endDate = UltraCalendarInfo.ForceLatestTimeOfDay( this.SelectedVisibleDays[
							this.SelectedVisibleDays.Count - 1].Date.Date );
						
						// If the logical time slot is different then the end time must be
						// set to the end of the logical day.
						//
						if ( info.IsLogicalTimeSlotDifferent )
						{
							// With a logical day, the start moves by the logical offset and the
							// end moves to the end of the last day's logical extent. The start
							// part of that extent is written to temp and not used.
							info.ApplyLogicalTimeSlotOffset( ref start );

							DateTime temp = endDate;
							info.GetLogicalTimeSlotExtent( endDate, out temp, out endDate );
						}

						newAppt = new Appointment( this.CalendarInfo,
							start, endDate, string.Empty );
						newAppt.AllDayEvent = true;
					}
					
					// No end time selected, but vis day has been sleted. We will then 
					// create an all day appointment on that day.
						
					if ( null != newAppt )
					{
						newAppt.Owner = this.ActiveOwner;
						
						foreach ( VisibleDay visibleDay in this.VisibleDays )
						{
							DateTime dt = visibleDay.Date;

							// Get the visible day start/end extent for the logical time slots
							// day.
							//
							DateTime startTimeOfDay = 
								UltraCalendarInfo.ForceEarliestTimeOfDay( dt );
							DateTime endTimeOfDay = 
								UltraCalendarInfo.ForceLatestTimeOfDay( dt );
							
							if ( info.IsLogicalTimeSlotDifferent )
							{
								info.GetLogicalTimeSlotExtent( dt,
									out startTimeOfDay,
									out endTimeOfDay );								
							}

							// The visible day is matched by the day's extent, which is the logical
							// day when a logical offset is in effect. The new appointment's start
							// must fall inside that extent, inclusive at both ends.
							if ( newAppt.StartDateTime >= startTimeOfDay && newAppt.StartDateTime <= endTimeOfDay )
							{
								// This newly created appointment is stored in this member variable. Using
								// this member variable, we will assign it an owner in the recurring appointment
								// dialog. Also this member variable is reset to a null after the edit has
								// completed.
								// 
								this.autoCreatedAppointment = newAppt;

								this.InPlaceApptEditManager.StartEdit( newAppt,
									visibleDay.Date,
									false,
									false,
									false );

								// If there was an error or the operation did not complete (user cancelled
								// it through the recurring dialog) then delete/dispose the auto created
								// appointments.
								// 
								if ( false == this.IsInEditMode && null != this.autoCreatedAppointment )
								{
									this.autoCreatedAppointment.Dispose( );
									this.autoCreatedAppointment = null;
								}

								return true;
							}
						}
					}
					
					// This is reached when neither a time slot nor a visible day is selected, or
					// when no visible day's extent contains the new start.
					return false;
				}
					
				case UltraDayViewAction.SameTimeSlotNextColumn:
					return PerformActionSameTimeSlotNextColumn( shift, control );
					
				case UltraDayViewAction.SameTimeSlotPreviousColumn:
					return PerformActionSameTimeSlotPreviousColumn( shift, control );
					
				case UltraDayViewAction.NextColumn:
					return PerformActionNextColumn( shift, control );
					
				case UltraDayViewAction.PreviousColumn:
					return PerformActionPreviousColumn( shift, control );

				case UltraDayViewAction.SameTimeSlotsNextDayForSelectedAppointments :
				case UltraDayViewAction.SameTimeSlotsPreviousDayForSelectedAppointments :
				{
					if ( this.CalendarInfo.SelectedAppointments.Count > 0 )
					{
						SelectedAppointmentsCollection selAppts = this.CalendarInfo.SelectedAppointments;
						DateTime firstStartTime = selAppts[0].StartDateTime;
						DateTime lastEndTime = selAppts[selAppts.Count - 1].EndDateTime;
						// The reverse conversion: an appointment ending at 10:00 becomes an
						// inclusive range end of 9:59, so the moved range covers the same slots as
						// the selected appointments. The first item's start and the last item's
						// end are used, so the range spans from the first to the last selected
						// appointment.
						this.SelectedTimeSlotRange.SetRange( firstStartTime, lastEndTime.AddMinutes(-1) );
						
						// The result of the day move is not used. These two actions always fall
						// through to return false.
						if ( actionCode == UltraDayViewAction.SameTimeSlotsNextDayForSelectedAppointments )
							PerformActionSameTimeSlotNextDay( shift, control );
						else
							PerformActionSameTimeSlotPreviousDay( shift, control );

						// Selected appointments are cleared after the move, so the new time slot
						// selection replaces them.
						selAppts.Clear( );
					}
					break;
				}

				case UltraDayViewAction.PreviousTimeSlotForFirstSelectedAppointment :
				case UltraDayViewAction.NextTimeSlotForLastSelectedAppointment :
				{
					if ( this.CalendarInfo.SelectedAppointments.Count > 0 )
					{
						SelectedAppointmentsCollection selAppts = this.CalendarInfo.SelectedAppointments;
						TimeSlotInterval timeSlotInterval = this.TimeSlotInterval;

						double offset;
						// The offset is applied both to the last appointment's end time and to the
						// upper bound of the visible range, so the two are shifted by the same
						// amount before they are compared.
						switch ( timeSlotInterval )
						{
							case TimeSlotInterval.FifteenMinutes:
								offset = 0;
								break;

							case TimeSlotInterval.ThirtyMinutes:
								offset = -1;
								break;

							default:
								offset = -2;
								break;
						}

						// The next-slot action starts from the last appointment's end plus the
						// offset; the previous-slot action starts from the first appointment's
						// start. With thirty-minute slots, an end of 10:00 gives a start of 9:59.
						DateTime start = 
							actionCode != UltraDayViewAction.PreviousTimeSlotForFirstSelectedAppointment
							? selAppts[ selAppts.Count - 1 ].EndDateTime.AddMinutes( offset )
							: selAppts[0].StartDateTime;

						// Calendar range spans the duration of the visible days.
						DateTime minCalendarTime = this.VisibleDays[0].Date;
						// The upper bound is midnight after the last visible day plus the offset.
						// With thirty-minute slots and a last visible day of the 5th, it is 23:59
						// on the 5th.
						DateTime endOfDay = this.VisibleDays[this.VisibleDays.Count - 1].Date.AddMinutes( 24 * 60 + offset );

						// If the logical day is different a different adjustment must be made.
						//
						if ( this.CalendarInfo.IsLogicalTimeSlotDifferent )
						{
							minCalendarTime = minCalendarTime.Add( this.CalendarInfo.LogicalTimeSlotOffset );

							// Get the start and end of the day for the last day on the visible days - this will
							// give us the end date to use as the maximim date.
							// 
							DateTime dt = this.VisibleDays[this.VisibleDays.Count - 1].Date;

							DateTime temp = dt;
							DateTime endTimeOfDay = dt;

							this.CalendarInfo.GetLogicalTimeSlotExtent( dt,
								out temp,
								out endTimeOfDay );

							endOfDay = endTimeOfDay.AddMinutes( offset );
						}
							                                             
						// Calendar range spans the duration of the visible days.
						if ( start.CompareTo( minCalendarTime ) <= 0 ||
							start.CompareTo( endOfDay ) >= 0 )
							return false;

						// We want to either extend the selection by one time slot, or shrink it 
						// by one time slot, but not both - therefore set the start and end 
						// boundries of the range both to the current boundaries.
						this.SelectedTimeSlotRange.SetRange( start, start );
						
						// Scroll one time slot.
						if ( actionCode == UltraDayViewAction.PreviousTimeSlotForFirstSelectedAppointment )
						{
							// This keeps the selection from stepping above the first time slot.
							if ( this.SelectedTimeSlotRange.StartDateTimeSlotIndex > 0 )
								PerformActionPreviousTimeSlot( shift, control );
						}
						else
						{
							// With fifteen-minute slots the offset is zero, so start already lies
							// in the slot after the appointment and no step is taken. For longer
							// slots, start lies inside the appointment's last slot, and one step
							// forward is taken unless that is the last time slot.
							if ( timeSlotInterval > TimeSlotInterval.FifteenMinutes && 
								this.SelectedTimeSlotRange.EndDateTimeSlotIndex < this.TimeSlots.Count - 1 )
							{
								PerformActionNextTimeSlot( shift, control );
							}
						}

						// Clear the selected appointments so they don't get re-selected and 
						// discarded on the next request.
						selAppts.Clear( );
					}
						
					// True is returned even when no appointments are selected.
					return true;
				}
			}

			return false;
		}

		#endregion Sub Class Declarations

		#region Public Methods

		/// <summary>
		/// Makes sure that the specified hour and minute is visible. Optionally positions it in the first time slot row.
		/// </summary>
		/// <param name="timeSlotIndex">Specifies the time slot index that needs to be visible.</param>
		/// <param name="forceIntoFirstTimeSlot">Optional Parameter specifying whether to position the specified time slot index in the first time slot.</param>
		/// <returns>Return true if the vertical scroll position changed, false if not.</returns>
		public bool EnsureTimeSlotVisible( int timeSlotIndex, bool forceIntoFirstTimeSlot )
		{
			// The index must lie in 0 to TotalTimeSlots - 1; anything else throws before any
			// scrolling.
			if ( timeSlotIndex >= this.TotalTimeSlots || timeSlotIndex < 0 )
			{
				throw new ArgumentOutOfRangeException( SR.GetString( "LE_ArgumentOutOfRangeException_75" ),
					SR.GetString( "LE_V2_Exception_140" ) );
			}
			
			// Both operands are plain bools, so the non-short-circuit | gives the same result as
			// ||. A slot above the top, or any slot when forced, becomes the first visible row.
			if ( timeSlotIndex < this.FirstVisibleTimeSlotIndex | forceIntoFirstTimeSlot )
			{
				this.ResetTimeSlotScrollbarMetrics();
				this.FirstVisibleTimeSlotIndex = timeSlotIndex;
				return true;
			}

			if ( timeSlotIndex > this.LastVisibleTimeSlotIndex )
			{
				this.ResetTimeSlotScrollbarMetrics();
				// This makes the slot the last visible row. With 10 visible slots, index 30 gives
				// a first visible index of 21.
				this.FirstVisibleTimeSlotIndex = timeSlotIndex - this.TotalVisibleTimeSlots + 1;
				return true;
			}

			return false;

		}

		/// <summary>
		/// Makes sure that the specified hour and minute is visible. Optionally positions it in the first time slot row.
		/// </summary>
		/// <param name="hour">Specifies the hour that needs to be visible.</param>
		/// <param name="minute">Specifies the minute that needs to be visible.</param>
		/// <param name="forceIntoFirstTimeSlot">Optional parameter, specifies whether to position the time slot in the first visible time slot row.</param>
		/// <returns>Returns true if the vertical scroll position changed, false if not.</returns>
		public bool EnsureTimeSlotVisible( int hour, int minute, bool forceIntoFirstTimeSlot )
		{
			if (hour < 0 || hour > 23)
			{
				throw new ArgumentOutOfRangeException( SR.GetString( "LE_ArgumentOutOfRangeException_77" ),
					SR.GetString( "LE_V2_Exception_141" ) );
			}

			if (minute < 0 || minute > 59)
			{
				throw new ArgumentOutOfRangeException( SR.GetString( "LE_ArgumentOutOfRangeException_79" ),
					SR.GetString( "LE_V2_Exception_142" ) );
			}

			// Only the time of day matters for the lookup, so the date part is fixed at the
			// minimum date.
			DateTime temp = new DateTime(1, 1, 1, hour, minute, 0);
			return this.EnsureTimeSlotVisible( this.TimeSlots.GetTimeSlotFromTime( temp ), forceIntoFirstTimeSlot );
		}

		/// <summary>
		/// Makes sure that the specified time is visible. Optionally positions it in the first time slot row.
		/// </summary>
		/// <param name="time">Specifies the time that needs to be visible.</param>
		/// <param name="forceIntoFirstTimeSlot">Optional parameter, specifices whether to position the specified time in the first  time slot row.</param>
		/// <returns>Returns true if the vertical scroll position changed, false if not.</returns>
		public bool EnsureTimeSlotVisible( DateTime time, bool forceIntoFirstTimeSlot )
		{
			return this.EnsureTimeSlotVisible( this.TimeSlots.GetTimeSlotFromTime( time ), forceIntoFirstTimeSlot );
		}

		/// <summary>
		/// Retrieves the appointment at the (x,y) coordinates.
		/// </summary>
		/// <param name="x">Specifies the horizontal position.</param>
		/// <param name="y">Specifies the vertical position.</param>
		/// <returns>Returns the Appointment at the specified coordinates. If no Appointment exists at the coordinates returns null.</returns>
		public Appointment GetAppointmentFromPoint( int x, int y )
		{
			return this.GetAppointmentFromPoint( new Point( x, y ) );
		}

		/// <summary>
		/// Retrieves the appointment at the (x,y) coordinates.
		/// </summary>
		/// <param name="point">Specifies the position.</param>
		/// <returns>Returns the Appointment at the specified coordinates. If no Appointment exists at the coordinates returns null.</returns>
		public Appointment GetAppointmentFromPoint( Point point )
		{
			UIElement element = this.GetAppointmentUIElementFromPoint(point);
			if (element == null)
				return null;

			// The types are compared exactly, so elements of classes derived from these two return
			// null.
			if (element.GetType() == typeof(AppointmentUIElement))
				return ((AppointmentUIElement)element).Appointment;
			else if (element.GetType() == typeof(AllDayEventUIElement))
				return ((AllDayEventUIElement)element).AllDayEvent as Appointment; // Return Allday appointment also

			return null;
		}

		/// <summary>
		/// Returns the TimeSlot at the given point.
		/// </summary>
		/// <param name="x">Specifies the horizontal coordinate</param>
		/// <param name="y">Specifies the vertical coordinate</param>
		/// <returns>Returns the TimeSlot at the specified coordinates.</returns>
		public TimeSlot GetTimeSlotFromPoint( int x, int y )
		{
			return this.GetTimeSlotFromPoint( new Point( x, y ) );
		}

		/// <summary>
		/// Retrieves the TimeSlot at the given point.
		/// </summary>
		/// <param name="point">Specifies the position.</param>
		/// <returns>Returns the TimeSlot at the specified position.</returns>
		public TimeSlot GetTimeSlotFromPoint( Point point )
		{
			TimeSlotUIElement timeSlotUI = null;
			UltraDayViewUIElement mainControlUI = this.UIElement;
			if (mainControlUI != null)
			{
				VisibleDay visibleDay = this.GetVisibleDayFromPoint(point);
				
				if (visibleDay != null)
				{
					DayUIElement dayUI = mainControlUI.GetDescendant(typeof(DayUIElement), visibleDay.Date) as DayUIElement;
					if ( null != dayUI )
					{
						Rectangle dayRect = dayUI.RectInsideBorders;

						// Use the x coordinate in the middle of the day element.
						// 
						int xOffset = dayRect.Left + dayRect.Width / 2;

						// Since we want to find the first element at the new point, we are creating
						// it.
						point = new Point( xOffset, point.Y );

						// The first TimeSlotUIElement child whose rectangle contains the adjusted
						// point wins; other child element types are skipped.
						for ( int i = 0; i < dayUI.ChildElements.Count; i++ )
						{
							if ( dayUI.ChildElements[i] is TimeSlotUIElement )
							{
								TimeSlotUIElement ele = dayUI.ChildElements[i] as TimeSlotUIElement;
								if ( ele.Rect.Contains( point ) )
								{
									timeSlotUI = ele;
									break;
								}
							}
						}
					}
				}
			}

			if (timeSlotUI != null)
				return (TimeSlot)timeSlotUI.GetContext(typeof(TimeSlot));

			return null;
		}

		/// <summary>
		/// Retrieves the TimeSlot at the given time.
		/// </summary>
		/// <param name="time">Specifies the time.</param>
		/// <returns>Returns the TimeSlot at the given time. If no TimeSlot exists at the specified time returns null.</returns>
		public TimeSlot GetTimeSlotFromTime( DateTime time )
		{
            // With a logical day offset, slots are searched linearly by hour and minute. This
            // branch returns null when no slot contains the time.
            if (CalendarInfo.IsLogicalTimeSlotDifferent)
            {
                int hour = time.Hour;
                int minute = time.Minute;

                for (int i = 0; i < this.TimeSlots.Count; i++)
                {
                    TimeSlot timeSlot = this.TimeSlots[i];

                    if (timeSlot.ContainsTime(hour, minute))
                        return timeSlot;
                }

                return null;
            }

            // Without a logical offset the index is computed directly, and an out-of-range index
            // throws instead of returning null.
            int tsIndex = this.GetTimeSlotIndexFromTime(time);

            if (tsIndex >= 0 && tsIndex < this.TimeSlots.Count)
                return this.TimeSlots[tsIndex];

			throw new Exception(SR.GetString("LE_Exception_81"));
		}

		/// <summary>
		/// Retrieves the VisibleDay at the given point.
		/// </summary>
		/// <param name="x">Specifies the horizontal coordinate</param>
		/// <param name="y">Specifies the vertical coordinate </param>
		/// <returns>Returns a reference to a VisibleDay that exists at the given coordinates. If no VisibleDay exists at the given coordinates returns null.</returns>
		public VisibleDay GetVisibleDayFromPoint( int x, int y )
		{
			return this.GetVisibleDayFromPoint( new Point( x, y ) );
		}

		/// <summary>
		/// Returns the VisibleDay at the given point.
		/// </summary>
		/// <param name="point">Specifies the position.</param>
		/// <returns>Returns the VisibleDay at the specified position. May return null.</returns>
		public VisibleDay GetVisibleDayFromPoint( Point point )
		{
			if ( this.UIElement == null)
				return null;

			// Find the day nearest to the point.
			DayUIElement dayUI = this.DayNearestPoint(point);

			if ( dayUI == null )
				return null;

			UIElement elem = this.UIElement.ElementFromPoint( point );
			if ( elem == null )
				return null;

			// Check if mouse is on Headings or day
			HeadingAreaUIElement headingUI = (HeadingAreaUIElement)elem.GetAncestor( typeof( HeadingAreaUIElement ) );
			if ( headingUI != null || elem.GetAncestor( typeof( DayUIElement ) ) != null )
				return dayUI.VisibleDay;

			return null;
		}

		
		/// <summary>
		/// Makes sure that a certain column (specified by date & owner) is in view.
		/// </summary>
		/// <param name="date">Specifies the date and time.</param>
		/// <param name="owner">Specifies the owner.</param>
		/// <param name="forceFirst">true to make sure that the column is in the first column when scrolling horizontally, false not to.</param>
		/// <exception cref="System.ArgumentException">The specifed Owner does not belong to the calendar info of this UltraDayView.</exception>
		/// <exception cref="System.InvalidOperationException">The visible property of the specified owner is false.</exception> 
		public void EnsureColumnInView( DateTime date, Owner owner, bool forceFirst )
		{
			// A negative index means the date is not a visible day, or the owner has no logical
			// column.
			int logicalIndex = this.GetLogicalColumnIndex(date, owner);

			// If the logical index is less than zero then the column is not visible.  Since 
			// the column may not be in view because its in the non-active column group, check
			// a couple of conditions and throw an appropriate exception.
			//
			if ( logicalIndex < 0 )
			{
				if ( owner != null && owner.CalendarInfo != this.CalendarInfo )
				{
					throw new ArgumentException( "The specified 'Owner' does not belong to the 'CalendarInfo' associated with the UltraDayView." );
				}

				// Check the visibility of the day & owner.
				//
				if ( this.VisibleDays.IndexOf( date.Date ) >= 0 )
				{
					if ( ( owner != null && ! owner.Visible  ) ||
						owner == null && ! this.CalendarInfo.Owners.UnassignedOwner.Visible )
					{
						throw new InvalidOperationException( "The visible property of the specified 'Owner' is false." );
					}
				}
			}

			// Since during initialization the horizontal scollbars were hidden, we have to
			// default the value used for getting the logical index to zero (which is an
			// index that is always visible in the initial state).
			//
			if ( logicalIndex < 0 )
				logicalIndex = 0;

			int columnScrollPosition = this.ColumnScrollPosition;

			// With one logical group, or when columns scroll across groups, a single column scroll
			// position is enough.
			if ( this.ColumnScrollingResolved == DayViewColumnScrolling.ColumnsAcrossGroups
				|| 1 == this.LogicalGroupCount)
			{
				if ( forceFirst )
				{
					if ( columnScrollPosition != logicalIndex )
						this.ColumnScrollPosition = logicalIndex;
				}
				else
				{
					if( ( logicalIndex >= columnScrollPosition ) &&
						( logicalIndex < columnScrollPosition + this.InViewColumns.Count ) )
					{
						// Column is already in view.
						//
						return;
					}
						// Adjust horizontal scroll position left.
						//
						//
					else if ( logicalIndex < columnScrollPosition )
					{
						this.ColumnScrollPosition = logicalIndex;
					}

						// Adjust horizontal scroll position right.
						//
					else
					{
						// This puts the column at the right edge of the view. With 5 columns in
						// view, logical index 12 gives a scroll position of 8.
						this.ColumnScrollPosition = logicalIndex - ( this.InViewColumns.Count - 1 );
					}
				}
			}
			else
			{
				
				// Determine the horizontal and vertical scroll positions supporting both
				// column grouping styles.
				//
				int groupPosition, columnPosition;

				switch( this.groupingStyle )
				{
					case DayViewGroupingStyle.OwnerWithinDate:
					{
						groupPosition = this.VisibleDays.IndexOf( date.Date );
						columnPosition = this.GetOwnerIndex( owner );
						break;
					}

					case DayViewGroupingStyle.DateWithinOwner:
					{
						groupPosition = this.GetOwnerIndex( owner );
						columnPosition = this.VisibleDays.IndexOf( date.Date );
						break;
					}

					default:
					{
						// Impossible
						//
						return;
					}
				}

				if ( forceFirst )
				{
					this.GroupScrollPosition = groupPosition;
					this.ColumnScrollPosition = columnPosition;
				}
				else
				{
					// Get the current horizontal/vertical scroll positions.
					//
					int currentGroupScrollPosition = this.GroupScrollPosition;

					int inViewColumnCount = this.InViewColumnCount;
					int inViewGroupCount = this.InViewGroupCount;

					// Calculate the number of logical columns that are within each group. 
					//
					int logicalColumnsPerGroup = inViewColumnCount / inViewGroupCount;
	
					// Check to see if the logical group is outside of the current
					// horizontal scroll position.
					//
					if ( groupPosition < currentGroupScrollPosition ||
						 (groupPosition >= currentGroupScrollPosition + inViewGroupCount) )
					{
						if (groupPosition < currentGroupScrollPosition)
						{
							this.GroupScrollPosition = groupPosition;
						}
						else
						{
							// Puts the group at the last in-view group position, in the same way
							// as the single-group case.
							this.GroupScrollPosition = groupPosition - ( inViewGroupCount - 1);
						}
					}
					
					// Check to see if the logical column is outside of the current
					// vertical scroll position.
					//
					if (columnPosition < columnScrollPosition ||
						 (columnPosition >= columnScrollPosition + logicalColumnsPerGroup))
					{
						if (columnPosition < columnScrollPosition)
						{
							this.ColumnScrollPosition = columnPosition;
						}
						else
						{
							// Within a group the column scroll position applies to the inner
							// columns, so the same right-edge rule uses the per-group column
							// count.
							this.ColumnScrollPosition = columnPosition - ( logicalColumnsPerGroup - 1);
						}
					}
				}
			}
		}

		/// <summary>
		/// Returns the DateTime object for the logical day column in view.
		/// </summary>
		/// <param name="logicalIndex">Specifies the logical index.</param>
		/// <returns>Returns the date time at the specified logical column.</returns>
		public DateTime GetDateAtLogicalColumn( int logicalIndex )
		{
			int totalCount = this.LogicalColumnCount;

			if ( logicalIndex < 0 || logicalIndex >= totalCount)
				throw new IndexOutOfRangeException();

			// Find out which VisibleDay the logical column index corresponds to.
			//
			int visibleDayIndex = -1;

			switch ( this.groupingStyle )
			{
				case( DayViewGroupingStyle.OwnerWithinDate ):
				{
					// Columns are numbered owner first within each day. With 3 owners, index 7 is
					// day 2.
					visibleDayIndex = logicalIndex / this.LogicalOwnerCount;
					break;
				}
				
				case( DayViewGroupingStyle.DateWithinOwner ):
				{
					// Columns are numbered day first within each owner. With 5 visible days, index
					// 7 is day 2.
					visibleDayIndex = logicalIndex % this.VisibleDays.Count;
					break;
				}
					
				case( DayViewGroupingStyle.NoGrouping ):
				{
					visibleDayIndex = logicalIndex;
					break;
				}
			}

			// Return the visible day at the specified index.
			//
			return this.VisibleDays[visibleDayIndex].Date;
		}


		/// <summary>
		/// Returns the logical column index based on the day/owner association.
		/// </summary>
		/// <param name="date">Specifies the date</param>
		/// <param name="owner">Specifies the owner</param>
		/// <returns>Returns the logical column index for the specified date and owner</returns>
		public int GetLogicalColumnIndex( DateTime date, Owner owner )
		{
			int visibleDayIndex = this.VisibleDays.IndexOf( date.Date );
			if ( visibleDayIndex < 0 )
				return -1;

			// Since the index returned will always be based on the owner visibility and
			// maximumVisibleOwners we can't use the owner index, we have to find out where
			// owner grouping starts based off of the owner/day groupingstyle association
			//.
			int ownerIndex = this.GetOwnerIndex( owner );
			// An owner index below zero, such as for an owner that is not visible, yields -1
			// instead of a column.
			if ( ownerIndex < 0 )
				return -1;

			int ownerCount = this.LogicalOwnerCount;
			int totalDayCount = this.VisibleDays.Count;

			switch ( this.groupingStyle )
			{
				case( DayViewGroupingStyle.OwnerWithinDate ):
				{
					// Inverse of the day lookup: with 3 owners, owner 1 on day 2 is column 7.
					return ownerIndex + visibleDayIndex * ownerCount;
				}

				case( DayViewGroupingStyle.DateWithinOwner ):
				{
					// With 5 visible days, day 2 of owner 1 is column 7.
					return visibleDayIndex + ownerIndex * totalDayCount;
				}

				// There are no group columns in this mode so the index is based on the day.
				//
				case ( DayViewGroupingStyle.NoGrouping ):
				{
					// This uses the same formula as DateWithinOwner.
					return visibleDayIndex +  ownerIndex * totalDayCount;
				}
					
				// This statement should never be executed.
				//
				default:
				{
					return -1;
				}
			}
		}

		/// <summary>
		/// Returns the owner at the specified logical column index.
		/// </summary>
		/// <param name="logicalIndex">Specifies the logical index</param>
		/// <returns>Returns the owner at the specified logical column index.</returns>
		public Owner GetOwnerAtLogicalColumn( int logicalIndex )
		{
			// Note : This function will always be based on the maximumVisibleOwners property not
			// the inview columns, therefore it makes no algorithm differences between the 
			// scrolling logic.
			//
			if ( this.groupingStyle == DayViewGroupingStyle.NoGrouping )
				return null;

			// Find out which VisibleDay/Owner the column corresponds to. It should be
			// noted that the logical index is factoring in maximum visible owners property, so
			// the count used should be the visible owner count.

			int totalCount = this.LogicalColumnCount;

			if ( logicalIndex < 0 || logicalIndex >= totalCount)
				throw new IndexOutOfRangeException();

			int ownerIndex = -1;

			switch ( this.groupingStyle )
			{
				case( DayViewGroupingStyle.OwnerWithinDate ):
				{
					// The owner position repeats every visible-owner count. With 3 visible owners,
					// index 7 is owner 1.
					ownerIndex = logicalIndex % this.CalendarInfo.VisibleOwners.Count;
					break;
				}
				
				case( DayViewGroupingStyle.DateWithinOwner ):
				{
					// With 5 visible days, index 7 is owner 1.
					ownerIndex = logicalIndex / this.VisibleDays.Count;
					break;
				}
			}

			// Return the owner at the specified logical column, not the owner at the index since we
			// are basing off of the maximum visible owners property. 
			//
			return this.CalendarInfo.VisibleOwners[ownerIndex];
		}


		/// <summary>
		/// Determines whether a logical column is in view.
		/// </summary>
		/// <param name="date">Specifies the date to test.</param>
		/// <param name="owner">Specifies the owner to test.</param>
		/// <returns>True if a logical column is in view for the specified day & owner, false if not.</returns>
		public bool IsColumnInView( DateTime date, Owner owner )
		{
			int position = this.InViewColumns.IndexOf( date, owner );
			return ( position >= 0);
		}

		
		/// <summary>
		/// Retrieves the Owner at the given point.
		/// </summary>
		/// <param name="x">Specifies the horizontal position.</param>
		/// <param name="y">Specifies the vertical position.</param>
		/// <returns>The Owner at the given coordinates, may be null.</returns>
		public Owner GetOwnerFromPoint( int x, int y )
		{
			return this.GetOwnerFromPoint( new Point( x, y ) );
		}

		/// <summary>
		/// Retrieves the Owner at the given point.
		/// </summary>
		/// <param name="point">Specifies the position.</param>
		/// <returns>Returns the Owner at the specified point. May return null.</returns>
		public Owner GetOwnerFromPoint( Point point )
		{
			ControlUIElementBase mainUI = this.ControlUIElement;
			// Without grouping no element carries an owner context, so null is returned without a
			// hit test.
			if ( GroupingStyle == DayViewGroupingStyle.NoGrouping || 
				mainUI == null )
				return null;

			UIElement elem = mainUI.ElementFromPoint( point );
			if ( elem != null )
				return elem.GetContext( typeof( Owner ) ) as Owner;

			return null;
		}

		/// <summary>
		/// Given a point, return the equivalent DateTime value based on the control's engaged style.
		/// </summary>
		/// <param name="point">Specifies the position</param>
		/// <param name="timeSlot">Specifies the timeSlot</param>
		/// <returns>Returns the date for the specified point and out parameter for the time slot.</returns>
		public DateTime? DateTimeFromPoint( Point point, out TimeSlot timeSlot )
		{
			timeSlot = null;
			// The base class supplies the date. The time slot's start time of day is added to it;
			// with no slot under the point, the base value is returned unchanged.
			DateTime? dt = base.DateTimeFromPoint( point );
			DateTime? returnDt = null;

			if ( dt != null )
			{
				DateTime returnedDateTime = (DateTime)dt;
				timeSlot = this.GetTimeSlotFromPoint( point );
		
				if ( timeSlot != null )
					returnedDateTime = returnedDateTime.Add( timeSlot.StartTime.TimeOfDay );

				returnDt = returnedDateTime;
			}

			return returnDt;
		}

		/// <summary>
		/// Given a point, return the equivalent DateTime value based on the control's engaged style.
		/// </summary>
		/// <param name="point">Specifies the position</param>
		/// <returns>Returns the date for the specified point and out parameter for the time slot.</returns>
		public override DateTime? DateTimeFromPoint(Point point)
		{
			TimeSlot timeSlot = null;
			return this.DateTimeFromPoint(point, out timeSlot);
		}

		#endregion Public Methods

		#region Protected Methods

		/// <summary>
		/// Called when a calendar info is associated with the calendar component, performs necessary clean-up and notification for old calendar info, followed by registering, and preparing the component for the new calendar info.
		/// </summary>
		/// <param name="newInfo">Indicates the new calendar info.</param>
		/// <param name="oldInfo">Indicates the previous calendar info.</param>
		protected override void OnCalendarInfoAttach( UltraCalendarInfo newInfo, UltraCalendarInfo oldInfo )
		{
			base.OnCalendarInfoAttach( newInfo, oldInfo );

			// The old info is unhooked and the new info is hooked before the null check, so
			// detaching never leaves a handler on the previous info.
			if ( null != oldInfo )
				oldInfo.CalendarInfoChanged -= this.CalendarInfoChangedEventHandler;

			if ( null != newInfo )
				newInfo.CalendarInfoChanged += this.CalendarInfoChangedEventHandler;

			if (newInfo == null)
				return;

			// Clear current visible days.
			this.ReloadVisibleDays(true, false);

			// Invalidate layout.
			this.DirtyCachedHeights( );
			this.DirtyTimeSlots(true);
		}

		/// <summary>
		/// Called when a calendar is attached to the calendar component.
		/// </summary>
		/// <param name="newLook">New Calendar look</param>
		/// <param name="oldLook">Old Calendar look</param>
		protected override void OnCalendarLookAttach(UltraCalendarLook newLook, UltraCalendarLook oldLook)
		{
			base.OnCalendarLookAttach (newLook, oldLook);

			if ( null != oldLook )
				oldLook.CalendarLookChanged -= this.CalendarLookChangedEventHandler;

			if ( null != newLook )
				newLook.CalendarLookChanged += this.CalendarLookChangedEventHandler;

			if (newLook == null)
				return;

			// The time slot scrollbar may not exist yet; it receives the look when it is present.
			if ( null != this.timeSlotScrollBar )
				this.timeSlotScrollBar.ScrollBarLook = this.CalendarLook.ScrollBarLook;

			this.ControlUIElement.DirtyChildElements( );
		}

		#endregion Protected Methods

		// CalendarInfo Changed event handlers and helpers
		#region EventHandlers Procs

		private CalendarInfoChangedEventHandler CalendarInfoChangedEventHandler
		{
			// The delegate is created once and reused, so the same instance is added and removed.
			get
			{
				if (this.calendarInfoChangedEventHandler == null)
					this.calendarInfoChangedEventHandler = new CalendarInfoChangedEventHandler( this.CalendarInfoChanged );

				return this.calendarInfoChangedEventHandler;
			}
		}

		private void CalendarInfoChanged(object sender, CalendarInfoChangedEventArgs e)
		{
			// Change notifications can still arrive after disposal; they are ignored.
			if ( this.IsDisposed )
				return;

			if ( ! this.IsUpdating )
			{
				// If the enabled property is being changed then there is no need to scroll into view.
				// 
				PropChangeInfo enabledPci = e.PropChangeInfo.FindPropId( PropertyIds.Enabled );
				// An Enabled change on one of these date objects only repaints and returns,
				// skipping the layout work below. This shortcut is taken only outside an update
				// batch.
				if ( null != enabledPci )
				{
					Type t = enabledPci.Source.GetType( );
					if ( t == typeof( Day ) || t == typeof( Month ) || t == typeof( Week ) 
						 || t == typeof( Year ) || t == typeof( MonthOfYear ) || t == typeof( WeekOfYear )
						 || t == typeof( DayOfYear ) || t == typeof( DayOfMonth ) )
					{
						this.ControlUIElement.Invalidate( );
						return;
					}
				}
			}

			if ( e.PropChangeInfo.PropId is PropertyIds )
			{
				switch ( (PropertyIds)e.PropChangeInfo.PropId )
				{
					case PropertyIds.Appointments:
					case PropertyIds.Holidays:
					case PropertyIds.Owners:
					{
						this.DirtyCachedHeights( );
						break;
					}

					case PropertyIds.DaysOfWeek:
					{
						// Only the triggering property decides the action; an Enabled trigger only
						// repaints, and a Visible trigger reloads the visible days.
						PropChangeInfo pci = e.PropChangeInfo.FindTrigger( null );
						if ( ! ( pci.PropId is PropertyIds ) )
							break;

						switch ( (PropertyIds)pci.PropId )
						{
							case PropertyIds.Enabled :
								this.ControlUIElement.Invalidate( );
								break;
							case PropertyIds.Visible :
								this.ReloadVisibleDays( true, true );
								break;
						}

						// The child elements are rebuilt after the specific action, but only
						// outside an update batch.
						if ( ! this.IsUpdating )
							this.ControlUIElement.DirtyChildElements( true );

						break;
					}

					case PropertyIds.SelectedDays :
					case PropertyIds.AlternateSelectedDays :
					{
						// NOTE : We should not do this if the SelectedDays or AlternateSelectedDays
						// is associated with the other collection.
						// 
						if ( ( PropertyIds.SelectedDays == (PropertyIds)e.PropChangeInfo.PropId
							&& this.UseAlternateSelectedDateRanges )
							|| ( PropertyIds.AlternateSelectedDays == (PropertyIds)e.PropChangeInfo.PropId
							&& !this.UseAlternateSelectedDateRanges ) )
							break;

						// This flag is set while the control changes the selected days itself, so
						// its own change does not reset the column scroll metrics.
						if ( this.selectedDaysChangeTriggeredInternally )
						{
							// This means that this change event was triggerred by an internal action and not
							// external code. Since we know its triggerred internally (for example by the
							// day view itself) we know that the things have already been taken care of.
							// Break out of the loop and don't do anything.
							break;
						}

						// A change from outside (a date gone to) reloads the days shown.
						this.ReloadVisibleDays( true, true );
						this.ResetColumnGroupScrollbarMetrics( );

                        // An immediate repaint is skipped during initialization and update
                        // batches.
                        if (!this.IsInitializing && !this.IsUpdating)
                        this.Update();
						break;
					}

					case PropertyIds.LogicalDayOffset:
					case PropertyIds.LogicalDayDuration:
					{
						// Time slots are fully discarded only when they have already been created.
						bool dirtyTimeSlots = this.timeSlots != null;
						this.DirtyTimeSlots( dirtyTimeSlots );
						this.ControlUIElement.DirtyChildElements();
						break;
					}
						


					// ActiveDay changes are kept out of the default case, so they do not rebuild
					// child elements.
					case PropertyIds.ActiveDay:
					{
						break;
					}

					case PropertyIds.CalendarInfoStreamer:
					{
						this.DirtyCachedHeights();
						break;
					}

					case PropertyIds.AllowAllDayEvents :
					{
						// Reget the time slot index from time since the scroll metrics changed, the top
						// part of the display may have changed.
						//
						this.ResetTimeSlotScrollbarMetrics( );

						this.AllDayEventManager.Dirty = true;

						this.TimeSlotDescriptorAreaMetrics.HeightDirty = true;
						this.dayHeaderHeightDirty = true;

						this.timeSlotHeightDirty = true;

						this.ControlUIElement.DirtyChildElements();
						break;
					}

					case PropertyIds.SpinWrap :
					{
						this.ControlUIElement.DirtyChildElements();
						break;
					}
					default :
					{
						this.ControlUIElement.DirtyChildElements();
						break;
					}
				}
			}
			else
			{
				this.ControlUIElement.DirtyChildElements();
			}
		}

		#endregion


		
		// CalendarLook Changed event handlers and helpers
		#region CalendarLook EventHandlers Procs

		/// <summary>
		/// This method is invoked when the CalendarLook's appearance has been modified.
		/// </summary>
		/// <param name="e"></param>
		protected override void OnCalendarLookChanged(CalendarLookChangedEventArgs e)
		{
			base.OnCalendarLookChanged (e);

			if ( e.PropChangeInfo.PropId is PropertyIds )
			{
				switch ( (PropertyIds)e.PropChangeInfo.PropId )
				{
					case PropertyIds.AppointmentAppearance :
					{
						// Check to see if the fonts have been changed.
						//
#pragma warning disable 436
						if ( null != e.PropChangeInfo.FindPropId( FontDataPropIds.ActualPropertyChangedId )
							|| null != e.PropChangeInfo.FindPropId( FontDataPropIds.Name )
							|| null != e.PropChangeInfo.FindPropId( AppearancePropIds.FontData )
							|| null == e.PropChangeInfo.Trigger )
						{
							this.timeSlotHeightDirty = true;

							this.AllDayEventManager.Dirty = true;
						}
#pragma warning restore 436

						this.ControlUIElement.DirtyChildElements();
						break;
					}
					
					case PropertyIds.HolidayAppearance :
					{
						// Check to see if the fonts have been changed.
						//
						if ( null != e.PropChangeInfo.FindPropId( FontDataPropIds.ActualPropertyChangedId )
							|| null != e.PropChangeInfo.FindPropId( FontDataPropIds.Name ) )
						{
							this.AllDayEventManager.Dirty = true;
						}

						this.ControlUIElement.DirtyChildElements();
						break;
					}

					case PropertyIds.AllDayEventAppearance :
					{
						// Check to see if the fonts have been changed.
						//
						if ( null != e.PropChangeInfo.FindPropId( FontDataPropIds.ActualPropertyChangedId )
							|| null != e.PropChangeInfo.FindPropId( FontDataPropIds.Name ) )
						{
							this.AllDayEventManager.Dirty = true;
						}

						this.ControlUIElement.DirtyChildElements();
						break;
					}

					case PropertyIds.DayHeaderAppearance :
					case PropertyIds.TodayHeaderAppearance :
					case PropertyIds.OwnerHeaderAppearance :
					{
						// Check to see if the fonts have been changed.
						//
						if ( null != e.PropChangeInfo.FindPropId( FontDataPropIds.ActualPropertyChangedId )
							|| null != e.PropChangeInfo.FindPropId( FontDataPropIds.Name ) )
						{
							this.DirtyCachedHeights( );
						}
						else
						{
							this.ControlUIElement.DirtyChildElements();
						}
						break;
					}

					// Intialize time slot scrollbar's look.
					//
					case PropertyIds.ScrollBarLook :
					{
						// The CalendarLookChanged is not only fired when the calendar look 
						// property is changed, so only handle the direct change.
						// 
						if ( null != e.PropChangeInfo.Trigger || null == this.timeSlotScrollBar )
							break;

						this.timeSlotScrollBar.ScrollBarLook = this.CalendarLook.ScrollBarLook;
						break;
					}

					default:
					{
						this.ControlUIElement.DirtyChildElements();
						break;
					}
				}
			}
			else
			{
				this.ControlUIElement.DirtyChildElements();
			}
		}

		#endregion // CalendarLook EventHandlers Procs
		
		#region ViewStyle
		/// <summary>
		/// Informs the DayView instance that its ViewStyle has been changed. Updates internal members as necessary.
		/// </summary>
		/// <param name="newValue">The new view style.</param>
		protected internal override void OnViewStyleChanged( ViewStyle newValue )
		{
			base.OnViewStyleChanged( newValue );

			// Update the view style of the scrollbars.
			//
			this.TimeSlotScrollBar.ViewStyle = newValue == ViewStyle.Office2007
				? ScrollBarViewStyle.Office2007
				: ScrollBarViewStyle.Standard;

			// The column group scrollbar may be absent. When present it copies the time slot
			// scrollbar's style, so both scrollbars stay matched.
			ScrollBarInfo columnGroupScrollbar = this.ColumnGroupScrollBar;
			if ( columnGroupScrollbar != null )
				columnGroupScrollbar.ViewStyle = this.TimeSlotScrollBar.ViewStyle;

			// Invalidate the metrics.
			//
			this.DirtyCachedHeights();

			// Let the paint now know.
			//
			this.VerifyCurrentTimeIndicatorVisibility( );
			this.ControlUIElement.DirtyChildElements( );
		}
		#endregion //ViewStyle


	}
	#endregion // UltraDayView
}
