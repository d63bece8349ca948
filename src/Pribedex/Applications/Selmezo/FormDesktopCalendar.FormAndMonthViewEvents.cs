#region Imports

using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.UltraWinDataSource;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinSchedule;
using Infragistics.Win.UltraWinToolbars;
using Day = Infragistics.Win.UltraWinSchedule.Day;

#endregion

namespace Pribedex.Applications.Selmezo
{
    public partial class FormDesktopCalendar : FormBorderlessBase
    {
        #region Private Delegates

        // private delegate void calendarInfo_AfterAppointmentAddedDelegate(object sender, AppointmentEventArgs e);  // declared in FormDesktopCalendar.HandlerDelegates.cs
        // private delegate void calendarInfo_AfterAppointmentRemovedDelegate(object sender, EventArgs e);  // declared in FormDesktopCalendar.HandlerDelegates.cs
        // private delegate void calendarInfo_AfterSelectedDateRangeChangeDelegate(object sender, EventArgs e);  // declared in FormDesktopCalendar.HandlerDelegates.cs
        // private delegate void calendarInfo_CalendarInfoChangedDelegate(object sender, CalendarInfoChangedEventArgs e);  // declared in FormDesktopCalendar.HandlerDelegates.cs
        // private delegate void timerWindowState_TickDelegate(object sender, EventArgs e);  // declared in FormDesktopCalendar.HandlerDelegates.cs
        // private delegate void FormDesktopCalendar_ActivatedDelegate(object sender, EventArgs e);  // declared in FormDesktopCalendar.HandlerDelegates.cs
        // private delegate void ultraTrackBarOpacity_ValueChangedDelegate(object sender, EventArgs e);  // declared in FormDesktopCalendar.HandlerDelegates.cs
        // private delegate void FormDesktopCalendar_ResizeDelegate(object sender, EventArgs e);  // declared in FormDesktopCalendar.HandlerDelegates.cs
        // private delegate void FormDesktopCalendar_MoveDelegate(object sender, EventArgs e);  // declared in FormDesktopCalendar.HandlerDelegates.cs
        // private delegate void FormDesktopCalendar_FormClosingDelegate(object sender, FormClosingEventArgs e);  // declared in FormDesktopCalendar.HandlerDelegates.cs
        // private delegate void ultraGridEvents_DoubleClickRowDelegate(object sender, DoubleClickRowEventArgs e);  // declared in FormDesktopCalendar.HandlerDelegates.cs
        // private delegate void FormDesktopCalendar_ShownDelegate(object sender, EventArgs e);  // declared in FormDesktopCalendar.HandlerDelegates.cs
        // private delegate void FormDesktopCalendar_VisibleChangedDelegate(object sender, EventArgs e);  // declared in FormDesktopCalendar.HandlerDelegates.cs
        // private delegate void monthView_MouseEnterElementDelegate(object sender, UIElementEventArgs e);  // declared in FormDesktopCalendar.HandlerDelegates.cs
        // private delegate void monthView_KeyDownDelegate(object sender, KeyEventArgs e);  // declared in FormDesktopCalendar.HandlerDelegates.cs
        // private delegate void monthView_MoreActivityIndicatorClickedDelegate(object sender, MoreActivityIndicatorClickedEventArgs e);  // declared in FormDesktopCalendar.HandlerDelegates.cs
        // private delegate void monthView_MouseDownDelegate(object sender, MouseEventArgs e);  // declared in FormDesktopCalendar.HandlerDelegates.cs
        // private delegate void monthView_WeekHeaderClickedDelegate(object sender, WeekHeaderClickedEventArgs e);  // declared in FormDesktopCalendar.HandlerDelegates.cs

        #endregion

        #region Event Handlers

        void calendarInfo_AfterAppointmentRemoved(object sender, EventArgs e)
		{
			// Handlers may be raised off the UI thread; each one re-posts itself through
			// BeginInvoke with the same arguments and returns, so the body only ever runs on the
			// UI thread.
			if (Utilities.MainForm.InvokeRequired) { BeginInvoke(new calendarInfo_AfterAppointmentRemovedDelegate(calendarInfo_AfterAppointmentRemoved), new object[] { sender, e }); return; }

			if (!FormMain.AllowLocalProcessing) return;

			if (!m_processEvents) return;

			if (m_mainForm.IsDisposing) return;

			try
			{
				// Walks the rows from last to first so removing a row does not shift the indexes
				// still to be visited.
				for (int i = ultraDataSourceEvents.Rows.Count - 1; i >= 0; i--)
				{
					UltraDataRow row = ultraDataSourceEvents.Rows[i];
					Appointment appointment = (Appointment)row.GetCellValue("Object");
					// A row is dropped when its appointment has been disposed, has no owner, or
					// belongs to the unassigned owner; all other rows stay.
					if (appointment.Owner == m_calendarInfo.Owners.UnassignedOwner || appointment.Owner == null || appointment.Disposed) { ultraDataSourceEvents.Rows.Remove(row); }
				}
			}
			catch (Exception x)
			{
				ErrorHandler.DisplayError(x);
			}
		}
		void calendarInfo_AfterAppointmentAdded(object sender, AppointmentEventArgs e)
		{
			try
			{
				if (Utilities.MainForm.InvokeRequired) { BeginInvoke(new calendarInfo_AfterAppointmentAddedDelegate(calendarInfo_AfterAppointmentAdded), new object[] { sender, e }); return; }

				if (!FormMain.AllowLocalProcessing) return;

				if (!m_processEvents) return;

				if (!Visible) return;

				DateTime begin;
				DateTime end;
                begin = DateTime.Today.AddDays(ProgramSettings.DesktopCalendarUpcomingEventDays);
                // 86399 seconds is one second short of a full day, so end is 23:59:59 on the last
                // upcoming day. With 7 upcoming days and today the 1st, end is 23:59:59 on the
                // 8th.
                end = begin.AddSeconds(86399);
				// A recurring root can produce occurrences inside the window even when its own
				// start is later, so it always forces a refresh.
				if (e.Appointment.IsRecurringAppointmentRoot || e.Appointment.StartDateTime <= end)
				{
					RefreshUpcomingEvents();
				}
			}
			catch (Exception x)
			{
				ErrorHandler.DisplayError(x);
			}
		}
		void calendarInfo_AfterSelectedDateRangeChange(object sender, EventArgs e)
		{
			try
			{
				if (Utilities.MainForm.InvokeRequired)
				{
					BeginInvoke(new calendarInfo_AfterSelectedDateRangeChangeDelegate(calendarInfo_AfterSelectedDateRangeChange), new object[] { sender, e });
					return;
				}
				else if (FormMain.AllowLocalProcessing)
				{
					if (m_calendarInfo.SelectedDateRanges.Count > 0)
					{
						DateTime beginDate = m_calendarInfo.SelectedDateRanges[0].StartDate;
						DateTime endDate = beginDate.AddDays(ProgramSettings.DesktopDayViewDayCount);
						DateTime date = beginDate;
						List<DateTime> dates = new List<DateTime>();
						// Builds one entry per day from the selected start up to but not including
						// endDate. A day count of 3 starting on the 10th gives the 10th, 11th and
						// 12th.
						while (date < endDate) { dates.Add(date); date = date.AddDays(1); }
						m_formDayView.DayView.ReloadVisibleDays(true, true, dates.ToArray());
					}

					Day firstVisibleDay = m_formMonthView.MonthView.FirstVisibleDay;
					Day lastVisibleDay = Utilities.GetLastVisibleDayInMonthView(m_formMonthView.MonthView);
					// The today range is only updated when today falls inside the visible month
					// span; otherwise the previous range is kept.
					if (firstVisibleDay.Date <= DateTime.Today && DateTime.Today <= lastVisibleDay.Date)
					{
						this.m_todayDateRangeBegin = firstVisibleDay.Date;
						this.m_todayDateRangeEnd = lastVisibleDay.Date;
					}
				}

				// Runs on every call that gets past the thread check, even when local processing
				// is off.
				m_formMonthView.MonthView.Refresh();
			}
			catch (Exception x)
			{
				ErrorHandler.DisplayError(x);
			}
		}
		void calendarInfo_CalendarInfoChanged(object sender, CalendarInfoChangedEventArgs e)
        {
			try
			{
				if (Utilities.MainForm.InvokeRequired) { BeginInvoke(new calendarInfo_CalendarInfoChangedDelegate(calendarInfo_CalendarInfoChanged), new object[] { sender, e }); return; }

				if (!FormMain.AllowLocalProcessing) return;

				if (m_mainForm.IsDisposing) return;

				// While the refresh timer is running a refresh is already pending, so further
				// change notifications are ignored.
				if (timerRefresh.Enabled) return;

				// Selection and active-day changes do not alter which events are upcoming, so they
				// never trigger a refresh of the list.
				if (e.PropChangeInfo.PropId.ToString() != "SelectedAppointments" && e.PropChangeInfo.PropId.ToString() != "SelectedDay" && e.PropChangeInfo.PropId.ToString() != "SelectedDays" && e.PropChangeInfo.PropId.ToString() != "ActiveDay")
				{
					PropChangeInfo pci = e.PropChangeInfo;
					Object source = pci.FindSource(typeof(Appointment));
					Appointment appointment = source as Appointment;
					if (appointment != null)
					{
						DateTime end = DateTime.Today.AddDays(ProgramSettings.DesktopCalendarUpcomingEventDays);
						DateTime end2 = end.AddSeconds(86399);
						if (appointment.StartDateTime <= end2)
						{
							RefreshUpcomingEvents();
						}
					}
					else if (ProcessEvents)
					{
						AppointmentsCollection appointments = pci.FindSource(typeof(AppointmentsCollection)) as AppointmentsCollection;
						if (appointments != null)
						{
							DateTime begin;
							DateTime end;
							begin = DateTime.Today.AddDays(ProgramSettings.DesktopCalendarUpcomingEventDays);
							end = begin.AddSeconds(86399);
							// One qualifying appointment is enough; the loop stops after the first
							// refresh so the list is rebuilt at most once per notification.
							foreach (Appointment appointment2 in appointments)
							{
								if (appointment2.StartDateTime <= end)
								{
									RefreshUpcomingEvents();
									break;
								}
							}
						}
					}
				}
			}
			catch (Exception x)
			{
				ErrorHandler.DisplayError(x);
			}
		}
		void timerWindowState_Tick(object sender, EventArgs e)
		{
			if (Utilities.MainForm.InvokeRequired) { BeginInvoke(new timerWindowState_TickDelegate(timerWindowState_Tick), new object[] { sender, e }); return; }

			if (!FormMain.AllowLocalProcessing) return;

			// A minimized calendar is put back to normal on each tick while the desktop calendar
			// is enabled, so the window stays on screen.
			if (WindowState == FormWindowState.Minimized && ProgramSettings.DesktopCalendarEnabled)
			{
				WindowState = FormWindowState.Normal;
			}

			RefreshToolbarSpring();
		}
		private void FormDesktopCalendar_Activated(object sender, EventArgs e)
		{
			if (Utilities.MainForm.InvokeRequired) { BeginInvoke(new FormDesktopCalendar_ActivatedDelegate(FormDesktopCalendar_Activated), new object[] { sender, e }); return; }

			if (!FormMain.AllowLocalProcessing) return;
		}
		private void ultraTrackBarOpacity_ValueChanged(object sender, EventArgs e)
		{
			try
			{
				if (Utilities.MainForm.InvokeRequired) { BeginInvoke(new ultraTrackBarOpacity_ValueChangedDelegate(ultraTrackBarOpacity_ValueChanged), new object[] { sender, e }); return; }

				if (!FormMain.AllowLocalProcessing) return;

				try
				{
					// The trackbar holds a percentage, so 55 becomes an opacity of 0.55. A failure
					// to set it is swallowed and the current opacity is stored instead.
					this.Opacity = ((double)ultraTrackBarOpacity.Value) / 100.0;
				}
				catch
				{
				}
				ProgramSettings.DesktopCalendarOpacity = this.Opacity;
			}
			catch (Exception x)
			{
				ErrorHandler.DisplayError(x);
			}
		}
		private void FormDesktopCalendar_Resize(object sender, EventArgs e)
		{
			try
			{
				if (Utilities.MainForm.InvokeRequired) { BeginInvoke(new FormDesktopCalendar_ResizeDelegate(FormDesktopCalendar_Resize), new object[] { sender, e }); return; }

				if (!FormMain.AllowLocalProcessing) return;

				if (WindowState == FormWindowState.Minimized) WindowState = FormWindowState.Normal;

				if (this.Visible && !ProgramSettings.DesktopCalendarMaximized)
				{
					// Size is only saved for a positive size and not while display settings are
					// changing, so a transient layout does not overwrite the stored rectangle.
					if (this.Width > 0 && this.Height > 0 && !m_displaySettingsChanging)
					{
						ProgramSettings.DesktopCalendarWidth = this.Width;
						ProgramSettings.DesktopCalendarHeight = this.Height;
						ProgramSettings.SetDesktopCalendarRect(new System.Drawing.Rectangle(this.Left, this.Top, this.Width, this.Height), CurrentScreen.WorkingArea);
					}
				}
				else
				{
					if (ProgramSettings.DesktopCalendarMaximized)
					{
						// While maximized, any resize snaps the window back to fill the working
						// area of its current screen.
						System.Drawing.Rectangle r = this.CurrentScreen.WorkingArea;
						this.Top = r.Top;
						this.Left = r.Left;
						this.Height = r.Height;
						this.Width = r.Width;
					}
				}
			}
			catch (Exception x)
			{
				ErrorHandler.DisplayError(x);
			}
		}
		private void FormDesktopCalendar_Move(object sender, EventArgs e)
		{
			try
			{
				if (Utilities.MainForm.InvokeRequired) { BeginInvoke(new FormDesktopCalendar_MoveDelegate(FormDesktopCalendar_Move), new object[] { sender, e }); return; }

				if (!FormMain.AllowLocalProcessing) return;

				// Positions below -20000 are not saved.
				if (this.Visible && this.Left >= -20000 && this.Top >= -20000)
				{
					if (!ProgramSettings.DesktopCalendarMaximized && !m_displaySettingsChanging)
					{
						ProgramSettings.DesktopCalendarLeft = this.Left;
						ProgramSettings.DesktopCalendarTop = this.Top;
						ProgramSettings.DesktopCalendarHeight = this.Height;
						ProgramSettings.DesktopCalendarWidth = this.Width;
						ProgramSettings.SetDesktopCalendarRect(new System.Drawing.Rectangle(this.Left, this.Top, this.Width, this.Height), CurrentScreen.WorkingArea);
					}
				}

				if (m_processEvents && m_initialized)
				{
					try
					{
						// Events are switched off while the position is validated so the moves it
						// makes do not re-enter this handler; the finally block turns them back on
						// even if validation throws.
						m_processEvents = false;
						ValidateWindowPosition();
					}
					finally
					{
						m_processEvents = true;
					}
				}
			}
			catch (Exception x)
			{
				ErrorHandler.DisplayError(x);
			}
		}
		private void RefreshToolbarSpring()
		{
			int totalTabWidth = 0;
			UltraToolbar toolbar = ultraToolbarsManager.Toolbars[0];
			foreach (ToolBase tool in toolbar.Tools)
			{
				if (tool.Key == "Spring") continue;
				if (!tool.SharedProps.Visible) continue;
				totalTabWidth += tool.WidthResolved + toolbar.SettingsResolved.ToolSpacingResolved;
			}
            // Spring takes whatever width remains after the visible tools and their spacing, less
            // a 48-pixel margin scaled by DPI. At 144 DPI the margin is 72 pixels. A negative
            // result is clamped to zero.
            int width = ultraToolbarsManager.GetDockWidth(toolbar.DockedPosition) - totalTabWidth - Convert.ToInt32(48 * m_dpiX / 96);
			if (width < 0) width = 0;
			// The width is only assigned when it differs, so an unchanged layout does not cause a
			// toolbar update.
			if (toolbar.Tools["Spring"].SharedProps.Width != width)
			{
				toolbar.Tools["Spring"].SharedProps.Width = width;
			}
		}
		private void FormDesktopCalendar_FormClosing(object sender, FormClosingEventArgs e)
        {
			if (Utilities.MainForm.InvokeRequired) { BeginInvoke(new FormDesktopCalendar_FormClosingDelegate(FormDesktopCalendar_FormClosing), new object[] { sender, e }); return; }

			if (!FormMain.AllowLocalProcessing) return;

			// Only application exit, owner closing, Task Manager and Windows shutdown are allowed
			// to close the form; any other close is cancelled and the window stays open.
			if (e.CloseReason != CloseReason.ApplicationExitCall)
			{
				if (e.CloseReason != CloseReason.FormOwnerClosing)
				{
					if (e.CloseReason != CloseReason.TaskManagerClosing)
					{
						if (e.CloseReason != CloseReason.WindowsShutDown)
						{
							e.Cancel = true;
							return;
						}
					}
				}
			}

			timerWindowState.Stop();
		}
#if DUPLICATE_OF_FORMDESKTOPCALENDAR_TOOLCLICK  // this handler stands in FormDesktopCalendar.ToolClick.cs too; that copy is built
		private async void ultraToolbarsManager_ToolClick(object sender, ToolClickEventArgs e)
		{
			// Events are suppressed for the whole click; the finally block saves settings and
			// restores event processing on every path, including the early return for MaxRestore.
			m_processEvents = false;
			try
			{
				switch (e.Tool.Key)
				{
					case "MaxRestore":
						ProcessMaximizeRestoreButton();
						if (ProgramSettings.DesktopCalendarMaximized)
						{
							ultraToolbarsManager.Tools["Move/Resize"].SharedProps.Visible = false;
							// Pending messages are pumped so the toolbar change is painted before
							// the window is activated.
							Application.DoEvents();
							Activate();
							FormBorderlessBase.SetFocus(m_mainForm);
						}
						else
						{
							ultraToolbarsManager.Tools["Move/Resize"].SharedProps.Visible = true;
							this.Show();
							Application.DoEvents();
							Activate();
						}
						ProgramSettings.Save();
						return;

					case "Close":
						timerRefresh.Stop();
						timerWindowState.Stop();
						ProgramSettings.DesktopCalendarEnabled = false;
						break;

					case "View/DayView":
						ProgramSettings.DesktopCalendarView = "D";
                        RefreshDayView();
                        break;

                    case "View/MonthView":
						ProgramSettings.DesktopCalendarView = "M";
                        RefreshMonthView();
                        break;

                    case "View/MultipleDaysView":
                        ProgramSettings.DesktopCalendarView = "W";
                        RefreshWeekView();
                        break;

					case "View/YearView":
						ProgramSettings.DesktopCalendarView = "Y";
						await RefreshYearView();
						break;
				}
			}
			catch (Exception x)
			{
				ErrorHandler.DisplayError(x);
			}
			finally
			{
				ProgramSettings.Save();
				m_processEvents = true;
			}
		}
#endif
		private void ProcessMaximizeRestoreButton()
        {
            if (ProgramSettings.DesktopCalendarMaximized)
            {
                ProgramSettings.DesktopCalendarMaximized = false;
                // The stored rectangle is read relative to the current screen's working area so it
                // can be placed back on that screen.
                System.Drawing.Rectangle r = ProgramSettings.GetDesktopCalendarRect(CurrentScreen.WorkingArea);
                int top = r.Top;
                int left = r.Left;
                int height = r.Height;
                int width = r.Width;
                WindowState = FormWindowState.Normal;
                // With no usable stored size, a default is used on the primary screen: 50 pixels
                // from the top, a quarter of the width in, three quarters of the height tall and
                // three quarters of the width minus 50 wide. On a 1920x1040 area that is left 480,
                // height 780, width 1390.
                if (width > 0 && height > 0)
                {
                    this.Width = width;
                    this.Height = height;
                    this.Top = top;
                    this.Left = left;
                }
                else
                {
                    this.Top = 50;
                    this.Left = System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Width / 4;
                    this.Height = System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Height - System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Height / 4;
                    this.Width = Convert.ToInt32(System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Width * 3.0 / 4.0) - 50;
                }
                ultraToolbarsManager.Tools["MaxRestore"].SharedProps.AppearancesSmall.Appearance.Image = Properties.Resources.desktop_calendar_maximize;
                ultraToolbarsManager.Tools["MaxRestore"].SharedProps.Caption = SR.GetString("MAXIMIZE");
                ultraToolbarsManager.Tools["Move/Resize"].SharedProps.Visible = true;
                return;
            }

            ProgramSettings.DesktopCalendarMaximized = true;

            // If no restore size has been stored yet, the current bounds are saved first so a
            // later restore has something to return to.
            if (ProgramSettings.DesktopCalendarHeight == 0 || ProgramSettings.DesktopCalendarWidth == 0)
            {
                ProgramSettings.DesktopCalendarTop = this.Top;
                ProgramSettings.DesktopCalendarLeft = this.Left;
                ProgramSettings.DesktopCalendarHeight = this.Height;
                ProgramSettings.DesktopCalendarWidth = this.Width;
                ProgramSettings.SetDesktopCalendarRect(this.DisplayRectangle, CurrentScreen.WorkingArea);
            }

            System.Drawing.Rectangle r2 = CurrentScreen.WorkingArea;
            this.Location = new System.Drawing.Point(r2.Left, r2.Top);
            this.Size = new System.Drawing.Size(r2.Width, r2.Height);
            ultraToolbarsManager.Tools["MaxRestore"].SharedProps.AppearancesSmall.Appearance.Image = Properties.Resources.desktop_calendar_restore;
            ultraToolbarsManager.Tools["MaxRestore"].SharedProps.Caption = SR.GetString("RESTORE");
        }
		private void FormDesktopCalendar_VisibleChanged(object sender, EventArgs e)
		{
			try
			{
				if (Utilities.MainForm.InvokeRequired) { BeginInvoke(new FormDesktopCalendar_VisibleChangedDelegate(FormDesktopCalendar_VisibleChanged), new object[] { sender, e }); return; }

				if (!FormMain.AllowLocalProcessing) return;

				if (this.Visible)
				{
					RefreshUpcomingEvents();
				}
			}
			catch (Exception x)
			{
				ErrorHandler.DisplayError(x);
			}
		}
		private void ultraGridEvents_DoubleClickRow(object sender, DoubleClickRowEventArgs e)
		{
			try
			{
				if (Utilities.MainForm.InvokeRequired) { BeginInvoke(new ultraGridEvents_DoubleClickRowDelegate(ultraGridEvents_DoubleClickRow), new object[] { sender, e }); return; }

				if (!FormMain.AllowLocalProcessing) return;

				// Only rows whose Object cell holds an Appointment can be opened; anything else is
				// ignored.
				if (e.Row == null || e.Row.Cells == null || e.Row.Cells["Object"] == null || e.Row.Cells["Object"].Value == null || e.Row.Cells["Object"].Value == DBNull.Value || !(e.Row.Cells["Object"].Value is Appointment)) return;

				Appointment appointment = (Appointment)e.Row.Cells["Object"].Value;
				if (appointment == null) return;

				// The calendar info is taken from the main form if this form has not got it yet.
				if (m_calendarInfo == null) m_calendarInfo = m_mainForm.CalendarInfo;
				if (appointment != null && m_calendarInfo != null)
				{
					try
					{
						if (m_formTooltip != null)
						{
							m_formTooltip.HideNow();
						}
						m_mainForm.OpenEvent(appointment, true, "");
					}
					catch(Exception)
					{
					}
				}
			}
			catch (Exception)
			{
			}
		}
		private void FormDesktopCalendar_Shown(object sender, EventArgs e)
		{
			try
			{
				if (Utilities.MainForm.InvokeRequired) { BeginInvoke(new FormDesktopCalendar_ShownDelegate(FormDesktopCalendar_Shown), new object[] { sender, e }); return; }

				if (!FormMain.AllowLocalProcessing) return;

				// Stopping before starting restarts the window-state timer's interval from now.
				timerWindowState.Stop();
				timerWindowState.Start();
				ValidateWindowPosition();
				this.Activate();
				RefreshDayView();
                RefreshWeekView();
				RefreshMonthView();
				try
				{
					double opacity = ProgramSettings.DesktopCalendarOpacity;
					// A stored value of 1.0 or less is treated as a fraction and scaled to the
					// trackbar's percentage range; larger values are taken as percentages already.
					// If anything fails the opacity falls back to 0.55.
					if (opacity <= 1.0) opacity = opacity * 100;
					ultraTrackBarOpacity.Value = Convert.ToInt32(opacity);
					this.Opacity = ProgramSettings.DesktopCalendarOpacity;
				}
				catch
				{
					ProgramSettings.DesktopCalendarOpacity = .55;
					this.Opacity = ProgramSettings.DesktopCalendarOpacity;
				}
			}
			catch (Exception x)
			{
				ErrorHandler.DisplayError(x);
			}
		}
		protected override void ValidateWindowPosition()
		{
			System.Drawing.Rectangle workingArea;
			System.Drawing.Rectangle wholeWorkingArea;

			workingArea = Screen.GetWorkingArea(this);
			wholeWorkingArea = Screen.GetWorkingArea(this);
			System.Drawing.Rectangle r = this.RectangleToScreen(this.DisplayRectangle);
			wholeWorkingArea.Intersect(r);
			// When less than half the width or half the height is visible on its screen, the
			// window is reset to a default layout on that screen instead of being nudged.
			if (wholeWorkingArea.Width < r.Width / 2 || wholeWorkingArea.Height < r.Height / 2)
			{
				this.Top = workingArea.Y + 50;
				this.Left = workingArea.X + workingArea.Width / 4;
				this.Height = workingArea.Height - workingArea.Height / 4;
				this.Width = Convert.ToInt32(workingArea.Width * 3.0 / 4.0) - 50;
				return;
			}			
			
			int smallestWorkingAreaLeft = int.MaxValue;
			int largestWorkingAreaRight = int.MinValue;
			int smallestWorkingAreaTop = int.MaxValue;
			int largestWorkingAreaBottom = int.MinValue;
			// The bounds cover all screens, so a window may span monitors as long as it stays
			// inside the overall extent.
			foreach (System.Windows.Forms.Screen screen in System.Windows.Forms.Screen.AllScreens)
			{
				if (screen.WorkingArea.Left < smallestWorkingAreaLeft) smallestWorkingAreaLeft = screen.WorkingArea.Left;
				if (screen.WorkingArea.Right > largestWorkingAreaRight) largestWorkingAreaRight = screen.WorkingArea.Right;
				if (screen.WorkingArea.Top < smallestWorkingAreaTop) smallestWorkingAreaTop = screen.WorkingArea.Top;
				if (screen.WorkingArea.Bottom > largestWorkingAreaBottom) largestWorkingAreaBottom = screen.WorkingArea.Bottom;
			}

			if (this.Left < smallestWorkingAreaLeft)
			{
				this.Left = smallestWorkingAreaLeft;
			}
			if (this.Right > largestWorkingAreaRight)
			{
				// The width is capped at the right edge coordinate itself, not the span from the
				// leftmost edge.
				if (Width > largestWorkingAreaRight)
				{
					Width = largestWorkingAreaRight;
				}
				this.Left = largestWorkingAreaRight - this.Width;
				
			}
			if (this.Bottom > largestWorkingAreaBottom)
			{
				if (Height > largestWorkingAreaBottom)
				{
					Height = largestWorkingAreaBottom;
				}
				this.Top = largestWorkingAreaBottom - this.Height;
			}
			// The top check runs after the bottom adjustment so that, when the window is taller
			// than the space, its top edge stays visible.
			if (this.Top < smallestWorkingAreaTop)
			{
				this.Top = smallestWorkingAreaTop;
			}
		}
		private void monthView_MouseEnterElement(object sender, UIElementEventArgs e)
		{
			try
			{
				if (Utilities.MainForm.InvokeRequired) { BeginInvoke(new monthView_MouseEnterElementDelegate(monthView_MouseEnterElement), new object[] { sender, e }); return; }

				if (!FormMain.AllowLocalProcessing) return;

				// Tooltips are only updated while no mouse button is held, so dragging or
				// selecting does not pop them up.
				if (Control.MouseButtons == MouseButtons.None && ProgramSettings.ShowCalendarViewTooltips)
				{
                    UpdateTooltip(m_formMonthView.MonthView);
				}
			}
			catch
			{
			}
		}
#if DUPLICATE_OF_FORMDESKTOPCALENDAR_HANDLERDELEGATES  // this handler stands in FormDesktopCalendar.HandlerDelegates.cs too; that copy is built
		private async void monthView_KeyDown(object sender, KeyEventArgs e)
		{
			if (Utilities.MainForm.InvokeRequired) { BeginInvoke(new monthView_KeyDownDelegate(monthView_KeyDown), new object[] { sender, e }); return; }

			if (!FormMain.AllowLocalProcessing) return;
			if (e.KeyData == Keys.Escape && m_formTooltip != null)
			{
				m_formTooltip.HideNow();
				e.Handled = true;
			}
		}
#endif
		private void monthView_MoreActivityIndicatorClicked(object sender, MoreActivityIndicatorClickedEventArgs e)
		{
			try
			{
				if (Utilities.MainForm.InvokeRequired) { BeginInvoke(new monthView_MoreActivityIndicatorClickedDelegate(monthView_MoreActivityIndicatorClicked), new object[] { sender, e }); return; }

				if (!FormMain.AllowLocalProcessing) return;

				ShowDay(e.Day);
			}
			catch (Exception x)
			{
				ErrorHandler.DisplayError(x);
			}
		}
		private void monthView_MouseDown(object sender, MouseEventArgs e)
		{
			try
			{
				if (Utilities.MainForm.InvokeRequired) { BeginInvoke(new monthView_MouseDownDelegate(monthView_MouseDown), new object[] { sender, e }); return; }

				if (!FormMain.AllowLocalProcessing) return;

				if (e.Button == MouseButtons.Right)
				{
					ActiveControl = m_formMonthView.MonthView;
					Appointment appointment = m_formMonthView.MonthView.GetAppointmentFromPoint(e.Location);
					// A right click on the one appointment already selected leaves the selection
					// alone so the context menu acts on it.
					if ((m_calendarInfo.SelectedAppointments.Count != 1 || m_calendarInfo.SelectedAppointments[0] != appointment))
					{
						Day day = m_formMonthView.MonthView.GetDayFromPoint(e.Location);
						if (day != null && !day.Selected)
						{
							// Clearing the date ranges is done with events off so the clear alone
							// does not start a refresh; the finally block restores the flag even
							// if selection throws.
							m_processEvents = false;
							m_calendarInfo.SelectedDateRanges.Clear();
							m_processEvents = true;
						}
						if (day != null)
						{
							day.Selected = true;
							if (appointment != null)
							{
								m_mainForm.SelectAppointment(appointment);
							}
						}
					}
				}
			}
			catch (Exception x)
			{
				ErrorHandler.DisplayError(x);
			}
			finally
			{
				m_processEvents = true;
			}
		}
		private void monthView_WeekHeaderClicked(object sender, WeekHeaderClickedEventArgs e)
		{
			try
			{
				if (Utilities.MainForm.InvokeRequired) { BeginInvoke(new monthView_WeekHeaderClickedDelegate(monthView_WeekHeaderClicked), new object[] { sender, e }); return; }

				if (!FormMain.AllowLocalProcessing) return;

				ShowWeek();
			}
			catch (Exception x)
			{
				ErrorHandler.DisplayError(x);
			}
		}
		
		#endregion
	}
}
