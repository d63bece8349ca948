/*
 * Applies user options and themes to the desktop calendar form, restores and saves its dock
 * layout, keeps the status bar and Undo button current, shows hover tooltips for appointments and
 * days, and moves the day, week and month views to a chosen date. The date methods share
 * m_calendarInfo, whose selected ranges and active day are written by SelectDate and ShowDay and
 * read by CreateNewEvent. The tooltip methods share m_tooltipObject, the item being shown, and
 * m_tooltipRect, the tooltip form's bounds. Most methods log through ErrorHandler.StackError and
 * rethrow, but the tooltip, GoToDate and RefreshUpcomingEvents paths swallow errors, and ShowDay,
 * ShowWeek and RefreshTaskList display them instead.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Infragistics.Win.UltraWinSchedule.MonthViewMulti;

namespace Pribedex.Applications.Selmezo
{
    public partial class FormDesktopCalendar : FormBorderlessBase
    {
        #region Calendar Options
        /// <summary>
        /// Brings the week-number display and the status bar in line with ProgramSettings, and can
        /// be called any number of times. Week-number properties are written only when they differ
        /// from the setting, so repeated calls do not keep replacing the creation filter.
        /// </summary>
        public void RefreshWithCurrentOptions()
        {
            try
            {
                if (ProgramSettings.ShowWeekNumbers)
                {
                    // Either half missing triggers a reapply: week numbers already visible but
                    // with no creation filter still get a new filter attached.
                    if (
                            (!ultraMonthViewMulti.WeekNumbersVisible) ||
                            (ultraMonthViewMulti.CreationFilter == null)
                        )
                    {
                        ultraMonthViewMulti.WeekNumbersVisible = true;
                        ultraMonthViewMulti.CreationFilter = new MonthViewSingleCreationFilter(false, null);
                    }
                }
                else
                {
                    // Week numbers and the creation filter are switched together, so turning the
                    // option off also removes the filter.
                    if (ultraMonthViewMulti.WeekNumbersVisible)
                    {
                        ultraMonthViewMulti.WeekNumbersVisible = false;
                        ultraMonthViewMulti.CreationFilter = null;
                    }
                }
                // The status bar's visibility is reassigned on every call, whether or not it
                // already matches.
                if (ProgramSettings.ShowDesktopCalendarStatusBar)
                {
                    this.ultraStatusBar.Visible = true;
                }
                else
                {
                    this.ultraStatusBar.Visible = false;
                }
            }
            catch (Exception ex)
            {
                // The error is logged and then passed on to the caller, which must handle it.
                ErrorHandler.StackError(ex);
                throw ex;
            }            
        }

        /// <summary>
        /// Runs the navigation-row activate action and then the deactivate action back to back, so
        /// the row ends deactivated; no other state of the form is touched.
        /// </summary>
        public void RefreshCurrentDate()
        {
            try
            {
                ultraMonthViewMulti.PerformAction(Infragistics.Win.UltraWinSchedule.MonthViewMultiAction.MonthNavigationRowActivate);
                ultraMonthViewMulti.PerformAction(Infragistics.Win.UltraWinSchedule.MonthViewMultiAction.MonthNavigationRowDeactivate);
            }
            catch (Exception ex)
            {
                ErrorHandler.StackError(ex);
                throw ex;
            }
        }

        /// <summary>
        /// Lets the user pick an .isl theme file, starting in the executable's folder with the
        /// current desktop theme name filled in. On OK the theme is applied to this form and to the
        /// mini desktop calendar; cancelling, an empty name or another extension changes nothing.
        /// </summary>
        private void SelectTheme()
        {
            try
            {
                System.IO.FileInfo fi = new System.IO.FileInfo(Application.ExecutablePath);
                OpenFileDialog ofd = new OpenFileDialog();
                ofd.DefaultExt = "isl";
                ofd.Filter = SR.GetString("APPEARANCE_THEME_FILE") + " (*.isl)|*.isl";
                ofd.FileName = ProgramSettings.ThemeFileDesktop;
                ofd.InitialDirectory = fi.DirectoryName;
                ofd.Multiselect = false;
                ofd.RestoreDirectory = true;
                ofd.Title = SR.GetString("SELECT_APPEARANCE_THEME_FOR_DESKTOP_CALENDAR");
                if (ofd.ShowDialog() == DialogResult.OK)
                {
                    // An OK result can still carry an empty name; this guard skips it.
                    if (ofd.FileName.Length > 0)
                    {
                        // The test ignores case, so "Midnight.ISL" is accepted, while a typed name
                        // such as "theme.txt" is silently ignored even though the dialog returned
                        // OK.
                        if (ofd.FileName.ToLower().EndsWith(".isl"))
                        {
                            System.IO.FileInfo fileinfo = new System.IO.FileInfo(ofd.FileName);
                            // This form receives only the bare file name, which LoadTheme resolves
                            // against the executable's folder, while the mini calendar receives
                            // the full path the user chose.
                            LoadTheme(fileinfo.Name);
                            m_mainForm.MiniDesktopCalendar.LoadTheme(ofd.FileName);
                        }
                    }
                }
                // The dialog is disposed here only when no exception was thrown above.
                ofd.Dispose();
            }
            catch (Exception ex)
            {
                ErrorHandler.StackError(ex);
                throw;
            }
        }

        /// <summary>
        /// Stores the theme name in ProgramSettings.ThemeFileDesktop, loads the file from the
        /// executable's folder into the style manager, reapplies the style library to the child
        /// views and stylable components, and finally picks a form back color for that theme. Any
        /// failure, such as a missing file, is logged and rethrown.
        /// </summary>
        private void LoadTheme(string themeFile)
        {
            try
            {
                // Only the part after the last backslash is kept, so "C:\Themes\OfficeBlue.isl"
                // becomes "OfficeBlue.isl"; a name with no backslash passes unchanged.
                if (themeFile.Contains("\\"))
                {
                    themeFile = themeFile.Substring(themeFile.LastIndexOf("\\") + 1);
                }
                // The setting is written only when the name actually changes.
                if (ProgramSettings.ThemeFileDesktop != themeFile)
                {
                    ProgramSettings.ThemeFileDesktop = themeFile;
                }
                System.IO.FileInfo fi = new System.IO.FileInfo(Application.ExecutablePath);
                // Combining with the executable's folder means every theme is loaded from there;
                // "OfficeBlue.isl" becomes that folder plus "OfficeBlue.isl".
                themeFile = System.IO.Path.Combine(fi.DirectoryName, themeFile);

                // Every theme file is loaded under the same library name "Midnight", so loading
                // OfficeBlue.isl still registers it as "Midnight"; the name is a fixed key and
                // says nothing about which theme is active.
                Infragistics.Win.AppStyling.StyleManager.Load(themeFile, true, "Midnight");
                m_formDayView.StyleLibraryName = "Midnight";
                m_formWeekView.StyleLibraryName = "Midnight";
                m_formMonthView.StyleLibraryName = "Midnight";
                // The library name is the same before and after a theme change, so each stylable
                // component is first set to an empty name and has its cached role values cleared
                // before "Midnight" is assigned again; a plain reassignment of an unchanged name
                // would not drop values cached from the previous theme.
                foreach (object c in this.components.Components)
                {
                    if (c is Infragistics.Win.UltraStylableComponent)
                    {
                        ((Infragistics.Win.UltraStylableComponent)c).StyleLibraryName = string.Empty;
                        ((Infragistics.Win.UltraStylableComponent)c).ComponentRole.ClearCachedPropertyValues();
                        ((Infragistics.Win.UltraStylableComponent)c).StyleLibraryName = "Midnight";
                    }
                }
                // The toolbar manager and the status bar receive the library name directly,
                // outside the component loop.
                this.ultraToolbarsManager.StyleLibraryName = "Midnight";
                this.ultraStatusBar.StyleLibraryName = "Midnight";

                System.IO.FileInfo fi2 = new System.IO.FileInfo(themeFile);
                // The match on the file name is exact and case-sensitive: "Midnight.isl" sets
                // Black, but "midnight.isl" or any unlisted theme falls through to Silver.
                switch (fi2.Name)
                {
                    case ("BabyBlue.isl"):
                        this.BackColor = Color.Gainsboro;
                        break;
                    case ("BlueAndGray.isl"):
                        this.BackColor = Color.FromArgb(222, 230, 239);
                        break;
                    case ("DeepPurple.isl"):
                        this.BackColor = Color.FromArgb(59, 38, 81);
                        break;
                    case ("LavenderPlum.isl"):
                        this.BackColor = Color.LavenderBlush;
                        break;
                    case ("Midnight.isl"):
                        this.BackColor = Color.Black;
                        break;
                    case ("OfficeBlack.isl"):
                        this.BackColor = Color.DimGray;
                        break;
                    case ("OfficeBlue.isl"):
                        this.BackColor = Color.FromArgb(176, 207, 247);
                        break;
                    case ("OldSchool.isl"):
                        this.BackColor = Control.DefaultBackColor;
                        break;
                    case ("SimpleAero.isl"):
                        this.BackColor = Color.FromArgb(213, 223, 229);
                        break;
                    case ("SweetPear.isl"):
                        this.BackColor = Color.FromArgb(213, 223, 229);
                        break;
                    case ("UnderTheSea.isl"):
                        this.BackColor = Color.FromArgb(78, 122, 163);
                        break;
                    default:
                        this.BackColor = Color.Silver;
                        break;
                }
            }
            catch (Exception ex)
            {
                ErrorHandler.StackError(ex);
                throw;
            }
        }
        #endregion

        #region Miscellaneous
        /// <summary>
        /// Restores the window layout when the form starts. The Tasks pane is closed, the user's
        /// saved layout is loaded if it exists, and the default layout is loaded when the result
        /// has no Tasks pane. The Tasks pane is then closed again, the remembered view tab is
        /// activated, and tab sizes are set.
        /// </summary>
        private void LoadSettings()
        {
            try
            {
                Infragistics.Win.UltraWinDock.DockablePaneBase paneTasks;

                paneTasks = ultraDockManager.PaneFromKey("Tasks");
                // The task pane is closed before any layout file is read, so it starts closed even
                // when no layout is loaded.
                m_taskPane.Settings.AllowClose = Infragistics.Win.DefaultableBoolean.True;
                m_taskPane.Closed = true;
                if (paneTasks != null)
                {
                    paneTasks.Settings.AllowClose = Infragistics.Win.DefaultableBoolean.True;
                    paneTasks.Closed = true;
                }
                // The theme selection tool is hidden on every load, so SelectTheme cannot be
                // reached from that toolbar item.
                this.ultraToolbarsManager.Tools["Select Appearance Theme"].SharedProps.Visible = false;
                // An empty path or a missing file skips the user layout; the checks run in that
                // order, so File.Exists is never called with an empty path.
                if ((m_userWindowLayoutFile.Length > 0) && (System.IO.File.Exists(m_userWindowLayoutFile)))
                {
                    ultraDockManager.LoadFromXML(m_userWindowLayoutFile);
                }
                paneTasks = ultraDockManager.PaneFromKey("Tasks");
                // A layout without a "Tasks" pane is treated as unusable and replaced by the
                // default layout; the default file is not checked for existence, so a failure
                // there reaches the outer handler.
                if (paneTasks == null)
                {
                    ultraDockManager.LoadFromXML(m_defaultWindowLayoutFile);
                }

                // The pane is looked up again after loading, so the close is applied to the pane
                // from the layout that was just loaded, which may have been saved open.
                paneTasks = ultraDockManager.PaneFromKey("Tasks");
                if (paneTasks != null)
                {
                    paneTasks.Settings.AllowClose = Infragistics.Win.DefaultableBoolean.True;
                    paneTasks.Closed = true;
                }

                try
                {
                    Infragistics.Win.UltraWinTabbedMdi.MdiTab tabDay = ultraTabbedMdiManager.TabFromForm(m_formDayView);
                    Infragistics.Win.UltraWinTabbedMdi.MdiTab tabWeek = ultraTabbedMdiManager.TabFromForm(m_formWeekView);
                    Infragistics.Win.UltraWinTabbedMdi.MdiTab tabMonth = ultraTabbedMdiManager.TabFromForm(m_formMonthView);
                    // Priority is month, then day, then week; a view is chosen only when its
                    // setting is on and its tab exists, and if none qualifies no tab is activated.
                    if (ProgramSettings.MonthViewIsActiveDesktop && (tabMonth != null))
                    {
                        tabMonth.Activate();
                    }
                    else if (ProgramSettings.DayViewIsActiveDesktop && (tabDay != null))
                    {
                        tabDay.Activate();
                    }
                    else if (ProgramSettings.WeekViewIsActiveDesktop && (tabWeek != null))
                    {
                        tabWeek.Activate();
                    }
                    // Tab padding and image size are set only when the activation above did not
                    // throw; the inner handler swallows errors so a tab problem cannot abort the
                    // layout load.
                    ultraTabbedMdiManager.TabGroupSettings.TabPadding = new Size(4, 4);
                    ultraTabbedMdiManager.ImageSize = new Size(24, 24);
                }
                catch (Exception)
                {
                    // Don't care.
                }
            }
            catch (Exception ex)
            {
                ErrorHandler.StackError(ex);
                throw;
            }
        }

        /// <summary>
        /// Writes the current dock layout as XML, in the format that LoadFromXML in LoadSettings
        /// reads back; errors are logged and rethrown.
        /// </summary>
        public void SaveSettings(string filename)
        {
            try
            {
                ultraDockManager.SaveAsXML(filename);
            }
            catch (Exception ex)
            {
                ErrorHandler.StackError(ex);
                throw;
            }
        }

        /// <summary>
        /// Sets the check mark on a toolbar state button. A key that does not exist, or that names
        /// a different tool type, is ignored, and the method never clears a check mark.
        /// </summary>
        public void CheckMenuItem(string key)
        {
            try
            {
                if (
                            (this.ultraToolbarsManager.Tools.Exists(key)) &&
                            (this.ultraToolbarsManager.Tools[key] is Infragistics.Win.UltraWinToolbars.StateButtonTool)
                        )
                {
                    ((Infragistics.Win.UltraWinToolbars.StateButtonTool)(this.ultraToolbarsManager.Tools[key])).Checked = true;
                }
            }
            catch (Exception ex)
            {
                ErrorHandler.StackError(ex);
                throw ex;
            }
        }        

        /// <summary>
        /// Errors are shown to the user here instead of being rethrown, so callers carry on after a
        /// failed refresh.
        /// </summary>
        public void RefreshTaskList()
        {
            try
            {
                controlTasks.RefreshList();
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }

        /// <summary>
        /// Does not refresh directly: it restarts timerRefresh and leaves the work to the timer's
        /// tick handler, so a burst of calls restarts the countdown each time instead of starting
        /// several refreshes.
        /// </summary>
        public void RefreshUpcomingEvents()
        {
            try
            {
                // Nothing happens while the form is hidden, while m_processEvents is false or
                // before m_calendarInfo exists; any exception here is ignored.
                if ((this.Visible) && (m_processEvents) && (m_calendarInfo != null))
                {
                    this.timerRefresh.Enabled = true;
                    this.timerRefresh.Stop();
                    this.timerRefresh.Start();
                }
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Turns the window-state timer off until ResumeWindowStateTimer turns it back on; the two
        /// calls are meant to be used as a pair around work the timer should not see.
        /// </summary>
        public void PauseWindowStateTimer()
        {
            this.timerWindowState.Enabled = false;
        }

        public void ResumeWindowStateTimer()
        {
            this.timerWindowState.Enabled = true;
        }
        #endregion

        #region Status Bar/Undo Stack
        /// <summary>
        /// Copies five status values into the panels keyed "Current Status", "Calendar", "Event
        /// Count", "Last Published" and "Last Subscribed", and does nothing while the form is
        /// hidden. Arguments must not be null, because Contains on null throws into the logging
        /// handler, which rethrows.
        /// </summary>
        public void UpdateStatusBar(string currentOperation, string calendar, string eventCount, string lastPublished, string lastSubscribed)
        {
            try
            {
                if (this.Visible)
                {
                    bool panelChanged = false;
                    string eventCountTemp = eventCount;
                    string lastPublishedTemp = lastPublished;
                    string lastSubscribedTemp = lastSubscribed;
                    // Text still holding a placeholder means the value is not known yet and is
                    // shown blank: "Events: [N]" shows as an empty panel, and the two date fields
                    // are blanked the same way when they contain "[Date]".
                    if (eventCount.Contains("[N]"))
                    {
                        eventCountTemp = "";
                    }
                    if (lastPublished.Contains("[Date]"))
                    {
                        lastPublishedTemp = "";
                    }
                    if (lastSubscribed.Contains("[Date]"))
                    {
                        lastSubscribedTemp = "";
                    }

                    // Each panel is written only when its text differs, and the flag records
                    // whether anything changed, so the bar repaints at most once per call.
                    if (!this.ultraStatusBar.Panels["Current Status"].Text.Equals(currentOperation))
                    {
                        this.ultraStatusBar.Panels["Current Status"].Text = currentOperation;
                        panelChanged = true;
                    }
                    if (!this.ultraStatusBar.Panels["Calendar"].Text.Equals(calendar))
                    {
                        this.ultraStatusBar.Panels["Calendar"].Text = calendar;
                        panelChanged = true;
                    }
                    if (!this.ultraStatusBar.Panels["Event Count"].Text.Equals(eventCountTemp))
                    {
                        this.ultraStatusBar.Panels["Event Count"].Text = eventCountTemp;
                        panelChanged = true;
                    }
                    if (!this.ultraStatusBar.Panels["Last Published"].Text.Equals(lastPublishedTemp))
                    {
                        this.ultraStatusBar.Panels["Last Published"].Text = lastPublishedTemp;
                        panelChanged = true;
                    }
                    if (!this.ultraStatusBar.Panels["Last Subscribed"].Text.Equals(lastSubscribedTemp))
                    {
                        this.ultraStatusBar.Panels["Last Subscribed"].Text = lastSubscribedTemp;
                        panelChanged = true;
                    }
                    if (panelChanged)
                    {
                        // Refresh runs only when at least one panel text changed, which avoids a
                        // repaint on every unchanged update.
                        this.ultraStatusBar.Refresh();
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorHandler.StackError(ex);
                throw ex;
            }
        }

        /// <summary>
        /// Mirrors the undo stack on the "Undo" toolbar button: Enabled follows UndoEnabled, and
        /// the caption uses the SR string "UNDO_X" filled with the pending operation, or plain
        /// "UNDO" when UndoInfo is null. The cast assumes the "Undo" tool is a ButtonTool.
        /// </summary>
        public void UpdateUndo(UndoStack undoStack)
        {
            try
            {
                Infragistics.Win.UltraWinToolbars.ButtonTool tool = ((Infragistics.Win.UltraWinToolbars.ButtonTool)this.ultraToolbarsManager.Tools["Undo"]);
                tool.SharedProps.Enabled = undoStack.UndoEnabled;
                if (undoStack.UndoInfo != null)
                {
                    tool.SharedProps.Caption = String.Format(SR.GetString("UNDO_X"), undoStack.UndoInfo.Operation);
                }
                else
                {
                    tool.SharedProps.Caption = SR.GetString("UNDO");
                }
            }
            catch (Exception ex)
            {
                ErrorHandler.StackError(ex);
                throw ex;
            }
        }
        #endregion

        #region Tooltips
        /// <summary>
        /// Hit-tests the mouse against whichever of the four calendar view controls was passed,
        /// then hands the appointment under the cursor, or null, to ShowTooltip. It works only when
        /// the control and this form are visible and m_initialized is set, and any exception is
        /// ignored.
        /// </summary>
        private void UpdateTooltip(Control control)
        {
            try
            {
                if ((control.Visible) && (this.Visible) && (m_initialized))
                {
                    System.Drawing.Point mousePosition = Control.MousePosition;
                    // Control.MousePosition is in screen coordinates; it is converted to the
                    // control's client coordinates because GetAppointmentFromPoint takes a client
                    // point.
                    System.Drawing.Point controlPosition = control.PointToClient(mousePosition);
                    if (
                                (m_formTooltip != null) &&
                                (m_formTooltip.Visible) &&
                                (m_tooltipRect.Contains(mousePosition))
                            )
                    {
                        // A mouse resting over a visible tooltip leaves it alone, so moving onto
                        // the tooltip does not hide it.
                        return;
                    }

                    Infragistics.Win.UltraWinSchedule.Appointment appointment = null;
                    if (control == m_formMonthView.MonthView)
                    {
                        appointment = m_formMonthView.MonthView.GetAppointmentFromPoint(controlPosition);
                    }
                    else if (control == m_formWeekView.WeekViewCols)
                    {
                        appointment = m_formWeekView.WeekViewCols.GetAppointmentFromPoint(controlPosition);
                    }
                    else if (control == m_formWeekView.WeekViewGrid)
                    {
                        appointment = m_formWeekView.WeekViewGrid.GetAppointmentFromPoint(controlPosition);
                    }
                    else if (control == m_formDayView.DayView)
                    {
                        appointment = m_formDayView.DayView.GetAppointmentFromPoint(controlPosition);
                    }

                    // A control that matches none of the views, or a point over empty space,
                    // passes null, which hides any open tooltip.
                    ShowTooltip(appointment, this);
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Shows, keeps or hides the shared tooltip form for an Appointment or a DateTime; any
        /// other object, null or an empty tooltip text hides it. The same object as last time keeps
        /// the current tooltip unchanged, and an appointment with an empty subject is never shown.
        /// </summary>
        public void ShowTooltip(object obj, IWin32Window window)
        {
            bool show = false;
            System.Drawing.Point p = Control.MousePosition;
            if (
                        (m_formTooltip != null) &&
                        (m_formTooltip.Visible) &&
                        (m_tooltipRect.Contains(p))
                    )
            {
                return;
            }
            if (obj != null)
            {
                show = true;
                Infragistics.Win.UltraWinSchedule.Appointment appt = obj as Infragistics.Win.UltraWinSchedule.Appointment;
                // The comparison is by reference. A DateTime passed as object is a new box on each
                // call, so for days the tooltip is rebuilt every time unless the same boxed value
                // is passed again.
                if (obj != m_tooltipObject)
                {
                    m_tooltipObject = obj;
                    string tooltip = "";
                    if (appt != null)
                    {
                        tooltip = Utilities.GetEventTooltip(appt);
                        if (appt.Subject.Length == 0)
                        {
                            show = false;
                        }
                    }
                    else if (obj is DateTime)
                    {
                        tooltip = Utilities.GetDayTooltip((DateTime)obj);
                    }
                    if (
                                (tooltip.Length > 0) &&
                                (show)
                            )
                    {
                        // Centres the tooltip horizontally above the cursor: with the cursor at
                        // (500, 300), a width of 200 and a height of 80, the top-left corner goes
                        // to (400, 220).
                        Point p2 = new Point(p.X - (FormTooltip.Width / 2), p.Y - (FormTooltip.Height));
                        // Hiding first clears the tracked object, so it is set again afterwards.
                        HideTooltip();
                        m_tooltipObject = obj;
                        // Passes half the tooltip width, the same offset used above to place the
                        // form left of the cursor.
                        FormTooltip.UpdateRegion(FormTooltip.Width / 2);
                        FormTooltip.Location = p2;
                        FormTooltip.Visible = false;
                        FormTooltip.TooltipText = tooltip;
                        // The text and location are set while the form is hidden, and Show then
                        // displays it with the given window as owner.
                        FormTooltip.Show(window);
                    }
                    else
                    {
                        // No text, or a blank subject, clears the tracked object so that a later
                        // call with the same object tries again.
                        m_tooltipObject = null;
                        show = false;
                    }

                }
            }
            // Every path that decides not to show ends here: the tooltip is hidden if visible and
            // nothing stays tracked.
            if (!show)
            {
                if ((m_formTooltip != null) && (m_formTooltip.Visible))
                {
                    m_formTooltip.Hide();
                }
                m_tooltipObject = null;
            }
        }

        /// <summary>
        /// Runs when the tooltip form asks to stop showing tooltips: it unchecks the "Show
        /// Tooltips" toolbar item and turns tooltips off on the main form. Errors are displayed,
        /// not rethrown.
        /// </summary>
        private void FormTooltip_HideTooltipCommanded(object sender, EventArgs e)
        {
            try
            {
                ((Infragistics.Win.UltraWinToolbars.StateButtonTool)this.ultraToolbarsManager.Tools["Show Tooltips"]).Checked = false;
                m_mainForm.EnableTooltips = false;
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }

        /// <summary>
        /// Reading returns the stored ShowCalendarViewTooltips setting, while writing only changes
        /// the check state of the "Show Tooltips" toolbar item; updating the setting depends on
        /// whatever reacts to that check change.
        /// </summary>
        public bool EnableTooltips
        {
            get
            {
                return ProgramSettings.ShowCalendarViewTooltips;
            }
            set
            {
                ((Infragistics.Win.UltraWinToolbars.StateButtonTool)this.ultraToolbarsManager.Tools["Show Tooltips"]).Checked = value;
            }
        }

        /// <summary>
        /// The tracked object is cleared only when the tooltip form exists; if it was never created
        /// there is nothing to hide.
        /// </summary>
        public void HideTooltip()
        {
            if (m_formTooltip != null)
            {
                m_formTooltip.HideNow();
                m_tooltipObject = null;
            }
        }

        /// <summary>
        /// Keeps m_tooltipRect equal to the tooltip form's bounds, so ShowTooltip and UpdateTooltip
        /// can test the screen mouse position against it without asking the form.
        /// </summary>
        void formTooltip_SizeChanged(object sender, EventArgs e)
        {
            m_tooltipRect = new Rectangle(m_formTooltip.Location.X, m_formTooltip.Location.Y, m_formTooltip.Width, m_formTooltip.Height);
        }

        /// <summary>
        /// Same bounds update as the size handler, so the rectangle stays correct whether the
        /// tooltip moves or resizes.
        /// </summary>
        void formTooltip_LocationChanged(object sender, EventArgs e)
        {
            m_tooltipRect = new Rectangle(m_formTooltip.Location.X, m_formTooltip.Location.Y, m_formTooltip.Width, m_formTooltip.Height);
        }
        #endregion

        #region Calendar View Operations
        /// <summary>
        /// Moves every view to one date and time. It selects the date, brings its month into the
        /// multi-month calendar, scrolls the day and week column views near the given time of day,
        /// and scrolls the month view. Any exception is swallowed, so a failed step can leave later
        /// views unscrolled.
        /// </summary>
        private void GoToDate(DateTime date)
        {
            try
            {
                SelectDate(date);
                Infragistics.Win.UltraWinSchedule.Month month = ultraMonthViewMulti.CalendarInfo.GetMonth(date);
                ultraMonthViewMulti.EnsureVisible(month);
                m_formDayView.DayView.FirstVisibleTimeSlot.EnsureVisible(true);
                foreach (Infragistics.Win.UltraWinSchedule.TimeSlot slot in m_formDayView.DayView.TimeSlots)
                {
                    DateTime sdt = slot.StartTime;
                    // The first slot that starts after the requested time marks the spot, and the
                    // slot before it is scrolled into view. With 30-minute slots starting at 00:00
                    // and a time of 10:15, the 10:30 slot at index 21 matches and slot 20 (10:00)
                    // is shown. Index 0 never qualifies, so a time before the second slot, or
                    // after the last one starts, causes no scroll and no selection.
                    if ((sdt.TimeOfDay > date.TimeOfDay) && (slot.Index >= 1))
                    {
                        m_formDayView.DayView.TimeSlots[slot.Index - 1].EnsureVisible(true);
                        // A zero-length range at the requested moment selects the slot that
                        // contains it.
                        m_formDayView.DayView.SelectedTimeSlotRange.SetRange(date, date);
                        break;
                    }
                }
                m_formWeekView.WeekViewCols.FirstVisibleTimeSlot.EnsureVisible(true);
                foreach (Infragistics.Win.UltraWinSchedule.TimeSlot slot in m_formWeekView.WeekViewCols.TimeSlots)
                {
                    DateTime sdt = slot.StartTime;
                    if ((sdt.TimeOfDay > date.TimeOfDay) && (slot.Index >= 1))
                    {
                        m_formWeekView.WeekViewCols.TimeSlots[slot.Index - 1].EnsureVisible(true);
                        m_formWeekView.WeekViewCols.SelectedTimeSlotRange.SetRange(date, date);
                        break;
                    }
                }
                // The second argument is the opposite of the whole-month setting; when the whole
                // month is shown it is redrawn afterwards.
                m_formMonthView.ScrollDayIntoView(date, !ProgramSettings.DesktopMonthViewWholeMonth);
                if (ProgramSettings.DesktopMonthViewWholeMonth)
                {
                    m_formMonthView.ShowWholeMonth();
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Asks for a date and goes to it at the current time of day: a chosen date at midnight
        /// plus a current time of 14:05 gives 14:05 on that date, so the time views open at the
        /// present hour. Errors are logged and rethrown, and the dialog is disposed only on the
        /// success path.
        /// </summary>
        private void GoToDate()
        {
            try
            {
                FormGoToDate dialog = new FormGoToDate();
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    GoToDate(dialog.Date + DateTime.Now.TimeOfDay);
                }
                dialog.Dispose();
            }
            catch (Exception ex)
            {
                ErrorHandler.StackError(ex);
                throw;
            }
        }

        /// <summary>
        /// Goes to the current moment, then scrolls the month view to today a second time and makes
        /// today the active day. Any exception is ignored.
        /// </summary>
        public void GoToTodayNow()
        {
            try
            {
                GoToDate(DateTime.Now);
                m_formMonthView.ScrollDayIntoView(DateTime.Today, !ProgramSettings.DesktopMonthViewWholeMonth);
                m_calendarInfo.ActiveDay = m_calendarInfo.GetDay(DateTime.Today, true);
                if (ProgramSettings.DesktopMonthViewWholeMonth)
                {
                    m_formMonthView.ShowWholeMonth();
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Makes the date the selection. With no selection it is simply added. Otherwise it is
        /// added, with a true second argument, only when the first range is not exactly that date;
        /// a first range already equal to the date is left alone.
        /// </summary>
        private void SelectDate(DateTime date)
        {
            try
            {
                if (m_calendarInfo.SelectedDateRanges.Count > 0)
                {
                    if (
                                (m_calendarInfo.SelectedDateRanges[0].StartDate != date) ||
                                (m_calendarInfo.SelectedDateRanges[0].EndDate != date)
                            )
                    {
                        m_calendarInfo.SelectedDateRanges.Add(date, true);
                    }
                }
                else
                {
                    m_calendarInfo.SelectedDateRanges.Add(date);
                }
            }
            catch (Exception ex)
            {
                // A failure sets m_processEvents back to true before logging and rethrowing, so an
                // error here does not leave event processing turned off.
                m_processEvents = true;
                ErrorHandler.StackError(ex);
                throw;
            }
        }

        /// <summary>
        /// Makes the day active, selects it unless the first selected range already covers it, and
        /// switches to the day view tab if that tab exists. Errors are displayed, not rethrown.
        /// </summary>
        public void ShowDay(Infragistics.Win.UltraWinSchedule.Day day)
        {
            try
            {
                DateTime date = day.Date;
                m_calendarInfo.ActiveDay = day;
                bool alreadySelected = false;

                // Example: with a first range from the 3rd to the 9th, showing the 5th keeps the
                // whole range, while showing the 12th goes to SelectDate.
                if (
                            (m_calendarInfo.SelectedDateRanges.Count > 0) &&
                            (m_calendarInfo.SelectedDateRanges[0].StartDate <= date) &&
                            (m_calendarInfo.SelectedDateRanges[0].EndDate >= date)
                        )
                {
                    alreadySelected = true;
                }
                if (!alreadySelected)
                {
                    SelectDate(date);
                }

                Infragistics.Win.UltraWinTabbedMdi.MdiTab tabDayView = ultraTabbedMdiManager.TabFromForm(m_formDayView);
                if (tabDayView != null)
                {
                    tabDayView.Activate();
                }
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }

        /// <summary>
        /// TabFromForm returning null makes the Activate call throw, and that error is displayed to
        /// the user instead of being ignored.
        /// </summary>
        public void ShowWeek()
        {
            try
            {
                ultraTabbedMdiManager.TabFromForm(m_formWeekView).Activate();
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }

        /// <summary>
        /// Applies the day view options: slot interval, grouping and time labels. An interval
        /// string outside the listed ones, such as "45 Minutes", leaves the current interval
        /// unchanged.
        /// </summary>
        public void RefreshDayView()
        {
            try
            {
                switch (ProgramSettings.DesktopTimeSlotIntervalDayView)
                {
                    case ("1 Minute"):
                        m_formDayView.DayView.TimeSlotInterval = Infragistics.Win.UltraWinSchedule.TimeSlotInterval.OneMinute;
                        break;
                    case ("2 Minutes"):
                        m_formDayView.DayView.TimeSlotInterval = Infragistics.Win.UltraWinSchedule.TimeSlotInterval.TwoMinutes;
                        break;
                    case ("3 Minutes"):
                        m_formDayView.DayView.TimeSlotInterval = Infragistics.Win.UltraWinSchedule.TimeSlotInterval.ThreeMinutes;
                        break;
                    case ("4 Minutes"):
                        m_formDayView.DayView.TimeSlotInterval = Infragistics.Win.UltraWinSchedule.TimeSlotInterval.FourMinutes;
                        break;
                    case ("5 Minutes"):
                        m_formDayView.DayView.TimeSlotInterval = Infragistics.Win.UltraWinSchedule.TimeSlotInterval.FiveMinutes;
                        break;
                    case ("6 Minutes"):
                        m_formDayView.DayView.TimeSlotInterval = Infragistics.Win.UltraWinSchedule.TimeSlotInterval.SixMinutes;
                        break;
                    case ("10 Minutes"):
                        m_formDayView.DayView.TimeSlotInterval = Infragistics.Win.UltraWinSchedule.TimeSlotInterval.TenMinutes;
                        break;
                    case ("12 Minutes"):
                        m_formDayView.DayView.TimeSlotInterval = Infragistics.Win.UltraWinSchedule.TimeSlotInterval.TwelveMinutes;
                        break;
                    case ("15 Minutes"):
                        m_formDayView.DayView.TimeSlotInterval = Infragistics.Win.UltraWinSchedule.TimeSlotInterval.FifteenMinutes;
                        break;
                    case ("20 Minutes"):
                        m_formDayView.DayView.TimeSlotInterval = Infragistics.Win.UltraWinSchedule.TimeSlotInterval.TwentyMinutes;
                        break;
                    case ("30 Minutes"):
                        m_formDayView.DayView.TimeSlotInterval = Infragistics.Win.UltraWinSchedule.TimeSlotInterval.ThirtyMinutes;
                        break;
                    case ("60 Minutes"):
                        m_formDayView.DayView.TimeSlotInterval = Infragistics.Win.UltraWinSchedule.TimeSlotInterval.SixtyMinutes;
                        break;
                    default:
                        break;
                }

                // Single puts all appointments in one column; otherwise they are grouped by day.
                if (ProgramSettings.DesktopSingleOverlayInDayView)
                {
                    m_formDayView.DayView.GroupingStyle = Infragistics.Win.UltraWinSchedule.DayViewGroupingStyle.Single;
                }
                else
                {
                    m_formDayView.DayView.GroupingStyle = Infragistics.Win.UltraWinSchedule.DayViewGroupingStyle.ByDay;
                }
                // Assigning ShortTime and then Default leaves the style at Default, but the
                // intermediate value makes the final assignment a real change even when the style
                // was already Default.
                m_formDayView.DayView.TimeSlotDescriptorLabelStyle = Infragistics.Win.UltraWinSchedule.TimeSlotDescriptorLabelStyle.ShortTime;
                m_formDayView.DayView.TimeSlotDescriptorLabelStyle = Infragistics.Win.UltraWinSchedule.TimeSlotDescriptorLabelStyle.Default;
            }
            catch (Exception ex)
            {
                ErrorHandler.StackError(ex);
                throw;
            }
        }

        /// <summary>
        /// Applies the week view options. Exactly one of the columns control and the grid control
        /// is visible, and the interval, grouping and label settings apply only to the columns
        /// control.
        /// </summary>
        public void RefreshWeekView()
        {
            try
            {
                m_formWeekView.WeekViewCols.Visible = ProgramSettings.DesktopWeekViewShowDaysInColumns;
                m_formWeekView.WeekViewGrid.Visible = !ProgramSettings.DesktopWeekViewShowDaysInColumns;

                Infragistics.Win.UltraWinSchedule.Day day = m_calendarInfo.ActiveDay;
                // An unrecognised interval string leaves the columns control's interval unchanged,
                // as in RefreshDayView.
                switch (ProgramSettings.DesktopTimeSlotIntervalWeekView)
                {
                    case ("1 Minute"):
                        m_formWeekView.WeekViewCols.TimeSlotInterval = Infragistics.Win.UltraWinSchedule.TimeSlotInterval.OneMinute;
                        break;
                    case ("2 Minutes"):
                        m_formWeekView.WeekViewCols.TimeSlotInterval = Infragistics.Win.UltraWinSchedule.TimeSlotInterval.TwoMinutes;
                        break;
                    case ("3 Minutes"):
                        m_formWeekView.WeekViewCols.TimeSlotInterval = Infragistics.Win.UltraWinSchedule.TimeSlotInterval.ThreeMinutes;
                        break;
                    case ("4 Minutes"):
                        m_formWeekView.WeekViewCols.TimeSlotInterval = Infragistics.Win.UltraWinSchedule.TimeSlotInterval.FourMinutes;
                        break;
                    case ("5 Minutes"):
                        m_formWeekView.WeekViewCols.TimeSlotInterval = Infragistics.Win.UltraWinSchedule.TimeSlotInterval.FiveMinutes;
                        break;
                    case ("6 Minutes"):
                        m_formWeekView.WeekViewCols.TimeSlotInterval = Infragistics.Win.UltraWinSchedule.TimeSlotInterval.SixMinutes;
                        break;
                    case ("10 Minutes"):
                        m_formWeekView.WeekViewCols.TimeSlotInterval = Infragistics.Win.UltraWinSchedule.TimeSlotInterval.TenMinutes;
                        break;
                    case ("12 Minutes"):
                        m_formWeekView.WeekViewCols.TimeSlotInterval = Infragistics.Win.UltraWinSchedule.TimeSlotInterval.TwelveMinutes;
                        break;
                    case ("15 Minutes"):
                        m_formWeekView.WeekViewCols.TimeSlotInterval = Infragistics.Win.UltraWinSchedule.TimeSlotInterval.FifteenMinutes;
                        break;
                    case ("20 Minutes"):
                        m_formWeekView.WeekViewCols.TimeSlotInterval = Infragistics.Win.UltraWinSchedule.TimeSlotInterval.TwentyMinutes;
                        break;
                    case ("30 Minutes"):
                        m_formWeekView.WeekViewCols.TimeSlotInterval = Infragistics.Win.UltraWinSchedule.TimeSlotInterval.ThirtyMinutes;
                        break;
                    case ("60 Minutes"):
                        m_formWeekView.WeekViewCols.TimeSlotInterval = Infragistics.Win.UltraWinSchedule.TimeSlotInterval.SixtyMinutes;
                        break;
                    default:
                        break;
                }

                // Single overlay takes priority over grouping by date; with neither set,
                // appointments overlap.
                if (ProgramSettings.DesktopSingleOverlayInWeekView)
                {
                    m_formWeekView.WeekViewCols.GroupingStyle = Infragistics.Win.UltraWinSchedule.DayViewGroupingStyle.Single;
                }
                else if (ProgramSettings.DesktopWeekViewGroupByDate)
                {
                    m_formWeekView.WeekViewCols.GroupingStyle = Infragistics.Win.UltraWinSchedule.DayViewGroupingStyle.ByDay;
                }
                else
                {
                    m_formWeekView.WeekViewCols.GroupingStyle = Infragistics.Win.UltraWinSchedule.DayViewGroupingStyle.Overlap;
                }
                // The month view's week header is also refreshed here, so week options that it
                // shows take effect without a separate RefreshMonthView call.
                m_formMonthView.UpdateWeekHeader();
                // The same ShortTime then Default pair as in RefreshDayView makes the final
                // Default assignment a real change of value.
                m_formWeekView.WeekViewCols.TimeSlotDescriptorLabelStyle = Infragistics.Win.UltraWinSchedule.TimeSlotDescriptorLabelStyle.ShortTime;
                m_formWeekView.WeekViewCols.TimeSlotDescriptorLabelStyle = Infragistics.Win.UltraWinSchedule.TimeSlotDescriptorLabelStyle.Default;
            }
            catch (Exception ex)
            {
                ErrorHandler.StackError(ex);
                throw;
            }
        }

        /// <summary>
        /// Applies the month view options and repaints once at the end. The whole-month option
        /// overrides the week count; otherwise a fixed number of weeks is shown.
        /// </summary>
        public void RefreshMonthView()
        {
            try
            {
                if (ProgramSettings.DesktopMonthViewWholeMonth)
                {
                    m_formMonthView.ShowWholeMonth();
                }
                else
                {
                    m_formMonthView.MonthView.VisibleWeeks = ProgramSettings.DesktopMonthViewWeekCount;
                    // A large scroll step equal to the visible weeks pages one screen at a time:
                    // with 3 weeks visible, paging moves 3 weeks.
                    m_formMonthView.MonthView.ScrollChangeLarge = m_formMonthView.MonthView.VisibleWeeks;
                }

                // The date range label and week header are updated after the visible range is set,
                // so they describe the new range.
                m_formMonthView.UpdateDateRangeLabel();
                m_formMonthView.UpdateWeekHeader();

                if (ProgramSettings.DesktopMonthViewCompressWeekends)
                {
                    m_formMonthView.MonthView.WeekendDisplayStyle = Infragistics.Win.UltraWinSchedule.WeekendDisplayStyleEnum.Compressed;
                }
                else
                {
                    m_formMonthView.MonthView.WeekendDisplayStyle = Infragistics.Win.UltraWinSchedule.WeekendDisplayStyleEnum.Full;
                }
                if (ProgramSettings.DesktopMonthViewShowFullDate)
                {
                    m_formMonthView.MonthView.DayDisplayStyle = Infragistics.Win.UltraWinSchedule.DayDisplayStyleEnum.FullDate;
                }
                else
                {
                    m_formMonthView.MonthView.DayDisplayStyle = Infragistics.Win.UltraWinSchedule.DayDisplayStyleEnum.Small;
                }

                m_formMonthView.MonthView.Refresh();
            }
            catch (Exception ex)
            {
                ErrorHandler.StackError(ex);
                throw;
            }
        }

        /// <summary>
        /// Opens the appointment dialog for a new event in the main form's default calendar. It
        /// spans the first and last day of the first selected range, or today alone when nothing is
        /// selected; a three-day selection passes its first and last days as start and end.
        /// </summary>
        private void CreateNewEvent()
        {
            try
            {
                DateTime dtStart = DateTime.Today;
                DateTime dtEnd = DateTime.Today;
                if (m_calendarInfo.SelectedDateRanges.Count > 0)
                {
                    dtStart = m_calendarInfo.SelectedDateRanges[0].FirstDay.Date;
                    dtEnd = m_calendarInfo.SelectedDateRanges[0].LastDay.Date;
                }
                m_calendarInfo.DisplayAppointmentDialog(dtStart, dtEnd, true, m_mainForm.DefaultCalendar);
            }
            catch (Exception ex)
            {
                ErrorHandler.StackError(ex);
                throw;
            }
        }
        #endregion
    }
}
