namespace Infragistics.Win.UltraWinSchedule
{
    #region Using directives

    using System;
    using System.ComponentModel.Design;
    using System.Timers;
    using System.Collections;
    using System.Drawing;
    using System.Windows.Forms;
    using Infragistics.Shared;
    using Infragistics.Win;
    using Infragistics.Win.UltraWinEditors;
    using Infragistics.Win.UltraWinSchedule.DayView;
    //using dvAccInfo = Infragistics.Win.UltraWinSchedule.DayView.DayViewAccessibilityInfo;
    //using dvAccObject = Infragistics.Win.UltraWinSchedule.DayView.DayViewAccessibilityObject;
    using System.Collections.Generic;
    using Infragistics.Shared.Serialization;
    using Infragistics.Win.UltraWinSchedule.Serialization;
    using Infragistics.Win.UltraWinTabControl;


    #endregion Using directives

    #region UltraDayView class

	/// <summary>
	/// Represents an UltraDayView windows forms control.
	/// </summary>
    public partial class UltraDayView : Infragistics.Win.UltraWinSchedule.ControlWithActivityBase	
                              , Infragistics.Shared.IUltraLicensedComponent
                              , ISelectionManager
		                      , ISilentTextBoxOwner
                              , IEmbeddableEditorOwner
                              , IValidatorClient
    {
        #region Methods 
            #region Public

            #region ReloadVisibleDays
			/// <summary>
			/// Reloads the collection of visible days and optionally updates the UI (default).
			/// </summary>
			/// <param name="verifySelectedTimeSlotRange">If True, it ensures that the SelectedTimeSlotRange is within
			/// the bounds of the visible days.</param>
			/// <param name="updateUI">If True, updates the UI with the visible days.</param>
			private void ReloadVisibleDays(bool verifySelectedTimeSlotRange, bool updateUI)
			{
				// Create an ArrayList of the dates that we want to be initially visible
				ArrayList arrayListOfDates = new ArrayList();

				if(this.SelectedDateRanges.Count > 0)
				{
					// A value of zero or less means no cap, because both break tests require
					// selectionCount > 0. Unselectable dates are skipped and do not count toward
					// the cap.
					int selectionCount = this.MaximumVisibleDaysResolved;

					foreach(DateRange dRange in this.SelectedDateRanges)
					{							
						for(DateTime date = dRange.StartDate;date <= dRange.EndDate;date = date.AddDays(1))
						{												
							if (this.CalendarInfo.IsDateSelectable(date))
								arrayListOfDates.Add(date);
						
							if(arrayListOfDates.Count >= selectionCount && selectionCount > 0)
								break;							
						}

						if(arrayListOfDates.Count >= selectionCount && selectionCount > 0)
							break;
					}					
				}

				// With no selected ranges, or none of their dates selectable, the active day is
				// shown alone, so there is always at least one visible day.
				if (arrayListOfDates.Count == 0)
					arrayListOfDates.Add(this.CalendarInfo.ActiveDay.Date);

				DateTime[] dates = (DateTime[])arrayListOfDates.ToArray(typeof(DateTime));
				
				ReloadVisibleDays(verifySelectedTimeSlotRange, updateUI, dates);
			}

			/// <summary>
			/// Reloads the collection of visible days and optionally updates the UI (default).
			/// </summary>
			/// <param name="verifySelectedTimeSlotRange">If True, it ensures that the SelectedTimeSlotRange is within
			/// the bounds of the visible days.</param>
			/// <param name="updateUI">If True, updates the UI with the visible days.</param>
			/// <param name="dates">A set of DateTime objects indicatiing that dates wanted visible.</param>
			public void ReloadVisibleDays(bool verifySelectedTimeSlotRange, bool updateUI, DateTime[] dates)
			{
				// Any in-place edit is ended before its day can be removed by the Clear below.
				this.InPlaceApptEditManager.EndCurrentEdit(true, false);

				// Clear out all visible days
				this.VisibleDays.Clear();
				
				// Go through the collection and add a visible day for each date
				foreach(DateTime dt in dates)
				{
					VisibleDay vd = this.VisibleDays.Add(dt);
					this.FireEvent(DayViewEventIds.InitializeVisibleDay, new VisibleDayEventArgs(vd));
				}

				// Preserve the selected dates.
				object[] oldSelDates = this.SelectedVisibleDays.All;
				this.SelectedVisibleDays.Clear();
				for (int i = 0; i < oldSelDates.Length; i++)
					if (this.VisibleDays.Exists(((VisibleDay)oldSelDates[i]).Date))
						this.SelectedVisibleDays.Add((VisibleDay)oldSelDates[i]);
			
				if (verifySelectedTimeSlotRange)
					this.VerifySelectedTimeSlotRange();

				// Dirty the counts.. we need to regenerate the logical columns.
				this.AllDayEventManager.Dirty = true;
                this.TimeSlotDescriptorAreaMetrics.HeightDirty = true;				

				// Update the UI
				if (updateUI)
				{
					this.ControlUIElement.DirtyChildElements(false);
					this.ControlUIElement.Invalidate(true);
				}
			}
			#endregion ReloadVisibleDays            
            #endregion Public

			#region Internal

				#region RestoreAppointmentsToPreDragPositions
				/// <summary>
				/// Restores appointments to their pre drag positions.
				/// </summary>
				private void RestoreAppointmentsToPreDragPositions()
				{
                    // remove any duplicates
                    this.ProcessAppointmentDragControlKey(false);

                    object[] activities = this.CalendarInfo.SelectedAppointments.All;
                    Appointment appt = null;
                    
                    foreach (object activity in activities)
                    {
                        appt = activity as Appointment;

                        // Locked appointments are never moved by the drag, so they are left as
                        // they are.
                        if ( false == appt.LockedResolved )
                        {
                            AppointmentInfo appointmentInfo = this.appointmentDragData.GetAppointmentInfo( appt );

                            appt.StartDateTime = appointmentInfo.OriginalStartDateTime;
                            appt.EndDateTime = appointmentInfo.OriginalEndDateTime;
                            appt.AllDayEvent = appointmentInfo.OriginalAllDayEvent;
                            appt.Owner = appointmentInfo.OriginalOwner;
                        }
                    }
				}
				#endregion RestoreAppointmentsToPreDragPositions

			#endregion Internal                                    

			#region Private

				#region SetDefaultSelectedTimeSlotRange

				// set the default selected time slot range
				private void SetDefaultSelectedTimeSlotRange()
				{
					// generate a start and end time based on the first visible day.
					DateTime firstVisibleDate	= this.VisibleDays.FirstVisibleDay.Date;
					DayOfWeek dow				= this.CalendarInfo.DaysOfWeek[firstVisibleDate.DayOfWeek];
					DateTime startTime			= new DateTime(1, 1, 1, dow.WorkDayStartTime.Hour, dow.WorkDayStartTime.Minute, 0) ;

					int interval				= (int)this.TimeSlotInterval;
					// The end is the last second of the first slot. For example, a 30-minute
					// interval starting at 8:00 gives 8:29:59. Only the time of day is used, which
					// is why the date part is 1/1/0001.
					DateTime endTime			= startTime.AddSeconds((interval - 1) * 60 + 59);

					this.selectedTimeSlotRange = new SelectedTimeSlotRange(this, startTime, endTime);
				}

				#endregion SetDefaultSelectedTimeSlotRange

				#region TimeSlotFromDateAndIndex
                                                                                                                   
				// Returns a UIElement for the specified date and time slot.  Null is returned if the
				// the date is not visible.
				private DayView.TimeSlotUIElement TimeSlotFromDateAndIndex( DateTime targetDate, int targetTimeSlotIndex )
				{
					return this.TimeSlotFromDateAndIndex(targetDate, targetTimeSlotIndex, this.ActiveOwner);
				}

				/// <summary>
				/// returns the time slot element for the specified date and index
				/// </summary>
				/// <param name="targetDate">specifies the date of the time slot or any date in the week containing the time slot</param>
				/// <param name="targetTimeSlotIndex">the index of the time slot on the specified date</param>
				/// <param name="owner">the owner associated with the time slot</param>
				/// <returns>the time slot or null</returns>
				private DayView.TimeSlotUIElement TimeSlotFromDateAndIndex(DateTime targetDate, int targetTimeSlotIndex, Owner owner)
				{
                    DayView.DayAreaUIElement dayAreaUIElement = null;

					// if grouping is some-kind of grouping then we need to find the right group and get its 
					// day area element instead of the control 
					if (this.groupingStyle != DayViewGroupingStyle.NoGrouping)
					{
                        DayView.MainUIElement mainUIElement = this.UIElement.GetDescendant(typeof(DayView.MainUIElement)) as DayView.MainUIElement;
						// can't find the main ui element means we haven't been drawn using the current data
						if (mainUIElement == null)
							return null;

						// iterate over the elements child ui element looking for the correct group then get that groups day area element
						foreach(UIElement uie in mainUIElement.ChildElements)
						{
							DayView.GroupUIElement groupUIElement = uie as DayView.GroupUIElement;

							if (groupUIElement != null)
							{
								// DateWithinOwner groups are matched by owner. OwnerWithinDate
								// groups are matched by date.
								if (this.groupingStyle == DayViewGroupingStyle.DateWithinOwner) // check owner
								{
									if (groupUIElement.FirstColumnOwner == owner)
									{
										dayAreaUIElement = groupUIElement.GetDescendant(typeof(DayView.DayAreaUIElement)) as DayView.DayAreaUIElement; 
										break;
									}
								}

								// grouping is OwnerWithinDate, so we'll use the day to locate the correct group
								else
								{
									if (groupUIElement.FirstColumnDate == targetDate)
									{
										dayAreaUIElement = groupUIElement.GetDescendant(typeof(DayView.DayAreaUIElement)) as DayView.DayAreaUIElement; 
										break;
									}
								}
							}
						}
					}

					// if no day area element then we must be in no grouping so get the day area.
					if (dayAreaUIElement == null)
						dayAreaUIElement = this.UIElement.GetDescendant(typeof(DayView.DayAreaUIElement)) as DayView.DayAreaUIElement;

					if (dayAreaUIElement == null)
						return null;

					// since days are preserved when grouping changes there is a chance that the day area conatins more day elements than we need, but its not like we need them anyway
					// if day is visible find it and return its time slot.
					DayView.DayUIElement dayUIElement = null;
					for (int i = 0; i < dayAreaUIElement.ChildElements.Count; i++)
					{
						// get the next day element in the day area
						dayUIElement = dayAreaUIElement.ChildElements[i] as DayView.DayUIElement;

						if (dayUIElement != null)
						{
							// In OwnerWithinDate, one day area holds a column per owner, so the
							// owner must match as well as the date.
							if (this.groupingStyle != DayViewGroupingStyle.OwnerWithinDate || dayUIElement.Owner == owner)
							{
								// if the dates match, then iterate over the children of the day element and look for the time slot
								// with the matching index
								if (dayUIElement.Date == targetDate.Date)
								{										
									DayView.TimeSlotUIElement timeSlotElement = null;
									for (int j = 0; j < dayUIElement.ChildElements.Count; j++)
									{
										timeSlotElement = dayUIElement.ChildElements[j] as DayView.TimeSlotUIElement;

										if (timeSlotElement != null)
											if (timeSlotElement.TimeSlotIndex == targetTimeSlotIndex)
												return timeSlotElement;
									}
								}
							}
						}
					}

					return null;
				}

				#endregion TimeSlotFromDateAndIndex

				#region VerifyAllDaysInSelectedTimeSlotRangeVisible
				
				private void VerifyAllDaysInSelectedTimeSlotRangeVisible()
				{
					// If any day in the range is not visible, the selection collapses to a single
					// slot.
					for (DateTime dt = this.SelectedTimeSlotRange.SelectionDateStart; dt <= this.SelectedTimeSlotRange.EndDateTime.Date; dt = dt.AddDays(1))
					{
						// select a single time slot on the active day
						if (this.VisibleDays.Exists(dt) == false)
						{
							// The selection date is read before the range is replaced so the new
							// range can keep it.
							object selectionDateStart = this.selectedTimeSlotRange.SelectionDateStart;

							// The selection collapses to one slot starting at the old start time,
							// ending interval minus one minutes later. For example, 9:00 with a
							// 30-minute interval gives 9:00 to 9:29.
							this.selectedTimeSlotRange = new SelectedTimeSlotRange(this, this.selectedTimeSlotRange.StartDateTime, this.selectedTimeSlotRange.StartDateTime.AddMinutes((int)this.TimeSlotInterval - 1));
							this.selectedTimeSlotRange.SetSelectionDate(selectionDateStart);
							return;
						}
					}
				}

				#endregion VerifyAllDaysInSelectedTimeSlotRangeVisible
				
				#region ProcessAppointmentDragControlKey

                private void ProcessAppointmentDragControlKey(bool down)
                {
                    this.ProcessAppointmentDragControlKey(down, false);
                }

                private void ProcessAppointmentDragControlKey(bool down, bool fireAppointmentsDragging)
				{
                    if (null == this.appointmentDragData)
						return;

					// ignore multiple presses
					if (down && this.appointmentDragData.CopyStatusChangingProcessedForKeyDown)
						return;
                    
                    this.appointmentDragData.CopyStatusChangingProcessedForKeyDown = down;

                    if (fireAppointmentsDragging)
                    {
                        Point pt = this.PointToClient(System.Windows.Forms.Control.MousePosition);
                        DateTime? dt = this.appointmentDragData.LastTimeSlot != null 
                            ? this.appointmentDragData.LastTimeSlot.DateResolved 
                            : this.appointmentDragData.LastAllDayEventAreaDragDate;

                        AppointmentsDraggingEventArgs e = null;
                        DateTime newDate = (dt != null) ? (DateTime)dt : this.appointmentDragData.OriginStartDateTime;

                        // If the handler cancels, the copy state is left untouched.
                        if (!this.FireAppointmentsDraggingHelper(newDate, this.OwnerFromPoint(pt),
                            this.appointmentDragData.LastTimeSlot == null, AppointmentDragPhase.CopyStatusChanging, out e))
                        {
                            return;
                        }

                        // user cancelled copy operation
                        if (down && e.AllowCopy == false)
                            down = false;
                    }

					if (down)
					{
						// Copies already exist for this drag, so none are added again.
						if (this.appointmentDragData.DuplicatedAppointments.Count > 0)
							return; 

						// add a copy of the selected appointments
                        Appointment dupAppt = null;
						foreach (Appointment originalAppt in this.CalendarInfo.SelectedAppointments)
						{
							if (false == originalAppt.LockedResolved)
							{
								dupAppt = Infragistics.Shared.DisposableObject
									.CloneSerializableObject(
									originalAppt, 
									new Infragistics.Win.UltraWinSchedule.Serialization.Binder()) as Appointment;

								dupAppt.InitCalendarInfo(this.CalendarInfo);				

								// If the start/end times of the actual appointments changed we had to clone the 
								// ones we've backed up in the appointment drag data
								foreach(AppointmentInfo info in this.appointmentDragData.HoldAppointmentInfo)
								{
									if (info.Appt.IsSameAppointment(originalAppt))
									{
										dupAppt.StartDateTime = info.OriginalStartDateTime;
										
										dupAppt.EndDateTime = info.OriginalEndDateTime;

										dupAppt.AllDayEvent = info.OriginalAllDayEvent;
										
										dupAppt.Owner = info.OriginalOwner;
										break;
									}
								}

								// Copies are tracked so that a release or a restore can remove
								// exactly these from the calendar.
								this.appointmentDragData.DuplicatedAppointments.Add(dupAppt);
								this.CalendarInfo.Appointments.Add(dupAppt);
							}
						}	
					}
					else
					{
						// Nothing to remove when no copies were made.
						if (this.appointmentDragData.DuplicatedAppointments.Count < 1)
							return; 

						foreach (Appointment dupAppt in this.appointmentDragData.DuplicatedAppointments)
							this.CalendarInfo.Appointments.Remove(dupAppt);

						this.appointmentDragData.DuplicatedAppointments.Clear();
					}
				}
                                									
                #endregion ProcessAppointmentDragControlKey

                #region VerifySelectedTimeSlotRange
				private void VerifySelectedTimeSlotRange()
				{
					// see if the start time is in the current set of visible dates
					bool startDateOk = false;
					foreach(VisibleDay vd in this.VisibleDays)
					{
						// The check passes if any visible day falls inside the range, not only the
						// start day.
						if (	vd.Date >= this.SelectedTimeSlotRange.StartDateTime.Date
							&&	vd.Date <= this.SelectedTimeSlotRange.EndDateTime.Date )
						{
							startDateOk = true;
							break;
						}
					}

					// if the start-time was not ok, offset the start and end times so that
					// the start time falls in the first visible day
					if (false == startDateOk)
					{
						// The whole range is shifted by the day difference, so its length and time
						// of day are kept.
						TimeSpan offset = this.VisibleDays.FirstVisibleDay.Date - this.SelectedTimeSlotRange.StartDateTime.Date;
						this.SelectedTimeSlotRange.OffsetStartAndEndDates(offset.TotalDays);
					}
				}
				#endregion VerifySelectedTimeSlotRange

				#region ScrollVisibleDays
				private void ScrollVisibleDays(bool forward, bool verifySelectedTimeSlotRange, bool updateUI)
				{
					bool reloadVisibleDays = false;
					// Changes to SelectedDateRanges made by ExchangeDates below are flagged as
					// internal. The finally block clears the flag even on the early returns.
					this.selectedDaysChangeTriggeredInternally = true;

					try
					{
						switch (this.groupingStyle)
						{
							case DayViewGroupingStyle.NoGrouping:
							case DayViewGroupingStyle.DateWithinOwner:
									
								// The visible days are reloaded only at the edge of the scroll
								// range. Inside it, only the scroll position moves.
								if (forward)
									reloadVisibleDays = this.ColumnScrollPosition >= this.LargestColumnScrollPosition;
								else
									reloadVisibleDays = this.ColumnScrollPosition == 0;
								break;

							case DayViewGroupingStyle.OwnerWithinDate:

								if (forward)
									reloadVisibleDays = this.GroupScrollPosition >= this.LargestGroupScrollPosition;
								else
									reloadVisibleDays = this.GroupScrollPosition == 0;									
								break;
						}

						if (forward)
						{
							if (reloadVisibleDays)
							{
								// We need to reload the visible days..scroll forward until we get to a selctable date

								// Find the value of the last visible day
								DateTime lastVisibleDayValue = this.VisibleDays.LastVisibleDay.Date.Date;
								
								// Find the nearest enabled date
								DateTime nearestEnabledForwardDate = this.GetNearestEnabledDate(lastVisibleDayValue, true).Date;
								
								// If the two dates are different, add the enabled date to the end of the selected ranges 
								// collection, and remove the current first visible day
								if (nearestEnabledForwardDate != lastVisibleDayValue)
									this.SelectedDateRanges.ExchangeDates(nearestEnabledForwardDate, this.VisibleDays.FirstVisibleDay.Date);
								else
									return;
							}
							else
							{
								// Scroll forward
								if (this.groupingStyle == DayViewGroupingStyle.OwnerWithinDate)
									this.GroupScrollPosition++;
								else
									this.ColumnScrollPosition++;
							}
						}
						else
						{
							if (reloadVisibleDays)
							{
								// We need to reload the visible days..scroll backward until we get to a selctable date
								// Find the value of the first visible day
								DateTime firstVisibleDayValue = this.VisibleDays.FirstVisibleDay.Date.Date;

								// Find the nearest enabled date
								DateTime nearestEnabledBackwardDate = this.GetNearestEnabledDate(firstVisibleDayValue, false).Date;

								// If the two dates are different, add the enabled date to the beginning of the selected ranges collection, 
								// and remove the current last visible day 
								if (nearestEnabledBackwardDate != firstVisibleDayValue)
									this.SelectedDateRanges.ExchangeDates(nearestEnabledBackwardDate, this.VisibleDays.LastVisibleDay.Date);
								else
									return;
							}
							else
							{
								// Scroll backward
								if (this.groupingStyle == DayViewGroupingStyle.OwnerWithinDate)
									this.GroupScrollPosition--;
								else
									this.ColumnScrollPosition--;
							}
						}
					}
					finally
					{
						this.selectedDaysChangeTriggeredInternally = false;
					}

					// A reload already ends edits and dirties the UI. Otherwise that is done here
					// only when updateUI is set.
					if (reloadVisibleDays)						
					{
						this.ReloadVisibleDays(verifySelectedTimeSlotRange, updateUI);
					}
					else if (updateUI)
					{
						this.InPlaceApptEditManager.EndCurrentEdit(true, false);
						this.ControlUIElement.DirtyChildElements(false);
						this.ControlUIElement.Invalidate(true);
					}

					// A synchronous repaint is skipped during initialization or while updates are
					// suspended.
					if (	updateUI
						&&	false == this.IsInitializing
						&&	false == this.IsUpdating )
					{
						this.Update();
					}				
				}
				#endregion ScrollVisibleDays

				#region GetNearestEnabledDate
				private DateTime GetNearestEnabledDate(DateTime date, bool directionForward)
				{
					// The date is preset to the input, so if no closest selectable date is found
					// the same date comes back. Callers treat that as "cannot scroll".
					DateTime nearestEnabledDate = date;
					ClosestDayToReturn closestDay = directionForward ? ClosestDayToReturn.Next : ClosestDayToReturn.Previous;
					this.CalendarInfo.GetClosestSelectableDate(date, closestDay, ref nearestEnabledDate);

					return nearestEnabledDate;
				}
				#endregion

				#region ResizeAppointment

				private void ResizeAppointment(SelectableTimeSlot selectableTimeSlot)
				{
					if (false == this.AppointmentResizeData.Resizing)
						return;

					int currentTotalTimeSlotsSpanned;

					// determine the total time slots spanned by the resizer
					currentTotalTimeSlotsSpanned = selectableTimeSlot.OverallPosition - this.AppointmentResizeData.PivotTimeSlotOverallPosition;
						
					// Work happens only when the spanned slot count changes. The count is recorded
					// only after a successful change, so any early return below lets the next
					// mouse move try again.
					if (currentTotalTimeSlotsSpanned != this.AppointmentResizeData.LastTotalTimeSlotsSpanned)
					{
						if (this.AppointmentResizeData.ResizingFromBottom)
						{
							// This is the end date of the time slot. It must be incremented to use as
							// the new end of the appointment.
							DateTime newTime = selectableTimeSlot.EndDateTime.AddMinutes(1);

							if (newTime == this.AppointmentResizeData.Appointment.EndDateTime)
								return;

							// allow prelistener to intervene
							BeforeAppointmentResizedEventArgs e = new BeforeAppointmentResizedEventArgs(
								this.AppointmentResizeData.Appointment, this.AppointmentResizeData.OriginalAppointmentStartTime, newTime);

							this.FireEvent(DayViewEventIds.BeforeAppointmentResized, e);
	
							// Cancelling BeforeAppointmentResized only skips this step and the
							// resize goes on. Cancelling the Resizing event instead reverts both
							// times and ends the resize.
							if (e.Cancel)
								return;
							
							// Fire the resizing phase. Technically, we should only fire the resizing phase if
							// the end time has changed but we do know that it has since the time slot (end date) 
							// that we set would be different.
							//
							if (false == this.FireAppointmentResizingHelper(UltraCalendarInfo.RemoveSeconds(newTime), AppointmentResizePhase.Moving, false))
							{
								// This restores the start and end captured when the resize began,
								// then ends it.
								this.CancelAppointmentResize();
								return;
							}

							this.AppointmentResizeData.Appointment.EndDateTime = newTime;

							//fire postlistener
							AppointmentEventArgs e2 = new AppointmentEventArgs(this.AppointmentResizeData.Appointment);

							this.FireEvent(DayViewEventIds.AfterAppointmentResized, e2);
						}
						else
						{
							// if the user resizes to just below the bottom handle, then set the date to be the same as the end date									
							DateTime newTime = this.AppointmentResizeData.OriginalAppointmentStartTime.AddMinutes(currentTotalTimeSlotsSpanned * (int)this.TimeSlotInterval);

							// The new start is clamped to the original end, so dragging the top
							// handle past the bottom leaves a zero-length appointment instead of a
							// reversed one.
							if (newTime >= this.AppointmentResizeData.OriginalAppointmentEndTime)
							{
								newTime = this.AppointmentResizeData.OriginalAppointmentEndTime;
							}
							
							if (newTime == this.AppointmentResizeData.Appointment.StartDateTime)
								return;

							BeforeAppointmentResizedEventArgs e = new BeforeAppointmentResizedEventArgs(
								this.AppointmentResizeData.Appointment, newTime, this.AppointmentResizeData.OriginalAppointmentEndTime);
							this.FireEvent(DayViewEventIds.BeforeAppointmentResized, e);
	
							if (e.Cancel)
								return;
	
							if (false == this.FireAppointmentResizingHelper(newTime, AppointmentResizePhase.Moving, false))
							{
								this.CancelAppointmentResize();
								return;
							}
	
							this.AppointmentResizeData.Appointment.StartDateTime = newTime;

							//fire postlistener
							AppointmentEventArgs e2 = new AppointmentEventArgs(this.AppointmentResizeData.Appointment);
							this.FireEvent(DayViewEventIds.AfterAppointmentResized, e2);
						}

						this.AppointmentResizeData.LastTotalTimeSlotsSpanned = currentTotalTimeSlotsSpanned;
					}
				}
				#endregion ResizeAppointment

				#region FireAppointmentResizingHelper
				internal bool FireAppointmentResizingHelper(DateTime newDateTime, AppointmentResizePhase phase, bool allDayEvent)
				{
					Appointment apptBeingResized		= null;
					bool resizingFromEndDateTime		= false;
					DateTime originalAppointmentTime	= DateTime.MinValue;
					
					if (allDayEvent)
					{
						// There is no all-day resize in progress, so it is reported as cancelled.
						if (this.allDayEventResizeInfo == null)
							return false;

						apptBeingResized				= this.allDayEventResizeInfo.AppointmentBeingResized;
						resizingFromEndDateTime			= this.allDayEventResizeInfo.IsRightResize;
						originalAppointmentTime			= resizingFromEndDateTime 
																? this.allDayEventResizeInfo.originalEndDateTime
																: this.allDayEventResizeInfo.originalStartDateTime;
					}
					else
					{
						AppointmentResizeData ard		= this.AppointmentResizeData;
						apptBeingResized				= ard.Appointment;
						resizingFromEndDateTime			= ard.ResizingFromBottom;
						originalAppointmentTime			= resizingFromEndDateTime 
																? ard.OriginalAppointmentEndTime
																: ard.OriginalAppointmentStartTime;
					}

					AppointmentResizeType resizeType	= resizingFromEndDateTime ? AppointmentResizeType.ResizeEndTime : AppointmentResizeType.ResizeStartTime;

					AppointmentResizingEventArgs e = new AppointmentResizingEventArgs(phase, apptBeingResized, resizeType, originalAppointmentTime, newDateTime);

					base.FireEvent(ControlWithActivityBaseEventIds.AppointmentResizing, e);
					
					// The Beginning phase applies the handler's selection action. The Moving phase
					// records that the appointment was actually moved.
					if (false == e.Cancel)
					{
						switch (phase)
						{
							case AppointmentResizePhase.Beginning:
								this.SelectOnAppointmentResizingHelper(apptBeingResized, e.SelectionAction);
								break;

							case AppointmentResizePhase.Moving:	

								if (allDayEvent)
								{
									this.allDayEventResizeInfo.wasMoved = true;
								}
								else
								{
									this.AppointmentResizeData.WasMoved = true;
								}

								break;
						}
					}

					return !e.Cancel;
				}
				#endregion FireAppointmentResizingHelper

				#region CancelAppointmentResize

				private void CancelAppointmentResize()
				{
					AppointmentResizeData ard	= this.AppointmentResizeData;
					Appointment appointment		= ard.Appointment;

					appointment.StartDateTime	= ard.OriginalAppointmentStartTime;
					appointment.EndDateTime		= ard.OriginalAppointmentEndTime;

					ard.EndResize();
				}

				#endregion CancelAppointmentResize

				#region GetAppointmentUIElementFromPoint
				private UIElement GetAppointmentUIElementFromPoint(Point point)
				{
					UIElement uiElement;
					uiElement = this.ControlUIElement.ElementFromPoint(point);

					if (null == uiElement)
						return null;

					while (null != uiElement)
					{
						// All-day elements count only when they represent an appointment.
						if (   uiElement is DayView.AppointmentUIElement
							|| (uiElement is DayView.AllDayEventUIElement && ((DayView.AllDayEventUIElement)uiElement).IsAppointment))
							return uiElement;

						uiElement = uiElement.Parent;
					}

					return null;
				}
				#endregion GetAppointmentUIElementFromPoint

                #region GetTimeSlotUIElementFromPoint
                /// <summary>
				/// Returns the UI element that we believe the user is targeting.
				/// </summary>
				/// <param name="point">The point to test.</param>
				private DayView.TimeSlotUIElement GetTimeSlotUIElementFromPoint(Point point)
				{
					// find out what element the point is over
					UIElement uiElem = this.ControlUIElement.ElementFromPoint( point );

					// if no element then get out
					if (null == uiElem )
						return null;

					while (null != uiElem)
					{
						if ( uiElem is DayView.TimeSlotUIElement )
						{
							return (DayView.TimeSlotUIElement)uiElem;
						}

						uiElem = uiElem.Parent;
					}


					return null;
				}
				#endregion GetTimeSlotUIElementFromPoint

				#region VerifyColumnGroupScrollPositions
				private void VerifyColumnGroupScrollPositions()
				{
					int inViewColumnCount = this.InViewColumnCount;
					int columnCount = this.LogicalColumnCount;
					int groupCount = this.LogicalGroupCount;
					
					int groupsInView = -1;
					// When columns scroll across groups, or there is only one group, the group
					// position is fixed at 0 and only the column position is clamped.
					if (	this.ColumnScrollingResolved == DayViewColumnScrolling.ColumnsAcrossGroups 
						||	groupCount == 1)
					{
						this.groupScrollPosition = 0;
						this.columnScrollPosition = System.Math.Min(this.columnScrollPosition, columnCount - inViewColumnCount);
					}
					else
					{
						groupsInView = this.InViewGroupCount;

						// Both values are per group. For example, 2 columns in view across 1 group
						// in view gives 2 per group, and 6 columns over 3 groups gives 2 per
						// group, so the column position is clamped to 0.
						int itemsPerGroup = inViewColumnCount / groupsInView;
						int itemsPerColumn = columnCount / groupCount;

						// reduce the scroll positions if the positions are invalid
						// there cannot be more group scroll positions than there are logical groups minus the number in view
						this.groupScrollPosition = System.Math.Min(this.groupScrollPosition, (groupCount - groupsInView));

						// adjust the column positions
						// there cannot be more column scroll positions than there are logical columns per a group minus the number in view per group
						this.columnScrollPosition = System.Math.Min(this.columnScrollPosition, (itemsPerColumn - itemsPerGroup));
					}
				}
				#endregion VerifyColumnGroupScrollPositions

			#region Performing Actions

				#region Same TimeSlot repeated actions (alt+.  and alt+,)
					
					#region PerformActionSameTimeSlotNextColumn
					private bool PerformActionSameTimeSlotNextColumn(bool shift, bool control)
					{
						DateTime newDate	 = this.SelectedTimeSlotRange.SelectionDateEnd;
                        Owner owner = this.ActiveOwner;
						int currentColumnIndex = this.GetLogicalColumnIndex(newDate, owner);

						// At the last logical column, the days are scrolled forward and the index
						// is repositioned within the new day set.
						if (currentColumnIndex >= this.LogicalColumnCount - 1)
						{
							DateTime oldDate = this.VisibleDays.FirstVisibleDay.Date;

							this.ScrollVisibleDays(true, false, false);
							
							// if the visible dates did not change then we can't scroll.. bail out
							if (oldDate == this.VisibleDays.FirstVisibleDay.Date)
								return false;
							
							switch (this.groupingStyle)
							{
								case DayViewGroupingStyle.NoGrouping:
                                    // Since no grouping is in place, we want to just
                                    // consider the column before the last one.
                                    currentColumnIndex = this.LogicalColumnCount - 2;
									break;
								case DayViewGroupingStyle.OwnerWithinDate:
									// After the increment this is the first owner column of the
									// last date group.
									currentColumnIndex = this.LogicalColumnCount - (1 + this.LogicalOwnerCount);
									break;

								case DayViewGroupingStyle.DateWithinOwner:
									// After the increment this is LogicalColumnCount minus the
									// visible day count.
									currentColumnIndex = this.LogicalColumnCount - (1 + this.VisibleDays.Count);
									break;
							}
						}
						
						currentColumnIndex ++;
						Owner columnOwner = this.GetOwnerAtLogicalColumn(currentColumnIndex);
						DateTime columnDate = this.GetDateAtLogicalColumn(currentColumnIndex);

						// get the # of days that the new date is from the current date
						int daysFromCurrentDate = columnDate.Subtract(newDate).Days;
						
						// make sure that the owner is properly set when grouping
						if (this.groupingStyle != DayViewGroupingStyle.NoGrouping)
						{
							if (columnOwner != owner)
								this.ActiveOwner = columnOwner;
						}
						
						// It is possible that we might be on a new column and that the
						// difference in the daysFromCurrentDate is 0.
						//
						this.EnsureColumnInView(columnDate, this.ActiveOwner, false);

						// occasionally a combination of time slots can make it so that we need to
						// offset to the next day, but since the selection is partial, the 
						// selection is not extended.
						this.VerifyAllDaysInSelectedTimeSlotRangeVisible();

						DateTime endDateTime		  = this.selectedTimeSlotRange.EndDateTime;

						SelectedTimeSlotRange newSelectedTimeSlotRange = this.selectedTimeSlotRange.Clone();

						newSelectedTimeSlotRange.OffsetStartAndEndDates(daysFromCurrentDate);

                        // The Before and After events fire only when the range actually moves.
                        if (newSelectedTimeSlotRange.StartDateTime != this.selectedTimeSlotRange.StartDateTime || newSelectedTimeSlotRange.EndDateTime != this.selectedTimeSlotRange.EndDateTime)
                        {
                            BeforeTimeSlotSelectionChangedEventArgs arg = new BeforeTimeSlotSelectionChangedEventArgs(this.selectedTimeSlotRange, newSelectedTimeSlotRange);
                            
                            this.FireEvent(DayViewEventIds.BeforeTimeSlotSelectionChanged, arg);

                            if (false == arg.Cancel)
                            {
                                // If we offset to the next day but we're in a grouping scenario since only one
                                // day is visible, we should update our selected time slot range to also shift
                                // to the next day.
                                //                                
                                TimeSpan selectionDateDiff = newSelectedTimeSlotRange.StartDateTime.Date - this.selectedTimeSlotRange.StartDateTime.Date;
                                // The pivot is shifted by the same number of days so that
                                // shift-extension stays anchored to the moved selection.
                                if (selectionDateDiff.Days != 0 && this.timeSlotPivot != null)
                                {
                                    this.timeSlotPivot.OffsetTimeSlot(selectionDateDiff.Days);
                                }

                                this.selectedTimeSlotRange = newSelectedTimeSlotRange;
                                
                                this.FireEvent(DayViewEventIds.AfterTimeSlotSelectionChanged, new EventArgs());
                            }
                            else
                                return false;
                        }

						this.ControlUIElement.DirtyChildElements();
						if (false == this.IsInitializing && false == this.IsUpdating)
							this.Update();

						return true;
					}
					#endregion PerformActionSameTimeSlotNextColumn

					#region PerformActionSameTimeSlotPreviousColumn
					private bool PerformActionSameTimeSlotPreviousColumn(bool shift, bool control)
					{
						DateTime newDate	 = this.SelectedTimeSlotRange.SelectionDateEnd;
                        Owner owner = this.ActiveOwner;
						int currentColumnIndex = this.GetLogicalColumnIndex(newDate, owner);

						// At the first column, the days are scrolled back and the index is
						// repositioned within the new day set.
						if (currentColumnIndex < 1)
						{
							DateTime oldDate = this.VisibleDays.FirstVisibleDay.Date;

							this.ScrollVisibleDays(false, false, false);

							// if the visible dates did not change then we can't scroll.. bail out
							if (oldDate == this.VisibleDays.FirstVisibleDay.Date)
								return false;

							switch (this.groupingStyle)
							{
								case DayViewGroupingStyle.NoGrouping:
									// After the decrement this is column 0.
									currentColumnIndex = 1;
									break;
								case DayViewGroupingStyle.OwnerWithinDate:
									// After the decrement this is the last owner column of the
									// first date group.
									currentColumnIndex = this.LogicalOwnerCount;
									break;

								case DayViewGroupingStyle.DateWithinOwner:
									// After the decrement this is the last day column of the first
									// owner.
									currentColumnIndex = this.VisibleDays.Count;
									break;
							}
						}
						
						currentColumnIndex --;

						Owner columnOwner = this.GetOwnerAtLogicalColumn(currentColumnIndex);
						DateTime columnDate = this.GetDateAtLogicalColumn(currentColumnIndex);

						// get the # of days that the new date is from the current date
						int daysFromCurrentDate = columnDate.Subtract(newDate).Days;

						// make sure that the owner is properly set when grouping
						if (this.groupingStyle != DayViewGroupingStyle.NoGrouping)
						{
							if (columnOwner != owner)
								this.ActiveOwner = columnOwner;
						}

						this.EnsureColumnInView(columnDate, this.ActiveOwner, false);

						// occasionally a combination of time slots can make it so that we need to
						// offset to the next day, but since the selection is partial, the 
						// selection is not extended.
						this.VerifyAllDaysInSelectedTimeSlotRangeVisible();

						DateTime endDateTime		  = this.selectedTimeSlotRange.EndDateTime;

						SelectedTimeSlotRange newSelectedTimeSlotRange = this.selectedTimeSlotRange.Clone();

						newSelectedTimeSlotRange.OffsetStartAndEndDates(daysFromCurrentDate);

                        if (newSelectedTimeSlotRange.StartDateTime != this.selectedTimeSlotRange.StartDateTime || newSelectedTimeSlotRange.EndDateTime != this.selectedTimeSlotRange.EndDateTime)
                        {
                            BeforeTimeSlotSelectionChangedEventArgs arg = new BeforeTimeSlotSelectionChangedEventArgs(this.selectedTimeSlotRange, newSelectedTimeSlotRange);

                            this.FireEvent(DayViewEventIds.BeforeTimeSlotSelectionChanged, arg);

                            if (false == arg.Cancel)
                            {
                                // If we offset to another day but we're in a grouping scenario since only one
                                // day is visible, we should update our selected time slot range to also shift
                                // to that day.
                                //                                
                                TimeSpan selectionDateDiff = newSelectedTimeSlotRange.StartDateTime.Date - this.selectedTimeSlotRange.StartDateTime.Date;
                                if (selectionDateDiff.Days != 0)
                                {
                                    if (this.timeSlotPivot != null)
                                    {
                                        this.timeSlotPivot.OffsetTimeSlot(selectionDateDiff.Days);
                                    }

                                    // The selection date follows the day shift, so the next move
                                    // starts from the new day.
                                    newSelectedTimeSlotRange.SetSelectionDate(newDate.AddDays(selectionDateDiff.Days));
                                }

                                this.selectedTimeSlotRange = newSelectedTimeSlotRange;

                                this.FireEvent(DayViewEventIds.AfterTimeSlotSelectionChanged, new EventArgs());
                            }
                            else
                                return false;
                        }

						// If the Before event is cancelled, the method returns false before this
						// repaint.
						this.ControlUIElement.DirtyChildElements(true);
						if (false == this.IsInitializing && false == this.IsUpdating)
							this.Update();

						return true;
					}
					#endregion PerformActionSameTimeSlotPreviousColumn

				#endregion Same TimeSlot repeated actions

			#endregion Performing Actions	

		#endregion Private

		#endregion Methods
    }
    #endregion UltraDayView class    
}
