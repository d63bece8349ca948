/*
 * Holds process-wide static settings for time scales, reminder popups, calendar views, import and
 * export, email, printing, reminder behaviour and reminder window geometry, each exposed as a
 * property over an m_ backing field of the partial ProgramSettings class. Every setter follows one
 * pattern: it compares the incoming value with the stored one, and only when they differ does it
 * store the value and set IsDirty to true. A caller can therefore assign unconditionally and still
 * mark the settings changed only on a real change. Nothing here clears IsDirty or checks ranges,
 * so any value of the declared type is accepted. Because everything is static, each setting has
 * one value shared by every caller of ProgramSettings.
 */
#region Using Statements

using System;

using System.Web;
using System.Security;
using System.Windows.Forms;

#endregion

namespace Pribedex.Applications.Selmezo
{
    public partial class ProgramSettings 
    {
        #region Time Settings

        /// <summary>
        /// The interval is held as text rather than a number, so assigning it does not parse or
        /// check it; any format the readers expect must already be in the string that is assigned.
        /// </summary>
        public static string DesktopTimeSlotIntervalWeekView
        {
            get { return m_desktopTimeSlotIntervalWeekView; }
            set
            {
                // In C#, string != compares contents ordinally, not references. A new string
                // instance with the same text is therefore no change, while "15" versus " 15", or
                // a change of letter case, is a change and marks the settings dirty.
                if (m_desktopTimeSlotIntervalWeekView != value)
                {
                    m_desktopTimeSlotIntervalWeekView = value;
                    // IsDirty is only ever raised here, never lowered. Writing a new value and
                    // then writing back the old one leaves it true after two effective writes,
                    // rather than returning to a clean state.
                    IsDirty = true;
                }
            }
        }

        /// <summary>
        /// This value is separate from the desktop week-view interval above, so changing one scale
        /// never counts as a change to the other.
        /// </summary>
        public static string TimeIntervalTimelineView
        {
            get { return m_timeIntervalTimelineView; }
            set
            {
                if (m_timeIntervalTimelineView != value)
                {
                    m_timeIntervalTimelineView = value;
                    IsDirty = true;
                }
            }
        }

        /// <summary>
        /// The label and the name below are two independent strings; neither setter touches the
        /// other, so a caller switching zones must assign both, and each assignment marks dirty on
        /// its own.
        /// </summary>
        public static string AdditionalTimeZoneLabel
        {
            get { return m_additionalTimeZoneLabel; }
            set
            {
                // null and "" are different values under this comparison, so replacing a null
                // label with an empty string marks the settings dirty even though both hold no
                // text.
                if (m_additionalTimeZoneLabel != value)
                {
                    m_additionalTimeZoneLabel = value;
                    IsDirty = true;
                }
            }
        }

        /// <summary>
        /// TimeSpan equality compares tick counts, so TimeSpan.FromMinutes(330) and new TimeSpan(5,
        /// 30, 0) are the same value and produce no dirty flag. Negative offsets such as -3 h are
        /// stored as given, because no range check is applied.
        /// </summary>
        public static TimeSpan AdditionalTimeZoneUTCOffset
        {
            get { return m_additionalTimeZoneUTCOffset; }
            set
            {
                // The operands are written in the reverse order from the other setters, but != is
                // symmetric for TimeSpan, so the result is identical.
                if (value != m_additionalTimeZoneUTCOffset)
                {
                    m_additionalTimeZoneUTCOffset = value;
                    IsDirty = true;
                }
            }
        }

        /// <summary>
        /// The enable flag is stored apart from the label, name and offset. Turning it off leaves
        /// those three values as they were, so turning it back on finds them unchanged.
        /// </summary>
        public static bool AdditionalTimeZoneFlag
        {
            get { return m_additionalTimeZoneFlag; }
            set
            {
                if (m_additionalTimeZoneFlag != value)
                {
                    m_additionalTimeZoneFlag = value;
                    IsDirty = true;
                }
            }
        }

        /// <summary>
        /// The name is compared ordinally like the label; "utc" and "UTC" count as different names
        /// and the write marks the settings dirty.
        /// </summary>
        public static string AdditionalTimeZoneName
        {
            get { return m_additionalTimeZoneName; }
            set
            {
                if (m_additionalTimeZoneName != value)
                {
                    m_additionalTimeZoneName = value;
                    IsDirty = true;
                }
            }
        }

        #endregion

        #region Windows Popups

        /// <summary>
        /// No bounds are applied: 0 or a negative count is stored and flags the settings dirty
        /// exactly like a positive one. Going from 5 to 5 is a no-op, while going from 5 to 0
        /// stores 0.
        /// </summary>
        public static int AppointmentCount
        {
            get { return m_appointmentCount; }
            set
            {
                if (m_appointmentCount != value)
                {
                    m_appointmentCount = value;
                    IsDirty = true;
                }
            }
        }

        /// <summary>
        /// The four column-visibility flags that follow are independent booleans. Setting one never
        /// changes another, so all four can be false at the same time and nothing here stops that.
        /// </summary>
        public static bool PopupReminderWindowColumnVisibleCalendar
        {
            get { return m_popupReminderColumnVisibleCalendar; }
            set
            {
                if (m_popupReminderColumnVisibleCalendar != value)
                {
                    m_popupReminderColumnVisibleCalendar = value;
                    IsDirty = true;
                }
            }
        }

        public static bool PopupReminderWindowColumnVisibleLocation
        {
            get { return m_popupReminderColumnVisibleLocation; }
            set
            {
                if (m_popupReminderColumnVisibleLocation != value)
                {
                    m_popupReminderColumnVisibleLocation = value;
                    IsDirty = true;
                }
            }
        }

        public static bool PopupReminderWindowColumnVisibleStartTime
        {
            get { return m_popupReminderColumnVisibleStartTime; }
            set
            {
                if (m_popupReminderColumnVisibleStartTime != value)
                {
                    m_popupReminderColumnVisibleStartTime = value;
                    IsDirty = true;
                }
            }
        }

        public static bool PopupReminderWindowColumnVisibleDueIn
        {
            get { return m_popupReminderColumnVisibleDueIn; }
            set
            {
                if (m_popupReminderColumnVisibleDueIn != value)
                {
                    m_popupReminderColumnVisibleDueIn = value;
                    IsDirty = true;
                }
            }
        }

        /// <summary>
        /// For this boolean, assigning true twice in a row marks the settings dirty only on the
        /// first write, and only if the stored value was false before it.
        /// </summary>
        public static bool PopupReminderWindowTopMost
        {
            get { return m_popupReminderWindowTopMost; }
            set
            {
                if (m_popupReminderWindowTopMost != value)
                {
                    m_popupReminderWindowTopMost = value;
                    IsDirty = true;
                }
            }
        }

        /// <summary>
        /// The opacity is kept as an int with no clamping. A value such as 150 or -5 is stored
        /// exactly, and this property does no conversion to a fractional opacity.
        /// </summary>
        public static int PopupReminderWindowOpacity
        {
            get { return m_popupReminderWindowOpacity; }
            set
            {
                if (m_popupReminderWindowOpacity != value)
                {
                    m_popupReminderWindowOpacity = value;
                    IsDirty = true;
                }
            }
        }
        #endregion

        #region Views

        #region Basic

        /// <summary>
        /// The week-number and day-of-year flags are separate, so both, either or neither may be on
        /// at once.
        /// </summary>
        public static bool ShowWeekNumbers
        {
            get { return m_showWeekNumbers; }
            set
            {
                if (m_showWeekNumbers != value)
                {
                    m_showWeekNumbers = value;
                    IsDirty = true;
                }
            }
        }

        public static bool ShowDayOfYearNumbers
        {
            get { return m_showDayOfYearNumbers; }
            set
            {
                if (m_showDayOfYearNumbers != value)
                {
                    m_showDayOfYearNumbers = value;
                    IsDirty = true;
                }
            }
        }

        /// <summary>
        /// ShowWeekHeader and DesktopShowWeekHeader below hold separate values. Editing one never
        /// alters the other, and each raises IsDirty on its own change.
        /// </summary>
        public static bool ShowWeekHeader
        {
            get { return m_showWeekHeader; }
            set
            {
                if (m_showWeekHeader != value)
                {
                    m_showWeekHeader = value;
                    IsDirty = true;
                }
            }
        }

        public static bool DesktopShowWeekHeader
        {
            get { return m_desktopShowWeekHeader; }
            set
            {
                if (m_desktopShowWeekHeader != value)
                {
                    m_desktopShowWeekHeader = value;
                    IsDirty = true;
                }
            }
        }
        #endregion

        #region Import/Export

        /// <summary>
        /// A change in either direction counts: clearing this flag from true to false marks the
        /// settings dirty just as setting it does.
        /// </summary>
        public static bool NewInstall
        {
            get { return m_newInstall; }
            set
            {
                if (m_newInstall != value)
                {
                    m_newInstall = value;
                    IsDirty = true;
                }
            }
        }

        /// <summary>
        /// The path is stored as given, with no check that the file exists and no normalisation, so
        /// "a.ics" and "./a.ics" are different values and switching between them marks the settings
        /// dirty.
        /// </summary>
        public static string ImportExportFilename
        {
            get { return m_importExportFilename; }
            set
            {
                if (m_importExportFilename != value)
                {
                    m_importExportFilename = value;
                    IsDirty = true;
                }
            }
        }

        /// <summary>
        /// The CSV, text and Excel file settings are three independent strings. Setting one never
        /// clears or updates the others, so each keeps its last path.
        /// </summary>
        public static string ImportExportCsvFile
        {
            get { return m_importExportCsvFile; }
            set
            {
                if (m_importExportCsvFile != value)
                {
                    m_importExportCsvFile = value;
                    IsDirty = true;
                }
            }
        }

        public static string ImportExportTxtFile
        {
            get { return m_importExportTxtFile; }
            set
            {
                if (m_importExportTxtFile != value)
                {
                    m_importExportTxtFile = value;
                    IsDirty = true;
                }
            }
        }

        /// <summary>
        /// Like the other import and export paths, a null assignment is accepted; it differs from
        /// any stored text and so marks the settings dirty.
        /// </summary>
        public static string ImportExportExcelFile
        {
            get { return m_importExportExcelFile; }
            set
            {
                if (m_importExportExcelFile != value)
                {
                    m_importExportExcelFile = value;
                    IsDirty = true;
                }
            }
        }

        /// <summary>
        /// The import options that follow are independent booleans, with no rule tying them
        /// together; for example, ImportUseDefaults can be true while ImportAppearance is also
        /// true.
        /// </summary>
        public static bool ImportExtendedData
        {
            get { return m_importExtendedData; }
            set
            {
                if (m_importExtendedData != value)
                {
                    m_importExtendedData = value;
                    IsDirty = true;
                }
            }
        }

        public static bool ImportOutlookReminders
        {
            get { return m_importOutlookReminders; }
            set
            {
                if (m_importOutlookReminders != value)
                {
                    m_importOutlookReminders = value;
                    IsDirty = true;
                }
            }
        }

        /// <summary>
        /// This flag is stored apart from the other import options, so changing it never resets
        /// ImportExtendedData, ImportOutlookReminders or ImportAppearance.
        /// </summary>
        public static bool ImportUseDefaults
        {
            get { return m_importUseDefaults; }
            set
            {
                if (m_importUseDefaults != value)
                {
                    m_importUseDefaults = value;
                    IsDirty = true;
                }
            }
        }

        public static bool ImportAppearance
        {
            get { return m_importAppearance; }
            set
            {
                if (m_importAppearance != value)
                {
                    m_importAppearance = value;
                    IsDirty = true;
                }
            }
        }

        /// <summary>
        /// The export flags are separate from the matching import flags: ExportExtendedData and
        /// ImportExtendedData can hold different values, and each marks dirty only when its own
        /// value changes.
        /// </summary>
        public static bool ExportExtendedData
        {
            get { return m_exportExtendedData; }
            set
            {
                if (m_exportExtendedData != value)
                {
                    m_exportExtendedData = value;
                    IsDirty = true;
                }
            }
        }

        public static bool ExportAppearance
        {
            get { return m_exportAppearance; }
            set
            {
                if (m_exportAppearance != value)
                {
                    m_exportAppearance = value;
                    IsDirty = true;
                }
            }
        }

        /// <summary>
        /// This export flag is a single boolean; true and false are its only two states, and
        /// flipping it in either direction marks the settings dirty.
        /// </summary>
        public static bool ExportSeparateDateTime
        {
            get { return m_exportSeparateDateTime; }
            set
            {
                if (m_exportSeparateDateTime != value)
                {
                    m_exportSeparateDateTime = value;
                    IsDirty = true;
                }
            }
        }
        #endregion

        #region Day View

        /// <summary>
        /// The day count is not limited, so 0 or a negative number is stored. For example, going
        /// from 7 to 7 is a no-op, while going from 7 to 5 stores 5 and sets IsDirty.
        /// </summary>
        public static int DayViewDayCount
        {
            get { return m_dayViewDayCount; }
            set
            {
                if (m_dayViewDayCount != value)
                {
                    m_dayViewDayCount = value;
                    IsDirty = true;
                }
            }
        }

        /// <summary>
        /// The desktop day count is separate from DayViewDayCount, so a desktop view and the main
        /// view may show different numbers of days.
        /// </summary>
        public static int DesktopDayViewDayCount
        {
            get { return m_desktopDayViewDayCount; }
            set
            {
                if (m_desktopDayViewDayCount != value)
                {
                    m_desktopDayViewDayCount = value;
                    IsDirty = true;
                }
            }
        }
        #endregion

        #region Week View

        /// <summary>
        /// WeekViewEntire and WeekViewShowDaysInColumns are independent, so all four combinations
        /// of the two flags can be stored.
        /// </summary>
        public static bool WeekViewEntire
        {
            get { return m_weekViewEntire; }
            set
            {
                if (m_weekViewEntire != value)
                {
                    m_weekViewEntire = value;
                    IsDirty = true;
                }
            }
        }

        public static bool WeekViewShowDaysInColumns
        {
            get { return m_weekViewShowDaysInColumns; }
            set
            {
                if (m_weekViewShowDaysInColumns != value)
                {
                    m_weekViewShowDaysInColumns = value;
                    IsDirty = true;
                }
            }
        }
        #endregion

        #region Month View

        public static bool MonthViewWholeMonth
        {
            get { return m_monthViewWholeMonth; }
            set
            {
                if (m_monthViewWholeMonth != value)
                {
                    m_monthViewWholeMonth = value;
                    IsDirty = true;
                }
            }
        }

        /// <summary>
        /// The week count takes any int with no link to MonthViewWholeMonth; setting a count does
        /// not change that flag, and setting the flag does not change the count.
        /// </summary>
        public static int MonthViewWeekCount
        {
            get { return m_monthViewWeekCount; }
            set
            {
                if (m_monthViewWeekCount != value)
                {
                    m_monthViewWeekCount = value;
                    IsDirty = true;
                }
            }
        }

        /// <summary>
        /// Compressing weekends is stored per view family; this flag and
        /// DesktopMonthViewCompressWeekends change independently.
        /// </summary>
        public static bool MonthViewCompressWeekends
        {
            get { return m_monthViewCompressWeekends; }
            set
            {
                if (m_monthViewCompressWeekends != value)
                {
                    m_monthViewCompressWeekends = value;
                    IsDirty = true;
                }
            }
        }

        public static bool MonthViewWordWrapEvents
        {
            get { return false; }
            set
            {
                if (m_monthViewWordWrapEvents != value)
                {
                    m_monthViewWordWrapEvents = value;
                    IsDirty = true;
                }
            }
        }

        public static bool MonthViewWordWrapTasks
        {
            get { return false; }
            set
            {
                if (m_monthViewWordWrapTasks != value)
                {
                    m_monthViewWordWrapTasks = value;
                    IsDirty = true;
                }
            }
        }

        public static bool MonthViewWordWrapNotes
        {
            get { return false; }
            set
            {
                if (m_monthViewWordWrapNotes != value)
                {
                    m_monthViewWordWrapNotes = value;
                    IsDirty = true;
                }
            }
        }

        public static MonthViewDetailLevel MonthViewDetailLevel
        {
            get { return MonthViewDetailLevel.MEDIUM; }
            set
            {
                if (m_monthViewDetailLevel != value)
                {
                    m_monthViewDetailLevel = value;
                    IsDirty = true;
                }
            }
        }

        #endregion

        #region Desktop Week View

        /// <summary>
        /// The desktop week-view pair mirrors WeekViewEntire and WeekViewShowDaysInColumns but uses
        /// its own fields, so each view type keeps separate choices.
        /// </summary>
        public static bool DesktopWeekViewEntire
        {
            get { return m_desktopWeekViewEntire; }
            set
            {
                if (m_desktopWeekViewEntire != value)
                {
                    m_desktopWeekViewEntire = value;
                    IsDirty = true;
                }
            }
        }

        public static bool DesktopWeekViewShowDaysInColumns
        {
            get { return m_desktopWeekViewShowDaysInColumns; }
            set
            {
                if (m_desktopWeekViewShowDaysInColumns != value)
                {
                    m_desktopWeekViewShowDaysInColumns = value;
                    IsDirty = true;
                }
            }
        }
        #endregion

        #region Desktop Month View

        /// <summary>
        /// The desktop month-view flags and counts that follow are stored apart from the main month
        /// view, with the same compare-then-mark rule.
        /// </summary>
        public static bool DesktopMonthViewWholeMonth
        {
            get { return m_desktopMonthViewWholeMonth; }
            set
            {
                if (m_desktopMonthViewWholeMonth != value)
                {
                    m_desktopMonthViewWholeMonth = value;
                    IsDirty = true;
                }
            }
        }

        /// <summary>
        /// There is no range check, so a week count of 0 or 100 is kept as assigned and marks the
        /// settings dirty if it differs.
        /// </summary>
        public static int DesktopMonthViewWeekCount
        {
            get { return m_desktopMonthViewWeekCount; }
            set
            {
                if (m_desktopMonthViewWeekCount != value)
                {
                    m_desktopMonthViewWeekCount = value;
                    IsDirty = true;
                }
            }
        }

        public static bool DesktopMonthViewCompressWeekends
        {
            get { return m_desktopMonthViewCompressWeekends; }
            set
            {
                if (m_desktopMonthViewCompressWeekends != value)
                {
                    m_desktopMonthViewCompressWeekends = value;
                    IsDirty = true;
                }
            }
        }

        public static bool DesktopMonthViewWordWrapEvents
        {
            get { return false; }
            set
            {
                if (m_desktopMonthViewWordWrapEvents != value)
                {
                    m_desktopMonthViewWordWrapEvents = value;
                    IsDirty = true;
                }
            }
        }

        public static bool DesktopMonthViewWordWrapTasks
        {
            get { return false; }
            set
            {
                if (m_desktopMonthViewWordWrapTasks != value)
                {
                    m_desktopMonthViewWordWrapTasks = value;
                    IsDirty = true;
                }
            }
        }

        public static bool DesktopMonthViewWordWrapNotes
        {
            get { return false; }
            set
            {
                if (m_desktopMonthViewWordWrapNotes != value)
                {
                    m_desktopMonthViewWordWrapNotes = value;
                    IsDirty = true;
                }
            }
        }

        /// <summary>
        /// Enum comparison is by underlying value, and there is no Enum.IsDefined check. A cast
        /// such as (MonthViewDetailLevel)99 is therefore stored and marks dirty like a named level.
        /// </summary>
        public static MonthViewDetailLevel DesktopMonthViewDetailLevel
        {
            get { return m_desktopMonthViewDetailLevel; }
            set
            {
                if (m_desktopMonthViewDetailLevel != value)
                {
                    m_desktopMonthViewDetailLevel = value;
                    IsDirty = true;
                }
            }
        }
        #endregion

        #region Year View

        /// <summary>
        /// The orientation is reduced to a single boolean, so exactly two orderings can be
        /// expressed here and no third state exists.
        /// </summary>
        public static bool YearViewOrientationIsAcrossThenDown
        {
            get { return m_yearViewOrientationIsAcrossThenDown; }
            set
            {
                if (m_yearViewOrientationIsAcrossThenDown != value)
                {
                    m_yearViewOrientationIsAcrossThenDown = value;
                    IsDirty = true;
                }
            }
        }

        /// <summary>
        /// The dimensions are held as unparsed text and kept verbatim; this setter compares the
        /// string only as a whole, so any change of spacing counts as a change.
        /// </summary>
        public static string YearViewDimensions
        {
            get { return m_yearViewDimensions; }
            set
            {
                if (m_yearViewDimensions != value)
                {
                    m_yearViewDimensions = value;
                    IsDirty = true;
                }
            }
        }

        /// <summary>
        /// The font size is an int with no minimum; 0 and negative sizes are accepted and stored.
        /// </summary>
        public static int YearViewFontSize
        {
            get { return m_yearViewFontSize; }
            set
            {
                if (m_yearViewFontSize != value)
                {
                    m_yearViewFontSize = value;
                    IsDirty = true;
                }
            }
        }
        #endregion

        #region Merging

        /// <summary>
        /// Each overlay and grouping flag in this section is a separate boolean for one view, and
        /// each has a desktop counterpart with its own field. Nothing here keeps grouping by date
        /// and grouping by calendar mutually exclusive, so both can be true.
        /// </summary>
        public static bool SingleOverlayInDayView
        {
            get { return m_singleOverlayInDayView; }
            set
            {
                if (m_singleOverlayInDayView != value)
                {
                    m_singleOverlayInDayView = value;
                    IsDirty = true;
                }
            }
        }

        public static bool DayViewGroupByDate
        {
            get { return m_dayViewGroupByDate; }
            set
            {
                if (m_dayViewGroupByDate != value)
                {
                    m_dayViewGroupByDate = value;
                    IsDirty = true;
                }
            }
        }

        /// <summary>
        /// This flag can be set to true while DayViewGroupByDate is also true; no setter here
        /// clears the other grouping flag.
        /// </summary>
        public static bool DayViewGroupByCalendar
        {
            get { return m_dayViewGroupByCalendar; }
            set
            {
                if (m_dayViewGroupByCalendar != value)
                {
                    m_dayViewGroupByCalendar = value;
                    IsDirty = true;
                }
            }
        }

        /// <summary>
        /// The desktop overlay flag for the day view changes only its own field, leaving
        /// SingleOverlayInDayView untouched.
        /// </summary>
        public static bool DesktopSingleOverlayInDayView
        {
            get { return m_desktopSingleOverlayInDayView; }
            set
            {
                if (m_desktopSingleOverlayInDayView != value)
                {
                    m_desktopSingleOverlayInDayView = value;
                    IsDirty = true;
                }
            }
        }

        public static bool DesktopDayViewGroupByDate
        {
            get { return m_desktopDayViewGroupByDate; }
            set
            {
                if (m_desktopDayViewGroupByDate != value)
                {
                    m_desktopDayViewGroupByDate = value;
                    IsDirty = true;
                }
            }
        }

        public static bool DesktopDayViewGroupByCalendar
        {
            get { return m_desktopDayViewGroupByCalendar; }
            set
            {
                if (m_desktopDayViewGroupByCalendar != value)
                {
                    m_desktopDayViewGroupByCalendar = value;
                    IsDirty = true;
                }
            }
        }

        /// <summary>
        /// The week-view overlay flag is separate from the day-view and month-view overlay flags,
        /// so a single overlay can be chosen per view.
        /// </summary>
        public static bool SingleOverlayInWeekView
        {
            get { return m_singleOverlayInWeekView; }
            set
            {
                if (m_singleOverlayInWeekView != value)
                {
                    m_singleOverlayInWeekView = value;
                    IsDirty = true;
                }
            }
        }

        public static bool WeekViewGroupByDate
        {
            get { return m_weekViewGroupByDate; }
            set
            {
                if (m_weekViewGroupByDate != value)
                {
                    m_weekViewGroupByDate = value;
                    IsDirty = true;
                }
            }
        }

        public static bool WeekViewGroupByCalendar
        {
            get { return m_weekViewGroupByCalendar; }
            set
            {
                if (m_weekViewGroupByCalendar != value)
                {
                    m_weekViewGroupByCalendar = value;
                    IsDirty = true;
                }
            }
        }

        public static bool DesktopSingleOverlayInWeekView
        {
            get { return m_desktopSingleOverlayInWeekView; }
            set
            {
                if (m_desktopSingleOverlayInWeekView != value)
                {
                    m_desktopSingleOverlayInWeekView = value;
                    IsDirty = true;
                }
            }
        }

        /// <summary>
        /// The desktop grouping flags for the week view are stored apart from WeekViewGroupByDate
        /// and WeekViewGroupByCalendar.
        /// </summary>
        public static bool DesktopWeekViewGroupByDate
        {
            get { return m_desktopWeekViewGroupByDate; }
            set
            {
                if (m_desktopWeekViewGroupByDate != value)
                {
                    m_desktopWeekViewGroupByDate = value;
                    IsDirty = true;
                }
            }
        }

        public static bool DesktopWeekViewGroupByCalendar
        {
            get { return m_desktopWeekViewGroupByCalendar; }
            set
            {
                if (m_desktopWeekViewGroupByCalendar != value)
                {
                    m_desktopWeekViewGroupByCalendar = value;
                    IsDirty = true;
                }
            }
        }

        public static bool SingleOverlayInMonthView
        {
            get { return m_singleOverlayInMonthView; }
            set
            {
                if (m_singleOverlayInMonthView != value)
                {
                    m_singleOverlayInMonthView = value;
                    IsDirty = true;
                }
            }
        }

        public static bool DesktopSingleOverlayInMonthView
        {
            get { return m_desktopSingleOverlayInMonthView; }
            set
            {
                if (m_desktopSingleOverlayInMonthView != value)
                {
                    m_desktopSingleOverlayInMonthView = value;
                    IsDirty = true;
                }
            }
        }

        /// <summary>
        /// The maximum number of calendars is an unbounded int; 0 and negative values are stored,
        /// and the main and desktop maximums are kept separately.
        /// </summary>
        public static int MonthViewMaxCalendars
        {
            get { return m_monthViewMaxCalendars; }
            set
            {
                if (m_monthViewMaxCalendars != value)
                {
                    m_monthViewMaxCalendars = value;
                    IsDirty = true;
                }
            }
        }

        public static int DesktopMonthViewMaxCalendars
        {
            get { return m_desktopMonthViewMaxCalendars; }
            set
            {
                if (m_desktopMonthViewMaxCalendars != value)
                {
                    m_desktopMonthViewMaxCalendars = value;
                    IsDirty = true;
                }
            }
        }

        /// <summary>
        /// This timeline overlay flag has no desktop counterpart among these properties, so one
        /// value serves it.
        /// </summary>
        public static bool SingleOverlayInTimelineView
        {
            get { return m_singleOverlayInTimelineView; }
            set
            {
                if (m_singleOverlayInTimelineView != value)
                {
                    m_singleOverlayInTimelineView = value;
                    IsDirty = true;
                }
            }
        }
        #endregion

        #region Details

        /// <summary>
        /// The description and time flags that follow form a grid of view (day or week) by surface
        /// (main or desktop), with one field for each cell. Changing one cell never changes
        /// another.
        /// </summary>
        public static bool DayViewShowDescription
        {
            get { return m_dayViewShowDescription; }
            set
            {
                if (m_dayViewShowDescription != value)
                {
                    m_dayViewShowDescription = value;
                    IsDirty = true;
                }
            }
        }

        public static bool WeekViewShowDescription
        {
            get { return m_weekViewShowDescription; }
            set
            {
                if (m_weekViewShowDescription != value)
                {
                    m_weekViewShowDescription = value;
                    IsDirty = true;
                }
            }
        }

        public static bool DesktopDayViewShowDescription
        {
            get { return m_desktopDayViewShowDescription; }
            set
            {
                if (m_desktopDayViewShowDescription != value)
                {
                    m_desktopDayViewShowDescription = value;
                    IsDirty = true;
                }
            }
        }

        public static bool DesktopWeekViewShowDescription
        {
            get { return m_desktopWeekViewShowDescription; }
            set
            {
                if (m_desktopWeekViewShowDescription != value)
                {
                    m_desktopWeekViewShowDescription = value;
                    IsDirty = true;
                }
            }
        }

        /// <summary>
        /// Showing times is independent of showing descriptions, so a view can have both, either or
        /// neither turned on.
        /// </summary>
        public static bool DayViewShowTimes
        {
            get { return m_dayViewShowTimes; }
            set
            {
                if (m_dayViewShowTimes != value)
                {
                    m_dayViewShowTimes = value;
                    IsDirty = true;
                }
            }
        }

        public static bool WeekViewShowTimes
        {
            get { return m_weekViewShowTimes; }
            set
            {
                if (m_weekViewShowTimes != value)
                {
                    m_weekViewShowTimes = value;
                    IsDirty = true;
                }
            }
        }

        public static bool DesktopDayViewShowTimes
        {
            get { return m_desktopDayViewShowTimes; }
            set
            {
                if (m_desktopDayViewShowTimes != value)
                {
                    m_desktopDayViewShowTimes = value;
                    IsDirty = true;
                }
            }
        }

        /// <summary>
        /// This is the last cell of the view-by-surface grid; like the others, it marks dirty only
        /// when the stored boolean actually flips.
        /// </summary>
        public static bool DesktopWeekViewShowTimes
        {
            get { return m_desktopWeekViewShowTimes; }
            set
            {
                if (m_desktopWeekViewShowTimes != value)
                {
                    m_desktopWeekViewShowTimes = value;
                    IsDirty = true;
                }
            }
        }
        #endregion
        #endregion


        #region Registration/Email


        /// <summary>
        /// The registration reminder is a plain boolean; turning it off and on again across two
        /// writes marks the settings dirty on both writes.
        /// </summary>
        public static bool RegistrationReminderEnabled
        {
            get { return m_registrationReminderEnabled; }
            set
            {
                if (m_registrationReminderEnabled != value)
                {
                    m_registrationReminderEnabled = value;
                    IsDirty = true;
                }
            }
        }

        public static bool PCWorldIndia
        {
            get { return m_PCWorldIndia; }
            set
            {
                if (m_PCWorldIndia != value)
                {
                    m_PCWorldIndia = value;
                    IsDirty = true;
                }
            }
        }

        /// <summary>
        /// Authentication and SSL are stored independently. Enabling SSL does not turn
        /// authentication on, and turning authentication off does not turn SSL off.
        /// </summary>
        public static bool EmailAuthenticationRequired
        {
            get { return m_emailAuthenticationRequired; }
            set
            {
                if (m_emailAuthenticationRequired != value)
                {
                    m_emailAuthenticationRequired = value;
                    IsDirty = true;
                }
            }
        }

        public static bool EmailUseSSL
        {
            get { return m_emailUseSSL; }
            set
            {
                if (m_emailUseSSL != value)
                {
                    m_emailUseSSL = value;
                    IsDirty = true;
                }
            }
        }
        #endregion

        #region Printing

        #region Printer

        /// <summary>
        /// PrintInColor and PrintOnlyFirstColumnInColor are separate fields, so the second is
        /// stored and marked dirty even while the first is false.
        /// </summary>
        public static bool PrintInColor
        {
            get { return m_printInColor; }
            set
            {
                if (m_printInColor != value)
                {
                    m_printInColor = value;
                    IsDirty = true;
                }
            }
        }

        public static bool PrintOnlyFirstColumnInColor
        {
            get { return m_printOnlyFirstColumnInColor; }
            set
            {
                if (m_printOnlyFirstColumnInColor != value)
                {
                    m_printOnlyFirstColumnInColor = value;
                    IsDirty = true;
                }
            }
        }

        /// <summary>
        /// Each margin is its own int with no check against the other margins or the paper size.
        /// For example, a left margin of 600 and a right margin of 600 are accepted alongside a
        /// PrintPaperWidth of 850.
        /// </summary>
        public static int PrintMarginLeft
        {
            get { return m_printMarginLeft; }
            set
            {
                if (m_printMarginLeft != value)
                {
                    m_printMarginLeft = value;
                    IsDirty = true;
                }
            }
        }

        public static int PrintMarginRight
        {
            get { return m_printMarginRight; }
            set
            {
                if (m_printMarginRight != value)
                {
                    m_printMarginRight = value;
                    IsDirty = true;
                }
            }
        }

        public static int PrintMarginTop
        {
            get { return m_printMarginTop; }
            set
            {
                if (m_printMarginTop != value)
                {
                    m_printMarginTop = value;
                    IsDirty = true;
                }
            }
        }

        /// <summary>
        /// Negative margins are accepted too, because none of the four margin setters applies a
        /// lower bound.
        /// </summary>
        public static int PrintMarginBottom
        {
            get { return m_printMarginBottom; }
            set
            {
                if (m_printMarginBottom != value)
                {
                    m_printMarginBottom = value;
                    IsDirty = true;
                }
            }
        }

        /// <summary>
        /// The paper name, width and height are independent. Assigning a new name does not update
        /// the width or height, so a caller changing paper should assign all three.
        /// </summary>
        public static string PrintPaperName
        {
            get { return m_printPaperName; }
            set
            {
                if (m_printPaperName != value)
                {
                    m_printPaperName = value;
                    IsDirty = true;
                }
            }
        }

        /// <summary>
        /// Width and height are plain ints with no link to PrintOrientationLandscape; switching
        /// orientation does not swap them.
        /// </summary>
        public static int PrintPaperWidth
        {
            get { return m_printPaperWidth; }
            set
            {
                if (m_printPaperWidth != value)
                {
                    m_printPaperWidth = value;
                    IsDirty = true;
                }
            }
        }

        public static int PrintPaperHeight
        {
            get { return m_printPaperHeight; }
            set
            {
                if (m_printPaperHeight != value)
                {
                    m_printPaperHeight = value;
                    IsDirty = true;
                }
            }
        }

        public static bool PrintOrientationLandscape
        {
            get { return m_printOrientationLandscape; }
            set
            {
                if (m_printOrientationLandscape != value)
                {
                    m_printOrientationLandscape = value;
                    IsDirty = true;
                }
            }
        }

        /// <summary>
        /// Printing symbols is a single on or off choice, stored apart from the colour settings.
        /// </summary>
        public static bool PrintSymbols
        {
            get { return m_printSymbols; }
            set
            {
                if (m_printSymbols != value)
                {
                    m_printSymbols = value;
                    IsDirty = true;
                }
            }
        }

        /// <summary>
        /// There is one font-size override per print layout (day, week, month, tri-fold). No value
        /// has special meaning in these setters, so 0 is compared and stored like any other size.
        /// </summary>
        public static int PrintDayFontSizeOverride
        {
            get { return m_printDayFontSizeOverride; }
            set
            {
                if (m_printDayFontSizeOverride != value)
                {
                    m_printDayFontSizeOverride = value;
                    IsDirty = true;
                }
            }
        }

        public static int PrintWeekFontSizeOverride
        {
            get { return m_printWeekFontSizeOverride; }
            set
            {
                if (m_printWeekFontSizeOverride != value)
                {
                    m_printWeekFontSizeOverride = value;
                    IsDirty = true;
                }
            }
        }

        public static int PrintMonthFontSizeOverride
        {
            get { return m_printMonthFontSizeOverride; }
            set
            {
                if (m_printMonthFontSizeOverride != value)
                {
                    m_printMonthFontSizeOverride = value;
                    IsDirty = true;
                }
            }
        }

        /// <summary>
        /// The tri-fold override is independent of the other three overrides, so setting it leaves
        /// the day, week and month sizes as they are.
        /// </summary>
        public static int PrintTriFoldFontSizeOverride
        {
            get { return m_printTriFoldFontSizeOverride; }
            set
            {
                if (m_printTriFoldFontSizeOverride != value)
                {
                    m_printTriFoldFontSizeOverride = value;
                    IsDirty = true;
                }
            }
        }
        #endregion

        #region Basic

        public static MonthViewDetailLevel PrintMonthDetailLevel
        {
            get { return MonthViewDetailLevel.MEDIUM; }
            set
            {
                if (m_printMonthDetailLevel != value)
                {
                    m_printMonthDetailLevel = value;
                    IsDirty = true;
                }
            }
        }

        /// <summary>
        /// Week printing reuses the MonthViewDetailLevel enum type for its level, and the value is
        /// held in its own field with ordinary enum comparison.
        /// </summary>
        public static MonthViewDetailLevel PrintWeekDetailLevel
        {
            get { return m_printWeekDetailLevel; }
            set
            {
                if (m_printWeekDetailLevel != value)
                {
                    m_printWeekDetailLevel = value;
                    IsDirty = true;
                }
            }
        }

        /// <summary>
        /// The month and week word-wrap flags for printing are separate from the on-screen
        /// month-view word-wrap properties above.
        /// </summary>
        public static bool PrintMonthWordWrap
        {
            get { return m_printMonthWordWrap; }
            set
            {
                if (m_printMonthWordWrap != value)
                {
                    m_printMonthWordWrap = value;
                    IsDirty = true;
                }
            }
        }

        public static bool PrintWeekWordWrap
        {
            get { return m_printWeekWordWrap; }
            set
            {
                if (m_printWeekWordWrap != value)
                {
                    m_printWeekWordWrap = value;
                    IsDirty = true;
                }
            }
        }

        /// <summary>
        /// The print time and description flags form a day and week pair for each kind, with the
        /// same grid rule as the on-screen detail flags: one field per combination.
        /// </summary>
        public static bool PrintDayTimes
        {
            get { return m_printDayTimes; }
            set
            {
                if (m_printDayTimes != value)
                {
                    m_printDayTimes = value;
                    IsDirty = true;
                }
            }
        }

        public static bool PrintDayDescriptions
        {
            get { return m_printDayDescriptions; }
            set
            {
                if (m_printDayDescriptions != value)
                {
                    m_printDayDescriptions = value;
                    IsDirty = true;
                }
            }
        }

        public static bool PrintWeekTimes
        {
            get { return m_printWeekTimes; }
            set
            {
                if (m_printWeekTimes != value)
                {
                    m_printWeekTimes = value;
                    IsDirty = true;
                }
            }
        }

        public static bool PrintWeekDescriptions
        {
            get { return m_printWeekDescriptions; }
            set
            {
                if (m_printWeekDescriptions != value)
                {
                    m_printWeekDescriptions = value;
                    IsDirty = true;
                }
            }
        }
        #endregion
        #endregion

        #region Design Changes

        /// <summary>
        /// The completion and reminder rules that follow are independent booleans. Nothing here
        /// makes, for example, AutoCompleteWhenPast imply DisableReminderWhenPast, so a caller
        /// wanting both must set both.
        /// </summary>
        public static bool AutoCompleteWhenDismissed
        {
            get { return m_autoCompleteWhenDismissed; }
            set
            {
                if (m_autoCompleteWhenDismissed != value)
                {
                    m_autoCompleteWhenDismissed = value;
                    IsDirty = true;
                }
            }
        }

        public static bool AutoCompleteWhenPast
        {
            get { return m_autoCompleteWhenPast; }
            set
            {
                if (m_autoCompleteWhenPast != value)
                {
                    m_autoCompleteWhenPast = value;
                    IsDirty = true;
                }
            }
        }

        public static bool DisableReminderWhenCompleted
        {
            get { return m_disableReminderWhenCompleted; }
            set
            {
                if (m_disableReminderWhenCompleted != value)
                {
                    m_disableReminderWhenCompleted = value;
                    IsDirty = true;
                }
            }
        }

        public static bool DisableReminderWhenPast
        {
            get { return m_disableReminderWhenPast; }
            set
            {
                if (m_disableReminderWhenPast != value)
                {
                    m_disableReminderWhenPast = value;
                    IsDirty = true;
                }
            }
        }

        /// <summary>
        /// The property name says Snooze while its field says Snoozed; both refer to the same
        /// single stored value.
        /// </summary>
        public static bool WarnWhenSnoozePastStartTime
        {
            get { return m_warnWhenSnoozedPastStartTime; }
            set
            {
                if (m_warnWhenSnoozedPastStartTime != value)
                {
                    m_warnWhenSnoozedPastStartTime = value;
                    IsDirty = true;
                }
            }
        }

        /// <summary>
        /// This reset flag changes only its own field and is not coupled to the disable flags above
        /// it.
        /// </summary>
        public static bool AlwaysResetReminder
        {
            get { return m_alwaysResetReminder; }
            set
            {
                if (m_alwaysResetReminder != value)
                {
                    m_alwaysResetReminder = value;
                    IsDirty = true;
                }
            }
        }

        /// <summary>
        /// Waking from sleep is stored as a boolean only; this setter does not act on it, it just
        /// records it and marks the settings dirty on a change.
        /// </summary>
        public static bool ReminderWakeFromSleep
        {
            get { return m_reminderWakeFromSleep; }
            set
            {
                if (m_reminderWakeFromSleep != value)
                {
                    m_reminderWakeFromSleep = value;
                    IsDirty = true;
                }
            }
        }
        #endregion

        #region Desktop Reminder Windows

        /// <summary>
        /// The reminder window sizes come as five heights and five widths, one pair for each
        /// content kind (default, video, picture, web page, details). Changing the height for one
        /// kind leaves the other kinds untouched.
        /// </summary>
        public static int ReminderWindowHeightDefault
        {
            get { return m_reminderWindowHeightDefault; }
            set
            {
                if (m_reminderWindowHeightDefault != value)
                {
                    m_reminderWindowHeightDefault = value;
                    IsDirty = true;
                }
            }
        }

        /// <summary>
        /// None of the size setters bounds its value, so a height of 0 or a negative height is
        /// stored and marks the settings dirty.
        /// </summary>
        public static int ReminderWindowHeightVideo
        {
            get { return m_reminderWindowHeightVideo; }
            set
            {
                if (m_reminderWindowHeightVideo != value)
                {
                    m_reminderWindowHeightVideo = value;
                    IsDirty = true;
                }
            }
        }

        public static int ReminderWindowHeightPicture
        {
            get { return m_reminderWindowHeightPicture; }
            set
            {
                if (m_reminderWindowHeightPicture != value)
                {
                    m_reminderWindowHeightPicture = value;
                    IsDirty = true;
                }
            }
        }

        public static int ReminderWindowHeightWebPage
        {
            get { return m_reminderWindowHeightWebPage; }
            set
            {
                if (m_reminderWindowHeightWebPage != value)
                {
                    m_reminderWindowHeightWebPage = value;
                    IsDirty = true;
                }
            }
        }

        public static int ReminderWindowHeightDetails
        {
            get { return m_reminderWindowHeightDetails; }
            set
            {
                if (m_reminderWindowHeightDetails != value)
                {
                    m_reminderWindowHeightDetails = value;
                    IsDirty = true;
                }
            }
        }

        /// <summary>
        /// The widths pair with the heights above by content kind. Each width is compared and
        /// stored on its own, so a caller resizing a window should assign its width and height
        /// separately.
        /// </summary>
        public static int ReminderWindowWidthDefault
        {
            get { return m_reminderWindowWidthDefault; }
            set
            {
                if (m_reminderWindowWidthDefault != value)
                {
                    m_reminderWindowWidthDefault = value;
                    IsDirty = true;
                }
            }
        }

        public static int ReminderWindowWidthVideo
        {
            get { return m_reminderWindowWidthVideo; }
            set
            {
                if (m_reminderWindowWidthVideo != value)
                {
                    m_reminderWindowWidthVideo = value;
                    IsDirty = true;
                }
            }
        }

        public static int ReminderWindowWidthPicture
        {
            get { return m_reminderWindowWidthPicture; }
            set
            {
                if (m_reminderWindowWidthPicture != value)
                {
                    m_reminderWindowWidthPicture = value;
                    IsDirty = true;
                }
            }
        }

        public static int ReminderWindowWidthWebPage
        {
            get { return m_reminderWindowWidthWebPage; }
            set
            {
                if (m_reminderWindowWidthWebPage != value)
                {
                    m_reminderWindowWidthWebPage = value;
                    IsDirty = true;
                }
            }
        }

        public static int ReminderWindowWidthDetails
        {
            get { return m_reminderWindowWidthDetails; }
            set
            {
                if (m_reminderWindowWidthDetails != value)
                {
                    m_reminderWindowWidthDetails = value;
                    IsDirty = true;
                }
            }
        }

        /// <summary>
        /// The position is held as separate top and left ints with no screen-bounds check; negative
        /// or very large coordinates are kept exactly as assigned.
        /// </summary>
        public static int ReminderWindowTop
        {
            get { return m_reminderWindowTop; }
            set
            {
                if (m_reminderWindowTop != value)
                {
                    m_reminderWindowTop = value;
                    IsDirty = true;
                }
            }
        }

        public static int ReminderWindowLeft
        {
            get { return m_reminderWindowLeft; }
            set
            {
                if (m_reminderWindowLeft != value)
                {
                    m_reminderWindowLeft = value;
                    IsDirty = true;
                }
            }
        }

        /// <summary>
        /// The docking setting is a free string compared ordinally, so "Right" and "right" are
        /// different stored values and switching between them marks the settings dirty.
        /// </summary>
        public static string ReminderWindowDocking
        {
            get { return m_reminderWindowDocking; }
            set
            {
                if (m_reminderWindowDocking != value)
                {
                    m_reminderWindowDocking = value;
                    IsDirty = true;
                }
            }
        }

        /// <summary>
        /// This combine flag is the last setting here, and it follows the same rule as every other:
        /// it is stored and IsDirty is raised only when the new boolean differs from the stored
        /// one.
        /// </summary>
        public static bool ReminderWindowCombine
        {
            get { return m_reminderWindowCombine; }
            set
            {
                if (m_reminderWindowCombine != value)
                {
                    m_reminderWindowCombine = value;
                    IsDirty = true;
                }
            }
        }
        #endregion
    }
}
