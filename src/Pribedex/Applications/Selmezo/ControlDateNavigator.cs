/*
 * Shows the date range in view as a caption on a navigation toolbar whose back and forward
 * history, after each rebuild, holds three items: the previous, current and next range. The owner
 * passes a range to SetCurrentDateRange, which formats the caption and the three history labels
 * for the current View, pushes them with tags 0, 1 and 2, then steps back once so the middle item
 * is current. When the user presses back or forward, BeforeNavigation reads the tag of the target
 * item, raises NavigateBackward or NavigateForward and cancels the toolbar's own move, so the
 * owner works out the new range and calls SetCurrentDateRange again. The m_processEvents flag
 * links these two methods, so pushes made during a rebuild raise no events and are not cancelled.
 * Tool clicks become events, except Today, which calls the main form directly, and a one-second
 * timer keeps the Today icon on the current day of the month.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using Infragistics.Win;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinToolTip;
using System.Data;
using System.ComponentModel;
using Microsoft.Win32;
using System.Text;
using Pribedex.Applications.Selmezo.Properties;

namespace Pribedex.Applications.Selmezo
{
    /// <summary>
    /// Toolbar that shows the date range in view and offers back and forward steps. The owner does
    /// the real navigation through the events and then calls SetCurrentDateRange to refresh the
    /// label and the three navigation items.
    /// </summary>
    public class ControlDateNavigator : LocalizableControl
    {
        #region Member Variables

        #endregion //Member Variables
        //*
        #region Infrastructure

        #region Constants

        #region Navigation

        #region Navigation Index Constants

        const int NAVIGATE_BACKWARD = 0;
        /// <summary>
        /// These values must match the tags given to the previous and next items in
        /// SetCurrentDateRange.
        /// </summary>
        const int NAVIGATE_FORWARD = 2;

        #endregion //Navigation Index Constants

        #endregion //Navigation

        #endregion //Constants
        //*
        #region Member Variables

        private ViewType m_viewType = ViewType.MONTH;
        /// <summary>
        /// Holds the last range accepted by SetCurrentDateRange. It is default(DateTime) before the
        /// first call and is reset to that value when a rebuild throws.
        /// </summary>
        private DateTime m_startDate;
        /// <summary>
        /// End of the last accepted range. It is compared with the new end date to decide whether a
        /// rebuild is needed.
        /// </summary>
        private DateTime m_endDate;
        /// <summary>
        /// m_nextMonth and m_prevMonth are set only in the month view branch. In other views they
        /// keep their last month view values.
        /// </summary>
        private DateTime m_nextMonth;
        /// <summary>
        /// Both preview months come from the midpoint of the range, one month before and after it.
        /// AddMonths keeps the midpoint's time of day and clamps the day to the length of the
        /// target month.
        /// </summary>
        private DateTime m_prevMonth;
        /// <summary>
        /// This is TimeSpan.Zero until the TimelineInterval setter runs. With zero, the previous
        /// and next timeline items get the same text as the current range.
        /// </summary>
        private TimeSpan m_timelineInterval;
        /// <summary>
        /// This is true except while SetCurrentDateRange rebuilds the history. It is set back to
        /// true both at the end of the rebuild and in its catch block.
        /// </summary>
        private bool m_processEvents = true;
        /// <summary>
        /// This is fetched once, in the constructor. Only its SharedProps.Caption is changed, so
        /// every instance of the DateRange tool shows the same text.
        /// </summary>
        private LabelTool m_labelTool;
        /// <summary>
        /// This defaults to false and can only be written, through the ShowWholeMonthLabels setter.
        /// </summary>
        private bool m_showWholeMonthLabels;

        #endregion //Member Variables
        //*
        #region Constructor

        public ControlDateNavigator()
        {
            //Call the Designer-generated code to initialize the form
            InitializeComponent();
            //Set the DrawFilter
            this.ultraToolbarsManager.DrawFilter = new DateNavigatorDrawFilter();
            //Get references to controls
            m_labelTool = (LabelTool)this.ultraToolbarsManager.Tools["DateRange"];
            //Initialize localized values
            this.InitializeStrings();
        }

        #endregion //Constructor
        //*
        #region Base Class Overrides

        #region InitializeStrings

        protected override void InitializeStrings()
        {
            //Set captions of tools
            if (SR.IsInitialized)
            {
                // Captions are localized only once SR is ready. Until then the designer's English
                // captions stay.
                this.ultraToolbarsManager.Tools["Today"].SharedProps.Caption = SR.GetString("TODAY");
                // The DateRange label gets no caption here, because SetCurrentDateRange writes its
                // text whenever the range changes.
                this.ultraToolbarsManager.Tools["Zoom Out"].SharedProps.Caption = SR.GetString("ZOOM_OUT");
                this.ultraToolbarsManager.Tools["Zoom In"].SharedProps.Caption = SR.GetString("ZOOM_IN");
                this.ultraToolbarsManager.Tools["Settings"].SharedProps.Caption = SR.GetString("SETTINGS");
            }
        }

        #endregion //InitializeStrings

        #endregion //Base Class Overrides
        //*
        #region Properties

        #region StyleLibraryName

        public string StyleLibraryName
        {
            // This property is write-only. The cast reaches StyleLibraryName on the toolbars
            // manager's stylable component interface.
            set
            {
                // The error is logged and then rethrown, so the caller still sees a failed style
                // load.
                try
                {
                    ((UltraStylableComponent)this.ultraToolbarsManager).StyleLibraryName = value;
                }
                catch (Exception ex)
                {
                    // StackError records the exception before it goes back to the caller.
                    ErrorHandler.StackError(ex);
                    // A bare throw keeps the original stack trace of the exception.
                    throw;
                }
            }
        }

        #endregion //StyleLibraryName

        #region StartDate

        public DateTime StartDate
        {
            // Returns the start of the last range that was applied, or default(DateTime) before
            // any range has been applied or after a failed rebuild.
            get { return m_startDate; }
        }

        #endregion //StartDate

        #region EndDate

        public DateTime EndDate
        {
            // Returns the end date as stored by SetCurrentDateRange, including its time of day.
            get { return m_endDate; }
        }

        #endregion //EndDate

        #region NextMonth

        public DateTime NextMonth
        {
            // Holds a value only after a rebuild in the month view. Before that it is
            // default(DateTime).
            get { return m_nextMonth; }
        }

        #endregion //NextMonth

        #region PrevMonth

        public DateTime PrevMonth
        {
            // Like NextMonth, this holds the month view preview month before the midpoint of the
            // range.
            get { return m_prevMonth; }
        }

        #endregion //PrevMonth

        #region ShowWholeMonthLabels

        /// <summary>
        /// This setting is read only in the month view. It forces the whole-month label check even
        /// when the week count would not.
        /// </summary>
        public bool ShowWholeMonthLabels
        {
            set { m_showWholeMonthLabels = value; }
        }

        #endregion //ShowWholeMonthLabels

        #region View

        public ViewType View
        {
            get
            {
                return m_viewType;
            }
            set
            {
                // Only stores the value. Nothing is relabelled until SetCurrentDateRange is called
                // with a different range.
                m_viewType = value;
            }
        }

        #endregion // View

        #region PreferredHeight

        public int PreferredHeight
        {
            get
            {
                // The height comes from the navigation toolbar itself, so hosts can size the
                // control to fit it.
                return this.ultraToolbarsManager.NavigationToolbar.Height;
            }
        }

        #endregion // PreferredHeight

        #region TimelineInterval

        /// <summary>
        /// This is the step used for the previous and next ranges in the timeline view.
        /// </summary>
        public TimeSpan TimelineInterval
        {
            set 
            {
                // Only stores the step. The timeline branch subtracts it for the previous item and
                // adds it for the next one at the next rebuild.
                m_timelineInterval = value;
            }
        }

        #endregion //TimelineInterval

        #region ShowZoomButtons

        public bool ShowZoomButtons
        {
            // This setter is write-only. SharedProps applies the visibility to every instance of
            // each tool.
            set
            {
                // Both zoom buttons always share one visibility.
                this.ultraToolbarsManager.Tools["Zoom In"].SharedProps.Visible = value;
                this.ultraToolbarsManager.Tools["Zoom Out"].SharedProps.Visible = value;
            }
        }

        #endregion //ShowZoomButtons

        #region EnableZoomIn

        public bool EnableZoomIn
        {
            get
            {
                // Enabled state is kept in the tool itself rather than in a field, so the getter
                // reports whatever was last set on the tool.
                return this.ultraToolbarsManager.Tools["Zoom In"].SharedProps.Enabled;
            }
            set
            {
                this.ultraToolbarsManager.Tools["Zoom In"].SharedProps.Enabled = value;
            }
        }

        #endregion //EnableZoomIn

        #region EnableZoomOut

        public bool EnableZoomOut
        {
            get
            {
                // Reads the Zoom Out tool directly, just as EnableZoomIn reads Zoom In.
                return this.ultraToolbarsManager.Tools["Zoom Out"].SharedProps.Enabled;
            }
            set
            {
                this.ultraToolbarsManager.Tools["Zoom Out"].SharedProps.Enabled = value;
            }
        }

        #endregion //EnableZoomOut

        #region ShowSettingsButton

        public bool ShowSettingsButton
        {
            set
            {
                // This setter is write-only and works like ShowZoomButtons, for the single
                // Settings tool.
                this.ultraToolbarsManager.Tools["Settings"].SharedProps.Visible = value;
            }
        }

        #endregion //ShowSettingsButton

        
        #endregion //Properties
        //*
        #region Events

        public event EventHandler NavigateBackward;

        /// <summary>
        /// Raised from BeforeNavigation with this as sender and null EventArgs, so handlers must
        /// not read the event arguments.
        /// </summary>
        public event EventHandler NavigateForward;

        /// <summary>
        /// Raised from ToolClick when the Settings tool is clicked, with null EventArgs.
        /// </summary>
        public event EventHandler SettingsButtonClicked;
        
        /// <summary>
        /// Raised when Zoom Out is clicked. Whether the tool can be clicked depends on
        /// EnableZoomOut and ShowZoomButtons.
        /// </summary>
        public event EventHandler ZoomOutClick;
        
        /// <summary>
        /// Raised when Zoom In is clicked, also with null EventArgs.
        /// </summary>
        public event EventHandler ZoomInClick;

        #endregion // Events
        //*
        #region Methods

        #region SetCurrentDateRange

        public void SetCurrentDateRange(DateTime startDate, DateTime endDate)
        {
            // Any exception during the rebuild restores the event flag, clears the stored range
            // and is rethrown by the catch block at the end.
            try
            {
                // If the same range is passed again, nothing happens. A change of View alone, with
                // the same dates, does not relabel until the range changes.
                if (startDate != m_startDate || endDate != m_endDate)
                {
                    // The history is cleared before the three new items are pushed. Otherwise the
                    // old items would stay in the back list next to the new ones.
                    ultraToolbarsManager.NavigationToolbar.ResetNavigationHistory();
                    // The new range is stored before any label is built. If building fails, the
                    // catch block clears both fields again.
                    m_startDate = startDate;
                    m_endDate = endDate;

                    // The rebuild below calls NavigateTo and NavigateBack, which raise
                    // BeforeNavigation. With this flag off, the handler neither raises
                    // NavigateBackward or NavigateForward nor cancels, so the rebuilt history is
                    // kept.
                    m_processEvents = false;

                    // One string is reused for the caption and for each history item in turn.
                    String label = "";
                    DateTime date1 = startDate;
                    DateTime date2 = startDate.AddDays(1);
                    TimeSpan diff;
                    // diff counts whole calendar days and ignores times of day. Only the month
                    // branch reads it, to find the midpoint.
                    diff = endDate.Date - startDate.Date;
                    // Three items (previous, current, next) match the toolbar's
                    // MaximumNavigationItems of 3. Their tags 0, 1 and 2 line up with
                    // NAVIGATE_BACKWARD and NAVIGATE_FORWARD.
                    int maxDays = 3;
                    // i is both the loop counter and the tag of each pushed item, so pass 0 is the
                    // previous range and pass 2 the next.
                    int i = 0;

                    // An enum value outside the five cases pushes nothing, which leaves the
                    // history empty after the reset above.
                    switch (m_viewType)
                    {
                        #region Day

                        case ViewType.DAY:
                            // The comparison includes the time of day, so two different times on
                            // one day still get the two-date label.
                            if (startDate == endDate)
                            {
                                // "D" is the culture's long date pattern. "m" below is its
                                // month-day pattern, so the labels follow the user's locale.
                                label = startDate.Date.ToString("D");
                            }
                            else if (startDate.Year == endDate.Year)
                            {
                                // In the en-US culture, a range from the 10th to the 12th of March
                                // reads like March 10 - March 12, followed by a comma and the
                                // year.
                                label = startDate.ToString("m") + " - " + endDate.ToString("m") + ", " + endDate.ToString("yyyy");
                            }
                            else
                            {
                                // When the range crosses a year boundary, each end shows its own
                                // year.
                                label = startDate.ToString("m") + ", " + startDate.ToString("yyyy") + " - " + endDate.ToString("m") + ", " + endDate.ToString("yyyy");
                            }
                            if (m_labelTool.SharedProps.Caption != label)
                            {
                                if (m_labelTool.SharedProps.Caption != label)
                                {
                                    m_labelTool.SharedProps.Caption = label;
                                    // The tooltip is hidden when the caption changes so a stale
                                    // preview is not left on screen.
                                    Utilities.MainForm.HideTooltip();
                                }
                                Utilities.MainForm.HideTooltip();
                            }
                            // InstanceProps can be null for a shared tool, so Spring is set only
                            // when an instance exists.
                            if (m_labelTool.InstanceProps != null)
                            {
                                m_labelTool.InstanceProps.Spring = DefaultableBoolean.True;
                            }
                            // The previous range is the current range shifted back by
                            // DayViewDayCount days. For example, with a count of 3, the 10th to
                            // the 12th gives the 7th to the 9th for the first item, then steps
                            // forward by 3 for each later item.
                            date1 = startDate.AddDays(-ProgramSettings.DayViewDayCount);
                            // Shifting the end by the same count as the start keeps the length of
                            // the range, so all three items cover the same number of days.
                            date2 = endDate.AddDays(-ProgramSettings.DayViewDayCount);
                            // On pass 1 date1 and date2 equal startDate and endDate again, so the
                            // middle item gets the same text as the caption.
                            for (i = 0; i < maxDays; i++)
                            {
                                // The same three label forms as the caption are used, so the
                                // history items read like the caption.
                                if (date1 == date2)
                                {
                                    label = date1.Date.ToString("D");
                                }
                                else if (date1.Year == date2.Year)
                                {
                                    label = date1.ToString("m") + " - " + date2.ToString("m") + ", " + date2.ToString("yyyy");
                                }
                                else
                                {
                                    label = date1.ToString("m") + ", " + date1.ToString("yyyy") + " - " + date2.ToString("m") + ", " + date2.ToString("yyyy");
                                }
                                // Each push becomes the new current item. The tag i is what
                                // BeforeNavigation later reads to tell the direction.
                                ultraToolbarsManager.NavigationToolbar.NavigateTo(new NavigationHistoryItem(label, i));
                                // For example, with a count of 1 and a current day of the 10th,
                                // the items are the 9th, the 10th and the 11th.
                                date1 = date1.AddDays(ProgramSettings.DayViewDayCount);
                                date2 = date2.AddDays(ProgramSettings.DayViewDayCount);
                            }
                            // After three pushes the current item is tag 2. Stepping back once
                            // makes tag 1 current, so tag 0 is in the back history and tag 2 is in
                            // the forward history.
                            ultraToolbarsManager.NavigationToolbar.NavigateBack(1);
                            break;

                        #endregion //Day
                        //*
                        #region Week

                        case ViewType.WEEK:
                            // Week ranges step by a fixed 7 days in both directions.
                            date1 = startDate.AddDays(-7);
                            // The end shifts by the same 7 days, so a week that starts on a Monday
                            // keeps starting on a Monday in the previous and next items.
                            date2 = endDate.AddDays(-7);
                            for (i = 0; i < maxDays; i++)
                            {
                                // There is no single-date form in the week view, so even a range
                                // whose start equals its end gets the two-date label.
                                if (date1.Year == date2.Year)
                                {
                                    label = date1.ToString("m") + " - " + date2.ToString("m") + ", " + date2.ToString("yyyy");
                                }
                                else
                                {
                                    label = date1.ToString("m") + ", " + date1.ToString("yyyy") + " - " + date2.ToString("m") + ", " + date2.ToString("yyyy");
                                }
                                // Only the middle pass (i == 1) formats the current range, so only
                                // that pass updates the caption.
                                if (i == 1 && m_labelTool.SharedProps.Caption != label)
                                {
                                    if (m_labelTool.SharedProps.Caption != label)
                                    {
                                        m_labelTool.SharedProps.Caption = label;
                                        Utilities.MainForm.HideTooltip();
                                    }
                                    Utilities.MainForm.HideTooltip();
                                }
                                // The week items are pushed with tags 0, 1 and 2, like the day
                                // items, for BeforeNavigation to read.
                                ultraToolbarsManager.NavigationToolbar.NavigateTo(new NavigationHistoryItem(label, i));
                                date1 = date1.AddDays(7);
                                date2 = date2.AddDays(7);
                            }
                            // After this step tag 1 is current, the same as in the day view.
                            ultraToolbarsManager.NavigationToolbar.NavigateBack(1);
                            break;

                        #endregion //Week
                        //*
                        #region Month

                        #region Month

                        case ViewType.MONTH:
                            // These are the defaults for an ordinary month view. The check below
                            // may replace them with the desktop calendar's own settings.
                            int weekCount = ProgramSettings.MonthViewWeekCount;
                            bool wholeMonth = ProgramSettings.MonthViewWholeMonth;
                            // The desktop calendar keeps its own month view settings. This line
                            // needs the control to sit two form levels deep, because
                            // ParentForm.ParentForm is dereferenced.
                            if (this.ParentForm.ParentForm == Utilities.MainForm.DesktopCalendar)
                            {
                                weekCount = ProgramSettings.DesktopMonthViewWeekCount;
                                wholeMonth = ProgramSettings.DesktopMonthViewWholeMonth;
                            }
                            // The whole-month label is used when that setting is on, when 4 to 6
                            // weeks are shown, or when the owner asked for it. The flag is then
                            // reused to mean that a complete month was found.
                            if (wholeMonth || (weekCount >= 4 && weekCount <= 6) || m_showWholeMonthLabels)
                            {
                                // From here on wholeMonth means that a complete month was found
                                // inside the range, not the setting.
                                wholeMonth = false;
                                // If startDate is already the 1st, the search can match its own
                                // month without moving wholeStart.
                                DateTime wholeStart = startDate;
                                // This loop looks for the first complete calendar month inside the
                                // range. For a range from the 29th of March to the 9th of May, the
                                // 1st of April sets wholeStart and the 30th of April sets
                                // wholeMonth, so the label is just April.
                                for (DateTime theDate = startDate; theDate <= endDate && !wholeMonth; theDate = theDate.AddDays(1))
                                {
                                    // Only the first 1st of a month inside the range is taken.
                                    // After that wholeStart.Day is 1, so this test never moves it
                                    // again.
                                    if (wholeStart.Day != 1 && theDate.Day == 1)
                                        wholeStart = theDate;
                                    // This is true only when the walk reaches the last day of
                                    // wholeStart's month, and the loop condition stops the walk at
                                    // that point.
                                    if (wholeStart.Day == 1 && theDate.Month == wholeStart.Month && theDate.Day == DateTime.DaysInMonth(theDate.Year, theDate.Month))
                                        wholeMonth = true;
                                }
                                if (wholeMonth)
                                {
                                    // MMMM gives the full month name in the current culture,
                                    // followed by the year of the complete month.
                                    label = wholeStart.ToString("MMMM") + " " + wholeStart.ToString("yyyy");
                                }
                                else if (startDate.Date.Month == endDate.Date.Month)
                                {
                                    // If no 1st was found and the range stays in one month,
                                    // wholeStart is still startDate. For example, the 3rd to the
                                    // 20th of June gives June and its year.
                                    label = wholeStart.ToString("MMMM") + " " + wholeStart.ToString("yyyy");
                                }
                                else if (startDate.Year == endDate.Year)
                                {
                                    // For example, the 15th of January to the 10th of February
                                    // finds no complete month, because February's end is never
                                    // reached, so the label is January - February and the year.
                                    label = startDate.ToString("MMMM") + " - " + endDate.ToString("MMMM") + " " + endDate.ToString("yyyy");
                                }
                                else
                                {
                                    // A range that crosses a year boundary without a complete
                                    // month shows both month names, each with its year.
                                    label = startDate.ToString("MMMM") + " " + startDate.ToString("yyyy") + " - " + endDate.ToString("MMMM") + " " + endDate.ToString("yyyy");
                                }
                                if (m_labelTool.SharedProps.Caption != label)
                                {
                                    m_labelTool.SharedProps.Caption = label;
                                    Utilities.MainForm.HideTooltip();
                                }

                            }
                            else if (weekCount <= 3)
                            {
                                // With three weeks or fewer, the label uses the day and month
                                // form, as in the day view.
                                if (startDate.Year == endDate.Year)
                                {
                                    label = startDate.ToString("m") + " - " + endDate.ToString("m") + ", " + endDate.ToString("yyyy");
                                }
                                else
                                {
                                    label = startDate.ToString("m") + ", " + startDate.ToString("yyyy") + " - " + endDate.ToString("m") + ", " + endDate.ToString("yyyy");
                                }
                                if (m_labelTool.SharedProps.Caption != label)
                                {
                                    m_labelTool.SharedProps.Caption = label;
                                    Utilities.MainForm.HideTooltip();
                                }
                                
                            }
                            else
                            {
                                // This branch is reached only when the week count is 7 or more and
                                // neither whole-month flag is set.
                                if (startDate.Year == endDate.Year)
                                {
                                    if (startDate.Date.Month == endDate.Date.Month)
                                    {
                                        label = startDate.ToString("MMMM") + " " + startDate.ToString("yyyy");
                                    }
                                    else
                                    {
                                        label = startDate.ToString("MMMM") + " - " + endDate.ToString("MMMM") + " " + endDate.ToString("yyyy");
                                    }
                                }
                                else
                                {
                                    label = startDate.ToString("MMMM") + " " + startDate.ToString("yyyy") + " - " + endDate.ToString("MMMM") + " " + endDate.ToString("yyyy");
                                }
                                if (m_labelTool.SharedProps.Caption != label)
                                {
                                    m_labelTool.SharedProps.Caption = label;
                                    Utilities.MainForm.HideTooltip();
                                }
                            }

                            // The middle of the range picks the month for the back and forward
                            // previews. For example, a range from the 29th of March to the 9th of
                            // May has diff 41 days, so the midpoint is 20.5 days later, the 18th
                            // of April at noon. The preview months are then March, April and May.
                            DateTime month = startDate.AddDays(diff.TotalDays / 2);
                            // AddDays takes a double, so the midpoint can fall at noon when diff
                            // is an odd number of days.
                            m_prevMonth = month.AddMonths(-1);
                            m_nextMonth = month.AddMonths(1);
                            if (m_prevMonth.Month == month.Month) 
                                m_prevMonth.AddMonths(-1);
                            if (m_nextMonth.Month == month.Month)
                                m_nextMonth.AddMonths(1);
                            // The preview labels show only the month name and year, even when the
                            // current caption shows a day range.
                            label = m_prevMonth.ToString("MMMM") + " " + m_prevMonth.ToString("yyyy");
                            // The push order 0, 1, 2 matches the tags that BeforeNavigation reads
                            // as backward and forward.
                            ultraToolbarsManager.NavigationToolbar.NavigateTo(new NavigationHistoryItem(label, 0));
                            label = month.ToString("MMMM") + " " + month.ToString("yyyy");
                            ultraToolbarsManager.NavigationToolbar.NavigateTo(new NavigationHistoryItem(label, 1));
                            label = m_nextMonth.ToString("MMMM") + " " + m_nextMonth.ToString("yyyy");
                            ultraToolbarsManager.NavigationToolbar.NavigateTo(new NavigationHistoryItem(label, 2));
                            // This makes the middle month current, with the previous month behind
                            // it and the next month ahead of it.
                            ultraToolbarsManager.NavigationToolbar.NavigateBack(1);
                            break;
                        #endregion
                        //*

                        #endregion //Month

                        #region Year

                        case ViewType.YEAR:
                            // Only the start date's year is shown. The end date is not read in the
                            // year view.
                            label = startDate.ToString("yyyy");
                            if (m_labelTool.SharedProps.Caption != label)
                            {
                                m_labelTool.SharedProps.Caption = label;
                                Utilities.MainForm.HideTooltip();
                            }
                            // Previous and next years are found with AddMonths(±12). This gives
                            // the same result as AddYears and keeps the 29th of February valid.
                            date1 = startDate.AddMonths(-12);
                            date2 = startDate.AddMonths(12);
                            // The previous and next items show only the year, just like the
                            // caption.
                            label = date1.ToString("yyyy");
                            ultraToolbarsManager.NavigationToolbar.NavigateTo(new NavigationHistoryItem(label, 0));
                            label = startDate.ToString("yyyy");
                            ultraToolbarsManager.NavigationToolbar.NavigateTo(new NavigationHistoryItem(label, 1));
                            label = date2.ToString("yyyy");
                            ultraToolbarsManager.NavigationToolbar.NavigateTo(new NavigationHistoryItem(label, 2));
                            ultraToolbarsManager.NavigationToolbar.NavigateBack(1);
                            break;

                        #endregion //Year
                        //*
                        #region Timeline

                        case ViewType.TIMELINE:
                            // Previous
                            date1 = startDate - m_timelineInterval;
                            // Both ends move by the same interval, so the shifted range has the
                            // same length. When the interval equals the range length, the ranges
                            // sit next to each other.
                            date2 = endDate - m_timelineInterval;
                            // There are three label forms. A range within one date shows the long
                            // date plus both times. A range whose start has a time of day shows
                            // short dates with times. Otherwise only short dates are shown.
                            if (date1.Date == date2.Date)
                            {
                                // Two spaces separate the long date from the times, which come
                                // from Utilities.GetShortTimeString.
                                label = date1.Date.ToString("D") + "  " + Utilities.GetShortTimeString(date1) + " - " + Utilities.GetShortTimeString(date2);
                            }
                            else if (startDate.Date != startDate)
                            {
                                // The time-of-day test reads startDate for all three items, so
                                // every item uses the label form chosen for the current range.
                                label = date1.ToShortDateString() + "  " + Utilities.GetShortTimeString(date1) + " - " + date2.ToShortDateString() + "  " + Utilities.GetShortTimeString(date2);
                            }
                            else
                            {
                                label = date1.ToShortDateString() + " - " + date2.ToShortDateString();
                            }
                            // Tag 0 marks the previous timeline range for BeforeNavigation.
                            ultraToolbarsManager.NavigationToolbar.NavigateTo(new NavigationHistoryItem(label, 0));
                            // Current
                            if (startDate.Date == endDate.Date)
                            {
                                // The current range uses the same three label forms, applied to
                                // its own start and end.
                                label = startDate.Date.ToString("D") + "  " + Utilities.GetShortTimeString(startDate) + " - " + Utilities.GetShortTimeString(endDate);
                            }
                            else if (startDate.Date != startDate)
                            {
                                label = startDate.ToShortDateString() + "  " + Utilities.GetShortTimeString(startDate) + " - " + endDate.ToShortDateString() + "  " + Utilities.GetShortTimeString(endDate);
                            }
                            else
                            {
                                label = startDate.ToShortDateString() + " - " + endDate.ToShortDateString();
                            }
                            // The caption is taken from the middle label, so it matches the
                            // history item that becomes current.
                            if (m_labelTool.SharedProps.Caption != label)
                            {
                                m_labelTool.SharedProps.Caption = label;
                                Utilities.MainForm.HideTooltip();
                            }
                            ultraToolbarsManager.NavigationToolbar.NavigateTo(new NavigationHistoryItem(label, 1));
                            // Next
                            date1 = startDate + m_timelineInterval;
                            // The next range is the current one shifted forward by the same
                            // interval.
                            date2 = endDate + m_timelineInterval;
                            if (date1.Date == date2.Date)
                            {
                                label = date1.Date.ToString("D") + "  " + Utilities.GetShortTimeString(date1) + " - " + Utilities.GetShortTimeString(date2);
                            }
                            else if (startDate.Date != startDate)
                            {
                                label = date1.ToShortDateString() + "  " + Utilities.GetShortTimeString(date1) + " - " + date2.ToShortDateString() + "  " + Utilities.GetShortTimeString(date2);
                            }
                            else
                            {
                                label = date1.ToShortDateString() + " - " + date2.ToShortDateString();
                            }
                            ultraToolbarsManager.NavigationToolbar.NavigateTo(new NavigationHistoryItem(label, 2));
                            // As in the other views, stepping back once leaves the current range
                            // in the middle.
                            ultraToolbarsManager.NavigationToolbar.NavigateBack(1);
                            break;

                        #endregion //Timeline

                    }
                    // The flag is restored only after all three pushes and the step back, so none
                    // of those moves raises an event.
                    m_processEvents = true;
                }
            }
            catch (Exception ex)
            {
                // Without this line, a failed rebuild would leave later user navigation
                // uncancelled and unreported.
                m_processEvents = true;
                // Clearing the stored range makes the next call pass the change check and rebuild,
                // unless it passes default(DateTime) itself.
                m_startDate = default(DateTime);
                m_endDate = default(DateTime);
                // The error is recorded and then rethrown, so the owner learns that the range was
                // not applied.
                ErrorHandler.StackError(ex);
                // The exception reaches the owner after the state has been reset.
                throw;
            }
        }

        #endregion //SetCurrentDateRange
        //*
        #region Event Handlers

        #region BeforeNavigation

        private void ultraToolbarsManager_BeforeNavigation(object sender, BeforeNavigationEventArgs e)
        {
            try
            {
                // While the flag is off, the move is neither reported nor cancelled, so the pushes
                // made during a rebuild take effect.
                if (m_processEvents)
                {
                    // The tag of the item being moved to tells the direction. Tag 1, the current
                    // range, raises neither event.
                    if (Convert.ToInt32(e.NewItem.Tag) == NAVIGATE_BACKWARD)
                    {
                        // With no subscribers, nothing is raised, but the move is still cancelled
                        // below.
                        if (this.NavigateBackward != null)
                        {
                            // The wait cursor covers the owner's redraw. If the handler throws,
                            // the catch block puts the default cursor back.
                            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
                            // The handler runs before this method returns, so a
                            // SetCurrentDateRange call made from it rebuilds the history before
                            // the original move is cancelled.
                            this.NavigateBackward(this, null);
                            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
                        }

                    }
                    else if (Convert.ToInt32(e.NewItem.Tag) == NAVIGATE_FORWARD)
                    {
                        if (this.NavigateForward != null)
                        {
                            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
                            // The forward path works like the backward one, for the item tagged 2.
                            this.NavigateForward(this, null);
                            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
                        }
                    }
                    // Cancelling keeps the toolbar from moving through its own history. The owner
                    // reacts to the event and calls SetCurrentDateRange, which rebuilds the
                    // previous, current and next items, so the current item stays in the middle.
                    e.Cancel = true;
                }
            }
            catch (Exception ex)
            {
                // This restores the cursor if a NavigateBackward or NavigateForward handler threw
                // while the wait cursor was showing.
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
                // Event handler errors are shown to the user rather than thrown into the toolbar's
                // message loop.
                ErrorHandler.DisplayError(ex);
            }
        }

        #endregion //BeforeNavigation

        #region ToolClick

        /// <summary>
        /// Maps tool keys to events. Each event is raised only when it has subscribers, and always
        /// with null EventArgs.
        /// </summary>
        private void ultraToolbarsManager_ToolClick(object sender, ToolClickEventArgs e)
        {
            try
            {
                //React to the button clicked
                switch (e.Tool.Key)
                {
                    #region Settings

                    // Tool keys must match the keys given in InitializeComponent. A renamed key
                    // would fall through the switch silently.
                    case "Settings":
                        if (this.SettingsButtonClicked != null)
                            this.SettingsButtonClicked(this, null);
                        break;

                    #endregion //Settings

                    #region ZoomOut

                    case "Zoom Out":
                        if (this.ZoomOutClick != null)
                            this.ZoomOutClick(this, null);
                        break;

                    #endregion //ZoomOut

                    #region ZoomIn

                    case "Zoom In":
                        if (this.ZoomInClick != null)
                            this.ZoomInClick(this, null);
                        break;

                    #endregion //ZoomIn

                    #region Today

                    case "Today":
                        // Today goes straight to the main form instead of raising an event, so
                        // owners cannot intercept it.
                        Utilities.MainForm.GoToTodayNow();
                        break;

                    #endregion //Today
                }
            }
            catch (Exception ex)
            {
                // Errors from event handlers or from GoToTodayNow are shown to the user rather
                // than thrown into the toolbar.
                ErrorHandler.DisplayError(ex);
            }
        }

        #endregion //ToolClick
        //*
        #region ControlDateNavigator_Load

        private void ControlDateNavigator_Load(object sender, EventArgs e)
        {
            // Runs once when the control loads. It adjusts the height for the screen DPI and sets
            // the first Today icon.
            try
            {
                // Fix height if necessary
                Graphics graphics = this.CreateGraphics();
                // AutoScaleMode is None, so above 96 DPI the height is set directly to 34 pixels
                // to fit the toolbar.
                if (graphics.DpiX > 96)
                {
                    this.Height = 34;
                }
                // The Graphics object from CreateGraphics is disposed here, because it holds a
                // device context.
                graphics.Dispose();
                // Initialize Today icon
                UpdateTodayIcon();

            }
            catch (Exception ex)
            {
                // A failure here is shown to the user, and the control stays at its designer
                // height.
                ErrorHandler.DisplayError(ex);
            }
        }

        #endregion //ControlDateNavigator_Load

        #region ultraToolbarsManager_MouseEnterElement

        /// <summary>
        /// Fills the tooltip for the back and forward buttons with the text of the neighbouring
        /// range. Any other element is ignored.
        /// </summary>
        private void ultraToolbarsManager_MouseEnterElement(object sender, UIElementEventArgs e)
        {
            try
            {
                // The main form must be initialized first, because the tooltip text depends on it
                // and on SR strings.
                if (e.Element is NavigationToolbarButtonUIElement && Utilities.MainForm.IsInitialized)
                {
                    NavigationToolbarButtonUIElement element = e.Element as NavigationToolbarButtonUIElement;
                    // One tooltip object is shared by the whole toolbar control, so the back and
                    // forward buttons overwrite each other's title on entry.
                    UltraToolTipInfo toolTipInfo = this.ultraToolTipManager.GetUltraToolTip(e.Element.Control);
                    // The tooltip info is created the first time a navigation button is entered
                    // and reused after that.
                    if (toolTipInfo == null)
                    {
                        toolTipInfo = new UltraToolTipInfo();
                        this.ultraToolTipManager.SetUltraToolTip(e.Element.Control, toolTipInfo);
                    }
                    // The two buttons are told apart by the name of their UI role, compared as a
                    // string.
                    if (element.UIRole.Name == "NavigationToolbarBackButton")
                    {
                        // Only the first back item is used, which is the adjacent range. If the
                        // title already matches, it is left unchanged so a tooltip already showing
                        // does not flicker.
                        foreach (NavigationHistoryItem item in ultraToolbarsManager.NavigationToolbar.BackHistory)
                        {
                            // The loop only reads the first item. With an empty back history, the
                            // title stays empty from the last MouseLeaveElement.
                            if (toolTipInfo.ToolTipTitle == item.Text) break;

                            toolTipInfo.ToolTipTitle = item.Text;
                            // The text shows the keyboard shortcut, built from localized key
                            // names, for example Ctrl+Left arrow.
                            toolTipInfo.ToolTipText = SR.GetString("CTRL_KEY") + "+" + SR.GetString("LEFT_ARROW_KEY");
                            break;
                        }
                    }
                    else if (element.UIRole.Name == "NavigationToolbarForwardButton")
                    {
                        // The first forward item is the next range pushed by SetCurrentDateRange.
                        foreach (NavigationHistoryItem item in ultraToolbarsManager.NavigationToolbar.ForwardHistory)
                        {
                            if (toolTipInfo.ToolTipTitle == item.Text) break;
                            toolTipInfo.ToolTipTitle = item.Text;
                            toolTipInfo.ToolTipText = SR.GetString("CTRL_KEY") + "+" + SR.GetString("RIGHT_ARROW_KEY");
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }
        #endregion

        #region ultraToolbarsManager_MouseLeaveElement

        /// <summary>
        /// This fires when the mouse leaves any toolbar element, not only the navigation buttons,
        /// so the title is cleared on every leave.
        /// </summary>
        private void ultraToolbarsManager_MouseLeaveElement(object sender, UIElementEventArgs e)
        {
            try
            {
                // Clearing the title makes the next MouseEnterElement fill it in again, even when
                // the same button is entered twice.
                UltraToolTipInfo toolTipInfo = this.ultraToolTipManager.GetUltraToolTip(e.Element.Control);
                if (toolTipInfo != null)
                {
                    toolTipInfo.ToolTipTitle = "";
                    toolTipInfo.ToolTipText = "";
                }
                // Hiding the tooltip at once stops an empty tooltip from staying on screen after
                // the text is cleared.
                if (ultraToolTipManager.IsToolTipVisible())
                    ultraToolTipManager.HideToolTip();
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }
        #endregion

        #region timerUpdateToday_Tick

        /// <summary>
        /// The timer fires every 1000 ms. This keeps the today icon right across midnight without a
        /// separate date-change hook.
        /// </summary>
        private void timerUpdateToday_Tick(object sender, EventArgs e)
        {
            try
            {
                // The icon changes only when the day of the month differs from the cached index,
                // so most ticks do nothing.
                UpdateTodayIcon();
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }
        #endregion

        #endregion //Event Handlers



        /// <summary>
        /// -1 never equals a day of the month, which runs from 1 to 31.
        /// </summary>
        private int m_todayIconIndex = -1;
 		/// <summary>
 		/// Entry 0 repeats day 1 so that DateTime.Day (1 to 31) can index the array directly. The
 		/// array has 32 entries.
 		/// </summary>
 		private Bitmap[] TODAY_ICONS = new Bitmap[] {
			Resources.today_01, Resources.today_01,
			Resources.today_02, Resources.today_03,
			Resources.today_04, Resources.today_05, 
			Resources.today_06, Resources.today_07, 
			Resources.today_08, Resources.today_09, 
			Resources.today_10, Resources.today_11, 
			Resources.today_12, Resources.today_13,
			Resources.today_14, Resources.today_15, 
			Resources.today_16, Resources.today_17, 
			Resources.today_18, Resources.today_19, 
			Resources.today_20, Resources.today_21, 
			Resources.today_22, Resources.today_23, 
			Resources.today_24, Resources.today_25, 
			Resources.today_26, Resources.today_27, 
			Resources.today_28, Resources.today_29, 
			Resources.today_30, Resources.today_31
        };

        #region UpdateTodayIcon

        /// <summary>
        /// Called from the Load handler and from each timer tick. It sets the Today tool's small
        /// image for the current day.
        /// </summary>
        private void UpdateTodayIcon()
        {
            // DateTime.Today is the local date, so the icon changes at local midnight.
            int day = DateTime.Today.Day;
            // m_todayIconIndex starts at -1, so the first call always sets the image. After that,
            // the once-a-second timer changes the image only when the day of the month changes,
            // for example just after midnight.
            if (day != m_todayIconIndex)
            {
                m_todayIconIndex = day;
                // day is 1 to 31, which is always a valid index into the 32-entry array.
                this.ultraToolbarsManager.Tools["Today"].SharedProps.AppearancesSmall.Appearance.Image = TODAY_ICONS[m_todayIconIndex];
            }
        }

        #endregion //UpdateTodayIcon

        #endregion // Methods
        //*
        #region IDisposable Implemenation

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Clean up components
            if (disposing && this.components != null)
            {
                // Components are disposed before the handlers are unwired. The catch covers the
                // case where the toolbars manager is already gone.
                this.components.Dispose();
            }

            // Unwire events
            try
            {
                // Handlers are removed so the disposed control is no longer called back from
                // toolbar events.
                this.ultraToolbarsManager.MouseEnterElement -= new Infragistics.Win.UIElementEventHandler(this.ultraToolbarsManager_MouseEnterElement);
                // Each -= uses a new delegate for the same method on this instance. Delegates with
                // the same target and method are equal, so the one added in InitializeComponent is
                // removed.
                this.ultraToolbarsManager.MouseLeaveElement -= new Infragistics.Win.UIElementEventHandler(this.ultraToolbarsManager_MouseLeaveElement);
                this.ultraToolbarsManager.ToolClick -= new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.ultraToolbarsManager_ToolClick);
                this.ultraToolbarsManager.BeforeNavigation -= new Infragistics.Win.UltraWinToolbars.BeforeNavigationEventHandler(this.ultraToolbarsManager_BeforeNavigation);
                // The Load handler is removed too, although by this point the control has normally
                // already loaded.
                this.Load -= new System.EventHandler(this.ControlDateNavigator_Load);
            }
            catch { }

            // base.Dispose runs even when unwiring fails, because the empty catch swallows that
            // error.
            base.Dispose(disposing);
        }
        #endregion // IDisposable Implemenation
        //*
        #endregion //Infrastructure
        //*
        #region Designer Generated Code

        #region Enum

        public enum ViewType
        {
            /// <summary>
            /// The order of these values is kept as defined. DAY starts at 0.
            /// </summary>
            DAY = 0,
            /// <summary>
            /// WEEK is 1, MONTH is 2, YEAR is 3 and TIMELINE is 4, following DAY.
            /// </summary>
            WEEK,
            MONTH,
            YEAR,
            TIMELINE
        }

        #endregion //Enum

        /// <summary>
        /// The toolbars manager, the tooltip manager and the timer are created with this container,
        /// so disposing it in Dispose disposes all three.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// The toolbars manager holds the navigation toolbar and the keyed tools that the rest of
        /// the class looks up by name.
        /// </summary>
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ultraToolbarsManager;
        private System.Windows.Forms.Panel ControlDateNavigator_Fill_Panel;
        private System.Windows.Forms.Panel ControlDateNavigator_Fill_Panel_Fill_Panel;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _ControlDateNavigator_Fill_Panel_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _ControlDateNavigator_Fill_Panel_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _ControlDateNavigator_Fill_Panel_Toolbars_Dock_Area_Top;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _ControlDateNavigator_Fill_Panel_Toolbars_Dock_Area_Bottom;
        private Infragistics.Win.UltraWinToolTip.UltraToolTipManager ultraToolTipManager;
        /// <summary>
        /// The timer is enabled in InitializeComponent with a 1000 ms interval, so it ticks for the
        /// whole life of the control.
        /// </summary>
        private System.Windows.Forms.Timer timerUpdateToday;

        /// <summary>
        /// Tools with the same keys are created twice: one set is placed on the navigation toolbar,
        /// and the other is added to the manager's Tools collection, where captions and images are
        /// set. MaximumNavigationItems is set to 3 here, and the four toolbar handlers, the Load
        /// handler and the timer Tick handler are wired.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.UltraWinToolbars.LabelTool labelTool1 = new Infragistics.Win.UltraWinToolbars.LabelTool("DateRange");
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool3 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Zoom Out");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool4 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Zoom In");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool5 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Today");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool6 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Settings");
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.LabelTool labelTool2 = new Infragistics.Win.UltraWinToolbars.LabelTool("DateRange");
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Settings");
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool7 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Zoom Out");
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool8 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Zoom In");
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool9 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Today");
            this.ControlDateNavigator_Fill_Panel = new System.Windows.Forms.Panel();
            this.ControlDateNavigator_Fill_Panel_Fill_Panel = new System.Windows.Forms.Panel();
            this._ControlDateNavigator_Fill_Panel_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.ultraToolbarsManager = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this._ControlDateNavigator_Fill_Panel_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._ControlDateNavigator_Fill_Panel_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._ControlDateNavigator_Fill_Panel_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.ultraToolTipManager = new Infragistics.Win.UltraWinToolTip.UltraToolTipManager(this.components);
            this.timerUpdateToday = new System.Windows.Forms.Timer(this.components);
            this.ControlDateNavigator_Fill_Panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager)).BeginInit();
            this.SuspendLayout();
            // 
            // ControlDateNavigator_Fill_Panel
            // 
            this.ControlDateNavigator_Fill_Panel.Controls.Add(this.ControlDateNavigator_Fill_Panel_Fill_Panel);
            this.ControlDateNavigator_Fill_Panel.Controls.Add(this._ControlDateNavigator_Fill_Panel_Toolbars_Dock_Area_Left);
            this.ControlDateNavigator_Fill_Panel.Controls.Add(this._ControlDateNavigator_Fill_Panel_Toolbars_Dock_Area_Right);
            this.ControlDateNavigator_Fill_Panel.Controls.Add(this._ControlDateNavigator_Fill_Panel_Toolbars_Dock_Area_Top);
            this.ControlDateNavigator_Fill_Panel.Controls.Add(this._ControlDateNavigator_Fill_Panel_Toolbars_Dock_Area_Bottom);
            this.ControlDateNavigator_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
            this.ControlDateNavigator_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ControlDateNavigator_Fill_Panel.Location = new System.Drawing.Point(0, 0);
            this.ControlDateNavigator_Fill_Panel.Name = "ControlDateNavigator_Fill_Panel";
            this.ControlDateNavigator_Fill_Panel.Size = new System.Drawing.Size(716, 33);
            this.ControlDateNavigator_Fill_Panel.TabIndex = 0;
            // 
            // ControlDateNavigator_Fill_Panel_Fill_Panel
            // 
            this.ControlDateNavigator_Fill_Panel_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
            this.ControlDateNavigator_Fill_Panel_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ControlDateNavigator_Fill_Panel_Fill_Panel.Location = new System.Drawing.Point(0, 34);
            this.ControlDateNavigator_Fill_Panel_Fill_Panel.Name = "ControlDateNavigator_Fill_Panel_Fill_Panel";
            this.ControlDateNavigator_Fill_Panel_Fill_Panel.Size = new System.Drawing.Size(716, 0);
            this.ControlDateNavigator_Fill_Panel_Fill_Panel.TabIndex = 0;
            // 
            // _ControlDateNavigator_Fill_Panel_Toolbars_Dock_Area_Left
            // 
            this._ControlDateNavigator_Fill_Panel_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._ControlDateNavigator_Fill_Panel_Toolbars_Dock_Area_Left.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(230)))), ((int)(((byte)(246)))));
            this._ControlDateNavigator_Fill_Panel_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._ControlDateNavigator_Fill_Panel_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ControlDateNavigator_Fill_Panel_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 34);
            this._ControlDateNavigator_Fill_Panel_Toolbars_Dock_Area_Left.Name = "_ControlDateNavigator_Fill_Panel_Toolbars_Dock_Area_Left";
            this._ControlDateNavigator_Fill_Panel_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 0);
            this._ControlDateNavigator_Fill_Panel_Toolbars_Dock_Area_Left.ToolbarsManager = this.ultraToolbarsManager;
            // 
            // ultraToolbarsManager
            // 
            this.ultraToolbarsManager.DesignerFlags = 1;
            this.ultraToolbarsManager.DockWithinContainer = this.ControlDateNavigator_Fill_Panel;
            this.ultraToolbarsManager.ImageSizeSmall = new System.Drawing.Size(24, 24);
            this.ultraToolbarsManager.NavigationToolbar.AccessibleName = "2";
            this.ultraToolbarsManager.NavigationToolbar.MaximumNavigationItems = 3;
            labelTool1.InstanceProps.Width = 273;
            buttonTool5.InstanceProps.IsFirstInGroup = true;
            buttonTool6.InstanceProps.IsFirstInGroup = true;
            this.ultraToolbarsManager.NavigationToolbar.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            labelTool1,
            buttonTool3,
            buttonTool4,
            buttonTool5,
            buttonTool6});
            this.ultraToolbarsManager.NavigationToolbar.Settings.BackButtonAppearance = appearance1;
            this.ultraToolbarsManager.NavigationToolbar.Settings.BackButtonHotTrackedAppearance = appearance2;
            this.ultraToolbarsManager.NavigationToolbar.Settings.BackButtonPressedAppearance = appearance3;
            this.ultraToolbarsManager.NavigationToolbar.Settings.ButtonAreaAppearance = appearance4;
            this.ultraToolbarsManager.NavigationToolbar.Settings.ForwardButtonAppearance = appearance5;
            this.ultraToolbarsManager.NavigationToolbar.Settings.ForwardButtonHotTrackedAppearance = appearance6;
            this.ultraToolbarsManager.NavigationToolbar.Settings.ForwardButtonPressedAppearance = appearance7;
            this.ultraToolbarsManager.NavigationToolbar.Settings.RecentHistoryButtonAppearance = appearance8;
            this.ultraToolbarsManager.NavigationToolbar.Settings.RecentHistoryButtonHotTrackedAppearance = appearance9;
            this.ultraToolbarsManager.NavigationToolbar.Settings.RecentHistoryButtonPressedAppearance = appearance10;
            appearance11.FontData.SizeInPoints = 12F;
            appearance11.TextVAlignAsString = "Middle";
            this.ultraToolbarsManager.NavigationToolbar.Settings.ToolAppearance = appearance11;
            this.ultraToolbarsManager.NavigationToolbar.Visible = true;
            this.ultraToolbarsManager.RuntimeCustomizationOptions = Infragistics.Win.UltraWinToolbars.RuntimeCustomizationOptions.None;
            this.ultraToolbarsManager.ShowFullMenusDelay = 500;
            this.ultraToolbarsManager.ToolbarSettings.FillEntireRow = Infragistics.Win.DefaultableBoolean.True;
            appearance12.FontData.BoldAsString = "True";
            appearance12.FontData.SizeInPoints = 18F;
            appearance12.TextHAlignAsString = "Left";
            labelTool2.SharedPropsInternal.AppearancesSmall.Appearance = appearance12;
            appearance13.FontData.SizeInPoints = 18F;
            labelTool2.SharedPropsInternal.AppearancesSmall.AppearanceOnToolbar = appearance13;
            labelTool2.SharedPropsInternal.Caption = "December 2008";
            labelTool2.SharedPropsInternal.Spring = true;
            appearance14.Image = global::Pribedex.Applications.Selmezo.Properties.Resources.settings;
            buttonTool1.SharedPropsInternal.AppearancesLarge.Appearance = appearance14;
            appearance16.Image = global::Pribedex.Applications.Selmezo.Properties.Resources.settings;
            buttonTool1.SharedPropsInternal.AppearancesSmall.Appearance = appearance16;
            buttonTool1.SharedPropsInternal.Caption = "Settings";
            buttonTool1.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            appearance15.Image = global::Pribedex.Applications.Selmezo.Properties.Resources.zoom_out;
            buttonTool7.SharedPropsInternal.AppearancesSmall.Appearance = appearance15;
            buttonTool7.SharedPropsInternal.Caption = "Zoom Out";
            appearance17.Image = global::Pribedex.Applications.Selmezo.Properties.Resources.zoom_in;
            buttonTool8.SharedPropsInternal.AppearancesSmall.Appearance = appearance17;
            buttonTool8.SharedPropsInternal.Caption = "Zoom In";
            appearance18.Image = global::Pribedex.Applications.Selmezo.Properties.Resources.today_16x16_2;
            buttonTool9.SharedPropsInternal.AppearancesSmall.Appearance = appearance18;
            buttonTool9.SharedPropsInternal.Caption = "Today";
            buttonTool9.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            this.ultraToolbarsManager.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            labelTool2,
            buttonTool1,
            buttonTool7,
            buttonTool8,
            buttonTool9});
            this.ultraToolbarsManager.BeforeNavigation += new Infragistics.Win.UltraWinToolbars.BeforeNavigationEventHandler(this.ultraToolbarsManager_BeforeNavigation);
            this.ultraToolbarsManager.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.ultraToolbarsManager_ToolClick);
            this.ultraToolbarsManager.MouseEnterElement += new Infragistics.Win.UIElementEventHandler(this.ultraToolbarsManager_MouseEnterElement);
            this.ultraToolbarsManager.MouseLeaveElement += new Infragistics.Win.UIElementEventHandler(this.ultraToolbarsManager_MouseLeaveElement);
            // 
            // _ControlDateNavigator_Fill_Panel_Toolbars_Dock_Area_Right
            // 
            this._ControlDateNavigator_Fill_Panel_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._ControlDateNavigator_Fill_Panel_Toolbars_Dock_Area_Right.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(230)))), ((int)(((byte)(246)))));
            this._ControlDateNavigator_Fill_Panel_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._ControlDateNavigator_Fill_Panel_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ControlDateNavigator_Fill_Panel_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(716, 34);
            this._ControlDateNavigator_Fill_Panel_Toolbars_Dock_Area_Right.Name = "_ControlDateNavigator_Fill_Panel_Toolbars_Dock_Area_Right";
            this._ControlDateNavigator_Fill_Panel_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 0);
            this._ControlDateNavigator_Fill_Panel_Toolbars_Dock_Area_Right.ToolbarsManager = this.ultraToolbarsManager;
            // 
            // _ControlDateNavigator_Fill_Panel_Toolbars_Dock_Area_Top
            // 
            this._ControlDateNavigator_Fill_Panel_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._ControlDateNavigator_Fill_Panel_Toolbars_Dock_Area_Top.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(230)))), ((int)(((byte)(246)))));
            this._ControlDateNavigator_Fill_Panel_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._ControlDateNavigator_Fill_Panel_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ControlDateNavigator_Fill_Panel_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._ControlDateNavigator_Fill_Panel_Toolbars_Dock_Area_Top.Name = "_ControlDateNavigator_Fill_Panel_Toolbars_Dock_Area_Top";
            this._ControlDateNavigator_Fill_Panel_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(716, 34);
            this._ControlDateNavigator_Fill_Panel_Toolbars_Dock_Area_Top.ToolbarsManager = this.ultraToolbarsManager;
            // 
            // _ControlDateNavigator_Fill_Panel_Toolbars_Dock_Area_Bottom
            // 
            this._ControlDateNavigator_Fill_Panel_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._ControlDateNavigator_Fill_Panel_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(230)))), ((int)(((byte)(246)))));
            this._ControlDateNavigator_Fill_Panel_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._ControlDateNavigator_Fill_Panel_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ControlDateNavigator_Fill_Panel_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 33);
            this._ControlDateNavigator_Fill_Panel_Toolbars_Dock_Area_Bottom.Name = "_ControlDateNavigator_Fill_Panel_Toolbars_Dock_Area_Bottom";
            this._ControlDateNavigator_Fill_Panel_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(716, 0);
            this._ControlDateNavigator_Fill_Panel_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.ultraToolbarsManager;
            // 
            // ultraToolTipManager
            // 
            this.ultraToolTipManager.ContainingControl = this;
            this.ultraToolTipManager.InitialDelay = 700;
            // 
            // timerUpdateToday
            // 
            this.timerUpdateToday.Enabled = true;
            this.timerUpdateToday.Interval = 1000;
            this.timerUpdateToday.Tick += new System.EventHandler(this.timerUpdateToday_Tick);
            // 
            // ControlDateNavigator
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.ControlDateNavigator_Fill_Panel);
            this.Name = "ControlDateNavigator";
            this.Size = new System.Drawing.Size(716, 33);
            this.Load += new System.EventHandler(this.ControlDateNavigator_Load);
            this.ControlDateNavigator_Fill_Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager)).EndInit();
            this.ResumeLayout(false);

		}


        #endregion //Designer Generated Code
        //*
    }
}
