/*
 * Hosts a small borderless calendar window whose month view is bound to the shared calendar info
 * and stays behind other windows. Hovering over a day starts a one-second timer, and its tick
 * shows that day's tooltip in a separate FormTooltip. That tooltip is hidden once the cursor moves
 * outside its remembered screen rectangle. While the form is visible, a 30-second timer repaints
 * the view, and every move is saved to ProgramSettings. A double-click on a day raises
 * ShowMainWindow and the corner button raises SwitchToFullMode. LoadTheme records the theme file
 * name, loads it from the executable's folder and picks a matching form background.
 */
using System;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinSchedule;
using System.Drawing;
using System.IO;
using Infragistics.Win.UltraWinSchedule.MonthViewMulti;
using Infragistics.Win.AppStyling;
using Day = Infragistics.Win.UltraWinSchedule.Day;

namespace Pribedex.Applications.Selmezo
{
    public partial class FormDesktopCalendarMini : FormBorderlessBase
    {        
        /// <summary>
        /// Write-only: binds the month view to the given calendar info and subscribes to its
        /// active-day change so the view scrolls to follow it. A null value throws only after the
        /// view has already been assigned.
        /// </summary>
        public UltraCalendarInfo CalendarInfo
        {
            set
            {
                this.ultraMonthViewMulti.CalendarInfo = value;
                value.AfterActiveDayChanged += new AfterActiveDayChangedEventHandler(CalendarInfo_AfterActiveDayChanged);                
            }
        } 

        #region Constructor

        /// <summary>
        /// The form stays fully transparent until the Shown handler applies the configured opacity,
        /// so the user never sees it before sizing and positioning finish.
        /// </summary>
        public FormDesktopCalendarMini() : base(false)
        {
            this.InitializeComponent();
            this.InitializeStrings();                     
            this.Opacity = 0;
            this.AutoScaleMode = AutoScaleMode.None;

            // Any theme failure, including a missing setting or an unreadable file, is swallowed
            // so that construction always completes with the designer's default style.
            try
            {
                if (ProgramSettings.ThemeFileDesktop.Length > 0)
                {
                    this.LoadTheme(ProgramSettings.ThemeFileDesktop);
                }
            }
            catch (Exception)
            {
                //ignore all errors
            }            
        }        

        #endregion

        #region Methods

        /// <summary>
        /// Until string resources are initialized, the designer's English tooltip text is kept.
        /// </summary>
        protected override void InitializeStrings()
        {
            if (SR.IsInitialized)
            {
                this.ultraToolTipManager.GetUltraToolTip(this.ultraButtonFull).ToolTipText = SR.GetString("SWITCH_TO_FULL_DESKTOP_CALENDAR");
            }
        }

        /// <summary>
        /// If any edge lies outside the working area of the form's current screen, the form moves
        /// to 15 px from the top and right of the primary screen. Example: primary working width
        /// 1920 and form width 247 give Left = 1920 - 247 - 15 = 1658 and Top = 15.
        /// </summary>
        protected override void ValidateWindowPosition()
        {
            Rectangle bounds = Screen.GetWorkingArea(this);
            if ((this.Top < bounds.Top) || (this.Bottom > bounds.Bottom) || (this.Right > bounds.Right) || (this.Left < bounds.Left))
            {
                this.Top = 15;
                this.Left = Screen.PrimaryScreen.WorkingArea.Width - this.Width - 15;
            }
        }                

        /// <summary>
        /// The view is changed only when the setting differs from its current state, so repeated
        /// calls don't replace the creation filter. The filter is installed together with week
        /// numbers and removed with them. Errors are recorded and then rethrown to the caller.
        /// </summary>
        public void RefreshWithCurrentOptions()
        {
            try
            {
                if (ProgramSettings.ShowWeekNumbers)
                {
                    if (!this.ultraMonthViewMulti.WeekNumbersVisible)
                    {
                        this.ultraMonthViewMulti.WeekNumbersVisible = true;
                        this.ultraMonthViewMulti.CreationFilter = new MonthViewSingleCreationFilter(false, null);
                    }
                }
                else 
                {
                    if (this.ultraMonthViewMulti.WeekNumbersVisible)
                    {
                        this.ultraMonthViewMulti.WeekNumbersVisible = false;
                        this.ultraMonthViewMulti.CreationFilter = null;
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorHandler.StackError(ex);
                throw;
            }
        }

        /// <summary>
        /// Errors from the two navigation actions are recorded and passed on to the caller.
        /// </summary>
        public void RefreshCurrentDate()
        {
            try
            {
                this.ultraMonthViewMulti.PerformAction(MonthViewMultiAction.FirstMonth);
                this.ultraMonthViewMulti.PerformAction(MonthViewMultiAction.LastMonth);
            }
            catch (Exception ex)
            {
                ErrorHandler.StackError(ex);
                throw ex;
            }
        }

        /// <summary>
        /// Only the file name is kept, both in the settings and for lookup, so the theme is always
        /// resolved against the executable's folder. Example: "C:\Themes\Midnight.isl" is stored as
        /// "Midnight.isl" and loaded from exeDir\Midnight.isl under the library name "Midnight".
        /// </summary>
        public void LoadTheme(string themeFile)
        {
            try
            {
                if (themeFile.Contains("\\"))
                {
                    themeFile = themeFile.Substring(themeFile.LastIndexOf("\\") + 1);
                }

                if (ProgramSettings.ThemeFileDesktop != themeFile)
                {
                    ProgramSettings.ThemeFileDesktop = themeFile;
                }

                FileInfo exeinfo = new FileInfo(Application.ExecutablePath);
                themeFile = Path.Combine(exeinfo.DirectoryName, themeFile);
                StyleManager.Load(themeFile, true, "Midnight");

                // Only stylable components held in the components container are visited; the month
                // view and button are created without that container. Clearing the library name
                // and the cached values before setting "Midnight" again makes each component
                // re-read the newly loaded styles.
                foreach (object component in this.components.Components)
                {
                    if (component is UltraStylableComponent)
                    {
                        UltraStylableComponent ultraComponent = (UltraStylableComponent)component;
                        ultraComponent.StyleLibraryName = String.Empty;
                        ultraComponent.ComponentRole.ClearCachedPropertyValues();
                        ultraComponent.StyleLibraryName = "Midnight";
                    }
                }

                FileInfo info = new FileInfo(themeFile);
                // The match is an exact, case-sensitive file-name comparison, and any other name
                // gets Silver. SimpleAero and SweetPear share the same color.
                switch (info.Name)
                {
                    case "BabyBlue.isl":
                        this.BackColor = Color.Gainsboro;
                        break;

                    case "BlueAndGray.isl":
                        this.BackColor = Color.FromArgb(222, 230, 239);
                        break;

                    case "DeepPurple.isl":
                        this.BackColor = Color.FromArgb(59, 38, 81);
                        break;

                    case "LavenderPlum.isl":
                        this.BackColor = Color.LavenderBlush;
                        break;

                    case "Midnight.isl":
                        this.BackColor = Color.Black;
                        break;

                    case "OfficeBlack.isl":
                        this.BackColor = Color.DimGray;
                        break;

                    case "OfficeBlue.isl":
                        this.BackColor = Color.FromArgb(176, 207, 247);
                        break;

                    case "OldSchool.isl":
                        this.BackColor = Control.DefaultBackColor;
                        break;

                    case "SimpleAero.isl":
                        this.BackColor = Color.FromArgb(213, 223, 229);
                        break;

                    case "SweetPear.isl":
                        this.BackColor = Color.FromArgb(213, 223, 229);
                        break;

                    case "UnderTheSea.isl":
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

        /// <summary>
        /// Value whose tooltip was last built; ShowTooltip compares against it to skip rebuilding
        /// for the same object.
        /// </summary>
        object m_tooltipObject;
        FormTooltip m_formTooltip;
        /// <summary>
        /// Screen bounds of the tooltip form, refreshed by its LocationChanged and SizeChanged
        /// handlers.
        /// </summary>
        Rectangle m_tooltipRect;

        /// <summary>
        /// If the cursor is over the visible tooltip, nothing changes. A null object, or one that
        /// yields no text (anything but a DateTime, or an empty day text), hides the tooltip and
        /// forgets the object. A new object with text recreates the tooltip form if needed, places
        /// it and shows it owned by window.
        /// </summary>
        public void ShowTooltip(object obj, IWin32Window window)
        {
            bool show = false;
            Point pt = Control.MousePosition;
            if ((m_formTooltip != null) && m_formTooltip.Visible && (m_tooltipRect.Contains(pt)))
            {
                return;
            }

            if (obj != null)
            {
                show = true;
                if (obj != m_tooltipObject)
                {
                    m_tooltipObject = obj;                    

                    string tooltip = "";

                    if (obj is DateTime)
                    {
                        tooltip = Utilities.GetDayTooltip((DateTime)obj);
                    }                    

                    if ((tooltip.Length > 0) & show)
                    {
                        if (m_formTooltip == null || m_formTooltip.IsDisposed)
                        {
                            m_formTooltip = new FormTooltip();
                            m_formTooltip.LocationChanged += new EventHandler(formTooltip_LocationChanged);
                            m_formTooltip.SizeChanged += new EventHandler(formTooltip_SizeChanged);

                            // HideTooltipCommanded is an event on the FormTooltip type itself, not
                            // on the instance just created.
                            FormTooltip.HideTooltipCommanded += new EventHandler(FormTooltip_HideTooltipCommanded);
                        }

                        // Centers the tooltip horizontally over the cursor with its bottom edge at
                        // the cursor, using the size it had before the new text. Example: cursor
                        // (500,300) and tooltip 200x60 give origin (400,240).
                        Point pOrigin = new Point(pt.X - m_formTooltip.Width / 2, pt.Y - m_formTooltip.Height);

                        HideTooltip();
                        // Half the width is the cursor's x offset inside the tooltip, given the
                        // origin computed above.
                        m_formTooltip.UpdateRegion(m_formTooltip.Width / 2);
                        m_formTooltip.Location = pOrigin;
                        m_formTooltip.Visible = false;
                        m_formTooltip.TooltipText = tooltip;                                                             

                        m_formTooltip.Show(window);
                    }
                    else
                    {
                        m_tooltipObject = null;
                        show = false;                        
                    }
                }
            }

            if (!show)
            {
                if (m_formTooltip != null && m_formTooltip.Visible)
                {
                    m_formTooltip.Hide();
                }
                m_tooltipObject = null;                
            }
        }

        /// <summary>
        /// Clearing the remembered object makes the next ShowTooltip call rebuild the tooltip even
        /// for the same value.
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
        /// Location of a top-level form is in screen coordinates, so this rectangle can be tested
        /// directly against Control.MousePosition.
        /// </summary>
        void formTooltip_SizeChanged(object sender, EventArgs e)
        {
            m_tooltipRect = new Rectangle(m_formTooltip.Location.X, m_formTooltip.Location.Y, m_formTooltip.Width, m_formTooltip.Height);
        }

        void formTooltip_LocationChanged(object sender, EventArgs e)
        {
            m_tooltipRect = new Rectangle(m_formTooltip.Location.X, m_formTooltip.Location.Y, m_formTooltip.Width, m_formTooltip.Height);
        }      

        #endregion
        
        #region Events     
 
        /// <summary>
        /// Raised with null event arguments when the corner button is clicked.
        /// </summary>
        public event EventHandler SwitchToFullMode;

        /// <summary>
        /// Raised with null event arguments when a day cell is double-clicked.
        /// </summary>
        public event EventHandler ShowMainWindow;

        /// <summary>
        /// Scrolls the view so the month of the new active day is visible, and ignores a null
        /// active day. Errors are shown rather than rethrown because this runs as an event handler.
        /// </summary>
        void CalendarInfo_AfterActiveDayChanged(object sender, AfterActiveDayChangedEventArgs e)
        {
            try
            {
                if (this.ultraMonthViewMulti.CalendarInfo.ActiveDay != null)
                {
                    this.ultraMonthViewMulti.EnsureVisible(this.ultraMonthViewMulti.CalendarInfo.ActiveDay.Month);
                }   
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }    
    
        /// <summary>
        /// Day under the cursor: set on element enter, cleared on element leave, and read by the
        /// tooltip timer tick.
        /// </summary>
        Day m_hoveredDay = null;

        /// <summary>
        /// Acts only with no mouse buttons pressed and once the main form is initialized.
        /// Restarting the one-second timer means a tooltip appears only after the cursor rests on a
        /// day. Entering a non-day element hides any tooltip at once.
        /// </summary>
        private void ultraMonthViewMulti_MouseEnterElement(object sender, UIElementEventArgs e)
        {
            try
            {
                if (System.Windows.Forms.Control.MouseButtons == MouseButtons.None && Utilities.MainForm.IsInitialized)
                {
                    Point pt = System.Windows.Forms.Control.MousePosition;
                    Point localPt = this.ultraMonthViewMulti.PointToClient(pt);
                    m_hoveredDay = ultraMonthViewMulti.GetDayFromPoint(localPt);

                    if (timerDateTooltip.Enabled)
                    {
                        timerDateTooltip.Stop();
                    }

                    if (m_hoveredDay == null)
                    {
                        HideTooltip();
                    }
                    else
                    {
                        timerDateTooltip.Interval = 1000;
                        timerDateTooltip.Enabled = true;
                        timerDateTooltip.Start();
                    }
                }
            }
            catch (System.Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }

        /// <summary>
        /// Clearing the day makes a pending timer tick show nothing.
        /// </summary>
        private void ultraMonthViewMulti_MouseLeaveElement(object sender, UIElementEventArgs e)
        {
            try
            {                
                m_hoveredDay = null;
            }
            catch (System.Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }

        /// <summary>
        /// The position is persisted only while visible, so moves made while hidden or during setup
        /// are not saved.
        /// </summary>
        private void FormDesktopCalendarMini_Move(object sender, EventArgs e)
        {
            try
            {
                if (this.Visible)
                {
                    ProgramSettings.DesktopCalendarMiniLeft = this.Left;
                    ProgramSettings.DesktopCalendarMiniTop = this.Top;
                }
            }
            catch (System.Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }

        private void ultraButtonFull_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.SwitchToFullMode != null)
                {
                    SwitchToFullMode(this, null);
                }
            }
            catch (System.Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }

        /// <summary>
        /// Each time the form becomes visible, its position is corrected first and then the refresh
        /// timer starts. Hiding the form stops the timer so a hidden window is not repainted.
        /// </summary>
        private void FormDesktopCalendarMini_VisibleChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.Visible)
                {
                    this.ValidateWindowPosition();   
                     
                    this.timerRefresh.Enabled = true;
                    this.timerRefresh.Start();
                }
                else
                {
                    this.timerRefresh.Enabled = false;
                    this.timerRefresh.Stop();
                }
            }
            catch (System.Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }

        /// <summary>
        /// Applying the configured opacity here is the moment the form becomes visible after
        /// staying transparent since construction.
        /// </summary>
        private void FormDesktopCalendarMini_Shown(object sender, EventArgs e)
        {
            try
            {
                this.Activate();
                this.Opacity = ProgramSettings.DesktopCalendarOpacity;
            }
            catch (System.Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }

        private delegate void FormDesktopCalendarMini_ActivatedDelegate(object sender, EventArgs e);

        /// <summary>
        /// When the main form needs marshalling, the call is posted back through this form's
        /// BeginInvoke and handled later. Otherwise the form is sent behind other windows when
        /// local processing is allowed.
        /// </summary>
        private void FormDesktopCalendarMini_Activated(object sender, EventArgs e)
        {
            if (Utilities.MainForm.InvokeRequired)
            {
                this.BeginInvoke(new FormDesktopCalendarMini_ActivatedDelegate(FormDesktopCalendarMini_Activated), new object[] { sender, e });
                return;
            }

            if (FormMain.AllowLocalProcessing)
            {
                SendToBack();
            }
        }

        /// <summary>
        /// Only a double-click on a day cell raises ShowMainWindow; clicks on headers or blank
        /// areas are ignored.
        /// </summary>
        private void ultraMonthViewMulti_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                System.Drawing.Point pt = this.ultraMonthViewMulti.PointToClient(System.Windows.Forms.Control.MousePosition);
                if ((this.ultraMonthViewMulti.GetDayFromPoint(pt) != null) && (this.ShowMainWindow != null))
                {
                    this.ShowMainWindow(this, null);
                }
            }
            catch (System.Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }

        /// <summary>
        /// Binds the view to Utilities.CalendarInfo directly, not through the CalendarInfo
        /// property, so no active-day handler is added here. Above 96 DPI the form shrinks to the
        /// view plus margins. Example: view at (5,5) sized 236x210 gives width 241 + 5 = 246 and
        /// height 215 + 15 = 230. The old region is disposed before a rounded 12-pixel-corner
        /// region replaces it.
        /// </summary>
        private void FormDesktopCalendarMini_Load(object sender, EventArgs e)
        {
            try
            {
                this.ultraMonthViewMulti.DrawFilter = new MonthViewMultiDrawFilter();
                this.ultraMonthViewMulti.CalendarInfo = Utilities.CalendarInfo;

                this.Opacity = 0;
                int width = this.Width;
                int height = this.Height;

                Graphics graphics = this.CreateGraphics();
                if (graphics.DpiX > 96)
                {
                    //set BackgroundImage to null or it casts an extra rectangle on the screen.
                    this.BackgroundImage = null;

                    width = this.ultraMonthViewMulti.Right + 5;                       
                    height = this.ultraMonthViewMulti.Bottom + 15;

                    this.Width = width;
                    this.Height = height;                   
                }

                if (this.Region != null)
                {
                    this.Region.Dispose();
                }                
                this.Region = new Region(Utilities.GetRoundedRect(new RectangleF(0, 0, width, height), 12, 12));                
                graphics.Dispose();                              
            }
            catch (System.Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }

        /// <summary>
        /// One-shot: the timer stops itself, then shows the tooltip for the hovered day's date with
        /// this form as owner.
        /// </summary>
        private void timerDateTooltip_Tick(object sender, EventArgs e)
        {
            try
            {
                this.timerDateTooltip.Stop();
                this.timerDateTooltip.Enabled = false;

                if (m_hoveredDay != null)
                {
                    this.ShowTooltip(m_hoveredDay.Date, this);
                }
            }
            catch (System.Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }

        /// <summary>
        /// A hide command from the tooltip turns tooltips off through the main form's
        /// EnableTooltips setting.
        /// </summary>
        void FormTooltip_HideTooltipCommanded(object sender, EventArgs e)
        {
            try
            {
                Utilities.MainForm.EnableTooltips = false;
            }
            catch (System.Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }

        /// <summary>
        /// Fires only over the form's own surface outside the month view, where no tooltip should
        /// remain.
        /// </summary>
        private void FormDesktopCalendarMini_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                HideTooltip();
            }
            catch (System.Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }

        /// <summary>
        /// While the tooltip is showing, it is kept only within its rectangle grown by 8 px on each
        /// side. Example: (400,240,200,60) becomes (392,232,216,76).
        /// </summary>
        private void ultraMonthViewMulti_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                if ((m_formTooltip != null) && (m_formTooltip.Opacity > 0))
                {
                    Point pt = Control.MousePosition;
                    Rectangle r = m_tooltipRect;
                    r.Inflate(8, 8);

                    if (!r.Contains(pt))
                    {
                        HideTooltip();
                    }
                }
            }
            catch (System.Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }

        /// <summary>
        /// Repaints every 30 seconds while visible. Errors are ignored so that a failing repaint
        /// never surfaces from the timer.
        /// </summary>
        private void timerRefresh_Tick(object sender, EventArgs e)
        {
            try
            {
                this.ultraMonthViewMulti.Refresh();
            }
            catch {/*ignore*/}
        }

        #endregion        
    }
}
