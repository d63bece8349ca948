/*
 * Holds the static state behind the program's settings: where the settings file and its backup
 * live, a two-second timer that runs Save, one static field per setting, and the element names
 * each setting is stored under. A few properties write their field and raise IsDirty only when the
 * value really changes. List and dictionary settings are written as a named element with one Item
 * child per entry, carrying Value (and Key) attributes. They are read back by walking from that
 * element to its matching end tag. The two file names are built from SettingsFolder when the class
 * is first used.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Xml;

namespace Pribedex.Applications.Selmezo
{
    /// <summary>
    /// The settings fields that the other pieces of this class read and write, the names of the
    /// settings in the settings file, and the helpers that read and write list settings.
    /// </summary>
    public partial class ProgramSettings
    {
        #region Settings file

        /// <summary>
        /// The settings file, in the user's application data folder.
        /// </summary>
        static string m_programSettingsFileName = Path.Combine(SettingsFolder, "ProgramSettings.xml");

        /// <summary>
        /// The copy of the last settings file that was read without error.
        /// </summary>
        static string m_programSettingsBackupFileName = Path.Combine(SettingsFolder, "ProgramSettings.xml.backup");

        /// <summary>
        /// Saves the settings a moment after the last change.
        /// </summary>
        static System.Windows.Forms.Timer m_saveTimer = CreateSaveTimer();

        /// <summary>
        /// Set through IsDirty by the setters below, and only when a value really changes; nothing
        /// in these lines clears it.
        /// </summary>
        static bool m_isDirty;

        /// <summary>
        /// Gets the folder that holds the settings file (created when missing).
        /// </summary>
        public static string SettingsFolder
        {
            get
            {
                // Built afresh on every read from the current user's roaming application data
                // folder plus two fixed subfolders, so each user account gets its own settings
                // folder.
                string folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Pribedex", "SelmeZo");
                // CreateDirectory does nothing when the folder exists and creates any missing
                // parents, so callers get a folder that exists. The two file-name fields are
                // initialised from this property, so the folder is made as soon as the class is
                // first used.
                Directory.CreateDirectory(folder);
                return folder;
            }
        }

        /// <summary>
        /// Points the settings at another file (a portable copy, or a test).
        /// </summary>
        public static void SetSettingsFile(string fileName)
        {
            // Only the two names change, and nothing is read or written here. The backup always
            // follows the chosen file, so settings.xml gives settings.xml.backup in the same
            // folder.
            m_programSettingsFileName = fileName;
            m_programSettingsBackupFileName = fileName + ".backup";
        }

        private static System.Windows.Forms.Timer CreateSaveTimer()
        {
            // A Windows Forms timer raises Tick through the message loop of the thread that
            // created it, so the saves it fires run one at a time on that thread.
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
            // Counted in milliseconds, so the save comes two seconds after the timer is started.
            timer.Interval = 2000;
            // The anonymous method captures the local timer, which is the same instance the field
            // ends up holding.
            timer.Tick += delegate
            {
                // Stopped before Save, so one start gives one save. An exception thrown by Save
                // leaves the timer off instead of retrying every two seconds.
                timer.Stop();
                timer.Enabled = false;
                Save();
            };
            return timer;
        }

        /// <summary>
        /// Reads the items of a list setting written by <see cref="SaveStringCollection"/>; the
        /// reader stands on the setting's element.
        /// </summary>
        static void LoadStringCollection(XmlTextReader reader, ref StringCollection collection)
        {
            // The reader must stand on the setting's start element. On any other node the caller's
            // collection is left untouched and keeps whatever default it had.
            if (reader.NodeType != XmlNodeType.Element)
            {
                return;
            }
            // Replaced before any item is read, so a stored empty list overrides a non-empty
            // default instead of adding to it.
            collection = new StringCollection();
            // An empty element such as <X/> has no end tag to wait for; reading on would run into
            // the next setting.
            if (reader.IsEmptyElement)
            {
                return;
            }
            // The start element's own end tag comes back at this same depth, which is how the loop
            // tells it apart from the end tags of its Item children.
            int depth = reader.Depth;
            // Stops on the matching end tag and leaves the reader there for the caller's next
            // Read; it also stops when the input runs out.
            while (reader.Read() && !(reader.NodeType == XmlNodeType.EndElement && reader.Depth == depth))
            {
                // Only Item elements count, at any depth inside the setting and in file order.
                // Duplicates are kept, and a missing Value attribute becomes an empty string, so
                // <Item/> adds "".
                if (reader.NodeType == XmlNodeType.Element && reader.Name == KEY_ITEM)
                {
                    collection.Add(reader.GetAttribute(KEY_VALUE) ?? "");
                }
            }
        }

        /// <summary>
        /// Writes a list setting as an element holding one item element per string.
        /// </summary>
        static void SaveStringCollection(XmlTextWriter writer, StringCollection collection, string key)
        {
            // The element is written even for a null collection, so LoadStringCollection later
            // finds an empty element and yields an empty list, not null.
            writer.WriteStartElement(key);
            if (collection != null)
            {
                foreach (string value in collection)
                {
                    writer.WriteStartElement(KEY_ITEM);
                    // A null string is written as an empty Value, so it reads back as "" and no
                    // null survives a save and load.
                    writer.WriteAttributeString(KEY_VALUE, value ?? "");
                    writer.WriteEndElement();
                }
            }
            writer.WriteEndElement();
        }

        /// <summary>
        /// Reads the pairs of a dictionary setting written by <see cref="SaveDictionaryCollection"/>;
        /// keys and values are read with their type converters.
        /// </summary>
        static void LoadDictionaryCollection<TKey, TValue>(XmlTextReader reader, ref Dictionary<TKey, TValue> dictionary)
        {
            // Same entry rule as the list reader: off an element, the caller's dictionary is kept
            // as it is.
            if (reader.NodeType != XmlNodeType.Element)
            {
                return;
            }
            // A new dictionary replaces the old one even when the element is empty, so stored
            // pairs never merge with a default.
            dictionary = new Dictionary<TKey, TValue>();
            if (reader.IsEmptyElement)
            {
                return;
            }
            // The converters come from TypeDescriptor, so any type with a converter works. For
            // Dictionary<string, string> both are string converters and the text passes through
            // unchanged.
            TypeConverter keyConverter = TypeDescriptor.GetConverter(typeof(TKey));
            TypeConverter valueConverter = TypeDescriptor.GetConverter(typeof(TValue));
            int depth = reader.Depth;
            // Walks to the matching end tag the same way as LoadStringCollection, so the reader is
            // left on the setting's end tag.
            while (reader.Read() && !(reader.NodeType == XmlNodeType.EndElement && reader.Depth == depth))
            {
                if (reader.NodeType == XmlNodeType.Element && reader.Name == KEY_ITEM)
                {
                    try
                    {
                        // Invariant culture on both sides, so a double 1.5 is read as 1.5 whatever
                        // the user's regional settings. A missing attribute is converted from an
                        // empty string instead of from null.
                        TKey key = (TKey)keyConverter.ConvertFromInvariantString(reader.GetAttribute(KEY_KEY) ?? "");
                        TValue value = (TValue)valueConverter.ConvertFromInvariantString(reader.GetAttribute(KEY_VALUE) ?? "");
                        // The indexer is used rather than Add, so a key that appears twice keeps
                        // its last value instead of throwing.
                        dictionary[key] = value;
                    }
                    catch (Exception)
                    {
                        // A pair that cannot be read is left out.
                    }
                }
            }
        }

        /// <summary>
        /// Writes a dictionary setting as an element holding one item element per pair.
        /// </summary>
        static void SaveDictionaryCollection<TKey, TValue>(XmlTextWriter writer, Dictionary<TKey, TValue> dictionary, string key)
        {
            // The same converters as the reader, so the text written here is the form
            // ConvertFromInvariantString expects on load.
            TypeConverter keyConverter = TypeDescriptor.GetConverter(typeof(TKey));
            TypeConverter valueConverter = TypeDescriptor.GetConverter(typeof(TValue));
            writer.WriteStartElement(key);
            // A null dictionary still gets its empty element, which reads back as an empty
            // dictionary rather than null.
            if (dictionary != null)
            {
                foreach (KeyValuePair<TKey, TValue> pair in dictionary)
                {
                    writer.WriteStartElement(KEY_ITEM);
                    // Entries are written in the dictionary's enumeration order; the reader keys
                    // them by value, so it does not depend on that order.
                    writer.WriteAttributeString(KEY_KEY, keyConverter.ConvertToInvariantString(pair.Key));
                    writer.WriteAttributeString(KEY_VALUE, valueConverter.ConvertToInvariantString(pair.Value));
                    writer.WriteEndElement();
                }
            }
            writer.WriteEndElement();
        }

        #endregion

        #region Fields

        /// <summary>
        /// The most-recently-used lists start as empty collections, not null, so they can be added
        /// to at once, and SaveStringCollection writes them as empty elements.
        /// </summary>
        static StringCollection m_MRU_Media = new StringCollection();
        static StringCollection m_MRU_Pictures = new StringCollection();
        static StringCollection m_MRU_Programs = new StringCollection();
        static StringCollection m_MRU_Sounds = new StringCollection();
        static StringCollection m_MRU_Thumbnails = new StringCollection();
        static StringCollection m_MRU_WebPages = new StringCollection();
        static bool m_PCWorldIndia;
        /// <summary>
        /// The additional time zone has an on/off flag, a label, a name and a fixed offset. The
        /// offset starts at TimeSpan.Zero and the strings start empty, not null.
        /// </summary>
        static bool m_additionalTimeZoneFlag;
        static string m_additionalTimeZoneLabel = "";
        static string m_additionalTimeZoneName = "";
        static TimeSpan m_additionalTimeZoneUTCOffset;
        static bool m_allowCustomEventAppearances;
        static bool m_alwaysResetReminder;
        static int m_appointmentCount;
        /// <summary>
        /// Auto backup keeps its interval and location as plain strings, empty until set; the flags
        /// start false and the clean-up age starts at 0.
        /// </summary>
        static bool m_autoBackupCleanFlag;
        static int m_autoBackupCleanOlder;
        static bool m_autoBackupFlag;
        static string m_autoBackupInterval = "";
        static string m_autoBackupLocation = "";
        static bool m_autoCompleteWhenDismissed;
        static bool m_autoCompleteWhenPast;
        static string m_businessPhoneNumber = "";
        /// <summary>
        /// No initialiser is given, so this and the other enum fields start at their enum's zero
        /// value.
        /// </summary>
        static CalendarItemViewType m_calendarItemViewType;
        static int m_calendarItemsTab;
        static bool m_checkForUpdates;
        /// <summary>
        /// Like the other list fields, the collapsed group names start as an empty collection.
        /// </summary>
        static StringCollection m_collapsedGroupNames = new StringCollection();
        static bool m_colorDateNumbersUsingEventAppearance;
        static bool m_colorDatesUsingEventAppearance;
        static CompletedEventAppearanceType m_completedEventAppearance;
        static bool m_contactListViewIsActive;
        static StringCollection m_contactListVisibleColumnNames = new StringCollection();
        /// <summary>
        /// Starts at 1, not 0, so a day view shows one day until a stored count replaces it.
        /// </summary>
        static int m_dayViewDayCount = 1;
        static bool m_dayViewGroupByCalendar;
        static bool m_dayViewGroupByDate;
        static bool m_dayViewIsActive;
        static bool m_dayViewIsActiveDesktop;
        static bool m_dayViewShowDescription;
        static bool m_dayViewShowTimes;
        static string m_defaultVoice = "";
        /// <summary>
        /// The desktop copies of the day, month and week view settings are held apart from the main
        /// window's, so the two places can differ. Both day counts start at 1 and both month week
        /// counts at 5.
        /// </summary>
        static int m_desktopDayViewDayCount = 1;
        static bool m_desktopDayViewGroupByCalendar;
        static bool m_desktopDayViewGroupByDate;
        static bool m_desktopDayViewShowDescription;
        static bool m_desktopDayViewShowTimes;
        static bool m_desktopMonthViewCompressWeekends;
        static MonthViewDetailLevel m_desktopMonthViewDetailLevel;
        static int m_desktopMonthViewMaxCalendars;
        static int m_desktopMonthViewWeekCount = 5;
        static bool m_desktopMonthViewWholeMonth;
        static bool m_desktopMonthViewWordWrapEvents;
        static bool m_desktopMonthViewWordWrapNotes;
        static bool m_desktopMonthViewWordWrapTasks;
        static bool m_desktopShowWeekHeader;
        static bool m_desktopSingleOverlayInDayView;
        static bool m_desktopSingleOverlayInMonthView;
        static bool m_desktopSingleOverlayInWeekView;
        static string m_desktopTimeSlotIntervalDayView = "";
        static string m_desktopTimeSlotIntervalWeekView = "";
        static bool m_desktopWeekViewEntire;
        static bool m_desktopWeekViewGroupByCalendar;
        static bool m_desktopWeekViewGroupByDate;
        static bool m_desktopWeekViewShowDaysInColumns;
        static bool m_desktopWeekViewShowDescription;
        static bool m_desktopWeekViewShowTimes;
        /// <summary>
        /// The details pane colours start as Color.Empty, which equals no real colour, not even
        /// black or Transparent, so an unset colour can be told apart from a chosen one.
        /// </summary>
        static Color m_detailsPaneBackgroundColor = Color.Empty;
        static Color m_detailsPaneBorderColor = Color.Empty;
        static Color m_detailsPaneLinkColor = Color.Empty;
        static Color m_detailsPaneTextColor = Color.Empty;
        static Color m_detailsPaneTitleColor = Color.Empty;
        static string m_dictionaryFile = "";
        static bool m_disableReminderWhenCompleted;
        static bool m_disableReminderWhenPast;
        static EmailAccountType m_emailAccountType;
        static string m_emailAddress = "";
        static bool m_emailAuthenticationRequired;
        /// <summary>
        /// The encrypted password fields are plain strings held as given; nothing in these lines
        /// turns them back into a password.
        /// </summary>
        static string m_emailEncryptedPassword = "";
        static bool m_emailExchangeDefaultLogin;
        static string m_emailExchangeDomain = "";
        static string m_emailExchangeEncryptedPassword = "";
        static string m_emailExchangeMailboxName = "";
        static string m_emailExchangeServerURL = "";
        static string m_emailExchangeUsername = "";
        static string m_emailName = "";
        static string m_emailServerName = "";
        /// <summary>
        /// Ports are uint, so they cannot be negative, and they start at 0.
        /// </summary>
        static uint m_emailServerPort;
        static bool m_emailTested;
        static bool m_emailUseSSL;
        static string m_emailUsername = "";
        static bool m_eventListViewIsActive;
        static StringCollection m_eventListVisibleColumnNames = new StringCollection();
        static bool m_exportAppearance;
        static int m_exportContactFormat;
        static bool m_exportExtendedData;
        static bool m_exportSeparateDateTime;
        static int m_exportWhichContacts;
        static int m_firstTimeSlotMinutes;
        /// <summary>
        /// Starts White. The month view filter skips only a black day colour, so this default is
        /// applied to Friday numbers when advanced date colours are on and the weekend flag is off.
        /// </summary>
        static Color m_fridayUsesColorValue = Color.White;
        static bool m_hideCompletedEvents;
        static bool m_hideCompletedTasks;
        static bool m_hideCustomTab;
        static string m_homePhoneNumber = "";
        static bool m_importAppearance;
        static string m_importExportCsvFile = "";
        static string m_importExportExcelFile = "";
        static string m_importExportFilename = "";
        static string m_importExportTxtFile = "";
        static bool m_importExtendedData;
        static bool m_importOutlookReminders;
        static bool m_importUseDefaults;
        static string m_language = "";
        static int m_lastTimeSlotMinutes;
        static bool m_listViewIsActive;
        static bool m_monthViewCompressWeekends;
        static MonthViewDetailLevel m_monthViewDetailLevel;
        static bool m_monthViewIsActive;
        static bool m_monthViewIsActiveDesktop;
        static int m_monthViewMaxCalendars;
        static int m_monthViewWeekCount = 5;
        static bool m_monthViewWholeMonth;
        static bool m_monthViewWordWrapEvents;
        static bool m_monthViewWordWrapNotes;
        static bool m_monthViewWordWrapTasks;
        static bool m_newInstall;
        static int m_nextAppearanceIndex;
        static int m_noteListRowHeight;
        static bool m_noteListViewIsActive;
        static StringCollection m_noteListVisibleColumnNames = new StringCollection();
        static int m_numberCustomFieldColumnsOnEventEditor;
        static int m_numberCustomFieldColumnsOnNoteEditor;
        static int m_numberCustomFieldColumnsOnTaskEditor;
        static bool m_popupReminderColumnVisibleCalendar;
        static bool m_popupReminderColumnVisibleDueIn;
        static bool m_popupReminderColumnVisibleLocation;
        static bool m_popupReminderColumnVisibleStartTime;
        static int m_popupReminderWindowOpacity;
        static bool m_popupReminderWindowTopMost;
        static string m_previousVersion = "";
        static bool m_printDayDescriptions;
        static int m_printDayFontSizeOverride;
        static bool m_printDayTimes;
        /// <summary>
        /// Print dates have no initialiser, so they start at DateTime.MinValue.
        /// </summary>
        static DateTime m_printEndDate;
        static bool m_printInColor;
        static int m_printMarginBottom;
        static int m_printMarginLeft;
        static int m_printMarginRight;
        static int m_printMarginTop;
        static MonthViewDetailLevel m_printMonthDetailLevel;
        static int m_printMonthFontSizeOverride;
        static bool m_printMonthHideOverflow;
        static bool m_printMonthShadeDatesInOtherMonths;
        static bool m_printMonthWordWrap;
        static bool m_printOnlyFirstColumnInColor;
        static bool m_printOrientationLandscape;
        static int m_printPaperHeight;
        static string m_printPaperName = "";
        static int m_printPaperWidth;
        /// <summary>
        /// The print ranges are stored as their text. The daily, monthly and weekly ones start on a
        /// named range; the others start empty.
        /// </summary>
        static string m_printRangeDaily = "Today";
        static string m_printRangeDetails = "";
        static string m_printRangeMemo = "";
        static string m_printRangeMonthly = "This calendar month";
        static string m_printRangeTimeline = "";
        static string m_printRangeTrifold = "";
        static string m_printRangeWeekly = "This week";
        static string m_printRangeYearly = "";
        static DateTime m_printStartDate;
        static bool m_printSymbols;
        static int m_printTriFoldFontSizeOverride;
        static bool m_printWeekDescriptions;
        static MonthViewDetailLevel m_printWeekDetailLevel;
        static int m_printWeekFontSizeOverride;
        static bool m_printWeekTimes;
        static bool m_printWeekWordWrap;
        static bool m_proxyAuthenticationFlag;
        static string m_proxyEncryptedPassword = "";
        static bool m_proxyFlag;
        static uint m_proxyPort;
        static string m_proxyServer = "";
        static string m_updateServerAddress = "http://localhost:8089/selmezo/versions.xml";
        static string m_proxyUsername = "";
        static bool m_proxyUsesIE;
        /// <summary>
        /// Starts as an empty collection like the other lists.
        /// </summary>
        static StringCollection m_recentSearchStrings = new StringCollection();
        static bool m_registrationReminderEnabled;
        static string m_reminderDateTimeFormat = "";
        static bool m_reminderWakeFromSleep;
        static bool m_reminderWindowCombine;
        static string m_reminderWindowDocking = "";
        static int m_reminderWindowHeightDefault;
        static int m_reminderWindowHeightDetails;
        static int m_reminderWindowHeightPicture;
        static int m_reminderWindowHeightVideo;
        static int m_reminderWindowHeightWebPage;
        static int m_reminderWindowLeft;
        static int m_reminderWindowTop;
        static int m_reminderWindowWidthDefault;
        static int m_reminderWindowWidthDetails;
        static int m_reminderWindowWidthPicture;
        static int m_reminderWindowWidthVideo;
        static int m_reminderWindowWidthWebPage;
        /// <summary>
        /// Saturday also starts White. While the weekend flag is on, the month view uses the
        /// weekend colour for Saturdays and Sundays instead.
        /// </summary>
        static Color m_saturdayUsesColorValue = Color.White;
        static bool m_selectedCalendarLock;
        static string m_selectedCalendarName = "";
        static bool m_shareCalendarGroupNames;
        static bool m_shareContactData;
        static bool m_shareEventCompletionStatus;
        static bool m_shareItemAppearances;
        static bool m_shareItemAttributes;
        static bool m_showDayOfYearNumbers;
        static bool m_showWeekHeader;
        static bool m_showWeekNumbers;
        static bool m_singleOverlayInDayView;
        static bool m_singleOverlayInMonthView;
        static bool m_singleOverlayInTimelineView;
        static bool m_singleOverlayInWeekView;
        static bool m_smsAccountActivated;
        static SMSAccountType m_smsAccountType;
        static string m_smsCarrierName = "";
        static string m_smsEncryptedPassword = "";
        static string m_smsGateway = "";
        static int m_smsMaxMsgChars;
        /// <summary>
        /// Unlike the list fields this starts null. SaveDictionaryCollection still writes an empty
        /// element for it, and LoadDictionaryCollection replaces it with a new dictionary whenever
        /// it stands on the setting's element.
        /// </summary>
        static Dictionary<string, string> m_smsOtherFields;
        static string m_smsOtherSendToTemplate = "";
        static string m_smsOtherSubjectTemplate = "";
        static string m_smsPhoneNumber = "";
        static bool m_smsTested;
        static string m_smsUsername = "";
        static bool m_syncContactDeletionsWithGoogle;
        static bool m_syncContactsWithGoogle;
        static GoogleContacts.SyncDirectionType m_syncContactsWithGoogleDirection;
        static bool m_taskListViewIsActive;
        static StringCollection m_taskListVisibleColumnNames = new StringCollection();
        static bool m_textEditorAutoCheckSpelling;
        static bool m_textEditorDefaultFontBold;
        static Color m_textEditorDefaultFontColor = Color.Empty;
        static bool m_textEditorDefaultFontItalic;
        static string m_textEditorDefaultFontName = "";
        static int m_textEditorDefaultFontSize;
        static bool m_textEditorDefaultFontUnderline;
        static string m_themeFile = "";
        static string m_themeFileDesktop = "";
        /// <summary>
        /// Thursday starts White, with the same effect in the month view as the Friday default.
        /// </summary>
        static Color m_thursdayUsesColorValue = Color.White;
        static string m_timeIntervalTimelineView = "";
        static string m_timeSlotIntervalDayView = "";
        static string m_timeSlotIntervalWeekView = "";
        static bool m_timelineViewIsActive;
        static bool m_ttsIsFemale;
        static string m_ttsLanguage = "";
        static StringCollection m_userNames = new StringCollection();
        static string m_version = "";
        /// <summary>
        /// The list and search views each keep a range text, starting at "All dates", plus start
        /// and end dates that begin at DateTime.MinValue.
        /// </summary>
        static DateTime m_viewEventListEndDate;
        static string m_viewEventListRange = "All dates";
        static DateTime m_viewEventListStartDate;
        static DateTime m_viewEventSearchEndDate;
        static string m_viewEventSearchRange = "All dates";
        static DateTime m_viewEventSearchStartDate;
        static string m_viewListType = "";
        static DateTime m_viewNoteListEndDate;
        static string m_viewNoteListRange = "All dates";
        static DateTime m_viewNoteListStartDate;
        static DateTime m_viewNoteSearchEndDate;
        static string m_viewNoteSearchRange = "All dates";
        static DateTime m_viewNoteSearchStartDate;
        static DateTime m_viewTaskListEndDate;
        static string m_viewTaskListRange = "All dates";
        static DateTime m_viewTaskListStartDate;
        static DateTime m_viewTaskSearchEndDate;
        static string m_viewTaskSearchRange = "All dates";
        static DateTime m_viewTaskSearchStartDate;
        static bool m_voiceReminderSpeakLettersOfAllCaps;
        static bool m_warnWhenSnoozedPastStartTime;
        static bool m_weekViewEntire;
        static bool m_weekViewGroupByCalendar;
        static bool m_weekViewGroupByDate;
        static bool m_weekViewIsActive;
        static bool m_weekViewIsActiveDesktop;
        static bool m_weekViewShowDaysInColumns;
        static bool m_weekViewShowDescription;
        static bool m_weekViewShowTimes;
        /// <summary>
        /// The window fields start at Point (0, 0), a 0x0 Size and FormWindowState.Normal, the
        /// enum's zero value.
        /// </summary>
        static Point m_windowLocation;
        static Size m_windowSize;
        static System.Windows.Forms.FormWindowState m_windowState;
        static bool m_wizardExecuted;
        /// <summary>
        /// The year view dimensions are kept as a string, empty until set.
        /// </summary>
        static string m_yearViewDimensions = "";
        static int m_yearViewFontSize;
        static bool m_yearViewIsActive;
        static bool m_yearViewOrientationIsAcrossThenDown;

        #endregion

        #region Settings read by the data layer

        /// <summary>
        /// Gets or sets how items are coloured in the calendar views (by calendar, category, ...).
        /// </summary>
        public static CalendarItemViewType CalendarItemViewType
        {
            get { return m_calendarItemViewType; }
            set
            {
                // Only a different value marks the settings dirty, so assigning the current value
                // again does not touch IsDirty.
                if (m_calendarItemViewType != value)
                {
                    // The field is written before IsDirty is raised, so anything that runs when
                    // IsDirty is set already sees the new value.
                    m_calendarItemViewType = value;
                    IsDirty = true;
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether date numbers take the colour of their events.
        /// </summary>
        public static bool ColorDateNumbersUsingEventAppearance
        {
            get { return m_colorDateNumbersUsingEventAppearance; }
            set
            {
                // Same change check as CalendarItemViewType; only a real flip between true and
                // false counts.
                if (m_colorDateNumbersUsingEventAppearance != value)
                {
                    m_colorDateNumbersUsingEventAppearance = value;
                    IsDirty = true;
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether dates take the colour of their events.
        /// </summary>
        public static bool ColorDatesUsingEventAppearance
        {
            get { return m_colorDatesUsingEventAppearance; }
            set
            {
                if (m_colorDatesUsingEventAppearance != value)
                {
                    m_colorDatesUsingEventAppearance = value;
                    IsDirty = true;
                }
            }
        }

        /// <summary>
        /// Gets or sets the colour of Thursdays.
        /// </summary>
        public static Color ThursdayUsesColorValue
        {
            get { return m_thursdayUsesColorValue; }
            set
            {
                // Color equality compares the name and known-colour state as well as the ARGB, so
                // Color.FromArgb(255, 255, 255) differs from Color.White and marks the settings
                // dirty.
                if (m_thursdayUsesColorValue != value)
                {
                    m_thursdayUsesColorValue = value;
                    IsDirty = true;
                }
            }
        }

        /// <summary>
        /// Gets or sets the colour of Fridays.
        /// </summary>
        public static Color FridayUsesColorValue
        {
            get { return m_fridayUsesColorValue; }
            set
            {
                // With that comparison, setting Color.FromArgb(255, 255, 255) over the White
                // default counts as a change even though the colour looks the same.
                if (m_fridayUsesColorValue != value)
                {
                    m_fridayUsesColorValue = value;
                    IsDirty = true;
                }
            }
        }

        /// <summary>
        /// Gets or sets the colour of Saturdays.
        /// </summary>
        public static Color SaturdayUsesColorValue
        {
            get { return m_saturdayUsesColorValue; }
            set
            {
                // The month view filter reads this as index 6 of its Sunday-first array.
                if (m_saturdayUsesColorValue != value)
                {
                    m_saturdayUsesColorValue = value;
                    IsDirty = true;
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether calendar group names are shared on the database server.
        /// </summary>
        public static bool ShareCalendarGroupNames
        {
            get { return m_shareCalendarGroupNames; }
            set
            {
                // The four sharing flags use the same check. They are only stored here, and code
                // that shares data reads them through these properties.
                if (m_shareCalendarGroupNames != value)
                {
                    m_shareCalendarGroupNames = value;
                    IsDirty = true;
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the completion of events is shared on the database server.
        /// </summary>
        public static bool ShareEventCompletionStatus
        {
            get { return m_shareEventCompletionStatus; }
            set
            {
                if (m_shareEventCompletionStatus != value)
                {
                    m_shareEventCompletionStatus = value;
                    IsDirty = true;
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether item appearances are shared on the database server.
        /// </summary>
        public static bool ShareItemAppearances
        {
            get { return m_shareItemAppearances; }
            set
            {
                if (m_shareItemAppearances != value)
                {
                    m_shareItemAppearances = value;
                    IsDirty = true;
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether categories, locations and priorities are shared on the database server.
        /// </summary>
        public static bool ShareItemAttributes
        {
            get { return m_shareItemAttributes; }
            set
            {
                if (m_shareItemAttributes != value)
                {
                    m_shareItemAttributes = value;
                    IsDirty = true;
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether contacts are synced with the outside contact service.
        /// </summary>
        public static bool SyncContactsWithGoogle
        {
            get { return m_syncContactsWithGoogle; }
            set
            {
                // Turning sync on and off only stores the flag and raises IsDirty; no sync is
                // started here.
                if (m_syncContactsWithGoogle != value)
                {
                    m_syncContactsWithGoogle = value;
                    IsDirty = true;
                }
            }
        }

        /// <summary>
        /// Gets or sets the direction of the contact sync.
        /// </summary>
        public static GoogleContacts.SyncDirectionType SyncContactsWithGoogleDirection
        {
            get { return m_syncContactsWithGoogleDirection; }
            set
            {
                // Compared on the enum value, so setting the current direction again leaves
                // IsDirty alone.
                if (m_syncContactsWithGoogleDirection != value)
                {
                    m_syncContactsWithGoogleDirection = value;
                    IsDirty = true;
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether deleting a contact deletes it at the contact service too.
        /// </summary>
        public static bool SyncContactDeletionsWithGoogle
        {
            get { return m_syncContactDeletionsWithGoogle; }
            set
            {
                // Same change check as the other sync settings.
                if (m_syncContactDeletionsWithGoogle != value)
                {
                    m_syncContactDeletionsWithGoogle = value;
                    IsDirty = true;
                }
            }
        }

        /// <summary>
        /// Gets the settings of the outside calendar services, one per service; a service not
        /// set up has <see cref="SyncMethod.NONE"/>.
        /// </summary>
        public static Dictionary<ExternalSync, ExternalSyncSettings> Sync
        {
            // Returns the live dictionary, so callers change entries in place, and such changes do
            // not raise IsDirty here.
            get { return m_sync; }
        }

        /// <summary>
        /// Starts with one entry, for ExternalSync.GOOGLE, holding a fresh ExternalSyncSettings.
        /// Reading any other key with the indexer throws KeyNotFoundException until it is added.
        /// </summary>
        static Dictionary<ExternalSync, ExternalSyncSettings> m_sync = new Dictionary<ExternalSync, ExternalSyncSettings>
        {
            { ExternalSync.GOOGLE, new ExternalSyncSettings() }
        };

        #endregion

        #region Names in the settings file

        /// <summary>
        /// Item, Key and Value are the child element and attribute names the list and dictionary
        /// helpers share. A file whose lists use other names reads back as empty lists, because the
        /// loaders skip every child but Item.
        /// </summary>
        const string KEY_ITEM = "Item";
        const string KEY_KEY = "Key";
        const string KEY_VALUE = "Value";
        /// <summary>
        /// The remaining constants are the element names settings are stored under. The file holds
        /// these exact strings, so changing a string leaves the value in files written earlier
        /// unmatched, while renaming only the constant changes nothing on disk.
        /// </summary>
        const string KEY_ADDITIONALTIMEZONEFLAG = "ADDITIONALTIMEZONEFLAG";
        const string KEY_ADDITIONALTIMEZONELABEL = "ADDITIONALTIMEZONELABEL";
        const string KEY_ADDITIONALTIMEZONENAME = "ADDITIONALTIMEZONENAME";
        const string KEY_ADDITIONALTIMEZONEUTCOFFSET = "ADDITIONALTIMEZONEUTCOFFSET";
        const string KEY_ALLOWCUSTOMEVENTAPPEARANCES = "ALLOWCUSTOMEVENTAPPEARANCES";
        const string KEY_ALWAYSRESETREMINDER = "ALWAYSRESETREMINDER";
        const string KEY_APPOINTMENTCOUNT = "APPOINTMENTCOUNT";
        const string KEY_AUTOBACKUPCLEANFLAG = "AUTOBACKUPCLEANFLAG";
        const string KEY_AUTOBACKUPCLEANOLDER = "AUTOBACKUPCLEANOLDER";
        const string KEY_AUTOBACKUPFLAG = "AUTOBACKUPFLAG";
        const string KEY_AUTOBACKUPINTERVAL = "AUTOBACKUPINTERVAL";
        const string KEY_AUTOBACKUPLOCATION = "AUTOBACKUPLOCATION";
        const string KEY_AUTOCOMPLETEWHENDISMISSED = "AUTOCOMPLETEWHENDISMISSED";
        const string KEY_AUTOCOMPLETEWHENPAST = "AUTOCOMPLETEWHENPAST";
        const string KEY_BUSINESSPHONENUMBER = "BUSINESSPHONENUMBER";
        const string KEY_CALENDARITEMSTAB = "CALENDARITEMSTAB";
        const string KEY_CALENDARITEMVIEWTYPE = "CALENDARITEMVIEWTYPE";
        const string KEY_CHECKFORUPDATES = "CHECKFORUPDATES";
        const string KEY_CHECKFORUPDATESMOSTRECENT = "CHECKFORUPDATESMOSTRECENT";
        const string KEY_CHECKFORUPDATESWHEN = "CHECKFORUPDATESWHEN";
        const string KEY_CLOCKHEIGHT = "CLOCKHEIGHT";
        const string KEY_CLOCKTYPE = "CLOCKTYPE";
        const string KEY_COLLAPSEDGROUPNAMES = "COLLAPSEDGROUPNAMES";
        const string KEY_COLOR_DATES_USING_EVENT_APPEARANCE = "COLOR_DATES_USING_EVENT_APPEARANCE";
        const string KEY_COLOR_DATE_NUMBERS_USING_EVENT_APPEARANCE = "COLOR_DATE_NUMBERS_USING_EVENT_APPEARANCE";
        const string KEY_COMPLETEDEVENTAPPEARANCE = "COMPLETEDEVENTAPPEARANCE";
        const string KEY_CONTACTLISTVIEWISACTIVE = "CONTACTLISTVIEWISACTIVE";
        const string KEY_CONTACTLISTVISIBLECOLUMNNAMES = "CONTACTLISTVISIBLECOLUMNNAMES";
        /// <summary>
        /// Some names put underscores between words and others run the words together; both are
        /// just fixed strings and must be matched exactly as written.
        /// </summary>
        const string KEY_CURRENT_DATE_USE_COLOR_FLAG = "CURRENT_DATE_USE_COLOR_FLAG";
        const string KEY_CURRENT_DATE_USE_COLOR_VALUE = "CURRENT_DATE_USE_COLOR_VALUE";
        const string KEY_DATA = "DATA";
        const string KEY_DATABASE_ENCRYPTED_PASSWORD = "DATABASE_ENCRYPTED_PASSWORD";
        const string KEY_DATABASE_LAST_TRANSACTION = "DATABASE_LAST_TRANSACTION";
        const string KEY_DATABASE_SERVER_NAME = "DATABASE_SERVER_NAME";
        const string KEY_DATABASE_SERVER_PORT = "DATABASE_SERVER_PORT";
        const string KEY_DATABASE_USERNAME = "DATABASE_USERNAME";
        const string KEY_DATABASE_USERNAME_VERIFIED = "DATABASE_USERNAME_VERIFIED";
        const string KEY_DATES_USE_ADVANCED_COLORS = "DATES_USE_ADVANCED_COLORS";
        const string KEY_DAYVIEWDAYCOUNT = "DAYVIEWDAYCOUNT";
        const string KEY_DAYVIEWGROUPBYCALENDAR = "DAYVIEWGROUPBYCALENDAR";
        const string KEY_DAYVIEWGROUPBYDATE = "DAYVIEWGROUPBYDATE";
        const string KEY_DAYVIEWISACTIVE = "DAYVIEWISACTIVE";
        const string KEY_DAYVIEWISACTIVEDESKTOP = "DAYVIEWISACTIVEDESKTOP";
        const string KEY_DAYVIEWSHOWDESCRIPTION = "DAYVIEWSHOWDESCRIPTION";
        const string KEY_DAYVIEWSHOWTIMES = "DAYVIEWSHOWTIMES";
        const string KEY_DEFAULTSNOOZETIME = "DEFAULTSNOOZETIME";
        const string KEY_DEFAULT_VOICE = "DEFAULT_VOICE";
        const string KEY_DESKTOPCALENDARENABLED = "DESKTOPCALENDARENABLED";
        const string KEY_DESKTOPCALENDAREVENTSWIDTH = "DESKTOPCALENDAREVENTSWIDTH";
        const string KEY_DESKTOPCALENDARHEIGHT = "DESKTOPCALENDARHEIGHT";
        const string KEY_DESKTOPCALENDARHIDECOMPLETEDUPCOMING = "DESKTOPCALENDARHIDECOMPLETEDUPCOMING";
        const string KEY_DESKTOPCALENDARLEFT = "DESKTOPCALENDARLEFT";
        const string KEY_DESKTOPCALENDARMAXIMIZED = "DESKTOPCALENDARMAXIMIZED";
        const string KEY_DESKTOPCALENDARMINILEFT = "DESKTOPCALENDARMINILEFT";
        const string KEY_DESKTOPCALENDARMINIMODE = "DESKTOPCALENDARMINIMODE";
        const string KEY_DESKTOPCALENDARMINITOP = "DESKTOPCALENDARMINITOP";
        const string KEY_DESKTOPCALENDARMULTIMONTHWIDTH = "DESKTOPCALENDARMULTIMONTHWIDTH";
        const string KEY_DESKTOPCALENDAROPACITY = "DESKTOPCALENDAROPACITY";
        const string KEY_DESKTOPCALENDARRECTS = "DESKTOPCALENDARRECTS";
        const string KEY_DESKTOPCALENDARTOP = "DESKTOPCALENDARTOP";
        const string KEY_DESKTOPCALENDARUPCOMINGEVENTDAYS = "DESKTOPCALENDARUPCOMINGEVENTDAYS";
        const string KEY_DESKTOPCALENDARWIDTH = "DESKTOPCALENDARWIDTH";
        const string KEY_DESKTOPDAYVIEWDAYCOUNT = "DESKTOPDAYVIEWDAYCOUNT";
        const string KEY_DESKTOPDAYVIEWGROUPBYCALENDAR = "DESKTOPDAYVIEWGROUPBYCALENDAR";
        const string KEY_DESKTOPDAYVIEWGROUPBYDATE = "DESKTOPDAYVIEWGROUPBYDATE";
        const string KEY_DESKTOPDAYVIEWSHOWDESCRIPTION = "DESKTOPDAYVIEWSHOWDESCRIPTION";
        const string KEY_DESKTOPDAYVIEWSHOWTIMES = "DESKTOPDAYVIEWSHOWTIMES";
        const string KEY_DESKTOPMONTHVIEWCOMPRESSWEEKENDS = "DESKTOPMONTHVIEWCOMPRESSWEEKENDS";
        const string KEY_DESKTOPMONTHVIEWDETAILLEVEL = "DESKTOPMONTHVIEWDETAILLEVEL";
        const string KEY_DESKTOPMONTHVIEWMAXCALENDARS = "DESKTOPMONTHVIEWMAXCALENDARS";
        const string KEY_DESKTOPMONTHVIEWSHOWFULLDATE = "DESKTOPMONTHVIEWSHOWFULLDATE";
        const string KEY_DESKTOPMONTHVIEWWEEKCOUNT = "DESKTOPMONTHVIEWWEEKCOUNT";
        const string KEY_DESKTOPMONTHVIEWWHOLEMONTH = "DESKTOPMONTHVIEWWHOLEMONTH";
        const string KEY_DESKTOPMONTHVIEWWORDWRAPEVENTS = "DESKTOPMONTHVIEWWORDWRAPEVENTS";
        const string KEY_DESKTOPMONTHVIEWWORDWRAPNOTES = "DESKTOPMONTHVIEWWORDWRAPNOTES";
        const string KEY_DESKTOPMONTHVIEWWORDWRAPTASKS = "DESKTOPMONTHVIEWWORDWRAPTASKS";
        const string KEY_DESKTOPSHOWWEEKHEADER = "DESKTOPSHOWWEEKHEADER";
        const string KEY_DESKTOPSINGLEOVERLAYINDAYVIEW = "DESKTOPSINGLEOVERLAYINDAYVIEW";
        const string KEY_DESKTOPSINGLEOVERLAYINMONTHVIEW = "DESKTOPSINGLEOVERLAYINMONTHVIEW";
        const string KEY_DESKTOPSINGLEOVERLAYINWEEKVIEW = "DESKTOPSINGLEOVERLAYINWEEKVIEW";
        const string KEY_DESKTOPTIMESLOTINTERVALDAYVIEW = "DESKTOPTIMESLOTINTERVALDAYVIEW";
        const string KEY_DESKTOPTIMESLOTINTERVALWEEKVIEW = "DESKTOPTIMESLOTINTERVALWEEKVIEW";
        const string KEY_DESKTOPWEEKVIEWENTIRE = "DESKTOPWEEKVIEWENTIRE";
        const string KEY_DESKTOPWEEKVIEWGROUPBYCALENDAR = "DESKTOPWEEKVIEWGROUPBYCALENDAR";
        const string KEY_DESKTOPWEEKVIEWGROUPBYDATE = "DESKTOPWEEKVIEWGROUPBYDATE";
        const string KEY_DESKTOPWEEKVIEWSHOWDAYSINCOLUMNS = "DESKTOPWEEKVIEWSHOWDAYSINCOLUMNS";
        const string KEY_DESKTOPWEEKVIEWSHOWDESCRIPTION = "DESKTOPWEEKVIEWSHOWDESCRIPTION";
        const string KEY_DESKTOPWEEKVIEWSHOWTIMES = "DESKTOPWEEKVIEWSHOWTIMES";
        const string KEY_DESKTOPWEEKVIEWWORKDAYS = "DESKTOPWEEKVIEWWORKDAYS";
        const string KEY_DETAILSPANEISFILTERED = "DETAILSPANEISFILTERED";
        const string KEY_DETAILSPANEMODE = "DETAILSPANEMODE";
        const string KEY_DETAILS_PANE_BACKGROUND_COLOR = "DETAILS_PANE_BACKGROUND_COLOR";
        const string KEY_DETAILS_PANE_BORDER_COLOR = "DETAILS_PANE_BORDER_COLOR";
        const string KEY_DETAILS_PANE_LINK_COLOR = "DETAILS_PANE_LINK_COLOR";
        const string KEY_DETAILS_PANE_TEXT_COLOR = "DETAILS_PANE_TEXT_COLOR";
        const string KEY_DETAILS_PANE_TITLE_COLOR = "DETAILS_PANE_TITLE_COLOR";
        const string KEY_DICTIONARY_FILE = "DICTIONARY_FILE";
        const string KEY_DIGITALCLOCKCOLOR = "DIGITALCLOCKCOLOR";
        const string KEY_DISABLECLOCK = "DISABLECLOCK";
        const string KEY_DISABLEREMINDERWHENCOMPLETED = "DISABLEREMINDERWHENCOMPLETED";
        const string KEY_DISABLEREMINDERWHENPAST = "DISABLEREMINDERWHENPAST";
        const string KEY_DISPLAYSPLASHSCREENATSTARTUP = "DISPLAYSPLASHSCREENATSTARTUP";
        const string KEY_EMAILACCOUNTTYPE = "EMAILACCOUNTTYPE";
        const string KEY_EMAILADDRESS = "EMAILADDRESS";
        const string KEY_EMAILAUTHENTICATIONREQUIRED = "EMAILAUTHENTICATIONREQUIRED";
        const string KEY_EMAILENCRYPTEDPASSWORD = "EMAILENCRYPTEDPASSWORD";
        const string KEY_EMAILEXCHANGEDEFAULTLOGIN = "EMAILEXCHANGEDEFAULTLOGIN";
        const string KEY_EMAILEXCHANGEDOMAIN = "EMAILEXCHANGEDOMAIN";
        const string KEY_EMAILEXCHANGEENCRYPTEDPASSWORD = "EMAILEXCHANGEENCRYPTEDPASSWORD";
        const string KEY_EMAILEXCHANGEMAILBOXNAME = "EMAILEXCHANGEMAILBOXNAME";
        const string KEY_EMAILEXCHANGESERVERURL = "EMAILEXCHANGESERVERURL";
        const string KEY_EMAILEXCHANGEUSERNAME = "EMAILEXCHANGEUSERNAME";
        const string KEY_EMAILNAME = "EMAILNAME";
        const string KEY_EMAILSERVERNAME = "EMAILSERVERNAME";
        const string KEY_EMAILSERVERPORT = "EMAILSERVERPORT";
        const string KEY_EMAILTESTED = "EMAILTESTED";
        const string KEY_EMAILUSERNAME = "EMAILUSERNAME";
        const string KEY_EMAILUSESSL = "EMAILUSESSL";
        const string KEY_ENABLEHIDEDESKTOPMESSAGE = "ENABLEHIDEDESKTOPMESSAGE";
        const string KEY_ENABLEHIDEMAINWINDOWMESSAGE = "ENABLEHIDEMAINWINDOWMESSAGE";
        const string KEY_ENABLESCALING = "ENABLESCALING";
        const string KEY_EVENTLISTVIEWISACTIVE = "EVENTLISTVIEWISACTIVE";
        const string KEY_EVENTLISTVISIBLECOLUMNNAMES = "EVENTLISTVISIBLECOLUMNNAMES";
        const string KEY_EXCLUDEEVENTSOLDER = "EXCLUDEEVENTSOLDER";
        const string KEY_EXPORTAPPEARANCE = "EXPORTAPPEARANCE";
        const string KEY_EXPORTEXTENDEDDATA = "EXPORTEXTENDEDDATA";
        const string KEY_EXPORTSEPARATEDATETIME = "EXPORTSEPARATEDATETIME";
        const string KEY_EXPORT_CONTACT_FORMAT = "EXPORT_CONTACT_FORMAT";
        const string KEY_EXPORT_WHICH_CONTACTS = "EXPORT_WHICH_CONTACTS";
        const string KEY_FILELINKVIEWTYPE = "FILELINKVIEWTYPE";
        const string KEY_FIRSTTIMESLOT = "FIRSTTIMESLOT";
        const string KEY_FIRSTVISIBLETIMESLOT = "FIRSTVISIBLETIMESLOT";
        const string KEY_FORMCONTACTHEIGHT = "FORMCONTACTHEIGHT";
        const string KEY_FORMCONTACTLEFT = "FORMCONTACTLEFT";
        const string KEY_FORMCONTACTMAXIMIZED = "FORMCONTACTMAXIMIZED";
        const string KEY_FORMCONTACTTOP = "FORMCONTACTTOP";
        const string KEY_FORMCONTACTWIDTH = "FORMCONTACTWIDTH";
        const string KEY_FORMEVENTHEIGHT = "FORMEVENTHEIGHT";
        const string KEY_FORMEVENTLEFT = "FORMEVENTLEFT";
        const string KEY_FORMEVENTMAXIMIZED = "FORMEVENTMAXIMIZED";
        const string KEY_FORMEVENTTOP = "FORMEVENTTOP";
        const string KEY_FORMEVENTWIDTH = "FORMEVENTWIDTH";
        const string KEY_FORMNOTEHEIGHT = "FORMNOTEHEIGHT";
        const string KEY_FORMNOTELEFT = "FORMNOTELEFT";
        const string KEY_FORMNOTEMAXIMIZED = "FORMNOTEMAXIMIZED";
        const string KEY_FORMNOTETOP = "FORMNOTETOP";
        const string KEY_FORMNOTEWIDTH = "FORMNOTEWIDTH";
        const string KEY_FORMSEARCHLEFT = "FORMSEARCHLEFT";
        const string KEY_FORMSEARCHTOP = "FORMSEARCHTOP";
        const string KEY_FORMTASKHEIGHT = "FORMTASKHEIGHT";
        const string KEY_FORMTASKLEFT = "FORMTASKLEFT";
        const string KEY_FORMTASKMAXIMIZED = "FORMTASKMAXIMIZED";
        const string KEY_FORMTASKTOP = "FORMTASKTOP";
        const string KEY_FORMTASKWIDTH = "FORMTASKWIDTH";
        /// <summary>
        /// Each weekday colour has its own name, from SUNDAY_USES_COLOR_VALUE to
        /// SATURDAY_USES_COLOR_VALUE, so each day's colour is stored under its own element.
        /// </summary>
        const string KEY_FRIDAY_USES_COLOR_VALUE = "FRIDAY_USES_COLOR_VALUE";
        const string KEY_HIDECOMPLETEDEVENTS = "HIDECOMPLETEDEVENTS";
        const string KEY_HIDECOMPLETEDTASKS = "HIDECOMPLETEDTASKS";
        const string KEY_HIDECUSTOMTAB = "HIDECUSTOMTAB";
        const string KEY_HIDENOTIFICATIONWHENMINIMIZED = "HIDENOTIFICATIONWHENMINIMIZED";
        const string KEY_HOMEPHONENUMBER = "HOMEPHONENUMBER";
        const string KEY_HOTKEY_DESKTOP_CALENDAR_FULL = "HOTKEY_DESKTOP_CALENDAR_FULL";
        const string KEY_HOTKEY_DESKTOP_CALENDAR_MINI = "HOTKEY_DESKTOP_CALENDAR_MINI";
        const string KEY_HOTKEY_DISMISS_ALL_REMINDERS = "HOTKEY_DISMISS_ALL_REMINDERS";
        const string KEY_HOTKEY_MAIN_WINDOW = "HOTKEY_MAIN_WINDOW";
        const string KEY_HOTKEY_NEW_CONTACT = "HOTKEY_NEW_CONTACT";
        const string KEY_HOTKEY_NEW_EVENT = "HOTKEY_NEW_EVENT";
        const string KEY_HOTKEY_SEARCH = "HOTKEY_SEARCH";
        const string KEY_IMPORTAPPEARANCE = "IMPORTAPPEARANCE";
        const string KEY_IMPORTEXCELOVERWRITE = "IMPORTEXCELOVERWRITE";
        const string KEY_IMPORTEXPORTCVSFILE = "IMPORTEXPORTCVSFILE";
        const string KEY_IMPORTEXPORTEXCELFILE = "IMPORTEXPORTEXCELFILE";
        const string KEY_IMPORTEXPORTFILENAME = "IMPORTEXPORTFILENAME";
        const string KEY_IMPORTEXPORTTXTFILE = "IMPORTEXPORTTXTFILE";
        const string KEY_IMPORTEXTENDEDDATA = "IMPORTEXTENDEDDATA";
        const string KEY_IMPORTOUTLOOKREMINDERS = "IMPORTOUTLOOKREMINDERS";
        const string KEY_IMPORTUSEDEFAULTS = "IMPORTUSEDEFAULTS";
        const string KEY_ITEMLINKVIEWTYPE = "ITEMLINKVIEWTYPE";
        const string KEY_LANGUAGE = "LANGUAGE";
        const string KEY_LASTTIMESLOT = "LASTTIMESLOT";
        const string KEY_LISTVIEWISACTIVE = "LISTVIEWISACTIVE";
        const string KEY_LITEVERSION = "LITEVERSION";
        const string KEY_MASTERCALENDARDEFAULTS = "MASTERCALENDARDEFAULTS";
        const string KEY_MINIMIZEONWINDOWSSTARTUP = "MINIMIZEONWINDOWSSTARTUP";
        const string KEY_MINIMIZETOTASKTRAY = "MINIMIZETOTASKTRAY";
        const string KEY_MONDAY_USES_COLOR_VALUE = "MONDAY_USES_COLOR_VALUE";
        const string KEY_MONTHVIEWCOMPRESSWEEKENDS = "MONTHVIEWCOMPRESSWEEKENDS";
        const string KEY_MONTHVIEWDETAILLEVEL = "MONTHVIEWDETAILLEVEL";
        const string KEY_MONTHVIEWISACTIVE = "MONTHVIEWISACTIVE";
        const string KEY_MONTHVIEWISACTIVEDESKTOP = "MONTHVIEWISACTIVEDESKTOP";
        const string KEY_MONTHVIEWMAXCALENDARS = "MONTHVIEWMAXCALENDARS";
        const string KEY_MONTHVIEWSHOWFULLDATE = "MONTHVIEWSHOWFULLDATE";
        const string KEY_MONTHVIEWWEEKCOUNT = "MONTHVIEWWEEKCOUNT";
        const string KEY_MONTHVIEWWHOLEMONTH = "MONTHVIEWWHOLEMONTH";
        const string KEY_MONTHVIEWWORDWRAPEVENTS = "MONTHVIEWWORDWRAPEVENTS";
        const string KEY_MONTHVIEWWORDWRAPNOTES = "MONTHVIEWWORDWRAPNOTES";
        const string KEY_MONTHVIEWWORDWRAPTASKS = "MONTHVIEWWORDWRAPTASKS";
        const string KEY_MRU_MEDIA = "MRU_MEDIA";
        const string KEY_MRU_PICTURES = "MRU_PICTURES";
        const string KEY_MRU_PROGRAMS = "MRU_PROGRAMS";
        const string KEY_MRU_SHAREDREMINDERUSERNAMES = "MRU_SHAREDREMINDERUSERNAMES";
        const string KEY_MRU_SOUNDS = "MRU_SOUNDS";
        const string KEY_MRU_THUMBNAILS = "MRU_THUMBNAILS";
        const string KEY_MRU_WEBPAGES = "MRU_WEBPAGES";
        const string KEY_NAVIGATION_PANE_FONT_SIZE = "NAVIGATION_PANE_FONT_SIZE";
        const string KEY_NEWINSTALL = "NEWINSTALL";
        const string KEY_NEXTAPPEARANCEINDEX = "NEXTAPPEARANCEINDEX";
        const string KEY_NOTELISTROWHEIGHT = "NOTELISTROWHEIGHT";
        const string KEY_NOTELISTVIEWISACTIVE = "NOTELISTVIEWISACTIVE";
        const string KEY_NOTELISTVISIBLECOLUMNNAMES = "NOTELISTVISIBLECOLUMNNAMES";
        const string KEY_NUMBER_CUSTOM_FIELD_COLS_EVENT_EDITOR = "NUMBER_CUSTOM_FIELD_COLS_EVENT_EDITOR";
        const string KEY_NUMBER_CUSTOM_FIELD_COLS_NOTE_EDITOR = "NUMBER_CUSTOM_FIELD_COLS_NOTE_EDITOR";
        const string KEY_NUMBER_CUSTOM_FIELD_COLS_TASK_EDITOR = "NUMBER_CUSTOM_FIELD_COLS_TASK_EDITOR";
        const string KEY_OCCURRENCENUMBERFORMAT = "OCCURRENCENUMBERFORMAT";
        const string KEY_PCWORLDINDIA = "PCWORLDINDIA";
        const string KEY_POPUPREMINDERCOLUMNVISIBLECALENDAR = "POPUPREMINDERCOLUMNVISIBLECALENDAR";
        const string KEY_POPUPREMINDERCOLUMNVISIBLEDUEIN = "POPUPREMINDERCOLUMNVISIBLEDUEIN";
        const string KEY_POPUPREMINDERCOLUMNVISIBLELOCATION = "POPUPREMINDERCOLUMNVISIBLELOCATION";
        const string KEY_POPUPREMINDERCOLUMNVISIBLESTARTTIME = "POPUPREMINDERCOLUMNVISIBLESTARTTIME";
        const string KEY_POPUPREMINDERWINDOWOPACITY = "POPUPREMINDERWINDOWOPACITY";
        const string KEY_POPUPREMINDERWINDOWTOPMOST = "POPUPREMINDERWINDOWTOPMOST";
        const string KEY_PREVIOUSVERSION = "PREVIOUSVERSION";
        const string KEY_PRINTDAYDESCRIPTIONS = "PRINTDAYDESCRIPTIONS";
        const string KEY_PRINTDAYFONTSIZEOVERRIDE = "PRINTDAYFONTSIZEOVERRIDE";
        const string KEY_PRINTDAYTIMES = "PRINTDAYTIMES";
        const string KEY_PRINTENDDATE = "PRINTENDDATE";
        const string KEY_PRINTINCOLOR = "PRINTINCOLOR";
        const string KEY_PRINTMARGINBOTTOM = "PRINTMARGINBOTTOM";
        const string KEY_PRINTMARGINLEFT = "PRINTMARGINLEFT";
        const string KEY_PRINTMARGINRIGHT = "PRINTMARGINRIGHT";
        const string KEY_PRINTMARGINTOP = "PRINTMARGINTOP";
        const string KEY_PRINTMONTHDETAILLEVEL = "PRINTMONTHDETAILLEVEL";
        const string KEY_PRINTMONTHFONTSIZEOVERRIDE = "PRINTMONTHFONTSIZEOVERRIDE";
        const string KEY_PRINTMONTHHIDEOVERFLOW = "PRINTMONTHHIDEOVERFLOW";
        const string KEY_PRINTMONTHSHADEDATESINOTHERMONTHS = "PRINTMONTHSHADEDATESINOTHERMONTHS";
        const string KEY_PRINTMONTHWORDWRAP = "PRINTMONTHWORDWRAP";
        const string KEY_PRINTONLYFIRSTCOLUMNINCOLOR = "PRINTONLYFIRSTCOLUMNINCOLOR";
        const string KEY_PRINTORIENTATIONLANDSCAPE = "PRINTORIENTATIONLANDSCAPE";
        const string KEY_PRINTPAPERHEIGHT = "PRINTPAPERHEIGHT";
        const string KEY_PRINTPAPERNAME = "PRINTPAPERNAME";
        const string KEY_PRINTPAPERWIDTH = "PRINTPAPERWIDTH";
        const string KEY_PRINTRANGEDAILY = "PRINTRANGEDAILY";
        const string KEY_PRINTRANGEDETAILS = "PRINTRANGEDETAILS";
        const string KEY_PRINTRANGEMEMO = "PRINTRANGEMEMO";
        const string KEY_PRINTRANGEMONTHLY = "PRINTRANGEMONTHLY";
        const string KEY_PRINTRANGETIMELINE = "PRINTRANGETIMELINE";
        const string KEY_PRINTRANGETRIFOLD = "PRINTRANGETRIFOLD";
        const string KEY_PRINTRANGEWEEKLY = "PRINTRANGEWEEKLY";
        const string KEY_PRINTRANGEYEARLY = "PRINTRANGEYEARLY";
        const string KEY_PRINTSTARTDATE = "PRINTSTARTDATE";
        const string KEY_PRINTTRIFOLDFONTSIZEOVERRIDE = "PRINTTRIFOLDFONTSIZEOVERRIDE";
        const string KEY_PRINTWEEKDESCRIPTIONS = "PRINTWEEKDESCRIPTIONS";
        const string KEY_PRINTWEEKDETAILLEVEL = "PRINTWEEKDETAILLEVEL";
        const string KEY_PRINTWEEKFONTSIZEOVERRIDE = "PRINTWEEKFONTSIZEOVERRIDE";
        const string KEY_PRINTWEEKTIMES = "PRINTWEEKTIMES";
        const string KEY_PRINTWEEKWORDWRAP = "PRINTWEEKWORDWRAP";
        const string KEY_PROMPTFORHELPDOWNLOAD = "PROMPTFORHELPDOWNLOAD";
        const string KEY_PROXYAUTHENTICATIONFLAG = "PROXYAUTHENTICATIONFLAG";
        const string KEY_PROXYENCRYPTEDPASSWORD = "PROXYENCRYPTEDPASSWORD";
        const string KEY_PROXYFLAG = "PROXYFLAG";
        const string KEY_PROXYPORT = "PROXYPORT";
        const string KEY_PROXYSERVER = "PROXYSERVER";
        const string KEY_UPDATESERVERADDRESS = "UPDATESERVERADDRESS";
        const string KEY_PROXYUSERNAME = "PROXYUSERNAME";
        const string KEY_PROXYUSESIE = "PROXYUSESIE";
        const string KEY_RECENTSEARCHSTRINGS = "RECENTSEARCHSTRINGS";
        const string KEY_RECENT_REMINDERS = "RECENT_REMINDERS";
        const string KEY_RECENT_REMINDERS_TOPMOST = "RECENT_REMINDERS_TOPMOST";
        const string KEY_REGISTRATIONREMINDERENABLED = "REGISTRATIONREMINDERENABLED";
        const string KEY_REMINDERDATETIMEFORMAT = "REMINDERDATETIMEFORMAT";
        const string KEY_REMINDERWAKEFROMSLEEP = "REMINDERWAKEFROMSLEEP";
        const string KEY_REMINDERWINDOWCALENDARCOLUMNPOSITION = "REMINDERWINDOWCALENDARCOLUMNPOSITION";
        const string KEY_REMINDERWINDOWCALENDARCOLUMNWIDTH = "REMINDERWINDOWCALENDARCOLUMNWIDTH";
        const string KEY_REMINDERWINDOWCOMBINE = "REMINDERWINDOWCOMBINE";
        const string KEY_REMINDERWINDOWDOCKING = "REMINDERWINDOWDOCKING";
        const string KEY_REMINDERWINDOWDUEINCOLUMNPOSITION = "REMINDERWINDOWDUEINCOLUMNPOSITION";
        const string KEY_REMINDERWINDOWDUEINCOLUMNWIDTH = "REMINDERWINDOWDUEINCOLUMNWIDTH";
        const string KEY_REMINDERWINDOWHEIGHTDEFAULT = "REMINDERWINDOWHEIGHTDEFAULT";
        const string KEY_REMINDERWINDOWHEIGHTDETAILS = "REMINDERWINDOWHEIGHTDETAILS";
        const string KEY_REMINDERWINDOWHEIGHTPICTURE = "REMINDERWINDOWHEIGHTPICTURE";
        const string KEY_REMINDERWINDOWHEIGHTVIDEO = "REMINDERWINDOWHEIGHTVIDEO";
        const string KEY_REMINDERWINDOWHEIGHTWEBPAGE = "REMINDERWINDOWHEIGHTWEBPAGE";
        const string KEY_REMINDERWINDOWLEFT = "REMINDERWINDOWLEFT";
        const string KEY_REMINDERWINDOWLOCATIONCOLUMNPOSITION = "REMINDERWINDOWLOCATIONCOLUMNPOSITION";
        const string KEY_REMINDERWINDOWLOCATIONCOLUMNWIDTH = "REMINDERWINDOWLOCATIONCOLUMNWIDTH";
        const string KEY_REMINDERWINDOWSTARTTIMECOLUMNPOSITION = "REMINDERWINDOWSTARTTIMECOLUMNPOSITION";
        const string KEY_REMINDERWINDOWSTARTTIMECOLUMNWIDTH = "REMINDERWINDOWSTARTTIMECOLUMNWIDTH";
        const string KEY_REMINDERWINDOWTITLECOLUMNPOSITION = "REMINDERWINDOWTITLECOLUMNPOSITION";
        const string KEY_REMINDERWINDOWTITLECOLUMNWIDTH = "REMINDERWINDOWTITLECOLUMNWIDTH";
        const string KEY_REMINDERWINDOWTOP = "REMINDERWINDOWTOP";
        const string KEY_REMINDERWINDOWWIDTHDEFAULT = "REMINDERWINDOWWIDTHDEFAULT";
        const string KEY_REMINDERWINDOWWIDTHDETAILS = "REMINDERWINDOWWIDTHDETAILS";
        const string KEY_REMINDERWINDOWWIDTHPICTURE = "REMINDERWINDOWWIDTHPICTURE";
        const string KEY_REMINDERWINDOWWIDTHVIDEO = "REMINDERWINDOWWIDTHVIDEO";
        const string KEY_REMINDERWINDOWWIDTHWEBPAGE = "REMINDERWINDOWWIDTHWEBPAGE";
        const string KEY_SATURDAY_USES_COLOR_VALUE = "SATURDAY_USES_COLOR_VALUE";
        const string KEY_SAVEDATALOCATION = "SAVEDATALOCATION";
        const string KEY_SELECTEDCALENDARLOCK = "SELECTEDCALENDARLOCK";
        const string KEY_SELECTEDCALENDARNAME = "SELECTEDCALENDARNAME";
        const string KEY_SELECTED_DATE_USE_COLOR_FLAG = "SELECTED_DATE_USE_COLOR_FLAG";
        const string KEY_SELECTED_DATE_USE_COLOR_VALUE = "SELECTED_DATE_USE_COLOR_VALUE";
        const string KEY_SHARECALENDARGROUPNAMES = "SHARECALENDARGROUPNAMES";
        const string KEY_SHARECONTACTDATA = "SHARECONTACTDATA";
        const string KEY_SHAREEVENTCOMPLETIONSTATUS = "SHAREEVENTCOMPLETIONSTATUS";
        const string KEY_SHAREITEMAPPEARANCES = "SHAREITEMAPPEARANCES";
        const string KEY_SHAREITEMATTRIBUTES = "SHAREITEMATTRIBUTES";
        const string KEY_SHOWAPPLYDEFAULTSPROMPT = "SHOWAPPLYDEFAULTSPROMPT";
        const string KEY_SHOWCALENDATVIEWTOOLTIPS = "SHOWCALENDATVIEWTOOLTIPS";
        const string KEY_SHOWDAYOFYEARNUMBERS = "SHOWDAYOFYEARNUMBERS";
        const string KEY_SHOWDELETIONPROMPT = "SHOWDELETIONPROMPT";
        const string KEY_SHOWDESCRIPTIONSINTOOLTIPS = "SHOWDESCRIPTIONSINTOOLTIPS";
        const string KEY_SHOWDESKTOPCALENDARSTATUSBAR = "SHOWDESKTOPCALENDARSTATUSBAR";
        const string KEY_SHOWNOTESINCALENDAR = "SHOWNOTESINCALENDAR";
        const string KEY_SHOWONTASKBARWHENMINIMIZED = "SHOWONTASKBARWHENMINIMIZED";
        const string KEY_SHOWTASKSINCALENDAR = "SHOWTASKSINCALENDAR";
        const string KEY_SHOWWEEKHEADER = "SHOWWEEKHEADER";
        const string KEY_SHOWWEEKNUMBERS = "SHOWWEEKNUMBERS";
        const string KEY_SINGLEOVERLAYINDAYVIEW = "SINGLEOVERLAYINDAYVIEW";
        const string KEY_SINGLEOVERLAYINMONTHVIEW = "SINGLEOVERLAYINMONTHVIEW";
        const string KEY_SINGLEOVERLAYINTIMELINEVIEW = "SINGLEOVERLAYINTIMELINEVIEW";
        const string KEY_SINGLEOVERLAYINWEEKVIEW = "SINGLEOVERLAYINWEEKVIEW";
        const string KEY_SITELICENSEFILE = "SITELICENSEFILE";
        const string KEY_SMSACCOUNTACTIVATED = "SMSACCOUNTACTIVATED";
        const string KEY_SMSACCOUNTTYPE = "SMSACCOUNTTYPE";
        const string KEY_SMSCARRIERNAME = "SMSCARRIERNAME";
        const string KEY_SMSCARRIERTESTED = "SMSCARRIERTESTED";
        const string KEY_SMSGATEWAY = "SMSGATEWAY";
        const string KEY_SMSMAXMSGCHARS = "SMSMAXMSGCHARS";
        const string KEY_SMSOTHERFIELDS = "SMSOTHERFIELDS";
        const string KEY_SMSOTHERSENDTOTEMPLATE = "SMSOTHERSENDTOTEMPLATE";
        const string KEY_SMSOTHERSUBJECTTEMPLATE = "SMSOTHERSUBJECTTEMPLATE";
        const string KEY_SMSPASSWORDENCRYPTED = "SMSPASSWORDENCRYPTED";
        const string KEY_SMSPHONENUMBER = "SMSPHONENUMBER";
        const string KEY_SMSUSERNAME = "SMSUSERNAME";
        const string KEY_SUNDAY_USES_COLOR_VALUE = "SUNDAY_USES_COLOR_VALUE";
        const string KEY_SYNC_CONTACTS_WITH_GOOGLE = "SYNC_CONTACTS_WITH_GOOGLE";
        const string KEY_SYNC_CONTACTS_WITH_GOOGLE_DIRECTION = "SYNC_CONTACTS_WITH_GOOGLE_DIRECTION";
        const string KEY_SYNC_CONTACT_DELETIONS_WITH_GOOGLE = "SYNC_CONTACT_DELETIONS_WITH_GOOGLE";
        const string KEY_TASKLISTVIEWISACTIVE = "TASKLISTVIEWISACTIVE";
        const string KEY_TASKLISTVISIBLECOLUMNNAMES = "TASKLISTVISIBLECOLUMNNAMES";
        const string KEY_TASKTRAYPOPUPENABLED = "TASKTRAYPOPUPENABLED";
        const string KEY_TASKTRAYPOPUPSHOWFULLDATE = "TASKTRAYPOPUPSHOWFULLDATE";
        const string KEY_TASKTRAYPOPUPSHOWPASTITEMS = "TASKTRAYPOPUPSHOWPASTITEMS";
        const string KEY_TEXTEDITOR_AUTO_CHECK_SPELLING = "TEXTEDITOR_AUTO_CHECK_SPELLING";
        const string KEY_TEXTEDITOR_DEFAULT_FONT_BOLD = "TEXTEDITOR_DEFAULT_FONT_BOLD";
        const string KEY_TEXTEDITOR_DEFAULT_FONT_COLOR = "TEXTEDITOR_DEFAULT_FONT_COLOR";
        const string KEY_TEXTEDITOR_DEFAULT_FONT_ITALIC = "TEXTEDITOR_DEFAULT_FONT_ITALIC";
        const string KEY_TEXTEDITOR_DEFAULT_FONT_NAME = "TEXTEDITOR_DEFAULT_FONT_NAME";
        const string KEY_TEXTEDITOR_DEFAULT_FONT_SIZE = "TEXTEDITOR_DEFAULT_FONT_SIZE";
        const string KEY_TEXTEDITOR_DEFAULT_FONT_UNDERLINE = "TEXTEDITOR_DEFAULT_FONT_UNDERLINE";
        const string KEY_THEMEFILE = "THEMEFILE";
        const string KEY_THEMEFILEDESKTOP = "THEMEFILEDESKTOP";
        const string KEY_THURSDAY_USES_COLOR_VALUE = "THURSDAY_USES_COLOR_VALUE";
        const string KEY_TIMEINTERVALTIMELINEVIEW = "TIMEINTERVALTIMELINEVIEW";
        const string KEY_TIMELINEVIEWISACTIVE = "TIMELINEVIEWISACTIVE";
        const string KEY_TIMESLOTINTERVALDAYVIEW = "TIMESLOTINTERVALDAYVIEW";
        const string KEY_TIMESLOTINTERVALWEEKVIEW = "TIMESLOTINTERVALWEEKVIEW";
        const string KEY_TOOLTIPSIZE = "TOOLTIPSIZE";
        const string KEY_TRANSFERDATALOCATION = "TRANSFERDATALOCATION";
        const string KEY_TTSISFEMALE = "TTSISFEMALE";
        const string KEY_TTSLANGUAGE = "TTSLANGUAGE";
        const string KEY_TUESDAY_USES_COLOR_VALUE = "TUESDAY_USES_COLOR_VALUE";
        const string KEY_USERNAMES = "USERNAMES";
        const string KEY_VERSION = "VERSION";
        const string KEY_VIEWEVENTLISTENDDATE = "VIEWEVENTLISTENDDATE";
        const string KEY_VIEWEVENTLISTRANGE = "VIEWEVENTLISTRANGE";
        const string KEY_VIEWEVENTLISTSTARTDATE = "VIEWEVENTLISTSTARTDATE";
        const string KEY_VIEWEVENTSEARCHENDDATE = "VIEWEVENTSEARCHENDDATE";
        const string KEY_VIEWEVENTSEARCHRANGE = "VIEWEVENTSEARCHRANGE";
        const string KEY_VIEWEVENTSEARCHSTARTDATE = "VIEWEVENTSEARCHSTARTDATE";
        const string KEY_VIEWLISTTYPE = "VIEWLISTTYPE";
        const string KEY_VIEWNOTELISTENDDATE = "VIEWNOTELISTENDDATE";
        const string KEY_VIEWNOTELISTRANGE = "VIEWNOTELISTRANGE";
        const string KEY_VIEWNOTELISTSTARTDATE = "VIEWNOTELISTSTARTDATE";
        const string KEY_VIEWNOTESEARCHENDDATE = "VIEWNOTESEARCHENDDATE";
        const string KEY_VIEWNOTESEARCHRANGE = "VIEWNOTESEARCHRANGE";
        const string KEY_VIEWNOTESEARCHSTARTDATE = "VIEWNOTESEARCHSTARTDATE";
        const string KEY_VIEWTASKLISTENDDATE = "VIEWTASKLISTENDDATE";
        const string KEY_VIEWTASKLISTRANGE = "VIEWTASKLISTRANGE";
        const string KEY_VIEWTASKLISTSTARTDATE = "VIEWTASKLISTSTARTDATE";
        const string KEY_VIEWTASKSEARCHENDDATE = "VIEWTASKSEARCHENDDATE";
        const string KEY_VIEWTASKSEARCHRANGE = "VIEWTASKSEARCHRANGE";
        const string KEY_VIEWTASKSEARCHSTARTDATE = "VIEWTASKSEARCHSTARTDATE";
        const string KEY_VOICEREMINDERSPEAKLETTERSOFALLCAPS = "VOICEREMINDERSPEAKLETTERSOFALLCAPS";
        const string KEY_WARNWHENSNOOZEDPASTSTARTTIME = "WARNWHENSNOOZEDPASTSTARTTIME";
        const string KEY_WEDNESDAY_USES_COLOR_VALUE = "WEDNESDAY_USES_COLOR_VALUE";
        const string KEY_WEEKEND_DATE_USE_COLOR_FLAG = "WEEKEND_DATE_USE_COLOR_FLAG";
        const string KEY_WEEKEND_DATE_USE_COLOR_VALUE = "WEEKEND_DATE_USE_COLOR_VALUE";
        const string KEY_WEEKNUMBERINGSTANDARD = "WEEKNUMBERINGSTANDARD";
        const string KEY_WEEKVIEWENTIRE = "WEEKVIEWENTIRE";
        const string KEY_WEEKVIEWGROUPBYCALENDAR = "WEEKVIEWGROUPBYCALENDAR";
        const string KEY_WEEKVIEWGROUPBYDATE = "WEEKVIEWGROUPBYDATE";
        const string KEY_WEEKVIEWISACTIVE = "WEEKVIEWISACTIVE";
        const string KEY_WEEKVIEWISACTIVEDESKTOP = "WEEKVIEWISACTIVEDESKTOP";
        const string KEY_WEEKVIEWSHOWDAYSINCOLUMNS = "WEEKVIEWSHOWDAYSINCOLUMNS";
        const string KEY_WEEKVIEWSHOWDESCRIPTION = "WEEKVIEWSHOWDESCRIPTION";
        const string KEY_WEEKVIEWSHOWTIMES = "WEEKVIEWSHOWTIMES";
        const string KEY_WEEKVIEWWORKDAYS = "WEEKVIEWWORKDAYS";
        const string KEY_WINDOWLOCATION = "WINDOWLOCATION";
        const string KEY_WINDOWSIZE = "WINDOWSIZE";
        const string KEY_WINDOWSTATE = "WINDOWSTATE";
        const string KEY_WIZARDEXECUTED = "WIZARDEXECUTED";
        const string KEY_YEARVIEWDIMENSIONS = "YEARVIEWDIMENSIONS";
        const string KEY_YEARVIEWFONTSIZE = "YEARVIEWFONTSIZE";
        const string KEY_YEARVIEWISACTIVE = "YEARVIEWISACTIVE";
        /// <summary>
        /// None of these constants has an access modifier, so they are private to the class and
        /// shared by all of its partial pieces.
        /// </summary>
        const string KEY_YEARVIEWORIENTATIONACROSS = "YEARVIEWORIENTATIONACROSS";

        #endregion
    }
}
