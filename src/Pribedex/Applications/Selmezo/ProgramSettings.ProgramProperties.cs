using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Globalization;
using System.Windows.Forms;
using System.IO;
using System.Drawing;
using Infragistics.Win.UltraWinListView;

namespace Pribedex.Applications.Selmezo
{
    /// <summary>
    /// Application Settings for SelmeZo.
    /// Note: Be sure to test all changes caused by the modification of this class!!!!
    /// </summary>
    public partial class ProgramSettings
    {
        #region Variables and Types
        
        /// <summary>
        /// The snooze time is held as text, and the setter applies no format check.
        /// </summary>
        static string m_defaultSnoozeTime = "5 minutes";
        /// <summary>
        /// This is counted in minutes from midnight. 7 * 60 + 45 = 465, which is 7:45.
        /// </summary>
        static int m_firstVisibleTimeSlotMinutes = ( 7 * 60) + 45;

        static int m_formSearchLeft = -1;
        static int m_formSearchTop = -1;

        static int m_formEventLeft = -1;
        static int m_formEventTop = -1;
        static int m_formEventWidth = 0;
        static int m_formEventHeight = 0;
        static bool m_formEventMaximized = false;

        static int m_formNoteLeft = -1;
        static int m_formNoteTop = -1;
        static int m_formNoteWidth = 0;
        static int m_formNoteHeight = 0;
        static bool m_formNoteMaximized = false;

        static int m_formTaskLeft = -1;
        static int m_formTaskTop = -1;
        static int m_formTaskWidth = 0;
        static int m_formTaskHeight = 0;
        static bool m_formTaskMaximized = false;

        static int m_formContactLeft = -1;
        static int m_formContactTop = -1;
        static int m_formContactWidth = 0;
        static int m_formContactHeight = 0;
        static bool m_formContactMaximized = false;


        
        static bool m_importExcelOverwrite = false;

        static string m_masterCalendarDefaults = "";

        static bool m_monthViewShowFullDate = false;
        static bool m_desktopMonthViewShowFullDate = false;

        static bool m_promptForHelpDownload = true;


        /// <summary>
        /// The collection starts empty, not null, so callers can enumerate it before any value is
        /// set.
        /// </summary>
        static System.Collections.Specialized.StringCollection m_MRU_SharedReminderUserNames = new System.Collections.Specialized.StringCollection();

        static bool m_displaySplashScreenAtStartup = true;
        static bool m_minimizeOnWindowsStartup = false;
        static bool m_minimizeToTaskTrayWhenClosed = false;
        static bool m_hideNotificationWhenMinimized = false;

        static bool m_taskTrayPopupEnabled = true;
        static bool m_taskTrayPopupShowPastItems = false;
        static bool m_taskTrayPopupShowFullDates = false;

        static bool m_enableScaling = false;

        

        static bool m_showOnTaskbarWhenMinimized = true;

        static string m_checkForUpdatesWhen = "Daily";
        static DateTime m_checkForUpdatesMostRecent = DateTime.MinValue;

        static bool m_showCalendarViewTooltips = true;
        static bool m_showDescriptionsInTooltips = false;
        static string m_tooltipSize = "Smaller";

        static bool m_showDeletionPrompt = true;

        static bool m_showDesktopCalendarStatusBar = false;

        static bool m_showApplyDefaultsPrompt = true;

        static int m_desktopCalendarUpcomingEventDays = 7;
        static bool m_desktopCalendarHideCompletedUpcoming = true;

        static bool m_desktopCalendarMaximized = false;
        /// <summary>
        /// The desktop calendar position and size start at -1. Width and height differ from the
        /// edit windows, whose sizes start at 0.
        /// </summary>
        static int m_desktopCalendarLeft = -1;
        static int m_desktopCalendarTop = -1;
        static int m_desktopCalendarWidth = -1;
        static int m_desktopCalendarHeight = -1;

        /// <summary>
        /// Keys are screen rectangles, compared by value: X, Y, width and height. Two screens with
        /// identical bounds therefore share one entry.
        /// </summary>
        static Dictionary<Rectangle, Rectangle> m_desktopCalendarRects = new Dictionary<Rectangle, Rectangle>(); 

        static double m_desktopCalendarOpacity = 0.95;

        static bool m_desktopCalendarEnabled = false;
        static int m_desktopCalendarMultiMonthWidth = 220;
        static int m_desktopCalendarEventsWidth = 200;
        static bool m_desktopCalendarMiniMode = false;
        static int m_desktopCalendarMiniLeft = -1;
        static int m_desktopCalendarMiniTop = -1;

        static bool m_enableHideDesktopMessage = true;
        static bool m_enableHideMainWindowMessage = true;

        static bool m_disableClock = false;
        static ClockType m_clockType = ClockType.ANALOG;
        static int m_clockHeight = 60;
        static Color m_digitalClockColor = Color.WhiteSmoke;

        static DetailsPaneModeType m_detailsPaneMode = DetailsPaneModeType.DEFAULT;
        static bool m_detailsPaneIsFiltered = false;

        static UltraListViewStyle m_fileLinkViewType = UltraListViewStyle.LargeIcon;
        static string m_itemLinkViewType = "Grid";

        static int m_hotkeyMainWindow = 0;
        static int m_hotkeyDesktopCalendarFull = 0;
        static int m_hotkeyDesktopCalendarMini = 0;
        static int m_hotkeyNewEvent = 0;
        static int m_hotkeyNewContact = 0;
        static int m_hotkeyDismissAllReminders = 0;
        static int m_hotkeySearch = 0;

        static bool m_liteVersion = false;

        static int m_excludeEventsOlder = -1;

        static string m_siteLicenseFile = "";

        static bool m_showTasksInCalendar = true;
        static bool m_showNotesInCalendar = true;

        static bool m_weekViewWorkDays = false;

        static bool m_desktopWeekViewWorkDays = false;


        static string m_weekNumberingStandard = "";


        static OccurrenceNumberFormat m_occurrenceNumberFormat = OccurrenceNumberFormat.POUND;


        //INFO:  This is the path only, not the full file name
        static string m_saveDataLocation = "";

        static string m_transferDataLocation = "";



        static string m_databaseServerName = "";
        static uint m_databaseServerPort = 3306;
        static string m_databaseUsername = "";
        static string m_databaseUsernameVerified =  "";
        static string m_databaseEncryptedPassword = "";
        static long m_databaseLastTransaction = 0;

        static int m_reminderWindowTitleColumnPosition = -1;
        static int m_reminderWindowTitleColumnWidth = 150;

        static int m_reminderWindowCalendarColumnPosition = -1;
        static int m_reminderWindowCalendarColumnWidth = 60;

        static int m_reminderWindowLocationColumnPosition = -1;
        static int m_reminderWindowLocationColumnWidth = 60;

        static int m_reminderWindowStartTimeColumnPosition = -1;
        static int m_reminderWindowStartTimeColumnWidth = 72;

        static int m_reminderWindowDueInColumnPosition = -1;
        static int m_reminderWindowDueInColumnWidth = 60;


        /// <summary>
        /// The collection starts empty, not null, for the same reason.
        /// </summary>
        static System.Collections.Specialized.StringCollection m_recentReminders = new System.Collections.Specialized.StringCollection();
        static bool m_recentReminderTopMost = false;

        static int m_navigationPaneFontSize = 8;

        static bool m_weekendDateUsesColorFlag = false;
        static Color m_weekendDateUsesColorValue = Color.White;

        static bool m_selectedDateUsesColorFlag = false;
        static bool m_currentDateUsesColorFlag = false;
        static Color m_selectedDateUsesColorValue = Color.White;
        static Color m_currentDateUsesColorValue = Color.White;

        static bool m_datesUseAdvancedColors = false;
        static Color m_sundayUsesColorValue = Color.White;
        static Color m_mondayUsesColorValue = Color.White;
        static Color m_tuesdayUsesColorValue = Color.White;
        static Color m_wednesdayUsesColorValue = Color.White;


        #endregion

        #region #=== Functions

        #region #--- Program Settings Properties


        /// <summary>
        /// Gets or sets the default snooze time.
        /// </summary>
        /// <value>The default snooze time.</value>
        public static string DefaultSnoozeTime
        {
            set
            {
                // Every setter in this class follows the same rule. It only stores the value and
                // sets IsDirty when the new value differs from the current one. Assigning the same
                // value again leaves IsDirty as it was, so the settings are not marked as needing
                // a save.
                if (m_defaultSnoozeTime != value)
                {
                    m_defaultSnoozeTime = value;
                    IsDirty = true;
                }
            }
            get
            {
                return m_defaultSnoozeTime;
            }
        }

        #region --- --- Time Slot Display Properties ---

        /// <summary>
        /// Gets or sets the first visible time slot minutes.
        /// </summary>
        /// <value>The first visible time slot minutes.</value>
        public static int FirstVisibleTimeSlotMinutes
        {
            set
            {
                if (m_firstVisibleTimeSlotMinutes != value)
                {
                    m_firstVisibleTimeSlotMinutes = value;
                    IsDirty = true;
                }
            }
            get
            {
                return m_firstVisibleTimeSlotMinutes;
            }
        }
        /// <summary>
        /// Gets or sets the first time slot minutes.
        /// </summary>
        /// <value>The first time slot minutes.</value>
        public static int FirstTimeSlotMinutes
        {
            set
            {
                if (m_firstTimeSlotMinutes != value)
                {
                    m_firstTimeSlotMinutes = value;
                    IsDirty = true;
                }
            }
            get
            {
                return m_firstTimeSlotMinutes;
            }
        }
        /// <summary>
        /// Gets or sets the last time slot minutes.
        /// </summary>
        /// <value>The last time slot minutes.</value>
        public static int LastTimeSlotMinutes
        {
            set
            {
                if (m_lastTimeSlotMinutes != value)
                {
                    m_lastTimeSlotMinutes = value;
                    IsDirty = true;
                }
            }
            get
            {
                return m_lastTimeSlotMinutes;
            }
        }

        #endregion

        #region --- --- Form Positions and Sizes ---

        #region --- --- --- Form Details

        /// <summary>
        /// Gets or sets the form search left.
        /// </summary>
        /// <value>The form search left.</value>
        public static int FormSearchLeft
        {
            set
            {
                if (m_formSearchLeft != value)
                {
                    m_formSearchLeft = value;
                    IsDirty = true;
                }
            }
            get
            {
                return m_formSearchLeft;
            }
        }

        /// <summary>
        /// Gets or sets the form search top.
        /// </summary>
        /// <value>The form search top.</value>
        public static int FormSearchTop
        {
            set
            {
                if (m_formSearchTop != value)
                {
                    m_formSearchTop = value;
                    IsDirty = true;
                }
            }
            get
            {
                return m_formSearchTop;
            }
        }

        /// <summary>
        /// Gets or sets the form edit left.
        /// </summary>
        /// <value>The form edit left.</value>
        public static int FormEventLeft
        {
            set
            {
                if (m_formEventLeft != value)
                {
                    m_formEventLeft = value;
                    IsDirty = true;
                }
            }
            get
            {
                return m_formEventLeft;
            }
        }

        /// <summary>
        /// Gets or sets the form edit top.
        /// </summary>
        /// <value>The form edit top.</value>
        public static int FormEventTop
        {
            set
            {
                if (m_formEventTop != value)
                {
                    m_formEventTop = value;
                    IsDirty = true;
                }
            }
            get
            {
                return m_formEventTop;
            }
        }

        /// <summary>
        /// Gets or sets the form edit width.
        /// </summary>
        /// <value>The form edit width.</value>
        public static int FormEventWidth
        {
            set
            {
                if (m_formEventWidth != value)
                {
                    m_formEventWidth = value;
                    IsDirty = true;
                }
            }
            get
            {
                return m_formEventWidth;
            }
        }

        /// <summary>
        /// Gets or sets the form edit height.
        /// </summary>
        /// <value>The form edit height.</value>
        public static int FormEventHeight
        {
            set
            {
                if (m_formEventHeight != value)
                {
                    m_formEventHeight = value;
                    IsDirty = true;
                }
            }
            get
            {
                return m_formEventHeight;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [form event maximized].
        /// </summary>
        /// <value><c>true</c> if [form event maximized]; otherwise, <c>false</c>.</value>
        public static bool FormEventMaximized
        {
            set
            {
                if (m_formEventMaximized != value)
                {
                    m_formEventMaximized = value;
                    IsDirty = true;
                }
            }
            get
            {
                return m_formEventMaximized;
            }
        }

        /// <summary>
        /// Gets or sets the form note left.
        /// </summary>
        /// <value>The form note left.</value>
        public static int FormNoteLeft
        {
            set
            {
                if (m_formNoteLeft != value)
                {
                    m_formNoteLeft = value;
                    IsDirty = true;
                }
            }
            get
            {
                return m_formNoteLeft;
            }
        }

        /// <summary>
        /// Gets or sets the form note top.
        /// </summary>
        /// <value>The form note top.</value>
        public static int FormNoteTop
        {
            set
            {
                if (m_formNoteTop != value)
                {
                    m_formNoteTop = value;
                    IsDirty = true;
                }
            }
            get
            {
                return m_formNoteTop;
            }
        }

        /// <summary>
        /// Gets or sets the form note width.
        /// </summary>
        /// <value>The form note width.</value>
        public static int FormNoteWidth
        {
            set
            {
                if (m_formNoteWidth != value)
                {
                    m_formNoteWidth = value;
                    IsDirty = true;
                }
            }
            get
            {
                return m_formNoteWidth;
            }
        }
        /// <summary>
        /// Gets or sets the form note height.
        /// </summary>
        /// <value>The form note height.</value>
        public static int FormNoteHeight
        {
            set
            {
                if (m_formNoteHeight != value)
                {
                    m_formNoteHeight = value;
                    IsDirty = true;
                }
            }
            get
            {
                return m_formNoteHeight;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [form note maximized].
        /// </summary>
        /// <value><c>true</c> if [form note maximized]; otherwise, <c>false</c>.</value>
        public static bool FormNoteMaximized
        {
            set
            {
                if (m_formNoteMaximized != value)
                {
                    m_formNoteMaximized = value;
                    IsDirty = true;
                }
            }
            get
            {
                return m_formNoteMaximized;
            }
        }

        /// <summary>
        /// Gets or sets the form task left.
        /// </summary>
        /// <value>The form task left.</value>
        public static int FormTaskLeft
        {
            set
            {
                if (m_formTaskLeft != value)
                {
                    m_formTaskLeft = value;
                    IsDirty = true;
                }
            }
            get
            {
                return m_formTaskLeft;
            }
        }
        /// <summary>
        /// Gets or sets the form task top.
        /// </summary>
        /// <value>The form task top.</value>
        public static int FormTaskTop
        {
            set
            {
                if (m_formTaskTop != value)
                {
                    m_formTaskTop = value;
                    IsDirty = true;
                }
            }
            get
            {
                return m_formTaskTop;
            }
        }
        /// <summary>
        /// Gets or sets the form task width.
        /// </summary>
        /// <value>The form task width.</value>
        public static int FormTaskWidth
        {
            set
            {
                if (m_formTaskWidth != value)
                {
                    m_formTaskWidth = value;
                    IsDirty = true;
                }
            }
            get
            {
                return m_formTaskWidth;
            }
        }
        /// <summary>
        /// Gets or sets the form task height.
        /// </summary>
        /// <value>The form task height.</value>
        public static int FormTaskHeight
        {
            set
            {
                if (m_formTaskHeight != value)
                {
                    m_formTaskHeight = value;
                    IsDirty = true;
                }
            }
            get
            {
                return m_formTaskHeight;
            }
        }
        /// <summary>
        /// Gets or sets a value indicating whether [form task maximized].
        /// </summary>
        /// <value><c>true</c> if [form task maximized]; otherwise, <c>false</c>.</value>
        public static bool FormTaskMaximized
        {
            set
            {
                if (m_formTaskMaximized != value)
                {
                    m_formTaskMaximized = value;
                    IsDirty = true;
                }
            }
            get
            {
                return m_formTaskMaximized;
            }
        }
        /// <summary>
        /// Gets or sets the form contact left.
        /// </summary>
        /// <value>The form contact left.</value>
        public static int FormContactLeft
        {
            set
            {
                if (m_formContactLeft != value)
                {
                    m_formContactLeft = value;
                    IsDirty = true;
                }
            }
            get
            {
                return m_formContactLeft;
            }
        }
        /// <summary>
        /// Gets or sets the form contact top.
        /// </summary>
        /// <value>The form contact top.</value>
        public static int FormContactTop
        {
            set
            {
                if (m_formContactTop != value)
                {
                    m_formContactTop = value;
                    IsDirty = true;
                }
            }
            get
            {
                return m_formContactTop;
            }
        }
        /// <summary>
        /// Gets or sets the form contact width.
        /// </summary>
        /// <value>The form contact width.</value>
        public static int FormContactWidth
        {
            set
            {
                if (m_formContactWidth != value)
                {
                    m_formContactWidth = value;
                    IsDirty = true;
                }
            }
            get
            {
                return m_formContactWidth;
            }
        }

        /// <summary>
        /// Gets or sets the form contact height.
        /// </summary>
        /// <value>The form contact height.</value>
        public static int FormContactHeight
        {
            set
            {
                if (m_formContactHeight != value)
                {
                    m_formContactHeight = value;
                    IsDirty = true;
                }
            }
            get
            {
                return m_formContactHeight;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [form contact maximized].
        /// </summary>
        /// <value><c>true</c> if [form contact maximized]; otherwise, <c>false</c>.</value>
        public static bool FormContactMaximized
        {
            set
            {
                if (m_formContactMaximized != value)
                {
                    m_formContactMaximized = value;
                    IsDirty = true;
                }
            }
            get
            {
                return m_formContactMaximized;
            }
        }

        #endregion      

        

        #region --- Excel Import/Export -------------------------------


        /// <summary>
        /// Gets or sets a value indicating whether [import excel overwrite].
        /// </summary>
        /// <value><c>true</c> if [import excel overwrite]; otherwise, <c>false</c>.</value>
        public static bool ImportExcelOverwrite
        {
            set
            {
                if (m_importExcelOverwrite != value)
                {
                    m_importExcelOverwrite = value;
                    IsDirty = true;
                }
            }
            get
            {
                return m_importExcelOverwrite;
            }
        }

        
        #endregion

        #region --- Default Calendars      -------------------------------

        /// <summary>
        /// Gets or sets the master calendar defaults.
        /// </summary>
        /// <value>The master calendar defaults.</value>
        public static string MasterCalendarDefaults
        {
            set
            {
                if (m_masterCalendarDefaults != value)
                {
                    m_masterCalendarDefaults = value;
                    IsDirty = true;
                }
            }
            get
            {
                return m_masterCalendarDefaults;
            }
        }
        #endregion

        #region --- Month View             -------------------------------


        /// <summary>
        /// Gets or sets a value indicating whether [month view show full date].
        /// </summary>
        /// <value><c>true</c> if [month view show full date]; otherwise, <c>false</c>.</value>
        public static bool MonthViewShowFullDate
        {
            set
            {
                if (m_monthViewShowFullDate != value)
                {
                    m_monthViewShowFullDate = value;
                    IsDirty = true;
                }
            }
            get
            {
                return m_monthViewShowFullDate;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [desktop month view show full date].
        /// </summary>
        /// <value><c>true</c> if [desktop month view show full date]; otherwise, <c>false</c>.</value>
        public static bool DesktopMonthViewShowFullDate
        {
            set
            {
                if (m_desktopMonthViewShowFullDate != value)
                {
                    m_desktopMonthViewShowFullDate = value;
                    IsDirty = true;
                }
            }
            get
            {
                return m_desktopMonthViewShowFullDate;
            }
        }


        /// <summary>
        /// Gets or sets a value indicating whether [prompt for help download].
        /// </summary>
        /// <value><c>true</c> if [prompt for help download]; otherwise, <c>false</c>.</value>
        public static bool PromptForHelpDownload
        {
            set
            {
                if (m_promptForHelpDownload != value)
                {
                    m_promptForHelpDownload = value;
                    IsDirty = true;
                }
            }
            get
            {
                return m_promptForHelpDownload;
            }
        }
        #endregion

        
        #region ---  Program Start Properties


        /// <summary>
        /// Gets or sets the MR u_ shared reminder user names.
        /// </summary>
        /// <value>The MR u_ shared reminder user names.</value>
        public static StringCollection MRU_SharedReminderUserNames
        {
            set
            {
                // A null value is ignored, so the getter never returns null. The collection passed
                // in is stored as the same reference, not copied.
                if (value != null)
                {
                    m_MRU_SharedReminderUserNames = value;
                }
            }
            get
            {
                return m_MRU_SharedReminderUserNames;
            }
        }

        #endregion

        #region --- Windows Integration Properties ---

        /// <summary>
        /// Gets or sets a value indicating whether [display splash screen at startup].
        /// </summary>
        /// <value><c>true</c> if [display splash screen at startup]; otherwise, <c>false</c>.</value>
        public static bool DisplaySplashScreenAtStartup
        {
            set
            {
                if (m_displaySplashScreenAtStartup != value)
                {
                    m_displaySplashScreenAtStartup = value;
                    IsDirty = true;
                }
            }
            get
            {
                return m_displaySplashScreenAtStartup;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [minimize on windows startup].
        /// </summary>
        /// <value><c>true</c> if [minimize on windows startup]; otherwise, <c>false</c>.</value>
        public static bool MinimizeOnWindowsStartup
        {
            set
            {
                if (m_minimizeOnWindowsStartup != value)
                {
                    m_minimizeOnWindowsStartup = value;
                    IsDirty = true;
                }
            }
            get
            {
                return m_minimizeOnWindowsStartup;
            }
        }
        /// <summary>
        /// Gets or sets a value indicating whether [minimize to task tray when closed].
        /// </summary>
        /// <value>
        /// 	<c>true</c> if [minimize to task tray when closed]; otherwise, <c>false</c>.
        /// </value>
        public static bool MinimizeToTaskTrayWhenClosed
        {
            set
            {
                if (m_minimizeToTaskTrayWhenClosed != value)
                {
                    m_minimizeToTaskTrayWhenClosed = value;
                    IsDirty = true;
                }
            }
            get
            {
                return m_minimizeToTaskTrayWhenClosed;
            }
        }


        /// <summary>
        /// Gets or sets a value indicating whether [hide notification when minimized].
        /// </summary>
        /// <value>
        /// 	<c>true</c> if [hide notification when minimized]; otherwise, <c>false</c>.
        /// </value>
        public static bool HideNotificationWhenMinimized
        {
            set
            {
                if (m_hideNotificationWhenMinimized != value)
                {
                    m_hideNotificationWhenMinimized = value;
                    IsDirty = true;
                }
            }
            get
            {
                return m_hideNotificationWhenMinimized;
            }
        }


        /// <summary>
        /// Gets or sets a value indicating whether [task tray popup enabled].
        /// </summary>
        /// <value><c>true</c> if [task tray popup enabled]; otherwise, <c>false</c>.</value>
        public static bool TaskTrayPopupEnabled
        {
            set
            {
                if (m_taskTrayPopupEnabled != value)
                {
                    m_taskTrayPopupEnabled = value;
                    IsDirty = true;
                }
            }
            get
            {
                return m_taskTrayPopupEnabled;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [task tray popup show past items].
        /// </summary>
        /// <value><c>true</c> if [task tray popup show past items]; otherwise, <c>false</c>.</value>
        public static bool TaskTrayPopupShowPastItems
        {
            set
            {
                if (m_taskTrayPopupShowPastItems != value)
                {
                    m_taskTrayPopupShowPastItems = value;
                    IsDirty = true;
                }
            }
            get
            {
                return m_taskTrayPopupShowPastItems;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [task tray popup show full dates].
        /// </summary>
        /// <value><c>true</c> if [task tray popup show full dates]; otherwise, <c>false</c>.</value>
        public static bool TaskTrayPopupShowFullDates
        {
            set
            {
                if (m_taskTrayPopupShowFullDates != value)
                {
                    m_taskTrayPopupShowFullDates = value;
                    IsDirty = true;
                }
            }
            get
            {
                return m_taskTrayPopupShowFullDates;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [enable scaling].
        /// </summary>
        /// <value><c>true</c> if [enable scaling]; otherwise, <c>false</c>.</value>
        public static bool EnableScaling
        {
            set
            {
                if (m_enableScaling != value)
                {
                    m_enableScaling = value;
                    IsDirty = true;
                }
            }
            get
            {
                return m_enableScaling;
            }
        }


        /// <summary>
        /// Gets or sets a value indicating whether [show on taskbar when minimized].
        /// </summary>
        /// <value>
        /// 	<c>true</c> if [show on taskbar when minimized]; otherwise, <c>false</c>.
        /// </value>
        public static bool ShowOnTaskbarWhenMinimized
        {
            set
            {
                if (m_showOnTaskbarWhenMinimized != value)
                {
                    m_showOnTaskbarWhenMinimized = value;
                    IsDirty = true;
                }
            }
            get
            {
                return m_showOnTaskbarWhenMinimized;
            }
        }

        #endregion

        #region --- Software Properties ---

        /// <summary>
        /// Gets or sets the check for updates when.
        /// </summary>
        /// <value>The check for updates when.</value>
        public static string CheckForUpdatesWhen
        {
            set
            {
                if (m_checkForUpdatesWhen != value)
                {
                    m_checkForUpdatesWhen = value;
                    IsDirty = true;
                }
            }
            get
            {
                return m_checkForUpdatesWhen;
            }
        }

        /// <summary>
        /// Gets or sets the check for updates most recent.
        /// </summary>
        /// <value>The check for updates most recent.</value>
        public static DateTime CheckForUpdatesMostRecent
        {
            set
            {
                // DateTime comparison covers ticks, so values that differ by less than a second
                // still count as a change.
                if (m_checkForUpdatesMostRecent != value)
                {
                    m_checkForUpdatesMostRecent = value;
                    IsDirty = true;
                }
            }
            get
            {
                // DateTime.MinValue has Year 1, so a date that was never set fails this test.
                if (m_checkForUpdatesMostRecent.Year > 1)
                {
                    return m_checkForUpdatesMostRecent;
                }
                else
                {
                    // A date that was never set is reported as ten years before today rather than
                    // as DateTime.MinValue. Callers therefore get an ordinary past date. The
                    // result moves with the current day.
                    return DateTime.Today.AddYears(-10);
                }
            }
        }

        #endregion



        #region --- Tooltips ---

        /// <summary>
        /// Gets or sets a value indicating whether [show calendar view tooltips].
        /// </summary>
        /// <value>
        /// 	<c>true</c> if [show calendar view tooltips]; otherwise, <c>false</c>.
        /// </value>
        public static bool ShowCalendarViewTooltips
        {
            set
            {
                if (m_showCalendarViewTooltips != value)
                {
                    m_showCalendarViewTooltips = value;
                    IsDirty = true;
                }
            }
            get
            {
                return m_showCalendarViewTooltips;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [show descriptions in tooltips].
        /// </summary>
        /// <value>
        /// 	<c>true</c> if [show descriptions in tooltips]; otherwise, <c>false</c>.
        /// </value>
        public static bool ShowDescriptionsInTooltips
        {
            set
            {
                if (m_showDescriptionsInTooltips != value)
                {
                    m_showDescriptionsInTooltips = value;
                    IsDirty = true;
                }
            }
            get
            {
                return m_showDescriptionsInTooltips;
            }
        }

        /// <summary>
        /// Gets or sets the tooltip size.
        /// </summary>
        /// <value>The tooltip size.</value>
        public static string TooltipSize
        {
            set
            {
                if (m_tooltipSize != value)
                {
                    m_tooltipSize = value;
                    IsDirty = true;
                }
            }
            get
            {
                return m_tooltipSize;
            }
        }

        #endregion

        #region --- Event and Note Editing ---
        /// <summary>
        /// Gets or sets a value indicating whether [show deletion prompt].
        /// </summary>
        /// <value><c>true</c> if [show deletion prompt]; otherwise, <c>false</c>.</value>
        public static bool ShowDeletionPrompt
        {
            set
            {
                if (m_showDeletionPrompt != value)
                {
                    m_showDeletionPrompt = value;
                    IsDirty = true;
                }
            }
            get
            {
                return m_showDeletionPrompt;
            }
        }
        #endregion

        #region --- Desktop Calendar Properties ---
        
        /// <summary>
        /// Gets or sets a value indicating whether [show desktop calendar status bar].
        /// </summary>
        /// <value>
        /// 	<c>true</c> if [show desktop calendar status bar]; otherwise, <c>false</c>.
        /// </value>
        public static bool ShowDesktopCalendarStatusBar
        {
            set
            {
                if (m_showDesktopCalendarStatusBar != value)
                {
                    m_showDesktopCalendarStatusBar = value;
                    IsDirty = true;
                }
            }
            get
            {
                return m_showDesktopCalendarStatusBar;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [show apply defaults prompt].
        /// </summary>
        /// <value><c>true</c> if [show apply defaults prompt]; otherwise, <c>false</c>.</value>
        public static bool ShowApplyDefaultsPrompt
        {
            set
            {
                if (m_showApplyDefaultsPrompt != value)
                {
                    m_showApplyDefaultsPrompt = value;
                    IsDirty = true;
                }
            }
            get
            {
                return m_showApplyDefaultsPrompt;
            }
        }

        /// <summary>
        /// Gets or sets the desktop calendar upcoming event days.
        /// </summary>
        /// <value>The desktop calendar upcoming event days.</value>
        public static int DesktopCalendarUpcomingEventDays
        {
            set
            {
                if (m_desktopCalendarUpcomingEventDays != value)
                {
                    m_desktopCalendarUpcomingEventDays = value;
                    IsDirty = true;
                }
            }
            get
            {
                return m_desktopCalendarUpcomingEventDays;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [desktop calendar hide completed upcoming].
        /// </summary>
        /// <value>
        /// 	<c>true</c> if [desktop calendar hide completed upcoming]; otherwise, <c>false</c>.
        /// </value>
        public static bool DesktopCalendarHideCompletedUpcoming
        {
            set
            {
                if (m_desktopCalendarHideCompletedUpcoming != value)
                {
                    m_desktopCalendarHideCompletedUpcoming = value;
                    IsDirty = true;
                }
            }
            get
            {
                return m_desktopCalendarHideCompletedUpcoming;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [desktop calendar maximized].
        /// </summary>
        /// <value>
        /// 	<c>true</c> if [desktop calendar maximized]; otherwise, <c>false</c>.
        /// </value>
        public static bool DesktopCalendarMaximized
        {
            set
            {
                if (m_desktopCalendarMaximized != value)
                {
                    m_desktopCalendarMaximized = value;
                    IsDirty = true;
                }
            }
            get
            {
                return m_desktopCalendarMaximized;
            }
        }

        /// <summary>
        /// Gets or sets the desktop calendar left.
        /// </summary>
        /// <value>The desktop calendar left.</value>
        public static int DesktopCalendarLeft
        {
            set
            {
                if (m_desktopCalendarLeft != value)
                {
                    m_desktopCalendarLeft = value;
                    IsDirty = true;
                }
            }
            get
            {
                return m_desktopCalendarLeft;
            }
        }

        /// <summary>
        /// Gets or sets the desktop calendar top.
        /// </summary>
        /// <value>The desktop calendar top.</value>
        public static int DesktopCalendarTop
        {
            set
            {
                if (m_desktopCalendarTop != value)
                {
                    m_desktopCalendarTop = value;
                    IsDirty = true;
                }
            }
            get
            {
                return m_desktopCalendarTop;
            }
        }

        /// <summary>
        /// Gets or sets the desktop calendar width.
        /// </summary>
        /// <value>The desktop calendar width.</value>
        public static int DesktopCalendarWidth
        {
            set
            {
                if (m_desktopCalendarWidth != value)
                {
                    m_desktopCalendarWidth = value;
                    IsDirty = true;
                }
            }
            get
            {
                return m_desktopCalendarWidth;
            }
        }

        /// <summary>
        /// Gets or sets the height of the desktop calendar.
        /// </summary>
        /// <value>The height of the desktop calendar.</value>
        public static int DesktopCalendarHeight
        {
            set
            {
                if (m_desktopCalendarHeight != value)
                {
                    m_desktopCalendarHeight = value;
                    IsDirty = true;
                }
            }
            get
            {
                return m_desktopCalendarHeight;
            }
        }

        /// <summary>
        /// Gets the desktop calendar rect.
        /// </summary>
        /// <param name="screenRect">The screen rect.</param>
        /// <returns></returns>
        public static System.Drawing.Rectangle GetDesktopCalendarRect(System.Drawing.Rectangle screenRect)
        {
            // This is the fallback for a screen that has no entry yet. It uses the single stored
            // left, top, width and height, which start at -1.
            Rectangle rect = new Rectangle(m_desktopCalendarLeft, m_desktopCalendarTop, m_desktopCalendarWidth, m_desktopCalendarHeight);

            // Each screen's bounds has its own stored calendar rectangle. This lets the position
            // differ per monitor layout.
            if (m_desktopCalendarRects.ContainsKey(screenRect))
            {
                rect = m_desktopCalendarRects[screenRect];
            }
            else
            {
                // A read can add an entry. The first request for a screen records the fallback
                // rectangle under that screen, and later reads return it unchanged. IsDirty is not
                // set here.
                m_desktopCalendarRects.Add(screenRect, rect);
            }

            return rect;
        }

        /// <summary>
        /// Sets the desktop calendar rect.
        /// </summary>
        /// <param name="calendarRect">The calendar rect.</param>
        /// <param name="screenRect">The screen rect.</param>
        public static void SetDesktopCalendarRect(System.Drawing.Rectangle calendarRect, System.Drawing.Rectangle screenRect)
        {
            // IsDirty is set only when the rectangle for this screen actually changes or is added
            // for the first time. Storing an equal rectangle again leaves IsDirty unchanged.
            if (m_desktopCalendarRects.ContainsKey(screenRect))
            {
                // Rectangle != compares all four fields, so a move or a resize alone counts as a
                // change.
                if (m_desktopCalendarRects[screenRect] != calendarRect)
                {
                    IsDirty = true;
                    m_desktopCalendarRects[screenRect] = calendarRect;
                }
            }
            else
            {
                IsDirty = true;
                m_desktopCalendarRects.Add(screenRect, calendarRect);
            }

        }

        /// <summary>
        /// Gets or sets the desktop calendar opacity.
        /// </summary>
        /// <value>The desktop calendar opacity.</value>
        public static double DesktopCalendarOpacity
        {
            set
            {
                // Zero and negative values are ignored without any error, so the stored opacity
                // stays above zero. No upper limit is checked here.
                if (value > 0 && value != m_desktopCalendarOpacity)
                {
                    m_desktopCalendarOpacity = value;
                    IsDirty = true;
                }
            }
            get
            {
                return m_desktopCalendarOpacity;
            }

        }


        /// <summary>
        /// Gets or sets a value indicating whether [desktop calendar enabled].
        /// </summary>
        /// <value>
        /// 	<c>true</c> if [desktop calendar enabled]; otherwise, <c>false</c>.
        /// </value>
        public static bool DesktopCalendarEnabled
        {
            set
            {
                if (m_desktopCalendarEnabled != value)
                {
                    m_desktopCalendarEnabled = value;
                    IsDirty = true;
                }
            }
            get
            {
                return m_desktopCalendarEnabled;
            }
        }
        /// <summary>
        /// Gets or sets the width of the desktop calendar multi month.
        /// </summary>
        /// <value>The width of the desktop calendar multi month.</value>
        public static int DesktopCalendarMultiMonthWidth
        {
            set
            {
                if (m_desktopCalendarMultiMonthWidth != value)
                {
                    m_desktopCalendarMultiMonthWidth = value;
                    IsDirty = true;
                }
            }
            get
            {
                return m_desktopCalendarMultiMonthWidth;
            }
        }

        /// <summary>
        /// Gets or sets the width of the desktop calendar events.
        /// </summary>
        /// <value>The width of the desktop calendar events.</value>
        public static int DesktopCalendarEventsWidth
        {
            set
            {
                if (m_desktopCalendarEventsWidth != value)
                {
                    m_desktopCalendarEventsWidth = value;
                    IsDirty = true;
                }
            }
            get
            {
                return m_desktopCalendarEventsWidth;
            }
        }
        /// <summary>
        /// Gets or sets a value indicating whether [desktop calendar mini mode].
        /// </summary>
        /// <value>
        /// 	<c>true</c> if [desktop calendar mini mode]; otherwise, <c>false</c>.
        /// </value>
        public static bool DesktopCalendarMiniMode
        {
            set
            {
                if (m_desktopCalendarMiniMode != value)
                {
                    m_desktopCalendarMiniMode = value;
                    IsDirty = true;
                }
            }
            get
            {
                return m_desktopCalendarMiniMode;
            }
        }

        /// <summary>
        /// Gets or sets the desktop calendar mini left.
        /// </summary>
        /// <value>The desktop calendar mini left.</value>
        public static int DesktopCalendarMiniLeft
        {
            set
            {
                if (m_desktopCalendarMiniLeft != value)
                {
                    m_desktopCalendarMiniLeft = value;
                    IsDirty = true;
                }
            }
            get
            {
                return m_desktopCalendarMiniLeft;
            }
        }

        /// <summary>
        /// Gets or sets the desktop calendar mini top.
        /// </summary>
        /// <value>The desktop calendar mini top.</value>
        public static int DesktopCalendarMiniTop
        {
            set
            {
                if (m_desktopCalendarMiniTop != value)
                {
                    m_desktopCalendarMiniTop = value;
                    IsDirty = true;
                }
            }
            get
            {
                return m_desktopCalendarMiniTop;
            }
        }



        /// <summary>
        /// Gets or sets a value indicating whether [enable hide desktop message].
        /// </summary>
        /// <value>
        /// 	<c>true</c> if [enable hide desktop message]; otherwise, <c>false</c>.
        /// </value>
        public static bool EnableHideDesktopMessage
        {
            set
            {
                if (m_enableHideDesktopMessage != value)
                {
                    m_enableHideDesktopMessage = value;
                    IsDirty = true;
                }
            }
            get
            {
                return m_enableHideDesktopMessage;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [enable hide main window message].
        /// </summary>
        /// <value>
        /// 	<c>true</c> if [enable hide main window message]; otherwise, <c>false</c>.
        /// </value>
        public static bool EnableHideMainWindowMessage
        {
            set
            {
                if (m_enableHideMainWindowMessage != value)
                {
                    m_enableHideMainWindowMessage = value;
                    IsDirty = true;
                }
            }
            get
            {
                return m_enableHideMainWindowMessage;
            }
        }



        #endregion --- Desktop Calendar Properties


        #region --- Calendar Properties ---

        /// <summary>
        /// Gets or sets a value indicating whether [disable clock].
        /// </summary>
        /// <value><c>true</c> if [disable clock]; otherwise, <c>false</c>.</value>
        public static bool DisableClock
        {
            set
            {
                if (m_disableClock != value)
                {
                    m_disableClock = value;
                    IsDirty = true;
                }
            }
            get
            {
                return m_disableClock;
            }
        }

        /// <summary>
        /// Gets or sets the type of the clock.
        /// </summary>
        /// <value>The type of the clock.</value>
        public static ClockType ClockType
        {
            set
            {
                if (m_clockType != value)
                {
                    m_clockType = value;
                    IsDirty = true;
                }
            }
            get
            {
                return m_clockType;
            }
        }

        /// <summary>
        /// Gets or sets the height of the clock.
        /// </summary>
        /// <value>The height of the clock.</value>
        public static int ClockHeight
        {
            set
            {
                if (m_clockHeight != value)
                {
                    m_clockHeight = value;
                    IsDirty = true;
                }
            }
            get
            {
                return m_clockHeight;
            }
        }

        /// <summary>
        /// Gets or sets the color of the digital clock.
        /// </summary>
        /// <value>The color of the digital clock.</value>
        public static Color DigitalClockColor
        {
            set
            {
                // Color equality compares the ARGB value and also whether the colour was created
                // by name. For example, Color.White and Color.FromArgb(255, 255, 255) count as
                // different, and switching between them marks IsDirty.
                if (m_digitalClockColor != value)
                {
                    m_digitalClockColor = value;
                    IsDirty = true;
                }
            }
            get
            {
                return m_digitalClockColor;
            }
        }


        /// <summary>
        /// Gets or sets the details pane mode.
        /// </summary>
        /// <value>The details pane mode.</value>
        public static DetailsPaneModeType DetailsPaneMode
        {
            set
            {
                if (m_detailsPaneMode != value)
                {
                    m_detailsPaneMode = value;
                    IsDirty = true;
                }
            }
            get
            {
                return m_detailsPaneMode;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [details pane is filtered].
        /// </summary>
        /// <value><c>true</c> if [details pane is filtered]; otherwise, <c>false</c>.</value>
        public static bool DetailsPaneIsFiltered
        {
            set
            {
                if (m_detailsPaneIsFiltered != value)
                {
                    m_detailsPaneIsFiltered = value;
                    IsDirty = true;
                }
            }
            get
            {
                return m_detailsPaneIsFiltered;
            }
        }


        /// <summary>
        /// Gets or sets the type of the file link view.
        /// </summary>
        /// <value>The type of the file link view.</value>
        public static UltraListViewStyle FileLinkViewType
        {
            set
            {
                if (m_fileLinkViewType != value)
                {
                    m_fileLinkViewType = value;
                    IsDirty = true;
                }
            }
            get
            {
                return m_fileLinkViewType;
            }
        }

        /// <summary>
        /// Gets or sets the type of the item link view.
        /// </summary>
        /// <value>The type of the item link view.</value>
        public static string ItemLinkViewType
        {
            set
            {
                if (m_itemLinkViewType != value)
                {
                    m_itemLinkViewType = value;
                    IsDirty = true;
                }
            }
            get
            {
                return m_itemLinkViewType;
            }
        }

        #endregion --- Calendar Properties ---

        #region --- Hotkeys
        /// <summary>
        /// Gets or sets the hotkey main window.
        /// </summary>
        /// <value>The hotkey main window.</value>
        public static int HotkeyMainWindow
        {
            set
            {
                if (m_hotkeyMainWindow != value)
                {
                    m_hotkeyMainWindow = value;
                    IsDirty = true;
                }
            }
            get
            {
                return m_hotkeyMainWindow;
            }
        }

        /// <summary>
        /// Gets or sets the hotkey desktop calendar full.
        /// </summary>
        /// <value>The hotkey desktop calendar full.</value>
        public static int HotkeyDesktopCalendarFull
        {
            set
            {
                if (m_hotkeyDesktopCalendarFull != value)
                {
                    m_hotkeyDesktopCalendarFull = value;
                    IsDirty = true;
                }
            }
            get
            {
                return m_hotkeyDesktopCalendarFull;
            }
        }
        /// <summary>
        /// Gets or sets the hotkey desktop calendar mini.
        /// </summary>
        /// <value>The hotkey desktop calendar mini.</value>
        public static int HotkeyDesktopCalendarMini
        {
            set
            {
                if (m_hotkeyDesktopCalendarMini != value)
                {
                    m_hotkeyDesktopCalendarMini = value;
                    IsDirty = true;
                }
            }
            get
            {
                return m_hotkeyDesktopCalendarMini;
            }
        }
        /// <summary>
        /// Gets or sets the hotkey new event.
        /// </summary>
        /// <value>The hotkey new event.</value>
        public static int HotkeyNewEvent
        {
            set
            {
                if (m_hotkeyNewEvent != value)
                {
                    m_hotkeyNewEvent = value;
                    IsDirty = true;
                }
            }
            get
            {
                return m_hotkeyNewEvent;
            }
        }
        /// <summary>
        /// Gets or sets the hotkey new contact.
        /// </summary>
        /// <value>The hotkey new contact.</value>
        public static int HotkeyNewContact
        {
            set
            {
                if (m_hotkeyNewContact != value)
                {
                    m_hotkeyNewContact = value;
                    IsDirty = true;
                }
            }
            get
            {
                return m_hotkeyNewContact;
            }
        }
        /// <summary>
        /// Gets or sets the hotkey dismiss all reminders.
        /// </summary>
        /// <value>The hotkey dismiss all reminders.</value>
        public static int HotkeyDismissAllReminders
        {
            set
            {
                if (m_hotkeyDismissAllReminders != value)
                {
                    m_hotkeyDismissAllReminders = value;
                    IsDirty = true;
                }
            }
            get
            {
                return m_hotkeyDismissAllReminders;
            }
        }

        /// <summary>
        /// Gets or sets the hotkey search.
        /// </summary>
        /// <value>The hotkey search.</value>
        public static int HotkeySearch
        {
            set
            {
                if (m_hotkeySearch != value)
                {
                    m_hotkeySearch = value;
                    IsDirty = true;
                }
            }
            get
            {
                return m_hotkeySearch;
            }
        }

        #endregion

        #region --- Versioning Properties
        /// <summary>
        /// Gets or sets a value indicating whether [lite version].
        /// </summary>
        /// <value><c>true</c> if [lite version]; otherwise, <c>false</c>.</value>
        public static bool LiteVersion
        {
            set
            {
                if (m_liteVersion != value)
                {
                    m_liteVersion = value;
                    IsDirty = true;
                }
            }
            get
            {
                return true;
            }
        }
        #endregion

        /// <summary>
        /// Gets or sets the exclude events older.
        /// </summary>
        /// <value>The exclude events older.</value>
        public static int ExcludeEventsOlder
        {
            set
            {
                if (m_excludeEventsOlder != value)
                {
                    m_excludeEventsOlder = value;
                    IsDirty = true;
                }
            }
            get
            {
                return m_excludeEventsOlder;
            }
        }



        /// <summary>
        /// Gets or sets the site license file.
        /// </summary>
        /// <value>The site license file.</value>
        public static string SiteLicenseFile
        {
            set
            {
                if (m_siteLicenseFile != value)
                {
                    m_siteLicenseFile = value;
                    IsDirty = true;
                }
            }
            get
            {
                return m_siteLicenseFile;
            }
        }


        /// <summary>
        /// Gets or sets a value indicating whether [show tasks in calendar].
        /// </summary>
        /// <value><c>true</c> if [show tasks in calendar]; otherwise, <c>false</c>.</value>
        public static bool ShowTasksInCalendar
        {
            set
            {
                if (m_showTasksInCalendar != value)
                {
                    m_showTasksInCalendar = value;
                    IsDirty = true;
                }
            }
            get
            {
                return m_showTasksInCalendar;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [show notes in calendar].
        /// </summary>
        /// <value><c>true</c> if [show notes in calendar]; otherwise, <c>false</c>.</value>
        public static bool ShowNotesInCalendar
        {
            set
            {
                if (m_showNotesInCalendar != value)
                {
                    m_showNotesInCalendar = value;
                    IsDirty = true;
                }
            }
            get
            {
                return m_showNotesInCalendar;
            }
        }
        /// <summary>
        /// Gets or sets the week view work days.
        /// </summary>
        /// <value>The week view work days.</value>
        public static bool WeekViewWorkDays
        {
            set
            {
                if (m_weekViewWorkDays != value)
                {
                    m_weekViewWorkDays = value;
                    IsDirty = true;
                }
            }
            get
            {
                return m_weekViewWorkDays;
            }
        }

        /// <summary>
        /// Gets or sets the desktop week view work days.
        /// </summary>
        /// <value>The desktop week view work days.</value>
        public static bool DesktopWeekViewWorkDays
        {
            set
            {
                if (m_desktopWeekViewWorkDays != value)
                {
                    m_desktopWeekViewWorkDays = value;
                    IsDirty = true;
                }
            }
            get
            {
                return m_desktopWeekViewWorkDays;
            }
        }

        /// <summary>
        /// Gets or sets the week numbering standard.
        /// </summary>
        /// <value>The week numbering standard.</value>
        public static string WeekNumberingStandard
        {
            set
            {
                // A non-empty value stored here replaces the region default from then on. Setting
                // it back to an empty string brings the region lookup back on the next read.
                if (m_weekNumberingStandard != value)
                {
                    m_weekNumberingStandard = value;
                    IsDirty = true;
                }
            }
            get
            {
                // An empty value means no standard has been chosen. A default is picked from the
                // current region and cached in the field, so later reads return it directly.
                // IsDirty is not set by this.
                if (m_weekNumberingStandard.Length == 0)
                {
                    // RegionInfo.CurrentRegion follows the user's regional settings. The match is
                    // on the English region name exactly as written below.
                    string whichRegion = RegionInfo.CurrentRegion.EnglishName;
                    if (whichRegion == "United States" || whichRegion == "Canada")
                    {
                        m_weekNumberingStandard = "Simple Week Numbering (United States)";
                    }
                    else
                    {
                        m_weekNumberingStandard = "ISO 8601 (Europe and others)";
                    }
                }

                return m_weekNumberingStandard;
            }
        }


        /// <summary>
        /// Gets or sets the occurrence number format.
        /// </summary>
        /// <value>The occurrence number format.</value>
        public static OccurrenceNumberFormat OccurrenceNumberFormat
        {
            set
            {
                if (m_occurrenceNumberFormat != value)
                {
                    m_occurrenceNumberFormat = value;
                    IsDirty = true;
                }
            }
            get
            {
                return m_occurrenceNumberFormat;
            }
        }

        #region --- File Locations

        /// <summary>
        /// Gets or sets the save data location.
        /// </summary>
        /// <value>The save data location.</value>
        public static string SaveDataLocation
        {
            set
            {
                if (m_saveDataLocation != value)
                {
                    m_saveDataLocation = value;
                    IsDirty = true;
                }
            }
            get
            {
                FileInfo fi = new FileInfo(Application.ExecutablePath);
                // The path is built from the executable's folder plus "Data", with no trailing
                // separator. For example, an executable in C:\Apps\SelmeZo gives
                // C:\Apps\SelmeZo\Data.
                return fi.DirectoryName + Path.DirectorySeparatorChar.ToString() + "Data";
            }
        }


        /// <summary>
        /// Gets or sets the transfer data location.
        /// </summary>
        /// <value>The transfer data location.</value>
        public static string TransferDataLocation
        {
            set
            {
                if (m_transferDataLocation != value)
                {
                    m_transferDataLocation = value;
                    IsDirty = true;
                }
            }
            get
            {
                return m_transferDataLocation;
            }
        }
        #endregion

        #region --- Database server
        /// <summary>
        /// Gets or sets the name of the database server.
        /// </summary>
        /// <value>The name of the database server.</value>
        public static string DatabaseServerName
        {
            set
            {
                if (m_databaseServerName != value)
                {
                    m_databaseServerName = value;
                    IsDirty = true;
                }
            }
            get
            {
                return m_databaseServerName;
            }
        }
        /// <summary>
        /// Gets or sets the database server port.
        /// </summary>
        /// <value>The database server port.</value>
        public static uint DatabaseServerPort
        {
            set
            {
                if (m_databaseServerPort != value)
                {
                    m_databaseServerPort = value;
                    IsDirty = true;
                }
            }
            get
            {
                return m_databaseServerPort;
            }
        }

        /// <summary>
        /// Gets or sets the database username.
        /// </summary>
        /// <value>The database username.</value>
        public static string DatabaseUsername
        {
            set
            {
                if (m_databaseUsername != value)
                {
                    m_databaseUsername = value;
                    IsDirty = true;
                }
            }
            get
            {
                return m_databaseUsername;
            }
        }

        /// <summary>
        /// Gets or sets the database username verified.
        /// </summary>
        /// <value>The database username verified.</value>
        public static string DatabaseUsernameVerified
        {
            set
            {
                if (m_databaseUsernameVerified != value)
                {
                    m_databaseUsernameVerified = value;
                    IsDirty = true;
                }
            }
            get
            {
                return m_databaseUsernameVerified;
            }
        }

        /// <summary>
        /// Gets or sets the database encrypted password.
        /// </summary>
        /// <value>The database encrypted password.</value>
        public static string DatabaseEncryptedPassword
        {
            set
            {
                if (m_databaseEncryptedPassword != value)
                {
                    m_databaseEncryptedPassword = value;
                    IsDirty = true;
                }
            }
            get
            {
                return m_databaseEncryptedPassword;
            }
        }

        /// <summary>
        /// Gets or sets the database last transaction.
        /// </summary>
        /// <value>The database last transaction.</value>
        public static long DatabaseLastTransaction
        {
            set
            {
                if (m_databaseLastTransaction != value)
                {
                    m_databaseLastTransaction = value;
                    IsDirty = true;
                }
            }
            get
            {
                return m_databaseLastTransaction;
            }
        }
        #endregion

        #region --- Reminder Window ---

        /// <summary>
        /// Gets or sets the reminder window title column position.
        /// </summary>
        /// <value>The reminder window title column position.</value>
        public static int ReminderWindowTitleColumnPosition
        {
            set
            {
                if (m_reminderWindowTitleColumnPosition != value)
                {
                    m_reminderWindowTitleColumnPosition = value;
                    IsDirty = true;
                }
            }
            get
            {
                return m_reminderWindowTitleColumnPosition;
            }
        }
        /// <summary>
        /// Gets or sets the reminder window title column width.
        /// </summary>
        /// <value>The reminder window title column width.</value>
        public static int ReminderWindowTitleColumnWidth
        {
            set
            {
                if (m_reminderWindowTitleColumnWidth != value)
                {
                    m_reminderWindowTitleColumnWidth = value;
                    IsDirty = true;
                }
            }
            get
            {
                return m_reminderWindowTitleColumnWidth;
            }
        }

        /// <summary>
        /// Gets or sets the reminder window calendar column position.
        /// </summary>
        /// <value>The reminder window calendar column position.</value>
        public static int ReminderWindowCalendarColumnPosition
        {
            set
            {
                if (m_reminderWindowCalendarColumnPosition != value)
                {
                    m_reminderWindowCalendarColumnPosition = value;
                    IsDirty = true;
                }
            }
            get
            {
                return m_reminderWindowCalendarColumnPosition;
            }
        }
        /// <summary>
        /// Gets or sets the reminder window calendar column width.
        /// </summary>
        /// <value>The reminder window calendar column width.</value>
        public static int ReminderWindowCalendarColumnWidth
        {
            set
            {
                if (m_reminderWindowCalendarColumnWidth != value)
                {
                    m_reminderWindowCalendarColumnWidth = value;
                    IsDirty = true;
                }
            }
            get
            {
                return m_reminderWindowCalendarColumnWidth;
            }
        }

        /// <summary>
        /// Gets or sets the reminder window location column position.
        /// </summary>
        /// <value>The reminder window location column position.</value>
        public static int ReminderWindowLocationColumnPosition
        {
            set
            {
                if (m_reminderWindowLocationColumnPosition != value)
                {
                    m_reminderWindowLocationColumnPosition = value;
                    IsDirty = true;
                }
            }
            get
            {
                return m_reminderWindowLocationColumnPosition;
            }
        }
        /// <summary>
        /// Gets or sets the reminder window location column width.
        /// </summary>
        /// <value>The reminder window location column width.</value>
        public static int ReminderWindowLocationColumnWidth
        {
            set
            {
                if (m_reminderWindowLocationColumnWidth != value)
                {
                    m_reminderWindowLocationColumnWidth = value;
                    IsDirty = true;
                }
            }
            get
            {
                return m_reminderWindowLocationColumnWidth;
            }
        }

        /// <summary>
        /// Gets or sets the reminder window start time column position.
        /// </summary>
        /// <value>The reminder window start time column position.</value>
        public static int ReminderWindowStartTimeColumnPosition
        {
            set
            {
                if (m_reminderWindowStartTimeColumnPosition != value)
                {
                    m_reminderWindowStartTimeColumnPosition = value;
                    IsDirty = true;
                }
            }
            get
            {
                return m_reminderWindowStartTimeColumnPosition;
            }
        }

        /// <summary>
        /// Gets or sets the reminder window start time column width.
        /// </summary>
        /// <value>The reminder window start time column width.</value>
        public static int ReminderWindowStartTimeColumnWidth
        {
            set
            {
                if (m_reminderWindowStartTimeColumnWidth != value)
                {
                    m_reminderWindowStartTimeColumnWidth = value;
                    IsDirty = true;
                }
            }
            get
            {
                return m_reminderWindowStartTimeColumnWidth;
            }
        }


        /// <summary>
        /// Gets or sets the reminder window due in column position.
        /// </summary>
        /// <value>The reminder window due in column position.</value>
        public static int ReminderWindowDueInColumnPosition
        {
            set
            {
                if (m_reminderWindowDueInColumnPosition != value)
                {
                    m_reminderWindowDueInColumnPosition = value;
                    IsDirty = true;
                }
            }
            get
            {
                return m_reminderWindowDueInColumnPosition;
            }
        }
        /// <summary>
        /// Gets or sets the reminder window due in column width.
        /// </summary>
        /// <value>The reminder window due in column width.</value>
        public static int ReminderWindowDueInColumnWidth
        {
            set
            {
                if (m_reminderWindowDueInColumnWidth != value)
                {
                    m_reminderWindowDueInColumnWidth = value;
                    IsDirty = true;
                }
            }
            get
            {
                return m_reminderWindowDueInColumnWidth;
            }
        }


        #endregion


        #region --- Recent Reminder Window ---

        /// <summary>
        /// Gets or sets the recent reminders.
        /// </summary>
        /// <value>The recent reminders.</value>
        public static StringCollection RecentReminders
        {
            set
            {
                // A null value is ignored, keeping the getter non-null. The same reference is
                // stored, so later edits the caller makes to that collection are visible here.
                // Assigning marks IsDirty even when it is the same collection.
                if (value != null)
                {
                    m_recentReminders = value;
                    IsDirty = true;
                }
            }
            get
            {
                return m_recentReminders;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [recent reminders top most].
        /// </summary>
        /// <value><c>true</c> if [recent reminders top most]; otherwise, <c>false</c>.</value>
        public static bool RecentRemindersTopMost
        {
            set
            {
                if (m_recentReminderTopMost != value)
                {
                    m_recentReminderTopMost = value;
                    IsDirty = true;
                }
            }
            get
            {
                return m_recentReminderTopMost;
            }
        }
        #endregion

        #region --- Navigation Pane Settings
        /// <summary>
        /// Gets or sets the size of the navigation pane font.
        /// </summary>
        /// <value>The size of the navigation pane font.</value>
        public static int NavigationPaneFontSize
        {
            set
            {
                if (m_navigationPaneFontSize != value)
                {
                    m_navigationPaneFontSize = value;
                    IsDirty = true;
                }
            }
            get
            {
                return m_navigationPaneFontSize;
            }
        }
        #endregion


        #region --- Date Color Settings ---


        /// <summary>
        /// Gets or sets a value indicating whether [weekend date uses color flag].
        /// </summary>
        /// <value>
        /// 	<c>true</c> if [weekend date uses color flag]; otherwise, <c>false</c>.
        /// </value>
        public static bool WeekendDateUsesColorFlag
        {
            set
            {
                if (m_weekendDateUsesColorFlag != value)
                {
                    m_weekendDateUsesColorFlag = value;
                    IsDirty = true;
                }
            }
            get
            {
                return m_weekendDateUsesColorFlag;
            }
        }
        /// <summary>
        /// Gets or sets the weekend date uses color value.
        /// </summary>
        /// <value>The weekend date uses color value.</value>
        public static Color WeekendDateUsesColorValue
        {
            set
            {
                // The same Color equality rule applies here. A named colour and an equal ARGB
                // colour are treated as a change.
                if (m_weekendDateUsesColorValue != value)
                {
                    m_weekendDateUsesColorValue = value;
                    IsDirty = true;
                }
            }
            get
            {
                return m_weekendDateUsesColorValue;
            }
        }
        /// <summary>
        /// Gets or sets a value indicating whether [selected date uses color flag].
        /// </summary>
        /// <value>
        /// 	<c>true</c> if [selected date uses color flag]; otherwise, <c>false</c>.
        /// </value>
        public static bool SelectedDateUsesColorFlag
        {
            set
            {
                if (m_selectedDateUsesColorFlag != value)
                {
                    m_selectedDateUsesColorFlag = value;
                    IsDirty = true;
                }
            }
            get
            {
                return m_selectedDateUsesColorFlag;
            }
        }
        /// <summary>
        /// Gets or sets a value indicating whether [current date uses color flag].
        /// </summary>
        /// <value>
        /// 	<c>true</c> if [current date uses color flag]; otherwise, <c>false</c>.
        /// </value>
        public static bool CurrentDateUsesColorFlag
        {
            set
            {
                if (m_currentDateUsesColorFlag != value)
                {
                    m_currentDateUsesColorFlag = value;
                    IsDirty = true;
                }
            }
            get
            {
                return m_currentDateUsesColorFlag;
            }
        }
        /// <summary>
        /// Gets or sets the selected date uses color value.
        /// </summary>
        /// <value>The selected date uses color value.</value>
        public static Color SelectedDateUsesColorValue
        {
            set
            {
                if (m_selectedDateUsesColorValue != value)
                {
                    m_selectedDateUsesColorValue = value;
                    IsDirty = true;
                }
            }
            get
            {
                return m_selectedDateUsesColorValue;
            }
        }
        /// <summary>
        /// Gets or sets the current date uses color value.
        /// </summary>
        /// <value>The current date uses color value.</value>
        public static Color CurrentDateUsesColorValue
        {
            set
            {
                if (m_currentDateUsesColorValue != value)
                {
                    m_currentDateUsesColorValue = value;
                    IsDirty = true;
                }
            }
            get
            {
                return m_currentDateUsesColorValue;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [dates use advanced colors].
        /// </summary>
        /// <value>
        /// 	<c>true</c> if [dates use advanced colors]; otherwise, <c>false</c>.
        /// </value>
        public static bool DatesUseAdvancedColors
        {
            set
            {
                if (m_datesUseAdvancedColors != value)
                {
                    m_datesUseAdvancedColors = value;
                    IsDirty = true;
                }
            }
            get
            {
                return m_datesUseAdvancedColors;
            }
        }


        /// <summary>
        /// Gets or sets the sunday uses color value.
        /// </summary>
        /// <value>The sunday uses color value.</value>
        public static Color SundayUsesColorValue
        {
            set
            {
                if (m_sundayUsesColorValue != value)
                {
                    m_sundayUsesColorValue = value;
                    IsDirty = true;
                }
            }
            get
            {
                return m_sundayUsesColorValue;
            }
        }
        /// <summary>
        /// Gets or sets the monday uses color value.
        /// </summary>
        /// <value>The monday uses color value.</value>
        public static Color MondayUsesColorValue
        {
            set
            {
                if (m_mondayUsesColorValue != value)
                {
                    m_mondayUsesColorValue = value;
                    IsDirty = true;
                }
            }
            get
            {
                return m_mondayUsesColorValue;
            }
        }
        /// <summary>
        /// Gets or sets the tuesday uses color value.
        /// </summary>
        /// <value>The tuesday uses color value.</value>
        public static Color TuesdayUsesColorValue
        {
            set
            {
                if (m_tuesdayUsesColorValue != value)
                {
                    m_tuesdayUsesColorValue = value;
                    IsDirty = true;
                }
            }
            get
            {
                return m_tuesdayUsesColorValue;
            }
        }
        /// <summary>
        /// Gets or sets the wednesday uses color value.
        /// </summary>
        /// <value>The wednesday uses color value.</value>
        public static Color WednesdayUsesColorValue
        {
            set
            {
                if (m_wednesdayUsesColorValue != value)
                {
                    m_wednesdayUsesColorValue = value;
                    IsDirty = true;
                }
            }
            get
            {
                return m_wednesdayUsesColorValue;
            }
        }

        #endregion
        #endregion
        #endregion
        #endregion
    }
}
