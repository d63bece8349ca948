/*
 * Holds one calendar's display, sharing and default-event settings, stores them as the attributes
 * of a single XML element, and turns them into a CalendarData object. Each property setter marks a
 * cached XML string stale, but only when the value really changes. ReadData fills the fields
 * straight from an XML string and then treats that same string as a valid cache; WriteData returns
 * the cache while it is still valid and otherwise rebuilds the XML. Publish and subscribe
 * passwords pass through Encryption.EncryptDecrypt with one static key shared by every instance,
 * so that key has to be set before either method runs. Compare counts differing settings, Clone
 * copies them into a fresh instance, and ConvertToCalendarData builds only the sections that the
 * enabled flags call for.
 */
using System;
using System.Linq;
using Pribedex.Applications.Selmezo.Data;
using Pribedex.Utilities.Licensing;
using System.Xml;

namespace Pribedex.Applications.Selmezo
{
    /// <summary>
    /// Every setting lives in a private field behind a property. The class keeps one rule
    /// throughout: a field changed through its property sets m_cacheIsDirty, and a field changed by
    /// ReadData leaves the flag cleared. ReadData, WriteData and the property setters all share
    /// that flag and the cached string, so an instance is not meant to be read and written from
    /// several threads at once without outside locking.
    /// </summary>
    public class ExtendedCalendarData
    {
        #region Private Variables
        
        /// <summary>
        /// A new calendar starts visible. ReadData overwrites this only when the Visible attribute
        /// is present.
        /// </summary>
        private bool m_visible = true;
        /// <summary>
        /// Default group label for a newly created calendar. It is copied unchanged into
        /// CalendarData.GroupName by ConvertToCalendarData.
        /// </summary>
        private string m_groupName = "My Calendars";

        /// <summary>
        /// The three feature flags start off. While a flag is false, ConvertToCalendarData creates
        /// no Publish, Subscribe or OutlookSync section, even if the matching detail fields hold
        /// values.
        /// </summary>
        private bool m_publishFlag = false;
        private bool m_subscribeFlag = false;
        private bool m_outlookSyncFlag = false;
        /// <summary>
        /// Sync frequency is kept as free display text. No code here parses it or checks it against
        /// a list.
        /// </summary>
        private string m_outlookSyncFreq = "5 minutes";
        /// <summary>
        /// The exclude-older counters are plain ints that are saved and restored as decimal text.
        /// This class applies no range check to them.
        /// </summary>
        private int m_outlookSyncExcludeOlderEvents = 0;

        /// <summary>
        /// The last-run stamps are text, not DateTime values, and "Never" is their initial value.
        /// They are written to XML and copied by Clone, but Compare never looks at any of them.
        /// </summary>
        private string m_lastPublished = "Never";
        private string m_lastPublishedAttempt = "Never";
        private string m_lastSubscribed = "Never";
        private string m_lastSubscribedAttempt = "Never";
        private string m_lastOutlookSync = "Never";
        private string m_lastGoogleSync = "Never";

        private string m_publishLocation = "";            // Uri, file path or path inside remote post office server
        private bool m_publishAuthenticationRequired = false;
        private string m_publishUsername = "";
        /// <summary>
        /// Holds the password in the form that ReadData gets back from EncryptDecrypt with false.
        /// WriteData passes it back through EncryptDecrypt with true, and only when saving the
        /// password is switched on.
        /// </summary>
        private string m_publishPassword = "";
        private bool m_publishSavePassword = false;
        private bool m_publishUseSSL = true;     // SecureSocketsLayer
        private bool m_publishAutomatic = true;
        private string m_publishAutomaticDailyTime = "";
        private bool m_publishIncludeReminders = true;
        private bool m_publishIncludeAppearance = true;
        private bool m_publishTimezone = true;
        /// <summary>
        /// Zero is the starting value for publish. The Google counterpart further down starts at 60
        /// instead.
        /// </summary>
        private int m_publishExcludeOlderEvents = 0;

        private string m_subscribeLocation = "";          // full path, uri or the remote folder name
        private bool m_subscribeAuthenticationRequired = false;
        private int m_subscribeExcludeOlderEvents = 0;
        private string m_subscribeUsername = "";
        private string m_subscribePassword = "";
        private bool m_subscribeSavePassword = false;
        private bool m_subscribeUseSSL = true;   // SecureSocketsLayer
        /// <summary>
        /// Default refresh interval text. ConvertToCalendarData passes it through as
        /// SubscribeSettings.UpdateInterval.
        /// </summary>
        private string m_subscribeUpdateInterval = "Every day";
        private bool m_subscribeIncludeReminders = true;
        private bool m_subscribeIncludeAppearance = true;

        private bool m_googleCalendarSyncFlag = false;
        private string m_googleCalendarAddress = "";
        private string m_googleCalendarSyncFreq = "Automatically";
        /// <summary>
        /// Stored as an int and cast to GoogleSyncSettings.SyncDirectionType in
        /// ConvertToCalendarData. The cast accepts any integer, so a value that matches no enum
        /// member still passes through.
        /// </summary>
        private int m_googleCalendarSyncDirection = 0;
        /// <summary>
        /// This is the only exclude-older setting that does not start at zero.
        /// </summary>
        private int m_googleCalendarExcludeOlderEvents = 60;

        private string m_defaultEventLength = "1 hour";
        private string m_defaultReminderTime = "15 minutes";
        private bool m_defaultRunProgramEnabled = false;
        private string m_defaultRunProgramCommand = "";
        private string m_defaultRunProgramParams = "";
        /// <summary>
        /// Created together with the object, so it is non-null from the start. Compare, Clone,
        /// WriteData and ConvertToCalendarData all dereference it without a null check. ReadData
        /// fills this same instance rather than replacing it.
        /// </summary>
        private ExtendedEventData m_defaultEventSettings = new ExtendedEventData();

        private bool m_showConflictWarningLabel = true;
        private bool m_showConflictWarningPopup = false;

        /// <summary>
        /// Holds the last XML string handed to ReadData. WriteData returns it unchanged while
        /// m_cacheIsDirty is false. It is empty until the first successful ReadData.
        /// </summary>
        private string m_cachedDataString = "";
        /// <summary>
        /// Starts as true so that a fresh instance builds its XML on the first WriteData. ReadData
        /// clears it after a successful parse, and any setter that changes a value sets it again.
        /// </summary>
        private bool m_cacheIsDirty = true;

        #endregion
         #region XML Keys

        /// <summary>
        /// Name of the single root element that WriteData emits. ReadData does not check the root
        /// name; it only reads the attributes of the first content element.
        /// </summary>
        private const string KEY_DATA = "SharingSettingsData";
        /// <summary>
        /// The key constants below are XML attribute names, matched exactly in the ReadData switch.
        /// Renaming one means ReadData ignores that attribute in any stored string that used the
        /// old name, and the field keeps its current value.
        /// </summary>
        private const string KEY_GROUP_NAME = "GroupName";
        private const string KEY_VISIBLE = "Visible";

        private const string KEY_PUBLISH_FLAG = "PublishFlag";
        private const string KEY_SUBSCRIBE_FLAG = "SubscribeFlag";
        private const string KEY_OUTLOOK_SYNC_FLAG = "OutlookSyncFlag";
        private const string KEY_OUTLOOK_SYNC_FREQ = "OutlookSyncFreq";
        private const string KEY_OUTLOOK_SYNC_EXCLUDE_OLDER_EVENTS = "OutlookSyncExcludeOlderEvents";

        private const string KEY_LAST_PUBLISHED = "LastPublished";
        private const string KEY_LAST_PUBLISHED_ATTEMPT = "LastPublishedAttempt";
        private const string KEY_LAST_SUBSCRIBED = "LastSubscribed";
        private const string KEY_LAST_SUBSCRIBED_ATTEMPT = "LastSubscribedAttempt";
        private const string KEY_LAST_OUTLOOK_SYNC = "LastOutlookSync";
        private const string KEY_LAST_GOOGLE_SYNC = "LastGoogleSync";


        private const string KEY_PUBLISH_LOCATION = "PublishLocation";
        private const string KEY_PUBLISH_AUTHENTICATION_REQUIRED = "PublishAuthenticationRequired";
        private const string KEY_PUBLISH_USERNAME = "PublishUsername";
        /// <summary>
        /// This attribute carries the encoded password, or an empty string when the password is not
        /// saved.
        /// </summary>
        private const string KEY_PUBLISH_PASSWORD = "PublishPassword";
        private const string KEY_PUBLISH_SAVE_PASSWORD = "PublishSavePassword";
        private const string KEY_PUBLISH_USE_SSL = "PublishUseSSL";
        private const string KEY_PUBLISH_AUTOMATIC = "PublishAutomatic";
        private const string KEY_PUBLISH_AUTOMATIC_DAILY_TIME = "PublishAutomaticDailyTime";
        private const string KEY_PUBLISH_INCLUDE_REMINDERS = "PublishIncludeReminders";
        private const string KEY_PUBLISH_INCLUDE_APPEARANCE = "PublishIncludeAppearance";
        private const string KEY_PUBLISH_TIMEZONE = "PublishTimezone";
        private const string KEY_PUBLISH_EXCLUDE_OLDER_EVENTS = "PublishExcludeOlderEvents";

        private const string KEY_SUBSCRIBE_LOCATION = "SubscribeLocation";
        private const string KEY_SUBSCRIBE_AUTHENTICATION_REQUIRED = "SubscribeAuthenticationRequired";
        private const string KEY_SUBSCRIBE_EXCLUDE_OLDER_EVENTS = "SubscribeExcludeOlderEvents";
        private const string KEY_SUBSCRIBE_USERNAME = "SubscribeUsername";
        private const string KEY_SUBSCRIBE_PASSWORD = "SubscribePassword";
        private const string KEY_SUBSCRIBE_SAVE_PASSWORD = "SubscribeSavePassword";
        private const string KEY_SUBSCRIBE_USE_SSL = "SubscribeUseSSL";
        private const string KEY_SUBSCRIBE_UPDATE_INTERVAL = "SubscribeUpdateInterval";
        private const string KEY_SUBSCRIBE_INCLUDE_REMINDERS = "SubscribeIncludeReminders";
        private const string KEY_SUBSCRIBE_INCLUDE_APPEARANCE = "SubscribeIncludeAppearance";

        private const string KEY_GOOGLE_CALENDAR_SYNC_FLAG = "GoogleCalendarSyncFlag";
        private const string KEY_GOOGLE_CALENDAR_ADDRESS = "GoogleCalendarAddress";
        private const string KEY_GOOGLE_CALENDAR_SYNC_FREQ = "GoogleCalendarSyncFreq";
        private const string KEY_GOOGLE_CALENDAR_SYNC_DIRECTION = "GoogleCalendarSyncDirection";
        private const string KEY_GOOGLE_CALENDAR_EXCLUDE_OLDER_EVENTS = "GoogleCalendarExcludeOlderEvents";

        private const string KEY_DEFAULT_EVENT_LENGTH = "DefaultEventLength";
        private const string KEY_DEFAULT_REMINDER_TIME = "DefaultReminderTime";
        private const string KEY_DEFAULT_RUN_PROGRAM_ENABLED = "DefaultRunProgramEnabled";
        private const string KEY_DEFAULT_RUN_PROGRAM_COMMAND = "DefaultRunProgramCommand";
        private const string KEY_DEFAULT_RUN_PROGRAM_PARAMS = "DefaultRunProgramParams";
        /// <summary>
        /// The value of this attribute is itself a complete XML string, produced by
        /// ExtendedEventData.WriteData and parsed by ExtendedEventData.ReadData.
        /// </summary>
        private const string KEY_DEFAULT_EVENT_SETTINGS = "DefaultEventSettings";
        private const string KEY_SHOW_CONFLICT_WARNING_LABEL = "ShowConflictWarningLabel";
        private const string KEY_SHOW_CONFLICT_WARNING_POPUP = "ShowConflictWarningPopup";

        #endregion

        #region Public Properties

        /// <summary>
        /// Every settable property below follows the same pattern. The new value is compared with
        /// the stored one, and only a real change marks the cache dirty. Assigning an equal value
        /// keeps a cached string from ReadData valid.
        /// </summary>
        public bool Visible { 
            get { return m_visible; }
            set
            {
                // For strings the != operator compares contents, so assigning an equal but
                // separate string instance does not dirty the cache either.
                if (m_visible != value) 
                {
                    m_cacheIsDirty = true;
                    m_visible = value;
                }
            }
        }

        /// <summary>
        /// GroupName is one of the two group-detail fields that Compare checks first. Clone and
        /// ConvertToCalendarData copy it as is.
        /// </summary>
        public string GroupName
        {
            get { return m_groupName; }
            set
            {
                if (m_groupName != value) 
                {
                    m_cacheIsDirty = true;
                    m_groupName = value;
                }
            }
        }

        /// <summary>
        /// Publish/export flag. 
        /// True - if publishing is enabled
        /// False - if publishing is disabled
        /// </summary>
        public bool PublishFlag 
        {
            get { return m_publishFlag; }
            set
            {
                // Turning publishing off keeps every Publish* detail stored, saved, compared and
                // cloned. Only ConvertToCalendarData drops them, by leaving the Publish section
                // unset.
                if (m_publishFlag != value) 
                {
                    m_cacheIsDirty = true;
                    m_publishFlag = value;
                }
            }
        }
        /// <summary>
        /// Subscribe/Import Flag
        /// True - if subscribing is enabled
        /// False - if subscribing is disabled
        /// </summary>
        public bool SubscribeFlag
        { 
            get { return m_subscribeFlag; }
            set
            {
                // Like PublishFlag, this flag only decides whether ConvertToCalendarData builds a
                // Subscribe section. The subscription details are kept either way.
                if (m_subscribeFlag != value) 
                {
                    m_cacheIsDirty = true;
                    m_subscribeFlag = value;
                }
            }
        }
        /// <summary>
        /// Outlook Sync flag
        /// True - if syncing with Outlook is enabled
        /// False - if Outlook syncing is disabled
        /// </summary>
        public bool OutlookSyncFlag { 
            get { return m_outlookSyncFlag; }
            set
            {
                // Gates the OutlookSync section in ConvertToCalendarData. In Compare it is counted
                // in the Outlook group together with OutlookSyncFreq and
                // OutlookSyncExcludeOlderEvents.
                if (m_outlookSyncFlag != value) 
                {
                    m_cacheIsDirty = true;
                    m_outlookSyncFlag = value;
                }
            }
        }
        /// <summary>
        /// Outlook synchronization frequency
        /// </summary>
        public string OutlookSyncFreq { 
            get { return m_outlookSyncFreq; }
            set
            {
                // Any text is accepted here. ReadData likewise stores the attribute text exactly
                // as it appears in the XML.
                if (m_outlookSyncFreq != value) 
                {
                    m_cacheIsDirty = true;
                    m_outlookSyncFreq = value;
                }
            }
        }
        /// <summary>
        /// Specifies past date for excluding events from sync. Events will be excluded from synchronization starting this day
        /// </summary>
        public int OutlookSyncExcludeOlderEvents { 
            get { return m_outlookSyncExcludeOlderEvents; }
            set
            {
                // ReadData parses this value with int.TryParse. Text that is not an integer sets
                // it to 0 rather than keeping the previous value.
                if (m_outlookSyncExcludeOlderEvents != value) 
                {
                    m_cacheIsDirty = true;
                    m_outlookSyncExcludeOlderEvents = value;
                }
            }
        }
        /// <summary>
        /// Last successful calendar publish
        /// </summary>
        public string LastPublished { 
            get { return m_lastPublished; }
            set
            {
                // Compare does not count this stamp, so two instances that differ only here
                // compare as equal. ConvertToCalendarData maps it to Publish.LastCompleted when
                // publishing is on.
                if (m_lastPublished != value) 
                {
                    m_cacheIsDirty = true;
                    m_lastPublished = value;
                }
            }
        }
        /// <summary>
        /// Last attempted (successful or unsuccessful) publish
        /// </summary>
        public string LastPublishedAttempt { 
            get { return m_lastPublishedAttempt; }
            set
            {
                // Mapped to Publish.LastAttempted in ConvertToCalendarData. It is not included in
                // Compare.
                if (m_lastPublishedAttempt != value) 
                {
                    m_cacheIsDirty = true;
                    m_lastPublishedAttempt = value;
                }
            }
        }
        /// <summary>
        /// Last successful subscription
        /// </summary>
        public string LastSubscribed { 
            get { return m_lastSubscribed; }
            set
            {
                // Mapped to Subscribe.LastCompleted, and only when SubscribeFlag is set. It is not
                // included in Compare.
                if (m_lastSubscribed != value) 
                {
                    m_cacheIsDirty = true;
                    m_lastSubscribed = value;
                }
            }
        }
        /// <summary>
        /// Last attempted (successful or unsuccessful) subscription
        /// </summary>
        public string LastSubscribedAttempt { 
            get { return m_lastSubscribedAttempt; }
            set
            {
                // Mapped to Subscribe.LastAttempted. It is not included in Compare.
                if (m_lastSubscribedAttempt != value) 
                {
                    m_cacheIsDirty = true;
                    m_lastSubscribedAttempt = value;
                }
            }
        }
        /// <summary>
        /// Last Outlook synchronization
        /// </summary>
        public string LastOutlookSync { 
            get { return m_lastOutlookSync; }
            set
            {
                // Passed on as OutlookSync.LastSync only when OutlookSyncFlag is true.
                if (m_lastOutlookSync != value) 
                {
                    m_cacheIsDirty = true;
                    m_lastOutlookSync = value;
                }
            }
        }
        /// <summary>
        /// Last Google synchronization
        /// </summary>
        public string LastGoogleSync { 
            get { return m_lastGoogleSync; }
            set
            {
                // Passed on as GoogleSync.LastSync only when GoogleCalendarSyncFlag is true.
                if (m_lastGoogleSync != value) 
                {
                    m_cacheIsDirty = true;
                    m_lastGoogleSync = value;
                }
            }
        }
        /// <summary>
        /// Publish file location
        /// </summary>
        public string PublishLocation { 
            get { return (m_publishLocation); }
            set
            {
                // ConvertToCalendarData copies this value into Publish.Destination. No code here
                // checks its format.
                if (m_publishLocation != value) 
                {
                    m_cacheIsDirty = true;
                    m_publishLocation = value;
                }
            }
        }
        /// <summary>
        /// Does the publish file location require user authentication?
        /// (example: Does publish file location require username and password?)
        /// </summary>
        public bool PublishAuthenticationRequired
        { 
            get { return m_publishAuthenticationRequired; }
            set
            {
                // Saved, read back, compared and cloned. ConvertToCalendarData does not consult
                // this flag when it decides whether to build an Authentication block; that choice
                // rests on PublishUsername.
                if (m_publishAuthenticationRequired != value) 
                {
                    m_cacheIsDirty = true;
                    m_publishAuthenticationRequired = value;
                }
            }
        
        }
        /// <summary>
        /// Username used to authenticate at the publish location
        /// </summary>
        public string PublishUsername { 
            get { return m_publishUsername; }
            set
            {
                // A non-empty user name makes ConvertToCalendarData create Publish.Authentication.
                // That code reads .Length, so the value must not be null when publishing is
                // enabled.
                if (m_publishUsername != value) 
                {
                    m_cacheIsDirty = true;
                    m_publishUsername = value;
                }
            }
        }
        /// <summary>
        /// Password used to authenticate at the publish location
        /// </summary>
        public string PublishPassword
        {
            get { return m_publishPassword; }
            set
            {
                // Compare and Clone use this in-memory value directly. Whether it reaches the XML
                // depends on PublishSavePassword and on the value being non-empty.
                if (m_publishPassword != value) 
                {
                    m_cacheIsDirty = true;
                    m_publishPassword = value;
                }
            }
        }
        /// <summary>
        /// Save user password in.ini file?
        /// </summary>
        public bool PublishSavePassword { 
            get { return m_publishSavePassword; }
            set
            {
                // When this is false, WriteData writes an empty password attribute. ReadData skips
                // empty password attributes, so re-reading such a string leaves the in-memory
                // password as it was.
                if (m_publishSavePassword != value) 
                {
                    m_cacheIsDirty = true;
                    m_publishSavePassword = value;
                }
            }
        }
        /// <summary>
        /// Does publish file location require a secure connection?
        /// </summary>
        public bool PublishUseSSL { 
            get { return m_publishUseSSL; }
            set
            {
                // Copied into Authentication.UseSSL, but only when the Authentication block is
                // created.
                if (m_publishUseSSL != value) 
                {
                    m_cacheIsDirty = true;
                    m_publishUseSSL = value;
                }
            }
        }
        public bool PublishAutomatic { 
            get { return m_publishAutomatic; }
            set
            {
                // Automatic publishing defaults to on. The value is passed through to
                // Publish.Automatic.
                if (m_publishAutomatic != value) 
                {
                    m_cacheIsDirty = true;
                    m_publishAutomatic = value;
                }
            }
        }
        public string PublishAutomaticDailyTime
        { 
            get { return m_publishAutomaticDailyTime; }
            set
            {
                // Starts empty and is kept as unparsed text. It is copied to
                // Publish.AutomaticDailyTime.
                if (m_publishAutomaticDailyTime != value) 
                {
                    m_cacheIsDirty = true;
                    m_publishAutomaticDailyTime = value;
                }
            }
        }
        public bool PublishIncludeReminders
        { 
            get { return m_publishIncludeReminders; }
            set
            {
                // The include flags are booleans that default to true. They are written as
                // "True"/"False" and read back with bool.TryParse, which fails on other spellings
                // and then leaves the field false.
                if (m_publishIncludeReminders != value) 
                {
                    m_cacheIsDirty = true;
                    m_publishIncludeReminders = value;
                }
            }
        }
        public bool PublishIncludeAppearance
        { 
            get { return m_publishIncludeAppearance; }
            set
            {
                if (m_publishIncludeAppearance != value) 
                {
                    m_cacheIsDirty = true;
                    m_publishIncludeAppearance = value;
                }
            }
        }
        public bool PublishTimezone
        { 
            get { return m_publishTimezone; }
            set
            {
                // Saved, compared and cloned like the other publish options.
                if (m_publishTimezone != value) 
                {
                    m_cacheIsDirty = true;
                    m_publishTimezone = value;
                }
            }
        }
        public int PublishExludeOlderEvents
        { 
            get { return m_publishExcludeOlderEvents; }
            set
            {
                // Backs the key KEY_PUBLISH_EXCLUDE_OLDER_EVENTS. Callers reach it only through
                // this property name, while Compare and Clone use the same spelling.
                if (m_publishExcludeOlderEvents != value) 
                {
                    m_cacheIsDirty = true;
                    m_publishExcludeOlderEvents = value;
                }
            }
        }
        /// <summary>
        /// Location of calendar to subscribe (can be URI, filename or remote post office server folder)
        /// </summary>
        public string SubscribeLocation { 
            get { return m_subscribeLocation; }
            set
            {
                // ConvertToCalendarData copies this value to Subscribe.Source.
                if (m_subscribeLocation != value) 
                {
                    m_cacheIsDirty = true;
                    m_subscribeLocation = value;
                }
            }
        }
        public bool SubscribeAuthenticationRequired
        { 
            get { return m_subscribeAuthenticationRequired; }
            set
            {
                // As on the publish side, this flag is stored but does not control Authentication
                // creation in ConvertToCalendarData; a non-empty SubscribeUsername does.
                if (m_subscribeAuthenticationRequired != value) 
                {
                    m_cacheIsDirty = true;
                    m_subscribeAuthenticationRequired = value;
                }
            }
        }
        public string SubscribeUsername { 
            get { return m_subscribeUsername; }
            set
            {
                // Must not be null when SubscribeFlag is true, because ConvertToCalendarData reads
                // its Length.
                if (m_subscribeUsername != value) 
                {
                    m_cacheIsDirty = true;
                    m_subscribeUsername = value;
                }
            }
        }
        public string SubscribePassword { 
            get { return m_subscribePassword; }
            set
            {
                // Handled like PublishPassword. It is written encoded only when
                // SubscribeSavePassword is true and the value is non-empty.
                if (m_subscribePassword != value) 
                {
                    m_cacheIsDirty = true;
                    m_subscribePassword = value;
                }
            }
        }
        public bool SubscribeSavePassword { 
            get { return m_subscribeSavePassword; }
            set
            {
                // Controls only whether WriteData emits the encoded subscribe password. ReadData
                // decodes any non-empty password attribute whatever this flag says.
                if (m_subscribeSavePassword != value) 
                {
                    m_cacheIsDirty = true;
                    m_subscribeSavePassword = value;
                }
            }
        }
        public bool SubscribeUseSSL { 
            get { return m_subscribeUseSSL; }
            set
            {
                // Copied to Subscribe.Authentication.UseSSL only when a subscribe user name is
                // present.
                if (m_subscribeUseSSL != value) 
                {
                    m_cacheIsDirty = true;
                    m_subscribeUseSSL = value;
                }
            }
        }
        /// <summary>
        /// Frequency of subscription synchronization
        /// </summary>
        public string SubscribeUpdateInterval 
        { 
            get { return m_subscribeUpdateInterval; }
            set
            {
                // Free text, passed through to SubscribeSettings.UpdateInterval.
                if (m_subscribeUpdateInterval != value) 
                {
                    m_cacheIsDirty = true;
                    m_subscribeUpdateInterval = value;
                }
            }
        }
        public bool SubscribeIncludeReminders
        { 
            get { return m_subscribeIncludeReminders; }
            set
            {
                // Saved, compared, cloned and passed to Subscribe.IncludeReminders.
                if (m_subscribeIncludeReminders != value) 
                {
                    m_cacheIsDirty = true;
                    m_subscribeIncludeReminders = value;
                }
            }
        }
        public bool SubscribeIncludeAppearance
        { 
            get { return m_subscribeIncludeAppearance; }
            set
            {
                if (m_subscribeIncludeAppearance != value) 
                {
                    m_cacheIsDirty = true;
                    m_subscribeIncludeAppearance = value;
                }
            }
        }
        public int SubscribeExludeOlderEvents
        { 
            get { return m_subscribeExcludeOlderEvents; }
            set
            {
                // Read with int.TryParse, so unparseable text becomes 0. It is copied to
                // Subscribe.ExcludeOlderEvents.
                if (m_subscribeExcludeOlderEvents != value) 
                {
                    m_cacheIsDirty = true;
                    m_subscribeExcludeOlderEvents = value;
                }
            }
        }
        public bool GoogleCalendarSyncFlag { 
            get { return m_googleCalendarSyncFlag; }
            set
            {
                // Gates the GoogleSync section in ConvertToCalendarData. Compare counts it among
                // the subscription details.
                if (m_googleCalendarSyncFlag != value) 
                {
                    m_cacheIsDirty = true;
                    m_googleCalendarSyncFlag = value;
                }
            }
        }
        /// <summary>
        /// Google calendar unique identifier, that will match this calendar in Selmezo calendar group
        /// </summary>
        public string GoogleCalendarAddress {
            get { return m_googleCalendarAddress; }
            set
            {
                // Passed through to GoogleSync.CalendarAddress. Nothing here checks that it is
                // non-empty.
                if (m_googleCalendarAddress != value) 
                {
                    m_cacheIsDirty = true;
                    m_googleCalendarAddress = value;
                }
            }
        }
        public string GoogleCalendarSyncFreq { 
            get { return m_googleCalendarSyncFreq; }
            set 
            {
                // "Automatically" is the starting text. It is passed on as GoogleSync.Frequency.
                if (m_googleCalendarSyncFreq != value) 
                {
                    m_cacheIsDirty = true;
                    m_googleCalendarSyncFreq = value;
                }
            }
        }
        /// <summary>
        /// Type of synchronization direction between Selmezo and Google calendar
        /// </summary>
        public int GoogleCalendarSyncDirection
        { 
            get { return m_googleCalendarSyncDirection; }
            set
            {
                // Each integer stored here is later cast to SyncDirectionType. The starting value
                // 0 becomes whatever enum member has the value 0.
                if (m_googleCalendarSyncDirection != value) 
                {
                    m_cacheIsDirty = true;
                    m_googleCalendarSyncDirection = value;
                }
            }
        }
        public int GoogleCalendarExludeOlderEvents { 
            get { return m_googleCalendarExcludeOlderEvents; }
            set
            {
                // A value read from XML replaces the default of 60 only when the attribute is
                // present. Unparseable text sets it to 0.
                if (m_googleCalendarExcludeOlderEvents != value) 
                {
                    m_cacheIsDirty = true;
                    m_googleCalendarExcludeOlderEvents = value;
                }
            }
        }
        /// <summary>
        /// Default event length for used in Agenda
        /// </summary>
        public string DefaultEventLength { 
            get { return m_defaultEventLength; }
            set
            {
                // Copied to EventDefaults.EventLength, which ConvertToCalendarData always creates.
                if (m_defaultEventLength != value) 
                {
                    m_cacheIsDirty = true;
                    m_defaultEventLength = value;
                }
            }
        }
        /// <summary>
        /// Default reminder time in Agenda
        /// </summary>
        public string DefaultReminderTime { 
            get { return m_defaultReminderTime; }
            set
            {
                // Copied to EventDefaults.ReminderTime without any parsing.
                if (m_defaultReminderTime != value) 
                {
                    m_cacheIsDirty = true;
                    m_defaultReminderTime = value;
                }
            }
        }
        /// <summary>
        /// Default program execution flag for this Agenda
        /// </summary>
        public bool DefaultRunProgramEnabled { 
            get { return m_defaultRunProgramEnabled; }
            set
            {
                // When this is false, ConvertToCalendarData creates no RunProgram settings, even
                // though the command and parameters are still saved and compared.
                if (m_defaultRunProgramEnabled != value) 
                {
                    m_cacheIsDirty = true;
                    m_defaultRunProgramEnabled = value;
                }
            }
        }
        /// <summary>
        /// Default Program Command for this Agenda (program file location including full path)
        /// </summary>
        public string DefaultRunProgramCommand { 
            get { return m_defaultRunProgramCommand; }
            set
            {
                // Used only when DefaultRunProgramEnabled is true. It then becomes
                // RunProgram.Command.
                if (m_defaultRunProgramCommand != value) 
                {
                    m_cacheIsDirty = true;
                    m_defaultRunProgramCommand = value;
                }
            }
        }
        /// <summary>
        /// Default Program Parameters for this Agenda (if any)
        /// </summary>
        public string DefaultRunProgramParams { 
            get { return m_defaultRunProgramParams; }
            set
            {
                // Becomes RunProgram.Parameters under the same condition.
                if (m_defaultRunProgramParams != value) 
                {
                    m_cacheIsDirty = true;
                    m_defaultRunProgramParams = value;
                }
            }
        }
        /// <summary>
        /// Default event settings for new events in Agenda
        /// </summary>
        public ExtendedEventData DefaultEventSettings { 
            get { return m_defaultEventSettings; }
            set
            {
                // Only replacing the whole object goes through this check. Edits made inside the
                // held ExtendedEventData do not mark this object's cache dirty. The value must
                // stay non-null, because Compare, Clone and WriteData call methods on it.
                if (m_defaultEventSettings != value) 
                {
                    m_cacheIsDirty = true;
                    m_defaultEventSettings = value;
                }
            }
        }
        /// <summary>
        /// Show agenda appointment conflict warning label in calendar card footer?
        /// </summary>
        public bool ShowConflictWarningLabel { 
            get { return m_showConflictWarningLabel; }
            set
            {
                // Passed to EventDefaults.ShowConflictWarningLabel. It defaults to true.
                if (m_showConflictWarningLabel != value) 
                {
                    m_cacheIsDirty = true;
                    m_showConflictWarningLabel = value;
                }
            }
        }
        /// <summary>
        /// Show agenda appointment conflict warning popup?
        /// </summary>
        public bool ShowConflictWarningPopup { 
            get { return m_showConflictWarningPopup; }
            set
            {
                // Passed to EventDefaults.ShowConflictWarningPopup. It defaults to false.
                if (m_showConflictWarningPopup != value) 
                {
                    m_cacheIsDirty = true;
                    m_showConflictWarningPopup = value;
                }
            }
        }
        
        /// <summary>
        /// Static, so one key serves every instance. It must be assigned before ReadData decodes
        /// passwords and before WriteData encodes them; otherwise each uses whatever key is current
        /// at that moment.
        /// </summary>
        static string m_passwordCryptoKey = "";
        /// <summary>
        /// Crypto key that was used to encrypt passwords in this class for saving in .ini file
        /// </summary>
        public static string PasswordCryptoKey 
        {
            get { return m_passwordCryptoKey; }
            set
            {
                // Changing the key does not mark any instance dirty. An instance whose cache is
                // still valid keeps returning the string it was read from, with passwords encoded
                // under the earlier key.
                if (m_passwordCryptoKey != value)
                    m_passwordCryptoKey = value;
            }
        }
        #endregion

         #region Utility Methods

        /// <summary>
        /// Validates input Calendar Data and returns number of differences (0 if no differences exist)
        /// </summary>
        /// <param name="compareTo">ExtendedCalendarData type to compare internal data to</param>
        /// <returns>Integer</returns>
        public int Compare(ExtendedCalendarData compareTo) 
        {
            // compareTo must not be null, since each check reads its properties. Every listed
            // setting adds at most one: 41 direct checks plus whatever the nested
            // DefaultEventSettings.Compare returns. For example, two otherwise default instances
            // with different GroupName and Visible give 2 plus the nested count.
            int differences = 0;

            // First we will compare Agenda Group  Details

            if(this.Visible != compareTo.Visible)
                differences++;
            // Strings are compared by value, so two null GroupNames count as equal and null versus
            // "" counts as one difference.
            if(this.GroupName != compareTo.GroupName)
                differences++;

            #region Calendar Publishing Details

            if(this.PublishAuthenticationRequired != compareTo.PublishAuthenticationRequired)
                differences++;
            if(this.PublishAutomatic != compareTo.PublishAutomatic)
                differences++;
            if(this.PublishAutomaticDailyTime != compareTo.PublishAutomaticDailyTime)
                differences++;
            if(this.PublishExludeOlderEvents != compareTo.PublishExludeOlderEvents)
                differences++;
            if(this.PublishFlag != compareTo.PublishFlag)
                differences++;
            if(this.PublishIncludeReminders != compareTo.PublishIncludeReminders)
                differences++;
            if(this.PublishIncludeAppearance != compareTo.PublishIncludeAppearance)
                differences++;
            if(this.PublishLocation != compareTo.PublishLocation)
                differences++;
            // Passwords are compared in their in-memory form, not as they would look in the saved
            // XML.
            if(this.PublishPassword != compareTo.PublishPassword)
                differences++;
            if(this.PublishSavePassword != compareTo.PublishSavePassword)
                differences++;
            if(this.PublishUseSSL != compareTo.PublishUseSSL)
                differences++;
            if(this.PublishTimezone != compareTo.PublishTimezone)
                differences++;
            if(this.PublishUsername != compareTo.PublishUsername)
                differences++;

            #endregion

            #region Calendar Subscription Details

            if(this.SubscribeAuthenticationRequired != compareTo.SubscribeAuthenticationRequired)
                differences++;
            if(this.SubscribeExludeOlderEvents != compareTo.SubscribeExludeOlderEvents)
                differences++;
            // The Google fields are counted inside this subscription block. None of the six Last*
            // stamps are checked anywhere in Compare.
            if(this.GoogleCalendarSyncFlag != compareTo.GoogleCalendarSyncFlag)
                differences++;
            if(this.GoogleCalendarAddress != compareTo.GoogleCalendarAddress)
                differences++;
            if(this.GoogleCalendarSyncFreq != compareTo.GoogleCalendarSyncFreq)
                differences++;
            if(this.GoogleCalendarSyncDirection != compareTo.GoogleCalendarSyncDirection)
                differences++;
            if(this.GoogleCalendarExludeOlderEvents != compareTo.GoogleCalendarExludeOlderEvents)
                differences++;
            if(this.SubscribeFlag != compareTo.SubscribeFlag)
                differences++;
            if(this.SubscribeIncludeReminders != compareTo.SubscribeIncludeReminders)
                differences++;
            if(this.SubscribeIncludeAppearance != compareTo.SubscribeIncludeAppearance)
                differences++;
            if(this.SubscribeLocation != compareTo.SubscribeLocation)
                differences++;
            if(this.SubscribePassword != compareTo.SubscribePassword)
                differences++;
            if(this.SubscribeSavePassword != compareTo.SubscribeSavePassword)
                differences++;
            if(this.SubscribeUseSSL != compareTo.SubscribeUseSSL)
                differences++;
            if(this.SubscribeUpdateInterval != compareTo.SubscribeUpdateInterval)
                differences++;
            if(this.SubscribeUsername != compareTo.SubscribeUsername)
                differences++;

            #endregion

            #region Outlook Synchronization Details

            if(this.OutlookSyncFlag != compareTo.OutlookSyncFlag)
                differences++;
            if(this.OutlookSyncFreq != compareTo.OutlookSyncFreq)
                differences++;
            if(this.OutlookSyncExcludeOlderEvents != compareTo.OutlookSyncExcludeOlderEvents)
                differences++;

            #endregion

            #region Event View Details

            if(this.DefaultEventLength != compareTo.DefaultEventLength)
                differences++;
            if(this.DefaultReminderTime != compareTo.DefaultReminderTime)
                differences++;
            if(this.DefaultRunProgramEnabled != compareTo.DefaultRunProgramEnabled)
                differences++;
            if(this.DefaultRunProgramCommand != compareTo.DefaultRunProgramCommand)
                differences++;
            if(this.DefaultRunProgramParams != compareTo.DefaultRunProgramParams)
                differences++;
            if(this.ShowConflictWarningLabel != compareTo.ShowConflictWarningLabel)
                differences++;
            if(this.ShowConflictWarningPopup != compareTo.ShowConflictWarningPopup)
                differences++;
            
            // Adds the nested result rather than just 1, so a single changed default event setting
            // can raise the total by more than one, depending on the nested Compare.
            differences += this.DefaultEventSettings.Compare(compareTo.DefaultEventSettings);
            #endregion

            return differences;
        }

         /// <summary>
        /// Internal data cloning method used in other methods
        /// </summary>
        /// <returns>Cloned ExtendedCalendarData variable</returns>
        public ExtendedCalendarData Clone()
        {
            // The new instance starts with its own default fields and a dirty cache, so its first
            // WriteData builds fresh XML. It never reuses this object's cached string.
            ExtendedCalendarData output = new ExtendedCalendarData();

            try
            {
                output.DefaultEventLength = this.DefaultEventLength;
                // The nested settings receive the result of their own Clone rather than this
                // object's reference, so later edits to the clone's nested object are not made
                // through the original's field.
                output.DefaultEventSettings = this.DefaultEventSettings.Clone();
                output.DefaultReminderTime = this.DefaultReminderTime;
                output.DefaultRunProgramCommand = this.DefaultRunProgramCommand;
                output.DefaultRunProgramEnabled = this.DefaultRunProgramEnabled;
                output.DefaultRunProgramParams = this.DefaultRunProgramParams;
                output.GoogleCalendarSyncFlag = this.GoogleCalendarSyncFlag;
                output.GoogleCalendarAddress = this.GoogleCalendarAddress;
                output.GoogleCalendarSyncFreq = this.GoogleCalendarSyncFreq;
                output.GoogleCalendarSyncDirection = this.GoogleCalendarSyncDirection;
                output.GoogleCalendarExludeOlderEvents = this.GoogleCalendarExludeOlderEvents;
                output.GroupName = this.GroupName;
                // Unlike Compare, Clone also carries over the six Last* stamps, so a clone keeps
                // the same publish and sync history.
                output.LastPublished = this.LastPublished;
                output.LastPublishedAttempt = this.LastPublishedAttempt;
                output.LastSubscribed = this.LastSubscribed;
                output.LastSubscribedAttempt = this.LastSubscribedAttempt;
                output.LastOutlookSync = this.LastOutlookSync;
                output.LastGoogleSync = this.LastGoogleSync;
                output.PublishAuthenticationRequired = this.PublishAuthenticationRequired;
                output.PublishAutomatic = this.PublishAutomatic;
                output.PublishAutomaticDailyTime = this.PublishAutomaticDailyTime;
                output.PublishExludeOlderEvents = this.PublishExludeOlderEvents;
                output.PublishFlag = this.PublishFlag;
                output.PublishIncludeAppearance = this.PublishIncludeAppearance;
                output.PublishIncludeReminders = this.PublishIncludeReminders;
                output.PublishLocation = this.PublishLocation;
                // Passwords are copied in their in-memory form. The static key is not part of the
                // copy, because every instance shares it.
                output.PublishPassword = this.PublishPassword;
                output.PublishSavePassword = this.PublishSavePassword;
                output.PublishUseSSL = this.PublishUseSSL;
                output.PublishTimezone = this.PublishTimezone;
                output.PublishUsername = this.PublishUsername;
                output.SubscribeAuthenticationRequired = this.SubscribeAuthenticationRequired;
                output.SubscribeExludeOlderEvents = this.SubscribeExludeOlderEvents;
                output.SubscribeFlag = this.SubscribeFlag;
                output.SubscribeIncludeAppearance = this.SubscribeIncludeAppearance;
                output.SubscribeIncludeReminders = this.SubscribeIncludeReminders;
                output.SubscribeLocation = this.SubscribeLocation;
                output.SubscribePassword = this.SubscribePassword;
                output.SubscribeSavePassword = this.SubscribeSavePassword;
                output.SubscribeUseSSL = this.SubscribeUseSSL;
                output.SubscribeUpdateInterval = this.SubscribeUpdateInterval;
                output.SubscribeUsername = this.SubscribeUsername;
                output.OutlookSyncFlag = this.OutlookSyncFlag;
                output.OutlookSyncFreq = this.OutlookSyncFreq;
                output.OutlookSyncExcludeOlderEvents = this.OutlookSyncExcludeOlderEvents;
                output.ShowConflictWarningLabel = this.ShowConflictWarningLabel;
                output.ShowConflictWarningPopup = this.ShowConflictWarningPopup;
                output.Visible = this.Visible;
            }
            catch (Exception ex)
            {
                // Any failure, for example from the nested Clone, is passed to
                // ErrorHandler.StackError and then rethrown, so callers never receive a partly
                // filled clone.
                ErrorHandler.StackError(ex);
                throw;
            }
            return output;
        }

        #endregion

        #region Read-Write Data

        /// <summary>
        /// Reads Extended Calendar Data settings from .ini file
        /// </summary>
        /// <param name="data">XML string contained in calendar settings section of .ini file</param>
        public void ReadData(string data)
        {
            try
            {
                // A null data argument makes the StringReader constructor throw. The bare catch at
                // the end then swallows it, so the object and its cache are left as they were.
                using (System.IO.StringReader outREAD = new System.IO.StringReader(data))
                {
                    System.Xml.XmlTextReader xr = new System.Xml.XmlTextReader(outREAD);
                    // With no resolver, the reader fetches no external resources while it parses
                    // the settings string.
                    xr.XmlResolver = null;

                    // Only the attributes of the first content element are read. Child elements or
                    // text inside it are ignored.
                    xr.MoveToContent();// move reader to content, ignoring whitespace, processing instructions, XML declarations and comments.
                    // An element without attributes changes no setting, but the string is still
                    // stored as the valid cache below.
                    if (xr.HasAttributes)
                    {
                        while (xr.MoveToNextAttribute())
                        {
                            // Attributes may come in any order. A setting whose attribute is
                            // absent keeps its current value, so ReadData lays the string over the
                            // existing state rather than resetting it.
                            switch (xr.Name)
                            {
                                case KEY_VISIBLE:
                                    xr.ReadAttributeValue();/* navigate to the attribute value */
                                    // bool.TryParse accepts "True"/"False" in any case. For any
                                    // other text it sets the field to false, so an invalid value
                                    // does not keep the previous setting.
                                    bool.TryParse(xr.Value, out m_visible);
                                    break;
                                case KEY_GROUP_NAME:
                                    xr.ReadAttributeValue();/* navigate to the attribute value */
                                    // Text settings take the attribute value verbatim. Fields are
                                    // assigned directly, bypassing the setters and their
                                    // dirty-flag logic.
                                    m_groupName = xr.Value;
                                    break;
                                case KEY_PUBLISH_FLAG:
                                    xr.ReadAttributeValue();/* navigate to the attribute value */
                                    bool.TryParse(xr.Value, out m_publishFlag);
                                    break;
                                case KEY_SUBSCRIBE_FLAG:
                                    xr.ReadAttributeValue();/* navigate to the attribute value */
                                    bool.TryParse(xr.Value, out m_subscribeFlag);
                                    break;
                                case KEY_OUTLOOK_SYNC_FLAG:
                                    xr.ReadAttributeValue();/* navigate to the attribute value */
                                    bool.TryParse(xr.Value, out m_outlookSyncFlag);
                                    break;
                                case KEY_OUTLOOK_SYNC_FREQ:
                                    xr.ReadAttributeValue();/* navigate to the attribute value */
                                    m_outlookSyncFreq = xr.Value;
                                    break;
                                case KEY_OUTLOOK_SYNC_EXCLUDE_OLDER_EVENTS:
                                    xr.ReadAttributeValue();/* navigate to the attribute value */
                                    // On unparseable text, int.TryParse sets the field to 0.
                                    int.TryParse(xr.Value, out m_outlookSyncExcludeOlderEvents);
                                    break;
                                case KEY_LAST_PUBLISHED:
                                    xr.ReadAttributeValue();/* navigate to the attribute value */
                                    m_lastPublished = xr.Value;
                                    break;
                                case KEY_LAST_PUBLISHED_ATTEMPT:
                                    xr.ReadAttributeValue();/* navigate to the attribute value */
                                    m_lastPublishedAttempt = xr.Value;
                                    break;
                                case KEY_LAST_SUBSCRIBED:
                                    xr.ReadAttributeValue();/* navigate to the attribute value */
                                    m_lastSubscribed = xr.Value;
                                    break;
                                case KEY_LAST_SUBSCRIBED_ATTEMPT:
                                    xr.ReadAttributeValue();/* navigate to the attribute value */
                                    m_lastSubscribedAttempt = xr.Value;
                                    break;
                                case KEY_LAST_OUTLOOK_SYNC:
                                    xr.ReadAttributeValue();/* navigate to the attribute value */
                                    m_lastOutlookSync = xr.Value;
                                    break;
                                case KEY_LAST_GOOGLE_SYNC:
                                    xr.ReadAttributeValue();/* navigate to the attribute value */
                                    m_lastGoogleSync = xr.Value;
                                    break;
                                case KEY_PUBLISH_LOCATION:
                                    xr.ReadAttributeValue();/* navigate to the attribute value */
                                    m_publishLocation = xr.Value;
                                    break;
                                case KEY_PUBLISH_AUTHENTICATION_REQUIRED:
                                    xr.ReadAttributeValue();/* navigate to the attribute value */
                                    bool.TryParse(xr.Value, out m_publishAuthenticationRequired);
                                    break;
                                case KEY_PUBLISH_USERNAME:
                                    xr.ReadAttributeValue();/* navigate to the attribute value */
                                    m_publishUsername = xr.Value;
                                    break;
                                case KEY_PUBLISH_SAVE_PASSWORD:
                                    xr.ReadAttributeValue();/* navigate to the attribute value */
                                    bool.TryParse(xr.Value, out m_publishSavePassword);
                                    break;
                                case KEY_PUBLISH_USE_SSL:
                                    xr.ReadAttributeValue();/* navigate to the attribute value */
                                    bool.TryParse(xr.Value, out m_publishUseSSL);
                                    break;
                                case KEY_PUBLISH_PASSWORD:
                                    xr.ReadAttributeValue();/* navigate to the attribute value */
                                    string tempDC = xr.Value;
                                    
                                    // An empty attribute, which WriteData emits when the password
                                    // is not saved, skips decoding and leaves the in-memory
                                    // password unchanged. Any non-empty value is decoded with the
                                    // current static key.
                                    if (tempDC.Length > 0)
                                        m_publishPassword = Encryption.EncryptDecrypt(tempDC, m_passwordCryptoKey, false);
                                    break;
                                case KEY_PUBLISH_AUTOMATIC:
                                    xr.ReadAttributeValue();/* navigate to the attribute value */
                                    bool.TryParse(xr.Value, out  m_publishAutomatic);
                                    break;
                                case KEY_PUBLISH_AUTOMATIC_DAILY_TIME:
                                    xr.ReadAttributeValue();/* navigate to the attribute value */
                                    m_publishAutomaticDailyTime = xr.Value;
                                    break;
                                case KEY_PUBLISH_INCLUDE_REMINDERS:
                                    xr.ReadAttributeValue();/* navigate to the attribute value */
                                    bool.TryParse(xr.Value, out m_publishIncludeReminders);
                                    break;
                                case KEY_PUBLISH_INCLUDE_APPEARANCE:
                                    xr.ReadAttributeValue();/* navigate to the attribute value */
                                    bool.TryParse(xr.Value, out m_publishIncludeAppearance);
                                    break;
                                case KEY_PUBLISH_TIMEZONE:
                                    xr.ReadAttributeValue();/* navigate to the attribute value */
                                    bool.TryParse(xr.Value, out m_publishTimezone);
                                    break;
                                case KEY_PUBLISH_EXCLUDE_OLDER_EVENTS:
                                    xr.ReadAttributeValue();/* navigate to the attribute value */
                                    int.TryParse(xr.Value, out m_publishExcludeOlderEvents);
                                    break;
                                case KEY_SUBSCRIBE_LOCATION:
                                    xr.ReadAttributeValue();/* navigate to the attribute value */
                                    m_subscribeLocation = xr.Value;
                                    break;
                                case KEY_SUBSCRIBE_AUTHENTICATION_REQUIRED:
                                    xr.ReadAttributeValue();/* navigate to the attribute value */
                                    bool.TryParse(xr.Value, out m_subscribeAuthenticationRequired);
                                    break;
                                case KEY_SUBSCRIBE_USERNAME:
                                    xr.ReadAttributeValue();/* navigate to the attribute value */
                                    m_subscribeUsername = xr.Value;
                                    break;
                                case KEY_SUBSCRIBE_SAVE_PASSWORD:
                                    xr.ReadAttributeValue();/* navigate to the attribute value */
                                    bool.TryParse(xr.Value, out m_subscribeSavePassword);
                                    break;
                                case KEY_SUBSCRIBE_USE_SSL:
                                    xr.ReadAttributeValue();/* navigate to the attribute value */
                                    bool.TryParse(xr.Value, out m_subscribeUseSSL);
                                    break;
                                case KEY_SUBSCRIBE_PASSWORD:
                                    xr.ReadAttributeValue();/* navigate to the attribute value */
                                    string tempHA = xr.Value;
                                    
                                    // Same rule as for the publish password. SubscribeSavePassword
                                    // is not consulted here.
                                    if (tempHA.Length > 0)
                                        m_subscribePassword = Encryption.EncryptDecrypt(tempHA, m_passwordCryptoKey, false);
                                    break;
                                case KEY_SUBSCRIBE_UPDATE_INTERVAL:
                                    xr.ReadAttributeValue();/* navigate to the attribute value */
                                    m_subscribeUpdateInterval = xr.Value;
                                    break;
                                case KEY_SUBSCRIBE_INCLUDE_REMINDERS:
                                    xr.ReadAttributeValue();/* navigate to the attribute value */
                                    bool.TryParse(xr.Value, out m_subscribeIncludeReminders);
                                    break;
                                case KEY_SUBSCRIBE_INCLUDE_APPEARANCE:
                                    xr.ReadAttributeValue();/* navigate to the attribute value */
                                    bool.TryParse(xr.Value, out m_subscribeIncludeAppearance);
                                    break;
                                case KEY_SUBSCRIBE_EXCLUDE_OLDER_EVENTS:
                                    xr.ReadAttributeValue();/* navigate to the attribute value */
                                    int.TryParse(xr.Value, out m_subscribeExcludeOlderEvents);
                                    break;
                                case KEY_GOOGLE_CALENDAR_SYNC_FLAG:
                                    xr.ReadAttributeValue();/* navigate to the attribute value */
                                    bool.TryParse(xr.Value, out m_googleCalendarSyncFlag);
                                    break;
                                case KEY_GOOGLE_CALENDAR_ADDRESS:
                                    xr.ReadAttributeValue();/* navigate to the attribute value */
                                    m_googleCalendarAddress = xr.Value;
                                    break;
                                case KEY_GOOGLE_CALENDAR_SYNC_FREQ:
                                    xr.ReadAttributeValue();/* navigate to the attribute value */
                                    m_googleCalendarSyncFreq = xr.Value;
                                    break;
                                case KEY_GOOGLE_CALENDAR_SYNC_DIRECTION:
                                    xr.ReadAttributeValue();/* navigate to the attribute value */
                                    int temp = 2;
                                    int.TryParse(xr.Value, out temp);
                                    // The parsed number is stored as is. It becomes a
                                    // SyncDirectionType only later, in ConvertToCalendarData.
                                    m_googleCalendarSyncDirection = temp;
                                    break;
                                case KEY_GOOGLE_CALENDAR_EXCLUDE_OLDER_EVENTS:
                                    xr.ReadAttributeValue();/* navigate to the attribute value */
                                    int.TryParse(xr.Value, out m_googleCalendarExcludeOlderEvents);
                                    break;
                                case KEY_DEFAULT_EVENT_LENGTH:
                                    xr.ReadAttributeValue();/* navigate to the attribute value */
                                    m_defaultEventLength = xr.Value;
                                    break;
                                case KEY_DEFAULT_REMINDER_TIME:
                                    xr.ReadAttributeValue();/* navigate to the attribute value */
                                    m_defaultReminderTime = xr.Value;
                                    break;
                                case KEY_DEFAULT_RUN_PROGRAM_ENABLED:
                                    xr.ReadAttributeValue();/* navigate to the attribute value */
                                    bool.TryParse(xr.Value, out m_defaultRunProgramEnabled);
                                    break;
                                case KEY_DEFAULT_RUN_PROGRAM_COMMAND:
                                    xr.ReadAttributeValue();/* navigate to the attribute value */
                                    m_defaultRunProgramCommand = xr.Value;
                                    break;
                                case KEY_DEFAULT_RUN_PROGRAM_PARAMS:
                                    xr.ReadAttributeValue();/* navigate to the attribute value */
                                    m_defaultRunProgramParams = xr.Value;
                                    break;
                                case KEY_SHOW_CONFLICT_WARNING_LABEL:
                                    xr.ReadAttributeValue();/* navigate to the attribute value */
                                    bool.TryParse(xr.Value, out m_showConflictWarningLabel);
                                    break;
                                case KEY_SHOW_CONFLICT_WARNING_POPUP:
                                    xr.ReadAttributeValue();/* navigate to the attribute value */
                                    bool.TryParse(xr.Value, out m_showConflictWarningPopup);
                                    break;
                                case KEY_DEFAULT_EVENT_SETTINGS:
                                    xr.ReadAttributeValue();/* navigate to the attribute value */
                                    // The attribute value is the nested XML string as written by
                                    // WriteData, already unescaped by the reader. It is parsed
                                    // into the existing instance, not into a new one.
                                    m_defaultEventSettings.ReadData(xr.Value);
                                    // After every read, the snooze length on the default event
                                    // settings is cleared, whatever the nested string contained.
                                    m_defaultEventSettings.PopupReminderSnoozeLength = "";
                                    break;
                                // Unknown attribute names are skipped, so strings carrying extra
                                // attributes still load.
                                default:
                                    break;
                            }
                        }
                    }
                    xr.Close();
                }
                // The input string itself becomes the cache, not a rebuilt one. Until a setter
                // changes something, WriteData returns exactly this text, including any attribute
                // spellings that failed to parse.
                m_cachedDataString = data;
                // Any exception before this point, including malformed XML part way through, is
                // swallowed by the empty catch. Attributes already applied stay applied, and the
                // cache keeps its previous contents and state.
                m_cacheIsDirty = false;
            }
            catch
            {
            }
        }
        /// <summary>
        /// Collect variables and using XML stores them in cachedDataString variable and returns this variable
        /// </summary>
        /// <returns>Calendar data XML string</returns>
        public string WriteData()
        {
            // The cache is valid only between a successful ReadData and the next real property
            // change. For example, ReadData(s) followed by WriteData() returns s unchanged.
            if (!m_cacheIsDirty)
            {
                return m_cachedDataString;
            }

            // A freshly built string is returned but not stored in m_cachedDataString, and the
            // dirty flag stays set. Every later call therefore rebuilds the XML until ReadData
            // runs again.
            string output = "";

            using (System.IO.StringWriter outSTR = new System.IO.StringWriter())
            {
                try
                {
                    XmlTextWriter xw = new XmlTextWriter(outSTR);

                    xw.Formatting = System.Xml.Formatting.Indented;
                    // All settings become attributes of this one element. That is the shape
                    // ReadData expects, since it reads only the attributes of the first element.
                    xw.WriteStartElement(KEY_DATA); // root element

                    // bool.ToString yields "True" or "False", which bool.TryParse in ReadData
                    // accepts.
                    xw.WriteAttributeString(KEY_VISIBLE, m_visible.ToString());
                    xw.WriteAttributeString(KEY_GROUP_NAME, m_groupName);

                    xw.WriteAttributeString(KEY_PUBLISH_FLAG, m_publishFlag.ToString());
                    xw.WriteAttributeString(KEY_SUBSCRIBE_FLAG, m_subscribeFlag.ToString());
                    xw.WriteAttributeString(KEY_OUTLOOK_SYNC_FLAG, m_outlookSyncFlag.ToString());
                    xw.WriteAttributeString(KEY_OUTLOOK_SYNC_FREQ, m_outlookSyncFreq);
                    xw.WriteAttributeString(KEY_OUTLOOK_SYNC_EXCLUDE_OLDER_EVENTS, m_outlookSyncExcludeOlderEvents.ToString());

                    xw.WriteAttributeString(KEY_LAST_PUBLISHED, m_lastPublished);
                    xw.WriteAttributeString(KEY_LAST_PUBLISHED_ATTEMPT, m_lastPublishedAttempt);
                    xw.WriteAttributeString(KEY_LAST_SUBSCRIBED, m_lastSubscribed);
                    xw.WriteAttributeString(KEY_LAST_SUBSCRIBED_ATTEMPT, m_lastSubscribedAttempt);
                    xw.WriteAttributeString(KEY_LAST_OUTLOOK_SYNC, m_lastOutlookSync);
                    xw.WriteAttributeString(KEY_LAST_GOOGLE_SYNC, m_lastGoogleSync);

                    xw.WriteAttributeString(KEY_PUBLISH_LOCATION, m_publishLocation);
                    xw.WriteAttributeString(KEY_PUBLISH_AUTHENTICATION_REQUIRED, m_publishAuthenticationRequired.ToString());
                    xw.WriteAttributeString(KEY_PUBLISH_USERNAME, m_publishUsername);
                    // The password is encoded only when saving is on and there is something to
                    // save. The attribute is written in every case, empty otherwise, and ReadData
                    // skips empty values.
                    if(m_publishSavePassword && m_publishPassword != null && m_publishPassword.Length > 0)
                    {
                        string encryptedPassword = Encryption.EncryptDecrypt(m_publishPassword, m_passwordCryptoKey, true);
                        xw.WriteAttributeString(KEY_PUBLISH_PASSWORD, encryptedPassword);
                    }
                    else
                    {
                        xw.WriteAttributeString(KEY_PUBLISH_PASSWORD, "");
                    }
                    xw.WriteAttributeString(KEY_PUBLISH_SAVE_PASSWORD, m_publishSavePassword.ToString());
                    xw.WriteAttributeString(KEY_PUBLISH_USE_SSL, m_publishUseSSL.ToString());
                    xw.WriteAttributeString(KEY_PUBLISH_AUTOMATIC, m_publishAutomatic.ToString());
                    xw.WriteAttributeString(KEY_PUBLISH_AUTOMATIC_DAILY_TIME, m_publishAutomaticDailyTime);
                    xw.WriteAttributeString(KEY_PUBLISH_INCLUDE_REMINDERS, m_publishIncludeReminders.ToString());
                    xw.WriteAttributeString(KEY_PUBLISH_INCLUDE_APPEARANCE, m_publishIncludeAppearance.ToString());
                    xw.WriteAttributeString(KEY_PUBLISH_TIMEZONE, m_publishTimezone.ToString());
                    xw.WriteAttributeString(KEY_PUBLISH_EXCLUDE_OLDER_EVENTS, m_publishExcludeOlderEvents.ToString());

                    xw.WriteAttributeString(KEY_SUBSCRIBE_LOCATION, m_subscribeLocation);
                    xw.WriteAttributeString(KEY_SUBSCRIBE_AUTHENTICATION_REQUIRED, m_subscribeAuthenticationRequired.ToString());
                    xw.WriteAttributeString(KEY_SUBSCRIBE_USERNAME, m_subscribeUsername);
                    // Same rule as the publish password, using the same static key.
                    if(m_subscribeSavePassword && m_subscribePassword != null && m_subscribePassword.Length > 0)
                    {
                        string encryptedPassword = Encryption.EncryptDecrypt(m_subscribePassword, m_passwordCryptoKey, true);
                        xw.WriteAttributeString(KEY_SUBSCRIBE_PASSWORD, encryptedPassword);
                    }
                    else
                    {
                        xw.WriteAttributeString(KEY_SUBSCRIBE_PASSWORD, "");
                    }
                    xw.WriteAttributeString(KEY_SUBSCRIBE_SAVE_PASSWORD, m_subscribeSavePassword.ToString());
                    xw.WriteAttributeString(KEY_SUBSCRIBE_USE_SSL, m_subscribeUseSSL.ToString());
                    xw.WriteAttributeString(KEY_SUBSCRIBE_UPDATE_INTERVAL, m_subscribeUpdateInterval);
                    xw.WriteAttributeString(KEY_SUBSCRIBE_INCLUDE_REMINDERS, m_subscribeIncludeReminders.ToString());
                    xw.WriteAttributeString(KEY_SUBSCRIBE_INCLUDE_APPEARANCE, m_subscribeIncludeAppearance.ToString());
                    xw.WriteAttributeString(KEY_SUBSCRIBE_EXCLUDE_OLDER_EVENTS, m_subscribeExcludeOlderEvents.ToString());

                    xw.WriteAttributeString(KEY_GOOGLE_CALENDAR_SYNC_FLAG, m_googleCalendarSyncFlag.ToString());
                    xw.WriteAttributeString(KEY_GOOGLE_CALENDAR_ADDRESS, m_googleCalendarAddress);
                    xw.WriteAttributeString(KEY_GOOGLE_CALENDAR_SYNC_FREQ, m_googleCalendarSyncFreq);
                    xw.WriteAttributeString(KEY_GOOGLE_CALENDAR_SYNC_DIRECTION, m_googleCalendarSyncDirection.ToString());
                    xw.WriteAttributeString(KEY_GOOGLE_CALENDAR_EXCLUDE_OLDER_EVENTS, m_googleCalendarExcludeOlderEvents.ToString());

                    xw.WriteAttributeString(KEY_DEFAULT_EVENT_LENGTH, m_defaultEventLength);
                    xw.WriteAttributeString(KEY_DEFAULT_REMINDER_TIME, m_defaultReminderTime);
                    xw.WriteAttributeString(KEY_DEFAULT_RUN_PROGRAM_ENABLED, m_defaultRunProgramEnabled.ToString());
                    xw.WriteAttributeString(KEY_DEFAULT_RUN_PROGRAM_COMMAND, m_defaultRunProgramCommand);
                    xw.WriteAttributeString(KEY_DEFAULT_RUN_PROGRAM_PARAMS, m_defaultRunProgramParams);

                    xw.WriteAttributeString(KEY_SHOW_CONFLICT_WARNING_LABEL, m_showConflictWarningLabel.ToString());
                    xw.WriteAttributeString(KEY_SHOW_CONFLICT_WARNING_POPUP, m_showConflictWarningPopup.ToString());

                    // The nested WriteData output is XML placed inside an attribute value.
                    // XmlTextWriter escapes its quotes and angle brackets, so it comes back intact
                    // through xr.Value in ReadData.
                    xw.WriteAttributeString(KEY_DEFAULT_EVENT_SETTINGS, m_defaultEventSettings.WriteData());

                    xw.WriteEndElement(); // end of data
                    // Closing the writer flushes it into outSTR, so the string read on the next
                    // line is complete.
                    xw.Close();
                    output = outSTR.ToString();
                }
                catch (Exception ex)
                {
                    // Failures are logged through ErrorHandler.StackError and rethrown. The empty
                    // output is never returned on error.
                    ErrorHandler.StackError(ex);
                    throw;
                }
            }
        
            return output;
        }
        #endregion

        /// <summary>
        /// Converts Extended Calendar Data into Calendar Data object
        /// </summary>
        /// <returns>CalendarData</returns>
        public CalendarData ConvertToCalendarData()
        {
            // Builds a new CalendarData each call. EventDefaults is always filled, and the Google,
            // Outlook, Publish and Subscribe sections are assigned only when their flags are set.
            CalendarData NewCalendarData = new CalendarData();

            try
            {
                // A new GUID is generated on every call. Converting the same object twice gives
                // two calendars with different IDs, so callers must keep the result if they need a
                // stable ID.
                NewCalendarData.CalendarID = Guid.NewGuid().ToString();
                NewCalendarData.GroupName = this.GroupName;
                NewCalendarData.Visible = this.Visible;
                NewCalendarData.EventDefaults = new EventDefaultSettings();
                // The nested default event settings are converted by their own ConvertToEventData
                // and are not shared with this object.
                NewCalendarData.EventDefaults.Data = this.DefaultEventSettings.ConvertToEventData();
                NewCalendarData.EventDefaults.EventLength = this.DefaultEventLength;
                NewCalendarData.EventDefaults.ReminderTime = this.DefaultReminderTime;
                // Command and parameters are carried over only when running a program is enabled.
                // Otherwise RunProgram is not assigned.
                if (this.DefaultRunProgramEnabled)
                {
                    NewCalendarData.EventDefaults.RunProgram = new RunProgramSettings();
                    NewCalendarData.EventDefaults.RunProgram.Command = this.DefaultRunProgramCommand;
                    NewCalendarData.EventDefaults.RunProgram.Parameters = this.DefaultRunProgramParams;
                }
                NewCalendarData.EventDefaults.ShowConflictWarningLabel = this.ShowConflictWarningLabel;
                NewCalendarData.EventDefaults.ShowConflictWarningPopup = this.ShowConflictWarningPopup;
                if (this.GoogleCalendarSyncFlag)
                {
                    NewCalendarData.GoogleSync = new GoogleSyncSettings();
                    NewCalendarData.GoogleSync.CalendarAddress = this.GoogleCalendarAddress;
                    NewCalendarData.GoogleSync.ExcludeOlderEvents = this.GoogleCalendarExludeOlderEvents;
                    NewCalendarData.GoogleSync.Frequency = this.GoogleCalendarSyncFreq;
                    NewCalendarData.GoogleSync.LastSync = this.LastGoogleSync;
                    // Plain integer-to-enum cast. It does not fail for values that name no
                    // SyncDirectionType member.
                    NewCalendarData.GoogleSync.SyncDirection = (GoogleSyncSettings.SyncDirectionType)this.GoogleCalendarSyncDirection;
                }
                if (this.OutlookSyncFlag)
                {
                    NewCalendarData.OutlookSync = new OutlookSyncSettings();
                    NewCalendarData.OutlookSync.ExcludeOlderEvents = this.OutlookSyncExcludeOlderEvents;
                    NewCalendarData.OutlookSync.Frequency = this.OutlookSyncFreq;
                    NewCalendarData.OutlookSync.LastSync = this.LastOutlookSync;
                }
                if (this.PublishFlag)
                {
                    NewCalendarData.Publish = new PublishSettings();
                    // The user name, not PublishAuthenticationRequired, decides whether
                    // credentials are attached. An empty name means no Authentication block, even
                    // if a password is stored.
                    if (this.PublishUsername.Length > 0)
                    {
                        NewCalendarData.Publish.Authentication = new AuthenticationSettings();
                        NewCalendarData.Publish.Authentication.EncryptedPassword = this.PublishPassword;
                        NewCalendarData.Publish.Authentication.SavePassword = this.PublishSavePassword;
                        NewCalendarData.Publish.Authentication.Username = this.PublishUsername;
                        NewCalendarData.Publish.Authentication.UseSSL = this.PublishUseSSL;
                    }
                    NewCalendarData.Publish.Automatic = this.PublishAutomatic;
                    NewCalendarData.Publish.AutomaticDailyTime = this.PublishAutomaticDailyTime;
                    NewCalendarData.Publish.Destination = this.PublishLocation;
                    NewCalendarData.Publish.ExcludeOlderEvents = this.PublishExludeOlderEvents;
                    NewCalendarData.Publish.IncludeAppearance = this.PublishIncludeAppearance;
                    NewCalendarData.Publish.IncludeReminders = this.PublishIncludeReminders;
                    NewCalendarData.Publish.LastAttempted = this.LastPublishedAttempt;
                    NewCalendarData.Publish.LastCompleted = this.LastPublished;
                }
                // Subscribe mirrors Publish. The location becomes Source, and the update interval
                // is carried over as text.
                if (this.SubscribeFlag)
                {
                    NewCalendarData.Subscribe = new SubscribeSettings();
                    // As on the publish side, credentials are attached only for a non-empty user
                    // name, and a null SubscribeUsername would throw here.
                    if (this.SubscribeUsername.Length > 0)
                    {
                        NewCalendarData.Subscribe.Authentication = new AuthenticationSettings();
                        NewCalendarData.Subscribe.Authentication.EncryptedPassword = this.SubscribePassword;
                        NewCalendarData.Subscribe.Authentication.SavePassword = this.SubscribeSavePassword;
                        NewCalendarData.Subscribe.Authentication.Username = this.SubscribeUsername;
                        NewCalendarData.Subscribe.Authentication.UseSSL = this.SubscribeUseSSL;
                    }
                    NewCalendarData.Subscribe.ExcludeOlderEvents = this.SubscribeExludeOlderEvents;
                    NewCalendarData.Subscribe.IncludeAppearance = this.SubscribeIncludeAppearance;
                    NewCalendarData.Subscribe.IncludeReminders = this.SubscribeIncludeReminders;
                    NewCalendarData.Subscribe.LastAttempted = this.LastSubscribedAttempt;
                    NewCalendarData.Subscribe.LastCompleted = this.LastSubscribed;
                    NewCalendarData.Subscribe.Source = this.SubscribeLocation;
                    NewCalendarData.Subscribe.UpdateInterval = this.SubscribeUpdateInterval;
                }
            }
            catch (Exception ex)
            {
                // Errors are logged through ErrorHandler.StackError and rethrown, so a half-built
                // CalendarData is never returned.
                ErrorHandler.StackError(ex);
                throw;
            }

            return NewCalendarData;
        }
    }
}
