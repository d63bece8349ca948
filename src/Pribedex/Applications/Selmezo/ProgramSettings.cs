/*
 * Keeps the program's settings as static fields behind static properties. Most setters follow one
 * pattern: compare the incoming value with the stored field and, only when it differs, store it
 * and set IsDirty. Setting IsDirty restarts m_saveTimer, but only when the flag actually flips, so
 * the delayed save is timed from the first change since the flag was last cleared. The Version
 * setter also calls Save directly. Several getters do not simply return their field: some rewrite
 * it, some substitute a fallback, and some return a fixed value. CallUpgrade compares the stored
 * version with the running product's version.
 */
using System;
using System.IO;
using System.Drawing;
using System.Drawing.Text;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Collections.Specialized;
// using Pribedex.Applications.Selmezo.RemindersCore;

namespace Pribedex.Applications.Selmezo {
    public partial class ProgramSettings
    {
        /// <summary>
        /// Every change to this flag, whether false to true or true to false, stops and restarts
        /// m_saveTimer. Assigning the value the flag already holds does nothing. So while the
        /// settings are already dirty, further edits do not push the countdown back, and the timer
        /// keeps counting from the change that first made them dirty.
        /// </summary>
        private static bool IsDirty
        {
            get { return m_isDirty; }
            set
            {
                if (m_isDirty != value)
                {
                    // Stopping before starting makes the timer count a full interval again instead
                    // of finishing one already under way; Enabled is set as well so the timer runs
                    // even if it had been switched off.
                    m_saveTimer.Stop();
                    m_saveTimer.Enabled = true;
                    m_saveTimer.Start();
                    // The flag is stored only after the timer restart, and both happen inside the
                    // change check, so repeated identical assignments cost nothing.
                    m_isDirty = value;
                }
            }
        }

        /// <summary>
        /// File.Exists returns false rather than throwing when the path is null, empty, malformed
        /// or not accessible, so this reports false in those cases as well as when the file is
        /// absent.
        /// </summary>
        public static bool ProgramSettingsExist
        {
            get
            {
                return File.Exists(m_programSettingsFileName);
            }
        }

        public static bool CallUpgrade
        {
            get
            {
                bool result = false;

                try
                {
                    // Splitting on both '.' and ' ' means a value with a trailing word, such as
                    // "3.1 beta", yields the pieces "3", "1" and "beta", which passes the length
                    // test below; only the first two pieces are read.
                    string[] splitValues = m_version.Split(new char[] { '.', ' ' });
                    // A value with fewer than three pieces, such as "2.3" or an empty string,
                    // leaves result false without any comparison being made.
                    if (splitValues.Length >= 3)
                    {
                        // Convert.ToInt32 throws FormatException for a non-numeric piece such as
                        // "v2"; the catch below turns that into an error display and a false
                        // result.
                        int major = Convert.ToInt32(splitValues[0]);
                        int minor = Convert.ToInt32(splitValues[1]);

                        // The Version constructor throws if Application.ProductVersion is not in
                        // dotted numeric form; that failure is caught by the same handler.
                        Version currentVersion = new Version(Application.ProductVersion);

                        int currentMajor = currentVersion.Major;
                        int currentMinor = currentVersion.Minor;

                        // The major number decides first; the minor number is consulted only when
                        // the majors are equal, so 3.0 beats 2.9 even though 0 is less than 9.
                        if (currentMajor > major)
                        {
                            result = true;
                        }
                        else if (currentMajor == major)
                        {
                            if (currentMinor > minor)
                            {
                                result = true;
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Any failure here, including a NullReferenceException from a null m_version,
                    // is shown through ErrorHandler.DisplayError and the property then returns
                    // false, so callers of CallUpgrade do not receive the exception.
                    ErrorHandler.DisplayError(ex);
                }

                return result;
            }
        }

        /// <summary>
        /// Unlike the other setters, a change here also records the old value in m_previousVersion
        /// and calls Save at once, instead of waiting for m_saveTimer to fire.
        /// </summary>
        public static string Version
        {
            get { return m_version; }
            set
            {
                if (m_version != value)
                {
                    // The old value must be captured before m_version is overwritten; swapping
                    // these two lines would make PreviousVersion equal to the new version.
                    m_previousVersion = m_version;
                    m_version = value;

                    // IsDirty is set before Save is called, so the flag and its timer restart are
                    // already in place when Save runs.
                    IsDirty = true;

                    Save();
                }
            }
        }

        /// <summary>
        /// Besides this setter, the Version setter writes m_previousVersion directly on every
        /// version change, so a value set here lasts only until the next change of Version.
        /// </summary>
        public static string PreviousVersion
        {
            get { return m_previousVersion; }
            set
            {
                if (m_previousVersion != value)
                {
                    m_previousVersion = value;
                    IsDirty = true;
                }
            }
        }

        /// <summary>
        /// String settings compare with !=, which for strings tests value equality. An equal string
        /// from another source therefore leaves the settings clean, while a change of case alone,
        /// such as "en" to "EN", counts as a change.
        /// </summary>
        public static string Language
        {
            get { return m_language; }
            set
            {
                if (m_language != value)
                {
                    m_language = value;
                    IsDirty = true;
                }
            }
        }

        /// <summary>
        /// The path is stored as given; nothing here checks that the file exists or normalises the
        /// path.
        /// </summary>
        public static string DictionaryFile
        {
            get { return m_dictionaryFile; }
            set
            {
                if (m_dictionaryFile != value)
                {
                    m_dictionaryFile = value;
                    IsDirty = true;
                }
            }
        }

        /// <summary>
        /// Like the other string setters, this accepts null; null differs from any non-empty stored
        /// name, so assigning it marks the settings dirty.
        /// </summary>
        public static string SelectedCalendarName
        {
            get { return m_selectedCalendarName; }
            set
            {
                if (m_selectedCalendarName != value)
                {
                    m_selectedCalendarName = value;
                    IsDirty = true;
                }
            }
        }

        public static bool SelectedCalendarLock
        {
            get { return m_selectedCalendarLock; }
            set
            {
                if (m_selectedCalendarLock != value)
                {
                    m_selectedCalendarLock = value;
                    IsDirty = true;
                }
            }
        }

        /// <summary>
        /// Compared as an enum, so only a real change of Normal, Minimized or Maximized marks the
        /// settings dirty.
        /// </summary>
        public static System.Windows.Forms.FormWindowState WindowState
        {
            get { return m_windowState; }
            set
            {
                if (m_windowState != value)
                {
                    m_windowState = value;
                    IsDirty = true;
                }
            }
        }

        /// <summary>
        /// Point inequality compares both X and Y, so moving the window by a single pixel on either
        /// axis counts as a change.
        /// </summary>
        public static Point WindowLocation
        {
            get { return m_windowLocation; }
            set
            {
                if (m_windowLocation != value)
                {
                    m_windowLocation = value;
                    IsDirty = true;
                }
            }
        }

        /// <summary>
        /// Testing Width and Height separately is the same as Size inequality; resizing to
        /// identical dimensions leaves the flag untouched.
        /// </summary>
        public static Size WindowSize
        {
            get { return m_windowSize; }
            set
            {
                if ((m_windowSize.Width != value.Width) || (m_windowSize.Height != value.Height))
                {
                    m_windowSize = value;
                    IsDirty = true;
                }
            }
        }

        /// <summary>
        /// A null assignment is ignored and the previous collection stays in place. This setter
        /// does not set IsDirty at all, so a new list is persisted only when some other change
        /// triggers a save. Edits made through the returned collection do not mark the settings
        /// dirty either.
        /// </summary>
        public static StringCollection RecentSearchStrings
        {
            get { return m_recentSearchStrings; }
            set
            {
                if (value != null)
                {
                    m_recentSearchStrings = value;
                }
            }
        }

        /// <summary>
        /// Each read appends the lower-cased current account name if it is missing, so the returned
        /// collection contains it after the first read. The append does not set IsDirty.
        /// StringCollection.Contains is case-sensitive, so a stored "Admin" does not match the
        /// lower-cased "admin", and both entries end up in the list.
        /// </summary>
        public static StringCollection UserNames
        {
            get
            {
                // ToLower uses the current culture, so the stored form of a name can depend on the
                // culture the program runs under.
                string userName = Environment.UserName.ToLower();

                if (!m_userNames.Contains(userName))
                {
                    m_userNames.Add(userName);
                }

                return m_userNames;
            }
            // Null is ignored; as with RecentSearchStrings, replacing the collection does not mark
            // the settings dirty.
            set
            {
                if (value != null)
                {
                    m_userNames = value;
                }
            }
        }

        /// <summary>
        /// Null is ignored. Any non-null assignment marks the settings dirty, even when it is the
        /// same instance already held. Callers that edit the collection they were handed must
        /// assign it back here for the change to start the save timer.
        /// </summary>
        public static StringCollection ContactListVisibleColumnNames
        {
            get { return m_contactListVisibleColumnNames; }
            set
            {
                if (value != null)
                {
                    m_contactListVisibleColumnNames = value;

                    IsDirty = true;
                }
            }
        }

        /// <summary>
        /// Same rule as the contact column list: assigning back the collection you edited is what
        /// makes the change count.
        /// </summary>
        public static StringCollection EventListVisibleColumnNames
        {
            get { return m_eventListVisibleColumnNames; }
            set
            {
                if (value != null)
                {
                    m_eventListVisibleColumnNames = value;

                    IsDirty = true;
                }
            }
        }

        public static StringCollection TaskListVisibleColumnNames
        {
            get { return m_taskListVisibleColumnNames; }
            set
            {
                if (value != null)
                {
                    m_taskListVisibleColumnNames = value;

                    IsDirty = true;
                }
            }
        }

        public static StringCollection NoteListVisibleColumnNames
        {
            get { return m_noteListVisibleColumnNames; }
            set
            {
                if (value != null)
                {
                    m_noteListVisibleColumnNames = value;

                    IsDirty = true;
                }
            }
        }

        /// <summary>
        /// There is no range check, so zero or a negative height is stored as given.
        /// </summary>
        public static int NoteListRowHeight
        {
            get { return m_noteListRowHeight; }
            set
            {
                if (m_noteListRowHeight != value)
                {
                    m_noteListRowHeight = value;
                    IsDirty = true;
                }
            }
        }

        /// <summary>
        /// Reading this setting rewrites a stored "OfficeBlue2016.isl" theme path to
        /// "SelmeZo.isl". The rewrite changes the field but does not mark the settings dirty. It
        /// reaches disk only with the next save caused by some other change.
        /// </summary>
        public static string ThemeFile
        {
            get
            {
                // Contains and Replace are ordinal and case-sensitive, so a lower-case
                // "officeblue2016.isl" is left alone, and Replace rewrites every occurrence. For
                // example, "Themes\OfficeBlue2016.isl" becomes "Themes\SelmeZo.isl".
                if (m_themeFile.Contains("OfficeBlue2016.isl"))
                {
                    m_themeFile = m_themeFile.Replace("OfficeBlue2016.isl", "SelmeZo.isl");
                }
                return m_themeFile;
            }
            set
            {
                // The comparison is made against the field as it stands, which may already have
                // been rewritten by an earlier read of the getter.
                if (m_themeFile != value)
                {
                    m_themeFile = value;
                    IsDirty = true;
                }
            }
        }

        /// <summary>
        /// This desktop theme path is kept separately from ThemeFile and is not rewritten on read.
        /// </summary>
        public static string ThemeFileDesktop
        {
            get { return m_themeFileDesktop; }
            set
            {
                if (m_themeFileDesktop != value)
                {
                    m_themeFileDesktop = value;
                    IsDirty = true;
                }
            }
        }

        /// <summary>
        /// Each view flag is its own field. Setting one to true does not clear the others, so
        /// several can be true at once unless callers clear them.
        /// </summary>
        public static bool DayViewIsActive
        {
            get { return m_dayViewIsActive; }
            set
            {
                if (m_dayViewIsActive != value)
                {
                    m_dayViewIsActive = value;
                    IsDirty = true;
                }
            }
        }

        public static bool WeekViewIsActive
        {
            get { return m_weekViewIsActive; }
            set
            {
                if (m_weekViewIsActive != value)
                {
                    m_weekViewIsActive = value;
                    IsDirty = true;
                }
            }
        }

        public static bool MonthViewIsActive
        {
            get { return m_monthViewIsActive; }
            set
            {
                if (m_monthViewIsActive != value)
                {
                    m_monthViewIsActive = value;
                    IsDirty = true;
                }
            }
        }

        /// <summary>
        /// The desktop view flags are separate fields from the main ones; changing
        /// MonthViewIsActive has no effect here.
        /// </summary>
        public static bool MonthViewIsActiveDesktop
        {
            get { return m_monthViewIsActiveDesktop; }
            set
            {
                if (m_monthViewIsActiveDesktop != value)
                {
                    m_monthViewIsActiveDesktop = value;
                    IsDirty = true;
                }
            }
        }

        public static bool WeekViewIsActiveDesktop
        {
            get { return m_weekViewIsActiveDesktop; }
            set
            {
                if (m_weekViewIsActiveDesktop != value)
                {
                    m_weekViewIsActiveDesktop = value;
                    IsDirty = true;
                }
            }
        }

        public static bool DayViewIsActiveDesktop
        {
            get { return m_dayViewIsActiveDesktop; }
            set
            {
                if (m_dayViewIsActiveDesktop != value)
                {
                    m_dayViewIsActiveDesktop = value;
                    IsDirty = true;
                }
            }
        }

        public static bool YearViewIsActive
        {
            get { return m_yearViewIsActive; }
            set
            {
                if (m_yearViewIsActive != value)
                {
                    m_yearViewIsActive = value;
                    IsDirty = true;
                }
            }
        }

        public static bool TimelineViewIsActive
        {
            get { return m_timelineViewIsActive; }
            set
            {
                if (m_timelineViewIsActive != value)
                {
                    m_timelineViewIsActive = value;
                    IsDirty = true;
                }
            }
        }

        public static bool EventListViewIsActive
        {
            get { return m_eventListViewIsActive; }
            set
            {
                if (m_eventListViewIsActive != value)
                {
                    m_eventListViewIsActive = value;
                    IsDirty = true;
                }
            }
        }

        public static bool TaskListViewIsActive
        {
            get { return m_taskListViewIsActive; }
            set
            {
                if (m_taskListViewIsActive != value)
                {
                    m_taskListViewIsActive = value;
                    IsDirty = true;
                }
            }
        }

        public static bool NoteListViewIsActive
        {
            get { return m_noteListViewIsActive; }
            set
            {
                if (m_noteListViewIsActive != value)
                {
                    m_noteListViewIsActive = value;
                    IsDirty = true;
                }
            }
        }

        public static bool ContactListViewIsActive
        {
            get { return m_contactListViewIsActive; }
            set
            {
                if (m_contactListViewIsActive != value)
                {
                    m_contactListViewIsActive = value;
                    IsDirty = true;
                }
            }
        }

        /// <summary>
        /// The proxy settings are plain stored values; none of the setters check them against each
        /// other, so authentication fields can be set while ProxyFlag is false.
        /// </summary>
        public static bool ProxyFlag
        {
            get { return m_proxyFlag; }
            set
            {
                if (m_proxyFlag != value)
                {
                    m_proxyFlag = value;
                    IsDirty = true;
                }
            }
        }

        public static bool ProxyUsesIE
        {
            get { return m_proxyUsesIE; }
            set
            {
                if (m_proxyUsesIE != value)
                {
                    m_proxyUsesIE = value;
                    IsDirty = true;
                }
            }
        }

        /// <summary>
        /// Gets or sets the address of the update server's version list (a server on this
        /// machine by default; the update check reports when it can't be reached).
        /// </summary>
        public static string UpdateServerAddress
        {
            get { return m_updateServerAddress; }
            set
            {
                if (m_updateServerAddress != value)
                {
                    m_updateServerAddress = value;
                    IsDirty = true;
                }
            }
        }

        /// <summary>
        /// The server name is stored as given, without trimming or any format check.
        /// </summary>
        public static string ProxyServer
        {
            get { return m_proxyServer; }
            set
            {
                if (m_proxyServer != value)
                {
                    m_proxyServer = value;
                    IsDirty = true;
                }
            }
        }

        /// <summary>
        /// Being a uint, the port cannot be negative, but nothing here limits it to the TCP range,
        /// so a value above 65535 is accepted.
        /// </summary>
        public static uint ProxyPort
        {
            get { return m_proxyPort; }
            set
            {
                if (m_proxyPort != value)
                {
                    m_proxyPort = value;
                    IsDirty = true;
                }
            }
        }

        public static bool ProxyAuthenticationFlag
        {
            get { return m_proxyAuthenticationFlag; }
            set
            {
                if (m_proxyAuthenticationFlag != value)
                {
                    m_proxyAuthenticationFlag = value;
                    IsDirty = true;
                }
            }
        }

        public static string ProxyUsername
        {
            get { return m_proxyUsername; }
            set
            {
                if (m_proxyUsername != value)
                {
                    m_proxyUsername = value;
                    IsDirty = true;
                }
            }
        }

        /// <summary>
        /// The string is stored exactly as passed in; this property itself performs no encryption
        /// or decryption.
        /// </summary>
        public static string ProxyEncryptedPassword
        {
            get { return m_proxyEncryptedPassword; }
            set
            {
                if (m_proxyEncryptedPassword != value)
                {
                    m_proxyEncryptedPassword = value;
                    IsDirty = true;
                }
            }
        }

        /// <summary>
        /// The email account settings are stored independently; changing any of them does not reset
        /// EmailTested.
        /// </summary>
        public static string EmailName
        {
            get { return m_emailName; }
            set
            {
                if (m_emailName != value)
                {
                    m_emailName = value;
                    IsDirty = true;
                }
            }
        }

        /// <summary>
        /// No format check is applied to the address; any string, including null, is stored.
        /// </summary>
        public static string EmailAddress
        {
            get { return m_emailAddress; }
            set
            {
                if (m_emailAddress != value)
                {
                    m_emailAddress = value;
                    IsDirty = true;
                }
            }
        }

        public static string EmailServerName
        {
            get { return m_emailServerName; }
            set
            {
                if (m_emailServerName != value)
                {
                    m_emailServerName = value;
                    IsDirty = true;
                }
            }
        }

        public static string EmailUsername
        {
            get { return m_emailUsername; }
            set
            {
                if (m_emailUsername != value)
                {
                    m_emailUsername = value;
                    IsDirty = true;
                }
            }
        }

        public static string EmailEncryptedPassword
        {
            get { return m_emailEncryptedPassword; }
            set
            {
                if (m_emailEncryptedPassword != value)
                {
                    m_emailEncryptedPassword = value;
                    IsDirty = true;
                }
            }
        }

        /// <summary>
        /// As with ProxyPort, the uint type excludes negatives but does not bound the value to a
        /// valid port.
        /// </summary>
        public static uint EmailServerPort
        {
            get { return m_emailServerPort; }
            set
            {
                if (m_emailServerPort != value)
                {
                    m_emailServerPort = value;
                    IsDirty = true;
                }
            }
        }

        public static string EmailExchangeMailboxName
        {
            get { return m_emailExchangeMailboxName; }
            set
            {
                if (m_emailExchangeMailboxName != value)
                {
                    m_emailExchangeMailboxName = value;
                    IsDirty = true;
                }
            }
        }

        public static string EmailExchangeServerURL
        {
            get { return m_emailExchangeServerURL; }
            set
            {
                if (m_emailExchangeServerURL != value)
                {
                    m_emailExchangeServerURL = value;
                    IsDirty = true;
                }
            }
        }

        /// <summary>
        /// A separate flag from EmailExchangeUsername and the related password and domain; setting
        /// it leaves those fields untouched.
        /// </summary>
        public static bool EmailExchangeDefaultLogin
        {
            get { return m_emailExchangeDefaultLogin; }
            set
            {
                if (m_emailExchangeDefaultLogin != value)
                {
                    m_emailExchangeDefaultLogin = value;
                    IsDirty = true;
                }
            }
        }

        public static string EmailExchangeUsername
        {
            get { return m_emailExchangeUsername; }
            set
            {
                if (m_emailExchangeUsername != value)
                {
                    m_emailExchangeUsername = value;
                    IsDirty = true;
                }
            }
        }

        public static string EmailExchangeEncryptedPassword
        {
            get { return m_emailExchangeEncryptedPassword; }
            set
            {
                if (m_emailExchangeEncryptedPassword != value)
                {
                    m_emailExchangeEncryptedPassword = value;
                    IsDirty = true;
                }
            }
        }

        public static string EmailExchangeDomain
        {
            get { return m_emailExchangeDomain; }
            set
            {
                if (m_emailExchangeDomain != value)
                {
                    m_emailExchangeDomain = value;
                    IsDirty = true;
                }
            }
        }

        /// <summary>
        /// A stored flag only; callers are responsible for clearing it when the server, credentials
        /// or account type change.
        /// </summary>
        public static bool EmailTested
        {
            get { return m_emailTested; }
            set
            {
                if (m_emailTested != value)
                {
                    m_emailTested = value;
                    IsDirty = true;
                }
            }
        }

        /// <summary>
        /// The SMS settings follow the same pattern as the email ones and are not validated against
        /// each other.
        /// </summary>
        public static bool SMSAccountActivated
        {
            get { return m_smsAccountActivated; }
            set
            {
                if (m_smsAccountActivated != value)
                {
                    m_smsAccountActivated = value;
                    IsDirty = true;
                }
            }
        }

        /// <summary>
        /// Phone numbers are stored as free text; no digits-only or length check is made.
        /// </summary>
        public static string SMSPhoneNumber
        {
            get { return m_smsPhoneNumber; }
            set
            {
                if (m_smsPhoneNumber != value)
                {
                    m_smsPhoneNumber = value;
                    IsDirty = true;
                }
            }
        }

        public static string HomePhoneNumber
        {
            get { return m_homePhoneNumber; }
            set
            {
                if (m_homePhoneNumber != value)
                {
                    m_homePhoneNumber = value;
                    IsDirty = true;
                }
            }
        }

        public static string BusinessPhoneNumber
        {
            get { return m_businessPhoneNumber; }
            set
            {
                if (m_businessPhoneNumber != value)
                {
                    m_businessPhoneNumber = value;
                    IsDirty = true;
                }
            }
        }

        public static string SMSUsername
        {
            get { return m_smsUsername; }
            set
            {
                if (m_smsUsername != value)
                {
                    m_smsUsername = value;
                    IsDirty = true;
                }
            }
        }

        public static string SMSCarrierName
        {
            get { return m_smsCarrierName; }
            set
            {
                if (m_smsCarrierName != value)
                {
                    m_smsCarrierName = value;
                    IsDirty = true;
                }
            }
        }

        public static string SMSGateway
        {
            get { return m_smsGateway; }
            set
            {
                if (m_smsGateway != value)
                {
                    m_smsGateway = value;
                    IsDirty = true;
                }
            }
        }

        /// <summary>
        /// As with EmailTested, editing the SMS fields does not clear this flag.
        /// </summary>
        public static bool SMSTested
        {
            get { return m_smsTested; }
            set
            {
                if (m_smsTested != value)
                {
                    m_smsTested = value;
                    IsDirty = true;
                }
            }
        }

        /// <summary>
        /// There is no lower or upper bound, so zero or a negative limit is stored as given.
        /// </summary>
        public static int SMSMaxMsgChars
        {
            get { return m_smsMaxMsgChars; }
            set
            {
                if (m_smsMaxMsgChars != value)
                {
                    m_smsMaxMsgChars = value;
                    IsDirty = true;
                }
            }
        }

        public static SMSAccountType SMSAccountType
        {
            get { return m_smsAccountType; }
            set
            {
                if (m_smsAccountType != value)
                {
                    m_smsAccountType = value;
                    IsDirty = true;
                }
            }
        }

        /// <summary>
        /// The getter never returns EXCHANGE. If the field holds EXCHANGE, the first read rewrites
        /// it to SMTP and returns SMTP, without setting IsDirty, so the change reaches disk only
        /// with the next save caused by some other change. The setter still accepts EXCHANGE and
        /// marks the settings dirty when it differs, but the next read turns it back into SMTP.
        /// </summary>
        public static EmailAccountType EmailAccountType
        {
            get
            {
                if (m_emailAccountType == EmailAccountType.EXCHANGE)
                {
                    m_emailAccountType = EmailAccountType.SMTP;
                }

                return m_emailAccountType;
            }
            set
            {
                if (m_emailAccountType != value)
                {
                    m_emailAccountType = value;
                    IsDirty = true;
                }
            }
        }

        public static string SMSEncryptedPassword
        {
            get { return m_smsEncryptedPassword; }
            set
            {
                if (m_smsEncryptedPassword != value)
                {
                    m_smsEncryptedPassword = value;
                    IsDirty = true;
                }
            }
        }

        /// <summary>
        /// For a Dictionary, != compares references. Adding entries to the dictionary already held
        /// and assigning it back does not mark the settings dirty, while any different instance
        /// does. Unlike the StringCollection setters, null is accepted and stored.
        /// </summary>
        public static Dictionary<string, string> SMSOtherFields
        {
            get { return m_smsOtherFields; }
            set
            {
                if (m_smsOtherFields != value)
                {
                    m_smsOtherFields = value;
                    IsDirty = true;
                }
            }
        }

        /// <summary>
        /// Templates are stored verbatim; no placeholder syntax is checked here.
        /// </summary>
        public static string SMSOtherSendToTemplate
        {
            get { return m_smsOtherSendToTemplate; }
            set
            {
                if (m_smsOtherSendToTemplate != value)
                {
                    m_smsOtherSendToTemplate = value;
                    IsDirty = true;
                }
            }
        }

        public static string SMSOtherSubjectTemplate
        {
            get { return m_smsOtherSubjectTemplate; }
            set
            {
                if (m_smsOtherSubjectTemplate != value)
                {
                    m_smsOtherSubjectTemplate = value;
                    IsDirty = true;
                }
            }
        }

        /// <summary>
        /// The language string is not checked against installed voices or cultures.
        /// </summary>
        public static string TTSLanguage
        {
            get { return m_ttsLanguage; }
            set
            {
                if (m_ttsLanguage != value)
                {
                    m_ttsLanguage = value;
                    IsDirty = true;
                }
            }
        }

        public static bool TTSIsFemale
        {
            get { return m_ttsIsFemale; }
            set
            {
                if (m_ttsIsFemale != value)
                {
                    m_ttsIsFemale = value;
                    IsDirty = true;
                }
            }
        }

        /// <summary>
        /// No wrap-around or range check is applied; the caller decides how the index advances.
        /// </summary>
        public static int NextAppearanceIndex
        {
            get { return m_nextAppearanceIndex; }
            set
            {
                if (m_nextAppearanceIndex != value)
                {
                    m_nextAppearanceIndex = value;
                    IsDirty = true;
                }
            }
        }

        public static CompletedEventAppearanceType CompletedEventAppearance
        {
            // The getter returns Fade regardless of the stored field.
            get { return CompletedEventAppearanceType.Fade; }
            set
            {
                // The setter still stores the value and marks the settings dirty, so the field can
                // hold a value that callers reading the property never see.
                if (m_completedEventAppearance != value)
                {
                    m_completedEventAppearance = value;
                    IsDirty = true;
                }
            }
        }

        public static bool AllowCustomEventAppearances
        {
            get { return m_allowCustomEventAppearances; }
            set
            {
                if (m_allowCustomEventAppearances != value)
                {
                    m_allowCustomEventAppearances = value;
                    IsDirty = true;
                }
            }
        }

        /// <summary>
        /// The format string is stored without being tried against a date, so an invalid pattern is
        /// only noticed wherever it is later used.
        /// </summary>
        public static string ReminderDateTimeFormat
        {
            get { return m_reminderDateTimeFormat; }
            set
            {
                if (m_reminderDateTimeFormat != value)
                {
                    m_reminderDateTimeFormat = value;
                    IsDirty = true;
                }
            }
        }

        public static bool VoiceReminderSpeakLettersOfAllCaps
        {
            get { return m_voiceReminderSpeakLettersOfAllCaps; }
            set
            {
                if (m_voiceReminderSpeakLettersOfAllCaps != value)
                {
                    m_voiceReminderSpeakLettersOfAllCaps = value;
                    IsDirty = true;
                }
            }
        }

        public static string DefaultVoice
        {
            get { return m_defaultVoice; }
            set
            {
                if (m_defaultVoice != value)
                {
                    m_defaultVoice = value;
                    IsDirty = true;
                }
            }
        }

        /// <summary>
        /// The MRU lists follow the column-list rule: null is ignored and any non-null assignment
        /// marks the settings dirty, even for the same instance. Nothing here caps the list length
        /// or removes duplicates.
        /// </summary>
        public static StringCollection MRU_Pictures
        {
            get { return m_MRU_Pictures; }
            set
            {
                if (value != null)
                {
                    m_MRU_Pictures = value;
                    IsDirty = true;
                }
            }
        }

        public static StringCollection MRU_Media
        {
            get { return m_MRU_Media; }
            set
            {
                if (value != null)
                {
                    m_MRU_Media = value;
                    IsDirty = true;
                }
            }
        }

        public static StringCollection MRU_WebPages
        {
            get { return m_MRU_WebPages; }
            set
            {
                if (value != null)
                {
                    m_MRU_WebPages = value;
                    IsDirty = true;
                }
            }
        }

        public static StringCollection MRU_Sounds
        {
            get { return m_MRU_Sounds; }
            set
            {
                if (value != null)
                {
                    m_MRU_Sounds = value;
                    IsDirty = true;
                }
            }
        }

        public static StringCollection MRU_Programs
        {
            get { return m_MRU_Programs; }
            set
            {
                if (value != null)
                {
                    m_MRU_Programs = value;
                    IsDirty = true;
                }
            }
        }

        public static StringCollection MRU_Thumbnails
        {
            get { return m_MRU_Thumbnails; }
            set
            {
                if (value != null)
                {
                    m_MRU_Thumbnails = value;
                    IsDirty = true;
                }
            }
        }

        /// <summary>
        /// Same rule as the MRU lists: assign the collection back after editing it so that the save
        /// timer is started.
        /// </summary>
        public static StringCollection CollapsedGroupNames
        {
            get { return m_collapsedGroupNames; }
            set
            {
                if (value != null)
                {
                    m_collapsedGroupNames = value;
                    IsDirty = true;
                }
            }
        }

        public static bool HideCompletedEvents        
        {
            get { return m_hideCompletedEvents; }
            set
            {
                if (m_hideCompletedEvents != value)
                {
                    m_hideCompletedEvents = value;
                    IsDirty = true;
                }
            }
        }

        public static bool HideCompletedTasks
        {
            get { return m_hideCompletedTasks; }
            set
            {
                if (m_hideCompletedTasks != value)
                {
                    m_hideCompletedTasks = value;
                    IsDirty = true;
                }
            }
        }

        /// <summary>
        /// The getter returns false whatever has been stored; the setter still records the value
        /// and marks the settings dirty.
        /// </summary>
        public static bool HideCustomTab
        {
            get
            {
                return false;
            }
            set
            {
                if (m_hideCustomTab != value)
                {
                    m_hideCustomTab = value;
                    IsDirty = true;
                }
            }
        }

        /// <summary>
        /// The column counts are not range-checked, so zero or a negative count is stored as given.
        /// </summary>
        public static int NumberCustomFieldColumnsOnEventEditor
        {
            get { return m_numberCustomFieldColumnsOnEventEditor; }
            set
            {
                if (m_numberCustomFieldColumnsOnEventEditor != value)
                {
                    m_numberCustomFieldColumnsOnEventEditor = value;
                    IsDirty = true;
                }
            }
        }

        public static int NumberCustomFieldColumnsOnTaskEditor
        {
            get { return m_numberCustomFieldColumnsOnTaskEditor; }
            set
            {
                if (m_numberCustomFieldColumnsOnTaskEditor != value)
                {
                    m_numberCustomFieldColumnsOnTaskEditor = value;
                    IsDirty = true;
                }
            }
        }

        public static int NumberCustomFieldColumnsOnNoteEditor
        {
            get { return m_numberCustomFieldColumnsOnNoteEditor; }
            set
            {
                if (m_numberCustomFieldColumnsOnNoteEditor != value)
                {
                    m_numberCustomFieldColumnsOnNoteEditor = value;
                    IsDirty = true;
                }
            }
        }

        public static bool WizardExecuted
        {
            get { return m_wizardExecuted; }
            set
            {
                if (m_wizardExecuted != value)
                {
                    m_wizardExecuted = value;
                    IsDirty = true;
                }
            }
        }

        public static bool PrintMonthHideOverflow
        {
            get { return m_printMonthHideOverflow; }
            set
            {
                if (m_printMonthHideOverflow != value)
                {
                    m_printMonthHideOverflow = value;
                    IsDirty = true;
                }
            }
        }

        public static bool PrintMonthShadeDatesInOtherMonths
        {
            get { return m_printMonthShadeDatesInOtherMonths; }
            set
            {
                if (m_printMonthShadeDatesInOtherMonths != value)
                {
                    m_printMonthShadeDatesInOtherMonths = value;
                    IsDirty = true;
                }
            }
        }

        /// <summary>
        /// The print range settings are free-form strings with no validation; each print style has
        /// its own field.
        /// </summary>
        public static string PrintRangeDaily
        {
            get { return m_printRangeDaily; }
            set
            {
                if (m_printRangeDaily != value)
                {
                    m_printRangeDaily = value;
                    IsDirty = true;
                }
            }
        }

        public static string PrintRangeWeekly
        {
            get { return m_printRangeWeekly; }
            set
            {
                if (m_printRangeWeekly != value)
                {
                    m_printRangeWeekly = value;
                    IsDirty = true;
                }
            }
        }

        public static string PrintRangeMonthly
        {
            get { return m_printRangeMonthly; }
            set
            {
                if (m_printRangeMonthly != value)
                {
                    m_printRangeMonthly = value;
                    IsDirty = true;
                }
            }
        }

        public static string PrintRangeYearly
        {
            get { return m_printRangeYearly; }
            set
            {
                if (m_printRangeYearly != value)
                {
                    m_printRangeYearly = value;
                    IsDirty = true;
                }
            }
        }

        public static string PrintRangeTimeline
        {
            get { return m_printRangeTimeline; }
            set
            {
                if (m_printRangeTimeline != value)
                {
                    m_printRangeTimeline = value;
                    IsDirty = true;
                }
            }
        }

        public static string PrintRangeDetails
        {
            get { return m_printRangeDetails; }
            set
            {
                if (m_printRangeDetails != value)
                {
                    m_printRangeDetails = value;
                    IsDirty = true;
                }
            }
        }

        public static string PrintRangeMemo
        {
            get { return m_printRangeMemo; }
            set
            {
                if (m_printRangeMemo != value)
                {
                    m_printRangeMemo = value;
                    IsDirty = true;
                }
            }
        }

        /// <summary>
        /// The property is spelled TriFold, while its field uses a lower-case "f"
        /// (m_printRangeTrifold).
        /// </summary>
        public static string PrintRangeTriFold
        {
            get { return m_printRangeTrifold; }
            set
            {
                if (m_printRangeTrifold != value)
                {
                    m_printRangeTrifold = value;
                    IsDirty = true;
                }
            }
        }

        public static string ViewListType
        {
            get { return m_viewListType; }
            set
            {
                if (m_viewListType != value)
                {
                    m_viewListType = value;
                    IsDirty = true;
                }
            }
        }

        public static string ViewEventListRange
        {
            get { return m_viewEventListRange; }
            set
            {
                if (m_viewEventListRange != value)
                {
                    m_viewEventListRange = value;
                    IsDirty = true;
                }
            }
        }

        public static string ViewEventSearchRange
        {
            get { return m_viewEventSearchRange; }
            set
            {
                if (m_viewEventSearchRange != value)
                {
                    m_viewEventSearchRange = value;
                    IsDirty = true;
                }
            }
        }

        /// <summary>
        /// A stored date in year 1, which includes the default DateTime.MinValue, is treated as
        /// unset, and DateTime.Today (local midnight) is returned instead. The fallback is not
        /// written back to the field. A read just before midnight and another just after therefore
        /// return different dates.
        /// </summary>
        public static DateTime ViewEventListStartDate
        {
            get
            {
                if (m_viewEventListStartDate.Date.Year > 1)
                {
                    return m_viewEventListStartDate;
                }

                return DateTime.Today;
            }
            set
            {
                // The setter compares against the raw field, not the fallback. Assigning today's
                // date while the field is unset still marks the settings dirty, because the field
                // holds MinValue rather than today.
                if (m_viewEventListStartDate != value)
                {
                    m_viewEventListStartDate = value;
                    IsDirty = true;
                }
            }
        }

        public static DateTime ViewEventSearchStartDate
        {
            get
            {
                if (m_viewEventSearchStartDate.Date.Year > 1)
                {
                    return m_viewEventSearchStartDate;
                }

                return DateTime.Today;
            }
            set
            {
                if (m_viewEventSearchStartDate != value)
                {
                    m_viewEventSearchStartDate = value;
                    IsDirty = true;
                }
            }
        }

        /// <summary>
        /// Same fallback as the view dates: a field left at its default reads as today.
        /// </summary>
        public static DateTime PrintStartDate
        {
            get
            {
                if (m_printStartDate.Date.Year > 1)
                {
                    return m_printStartDate;
                }

                return DateTime.Today;
            }
            set
            {
                if (m_printStartDate != value)
                {
                    m_printStartDate = value;
                    IsDirty = true;
                }
            }
        }

        /// <summary>
        /// Start and end dates fall back independently, and nothing checks that the end date is not
        /// before the start date. With both unset, both read as today.
        /// </summary>
        public static DateTime ViewEventListEndDate
        {
            get
            {
                if (m_viewEventListEndDate.Date.Year > 1)
                {
                    return m_viewEventListEndDate;
                }

                return DateTime.Today;
            }
            set
            {
                if (m_viewEventListEndDate != value)
                {
                    m_viewEventListEndDate = value;
                    IsDirty = true;
                }
            }
        }

        public static DateTime ViewEventSearchEndDate
        {
            get
            {
                if (m_viewEventSearchEndDate.Date.Year > 1)
                {
                    return m_viewEventSearchEndDate;
                }

                return DateTime.Today;
            }
            set
            {
                if (m_viewEventSearchEndDate != value)
                {
                    m_viewEventSearchEndDate = value;
                    IsDirty = true;
                }
            }
        }

        /// <summary>
        /// Like PrintStartDate, the fallback is computed on each read and is not stored.
        /// </summary>
        public static DateTime PrintEndDate
        {
            get
            {
                if (m_printEndDate.Date.Year > 1)
                {
                    return m_printEndDate;
                }

                return DateTime.Today;
            }
            set
            {
                if (m_printEndDate != value)
                {
                    m_printEndDate = value;
                    IsDirty = true;
                }
            }
        }

        public static string ViewTaskListRange
        {
            get { return m_viewTaskListRange; }
            set
            {
                if (m_viewTaskListRange != value)
                {
                    m_viewTaskListRange = value;
                    IsDirty = true;
                }
            }
        }

        public static string ViewNoteListRange
        {
            get { return m_viewNoteListRange; }
            set
            {
                if (m_viewNoteListRange != value)
                {
                    m_viewNoteListRange = value;
                    IsDirty = true;
                }
            }
        }

        public static string ViewNoteSearchRange
        {
            get { return m_viewNoteSearchRange; }
            set
            {
                if (m_viewNoteSearchRange != value)
                {
                    m_viewNoteSearchRange = value;
                    IsDirty = true;
                }
            }
        }

        /// <summary>
        /// The note list and note search dates use the same year-greater-than-1 test and today
        /// fallback as the event dates.
        /// </summary>
        public static DateTime ViewNoteListStartDate
        {
            get
            {
                if (m_viewNoteListStartDate.Date.Year > 1)
                {
                    return m_viewNoteListStartDate;
                }

                return DateTime.Today;
            }
            set
            {
                if (m_viewNoteListStartDate != value)
                {
                    m_viewNoteListStartDate = value;
                    IsDirty = true;
                }
            }
        }

        public static DateTime ViewNoteSearchStartDate
        {
            get
            {
                if (m_viewNoteSearchStartDate.Date.Year > 1)
                {
                    return m_viewNoteSearchStartDate;
                }

                return DateTime.Today;
            }
            set
            {
                if (m_viewNoteSearchStartDate != value)
                {
                    m_viewNoteSearchStartDate = value;
                    IsDirty = true;
                }
            }
        }

        public static DateTime ViewNoteListEndDate
        {
            get
            {
                if (m_viewNoteListEndDate.Date.Year > 1)
                {
                    return m_viewNoteListEndDate;
                }

                return DateTime.Today;
            }
            set
            {
                if (m_viewNoteListEndDate != value)
                {
                    m_viewNoteListEndDate = value;
                    IsDirty = true;
                }
            }
        }

        /// <summary>
        /// As with the others, assigning DateTime.MinValue stores it, and later reads then fall
        /// back to today.
        /// </summary>
        public static DateTime ViewNoteSearchEndDate
        {
            get
            {
                if (m_viewNoteSearchEndDate.Date.Year > 1)
                {
                    return m_viewNoteSearchEndDate;
                }

                return DateTime.Today;
            }
            set
            {
                if (m_viewNoteSearchEndDate != value)
                {
                    m_viewNoteSearchEndDate = value;
                    IsDirty = true;
                }
            }
        }

        /// <summary>
        /// Only the flag is stored here; when and how updates are checked is handled elsewhere.
        /// </summary>
        public static bool CheckForUpdates
        {
            get { return m_checkForUpdates; }
            set
            {
                if (m_checkForUpdates != value)
                {
                    m_checkForUpdates = value;
                    IsDirty = true;
                }
            }
        }

        public static bool AutoBackupFlag
        {
            get { return m_autoBackupFlag; }
            set
            {
                if (m_autoBackupFlag != value)
                {
                    m_autoBackupFlag = value;
                    IsDirty = true;
                }
            }
        }

        /// <summary>
        /// The interval is kept as a string and is not parsed or checked here.
        /// </summary>
        public static string AutoBackupInterval
        {
            get { return m_autoBackupInterval; }
            set
            {
                if (m_autoBackupInterval != value)
                {
                    m_autoBackupInterval = value;
                    IsDirty = true;
                }
            }
        }

        public static string AutoBackupLocation
        {
            // The getter ignores m_autoBackupLocation and builds the path from the executable's
            // folder. An executable at C:\Apps\Tool\app.exe gives C:\Apps\Tool\Backup on Windows.
            // A location assigned through the setter is stored and marks the settings dirty, but
            // is not returned here.
            get
            {
                FileInfo fi = new FileInfo(Application.ExecutablePath);
                // FileInfo.DirectoryName has no trailing separator, so one is inserted before
                // "Backup".
                string nPath = fi.DirectoryName + Path.DirectorySeparatorChar + "Backup";
                
                return nPath;
            }
            set
            {
                if (m_autoBackupLocation != value)
                {
                    m_autoBackupLocation = value;
                    IsDirty = true;
                }
            }
        }

        public static bool AutoBackupCleanFlag
        {
            get { return m_autoBackupCleanFlag; }
            set
            {
                if (m_autoBackupCleanFlag != value)
                {
                    m_autoBackupCleanFlag = value;
                    IsDirty = true;
                }
            }
        }

        /// <summary>
        /// The age threshold is a plain int with no range check; zero or a negative value is stored
        /// as given.
        /// </summary>
        public static int AutoBackupCleanOlder
        {
            get { return m_autoBackupCleanOlder; }
            set
            {
                if (m_autoBackupCleanOlder != value)
                {
                    m_autoBackupCleanOlder = value;
                    IsDirty = true;
                }
            }
        }

        /// <summary>
        /// The interval is kept as a string, and the day view, desktop day view and week view each
        /// have their own field.
        /// </summary>
        public static string TimeSlotIntervalDayView
        {
            get { return m_timeSlotIntervalDayView; }
            set
            {
                if (m_timeSlotIntervalDayView != value)
                {
                    m_timeSlotIntervalDayView = value;
                    IsDirty = true;
                }
            }
        }

        public static string DesktopTimeSlotIntervalDayView
        {
            get { return m_desktopTimeSlotIntervalDayView; }
            set
            {
                if (m_desktopTimeSlotIntervalDayView != value)
                {
                    m_desktopTimeSlotIntervalDayView = value;
                    IsDirty = true;
                }
            }
        }

        public static string TimeSlotIntervalWeekView
        {
            get { return m_timeSlotIntervalWeekView; }
            set
            {
                if (m_timeSlotIntervalWeekView != value)
                {
                    m_timeSlotIntervalWeekView = value;
                    IsDirty = true;
                }
            }
        }
    }
}
