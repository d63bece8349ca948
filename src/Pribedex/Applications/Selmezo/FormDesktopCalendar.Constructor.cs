/*
 * Builds the borderless desktop calendar form and keeps its window placement in step with display
 * changes. The constructor loads designer components and starts the form fully transparent. It
 * subscribes to system display-setting notifications, creates the day, week and month views, and
 * applies an optional theme. It then makes each view an MDI child of this form, routes the views'
 * appointment, mouse and key events to handlers here, and shows them. Between the
 * DisplaySettingsChanging and DisplaySettingsChanged notifications, m_displaySettingsChanging is
 * true. After a change, a non-maximized form reloads its saved bounds for its current screen, or
 * falls back to a default layout on the primary screen.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinSchedule;
using Infragistics.Win.UltraWinToolbars;
using Pribedex.Applications.Selmezo.Data;
using DDay.iCal;
using Google.Apis.Calendar.v3.Data;
using GDataEventType = Google.Apis.Calendar.v3.Data.Event;
using Infragistics.Shared;
using System.ServiceProcess;
using Microsoft.Win32;
using Infragistics.Win.UltraWinGrid;
using Google.Apis.Tasks.v1.Data;
using Google.Apis.Auth.OAuth2;
using Google.Apis.Calendar.v3;
using Google.Apis.Services;
using Google.Apis.Util.Store;
using System.Web;

namespace Pribedex.Applications.Selmezo
{
    public partial class FormDesktopCalendar : FormBorderlessBase
    {
        #region Properties

        private bool m_processEvents = true;

        /// <summary>
        /// Both bounds start at midnight of the day the form is created, so the range begins empty.
        /// </summary>
        private DateTime m_todayDateRangeBegin = DateTime.Today;
        private DateTime m_todayDateRangeEnd = DateTime.Today;

        private string m_userWindowLayoutFile = "";
        private string m_defaultWindowLayoutFile = "";
        /// <summary>
        /// Starts at 96, the standard Windows logical DPI at 100% scaling.
        /// </summary>
        private double m_dpiX = 96;

        #endregion
        #region Constructor and initialization

        public FormDesktopCalendar() : base(true)
        {
            try
            {
                InitializeComponent();
                // Zero opacity keeps the form invisible while its children are built and wired.
                Opacity = 0;
                // SystemEvents is static, so these subscriptions hold a reference to this form for
                // as long as they stay attached.
                SystemEvents.DisplaySettingsChanging += new EventHandler(SystemEvents_DisplaySettingsChanging);
                SystemEvents.DisplaySettingsChanged += new EventHandler(SystemEvents_DisplaySettingsChanged);

                #region Init Child Forms

                m_formDayView = new FormDayView();
                m_formDayView.SettingsButtonClicked += formDayView_SettingsButtonClicked;
                // Day and week views both use one-hour time slots.
                m_formDayView.DayView.TimeSlotInterval = TimeSlotInterval.SixtyMinutes;

                m_formWeekView = new FormWeekView();
                m_formWeekView.SettingsButtonClicked += formWeekView_SettingsButtonClicked;
                m_formWeekView.WeekViewCols.TimeSlotInterval = TimeSlotInterval.SixtyMinutes;

                m_formMonthView = new FormMonthView();
                m_formMonthView.SettingsButtonClicked += formMonthView_SettingsButtonClicked;

                // An empty ThemeFileDesktop skips theming, and any exception from LoadTheme is
                // swallowed so the rest of construction still runs.
                try
                {
                    if (ProgramSettings.ThemeFileDesktop.Length > 0)
                        LoadTheme(ProgramSettings.ThemeFileDesktop);
                }
                catch (Exception) { }

                // Each view is parented to this form before Show, so it opens as an MDI child
                // rather than as a separate window.
                m_formDayView.MdiParent = this;
                m_formDayView.AppointmentsDragDrop += dayView_AppointmentsDragDrop;
                m_formDayView.AppointmentsDragging += dayView_AppointmentsDragging;
                m_formDayView.BeforeAppointmentEdited += dayView_BeforeAppointmentEdited;
                m_formDayView.BeforeAppointmentToolTipDisplayed += dayView_BeforeAppointmentToolTipDisplayed;
                m_formDayView.KeyDown += dayView_KeyDown;
                m_formDayView.MouseDown += new MouseEventHandler(dayView_MouseDown);
                m_formDayView.MouseEnterElement += dayView_MouseEnterElement;
                // Day and week views each get their own DayViewCreationFilter instance.
                m_formDayView.DayView.CreationFilter = new DayViewCreationFilter();
                m_formDayView.Show();

                m_formWeekView.MdiParent = this;
                m_formWeekView.AppointmentsDragDrop += weekView_AppointmentsDragDrop;
                m_formWeekView.AppointmentsDragging += weekView_AppointmentsDragging;
                m_formWeekView.BeforeAppointmentEdit += weekView_BeforeAppointmentEdit;
                m_formWeekView.BeforeAppointmentEdited += weekView_BeforeAppointmentEdited;
                m_formWeekView.BeforeAppointmentToolTipDisplayed += weekView_BeforeAppointmentToolTipDisplayed;
                m_formWeekView.KeyDown += weekView_KeyDown;
                m_formWeekView.MouseDown += new MouseEventHandler(weekView_MouseDown);
                m_formWeekView.MouseEnterElement += weekView_MouseEnterElement;
                m_formWeekView.WeekViewCols.CreationFilter = new DayViewCreationFilter();
                m_formWeekView.Show();

                m_formMonthView.MdiParent = this;
                m_formMonthView.AppointmentsDragDrop += monthView_AppointmentsDragDrop;
                m_formMonthView.AppointmentsDragging += monthView_AppointmentsDragging;
                m_formMonthView.BeforeAppointmentEdit += monthView_BeforeAppointmentEdit;
                m_formMonthView.KeyDown += new KeyEventHandler(monthView_KeyDown);
                m_formMonthView.MoreActivityIndicatorClicked += monthView_MoreActivityIndicatorClicked;
                m_formMonthView.MouseDown += new MouseEventHandler(monthView_MouseDown);
                m_formMonthView.MouseEnterElement += monthView_MouseEnterElement;
                m_formMonthView.WeekHeaderClicked += monthView_WeekHeaderClicked;
                m_formMonthView.Show();
                #endregion
                // If the "Move/Resize" tool is not a StateButtonTool, the cast throws and the
                // outer catch reports it.
                m_moveResizeEventTool = (StateButtonTool)ultraToolbarsManager.Tools["Move/Resize"];
                ultraGridEvents.DrawFilter = new UpcomingEventsDrawFilter();
            }
            catch (Exception ex)
            {
                // Any failure during construction is reported as critical rather than escaping,
                // which can leave the form only partly wired.
                ErrorHandler.DisplayCriticalError(ex);
            }
        }

        private void SystemEvents_DisplaySettingsChanging(object sender, EventArgs e)
        {
            // Marks that a display change has started; the flag is cleared when the matching
            // Changed notification arrives.
            m_displaySettingsChanging = true;
        }

        private Screen CurrentScreen
        {
            get
            {
                // The screen is chosen by the form's top-left corner, so a form straddling two
                // monitors counts as being on the one holding that corner.
                return Screen.FromPoint(new Point(Left, Top));
            }
        }
        private void SystemEvents_DisplaySettingsChanged(object sender, EventArgs e)
        {
            try
            {
                // The flag is cleared before any repositioning, so it resets even if the code
                // below throws.
                m_displaySettingsChanging = false;
                // A maximized form is left alone, because the window manager sizes it.
                if (ProgramSettings.DesktopCalendarMaximized == false)
                {
                    // The saved rectangle is resolved against the working area of the screen the
                    // form is currently on.
                    Rectangle rect = ProgramSettings.GetDesktopCalendarRect(CurrentScreen.WorkingArea);
                    int top = rect.Top;
                    int left = rect.Left;
                    int height = rect.Height;
                    int width = rect.Width;

                    // A zero or negative width or height means there is no usable saved rectangle.
                    if (width > 0 && height > 0)
                    {
                        Width = width;
                        Height = height;
                        Top = top;
                        Left = left;
                    }
                    else
                    {
                        // The fallback uses the primary screen. For example, a 1920x1040 working
                        // area gives Top 50, Left 480, Height 1040-260=780 and Width 1440-50=1390.
                        this.Top = 50;
                        this.Left = Screen.PrimaryScreen.WorkingArea.Width / 4;
                        this.Height = Screen.PrimaryScreen.WorkingArea.Height - (Screen.PrimaryScreen.WorkingArea.Height / 4);
                        this.Width = (Convert.ToInt32((Screen.PrimaryScreen.WorkingArea.Width) * 3.0 / 4.0)) - 50;
                    }
                    // Validation runs on both the saved and the fallback path.
                    this.ValidateWindowPosition();
                }
            }
            catch (Exception ex)
            {
                // Errors here are shown as ordinary errors, not critical ones, and the form keeps
                // running.
                ErrorHandler.DisplayError(ex);
            }
        }
        #endregion
    }
}
