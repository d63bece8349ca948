/*
 * Keyboard and programmatic actions on the timeline view run through one dispatcher, which also
 * brings appointments and holidays into view. PerformActionHelper raises the cancelable
 * KeyActionPerforming notification and closes any open editor. It then maps each
 * UltraTimelineViewAction to scrolling, time-slot selection, appointment creation, deletion or
 * edit-mode changes, and afterwards raises KeyActionPerformed and dirties the element tree. The
 * EnsureAppointmentVisible and EnsureHolidayVisible methods pick an owner row when owners are
 * shown separately and then defer to EnsureActivityVisible. That method scrolls the date into
 * range, reruns the activity layout to find the activity's row, and sets the owner's vertical
 * scroll position. EnterEditModeHelper and BeginAppointmentEdit build on these methods so that an
 * appointment is visible before its embedded editor is activated.
 */
namespace Infragistics.Win.UltraWinSchedule
{
    #region Using directives

    using System;
    using System.Text;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Diagnostics.CodeAnalysis;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Windows.Forms;
    using System.Windows.Forms.Design;
    using System.Runtime.CompilerServices;

    using Infragistics.Win;
    using Infragistics.Win.UIActionNotification;
    using _SpecialActionCodeForPrintDocument = Infragistics.Win.UltraWinSchedule.PaneControl._SpecialActionCodeForPrintDocument;
    using ScrollBar = Infragistics.Win.UltraWinScrollBar.UltraScrollBar;
    using TextBox = Infragistics.Win.UltraWinEditors.UltraTextEditor;
    using ControlUtilities = Infragistics.Shared.ControlUtilities;
    using Infragistics.Shared;
    using Infragistics.Shared.Serialization;
    using IUltraLicensedComponent = Infragistics.Shared.IUltraLicensedComponent;
    using FontUtility = Infragistics.Shared.FontUtility;
    using ColorUtils = Infragistics.Shared.ColorUtils;
    using Infragistics.Win.UltraWinSchedule.TimelineView;
    using Infragistics.Win.UltraWinSchedule.TimelineView.UIActionNotification;
    using Infragistics.Win.UltraWinSchedule.Timeline;
    using Infragistics.Win.UltraMessageBox;
    using SR  = Infragistics.Shared.SR;

    #endregion // Using directives

    public partial class UltraTimelineView : ControlWithActivityBase, 
        Timeline.ITimelineControl, IUltraLicensedComponent, ISelectionManager, System.ComponentModel.ISupportInitialize,
        TimelineView.UIActionNotification.IUIActionNotifier, IEmbeddableEditorOwner
    {
        #region Methods

        #region PerformActionHelper

        /// <summary>
        /// Returns true when the action took effect. The shift and control flags are accepted but
        /// not read here. The KeyAction notifications are raised only when uiAction is
        /// KeyActionHandling, so calls made from code (UIAction.Code) run silently.
        /// </summary>
        internal bool PerformActionHelper(UltraTimelineViewAction actionCode, bool shift, bool control, UIAction uiAction)
        {
            // The notifier is captured once because it is used both before and after the switch.
            TimelineViewUIActionNotifier notifier = this.UIActionNotifier;

            // fire the KeyActionPerforming event. If it is canceled, then the action will not happen
            // 
            if (uiAction == UIAction.KeyActionHandling)
            {
                // The pre-action notification carries both the UI action and the action code, so
                // handlers can veto a specific key action by setting Cancel. A veto returns before
                // any editor is closed or any state changes.
                KeyActionPerformingEventArgs eArgs = new KeyActionPerformingEventArgs(uiAction, actionCode);
                notifier.FireEvent(TimelineViewUINotification.KeyActionPerforming, eArgs);
                if (eArgs.Cancel)
                    return false;
            }

            // Starts as false. For most actions it is overwritten by the edit-mode exit below, so
            // a case that breaks without assigning it returns whatever that exit produced.
            bool success = false;


            // get the view's children so we don't have to repeat them below
            VisibleOwnersCollection visibleOwnerRows = this.VisibleOwners;
            // The owner count and the active owner are read once here. Several cases below use
            // them for index clamping.
            int ownerCount = visibleOwnerRows.Count;
            Owner activeOwner = this.ActiveOwner;
            UltraCalendarInfo ci = this.CalendarInfo;
            
            UIElement elem = this.UIElement;

            // if we are in edit mode then exit edit mode before performing the other action. 
            // if the action is for exiting edit modes then skip this step
            if (actionCode != UltraTimelineViewAction.ExitEditModeSave &&
                actionCode != UltraTimelineViewAction.ExitEditModeCancel)
            {
                // Any active editor is closed first, and its changes are applied (the second
                // argument true matches applyChanges in the save case below). If the editor
                // refuses to close, no action runs and false is returned. The two exit actions
                // skip this step because they decide themselves whether to save.
                success = this.EmbeddableEditorManager.ExitEditMode(false,true);
                if (!success)
                    return success;
            }

            switch (actionCode)
            {
                // FirstVisibleOwner and LastVisibleOwner do nothing when no owners are visible,
                // which leaves success at the edit-exit result.
                case UltraTimelineViewAction.FirstVisibleOwner:
                    {
                        if (ownerCount > 0)
                        {
                            success = this.EnsureOwnerVisibleHelper(visibleOwnerRows[0], true, true, uiAction);
                        }

                        break;
                    }
                case UltraTimelineViewAction.LastVisibleOwner:
                    {
                        if (ownerCount > 0)
                        {
                            success = this.EnsureOwnerVisibleHelper(visibleOwnerRows[ownerCount - 1], false, true, uiAction);
                        }
                        break;
                    }
                case UltraTimelineViewAction.PageUp:
                case UltraTimelineViewAction.PageDown:
                    {
                        // Paging moves by OwnersInView from the current vertical scroll value. For
                        // example, with 20 visible owners, a scroll value of 18 and a page of 4,
                        // PageDown gives 22, which is clamped to 19. PageUp from 2 gives -2, which
                        // is clamped to 0.
                        bool pageUp = actionCode == UltraTimelineViewAction.PageUp;

                        int pageSize = this.OwnersInView;

                        if (ownerCount > 0)
                        {
                            int vScrollValue = this.ScrollManager.VScrollValue;
                            int newOwnerIndex = pageUp ? vScrollValue - pageSize : vScrollValue + pageSize;

                            newOwnerIndex = Math.Max(newOwnerIndex, 0);
                            newOwnerIndex = Math.Min(newOwnerIndex, ownerCount - 1);
                            
                            success = this.EnsureOwnerVisibleHelper(newOwnerIndex, true, true, true, uiAction);

                            break;
                        }
                        break;
                    }
				case UltraTimelineViewAction.PreviousVisibleOwner:
                case UltraTimelineViewAction.NextVisibleOwner:
                    {
						// Previous and next are computed from the active owner's position in the
						// visible list, not from the scroll value, so they need an active owner.
						// The pageSize read below is not used in this case.
						bool up = ( actionCode == UltraTimelineViewAction.PreviousVisibleOwner );

                        int pageSize = this.OwnersInView;

                        if (ownerCount > 0 && null != activeOwner)
                        {
                            int currentOwnerIndex = visibleOwnerRows.IndexOf( activeOwner );
                            int newOwnerIndex = up ? currentOwnerIndex - 1 : currentOwnerIndex + 1;

                            // Clamping keeps the move inside the list: Previous on the first owner
                            // stays on index 0, and Next on the last owner stays on the last
                            // index.
                            newOwnerIndex = Math.Max(newOwnerIndex, 0);
                            newOwnerIndex = Math.Min(newOwnerIndex, ownerCount - 1);
                            
                            success = this.EnsureOwnerVisibleHelper(newOwnerIndex, false, true, true, uiAction);
                            break;
                        }

                        break;
                    }
                case UltraTimelineViewAction.ScrollToNextDay:
                case UltraTimelineViewAction.ScrollToBeginningOfCurrentDay:
                case UltraTimelineViewAction.ScrollToPreviousDay:
                    {
                        // All three day actions start from the midnight of the first visible day.
                        // Next adds one day, previous subtracts one, and the "beginning of current
                        // day" action keeps that midnight. For example, a range starting at 14:30
                        // on day 15 scrolls to midnight of day 16 for next.
                        bool next = actionCode == UltraTimelineViewAction.ScrollToNextDay;
                        bool prev = actionCode == UltraTimelineViewAction.ScrollToPreviousDay;

						DateTime startDateTime = this.VisibleDateTimeRange.StartDateTime.Date;
						DateTime checkDateTime = next ? startDateTime.AddDays( 1 ) : ( prev ? startDateTime.AddDays( -1 ) : startDateTime.Date );
						success = this.ScrollManager.EnsureDateTimeVisible( checkDateTime, true );
                        break;
                    }
                case UltraTimelineViewAction.ScrollToNextMonth:
                case UltraTimelineViewAction.ScrollToBeginningOfCurrentMonth:
                case UltraTimelineViewAction.ScrollToPreviousMonth:
                    {
                        bool next = actionCode == UltraTimelineViewAction.ScrollToNextMonth;
                        bool prev = actionCode == UltraTimelineViewAction.ScrollToPreviousMonth;
						
						DateTime startDateTime = this.VisibleDateTimeRange.StartDateTime.Date;
						// The target is first snapped to day 1 of the start's month and then
						// shifted by a month. A start on day 20 of a month therefore scrolls to
						// day 1 of the following month, day 1 of the previous month, or day 1 of
						// the same month.
						DateTime firstMonthOfStartDateTime = new DateTime( startDateTime.Year, startDateTime.Month, 1 );
						DateTime checkDateTime = next ? firstMonthOfStartDateTime.AddMonths( 1 ) : ( prev ? firstMonthOfStartDateTime.AddMonths( -1 ) : firstMonthOfStartDateTime );
						success = this.ScrollManager.EnsureDateTimeVisible( checkDateTime, true );
                        break;
                    }
                case UltraTimelineViewAction.ScrollToNextYear:
                case UltraTimelineViewAction.ScrollToBeginningOfCurrentYear:
                case UltraTimelineViewAction.ScrollToPreviousYear:
                    {
                        bool next = actionCode == UltraTimelineViewAction.ScrollToNextYear;
                        bool prev = actionCode == UltraTimelineViewAction.ScrollToPreviousYear;

						DateTime startDateTime = this.VisibleDateTimeRange.StartDateTime.Date;
						// Like the month case, but the start snaps to day 1 of month 1 of its year
						// and then moves by whole years.
						DateTime firstMonthOfFirstYearOfStartDateTime = new DateTime( startDateTime.Year, 1, 1 );
						DateTime checkDateTime = next ? firstMonthOfFirstYearOfStartDateTime.AddYears( 1 ) : ( prev ? firstMonthOfFirstYearOfStartDateTime.AddYears( -1 ) : firstMonthOfFirstYearOfStartDateTime );
                        success = ScrollManager.EnsureDateTimeVisible( checkDateTime, true );
                        break;
                    }
                case UltraTimelineViewAction.PageLeft:
                case UltraTimelineViewAction.PageRight:
                    {
                        // Paging left or right asks GetNextDate for the adjacent date in the
                        // chosen direction. When it returns null, nothing scrolls and success
                        // keeps its earlier value.
                        DateNavigationDirection dir = (actionCode == UltraTimelineViewAction.PageLeft
                                                          ? DateNavigationDirection.Backward
                                                          : DateNavigationDirection.Forward);

                        DateTime? nextDate = this.GetNextDate(dir);

                        if (nextDate != null)
                        {
                            // The second argument is true only for forward paging. This helper is
                            // always called with KeyActionHandling, whatever uiAction was passed
                            // in.
                            success = this.ScrollManager.EnsureDateTimeVisibleHelper(nextDate.HasValue
                                                                                         ? nextDate.Value
                                                                                         : DateTime.MinValue,
                                                                                     (dir == DateNavigationDirection.Forward),
                                                                                     true,
                                                                                     UIAction.KeyActionHandling);
                        }
                        break;
                    }
				case UltraTimelineViewAction.SelectDateTimeRangeFirst:
				case UltraTimelineViewAction.SelectDateTimeRangeLast:
					{
						bool isFirst = ( actionCode == UltraTimelineViewAction.SelectDateTimeRangeFirst );
						DateTimeRange dateTimeRange = this.VisibleDateTimeRange;
						DateTime dateTime = isFirst ? dateTimeRange.StartDateTime : dateTimeRange.EndDateTime;
						// This call scrolls the range start into view for the first slot and the
						// range end into view for the last slot. The helper call below then does
						// the same with the exact slot bound.
						this.EnsureDateTimeVisible( dateTime, isFirst );
                        // The selected slot spans one primary interval minus one second, so its
                        // end stays inside the interval. With a one-hour interval the offset is
                        // 59:59: the first slot runs from the range start to start+59:59, and the
                        // last slot runs from end-59:59 to the range end.
                        TimeSpan fullResolution = this.PrimaryInterval.NormalSpan;
						TimeSpan ceilingResolutionSeconds = fullResolution.Subtract( TimeSpan.FromSeconds( 1 ) );
                        DateTime startDate            = isFirst 
                            ? dateTimeRange.StartDateTime 
                            : dateTimeRange.EndDateTime.Subtract( ceilingResolutionSeconds );
                        DateTime endDate              = isFirst 
                            ? dateTimeRange.StartDateTime.Add( ceilingResolutionSeconds ) 
                            : dateTimeRange.EndDateTime;
                        success = this.ScrollManager.EnsureDateTimeVisibleHelper(isFirst ? startDate : endDate, isFirst, true, uiAction);

						if ( success )
						{
							// The new slot belongs to the active owner and replaces the selection
							// only if the scroll succeeded.
							TimeSlotDescriptor slot = new TimeSlotDescriptor( this, this.ActiveOwner, startDate, endDate );
							success = this.SelectionManager.Select( slot, uiAction );
						}
						break;
					}
				case UltraTimelineViewAction.SelectDateTimeRangeNext:
				case UltraTimelineViewAction.SelectDateTimeRangePrevious:
					{
                        // Moves from the active slot if there is one, otherwise from the pivot.
                        // With no slot at all, nothing happens.
                        TimeSlotDescriptor selectedTimeSlot = this.SelectionManager.ActiveTimeSlot != null ? this.SelectionManager.ActiveTimeSlot : this.SelectionManager.PivotTimeSlot;

                        if ( selectedTimeSlot != null )
						{
                            bool nextIsBackward  = actionCode == UltraTimelineViewAction.SelectDateTimeRangePrevious;
                            // The new slot starts one primary interval away from the current
                            // slot's start. Its end is that start plus the first span that Floor
                            // returns.
                            DateTime nextTime    = this.PrimaryInterval.GetNextDate( selectedTimeSlot.StartTime, !nextIsBackward );

                            TimeSpan floorSeconds;
                            TimeSpan ceilSeconds;
                            this.PrimaryInterval.Floor( nextTime, out floorSeconds, out ceilSeconds );
                            DateTime ceilDateTime = nextTime.Add( floorSeconds );

                            // Backward moves scroll the new start into view. Forward moves scroll
                            // the new end into view, so the whole slot shows up at the leading
                            // edge.
                            success = this.ScrollManager.EnsureDateTimeVisibleHelper(
								nextIsBackward ? nextTime  :  ceilDateTime,
								false,
								true,
								uiAction );

							if ( success )
							{
								TimeSlotDescriptor slot = new TimeSlotDescriptor( this, this.ActiveOwner, nextTime, ceilDateTime );
								success = this.SelectionManager.Select( slot, uiAction );
							}
						}
						break;
					}
				case UltraTimelineViewAction.SelectDateTimeRangeNextFromActivity:
				case UltraTimelineViewAction.SelectDateTimeRangePreviousFromActivity:
					{
						// Appointments take priority: holidays are used only when no appointment
						// is selected. The return value of SelectNextPreviousTimeSlot is not
						// stored, so success here reflects the earlier edit-mode exit.
						SelectedActivitiesCollectionBase selectedActivities = this.CalendarInfo.SelectedAppointments.Count > 0 ?
							(SelectedActivitiesCollectionBase)this.CalendarInfo.SelectedAppointments :
							(SelectedActivitiesCollectionBase)this.CalendarInfo.SelectedHolidays;

                        bool nextIsBackward = actionCode == UltraTimelineViewAction.SelectDateTimeRangePreviousFromActivity;
                        this.SelectNextPreviousTimeSlot(selectedActivities, nextIsBackward, uiAction);

						break;
                    }
                case UltraTimelineViewAction.ExtendSelectedDateTimeRangeForward:
                case UltraTimelineViewAction.ExtendSelectedDateTimeRangeBackward:
                    {
						// Extending requires both a pivot and an active slot. The new slot is
						// computed from the active slot's start in the same way as the
						// next/previous case, but SelectRange grows the selection from the pivot
						// instead of replacing it.
						TimeSlotDescriptor originTimeSlot = this.SelectionManager.PivotTimeSlot;
						TimeSlotDescriptor activeTimeSlot = this.SelectionManager.ActiveTimeSlot;

						if ( originTimeSlot != null && activeTimeSlot != null )
						{
							bool nextIsBackward = actionCode == UltraTimelineViewAction.ExtendSelectedDateTimeRangeBackward;
							DateTime currentTime = activeTimeSlot.StartTime;
                            TimeSpan floorSeconds = TimeSpan.Zero;
                            TimeSpan ceilSeconds  = TimeSpan.Zero;
                            DateTime nextTime = this.PrimaryInterval.GetNextDate(currentTime, !nextIsBackward );
                            this.PrimaryInterval.Floor(nextTime, out floorSeconds, out ceilSeconds);
                            DateTime ceilDateTime = nextTime.Add( floorSeconds );

							success = this.ScrollManager.EnsureDateTimeVisibleHelper(
								nextIsBackward ? nextTime :  ceilDateTime,
								false,
								true,
								uiAction);

							if ( success )
							{
								TimeSlotDescriptor slot = new TimeSlotDescriptor( this, this.ActiveOwner, nextTime, ceilDateTime );
								// The result of SelectRange is not assigned, so success reports
								// only whether the scroll succeeded.
								this.SelectionManager.SelectRange( slot, uiAction );
							}
						}
						break;
					}

                case UltraTimelineViewAction.ClearSelectedDateTimeRange:
                {
                    // When no range is selected there is nothing to clear, and the action counts
                    // as done.
                    if (this.selectedDateTimeRange != null)
                    {
						success = this.SelectDateTimeRangeHelper( null, DateTime.MinValue, DateTime.MinValue, uiAction, true );
                    }
                    else
                        success = true;
                    break;
                }
                case UltraTimelineViewAction.AutoCreateAppointment:
                    {
                        if (this.selectedDateTimeRange != null)
                        {
                            // When owners are shown in separate rows, the new appointment goes to
                            // the active owner, and the action is skipped if there is none.
                            // Otherwise the owner stays null.
                            bool separateOwnerRows = this.OwnerGroupingStyleResolved == TimelineViewOwnerGroupingStyle.Separate;
                            Owner owner = separateOwnerRows ? this.ActiveOwner : null;

                            if (separateOwnerRows == false || null != owner)
                            {
                                DateTime start = this.selectedDateTimeRange.StartDateTime;
                                // The end is passed through ActivityBase.Ceiling before the
                                // appointment is built. The start is used as selected.
                                DateTime end = ActivityBase.Ceiling(this.selectedDateTimeRange.EndDateTime);

                                TimeScaleResolution fullResolution = this.PrimaryInterval.TimeScaleResolution;

                                Appointment newAppointment = new Appointment(start, end);

                                newAppointment.Owner = owner;

                                // Make the 'Subject' empty
                                newAppointment.Subject = string.Empty;

                                // Add it to the CalendarInfo's 'Appointments' collection
                                newAppointment = ci.Appointments.Add( newAppointment );

                                // If the appointment wasn't added to the appointments collection, don't proceed
                                if (null == newAppointment)
                                    break;

                                // Setting Selected and then reading it back detects appointments
                                // that refuse selection. Only a selected appointment moves on to
                                // edit mode.
                                newAppointment.Selected = true;

                                // If the appointment cannot be selected (i.e. it has been locked) 
                                // don't proceed
                                if (!newAppointment.Selected)
                                {
                                    success = false;
                                    break;
                                }

                                // The time range is cleared before edit mode, so only the new
                                // appointment remains selected. Its editor then opens with the
                                // auto-create flag set.
                                this.ClearSelectedDateTimeRange(false, uiAction);

                                success = this.EnterEditModeHelper(newAppointment, true, uiAction);
                            }
                            break;
                        }

                        break;
                    }
                    case UltraTimelineViewAction.LaunchAppointmentDialog:
                    {
                        // Only display the dialog if 1 appointment is selected
                        Appointment newAppointment = ci.SelectedAppointments.Count == 1
                            ? ci.SelectedAppointments[0]
                            : null;

                        if (null == newAppointment)
                        {
                            success = false;
                            break;
                        }

                        ci.DisplayAppointmentDialog(newAppointment);

                        success = newAppointment.apptDialog != null;
                        break;
                    }
                case UltraTimelineViewAction.EnterEditMode:
                {
                    // Edit mode needs exactly one selected appointment, and it must not be locked.
                    // BeginAppointmentEdit relies on this case.
                    Appointment newAppointment = ci.SelectedAppointments.Count == 1
                        ? ci.SelectedAppointments[0]
                        : null;

                    if (null != newAppointment && !newAppointment.LockedResolved)
                    {
                        success = this.EnterEditModeHelper(newAppointment, false, uiAction);
                    }

                    break;
                }
                case UltraTimelineViewAction.ExitEditModeSave:
                case UltraTimelineViewAction.ExitEditModeCancel:
                {
                    bool applyChanges = actionCode == UltraTimelineViewAction.ExitEditModeSave;
                    // The editor is closed only when the activity being edited is an Appointment.
                    // With no active editor, success keeps its false start value, because these
                    // actions skip the earlier exit.
                    if (this.EmbeddableEditorManager.EditModeActivity is Appointment )
                    {
                            success = this.EmbeddableEditorManager.ExitEditMode( false , applyChanges);
                    }
                    break;
                }
                case UltraTimelineViewAction.DeleteSelectedAppointments:
                {
                    // The field is checked directly, so a manager that was never created counts as
                    // not editing. Deletion stops if the editor cannot be closed.
                    if (null != this.embeddableEditorManager && this.embeddableEditorManager.IsInEditMode())
                        success = this.embeddableEditorManager.ExitEditMode(false, true);
                    else
                        success = true;

                    if (!success)
                        break;

                    SelectedAppointmentsCollection appts = this.CalendarInfo.SelectedAppointments;
                    bool atLeastOneNonRecurring = false;

                    List<Appointment> apptsToDelete = new List<Appointment>( appts.Count );

                    // Locked appointments are left out of the delete list. The deleting event's
                    // arguments still receive the full selected collection, along with whether any
                    // unlocked, non-recurring appointment is among them.
                    foreach ( Appointment appt in appts )
                    {
						// Do not delete "Locked" Appointments
						if (appt.LockedResolved)
							continue;
						
                        if (appt.RecurringAppointmentRoot == null)
                            atLeastOneNonRecurring = true;

                        apptsToDelete.Add( appt );
                    }

                    SelectedAppointmentsDeletingEventArgs deletingArgs = new SelectedAppointmentsDeletingEventArgs(
                        appts, atLeastOneNonRecurring );

                    this.EventManager.FireEvent( TimelineViewEventIds.SelectedAppointmentsDeleting, deletingArgs );

                    // A canceled event returns false. When it is not canceled but the resolved
                    // message is empty, the block below is skipped, nothing is deleted and success
                    // stays true.
                    success = !deletingArgs.Cancel;

                    if ( !deletingArgs.Cancel && !string.IsNullOrEmpty( deletingArgs.MessageResolved ) )
                    {
						bool proceedWithDelete = true;
						// The Yes/No prompt appears only when DisplayPrompt is set. Otherwise the
						// delete goes ahead without asking.
						if (deletingArgs.DisplayPrompt)
							proceedWithDelete = (UltraMessageBoxManager.Show(deletingArgs.MessageResolved,
														SR.GetString("SelectedAppointmentsDeletingEventArgs_Default_Message_Caption"),
														MessageBoxButtons.YesNo,
														MessageBoxIcon.Exclamation)
														== DialogResult.Yes);

						if ( proceedWithDelete )
						{
							int totalDeletedCount = 0;
							foreach ( Appointment appt in apptsToDelete )
							{
								// Occurrences that have a recurring root are removed with
								// DeleteRecurringAppointment, and the others are removed from the
								// Appointments collection. Only removals that report success are
								// counted.
								bool deleted = false;
								// delete the recurring appointment if it belongs to one
								if ( appt.RecurringAppointmentRoot != null )
									deleted = this.CalendarInfo.DeleteRecurringAppointment( appt );
								else
									deleted = this.CalendarInfo.Appointments.Remove( appt );
								if ( deleted )
									totalDeletedCount++;
							}

							// The deleted event fires if at least one appointment was removed.
							// Success, however, requires that every appointment in the delete list
							// was removed.
							if ( totalDeletedCount > 0 )
							{
								SelectedAppointmentsDeletedEventArgs deletedArgs =
									new SelectedAppointmentsDeletedEventArgs();

								this.EventManager.FireEvent( TimelineViewEventIds.SelectedAppointmentsDeleted,
									deletedArgs );
							}

							success = totalDeletedCount == apptsToDelete.Count;
						}
					}

                    break;
                }
                case UltraTimelineViewAction.SelectNextActivity:
                case UltraTimelineViewAction.SelectPreviousActivity:
				{
					bool isNext = ( actionCode == UltraTimelineViewAction.SelectNextActivity );

					_TabNavigationCache tabNavigationCache = this.TabNavigationCache;

					SelectedAppointmentsCollection selectedAppointments = this.CalendarInfo.SelectedAppointments;
					// Tab-style navigation starts from the first selected appointment when moving
					// forward and from the last when moving back. With nothing selected it starts
					// from null.
					Appointment activityToStartWith = selectedAppointments.Count > 0 ? 
						isNext ? selectedAppointments[ 0 ] : selectedAppointments[ selectedAppointments.Count - 1 ] :
						null;
					
					// The cache is told to wrap around only when TabNavigationResolved is
					// NextActivity.
					bool rangeWrap = ( this.TabNavigationResolved == TabNavigation.NextActivity );

					success = tabNavigationCache.SelectNextOrPrevious( activityToStartWith, isNext, rangeWrap, uiAction );
					break;
				}
                case UltraTimelineViewAction.ScrollHorizontalForward:
                case UltraTimelineViewAction.ScrollHorizontalBackward:
                case UltraTimelineViewAction.ScrollForwardOneInterval:
                case UltraTimelineViewAction.ScrollBackwardOneInterval:
                    {
                        // The horizontal scroll actions and the one-interval actions share the
                        // same small-increment or small-decrement scroll. The scroll result is not
                        // checked, so these cases always report success.
                        bool next = actionCode == UltraTimelineViewAction.ScrollHorizontalForward || actionCode == UltraTimelineViewAction.ScrollForwardOneInterval;

						ScrollEventType st = next ? ScrollEventType.SmallIncrement : ScrollEventType.SmallDecrement;

                        this.ScrollManager.Scroll(Orientation.Horizontal, st, uiAction);

                        success = true;
                        break;
                    }
                case UltraTimelineViewAction.ScrollVerticalDown:
                case UltraTimelineViewAction.ScrollVerticalUp:
                    {
                        // The vertical scroll works the same way as the horizontal one: down is an
                        // increment, up is a decrement, and success is always true.
                        bool next = actionCode == UltraTimelineViewAction.ScrollVerticalDown;

						ScrollEventType st = next ? ScrollEventType.SmallIncrement : ScrollEventType.SmallDecrement;

                        this.ScrollManager.Scroll(Orientation.Vertical, st, uiAction);
                        
                        success = true;
                        break;
                    }
                default:
                    // Unknown action codes return false right away. They raise no performed
                    // notification and do not dirty the element tree.
                    return false;
            }

            // fire the KeyActionPerformed event if the action was performed
            if (success && uiAction == UIAction.KeyActionHandling)
            {
                // The post-action notification fires only for successful key-driven actions, never
                // for calls made with UIAction.Code.
                KeyActionPerformedEventArgs postEventArgs = new KeyActionPerformedEventArgs(uiAction, actionCode);
                notifier.FireEvent(TimelineViewUINotification.KeyActionPerformed, postEventArgs);
            }

            // If an action was performed it very well could have scrolled, so dirty
            // the element so it gets repositioned
            UIElement uiElement = this.UIElement;
            // Every handled action reaches this point, failed ones included, so the elements are
            // always rebuilt after a possible scroll.
            uiElement.DirtyChildElements(true);

            return success;
        }
        #endregion // PerformActionHelper

        #region EnterEditModeHelper
        /// <summary>
        /// Returns true only when the appointment could be scrolled into view and, if its editor
        /// element was found, edit mode is now active for it. If no editor element exists, the
        /// visibility result is returned unchanged.
        /// </summary>
        private bool EnterEditModeHelper( Appointment appointment, bool isAutoCreateAppointment, UIAction uiAction )
        {
            bool success = false;

            AppointmentUIElement apptUIElem = null;

            success = this.EnsureAppointmentVisible( appointment, out apptUIElem );

            if ( success )
            {
                // get the embeddable element from the element resolved from the appointment
                // and let the edit mode manager know about it.
                EmbeddableEditorBase editor = this.AppointmentEditorResolved;

                // The editor's embeddable element is looked up by type under the appointment's UI
                // element. The lookup is skipped when the visibility step produced no element.
                EmbeddableUIElementBase editorUIElement = apptUIElem != null
                    ? apptUIElem.GetDescendant(
                        editor.GetEmbeddableElementType()) as EmbeddableUIElementBase
                    : null;

                if ( editorUIElement != null )
                {
                    // Edit mode is always entered as KeyActionHandling, whatever uiAction this
                    // helper received. Success is then checked against the appointment itself
                    // rather than taken from the call.
                    this.embeddableEditorManager.EnterEditMode(
                        appointment,
                        editorUIElement,
                        true,
                        UIAction.KeyActionHandling,
                        isAutoCreateAppointment );

                    success = this.embeddableEditorManager.IsInEditMode( appointment );
                }
            }

            return success;
        }
        #endregion // EnterEditModeHelper

        #region PerformColumnAutoResize
        /// <summary>
        /// Automatically resizes the columns based on the settings of the ColumnAutoSizing property.
        /// </summary>
        /// <remarks>
        /// <para class="body">If <see cref="ColumnAutoSizing"/> is set to 'None' then the columns are resized as for 'PrimaryIntervalOnly'.</para>
        /// </remarks>
        public void PerformColumnAutoResize()
        {
            // None is treated as PrimaryIntervalOnly, so an explicit call always resizes
            // something.
            TimelineViewColumnAutoSizing autosizing = this.ColumnAutoSizing;

            if (autosizing == TimelineViewColumnAutoSizing.None)
                autosizing = TimelineViewColumnAutoSizing.PrimaryIntervalOnly;

            this.PerformColumnAutoResize(autosizing);
        }

        /// <summary>
        /// <see cref="PerformColumnAutoResize()"/>
        /// </summary>
        public void PerformColumnAutoResize(TimelineViewColumnAutoSizing columnAutoSizing)
        {
            // The first argument is passed as null and the action is tagged as a code call, not
            // user input.
            this.ColumnAutoSizingHelper(null, columnAutoSizing, UIAction.Code);
        }

        #endregion // PerformColumnAutoResize

        #region GetIEmbeddableEditorOwnerImplementation

        internal override IEmbeddableEditorOwner GetIEmbeddableEditorOwnerImplementation()
        {
            // The control implements IEmbeddableEditorOwner itself, so it returns itself as the
            // owner of embedded editors.
            return this;
        }

        #endregion // GetIEmbeddableEditorOwnerImplementation

        #region OnMouseDown

        protected override void OnMouseDown(MouseEventArgs e)
        {
            // The editor manager sees the click before the base class raises MouseDown. The check
            // skips this step when the manager has not been created.
            if (this.embeddableEditorManager != null)
                embeddableEditorManager.OnControlMouseDown(e);

            base.OnMouseDown(e);
        }

        #endregion // OnMouseDown

        #region AppointmentFromPoint
        /// <summary>
        /// Returns the object at the specified point
        /// </summary>
        /// <param name="point"></param>
        public Appointment AppointmentFromPoint( Point point )
        {
            UIElement mainElement = this.UIElement;

            // Hit-tests the main element, which returns null when the control has no UI element or
            // when nothing lies under the point.
            UIElement elem = mainElement != null ? mainElement.ElementFromPoint( point ) : null;

            // The Appointment is taken from the hit element's context. A hit on anything without
            // an appointment context yields null.
            return elem == null
                ? null
                : elem.GetContext(typeof(Appointment)) as Appointment;
        }

        #endregion AppointmentFromPoint

        #region OnViewStyleChanged
        /// <summary>
        /// Invoked when the View Style changes.
        /// </summary>
        /// <param name="newValue"></param>
        protected internal override void OnViewStyleChanged( ViewStyle newValue )
        {
			base.OnViewStyleChanged( newValue );

			TimelineViewScrollManager manager = this.ScrollManager;

			// Only Office2007 maps to the Office2007 scroll bar style. Every other view style uses
			// the default style. The same style goes to both bars, and the elements are then
			// rebuilt.
			Infragistics.Win.UltraWinScrollBar.ScrollBarViewStyle viewStyle = ( newValue == ViewStyle.Office2007 ? Infragistics.Win.UltraWinScrollBar.ScrollBarViewStyle.Office2007 : Infragistics.Win.UltraWinScrollBar.ScrollBarViewStyle.Default );
			manager.HScrollBarInfo.ViewStyle = viewStyle;
			manager.VScrollBarInfo.ViewStyle = viewStyle;
			this.UIElement.DirtyChildElements( true );
        }
        #endregion // OnViewStyleChanged

        #region EnsureAppointmentVisible

        /// <summary>
        /// Ensures that the specified appointment is visible in the control
        /// </summary>
        /// <param name="appointment">The appointment to make visible</param>
        public bool EnsureAppointmentVisible(Appointment appointment)
        {
            AppointmentUIElement element = null;
            // Convenience overload that discards the resolved element.
            return this.EnsureAppointmentVisible(appointment, out element);
        }
        /// <summary>
        /// Ensures that the specified appointment is visible in the control
        /// </summary>
        /// <param name="appointment">The appointment to make visible</param>
        /// <param name="element">The element representing the appointment</param>
        public bool EnsureAppointmentVisible(Appointment appointment, out AppointmentUIElement element)
        {
            // A null appointment throws. Appointments that are not visible, or that the current
            // appointment-visibility setting hides, return false before any scrolling.
            if ( appointment == null )
                throw new ArgumentNullException( "appointment" );

            element = null;

			// If the appointment is not visible just return false
			if (!appointment.VisibleResolved)
				return false;

			TimelineViewAppointmentVisibility appointmentVisibility = this.AppointmentVisibilityResolved;

			switch ( appointmentVisibility )
			{
				case TimelineViewAppointmentVisibility.Hide:
					return false;
				case TimelineViewAppointmentVisibility.HideAllDayEvents:
					if ( appointment.AllDayEvent )
						return false;
					break;
			}

            Owner chosenListOrOwner = null;

            // With separate owner rows, the owner's row is scrolled into view first. Appointments
            // without an owner use the unassigned owner's row, but the area lookup below then runs
            // with a null context.
            if (this.OwnerGroupingStyleResolved == TimelineViewOwnerGroupingStyle.Separate)
            {
                Owner owner = appointment.Owner;
                if (owner == null)
                    owner = this.CalendarInfo.Owners.UnassignedOwner;
                else
                    chosenListOrOwner = owner;

                if (false == this.EnsureOwnerVisible(owner, false, true))
                    return false;
            }

            UIElement elem = this.UIElement;
            // The children are verified so the element tree reflects the owner scroll before the
            // activity area is searched.
            elem.VerifyChildElements(true);

            ActivityAreaUIElement areaElem = elem.GetDescendant(typeof(ActivityAreaUIElement), chosenListOrOwner) as ActivityAreaUIElement;

            ActivityUIElementBase apptElem = null;
            // Always runs as a code action, so the date scrolling is not recorded as a key action.
            bool b = this.EnsureActivityVisible(appointment, areaElem, UIAction.Code, out apptElem);

            element = apptElem as AppointmentUIElement;
            return b;
        }

        #endregion // EnsureAppointmentVisible

        #region EnsureHolidayVisible

        /// <summary>
        /// Ensures that the specified holiday is visible in the control
        /// </summary>
        /// <param name="holiday">The holiday to make visible</param>
        public bool EnsureHolidayVisible(Holiday holiday)
        {
            HolidayUIElement element = null;
            // Convenience overload that discards the resolved element.
            return this.EnsureHolidayVisible(holiday, out element);
        }
        /// <summary>
        /// Ensures that the specified holiday is visible in the control
        /// </summary>
        /// <param name="holiday">The holiday to make visible</param>
        /// <param name="element">The element representing the holiday</param>
        public bool EnsureHolidayVisible(Holiday holiday, out HolidayUIElement element)
        {
            if (holiday == null)
                throw new ArgumentNullException("holiday");

            element = null;

            // Hide returns false immediately. With ShowForUnassignedOwner and separate rows, the
            // unassigned owner must be visible and scrolled into view, because that is the row
            // where holidays appear.
            TimelineViewHolidayVisibility holidayVisibility = this.HolidayVisibility;

            if (holidayVisibility == TimelineViewHolidayVisibility.Hide)
                return false;

            if (holidayVisibility == TimelineViewHolidayVisibility.ShowForUnassignedOwner)
            {
                if (OwnerGroupingStyleResolved == TimelineViewOwnerGroupingStyle.Separate)
                {
                    Owner owner = this.CalendarInfo.Owners.UnassignedOwner;

                    // Return false if the owner isn't visible
                    if (!owner.Visible)
                        return false;

                    if (false == this.EnsureOwnerVisible(owner))
                        return false;
                }
            }

            // The activity area is looked up without an owner context, which takes the first
            // ActivityAreaUIElement under the main element.
            ActivityAreaUIElement holidayAreaElem = this.UIElement.GetDescendant(typeof(ActivityAreaUIElement)) as ActivityAreaUIElement;
            ActivityUIElementBase holidayElem = null;

            bool b = this.EnsureActivityVisible(holiday, holidayAreaElem, UIAction.Code, out holidayElem);

            element = holidayElem as HolidayUIElement;
            return b;
        }

        #endregion // EnsureHolidayVisible

        #region EnsureActivityVisible

        private bool EnsureActivityVisible(ActivityBase activity, ActivityAreaUIElement activityAreaElement, UIAction uiAction, out ActivityUIElementBase element)
        {
			// The public entry points always allow scrolling the activity's date into view.
			return this.EnsureActivityVisible( activity, activityAreaElement, true, uiAction, out element );
        }

        internal bool EnsureActivityVisible(ActivityBase activity, ActivityAreaUIElement activityAreaElement, bool scrollDateIntoView, UIAction uiAction, out ActivityUIElementBase element)
        {
            if (activity == null)
                throw new ArgumentNullException("activity");

			// Owner rows matter only with separate grouping. Otherwise activities share one area,
			// and the lookups use a null owner.
			bool chooseOwner = this.OwnerGroupingStyleResolved == TimelineViewOwnerGroupingStyle.Separate;

            element = null;

            // A missing area is looked up by the activity's own owner. If none is found, the
            // activity cannot be shown and false is returned.
            if ( activityAreaElement == null )
            {
                // Find the activity area element
                UIElement uiElem = this.UIElement;

                Owner owner = chooseOwner ? activity.Owner : null;

                activityAreaElement = uiElem.GetDescendant(typeof(TimelineView.ActivityAreaUIElement), owner) as ActivityAreaUIElement;
            }

            if (activityAreaElement == null)
                return false;

            // Get the activity element from the activity area, it may already be there
            Type activityElementType = activity is Appointment
                ? typeof(AppointmentUIElement)
                : typeof(HolidayUIElement);

            // If an element for the activity already exists in the area, it is already laid out on
            // screen, and no scrolling is needed.
            ActivityUIElementBase activityElem = activityAreaElement.GetDescendant(activityElementType ,activity) as ActivityUIElementBase;
            
            if (activityElem != null)
            {
                element = activityElem;
                return true;
            }

			// The activity's start is scrolled into range, and the column position cache is
			// cleared so the layout below uses the new columns. If that scroll fails, false is
			// returned.
			if ( scrollDateIntoView )
			{
				// Ensure that if the activity is not visible, we scroll the data area such that
				// the activity is visible
				if ( !this.ScrollManager.EnsureDateTimeVisibleHelper( activity.Start, true, true, uiAction ) )
					return false;

				this.ScrollManager.ClearColumnPositionCache();
			}
            // We've ensured that the activity's start is within visible
            // date time range. Now we can calculate where the element will be
            // with respect to the top
            //
            Rectangle bounds = activityAreaElement.RectInsideBorders;

			TimelineViewScrollManager scrollManager = this.ScrollManager;
			Owner ownerForActivity = chooseOwner ? activity.Owner : null;

            DateTime start = DateTime.MinValue;
            DateTime end   = DateTime.MinValue;
            this.ScrollManager.GetVisibleDateTimeRange( out start, out end );

            // The activities for this owner in the visible date range are collected and laid out
            // with the same settings the area uses, to work out which overlap row the target lands
            // in.
            List<ActivityBase> activities = ActivityPositioningCalculator.GetActivities(
                this, ownerForActivity, start, end,
                this.AppointmentVisibilityResolved, this.HolidayVisibility,
                this.MinimumActivityDurationResolved );

            Dictionary<ActivityBase, ActivityPositioningCalculator.ActivityPositioningHelper> activityMap = null;
            bool allActivitiesFit;
            int columnRowCount = 0;
            int overlapLevelCount = 0;
            int longestListInRows = 0;

            if ( !ActivityPositioningCalculator.CalculateLayout( this, activities, bounds,
                ref longestListInRows, true,
                out allActivitiesFit, out activityMap, out columnRowCount, out overlapLevelCount ) )
				return false;

            ActivityPositioningCalculator.ActivityPositioningHelper pos;
            // An activity missing from the layout map leaves element null, so the method returns
            // false.
            if ( activityMap.TryGetValue( activity, out pos ) )
            {
				// Negative row indexes become 0. Positive ones are capped at the number of
				// scrollable rows. For example, with 10 rows and 3 overlap levels, a row index of
				// 9 is capped at 7.
				int rowIndex = Math.Max( pos.RowIndex, 0 );

				if ( rowIndex > 0 )
				{
					int totalRows = columnRowCount;

					int scrollableRowCount = totalRows - overlapLevelCount;

					rowIndex = Math.Min( rowIndex, scrollableRowCount );
				}
                // Calculate and set the scroll position
                //
                scrollManager.SetOwnerActivityScrollPosition(ownerForActivity, rowIndex, false); 

                // Refetch the element
                //
                UIElement elem = this.UIElement;

				// dirty the child elements so they all resize and recalc scroll positions
				elem.DirtyChildElements( false );

                elem.VerifyChildElements();

				// redraw the control
				this.Refresh();

                element = activityAreaElement.GetDescendant(activityElementType ,activity) as ActivityUIElementBase;
            }

            return element != null;
        }

        #endregion // EnsureActivityVisible

        #region BeginAppointmentEdit

        /// <summary>
        /// Initiates editing for the specified appointment without displaying the appointment dialog.
        /// </summary>
        /// <param name="appointment"></param>
        /// <remarks>
        /// <p class="body">This method initiates editing for the specified appointment as if the user has double-clicked the appointment and entered edit mode. The appointment is made visible and is activated as the currently selected appointment.</p>
        /// </remarks>
        public bool BeginAppointmentEdit(Appointment appointment)
        {
            // The appointment must not be null and must belong to this control's CalendarInfo.
            // Otherwise an exception is thrown that names the appointment's subject.
            if (appointment == null)
                throw new ArgumentNullException("appointment");

            // the appointment must belong to this control's CalendarInfo
            if (appointment.CalendarInfo == null ||
                appointment.CalendarInfo != this.CalendarInfo)
                throw new Exception(Infragistics.Shared.SR.GetString("UltraTimelineView_Exception_BeginAppointmentEdit", appointment.Subject));

            bool success = false;
            
            // The EnterEditMode action below works only when exactly one appointment is selected
            // and it is not locked. If this selection fails, the method returns false.
            success = this.SelectionManager.Select(appointment, true, UIAction.Code);

            if (!success)
                return success;

            // The editor manager is told about the appointment before edit mode is requested.
            this.EmbeddableEditorManager.SetLastSelectedAppointment(appointment);

            // Goes through PerformActionHelper with UIAction.Code, so no key-action notifications
            // fire. Any open editor is closed and its changes applied first.
            success = this.PerformActionHelper(UltraTimelineViewAction.EnterEditMode, false, false, UIAction.Code);

            return success;
        }
        #endregion BeginAppointmentEdit

        #region DateTimeFromPoint
        /// <summary>
        /// Returns the date time associated with the specified point if available.
        /// </summary>
        /// <param name="point"></param>
        /// <param name="timeSlotElement"></param>
        public DateTime? DateTimeFromPoint(
            Point point,
            out TimeSlotUIElement timeSlotElement)
        {
            // Delegates to the fuller overload and discards the column header element it reports.
            ColumnHeaderUIElement headerElement = null;
            return this.DateTimeFromPoint( point, out headerElement, out timeSlotElement );
        }
        #endregion DateTimeFromPoint
        #endregion // Methods

    }
}
