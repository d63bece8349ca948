/*
 * Turns each click on a desktop calendar toolbar tool into an action or a settings change. The
 * handler runs on the UI thread, skips everything unless local processing is allowed, hides any
 * tooltip, and then switches on the clicked tool's key. Command keys hand off to the main form, to
 * this form's helpers or to the form's events. View-setting keys write a ProgramSettings value
 * first and then apply it to the day, week or month view form, either by setting a control
 * property or by calling a refresh method. Any exception thrown along the way is shown through
 * ErrorHandler rather than escaping the event.
 */
namespace Pribedex.Applications.Selmezo
{
	#region Using Directives

	using System;
	using System.Windows.Forms;

	using System.Drawing;

	using Infragistics.Win;
	using Infragistics.Win.UltraWinSchedule;
	using Infragistics.Win.UltraWinToolbars;
	using Infragistics.Shared;
	using Infragistics.Win.UltraWinStatusBar;

	#endregion

	public partial class FormDesktopCalendar : FormBorderlessBase
	{



		#region Event Handlers



		/// <summary>
		/// The handler has no await, so it runs synchronously. When the thread check fails, it
		/// queues itself again through BeginInvoke and returns, so none of the tool logic runs on
		/// the first pass.
		/// </summary>
		private async void ultraToolbarsManager_ToolClick(object sender, ToolClickEventArgs e)
		{
			// Every branch, including parsing tool keys, view updates and main-form calls, is
			// inside this try, so a failure in one tool shows an error and the toolbar stays
			// usable.
			try
			{
				// If the toolbars manager code runs on another thread,
				// put the call back on the form's main UI thread.
				if(Utilities.MainForm.InvokeRequired)
				{
					// BeginInvoke posts the same sender and arguments to this form's message
					// queue. The second call then finds InvokeRequired false and takes the else
					// branch.
					BeginInvoke(new ultraToolbarsManager_ToolClickDelegate(ultraToolbarsManager_ToolClick), new object[] {sender, e});
				}
				else
				{
					// While this flag is false, no tool does anything: the tooltip is not hidden
					// and no setting is written.
					if(FormMain.AllowLocalProcessing)
					{
						// Normally, we let a control handle hiding when the mouse is over it.
						// You get this event when the mouse hovers over a rich tooltip, so
						// you won't get the control's MouseHover event.
						HideTooltip();

						// The keys are matched as exact, case-sensitive strings or constants, so
						// renaming a tool key in the designer without changing it here makes that
						// tool fall through and do nothing.
						switch(e.Tool.Key)
						{
							case "Show Tooltips":
					
								// The setting is written only when a main form exists, and then it
								// is pushed straight to the main form. The state button's own
								// Checked value is the source of truth.
								if(m_mainForm != null)
								{
									// The cast assumes this key belongs to a StateButtonTool. Any
									// other tool type throws InvalidCastException, which the outer
									// catch reports.
									ProgramSettings.ShowCalendarViewTooltips = ((StateButtonTool) e.Tool).Checked;
									m_mainForm.EnableTooltips = ProgramSettings.ShowCalendarViewTooltips;
								}
								break;

							case "Search":
								m_mainForm.Search();
								break;

							// The two locals are declared here so both branches below can use
							// them. Checking the button switches the borderless window to a
							// sizable frame, and unchecking switches it back. Each branch shifts
							// Location so the client area stays where it is on screen.
							case "Move/Resize":
                                int borderWidth;
                                int titleHeight;

                                // Checked is read after the click, so true means the user has just
                                // turned move/resize mode on.
                                if (m_moveResizeEventTool.Checked)
								{
									// A maximized window is restored first. Otherwise the sizable
									// frame would be added around a maximized window.
									if(ProgramSettings.DesktopCalendarMaximized)
										// Turn off Maximized
										ProcessMaximizeRestoreButton();

									// Make the appliction resizable. This is important because
									// without it, even though the user can reposition the window
									// any way they want, the application would not let them
									// resize it if they needed to.

                                    try { FormBorderStyle = FormBorderStyle.Sizable; }
									catch {}

                                    // Formulas use to calculate width of border and title height obtained
                                    // from http://www.codeproject.com/KB/cs/AeroBorders.aspx

                                    borderWidth = (Width - ClientSize.Width) / 2;
                                    // Here the frame is already sizable, so the sizes include it.
                                    // Example: Width 820 and ClientSize.Width 800 give borderWidth
                                    // 10; Height 640 and ClientSize.Height 600 give titleHeight
                                    // 640 - 10 - 600 = 30.
                                    titleHeight = Height - borderWidth - ClientSize.Height;
                                    // Moving the window 10 left and 30 up in that example puts the
                                    // new frame around the content, leaving the content where it
                                    // was before.
                                    Location = new Point(Left - borderWidth, Top - titleHeight);

                                    // Hide Restore tool
                                    ultraToolbarsManager.Tools["MaxRestore"].SharedProps.Visible = false;
								}
								else
								{
                                    // Formulas use to calculate width of border and title height obtained
                                    // from http://www.codeproject.com/KB/cs/AeroBorders.aspx

                                    borderWidth = (Width - ClientSize.Width) / 2;
                                    // In this branch the sizes are measured while the sizable
                                    // frame is still present, before FormBorderStyle is set to
                                    // None below. Reversing that order would give zero for both
                                    // values and no shift.
                                    titleHeight = Height - borderWidth - ClientSize.Height;
                                    // This undoes the earlier offset by moving right and down by
                                    // the frame thickness, so the content stays put once the frame
                                    // is removed.
                                    Location = new Point(Left + borderWidth, Top + titleHeight);

                                    // Show Restore tool
                                    ultraToolbarsManager.Tools["MaxRestore"].SharedProps.Visible = true;

									// Make the window non-resizable,
									// to give it an embedded appearance.
                                    try { FormBorderStyle = FormBorderStyle.None; }
									catch	{}
								}
								break;

							case "Select Appearance Theme":
								SelectTheme();
								break;
						
							// ShowMainWindow, SwitchToMiniMode and HideDesktopCalendar are raised
							// only when they have at least one subscriber. With none, these tools
							// do nothing.
							case "SelmeZo":
								if(ShowMainWindow != null)
									ShowMainWindow(this, null);
								break;

							case "Today":
								// DateTime.Now is local time, so "today" follows the machine's
								// time zone.
								GoToDate(DateTime.Now);
								break;

							case "Go To Date":
								GoToDate();
								break;

							case "New Event":
								CreateNewEvent();
								break;

							case "Print":
								m_mainForm.ShowPrintSettingsDialog(false, false);
								break;

							case "Contacts":
								m_mainForm.ShowContactsEditor();
								break;

							case "Delete":
								// With an empty selection the delete request is never sent to the
								// main form.
								if(m_calendarInfo.SelectedAppointments.Count > 0)
									m_mainForm.DeleteSelectedAppointments();
								break;

							case "Undo":
								m_mainForm.Undo();
								break;
						
							case "Open":	// Edit
								// Editing needs exactly one selected appointment. With zero or
								// several selected, the click is ignored.
								if(m_calendarInfo.SelectedAppointments.Count == 1)
								{            
									// The tooltip form is hidden at once before the appointment
									// opens, in addition to the HideTooltip call made earlier.
									if(m_formTooltip != null)
										m_formTooltip.HideNow();

									// The first selected appointment is passed with true and an
									// empty string. Their meaning is defined by OpenEvent.
									m_mainForm.OpenEvent(m_calendarInfo.SelectedAppointments[0], true, "");
								}
								break;

							case "Switch to Mini Calendar":
								if(SwitchToMiniMode != null)
									SwitchToMiniMode(this, null);
								break;

							case "MaxRestore":
								ProcessMaximizeRestoreButton();
								break;

							case "Hide":
								if(HideDesktopCalendar != null)
									HideDesktopCalendar(this, null);
								break;

							case "Help":
								Utilities.ShowHelp(this, "desktopcalendar.html");
								break;

							#region Day View Settings

							// All fourteen day-count keys share this code. The number of days
							// comes from the key text itself, not from a table.
							case KEY_VIEWDAYVIEWSETTINGSVISIBLEDAYS1:
							case KEY_VIEWDAYVIEWSETTINGSVISIBLEDAYS2:
							case KEY_VIEWDAYVIEWSETTINGSVISIBLEDAYS3:
							case KEY_VIEWDAYVIEWSETTINGSVISIBLEDAYS4:
							case KEY_VIEWDAYVIEWSETTINGSVISIBLEDAYS5:
							case KEY_VIEWDAYVIEWSETTINGSVISIBLEDAYS6:
							case KEY_VIEWDAYVIEWSETTINGSVISIBLEDAYS7:
							case KEY_VIEWDAYVIEWSETTINGSVISIBLEDAYS8:
							case KEY_VIEWDAYVIEWSETTINGSVISIBLEDAYS9:
							case KEY_VIEWDAYVIEWSETTINGSVISIBLEDAYS10:
							case KEY_VIEWDAYVIEWSETTINGSVISIBLEDAYS11:
							case KEY_VIEWDAYVIEWSETTINGSVISIBLEDAYS12:
							case KEY_VIEWDAYVIEWSETTINGSVISIBLEDAYS13:
							case KEY_VIEWDAYVIEWSETTINGSVISIBLEDAYS14:
								
								// Until the form is initialized, day-count clicks are ignored, so
								// neither the setting nor the selection changes.
								if(m_initialized == false)
									break;

								// The text before the first space is taken as the count. For
								// example, a key of "3 Days" would give "3". A key with no space
								// makes IndexOf return -1, so Substring throws and the outer catch
								// reports it.
								string idString = e.Tool.Key.Substring(0, e.Tool.Key.IndexOf(' '));
								// The initial 1 never survives, because TryParse always assigns id
								// and sets it to 0 when parsing fails.
								int id = 1;
								// The click is skipped when the text isn't a number, or when the
								// stored count and the visible day count both already equal id. If
								// only one of them differs, the change still goes through.
								if((int.TryParse(idString, out id) == false) ||
									((ProgramSettings.DesktopDayViewDayCount == id) && (m_formDayView.DayView.VisibleDays.Count == id)))
									break;

								ProgramSettings.DesktopDayViewDayCount = id;
							
								// The view is resized by changing the selected date range, so with
								// no selection, or with ProcessEvents false, only the setting
								// changes here.
								if(ProcessEvents && (m_calendarInfo.SelectedDateRanges.Count > 0))
								{
									// Only the first selected range is used. Its start stays fixed
									// and only the end moves.
									DateTime newStart = m_calendarInfo.SelectedDateRanges[0].StartDate;
									DateTime newEnd = m_calendarInfo.SelectedDateRanges[0].EndDate;
							
									// Example: a range from day 1 to day 3 gives TotalDays 2 and a
									// count of 3. If id were 5, the count doesn't match, so newEnd
									// becomes start plus 4 days, giving 5 days in all.
									if(Convert.ToInt32((newEnd - newStart).TotalDays) + 1 != id)	// +1 since EndDate is last moment of
										// range (ex., Sep 3 12:59 PM)
										newEnd = newStart.AddDays(id - 1);

									// The old ranges are cleared before the new one is added, so
									// exactly one range remains. The third argument to Add is the
									// library's own option.
									m_mainForm.CalendarInfo.SelectedDateRanges.Clear();
									m_mainForm.CalendarInfo.SelectedDateRanges.Add(newStart, newEnd, true);
								}
								break;

							// Each time-slot case follows the same three steps: store the interval
							// as display text, set the matching enum on the day view, then update
							// the zoom controls' enabled state for the new interval. The stored
							// text and the enum must be kept in step when a case is added.
							case KEY_VIEWDAYVIEWSETTINGSTIMESLOTLENGTH1:
								ProgramSettings.DesktopTimeSlotIntervalDayView = "1 Minute";
								m_formDayView.DayView.TimeSlotInterval = TimeSlotInterval.OneMinute;
								m_formDayView.UpdateZoomEnabled();
								break;
							case KEY_VIEWDAYVIEWSETTINGSTIMESLOTLENGTH2:
								ProgramSettings.DesktopTimeSlotIntervalDayView = "2 Minutes";
								m_formDayView.DayView.TimeSlotInterval = TimeSlotInterval.TwoMinutes;
								m_formDayView.UpdateZoomEnabled();
								break;
							case KEY_VIEWDAYVIEWSETTINGSTIMESLOTLENGTH3:
								ProgramSettings.DesktopTimeSlotIntervalDayView = "3 Minutes";
								m_formDayView.DayView.TimeSlotInterval = TimeSlotInterval.ThreeMinutes;
								m_formDayView.UpdateZoomEnabled();
								break;
							case KEY_VIEWDAYVIEWSETTINGSTIMESLOTLENGTH4:
								ProgramSettings.DesktopTimeSlotIntervalDayView = "4 Minutes";
								m_formDayView.DayView.TimeSlotInterval = TimeSlotInterval.FourMinutes;
								m_formDayView.UpdateZoomEnabled();
								break;
							case KEY_VIEWDAYVIEWSETTINGSTIMESLOTLENGTH5:
								ProgramSettings.DesktopTimeSlotIntervalDayView = "5 Minutes";
								m_formDayView.DayView.TimeSlotInterval = TimeSlotInterval.FiveMinutes;
								m_formDayView.UpdateZoomEnabled();
								break;
							case KEY_VIEWDAYVIEWSETTINGSTIMESLOTLENGTH6:
								ProgramSettings.DesktopTimeSlotIntervalDayView = "6 Minutes";
								m_formDayView.DayView.TimeSlotInterval = TimeSlotInterval.SixMinutes;
								m_formDayView.UpdateZoomEnabled();
								break;
							case KEY_VIEWDAYVIEWSETTINGSTIMESLOTLENGTH10:
								ProgramSettings.DesktopTimeSlotIntervalDayView = "10 Minutes";
								m_formDayView.DayView.TimeSlotInterval = TimeSlotInterval.TenMinutes;
								m_formDayView.UpdateZoomEnabled();
								break;
							case KEY_VIEWDAYVIEWSETTINGSTIMESLOTLENGTH12:
								ProgramSettings.DesktopTimeSlotIntervalDayView = "12 Minutes";
								m_formDayView.DayView.TimeSlotInterval = TimeSlotInterval.TwelveMinutes;
								m_formDayView.UpdateZoomEnabled();
								break;
							case KEY_VIEWDAYVIEWSETTINGSTIMESLOTLENGTH15:
								ProgramSettings.DesktopTimeSlotIntervalDayView = "15 Minutes";
								m_formDayView.DayView.TimeSlotInterval = TimeSlotInterval.FifteenMinutes;
								m_formDayView.UpdateZoomEnabled();
								break;
							case KEY_VIEWDAYVIEWSETTINGSTIMESLOTLENGTH20:
								ProgramSettings.DesktopTimeSlotIntervalDayView = "20 Minutes";
								m_formDayView.DayView.TimeSlotInterval = TimeSlotInterval.TwentyMinutes;
								m_formDayView.UpdateZoomEnabled();
								break;
							case KEY_VIEWDAYVIEWSETTINGSTIMESLOTLENGTH30:
								ProgramSettings.DesktopTimeSlotIntervalDayView = "30 Minutes";
								m_formDayView.DayView.TimeSlotInterval = TimeSlotInterval.ThirtyMinutes;
								m_formDayView.UpdateZoomEnabled();
								break;
							case KEY_VIEWDAYVIEWSETTINGSTIMESLOTLENGTH60:
								ProgramSettings.DesktopTimeSlotIntervalDayView = "60 Minutes";
								m_formDayView.DayView.TimeSlotInterval = TimeSlotInterval.SixtyMinutes;
								m_formDayView.UpdateZoomEnabled();
								break;
							// These three keys share one handler that reads all three state
							// buttons together. One click can change which of them is checked, so
							// no single key decides the result.
							case KEY_VIEWDAYVIEWSETTINGSCOMBINECALENDARS:
							case KEY_VIEWDAYVIEWSETTINGSGROUPBYDATE:
							case KEY_VIEWDAYVIEWSETTINGSGROUPBYCALENDAR:
												
								ProgramSettings.DesktopSingleOverlayInDayView = m_toolViewDayViewSettingsOverlayModeEnabled.Checked;
								ProgramSettings.DesktopDayViewGroupByDate = m_toolViewDayViewSettingsOverlayModeDisabledGroupByDate.Checked;
								ProgramSettings.DesktopDayViewGroupByCalendar = m_toolViewDayViewSettingsOverlayModeDisabledGroupByCalendar.Checked;

								// Precedence: single overlay means no grouping; otherwise
								// group-by-date means owners within each date. Any other case,
								// even with group-by-calendar unchecked, falls to dates within
								// each owner.
								if(ProgramSettings.DesktopSingleOverlayInDayView == true)
									m_formDayView.DayView.GroupingStyle = DayViewGroupingStyle.NoGrouping;
								else if(ProgramSettings.DesktopDayViewGroupByDate == true)
									m_formDayView.DayView.GroupingStyle = DayViewGroupingStyle.OwnerWithinDate;
								else
									m_formDayView.DayView.GroupingStyle = DayViewGroupingStyle.DateWithinOwner;
								break;
							// Changing ShowTimes needs no layout change. Marking the child UI
							// elements dirty makes them redraw and apply the new setting.
							case KEY_VIEWDAYVIEWSETTINGSSHOWTIMES:
								ProgramSettings.DesktopDayViewShowTimes = m_toolViewDayViewSettingsShowTimes.Checked;
								m_formDayView.DayView.UIElement.DirtyChildElements(true);
								break;
							case KEY_VIEWDAYVIEWSETTINGSSHOWDESCRIPTIONS:
								ProgramSettings.DesktopDayViewShowDescription = m_toolViewDayViewSettingsShowDescription.Checked;
								m_formDayView.DayView.UIElement.DirtyChildElements(true);
								break;
							#endregion

							#region Week View Settings

							// Column mode shows the seven options that only apply when days are
							// laid out as columns. Grid mode below hides the same seven tools.
							case KEY_VIEWWEEKVIEWSETTINGSSHOWDAYSINCOLUMNS:
								ProgramSettings.DesktopWeekViewShowDaysInColumns = true;

								m_toolViewWeekViewSettingsEntireWeek.SharedProps.Visible = true;
								m_toolViewWeekViewSettingsOverlayModeEnabled.SharedProps.Visible = true;
								m_toolViewWeekViewSettingsOverlayModeDisabledGroupByDate.SharedProps.Visible = true;
								m_toolViewWeekViewSettingsOverlayModeDisabledGroupByCalendar.SharedProps.Visible = true;
								m_toolViewWeekViewSettingsTimeSlotLength.SharedProps.Visible = true;
								m_toolViewWeekViewSettingsWeekdays.SharedProps.Visible = true;
								m_toolViewWeekViewSettingsWorkDays.SharedProps.Visible = true;

								// Both layout cases store the setting and set tool visibility
								// before the refresh, so the refreshed view and its menu match.
								RefreshWeekView();
								break;
							case KEY_VIEWWEEKVIEWSETTINGSSHOWDAYSINGRID:
								ProgramSettings.DesktopWeekViewShowDaysInColumns = false;

								m_toolViewWeekViewSettingsEntireWeek.SharedProps.Visible = false;
								m_toolViewWeekViewSettingsOverlayModeEnabled.SharedProps.Visible = false;
								m_toolViewWeekViewSettingsOverlayModeDisabledGroupByDate.SharedProps.Visible = false;
								m_toolViewWeekViewSettingsOverlayModeDisabledGroupByCalendar.SharedProps.Visible = false;
								m_toolViewWeekViewSettingsTimeSlotLength.SharedProps.Visible = false;
								m_toolViewWeekViewSettingsWeekdays.SharedProps.Visible = false;
								m_toolViewWeekViewSettingsWorkDays.SharedProps.Visible = false;

								RefreshWeekView();
								break;
							// Entire week, weekdays and work days are encoded by two flags: (true,
							// false), (false, false) and (false, true). Both flags are written in
							// each case, so no leftover combination stays set.
							case KEY_VIEWWEEKVIEWSETTINGSENTIREWEEK:
								ProgramSettings.DesktopWeekViewEntire = true;
								ProgramSettings.DesktopWeekViewWorkDays = false;
								RefreshWeekView();

								// After the refresh the view jumps to the week containing the
								// active day, so the chosen span is shown right away. With no
								// active day the view is left where it is.
								if(m_calendarInfo.ActiveDay != null)
									m_formWeekView.ShowWeek(m_calendarInfo.ActiveDay.Date);
								break;
							case KEY_VIEWWEEKVIEWSETTINGSWEEKDAYS:
								ProgramSettings.DesktopWeekViewEntire = false;
								ProgramSettings.DesktopWeekViewWorkDays = false;
								RefreshWeekView();

								if(m_calendarInfo.ActiveDay != null)
									m_formWeekView.ShowWeek(m_calendarInfo.ActiveDay.Date);
								break;
							case KEY_VIEWWEEKVIEWSETTINGSWORKDAYS:
								ProgramSettings.DesktopWeekViewEntire = false;
								ProgramSettings.DesktopWeekViewWorkDays = true;
								RefreshWeekView();

								if(m_calendarInfo.ActiveDay != null)
									m_formWeekView.ShowWeek(m_calendarInfo.ActiveDay.Date);
								break;
							// Unlike the day view, no TimeSlotInterval is set on a control here.
							// Only the stored text changes, then zoom state is updated and
							// RefreshWeekView is called.
							case KEY_VIEWWEEKVIEWSETTINGSTIMESLOTLENGTH1:
								ProgramSettings.DesktopTimeSlotIntervalWeekView = "1 Minute";
								m_formWeekView.UpdateZoomEnabled();
								RefreshWeekView();
								break;
							case KEY_VIEWWEEKVIEWSETTINGSTIMESLOTLENGTH2:
								ProgramSettings.DesktopTimeSlotIntervalWeekView = "2 Minutes";
								m_formWeekView.UpdateZoomEnabled();
								RefreshWeekView();
								break;
							case KEY_VIEWWEEKVIEWSETTINGSTIMESLOTLENGTH3:
								ProgramSettings.DesktopTimeSlotIntervalWeekView = "3 Minutes";
								m_formWeekView.UpdateZoomEnabled();
								RefreshWeekView();
								break;
							case KEY_VIEWWEEKVIEWSETTINGSTIMESLOTLENGTH4:
								ProgramSettings.DesktopTimeSlotIntervalWeekView = "4 Minutes";
								m_formWeekView.UpdateZoomEnabled();
								RefreshWeekView();
								break;
							case KEY_VIEWWEEKVIEWSETTINGSTIMESLOTLENGTH5:
								ProgramSettings.DesktopTimeSlotIntervalWeekView = "5 Minutes";
								m_formWeekView.UpdateZoomEnabled();
								RefreshWeekView();
								break;
							case KEY_VIEWWEEKVIEWSETTINGSTIMESLOTLENGTH6:
								ProgramSettings.DesktopTimeSlotIntervalWeekView = "6 Minutes";
								m_formWeekView.UpdateZoomEnabled();
								RefreshWeekView();
								break;
							case KEY_VIEWWEEKVIEWSETTINGSTIMESLOTLENGTH10:
								ProgramSettings.DesktopTimeSlotIntervalWeekView = "10 Minutes";
								m_formWeekView.UpdateZoomEnabled();
								RefreshWeekView();
								break;
							case KEY_VIEWWEEKVIEWSETTINGSTIMESLOTLENGTH12:
								ProgramSettings.DesktopTimeSlotIntervalWeekView = "12 Minutes";
								m_formWeekView.UpdateZoomEnabled();
								RefreshWeekView();
								break;
							case KEY_VIEWWEEKVIEWSETTINGSTIMESLOTLENGTH15:
								ProgramSettings.DesktopTimeSlotIntervalWeekView = "15 Minutes";
								m_formWeekView.UpdateZoomEnabled();
								RefreshWeekView();
								break;
							case KEY_VIEWWEEKVIEWSETTINGSTIMESLOTLENGTH20:
								ProgramSettings.DesktopTimeSlotIntervalWeekView = "20 Minutes";
								m_formWeekView.UpdateZoomEnabled();
								RefreshWeekView();
								break;
							case KEY_VIEWWEEKVIEWSETTINGSTIMESLOTLENGTH30:
								ProgramSettings.DesktopTimeSlotIntervalWeekView = "30 Minutes";
								m_formWeekView.UpdateZoomEnabled();
								RefreshWeekView();
								break;
							case KEY_VIEWWEEKVIEWSETTINGSTIMESLOTLENGTH60:
								ProgramSettings.DesktopTimeSlotIntervalWeekView = "60 Minutes";
								m_formWeekView.UpdateZoomEnabled();
								RefreshWeekView();
								break;
							// These cases use the same precedence as the day-view grouping,
							// applied to the column week view, followed by a full week refresh.
							case KEY_VIEWWEEKVIEWSETTINGSCOMBINECALENDARS:
							case KEY_VIEWWEEKVIEWSETTINGSGROUPBYDATE:
							case KEY_VIEWWEEKVIEWSETTINGSGROUPBYCALENDAR:
												
								ProgramSettings.DesktopSingleOverlayInWeekView = m_toolViewWeekViewSettingsOverlayModeEnabled.Checked;
								ProgramSettings.DesktopWeekViewGroupByDate = m_toolViewWeekViewSettingsOverlayModeDisabledGroupByDate.Checked;
								ProgramSettings.DesktopWeekViewGroupByCalendar = m_toolViewWeekViewSettingsOverlayModeDisabledGroupByCalendar.Checked;

								if(ProgramSettings.DesktopSingleOverlayInWeekView == true)
									m_formWeekView.WeekViewCols.GroupingStyle = DayViewGroupingStyle.NoGrouping;
								else if(ProgramSettings.DesktopWeekViewGroupByDate == true)
									m_formWeekView.WeekViewCols.GroupingStyle = DayViewGroupingStyle.OwnerWithinDate;
								else
									m_formWeekView.WeekViewCols.GroupingStyle = DayViewGroupingStyle.DateWithinOwner;

								RefreshWeekView();
								break;
							// As with the day view, show times and show descriptions only store
							// the flag and mark the column view's child elements for redraw.
							case KEY_VIEWWEEKVIEWSETTINGSSHOWTIMES:
								ProgramSettings.DesktopWeekViewShowTimes = m_toolViewWeekViewSettingsShowTimes.Checked;
								m_formWeekView.WeekViewCols.UIElement.DirtyChildElements(true);
								break;
							case KEY_VIEWWEEKVIEWSETTINGSSHOWDESCRIPTIONS:
								ProgramSettings.DesktopWeekViewShowDescription = m_toolViewWeekViewSettingsShowDescription.Checked;
								m_formWeekView.WeekViewCols.UIElement.DirtyChildElements(true);
								break;

							#endregion

							#region Month View Settings
							// Whole-month mode leaves DesktopMonthViewWeekCount untouched, so the
							// earlier week count returns if a fixed count is chosen again.
							case KEY_VIEWMONTHVIEWSETTINGSVISIBLEWEEKSWHOLEMONTH:
								ProgramSettings.DesktopMonthViewWholeMonth = true;
								RefreshMonthView();
								break;
							case KEY_VIEWMONTHVIEWSETTINGSVISIBLEWEEKS1:
							case KEY_VIEWMONTHVIEWSETTINGSVISIBLEWEEKS2:
							case KEY_VIEWMONTHVIEWSETTINGSVISIBLEWEEKS3:
							case KEY_VIEWMONTHVIEWSETTINGSVISIBLEWEEKS4:
							case KEY_VIEWMONTHVIEWSETTINGSVISIBLEWEEKS5:
							case KEY_VIEWMONTHVIEWSETTINGSVISIBLEWEEKS6:
							case KEY_VIEWMONTHVIEWSETTINGSVISIBLEWEEKS7:
							case KEY_VIEWMONTHVIEWSETTINGSVISIBLEWEEKS8:
							case KEY_VIEWMONTHVIEWSETTINGSVISIBLEWEEKS9:
							case KEY_VIEWMONTHVIEWSETTINGSVISIBLEWEEKS10:
							case KEY_VIEWMONTHVIEWSETTINGSVISIBLEWEEKS11:
							case KEY_VIEWMONTHVIEWSETTINGSVISIBLEWEEKS12:
							case KEY_VIEWMONTHVIEWSETTINGSVISIBLEWEEKS13:
							case KEY_VIEWMONTHVIEWSETTINGSVISIBLEWEEKS14:
							case KEY_VIEWMONTHVIEWSETTINGSVISIBLEWEEKS15:
							case KEY_VIEWMONTHVIEWSETTINGSVISIBLEWEEKS16:

								// As with the day count, the week count is read from the key text
								// before its first space, and a key with no space throws into the
								// outer catch.
								string idVisibleWeeksString = e.Tool.Key.Substring(0, e.Tool.Key.IndexOf(' '));
								// TryParse overwrites the 5, so on failure idVisibleWeeks is 0 and
								// the case is skipped.
								int idVisibleWeeks = 5;
								// The click is skipped only when that week count is already
								// active. If the count matches but whole-month mode is on, it
								// still runs and turns whole-month mode off.
								if((int.TryParse(idVisibleWeeksString, out idVisibleWeeks) == false) ||
									((ProgramSettings.DesktopMonthViewWeekCount == idVisibleWeeks) && (ProgramSettings.DesktopMonthViewWholeMonth == false)))
									break;

								// Whole-month mode is cleared before the count is stored, so the
								// refresh uses the fixed count.
								ProgramSettings.DesktopMonthViewWholeMonth = false;
								ProgramSettings.DesktopMonthViewWeekCount = idVisibleWeeks;
								m_formMonthView.UpdateZoomEnabled();
								RefreshMonthView();
								break;
							case KEY_VIEWMONTHVIEWSETTINGSSHOWWEEKHEADER:
								ProgramSettings.DesktopShowWeekHeader = m_toolViewMonthViewSettingsShowWeekHeader.Checked;
								RefreshMonthView();
								break;
							case KEY_VIEWMONTHVIEWSETTINGSCOMPRESSWEEKENDS:
								ProgramSettings.DesktopMonthViewCompressWeekends = m_toolViewMonthViewSettingsCompressWeekends.Checked;
								RefreshMonthView();
								break;
							case KEY_VIEWMONTHVIEWSETTINGSSHOWFULLDATES:
								ProgramSettings.DesktopMonthViewShowFullDate = m_toolViewMonthViewSettingsShowFullDates.Checked;
								RefreshMonthView();
								break;
							case KEY_VIEWMONTHVIEWSETTINGSCOMBINECALENDARS:
							
								// The overlay flag decides whether owners are merged into one
								// month grid or shown separately. The max-calendars menu is shown
								// only in the separate case, where it has an effect.
								ProgramSettings.DesktopSingleOverlayInMonthView = m_toolViewMonthViewSettingsOverlayModeEnabled.Checked;

								if(ProgramSettings.DesktopSingleOverlayInMonthView == true)
								{
									m_formMonthView.MonthView.OwnerDisplayStyle = OwnerDisplayStyle.Merged;
									ultraToolbarsManager.Tools[KEY_VIEWMONTHVIEWSETTINGSMAXCALENDARSINVIEW].SharedProps.Visible = false;
								}
								else
								{
									m_formMonthView.MonthView.OwnerDisplayStyle = OwnerDisplayStyle.Separate;
									// The stored maximum is applied again when switching to
									// separate owners, because it may have been changed while the
									// view was merged.
									m_formMonthView.MonthView.MaximumOwnersInView = ProgramSettings.DesktopMonthViewMaxCalendars;
									ultraToolbarsManager.Tools[KEY_VIEWMONTHVIEWSETTINGSMAXCALENDARSINVIEW].SharedProps.Visible = true;
								}
								break;
							// Each max-calendars case stores the number and applies it directly to
							// the month view, without a refresh. The change takes effect even
							// while owners are merged, but it has a visible effect only when they
							// are shown separately.
							case KEY_VIEWMONTHVIEWSETTINGSMAXCALENDARSINVIEW1:
								ProgramSettings.DesktopMonthViewMaxCalendars = 1;
								m_formMonthView.MonthView.MaximumOwnersInView = 1;
								break;
							case KEY_VIEWMONTHVIEWSETTINGSMAXCALENDARSINVIEW2:
								ProgramSettings.DesktopMonthViewMaxCalendars = 2;
								m_formMonthView.MonthView.MaximumOwnersInView = 2;
								break;
							case KEY_VIEWMONTHVIEWSETTINGSMAXCALENDARSINVIEW3:
								ProgramSettings.DesktopMonthViewMaxCalendars = 3;
								m_formMonthView.MonthView.MaximumOwnersInView = 3;
								break;
							case KEY_VIEWMONTHVIEWSETTINGSMAXCALENDARSINVIEW4:
								ProgramSettings.DesktopMonthViewMaxCalendars = 4;
								m_formMonthView.MonthView.MaximumOwnersInView = 4;
								break;
							case KEY_VIEWMONTHVIEWSETTINGSMAXCALENDARSINVIEW5:
								ProgramSettings.DesktopMonthViewMaxCalendars = 5;
								m_formMonthView.MonthView.MaximumOwnersInView = 5;
								break;
							case KEY_VIEWMONTHVIEWSETTINGSMAXCALENDARSINVIEW6:
								ProgramSettings.DesktopMonthViewMaxCalendars = 6;
								m_formMonthView.MonthView.MaximumOwnersInView = 6;
								break;
							case KEY_VIEWMONTHVIEWSETTINGSMAXCALENDARSINVIEW7:
								ProgramSettings.DesktopMonthViewMaxCalendars = 7;
								m_formMonthView.MonthView.MaximumOwnersInView = 7;
								break;
							case KEY_VIEWMONTHVIEWSETTINGSMAXCALENDARSINVIEW8:
								ProgramSettings.DesktopMonthViewMaxCalendars = 8;
								m_formMonthView.MonthView.MaximumOwnersInView = 8;
								break;
							#endregion

						}
					}
				}
			}
			catch(Exception ex)
			{
				// Errors from any branch, including cast, parse and Substring failures, end up
				// here and are shown to the user.
				ErrorHandler.DisplayError(ex);
			}
		}

		#endregion
	}
}
