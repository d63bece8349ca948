/*
 * Restores the program's settings from an XML file into the static fields of ProgramSettings, then
 * refreshes a backup copy of that file. Load streams through the document once with a forward-only
 * reader. An outer switch matches element names. For the main data element, an inner switch
 * matches each attribute name and parses the attribute's text into the type of its field. Two
 * small elements give the main window's position and size, and named list elements go to
 * LoadStringCollection or LoadDictionaryCollection, which share the same reader. All results land
 * in static fields shared across the partial class, so later readers see whatever the most recent
 * Load left there.
 */
using System;

using System.Runtime.InteropServices.ComTypes;
using System.Windows.Forms;
using System.Xml;
using System.Drawing;
using System.IO;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win.UltraWinGrid;
namespace Pribedex.Applications.Selmezo
{	
	public partial class ProgramSettings
	{
        /// <summary>
        /// Reads the settings file and assigns every recognised attribute to its static field. Only
        /// keys present in the file are assigned, so any setting missing from the file keeps the
        /// value it had before this call. Unrecognised element and attribute names are skipped
        /// without error. Any exception from opening or parsing the file leaves this method before
        /// the backup copy at the end, so a file that cannot be read never replaces the backup.
        /// </summary>
        public static void Load(String filename = "")
        {
            // An empty name means the caller wants the normal settings file. Passing the backup
            // file name lets a caller reload from the backup instead.
            if (filename.Length == 0)
            {
                // m_programSettingsFileName is a static field, so the file opened here depends on
                // its value at the moment Load runs; it must already hold a path before any call
                // that passes no name. A null argument is not treated like an empty one: reading
                // Length on null throws NullReferenceException before any reader is created, and
                // no field is changed.
                filename = m_programSettingsFileName;
            }

            // The reader opens the file at once and keeps it open until Close below.
            XmlTextReader reader = new XmlTextReader(filename);
            // Only significant whitespace is reported as nodes, so indentation between elements
            // does not produce extra nodes in the loop.
            reader.WhitespaceHandling = WhitespaceHandling.Significant;
            // With no resolver, external DTDs and entities named in the file are never fetched.
            reader.XmlResolver = null;

            // Every node is visited, including end tags and text. The switch compares only the
            // node name, so an end tag with a known name also enters its case. End tags carry no
            // attributes, so the HasAttributes checks make those visits do nothing.
            while (reader.Read())
            {
                // reader.Name is the qualified name of the current node. For elements it includes
                // any prefix, and for text, comment and whitespace nodes it is empty, so those
                // nodes match no case and go straight to the next Read. Matching is ordinal and
                // case-sensitive, so an element spelled with other capitals is skipped. Depth is
                // ignored, so a known element is handled wherever it sits in the tree, and if the
                // same element appears twice, values from the later one overwrite those from the
                // earlier one.
                switch (reader.Name)
                {
                    // All scalar settings are attributes of this one element. Each attribute is
                    // matched by name, so their order in the file does not matter.
                    case KEY_DATA:

                        // HasAttributes is true for the data element's start tag when it carries
                        // at least one attribute. An empty element with no attributes skips the
                        // inner loop, and every scalar field keeps the value it had before Load.
                        if (reader.HasAttributes)
                        {
                            // MoveToNextAttribute walks every attribute of the element once and
                            // returns false after the last one. XML does not allow two attributes
                            // with the same name on one element, so the parser rejects a duplicate
                            // before any case sees it.
                            while (reader.MoveToNextAttribute())
                            {
                                // These scratch values are declared inside the loop, so each
                                // attribute starts from zero and never sees a value left over from
                                // an earlier attribute.
                                Int32 hotkeyValue = 0;
                                // The three scratch locals are declared at the top of the
                                // attribute loop, outside the switch sections, so several sections
                                // can share them. A C# switch block is one declaration space, so
                                // two sections could not each declare their own local under the
                                // same name.
                                Int32 colorValue = 0;
                                // databaseServerPort is used only by the database port case, which
                                // copies it into m_databaseServerPort after parsing.
                                // UInt32.TryParse leaves it 0 for negative text such as "-1", for
                                // text above 4294967295 and for anything that is not a plain whole
                                // number.
                                UInt32 databaseServerPort = 0;

                                // Each case label is a string constant. Every KEY_ name used below
                                // must therefore be a compile-time const, and no two may have the
                                // same value, because duplicate case values in one switch do not
                                // compile. An attribute whose name matches no label falls out of
                                // the switch without touching any field. Attribute names are
                                // compared exactly, so a prefixed name such as "p:" plus the key
                                // does not match.
                                switch (reader.Name)
                                {
                                    case KEY_VERSION:
                                        // ReadAttributeValue moves onto the attribute's text node,
                                        // and reader.Value is then read from that node. Almost
                                        // every case below repeats this pair.
                                        reader.ReadAttributeValue();
                                        // The version text is stored as found, with no trimming or
                                        // format check. An attribute written with an empty value
                                        // sets the field to the empty string instead of leaving
                                        // its earlier value, because reader.Value is then empty.
                                        m_version = reader.Value;
                                        break;
                                    case KEY_PREVIOUSVERSION:
                                        reader.ReadAttributeValue();
                                        // m_previousVersion is filled only from its own attribute.
                                        // Nothing in this method copies m_version into it or
                                        // compares the two, so any link between them comes only
                                        // from what the file holds.
                                        m_previousVersion = reader.Value;
                                        break;
                                    case KEY_LANGUAGE:
                                        reader.ReadAttributeValue();
                                        // The language text is assigned whole. String settings in
                                        // this switch are never trimmed, so spaces written inside
                                        // the quotes stay part of the stored value.
                                        m_language = reader.Value;
                                        break;
                                    case KEY_DICTIONARY_FILE:
                                        reader.ReadAttributeValue();
                                        // The dictionary file value is kept as a path string. Load
                                        // does not check that the file exists or that the path is
                                        // well formed, so a path that is wrong or no longer valid
                                        // is restored just as it was written.
                                        m_dictionaryFile = reader.Value;
                                        break;
                                    case KEY_SELECTEDCALENDARNAME:
                                        reader.ReadAttributeValue();
                                        // The calendar name is matched to nothing here. If no
                                        // calendar of that name exists, the stored name is kept
                                        // anyway, and the lock flag read next is applied without
                                        // regard to it.
                                        m_selectedCalendarName = reader.Value;
                                        break;
                                    case KEY_SELECTEDCALENDARLOCK:
                                        reader.ReadAttributeValue();
                                        // Boolean.TryParse accepts "True" or "False" in any letter
                                        // case, with surrounding whitespace allowed. For any other
                                        // text it sets the field to false, so a damaged value
                                        // turns the option off rather than keeping its default.
                                        Boolean.TryParse(reader.Value, out m_selectedCalendarLock);
                                        break;
                                    case KEY_WINDOWSTATE:
                                        reader.ReadAttributeValue();
                                        // The int is parsed before the cast because TryParse
                                        // cannot write directly to an enum. Text that does not
                                        // parse gives 0.
                                        Int32 windowState = 0;
                                        // Int32.TryParse uses integer number styles with the
                                        // current culture. Leading and trailing white space and a
                                        // leading sign are accepted, but thousands separators,
                                        // decimal points and hex are not. So " 2 " gives 2, and
                                        // "2.0" or "0x2" give 0.
                                        Int32.TryParse(reader.Value, out windowState);
                                        // The cast accepts any integer, including numbers that no
                                        // FormWindowState member defines. For example, "7" is
                                        // stored as (FormWindowState)7.
                                        m_windowState = (FormWindowState)windowState;
                                        break;
                                    case KEY_THEMEFILE:
                                        reader.ReadAttributeValue();
                                        // The theme file for this window and the Desktop theme
                                        // file in the next case are separate fields. Setting one
                                        // never changes the other, so a file that holds only one
                                        // of them leaves the other at its earlier value.
                                        m_themeFile = reader.Value;
                                        break;
                                    case KEY_THEMEFILEDESKTOP:
                                        reader.ReadAttributeValue();
                                        m_themeFileDesktop = reader.Value;
                                        break;
                                    case KEY_DAYVIEWISACTIVE:
                                        reader.ReadAttributeValue();
                                        // The view flags are read one by one, and nothing here
                                        // checks that exactly one of them is true. A file can turn
                                        // on several views at once, or none at all, and the fields
                                        // keep that combination as written.
                                        Boolean.TryParse(reader.Value, out m_dayViewIsActive);
                                        break;
                                    case KEY_WEEKVIEWISACTIVE:
                                        reader.ReadAttributeValue();
                                        Boolean.TryParse(reader.Value, out m_weekViewIsActive);
                                        break;
                                    case KEY_MONTHVIEWISACTIVE:
                                        reader.ReadAttributeValue();
                                        Boolean.TryParse(reader.Value, out m_monthViewIsActive);
                                        break;
                                    case KEY_MONTHVIEWISACTIVEDESKTOP:
                                        reader.ReadAttributeValue();
                                        // The Desktop flags form a second set next to the plain
                                        // view flags and are parsed the same way. Each pair is
                                        // independent, so a Desktop flag never takes its
                                        // counterpart's value when its own attribute is missing.
                                        Boolean.TryParse(reader.Value, out m_monthViewIsActiveDesktop);
                                        break;
                                    case KEY_WEEKVIEWISACTIVEDESKTOP:
                                        reader.ReadAttributeValue();
                                        Boolean.TryParse(reader.Value, out m_weekViewIsActiveDesktop);
                                        break;
                                    case KEY_DAYVIEWISACTIVEDESKTOP:
                                        reader.ReadAttributeValue();
                                        Boolean.TryParse(reader.Value, out m_dayViewIsActiveDesktop);
                                        break;
                                    case KEY_YEARVIEWISACTIVE:
                                        reader.ReadAttributeValue();
                                        Boolean.TryParse(reader.Value, out m_yearViewIsActive);
                                        break;
                                    case KEY_TIMELINEVIEWISACTIVE:
                                        reader.ReadAttributeValue();
                                        Boolean.TryParse(reader.Value, out m_timelineViewIsActive);
                                        break;
                                    case KEY_LISTVIEWISACTIVE:
                                        reader.ReadAttributeValue();
                                        Boolean.TryParse(reader.Value, out m_listViewIsActive);
                                        break;
                                    case KEY_EVENTLISTVIEWISACTIVE:
                                        reader.ReadAttributeValue();
                                        Boolean.TryParse(reader.Value, out m_eventListViewIsActive);
                                        break;
                                    case KEY_TASKLISTVIEWISACTIVE:
                                        reader.ReadAttributeValue();
                                        Boolean.TryParse(reader.Value, out m_taskListViewIsActive);
                                        break;
                                    case KEY_NOTELISTROWHEIGHT:
                                        reader.ReadAttributeValue();
                                        // A value that does not parse gives a row height of 0.
                                        Int32 noteListRowHeight = 0;
                                        Int32.TryParse(reader.Value, out noteListRowHeight);
                                        // The parsed number is written to the field once per
                                        // attribute, through the local: either the number from the
                                        // file or 0. A height such as "-20" parses and is stored
                                        // as -20, because no lower bound is applied.
                                        m_noteListRowHeight = noteListRowHeight;
                                        break;
                                    case KEY_NOTELISTVIEWISACTIVE:
                                        reader.ReadAttributeValue();
                                        Boolean.TryParse(reader.Value, out m_noteListViewIsActive);
                                        break;
                                    case KEY_CONTACTLISTVIEWISACTIVE:
                                        reader.ReadAttributeValue();
                                        Boolean.TryParse(reader.Value, out m_contactListViewIsActive);
                                        break;
                                    case KEY_PROXYFLAG:
                                        reader.ReadAttributeValue();
                                        Boolean.TryParse(reader.Value, out m_proxyFlag);
                                        break;
                                    case KEY_PROXYUSESIE:
                                        reader.ReadAttributeValue();
                                        // m_proxyUsesIE and m_proxyFlag come from separate
                                        // attributes and are parsed independently, so a file can
                                        // hold any combination of the two. Load does not give
                                        // either one precedence over the other.
                                        Boolean.TryParse(reader.Value, out m_proxyUsesIE);
                                        break;
                                    case KEY_PROXYSERVER:
                                        reader.ReadAttributeValue();
                                        // The proxy server text is taken exactly as written. If it
                                        // carries a port, as in "host:8080", that port stays
                                        // inside this string. The separate port attribute below is
                                        // parsed on its own and never reads from this value.
                                        m_proxyServer = reader.Value;
                                        break;
                                    case KEY_UPDATESERVERADDRESS:
                                        reader.ReadAttributeValue();
                                        // The update server address is stored as raw text. No URI
                                        // parsing or validation happens here, so any string,
                                        // including an empty one, is accepted and kept.
                                        m_updateServerAddress = reader.Value;
                                        break;
                                    case KEY_PROXYPORT:
                                        reader.ReadAttributeValue();
                                        // UInt32.TryParse rejects negative numbers and values
                                        // above 4294967295, and stores 0 in those cases.
                                        UInt32.TryParse(reader.Value, out m_proxyPort);
                                        break;
                                    case KEY_PROXYAUTHENTICATIONFLAG:
                                        reader.ReadAttributeValue();
                                        Boolean.TryParse(reader.Value, out m_proxyAuthenticationFlag);
                                        break;
                                    case KEY_PROXYUSERNAME:
                                        reader.ReadAttributeValue();
                                        // The proxy user name is stored even when the
                                        // authentication flag in the file is false. Each attribute
                                        // is applied without regard to the others, so the flags
                                        // and the credentials can disagree after loading.
                                        m_proxyUsername = reader.Value;
                                        break;
                                    // The password is stored exactly as found in the file. Nothing
                                    // in this method decrypts it.
                                    case KEY_PROXYENCRYPTEDPASSWORD:
                                        reader.ReadAttributeValue();
                                        m_proxyEncryptedPassword = reader.Value;
                                        break;
                                    case KEY_EMAILNAME:
                                        reader.ReadAttributeValue();
                                        // The e-mail display name, address, server name and user
                                        // name in the next cases are four separate string
                                        // attributes. None is derived from another, so an address
                                        // with a user part does not fill in a missing user name.
                                        m_emailName = reader.Value;
                                        break;
                                    case KEY_EMAILADDRESS:
                                        reader.ReadAttributeValue();
                                        m_emailAddress = reader.Value;
                                        break;
                                    case KEY_EMAILSERVERNAME:
                                        reader.ReadAttributeValue();
                                        m_emailServerName = reader.Value;
                                        break;
                                    case KEY_EMAILUSERNAME:
                                        reader.ReadAttributeValue();
                                        m_emailUsername = reader.Value;
                                        break;
                                    case KEY_EMAILENCRYPTEDPASSWORD:
                                        reader.ReadAttributeValue();
                                        m_emailEncryptedPassword = reader.Value;
                                        break;
                                    case KEY_EMAILEXCHANGEMAILBOXNAME:
                                        reader.ReadAttributeValue();
                                        m_emailExchangeMailboxName = reader.Value;
                                        break;
                                    case KEY_EMAILEXCHANGESERVERURL:
                                        reader.ReadAttributeValue();
                                        m_emailExchangeServerURL = reader.Value;
                                        break;
                                    case KEY_EMAILEXCHANGEDEFAULTLOGIN:
                                        reader.ReadAttributeValue();
                                        // m_emailExchangeDefaultLogin is parsed like the other
                                        // Booleans. It is a separate attribute from the user name,
                                        // password and domain around it, so a true flag does not
                                        // clear those strings, and a false one does not require
                                        // them.
                                        Boolean.TryParse(reader.Value, out m_emailExchangeDefaultLogin);
                                        break;
                                    case KEY_EMAILEXCHANGEUSERNAME:
                                        reader.ReadAttributeValue();
                                        m_emailExchangeUsername = reader.Value;
                                        break;
                                    case KEY_EMAILEXCHANGEENCRYPTEDPASSWORD:
                                        reader.ReadAttributeValue();
                                        m_emailExchangeEncryptedPassword = reader.Value;
                                        break;
                                    case KEY_EMAILEXCHANGEDOMAIN:
                                        reader.ReadAttributeValue();
                                        m_emailExchangeDomain = reader.Value;
                                        break;
                                    case KEY_EMAILSERVERPORT:
                                        reader.ReadAttributeValue();
                                        // The e-mail server port is read straight into its field.
                                        // Because the field is passed with out, it must be
                                        // declared exactly UInt32; changing it to Int32 or UInt16
                                        // would stop this line from compiling. Text "587" gives
                                        // 587, and "-587" gives 0.
                                        UInt32.TryParse(reader.Value, out m_emailServerPort);
                                        break;
                                    case KEY_EMAILTESTED:
                                        reader.ReadAttributeValue();
                                        Boolean.TryParse(reader.Value, out m_emailTested);
                                        break;
                                    case KEY_SMSACCOUNTACTIVATED:
                                        reader.ReadAttributeValue();
                                        // The SMS activation flag is independent of the SMS user
                                        // name, carrier and gateway strings read nearby. The file
                                        // may set it true while those strings are empty, and Load
                                        // accepts that.
                                        Boolean.TryParse(reader.Value, out m_smsAccountActivated);
                                        break;
                                    case KEY_SMSPHONENUMBER:
                                        reader.ReadAttributeValue();
                                        // Phone numbers are kept as strings rather than parsed as
                                        // numbers. Formatting characters such as spaces, dashes,
                                        // brackets or a leading plus sign therefore stay exactly
                                        // as they were written.
                                        m_smsPhoneNumber = reader.Value;
                                        break;
                                    case KEY_HOMEPHONENUMBER:
                                        reader.ReadAttributeValue();
                                        m_homePhoneNumber = reader.Value;
                                        break;
                                    case KEY_BUSINESSPHONENUMBER:
                                        reader.ReadAttributeValue();
                                        m_businessPhoneNumber = reader.Value;
                                        break;
                                    case KEY_SMSUSERNAME:
                                        reader.ReadAttributeValue();
                                        m_smsUsername = reader.Value;
                                        break;
                                    case KEY_SMSCARRIERNAME:
                                        reader.ReadAttributeValue();
                                        m_smsCarrierName = reader.Value;
                                        break;
                                    case KEY_SMSGATEWAY:
                                        reader.ReadAttributeValue();
                                        // The gateway is stored as raw text next to the carrier
                                        // name. Load does not look one up from the other, so the
                                        // two can disagree if the file holds mismatched values.
                                        m_smsGateway = reader.Value;
                                        break;
                                    case KEY_SMSCARRIERTESTED:
                                        reader.ReadAttributeValue();
                                        // The attribute named by KEY_SMSCARRIERTESTED is stored in
                                        // m_smsTested. The key and field names differ, so a search
                                        // for one of them will not turn up the other.
                                        Boolean.TryParse(reader.Value, out m_smsTested);
                                        break;
                                    // The file must hold whole numbers here. Text such as "160.5"
                                    // fails to parse and stores 0.
                                    case KEY_SMSMAXMSGCHARS:
                                        reader.ReadAttributeValue();
                                        // Because the field is passed with out, any parse writes
                                        // to m_smsMaxMsgChars itself. A negative number such as
                                        // "-5" parses and is stored as -5, because Load applies no
                                        // lower bound.
                                        Int32.TryParse(reader.Value, out m_smsMaxMsgChars);
                                        break;
                                    case KEY_SMSACCOUNTTYPE:
                                        reader.ReadAttributeValue();
                                        // As with the window state, this is parsed as an int and
                                        // then cast to the enum. A failed parse gives member value
                                        // 0.
                                        Int32 smsAccountType = 0;
                                        Int32.TryParse(reader.Value, out smsAccountType);
                                        m_smsAccountType = (SMSAccountType)smsAccountType;
                                        break;
                                    case KEY_EMAILACCOUNTTYPE:
                                        reader.ReadAttributeValue();
                                        Int32 emailAccountType = 0;
                                        Int32.TryParse(reader.Value, out emailAccountType);
                                        // The e-mail account type uses the same pattern of parsing
                                        // an int and then casting it. An out-of-range number such
                                        // as 99 becomes (EmailAccountType)99, which matches no
                                        // named member but is still stored.
                                        m_emailAccountType = (EmailAccountType)emailAccountType;
                                        break;
                                    case KEY_SMSPASSWORDENCRYPTED:
                                        reader.ReadAttributeValue();
                                        // The key KEY_SMSPASSWORDENCRYPTED fills
                                        // m_smsEncryptedPassword. The words are in a different
                                        // order in the key and in the field, which matters when
                                        // you search for one of them.
                                        m_smsEncryptedPassword = reader.Value;
                                        break;
                                    case KEY_SMSOTHERSENDTOTEMPLATE:
                                        reader.ReadAttributeValue();
                                        // The send-to and subject templates are stored as raw
                                        // text, one attribute each. Load does not expand any
                                        // placeholders they may contain, so they are restored
                                        // exactly as written.
                                        m_smsOtherSendToTemplate = reader.Value;
                                        break;
                                    case KEY_SMSOTHERSUBJECTTEMPLATE:
                                        reader.ReadAttributeValue();
                                        m_smsOtherSubjectTemplate = reader.Value;
                                        break;
                                    case KEY_TTSLANGUAGE:
                                        reader.ReadAttributeValue();
                                        // The speech language is a free string. Load does not
                                        // check it against any list of installed languages, and
                                        // the gender flag read next is stored independently of it.
                                        m_ttsLanguage = reader.Value;
                                        break;
                                    case KEY_TTSISFEMALE:
                                        reader.ReadAttributeValue();
                                        Boolean.TryParse(reader.Value, out m_ttsIsFemale);
                                        break;
                                    case KEY_NEXTAPPEARANCEINDEX:
                                        reader.ReadAttributeValue();
                                        // m_nextAppearanceIndex is restored as stored, with no
                                        // range applied. A value of 0, which is also what
                                        // unreadable text gives, is kept like any other number.
                                        Int32.TryParse(reader.Value, out m_nextAppearanceIndex);
                                        break;
                                    case KEY_COMPLETEDEVENTAPPEARANCE:
                                        reader.ReadAttributeValue();
                                        Int32 completedEventAppearance = 0;
                                        Int32.TryParse(reader.Value, out completedEventAppearance);
                                        // The completed-event appearance uses the same pattern of
                                        // parsing an int and then casting it. Unreadable text
                                        // gives enum member value 0, and a number outside the
                                        // enum's members is stored as that raw number.
                                        m_completedEventAppearance = (CompletedEventAppearanceType)completedEventAppearance;
                                        break;
                                    case KEY_ALLOWCUSTOMEVENTAPPEARANCES:
                                        reader.ReadAttributeValue();
                                        Boolean.TryParse(reader.Value, out m_allowCustomEventAppearances);
                                        break;
                                    case KEY_REMINDERDATETIMEFORMAT:
                                        reader.ReadAttributeValue();
                                        // The reminder date format is kept as a literal string.
                                        // Load does not try it against DateTime formatting, so an
                                        // unusual or empty pattern is stored as found.
                                        m_reminderDateTimeFormat = reader.Value;
                                        break;
                                    case KEY_VOICEREMINDERSPEAKLETTERSOFALLCAPS:
                                        reader.ReadAttributeValue();
                                        Boolean.TryParse(reader.Value, out m_voiceReminderSpeakLettersOfAllCaps);
                                        break;
                                    case KEY_DEFAULT_VOICE:
                                        reader.ReadAttributeValue();
                                        // The default voice name is stored as text. No lookup
                                        // against installed voices happens during loading.
                                        m_defaultVoice = reader.Value;
                                        break;
                                    case KEY_HIDECOMPLETEDEVENTS:
                                        reader.ReadAttributeValue();
                                        Boolean.TryParse(reader.Value, out m_hideCompletedEvents);
                                        break;
                                    case KEY_HIDECOMPLETEDTASKS:
                                        reader.ReadAttributeValue();
                                        Boolean.TryParse(reader.Value, out m_hideCompletedTasks);
                                        break;
                                    case KEY_HIDECUSTOMTAB:
                                        reader.ReadAttributeValue();
                                        Boolean.TryParse(reader.Value, out m_hideCustomTab);
                                        break;
                                    case KEY_NUMBER_CUSTOM_FIELD_COLS_EVENT_EDITOR:
                                        reader.ReadAttributeValue();
                                        // The three editor column counts are plain integers, one
                                        // attribute each. Zero or a negative number is stored as
                                        // is, because Load applies no minimum.
                                        Int32.TryParse(reader.Value, out m_numberCustomFieldColumnsOnEventEditor);
                                        break;
                                    case KEY_NUMBER_CUSTOM_FIELD_COLS_TASK_EDITOR:
                                        reader.ReadAttributeValue();
                                        Int32.TryParse(reader.Value, out m_numberCustomFieldColumnsOnTaskEditor);
                                        break;
                                    case KEY_NUMBER_CUSTOM_FIELD_COLS_NOTE_EDITOR:
                                        reader.ReadAttributeValue();
                                        Int32.TryParse(reader.Value, out m_numberCustomFieldColumnsOnNoteEditor);
                                        break;
                                    case KEY_WIZARDEXECUTED:
                                        reader.ReadAttributeValue();
                                        Boolean.TryParse(reader.Value, out m_wizardExecuted);
                                        break;
                                    case KEY_PRINTMONTHHIDEOVERFLOW:
                                        reader.ReadAttributeValue();
                                        Boolean.TryParse(reader.Value, out m_printMonthHideOverflow);
                                        break;
                                    case KEY_PRINTMONTHSHADEDATESINOTHERMONTHS:
                                        reader.ReadAttributeValue();
                                        Boolean.TryParse(reader.Value, out m_printMonthShadeDatesInOtherMonths);
                                        break;
                                    case KEY_PRINTRANGEDAILY:
                                        reader.ReadAttributeValue();
                                        // The print ranges are kept as raw strings, one per print
                                        // layout in the cases that follow. Load converts none of
                                        // them to numbers or dates.
                                        m_printRangeDaily = reader.Value;
                                        break;
                                    case KEY_PRINTRANGEWEEKLY:
                                        reader.ReadAttributeValue();
                                        m_printRangeWeekly = reader.Value;
                                        break;
                                    case KEY_PRINTRANGEMONTHLY:
                                        reader.ReadAttributeValue();
                                        m_printRangeMonthly = reader.Value;
                                        break;
                                    case KEY_PRINTRANGEYEARLY:
                                        reader.ReadAttributeValue();
                                        m_printRangeYearly = reader.Value;
                                        break;
                                    case KEY_PRINTRANGETIMELINE:
                                        reader.ReadAttributeValue();
                                        m_printRangeTimeline = reader.Value;
                                        break;
                                    case KEY_PRINTRANGEDETAILS:
                                        reader.ReadAttributeValue();
                                        m_printRangeDetails = reader.Value;
                                        break;
                                    case KEY_PRINTRANGEMEMO:
                                        reader.ReadAttributeValue();
                                        m_printRangeMemo = reader.Value;
                                        break;
                                    case KEY_PRINTRANGETRIFOLD:
                                        reader.ReadAttributeValue();
                                        m_printRangeTrifold = reader.Value;
                                        break;
                                    case KEY_VIEWLISTTYPE:
                                        reader.ReadAttributeValue();
                                        // The list type is stored as a string, so any value,
                                        // including one no list view knows, is restored as
                                        // written.
                                        m_viewListType = reader.Value;
                                        break;
                                    case KEY_VIEWEVENTLISTRANGE:
                                        reader.ReadAttributeValue();
                                        // Each list range and search range string sits next to
                                        // start and end dates parsed further down. The strings and
                                        // the dates are stored independently, and Load does not
                                        // make one agree with the other.
                                        m_viewEventListRange = reader.Value;
                                        break;
                                    case KEY_VIEWEVENTSEARCHRANGE:
                                        reader.ReadAttributeValue();
                                        m_viewEventSearchRange = reader.Value;
                                        break;
                                    case KEY_VIEWEVENTLISTSTARTDATE:
                                        reader.ReadAttributeValue();
                                        // DateTime.TryParse reads the text in the current
                                        // culture's format. On failure it stores
                                        // DateTime.MinValue, so the list start date becomes 1
                                        // January 0001 rather than staying at its default.
                                        DateTime.TryParse(reader.Value, out m_viewEventListStartDate);
                                        break;
                                    case KEY_VIEWEVENTSEARCHSTARTDATE:
                                        reader.ReadAttributeValue();
                                        // This reads the date in the current culture. Unreadable
                                        // text stores DateTime.MinValue.
                                        DateTime.TryParse(reader.Value,out m_viewEventSearchStartDate);
                                        break;
                                    case KEY_PRINTSTARTDATE:
                                        reader.ReadAttributeValue();
                                        // This reads the date in the current culture. Unreadable
                                        // text stores DateTime.MinValue.
                                        DateTime.TryParse(reader.Value, out m_printStartDate);
                                        break;
                                    case KEY_VIEWEVENTLISTENDDATE:
                                        reader.ReadAttributeValue();
                                        // The end date is read independently of the start date.
                                        // Nothing here checks that the end date falls after the
                                        // start date.
                                        DateTime.TryParse(reader.Value, out m_viewEventListEndDate);
                                        break;
                                    case KEY_VIEWEVENTSEARCHENDDATE:
                                        reader.ReadAttributeValue();
                                        // The search end date is parsed by the same culture rules
                                        // as its start date. Dates written in a culture-specific
                                        // form under different regional settings can be read with
                                        // day and month swapped, or rejected and set to
                                        // DateTime.MinValue.
                                        DateTime.TryParse(reader.Value,out m_viewEventSearchEndDate);
                                        break;
                                    case KEY_PRINTENDDATE:
                                        reader.ReadAttributeValue();
                                        // The print end date is parsed apart from the print start
                                        // date above. A file holding only one of them changes only
                                        // that one.
                                        DateTime.TryParse(reader.Value, out m_printEndDate);
                                        break;
                                    case KEY_VIEWTASKLISTRANGE:
                                        reader.ReadAttributeValue();
                                        // The task list settings repeat the event pattern: a range
                                        // string plus list and search start and end dates, each
                                        // parsed on its own with the same culture and failure
                                        // rules.
                                        m_viewTaskListRange = reader.Value;
                                        break;
                                    case KEY_VIEWTASKSEARCHRANGE:
                                        reader.ReadAttributeValue();
                                        m_viewTaskSearchRange = reader.Value;
                                        break;
                                    case KEY_VIEWTASKLISTSTARTDATE:
                                        reader.ReadAttributeValue();
                                        DateTime.TryParse(reader.Value, out m_viewTaskListStartDate);
                                        break;
                                    case KEY_VIEWTASKSEARCHSTARTDATE:
                                        reader.ReadAttributeValue();
                                        DateTime.TryParse(reader.Value,out m_viewTaskSearchStartDate);
                                        break;
                                    case KEY_VIEWTASKLISTENDDATE:
                                        reader.ReadAttributeValue();
                                        DateTime.TryParse(reader.Value, out m_viewTaskListEndDate);
                                        break;
                                    case KEY_VIEWTASKSEARCHENDDATE:
                                        reader.ReadAttributeValue();
                                        DateTime.TryParse(reader.Value,out m_viewTaskSearchEndDate);
                                        break;
                                    case KEY_VIEWNOTELISTRANGE:
                                        reader.ReadAttributeValue();
                                        // The note list settings are a third copy of the same
                                        // range and date pattern. Each date here is stored
                                        // independently of the matching event and task dates.
                                        m_viewNoteListRange = reader.Value;
                                        break;
                                    case KEY_VIEWNOTESEARCHRANGE:
                                        reader.ReadAttributeValue();
                                        m_viewNoteSearchRange = reader.Value;
                                        break;
                                    case KEY_VIEWNOTELISTSTARTDATE:
                                        reader.ReadAttributeValue();
                                        DateTime.TryParse(reader.Value, out m_viewNoteListStartDate);
                                        break;
                                    case KEY_VIEWNOTESEARCHSTARTDATE:
                                        reader.ReadAttributeValue();
                                        DateTime.TryParse(reader.Value, out m_viewNoteSearchStartDate);
                                        break;
                                    case KEY_VIEWNOTELISTENDDATE:
                                        reader.ReadAttributeValue();
                                        DateTime.TryParse(reader.Value, out m_viewNoteListEndDate);
                                        break;
                                    case KEY_VIEWNOTESEARCHENDDATE:
                                        reader.ReadAttributeValue();
                                        DateTime.TryParse(reader.Value, out m_viewNoteSearchEndDate);
                                        break;
                                    case KEY_CHECKFORUPDATES:
                                        reader.ReadAttributeValue();
                                        // The update-check flag is independent of the check-when
                                        // string and the most-recent-check date read later. Load
                                        // restores all three without tying them together.
                                        Boolean.TryParse(reader.Value, out m_checkForUpdates);
                                        break;
                                    case KEY_AUTOBACKUPFLAG:
                                        reader.ReadAttributeValue();
                                        Boolean.TryParse(reader.Value, out m_autoBackupFlag);
                                        break;
                                    case KEY_AUTOBACKUPINTERVAL:
                                        reader.ReadAttributeValue();
                                        // The auto backup interval is stored as text rather than
                                        // as a number or TimeSpan, so Load accepts any string for
                                        // it, including one that no interval parser would
                                        // recognise.
                                        m_autoBackupInterval = reader.Value;
                                        break;
                                    case KEY_AUTOBACKUPLOCATION:
                                        reader.ReadAttributeValue();
                                        // The backup location path is not checked for existence or
                                        // access here, and the clean flag and age read next are
                                        // stored whether or not the location is set.
                                        m_autoBackupLocation = reader.Value;
                                        break;
                                    case KEY_AUTOBACKUPCLEANFLAG:
                                        reader.ReadAttributeValue();
                                        Boolean.TryParse(reader.Value, out m_autoBackupCleanFlag);
                                        break;
                                    case KEY_AUTOBACKUPCLEANOLDER:
                                        reader.ReadAttributeValue();
                                        // A value that does not parse gives 0.
                                        Int32.TryParse(reader.Value, out m_autoBackupCleanOlder);
                                        break;
                                    case KEY_TIMESLOTINTERVALDAYVIEW:
                                        reader.ReadAttributeValue();
                                        // Time slot intervals are kept as strings, with separate
                                        // fields for the main and Desktop day and week views. Each
                                        // is replaced only when its own attribute appears.
                                        m_timeSlotIntervalDayView = reader.Value;
                                        break;
                                    case KEY_DESKTOPTIMESLOTINTERVALDAYVIEW:
                                        reader.ReadAttributeValue();
                                        m_desktopTimeSlotIntervalDayView = reader.Value;
                                        break;
                                    case KEY_TIMESLOTINTERVALWEEKVIEW:
                                        reader.ReadAttributeValue();
                                        m_timeSlotIntervalWeekView = reader.Value;
                                        break;
                                    case KEY_DESKTOPTIMESLOTINTERVALWEEKVIEW:
                                        reader.ReadAttributeValue();
                                        m_desktopTimeSlotIntervalWeekView = reader.Value;
                                        break;
                                    case KEY_TIMEINTERVALTIMELINEVIEW:
                                        reader.ReadAttributeValue();
                                        m_timeIntervalTimelineView = reader.Value;
                                        break;
                                    case KEY_ADDITIONALTIMEZONELABEL:
                                        reader.ReadAttributeValue();
                                        // The label, flag, name and the UTC offset read further
                                        // down are four separate attributes. Load never derives
                                        // the offset from the name, or the name from the offset.
                                        m_additionalTimeZoneLabel = reader.Value;
                                        break;
                                    case KEY_ADDITIONALTIMEZONEFLAG:
                                        reader.ReadAttributeValue();
                                        Boolean.TryParse(reader.Value, out m_additionalTimeZoneFlag);
                                        break;
                                    case KEY_ADDITIONALTIMEZONENAME:
                                        reader.ReadAttributeValue();
                                        m_additionalTimeZoneName = reader.Value;
                                        break;
                                    case KEY_APPOINTMENTCOUNT:
                                        reader.ReadAttributeValue();
                                        // m_appointmentCount is restored as a plain integer. A
                                        // value above 2147483647 fails to parse and stores 0,
                                        // because Int32.TryParse rejects numbers that overflow.
                                        Int32.TryParse(reader.Value, out m_appointmentCount);
                                        break;
                                    case KEY_POPUPREMINDERCOLUMNVISIBLECALENDAR:
                                        reader.ReadAttributeValue();
                                        // The four reminder-column visibility flags are
                                        // independent. The file can hide all of them, and Load
                                        // stores that as it is.
                                        Boolean.TryParse(reader.Value, out m_popupReminderColumnVisibleCalendar);
                                        break;
                                    case KEY_POPUPREMINDERCOLUMNVISIBLELOCATION:
                                        reader.ReadAttributeValue();
                                        Boolean.TryParse(reader.Value, out m_popupReminderColumnVisibleLocation);
                                        break;
                                    case KEY_POPUPREMINDERCOLUMNVISIBLESTARTTIME:
                                        reader.ReadAttributeValue();
                                        Boolean.TryParse(reader.Value, out m_popupReminderColumnVisibleStartTime);
                                        break;
                                    case KEY_POPUPREMINDERCOLUMNVISIBLEDUEIN:
                                        reader.ReadAttributeValue();
                                        Boolean.TryParse(reader.Value, out m_popupReminderColumnVisibleDueIn);
                                        break;
                                    case KEY_POPUPREMINDERWINDOWTOPMOST:
                                        reader.ReadAttributeValue();
                                        Boolean.TryParse(reader.Value, out m_popupReminderWindowTopMost);
                                        break;
                                    case KEY_POPUPREMINDERWINDOWOPACITY:
                                        reader.ReadAttributeValue();
                                        // The opacity is stored as whatever integer the file
                                        // holds. No range is enforced here.
                                        Int32.TryParse(reader.Value, out m_popupReminderWindowOpacity);
                                        break;
                                    case KEY_SHOWWEEKNUMBERS:
                                        reader.ReadAttributeValue();
                                        // The week number, day-of-year and week header flags are
                                        // each a separate attribute. Turning one on in the file
                                        // has no effect on the others.
                                        Boolean.TryParse(reader.Value, out m_showWeekNumbers);
                                        break;
                                    case KEY_SHOWDAYOFYEARNUMBERS:
                                        reader.ReadAttributeValue();
                                        Boolean.TryParse(reader.Value, out m_showDayOfYearNumbers);
                                        break;
                                    case KEY_SHOWWEEKHEADER:
                                        reader.ReadAttributeValue();
                                        Boolean.TryParse(reader.Value, out m_showWeekHeader);
                                        break;
                                    case KEY_DESKTOPSHOWWEEKHEADER:
                                        reader.ReadAttributeValue();
                                        Boolean.TryParse(reader.Value, out m_desktopShowWeekHeader);
                                        break;
                                    case KEY_NEWINSTALL:
                                        reader.ReadAttributeValue();
                                        // The new-install flag is restored like any other Boolean.
                                        // Unreadable text sets it to false.
                                        Boolean.TryParse(reader.Value, out m_newInstall);
                                        break;
                                    case KEY_IMPORTEXPORTFILENAME:
                                        reader.ReadAttributeValue();
                                        m_importExportFilename = reader.Value;
                                        break;
                                    case KEY_IMPORTEXPORTCVSFILE:
                                        reader.ReadAttributeValue();
                                        // KEY_IMPORTEXPORTCVSFILE fills m_importExportCsvFile. The
                                        // letters differ between the key name and the field name,
                                        // which matters when you search for either one.
                                        m_importExportCsvFile = reader.Value;
                                        break;
                                    case KEY_IMPORTEXPORTTXTFILE:
                                        reader.ReadAttributeValue();
                                        m_importExportTxtFile = reader.Value;
                                        break;
                                    case KEY_IMPORTEXPORTEXCELFILE:
                                        reader.ReadAttributeValue();
                                        m_importExportExcelFile = reader.Value;
                                        break;
                                    case KEY_IMPORTEXTENDEDDATA:
                                        reader.ReadAttributeValue();
                                        Boolean.TryParse(reader.Value, out m_importExtendedData);
                                        break;
                                    case KEY_IMPORTOUTLOOKREMINDERS:
                                        reader.ReadAttributeValue();
                                        Boolean.TryParse(reader.Value, out m_importOutlookReminders);
                                        break;
                                    case KEY_IMPORTUSEDEFAULTS:
                                        reader.ReadAttributeValue();
                                        Boolean.TryParse(reader.Value, out m_importUseDefaults);
                                        break;
                                    case KEY_IMPORTAPPEARANCE:
                                        reader.ReadAttributeValue();
                                        Boolean.TryParse(reader.Value, out m_importAppearance);
                                        break;
                                    case KEY_EXPORTEXTENDEDDATA:
                                        reader.ReadAttributeValue();
                                        Boolean.TryParse(reader.Value, out m_exportExtendedData);
                                        break;
                                    case KEY_EXPORTAPPEARANCE:
                                        reader.ReadAttributeValue();
                                        Boolean.TryParse(reader.Value, out m_exportAppearance);
                                        break;
                                    case KEY_EXPORTSEPARATEDATETIME:
                                        reader.ReadAttributeValue();
                                        Boolean.TryParse(reader.Value, out m_exportSeparateDateTime);
                                        break;
                                    case KEY_DAYVIEWDAYCOUNT:
                                        reader.ReadAttributeValue();
                                        // The day count is stored as is, and a count of 0 or less
                                        // passes through unchanged because Load applies no
                                        // minimum. The Desktop count in the next case is a
                                        // separate field.
                                        Int32.TryParse(reader.Value, out m_dayViewDayCount);
                                        break;
                                    case KEY_DESKTOPDAYVIEWDAYCOUNT:
                                        reader.ReadAttributeValue();
                                        Int32.TryParse(reader.Value, out m_desktopDayViewDayCount);
                                        break;
                                    case KEY_WEEKVIEWENTIRE:
                                        reader.ReadAttributeValue();
                                        Boolean.TryParse(reader.Value, out m_weekViewEntire);
                                        break;
                                    case KEY_WEEKVIEWSHOWDAYSINCOLUMNS:
                                        reader.ReadAttributeValue();
                                        Boolean.TryParse(reader.Value, out m_weekViewShowDaysInColumns);
                                        break;
                                    case KEY_MONTHVIEWWHOLEMONTH:
                                        reader.ReadAttributeValue();
                                        Boolean.TryParse(reader.Value, out m_monthViewWholeMonth);
                                        break;
                                    case KEY_MONTHVIEWWEEKCOUNT:
                                        reader.ReadAttributeValue();
                                        // The week count for the month view is a plain integer
                                        // with no range applied, so "0" or "-1" are stored just as
                                        // written.
                                        Int32.TryParse(reader.Value, out m_monthViewWeekCount);
                                        break;
                                    case KEY_MONTHVIEWCOMPRESSWEEKENDS:
                                        reader.ReadAttributeValue();
                                        Boolean.TryParse(reader.Value, out m_monthViewCompressWeekends);
                                        break;
                                    case KEY_MONTHVIEWWORDWRAPEVENTS:
                                        reader.ReadAttributeValue();
                                        Boolean.TryParse(reader.Value, out m_monthViewWordWrapEvents);
                                        break;
                                    case KEY_MONTHVIEWWORDWRAPTASKS:
                                        reader.ReadAttributeValue();
                                        Boolean.TryParse(reader.Value, out m_monthViewWordWrapTasks);
                                        break;
                                    case KEY_MONTHVIEWWORDWRAPNOTES:
                                        reader.ReadAttributeValue();
                                        Boolean.TryParse(reader.Value, out m_monthViewWordWrapNotes);
                                        break;
                                    case KEY_MONTHVIEWDETAILLEVEL:
                                        reader.ReadAttributeValue();
                                        Int32 monthViewDetailLevel = 0;
                                        Int32.TryParse(reader.Value, out monthViewDetailLevel);
                                        // This is cast without checking that the value is a
                                        // defined MonthViewDetailLevel member.
                                        m_monthViewDetailLevel = (MonthViewDetailLevel)monthViewDetailLevel;
                                        break;
                                    case KEY_DESKTOPWEEKVIEWENTIRE:
                                        reader.ReadAttributeValue();
                                        Boolean.TryParse(reader.Value, out m_desktopWeekViewEntire);
                                        break;
                                    case KEY_DESKTOPWEEKVIEWSHOWDAYSINCOLUMNS:
                                        reader.ReadAttributeValue();
                                        Boolean.TryParse(reader.Value, out m_desktopWeekViewShowDaysInColumns);
                                        break;
                                    case KEY_DESKTOPMONTHVIEWWHOLEMONTH:
                                        reader.ReadAttributeValue();
                                        Boolean.TryParse(reader.Value, out m_desktopMonthViewWholeMonth);
                                        break;
                                    case KEY_DESKTOPMONTHVIEWWEEKCOUNT:
                                        reader.ReadAttributeValue();
                                        Int32.TryParse(reader.Value, out m_desktopMonthViewWeekCount);
                                        break;
                                    case KEY_DESKTOPMONTHVIEWCOMPRESSWEEKENDS:
                                        reader.ReadAttributeValue();
                                        Boolean.TryParse(reader.Value, out m_desktopMonthViewCompressWeekends);
                                        break;
                                    case KEY_DESKTOPMONTHVIEWWORDWRAPEVENTS:
                                        reader.ReadAttributeValue();
                                        Boolean.TryParse(reader.Value, out m_desktopMonthViewWordWrapEvents);
                                        break;
                                    case KEY_DESKTOPMONTHVIEWWORDWRAPTASKS:
                                        reader.ReadAttributeValue();
                                        Boolean.TryParse(reader.Value, out m_desktopMonthViewWordWrapTasks);
                                        break;
                                    case KEY_DESKTOPMONTHVIEWWORDWRAPNOTES:
                                        reader.ReadAttributeValue();
                                        Boolean.TryParse(reader.Value, out m_desktopMonthViewWordWrapNotes);
                                        break;
                                    case KEY_DESKTOPMONTHVIEWDETAILLEVEL:
                                        reader.ReadAttributeValue();
                                        Int32 desktopMonthViewDetailLevel = 0;
                                        Int32.TryParse(reader.Value, out desktopMonthViewDetailLevel);
                                        // The Desktop detail level is parsed apart from the main
                                        // month view's level, so the two can differ. Both are cast
                                        // to MonthViewDetailLevel without any membership check.
                                        m_desktopMonthViewDetailLevel = (MonthViewDetailLevel)desktopMonthViewDetailLevel;
                                        break;
                                    case KEY_YEARVIEWORIENTATIONACROSS:
                                        reader.ReadAttributeValue();
                                        // KEY_YEARVIEWORIENTATIONACROSS fills
                                        // m_yearViewOrientationIsAcrossThenDown. The two names
                                        // differ, but they refer to the same setting in this
                                        // method.
                                        Boolean.TryParse(reader.Value, out m_yearViewOrientationIsAcrossThenDown);
                                        break;
                                    case KEY_YEARVIEWDIMENSIONS:
                                        reader.ReadAttributeValue();
                                        // The year view dimensions are stored as one string. Load
                                        // does not split or parse it, so any text is accepted.
                                        m_yearViewDimensions = reader.Value;
                                        break;
                                    case KEY_YEARVIEWFONTSIZE:
                                        reader.ReadAttributeValue();
                                        // The year view font size is an integer, so text such as
                                        // "9.5" fails to parse and stores 0.
                                        Int32.TryParse(reader.Value, out m_yearViewFontSize);
                                        break;
                                    case KEY_SINGLEOVERLAYINDAYVIEW:
                                        reader.ReadAttributeValue();
                                        Boolean.TryParse(reader.Value, out m_singleOverlayInDayView);
                                        break;
                                    case KEY_DAYVIEWGROUPBYDATE:
                                        reader.ReadAttributeValue();
                                        Boolean.TryParse(reader.Value, out m_dayViewGroupByDate);
                                        break;
                                    case KEY_DAYVIEWGROUPBYCALENDAR:
                                        reader.ReadAttributeValue();
                                        Boolean.TryParse(reader.Value, out m_dayViewGroupByCalendar);
                                        break;
                                    case KEY_DESKTOPSINGLEOVERLAYINDAYVIEW:
                                        reader.ReadAttributeValue();
                                        Boolean.TryParse(reader.Value, out m_desktopSingleOverlayInDayView);
                                        break;
                                    case KEY_DESKTOPDAYVIEWGROUPBYDATE:
                                        reader.ReadAttributeValue();
                                        Boolean.TryParse(reader.Value, out m_desktopDayViewGroupByDate);
                                        break;
                                    case KEY_DESKTOPDAYVIEWGROUPBYCALENDAR:
                                        reader.ReadAttributeValue();
                                        Boolean.TryParse(reader.Value, out m_desktopDayViewGroupByCalendar);
                                        break;
                                    case KEY_SINGLEOVERLAYINWEEKVIEW:
                                        reader.ReadAttributeValue();
                                        Boolean.TryParse(reader.Value, out m_singleOverlayInWeekView);
                                        break;
                                    case KEY_WEEKVIEWGROUPBYDATE:
                                        reader.ReadAttributeValue();
                                        Boolean.TryParse(reader.Value, out m_weekViewGroupByDate);
                                        break;
                                    case KEY_WEEKVIEWGROUPBYCALENDAR:
                                        reader.ReadAttributeValue();
                                        Boolean.TryParse(reader.Value, out m_weekViewGroupByCalendar);
                                        break;
                                    case KEY_DESKTOPSINGLEOVERLAYINWEEKVIEW:
                                        reader.ReadAttributeValue();
                                        Boolean.TryParse(reader.Value, out m_desktopSingleOverlayInWeekView);
                                        break;
                                    case KEY_DESKTOPWEEKVIEWGROUPBYDATE:
                                        reader.ReadAttributeValue();
                                        Boolean.TryParse(reader.Value, out m_desktopWeekViewGroupByDate);
                                        break;
                                    case KEY_DESKTOPWEEKVIEWGROUPBYCALENDAR:
                                        reader.ReadAttributeValue();
                                        Boolean.TryParse(reader.Value, out m_desktopWeekViewGroupByCalendar);
                                        break;
                                    case KEY_SINGLEOVERLAYINMONTHVIEW:
                                        reader.ReadAttributeValue();
                                        Boolean.TryParse(reader.Value, out m_singleOverlayInMonthView);
                                        break;
                                    case KEY_DESKTOPSINGLEOVERLAYINMONTHVIEW:
                                        reader.ReadAttributeValue();
                                        Boolean.TryParse(reader.Value, out m_desktopSingleOverlayInMonthView);
                                        break;
                                    case KEY_MONTHVIEWMAXCALENDARS:
                                        reader.ReadAttributeValue();
                                        // The month view calendar limits are plain integers for
                                        // the main and Desktop views. Load applies no upper or
                                        // lower bound to either.
                                        Int32.TryParse(reader.Value, out m_monthViewMaxCalendars);
                                        break;
                                    case KEY_DESKTOPMONTHVIEWMAXCALENDARS:
                                        reader.ReadAttributeValue();
                                        Int32.TryParse(reader.Value, out m_desktopMonthViewMaxCalendars);
                                        break;
                                    case KEY_SINGLEOVERLAYINTIMELINEVIEW:
                                        reader.ReadAttributeValue();
                                        Boolean.TryParse(reader.Value, out m_singleOverlayInTimelineView);
                                        break;
                                    case KEY_DAYVIEWSHOWDESCRIPTION:
                                        reader.ReadAttributeValue();
                                        Boolean.TryParse(reader.Value, out m_dayViewShowDescription);
                                        break;
                                    case KEY_WEEKVIEWSHOWDESCRIPTION:
                                        reader.ReadAttributeValue();
                                        Boolean.TryParse(reader.Value, out m_weekViewShowDescription);
                                        break;
                                    case KEY_DESKTOPDAYVIEWSHOWDESCRIPTION:
                                        reader.ReadAttributeValue();
                                        Boolean.TryParse(reader.Value, out m_desktopDayViewShowDescription);
                                        break;
                                    case KEY_DESKTOPWEEKVIEWSHOWDESCRIPTION:
                                        reader.ReadAttributeValue();
                                        Boolean.TryParse(reader.Value, out m_desktopWeekViewShowDescription);
                                        break;
                                    case KEY_DAYVIEWSHOWTIMES:
                                        reader.ReadAttributeValue();
                                        Boolean.TryParse(reader.Value, out m_dayViewShowTimes);
                                        break;
                                    case KEY_WEEKVIEWSHOWTIMES:
                                        reader.ReadAttributeValue();
                                        Boolean.TryParse(reader.Value, out m_weekViewShowTimes);
                                        break;
                                    case KEY_DESKTOPDAYVIEWSHOWTIMES:
                                        reader.ReadAttributeValue();
                                        Boolean.TryParse(reader.Value, out m_desktopDayViewShowTimes);
                                        break;
                                    case KEY_DESKTOPWEEKVIEWSHOWTIMES:
                                        reader.ReadAttributeValue();
                                        Boolean.TryParse(reader.Value, out m_desktopWeekViewShowTimes);
                                        break;
                                    case KEY_REGISTRATIONREMINDERENABLED:
                                        reader.ReadAttributeValue();
                                        Boolean.TryParse(reader.Value, out m_registrationReminderEnabled);
                                        break;
                                    case KEY_PCWORLDINDIA:
                                        reader.ReadAttributeValue();
                                        Boolean.TryParse(reader.Value, out m_PCWorldIndia);
                                        break;
                                    case KEY_EMAILAUTHENTICATIONREQUIRED:
                                        reader.ReadAttributeValue();
                                        Boolean.TryParse(reader.Value, out m_emailAuthenticationRequired);
                                        break;
                                    case KEY_EMAILUSESSL:
                                        reader.ReadAttributeValue();
                                        // The SSL flag and the authentication flag are independent
                                        // Booleans. Load does not tie either of them to the port
                                        // number read earlier.
                                        Boolean.TryParse(reader.Value, out m_emailUseSSL);
                                        break;
                                    case KEY_PRINTINCOLOR:
                                        reader.ReadAttributeValue();
                                        Boolean.TryParse(reader.Value, out m_printInColor);
                                        break;
                                    case KEY_PRINTONLYFIRSTCOLUMNINCOLOR:
                                        reader.ReadAttributeValue();
                                        Boolean.TryParse(reader.Value, out m_printOnlyFirstColumnInColor);
                                        break;
                                    case KEY_PRINTMARGINLEFT:
                                        reader.ReadAttributeValue();
                                        // The four print margins are plain integers. Load applies
                                        // no minimum, maximum or unit conversion, so "-10" is
                                        // stored as -10.
                                        Int32.TryParse(reader.Value, out m_printMarginLeft);
                                        break;
                                    case KEY_PRINTMARGINRIGHT:
                                        reader.ReadAttributeValue();
                                        Int32.TryParse(reader.Value, out m_printMarginRight);
                                        break;
                                    case KEY_PRINTMARGINTOP:
                                        reader.ReadAttributeValue();
                                        Int32.TryParse(reader.Value, out m_printMarginTop);
                                        break;
                                    case KEY_PRINTMARGINBOTTOM:
                                        reader.ReadAttributeValue();
                                        Int32.TryParse(reader.Value, out m_printMarginBottom);
                                        break;
                                    case KEY_PRINTPAPERNAME:
                                        reader.ReadAttributeValue();
                                        // The paper name is stored as text, separate from the
                                        // numeric width and height that follow. Nothing here
                                        // matches the name to those sizes.
                                        m_printPaperName = reader.Value;
                                        break;
                                    case KEY_PRINTPAPERWIDTH:
                                        reader.ReadAttributeValue();
                                        Int32.TryParse(reader.Value, out m_printPaperWidth);
                                        break;
                                    case KEY_PRINTPAPERHEIGHT:
                                        reader.ReadAttributeValue();
                                        Int32.TryParse(reader.Value, out m_printPaperHeight);
                                        break;
                                    case KEY_PRINTORIENTATIONLANDSCAPE:
                                        reader.ReadAttributeValue();
                                        Boolean.TryParse(reader.Value, out m_printOrientationLandscape);
                                        break;
                                    case KEY_PRINTDAYFONTSIZEOVERRIDE:
                                        reader.ReadAttributeValue();
                                        // A font size override of 0, which is also what a failed
                                        // parse produces, is stored like any other number. Load
                                        // does not treat it as a special case.
                                        Int32.TryParse(reader.Value, out m_printDayFontSizeOverride);
                                        break;
                                    case KEY_PRINTWEEKFONTSIZEOVERRIDE:
                                        reader.ReadAttributeValue();
                                        Int32.TryParse(reader.Value, out m_printWeekFontSizeOverride);
                                        break;
                                    case KEY_PRINTMONTHFONTSIZEOVERRIDE:
                                        reader.ReadAttributeValue();
                                        Int32.TryParse(reader.Value, out m_printMonthFontSizeOverride);
                                        break;
                                    case KEY_PRINTTRIFOLDFONTSIZEOVERRIDE:
                                        reader.ReadAttributeValue();
                                        Int32.TryParse(reader.Value, out m_printTriFoldFontSizeOverride);
                                        break;
                                    case KEY_PRINTMONTHDETAILLEVEL:
                                        reader.ReadAttributeValue();
                                        Int32 printMonthDetailLevel = 0;
                                        Int32.TryParse(reader.Value, out printMonthDetailLevel);
                                        // The print detail levels reuse the MonthViewDetailLevel
                                        // enum, so the same numbers mean the same levels as in the
                                        // month view.
                                        m_printMonthDetailLevel = (MonthViewDetailLevel)printMonthDetailLevel;
                                        break;
                                    case KEY_PRINTWEEKDETAILLEVEL:
                                        reader.ReadAttributeValue();
                                        Int32 printWeekDetailLevel = 0;
                                        Int32.TryParse(reader.Value, out printWeekDetailLevel);
                                        // The week print detail level also uses
                                        // MonthViewDetailLevel, not a week-specific type.
                                        m_printWeekDetailLevel = (MonthViewDetailLevel)printWeekDetailLevel;
                                        break;
                                    case KEY_PRINTMONTHWORDWRAP:
                                        reader.ReadAttributeValue();
                                        Boolean.TryParse(reader.Value, out m_printMonthWordWrap);
                                        break;
                                    case KEY_PRINTWEEKWORDWRAP:
                                        reader.ReadAttributeValue();
                                        Boolean.TryParse(reader.Value, out m_printWeekWordWrap);
                                        break;
                                    case KEY_PRINTDAYTIMES:
                                        reader.ReadAttributeValue();
                                        Boolean.TryParse(reader.Value, out m_printDayTimes);
                                        break;
                                    case KEY_PRINTDAYDESCRIPTIONS:
                                        reader.ReadAttributeValue();
                                        Boolean.TryParse(reader.Value, out m_printDayDescriptions);
                                        break;
                                    case KEY_PRINTWEEKTIMES:
                                        reader.ReadAttributeValue();
                                        Boolean.TryParse(reader.Value, out m_printWeekTimes);
                                        break;
                                    case KEY_PRINTWEEKDESCRIPTIONS:
                                        reader.ReadAttributeValue();
                                        Boolean.TryParse(reader.Value, out m_printWeekDescriptions);
                                        break;
                                    case KEY_AUTOCOMPLETEWHENDISMISSED:
                                        reader.ReadAttributeValue();
                                        Boolean.TryParse(reader.Value, out m_autoCompleteWhenDismissed);
                                        break;
                                    case KEY_AUTOCOMPLETEWHENPAST:
                                        reader.ReadAttributeValue();
                                        Boolean.TryParse(reader.Value, out m_autoCompleteWhenPast);
                                        break;
                                    case KEY_DISABLEREMINDERWHENCOMPLETED:
                                        reader.ReadAttributeValue();
                                        Boolean.TryParse(reader.Value, out m_disableReminderWhenCompleted);
                                        break;
                                    case KEY_DISABLEREMINDERWHENPAST:
                                        reader.ReadAttributeValue();
                                        Boolean.TryParse(reader.Value, out m_disableReminderWhenPast);
                                        break;
                                    case KEY_WARNWHENSNOOZEDPASTSTARTTIME:
                                        reader.ReadAttributeValue();
                                        Boolean.TryParse(reader.Value, out m_warnWhenSnoozedPastStartTime);
                                        break;
                                    case KEY_ALWAYSRESETREMINDER:
                                        reader.ReadAttributeValue();
                                        Boolean.TryParse(reader.Value, out m_alwaysResetReminder);
                                        break;
                                    case KEY_REMINDERWAKEFROMSLEEP:
                                        reader.ReadAttributeValue();
                                        Boolean.TryParse(reader.Value, out m_reminderWakeFromSleep);
                                        break;
                                    case KEY_REMINDERWINDOWHEIGHTDEFAULT:
                                        reader.ReadAttributeValue();
                                        // Each reminder window height and width is stored per
                                        // content type in its own field. Parsing one never affects
                                        // another, so a file holding only the video height leaves
                                        // every other size unchanged.
                                        Int32.TryParse(reader.Value, out m_reminderWindowHeightDefault);
                                        break;
                                    case KEY_REMINDERWINDOWHEIGHTVIDEO:
                                        reader.ReadAttributeValue();
                                        Int32.TryParse(reader.Value, out m_reminderWindowHeightVideo);
                                        break;
                                    case KEY_REMINDERWINDOWHEIGHTPICTURE:
                                        reader.ReadAttributeValue();
                                        Int32.TryParse(reader.Value, out m_reminderWindowHeightPicture);
                                        break;
                                    case KEY_REMINDERWINDOWHEIGHTWEBPAGE:
                                        reader.ReadAttributeValue();
                                        Int32.TryParse(reader.Value, out m_reminderWindowHeightWebPage);
                                        break;
                                    case KEY_REMINDERWINDOWHEIGHTDETAILS:
                                        reader.ReadAttributeValue();
                                        Int32.TryParse(reader.Value, out m_reminderWindowHeightDetails);
                                        break;
                                    case KEY_REMINDERWINDOWWIDTHDEFAULT:
                                        reader.ReadAttributeValue();
                                        Int32.TryParse(reader.Value, out m_reminderWindowWidthDefault);
                                        break;
                                    case KEY_REMINDERWINDOWWIDTHVIDEO:
                                        reader.ReadAttributeValue();
                                        Int32.TryParse(reader.Value, out m_reminderWindowWidthVideo);
                                        break;
                                    case KEY_REMINDERWINDOWWIDTHPICTURE:
                                        reader.ReadAttributeValue();
                                        Int32.TryParse(reader.Value, out m_reminderWindowWidthPicture);
                                        break;
                                    case KEY_REMINDERWINDOWWIDTHWEBPAGE:
                                        reader.ReadAttributeValue();
                                        Int32.TryParse(reader.Value, out m_reminderWindowWidthWebPage);
                                        break;
                                    case KEY_REMINDERWINDOWWIDTHDETAILS:
                                        reader.ReadAttributeValue();
                                        Int32.TryParse(reader.Value, out m_reminderWindowWidthDetails);
                                        break;
                                    case KEY_REMINDERWINDOWTOP:
                                        reader.ReadAttributeValue();
                                        // Window coordinates can be negative on layouts with more
                                        // than one screen. Int32.TryParse accepts a leading minus,
                                        // so "-1200" is stored as -1200.
                                        Int32.TryParse(reader.Value, out m_reminderWindowTop);
                                        break;
                                    case KEY_REMINDERWINDOWLEFT:
                                        reader.ReadAttributeValue();
                                        Int32.TryParse(reader.Value, out m_reminderWindowLeft);
                                        break;
                                    case KEY_REMINDERWINDOWDOCKING:
                                        reader.ReadAttributeValue();
                                        // The docking setting is stored as text rather than cast
                                        // to an enum, so any string is accepted.
                                        m_reminderWindowDocking = reader.Value;
                                        break;
                                    case KEY_REMINDERWINDOWCOMBINE:
                                        reader.ReadAttributeValue();
                                        Boolean.TryParse(reader.Value, out m_reminderWindowCombine);
                                        break;
                                    case KEY_DEFAULTSNOOZETIME:
                                        reader.ReadAttributeValue();
                                        // The default snooze time is kept as a string. No TimeSpan
                                        // parsing happens here.
                                        m_defaultSnoozeTime = reader.Value;
                                        break;
                                    case KEY_FIRSTVISIBLETIMESLOT:
                                        reader.ReadAttributeValue();
                                        // The file holds this value as a plain integer, which this
                                        // code treats as minutes. No check is made that it falls
                                        // between the first and last time slots.
                                        Int32.TryParse(reader.Value, out m_firstVisibleTimeSlotMinutes);
                                        break;
                                    case KEY_FIRSTTIMESLOT:
                                        reader.ReadAttributeValue();
                                        Int32.TryParse(reader.Value, out m_firstTimeSlotMinutes);
                                        break;
                                    case KEY_LASTTIMESLOT:
                                        reader.ReadAttributeValue();
                                        // The first and last time slot values are read
                                        // independently. The file may hold a first slot later than
                                        // the last, and Load does not compare them.
                                        Int32.TryParse(reader.Value, out m_lastTimeSlotMinutes);
                                        break;
                                    case KEY_FORMSEARCHLEFT:
                                        reader.ReadAttributeValue();
                                        // Search form positions are plain integers, and Load does
                                        // not check them against the screen area.
                                        Int32.TryParse(reader.Value, out m_formSearchLeft);
                                        break;
                                    case KEY_FORMSEARCHTOP:
                                        reader.ReadAttributeValue();
                                        Int32.TryParse(reader.Value, out m_formSearchTop);
                                        break;
                                    case KEY_FORMEVENTLEFT:
                                        reader.ReadAttributeValue();
                                        Int32.TryParse(reader.Value, out m_formEventLeft);
                                        break;
                                    case KEY_FORMEVENTTOP:
                                        reader.ReadAttributeValue();
                                        Int32.TryParse(reader.Value, out m_formEventTop);
                                        break;
                                    case KEY_FORMEVENTWIDTH:
                                        reader.ReadAttributeValue();
                                        Int32.TryParse(reader.Value, out m_formEventWidth);
                                        break;
                                    case KEY_FORMEVENTHEIGHT:
                                        reader.ReadAttributeValue();
                                        // The event editor's width, height and maximized flag are
                                        // separate attributes, and Load stores each one without
                                        // regard to the other two.
                                        Int32.TryParse(reader.Value, out m_formEventHeight);
                                        break;
                                    case KEY_FORMEVENTMAXIMIZED:
                                        reader.ReadAttributeValue();
                                        Boolean.TryParse(reader.Value, out m_formEventMaximized);
                                        break;
                                    case KEY_FORMNOTELEFT:
                                        reader.ReadAttributeValue();
                                        Int32.TryParse(reader.Value, out m_formNoteLeft);
                                        break;
                                    case KEY_FORMNOTETOP:
                                        reader.ReadAttributeValue();
                                        Int32.TryParse(reader.Value, out m_formNoteTop);
                                        break;
                                    case KEY_FORMNOTEWIDTH:
                                        reader.ReadAttributeValue();
                                        Int32.TryParse(reader.Value, out m_formNoteWidth);
                                        break;
                                    case KEY_FORMNOTEHEIGHT:
                                        reader.ReadAttributeValue();
                                        Int32.TryParse(reader.Value, out m_formNoteHeight);
                                        break;
                                    case KEY_FORMNOTEMAXIMIZED:
                                        reader.ReadAttributeValue();
                                        Boolean.TryParse(reader.Value, out m_formNoteMaximized);
                                        break;
                                    case KEY_FORMTASKLEFT:
                                        reader.ReadAttributeValue();
                                        Int32.TryParse(reader.Value, out m_formTaskLeft);
                                        break;
                                    case KEY_FORMTASKTOP:
                                        reader.ReadAttributeValue();
                                        Int32.TryParse(reader.Value, out m_formTaskTop);
                                        break;
                                    case KEY_FORMTASKWIDTH:
                                        reader.ReadAttributeValue();
                                        Int32.TryParse(reader.Value, out m_formTaskWidth);
                                        break;
                                    case KEY_FORMTASKHEIGHT:
                                        reader.ReadAttributeValue();
                                        Int32.TryParse(reader.Value, out m_formTaskHeight);
                                        break;
                                    case KEY_FORMTASKMAXIMIZED:
                                        reader.ReadAttributeValue();
                                        Boolean.TryParse(reader.Value, out m_formTaskMaximized);
                                        break;
                                    case KEY_FORMCONTACTLEFT:
                                        reader.ReadAttributeValue();
                                        Int32.TryParse(reader.Value, out m_formContactLeft);
                                        break;
                                    case KEY_FORMCONTACTTOP:
                                        reader.ReadAttributeValue();
                                        Int32.TryParse(reader.Value, out m_formContactTop);
                                        break;
                                    case KEY_FORMCONTACTWIDTH:
                                        reader.ReadAttributeValue();
                                        Int32.TryParse(reader.Value, out m_formContactWidth);
                                        break;
                                    case KEY_FORMCONTACTHEIGHT:
                                        reader.ReadAttributeValue();
                                        Int32.TryParse(reader.Value, out m_formContactHeight);
                                        break;
                                    case KEY_FORMCONTACTMAXIMIZED:
                                        reader.ReadAttributeValue();
                                        Boolean.TryParse(reader.Value, out m_formContactMaximized);
                                        break;
                                    case KEY_IMPORTEXCELOVERWRITE:
                                        reader.ReadAttributeValue();
                                        Boolean.TryParse(reader.Value, out m_importExcelOverwrite);
                                        break;
                                    case KEY_MASTERCALENDARDEFAULTS:
                                        reader.ReadAttributeValue();
                                        // The master calendar defaults are stored as one opaque
                                        // string. Load does not split it into parts.
                                        m_masterCalendarDefaults = reader.Value;
                                        break;
                                    case KEY_MONTHVIEWSHOWFULLDATE:
                                        reader.ReadAttributeValue();
                                        Boolean.TryParse(reader.Value, out m_monthViewShowFullDate);
                                        break;
                                    case KEY_DESKTOPMONTHVIEWSHOWFULLDATE:
                                        reader.ReadAttributeValue();
                                        Boolean.TryParse(reader.Value, out m_desktopMonthViewShowFullDate);
                                        break;
                                    case KEY_PROMPTFORHELPDOWNLOAD:
                                        reader.ReadAttributeValue();
                                        Boolean.TryParse(reader.Value, out m_promptForHelpDownload);
                                        break;
                                    case KEY_DISPLAYSPLASHSCREENATSTARTUP:
                                        reader.ReadAttributeValue();
                                        Boolean.TryParse(reader.Value, out m_displaySplashScreenAtStartup);
                                        break;
                                    case KEY_MINIMIZEONWINDOWSSTARTUP:
                                        reader.ReadAttributeValue();
                                        Boolean.TryParse(reader.Value, out m_minimizeOnWindowsStartup);
                                        break;
                                    case KEY_MINIMIZETOTASKTRAY:
                                        reader.ReadAttributeValue();
                                        // KEY_MINIMIZETOTASKTRAY fills
                                        // m_minimizeToTaskTrayWhenClosed. The field name carries
                                        // more words than the key.
                                        Boolean.TryParse(reader.Value, out m_minimizeToTaskTrayWhenClosed);
                                        break;
                                    case KEY_HIDENOTIFICATIONWHENMINIMIZED:
                                        reader.ReadAttributeValue();
                                        Boolean.TryParse(reader.Value, out m_hideNotificationWhenMinimized);
                                        break;
                                    case KEY_TASKTRAYPOPUPENABLED:
                                        reader.ReadAttributeValue();
                                        Boolean.TryParse(reader.Value, out m_taskTrayPopupEnabled);
                                        break;
                                    case KEY_TASKTRAYPOPUPSHOWPASTITEMS:
                                        reader.ReadAttributeValue();
                                        Boolean.TryParse(reader.Value, out m_taskTrayPopupShowPastItems);
                                        break;
                                    case KEY_TASKTRAYPOPUPSHOWFULLDATE:
                                        reader.ReadAttributeValue();
                                        // KEY_TASKTRAYPOPUPSHOWFULLDATE fills
                                        // m_taskTrayPopupShowFullDates. The key is singular and
                                        // the field plural.
                                        Boolean.TryParse(reader.Value, out m_taskTrayPopupShowFullDates);
                                        break;
                                    case KEY_ENABLESCALING:
                                        reader.ReadAttributeValue();
                                        Boolean.TryParse(reader.Value, out m_enableScaling);
                                        break;
                                    case KEY_SHOWONTASKBARWHENMINIMIZED:
                                        reader.ReadAttributeValue();
                                        Boolean.TryParse(reader.Value, out m_showOnTaskbarWhenMinimized);
                                        break;
                                    case KEY_CHECKFORUPDATESWHEN:
                                        reader.ReadAttributeValue();
                                        // The update-check timing is stored as text, separate from
                                        // the update-check flag parsed earlier.
                                        m_checkForUpdatesWhen = reader.Value;
                                        break;
                                    case KEY_SHOWCALENDATVIEWTOOLTIPS:
                                        reader.ReadAttributeValue();
                                        Boolean.TryParse(reader.Value, out m_showCalendarViewTooltips);
                                        break;
                                    case KEY_SHOWDESCRIPTIONSINTOOLTIPS:
                                        reader.ReadAttributeValue();
                                        Boolean.TryParse(reader.Value, out m_showDescriptionsInTooltips);
                                        break;
                                    case KEY_TOOLTIPSIZE:
                                        reader.ReadAttributeValue();
                                        // The tooltip size is kept as a string and not mapped to
                                        // any number or enum here.
                                        m_tooltipSize = reader.Value;
                                        break;
                                    case KEY_SHOWDELETIONPROMPT:
                                        reader.ReadAttributeValue();
                                        Boolean.TryParse(reader.Value, out m_showDeletionPrompt);
                                        break;
                                    case KEY_SHOWDESKTOPCALENDARSTATUSBAR:
                                        reader.ReadAttributeValue();
                                        Boolean.TryParse(reader.Value, out m_showDesktopCalendarStatusBar);
                                        break;
                                    case KEY_SHOWAPPLYDEFAULTSPROMPT:
                                        reader.ReadAttributeValue();
                                        Boolean.TryParse(reader.Value, out m_showApplyDefaultsPrompt);
                                        break;
                                    case KEY_DESKTOPCALENDARUPCOMINGEVENTDAYS:
                                        reader.ReadAttributeValue();
                                        // The upcoming-event day count is a plain integer. Load
                                        // applies no range, so "0" or a negative count is stored
                                        // as written.
                                        Int32.TryParse(reader.Value, out m_desktopCalendarUpcomingEventDays);
                                        break;
                                    case KEY_DESKTOPCALENDARHIDECOMPLETEDUPCOMING:
                                        reader.ReadAttributeValue();
                                        Boolean.TryParse(reader.Value, out m_desktopCalendarHideCompletedUpcoming);
                                        break;
                                    case KEY_DESKTOPCALENDARMAXIMIZED:
                                        reader.ReadAttributeValue();
                                        Boolean.TryParse(reader.Value, out m_desktopCalendarMaximized);
                                        break;
                                    case KEY_DESKTOPCALENDARLEFT:
                                        reader.ReadAttributeValue();
                                        Int32.TryParse(reader.Value, out m_desktopCalendarLeft);
                                        break;
                                    case KEY_DESKTOPCALENDARTOP:
                                        reader.ReadAttributeValue();
                                        Int32.TryParse(reader.Value, out m_desktopCalendarTop);
                                        break;
                                    case KEY_DESKTOPCALENDARWIDTH:
                                        reader.ReadAttributeValue();
                                        Int32.TryParse(reader.Value, out m_desktopCalendarWidth);
                                        break;
                                    case KEY_DESKTOPCALENDARHEIGHT:
                                        reader.ReadAttributeValue();
                                        // The Desktop calendar's left, top, width and height are
                                        // four independent integers. A file missing any one of
                                        // them changes only the others.
                                        Int32.TryParse(reader.Value, out m_desktopCalendarHeight);
                                        break;
                                    case KEY_DESKTOPCALENDAROPACITY:
                                        reader.ReadAttributeValue();
                                        // Double.TryParse uses the current culture. On a system
                                        // that uses a comma as the decimal separator, "0.85" may
                                        // be read as 85 or may fail, and a failure stores 0.
                                        Double.TryParse(reader.Value, out m_desktopCalendarOpacity);
                                        break;
                                    case KEY_DESKTOPCALENDARENABLED:
                                        reader.ReadAttributeValue();
                                        Boolean.TryParse(reader.Value, out m_desktopCalendarEnabled);
                                        break;
                                    case KEY_DESKTOPCALENDARMULTIMONTHWIDTH:
                                        reader.ReadAttributeValue();
                                        Int32.TryParse(reader.Value, out m_desktopCalendarMultiMonthWidth);
                                        break;
                                    case KEY_DESKTOPCALENDAREVENTSWIDTH:
                                        reader.ReadAttributeValue();
                                        Int32.TryParse(reader.Value, out m_desktopCalendarEventsWidth);
                                        break;
                                    case KEY_DESKTOPCALENDARMINIMODE:
                                        reader.ReadAttributeValue();
                                        Boolean.TryParse(reader.Value, out m_desktopCalendarMiniMode);
                                        break;
                                    case KEY_DESKTOPCALENDARMINILEFT:
                                        reader.ReadAttributeValue();
                                        // The mini-mode position is stored apart from the full
                                        // Desktop calendar position, so the two sets of
                                        // coordinates never overwrite each other.
                                        Int32.TryParse(reader.Value, out m_desktopCalendarMiniLeft);
                                        break;
                                    case KEY_DESKTOPCALENDARMINITOP:
                                        reader.ReadAttributeValue();
                                        Int32.TryParse(reader.Value, out m_desktopCalendarMiniTop);
                                        break;
                                    case KEY_ENABLEHIDEDESKTOPMESSAGE:
                                        reader.ReadAttributeValue();
                                        Boolean.TryParse(reader.Value, out m_enableHideDesktopMessage);
                                        break;
                                    case KEY_ENABLEHIDEMAINWINDOWMESSAGE:
                                        reader.ReadAttributeValue();
                                        Boolean.TryParse(reader.Value, out m_enableHideMainWindowMessage);
                                        break;
                                    case KEY_DISABLECLOCK:
                                        reader.ReadAttributeValue();
                                        Boolean.TryParse(reader.Value, out m_disableClock);
                                        break;
                                    case KEY_CLOCKTYPE:
                                        reader.ReadAttributeValue();
                                        Int32 clockType = 0;
                                        Int32.TryParse(reader.Value, out clockType);
                                        // This is cast without checking that the value is a
                                        // defined ClockType member.
                                        m_clockType = (ClockType)clockType;
                                        break;
                                    case KEY_CLOCKHEIGHT:
                                        reader.ReadAttributeValue();
                                        // The clock height is a plain integer. It is stored
                                        // whatever the clock type or disabled flag read nearby.
                                        Int32.TryParse(reader.Value, out m_clockHeight);
                                        break;
                                    case KEY_DIGITALCLOCKCOLOR:
                                        reader.ReadAttributeValue();
                                        Int32 clockColor = 0;
                                        Int32.TryParse(reader.Value, out clockColor);
                                        // Color.FromArgb(int) takes the alpha channel from the top
                                        // byte. For example, -16777216 (0xFF000000) gives opaque
                                        // black, while 255 (0x000000FF) gives blue with alpha 0,
                                        // which is fully transparent. A failed parse gives 0,
                                        // which is transparent black.
                                        m_digitalClockColor = Color.FromArgb(clockColor);
                                        break;
                                    case KEY_DETAILSPANEMODE:
                                        reader.ReadAttributeValue();
                                        Int32 detailsPaneMode = 0;
                                        Int32.TryParse(reader.Value, out detailsPaneMode);
                                        // The details pane mode uses the same pattern of parsing
                                        // an int and then casting it. Unreadable text gives member
                                        // value 0.
                                        m_detailsPaneMode = (DetailsPaneModeType)detailsPaneMode;
                                        break;
                                    case KEY_DETAILSPANEISFILTERED:
                                        reader.ReadAttributeValue();
                                        Boolean.TryParse(reader.Value, out m_detailsPaneIsFiltered);
                                        break;
                                    case KEY_FILELINKVIEWTYPE:
                                        reader.ReadAttributeValue();
                                        Int32 linkViewType = 0;
                                        Int32.TryParse(reader.Value, out linkViewType);
                                        // The number is cast directly to the Infragistics
                                        // UltraListViewStyle enum. That enum's own numbering
                                        // therefore decides which view style is restored.
                                        m_fileLinkViewType = (UltraListViewStyle)linkViewType;
                                        break;
                                    case KEY_ITEMLINKVIEWTYPE:
                                        reader.ReadAttributeValue();
                                        // The item link view type is kept as a string. The file
                                        // link view type above is cast to an Infragistics enum
                                        // instead, so the two settings are stored in different
                                        // forms.
                                        m_itemLinkViewType = reader.Value;
                                        break;
                                    case KEY_HOTKEY_MAIN_WINDOW:
                                        reader.ReadAttributeValue();
                                        // One hotkeyValue is shared by all the hotkey cases. It is
                                        // reset to 0 for each attribute, so a hotkey that fails to
                                        // parse becomes 0 and does not copy another hotkey's
                                        // value.
                                        Int32.TryParse(reader.Value, out hotkeyValue);
                                        m_hotkeyMainWindow = hotkeyValue;
                                        break;
                                    case KEY_HOTKEY_DESKTOP_CALENDAR_FULL:
                                        reader.ReadAttributeValue();
                                        Int32.TryParse(reader.Value, out hotkeyValue);
                                        // Each hotkey field gets the raw integer from the file.
                                        // Load does not split it into key and modifier parts or
                                        // compare it with the other hotkeys, so two hotkeys can
                                        // end up holding the same number.
                                        m_hotkeyDesktopCalendarFull = hotkeyValue;
                                        break;
                                    case KEY_HOTKEY_DESKTOP_CALENDAR_MINI:
                                        reader.ReadAttributeValue();
                                        Int32.TryParse(reader.Value, out hotkeyValue);
                                        m_hotkeyDesktopCalendarMini = hotkeyValue;
                                        break;
                                    case KEY_HOTKEY_NEW_EVENT:
                                        reader.ReadAttributeValue();
                                        Int32.TryParse(reader.Value, out hotkeyValue);
                                        m_hotkeyNewEvent = hotkeyValue;
                                        break;
                                    case KEY_HOTKEY_NEW_CONTACT:
                                        reader.ReadAttributeValue();
                                        Int32.TryParse(reader.Value, out hotkeyValue);
                                        m_hotkeyNewContact = hotkeyValue;
                                        break;
                                    case KEY_HOTKEY_DISMISS_ALL_REMINDERS:
                                        reader.ReadAttributeValue();
                                        Int32.TryParse(reader.Value, out hotkeyValue);
                                        m_hotkeyDismissAllReminders = hotkeyValue;
                                        break;
                                    case KEY_HOTKEY_SEARCH:
                                        reader.ReadAttributeValue();
                                        Int32.TryParse(reader.Value, out hotkeyValue);
                                        m_hotkeySearch = hotkeyValue;
                                        break;
                                    case KEY_LITEVERSION:
                                        reader.ReadAttributeValue();
                                        Boolean.TryParse(reader.Value, out m_liteVersion);
                                        break;
                                    case KEY_EXCLUDEEVENTSOLDER:
                                        reader.ReadAttributeValue();
                                        // The exclusion age is a plain integer. A value of 0,
                                        // which a failed parse also gives, is stored like any
                                        // other.
                                        Int32.TryParse(reader.Value, out m_excludeEventsOlder);
                                        break;
                                    case KEY_SITELICENSEFILE:
                                        reader.ReadAttributeValue();
                                        // The site licence file path is stored as text. Load
                                        // neither opens nor checks it.
                                        m_siteLicenseFile = reader.Value;
                                        break;
                                    case KEY_SHOWTASKSINCALENDAR:
                                        reader.ReadAttributeValue();
                                        Boolean.TryParse(reader.Value, out m_showTasksInCalendar);
                                        break;
                                    case KEY_SHOWNOTESINCALENDAR:
                                        reader.ReadAttributeValue();
                                        Boolean.TryParse(reader.Value, out m_showNotesInCalendar);
                                        break;
                                    case KEY_WEEKVIEWWORKDAYS:
                                        reader.ReadAttributeValue();
                                        Boolean.TryParse(reader.Value, out m_weekViewWorkDays);
                                        break;
                                    case KEY_DESKTOPWEEKVIEWWORKDAYS:
                                        reader.ReadAttributeValue();
                                        Boolean.TryParse(reader.Value, out m_desktopWeekViewWorkDays);
                                        break;
                                    case KEY_WEEKNUMBERINGSTANDARD:
                                        reader.ReadAttributeValue();
                                        // The week numbering standard is stored as text and not
                                        // parsed here.
                                        m_weekNumberingStandard = reader.Value;
                                        break;
                                    case KEY_OCCURRENCENUMBERFORMAT:
                                        Int32 occurrenceNumberFormat = 0;
                                        // This case reads reader.Value while the reader is still
                                        // on the attribute node itself, without calling
                                        // ReadAttributeValue. On an attribute node, Value is the
                                        // attribute's text, so the parse sees the same string as
                                        // the other cases do.
                                        Int32.TryParse(reader.Value, out occurrenceNumberFormat);
                                        m_occurrenceNumberFormat = (OccurrenceNumberFormat)occurrenceNumberFormat;
                                        break;
                                    case KEY_SAVEDATALOCATION:
                                        reader.ReadAttributeValue();
                                        m_saveDataLocation = reader.Value;
                                        break;
                                    case KEY_TRANSFERDATALOCATION:
                                        reader.ReadAttributeValue();
                                        m_transferDataLocation = reader.Value;
                                        break;
                                    case KEY_DATABASE_SERVER_NAME:
                                        reader.ReadAttributeValue();
                                        m_databaseServerName = reader.Value;
                                        break;
                                    case KEY_DATABASE_SERVER_PORT:
                                        // Like the case above, this one parses reader.Value
                                        // directly from the attribute node. "70000" fits in UInt32
                                        // and is kept, because nothing here limits the port to the
                                        // 0 to 65535 range of TCP ports.
                                        UInt32.TryParse(reader.Value, out databaseServerPort);
                                        m_databaseServerPort = databaseServerPort;
                                        break;
                                    case KEY_DATABASE_USERNAME:
                                        reader.ReadAttributeValue();
                                        m_databaseUsername = reader.Value;
                                        break;
                                    case KEY_DATABASE_USERNAME_VERIFIED:
                                        reader.ReadAttributeValue();
                                        // This field receives the attribute as a string, with no
                                        // Boolean parse, so text such as "true" stays text.
                                        m_databaseUsernameVerified = reader.Value;
                                        break;
                                    case KEY_DATABASE_ENCRYPTED_PASSWORD:
                                        reader.ReadAttributeValue();
                                        m_databaseEncryptedPassword = reader.Value;
                                        break;
                                    case KEY_DATABASE_LAST_TRANSACTION:
                                        reader.ReadAttributeValue();
                                        // This is parsed as a 64-bit integer, so values up to
                                        // 9223372036854775807 fit. A failed parse gives 0.
                                        Int64.TryParse(reader.Value, out m_databaseLastTransaction);
                                        break;
                                    case KEY_REMINDERWINDOWTITLECOLUMNPOSITION:
                                        reader.ReadAttributeValue();
                                        // Column positions and widths for the reminder window are
                                        // plain integers. Load does not check that the five
                                        // positions differ or form an unbroken sequence.
                                        Int32.TryParse(reader.Value, out m_reminderWindowTitleColumnPosition);
                                        break;
                                    case KEY_REMINDERWINDOWTITLECOLUMNWIDTH:
                                        reader.ReadAttributeValue();
                                        Int32.TryParse(reader.Value, out m_reminderWindowTitleColumnWidth);
                                        break;
                                    case KEY_REMINDERWINDOWCALENDARCOLUMNPOSITION:
                                        reader.ReadAttributeValue();
                                        Int32.TryParse(reader.Value, out m_reminderWindowCalendarColumnPosition);
                                        break;
                                    case KEY_REMINDERWINDOWCALENDARCOLUMNWIDTH:
                                        reader.ReadAttributeValue();
                                        Int32.TryParse(reader.Value, out m_reminderWindowCalendarColumnWidth);
                                        break;
                                    case KEY_REMINDERWINDOWLOCATIONCOLUMNPOSITION:
                                        reader.ReadAttributeValue();
                                        Int32.TryParse(reader.Value, out m_reminderWindowLocationColumnPosition);
                                        break;
                                    case KEY_REMINDERWINDOWLOCATIONCOLUMNWIDTH:
                                        reader.ReadAttributeValue();
                                        Int32.TryParse(reader.Value, out m_reminderWindowLocationColumnWidth);
                                        break;
                                    case KEY_REMINDERWINDOWSTARTTIMECOLUMNPOSITION:
                                        reader.ReadAttributeValue();
                                        Int32.TryParse(reader.Value, out m_reminderWindowStartTimeColumnPosition);
                                        break;
                                    case KEY_REMINDERWINDOWSTARTTIMECOLUMNWIDTH:
                                        reader.ReadAttributeValue();
                                        Int32.TryParse(reader.Value, out m_reminderWindowStartTimeColumnWidth);
                                        break;
                                    case KEY_REMINDERWINDOWDUEINCOLUMNPOSITION:
                                        reader.ReadAttributeValue();
                                        Int32.TryParse(reader.Value, out m_reminderWindowDueInColumnPosition);
                                        break;
                                    case KEY_REMINDERWINDOWDUEINCOLUMNWIDTH:
                                        reader.ReadAttributeValue();
                                        Int32.TryParse(reader.Value, out m_reminderWindowDueInColumnWidth);
                                        break;
                                    case KEY_CHECKFORUPDATESMOSTRECENT:
                                        reader.ReadAttributeValue();
                                        // The date is read in the current culture. A failed parse
                                        // stores DateTime.MinValue, which is earlier than any real
                                        // check date.
                                        DateTime.TryParse(reader.Value, out m_checkForUpdatesMostRecent);
                                        break;
                                    case KEY_ADDITIONALTIMEZONEUTCOFFSET:
                                        reader.ReadAttributeValue();
                                        // TimeSpan.TryParse accepts forms such as "05:30:00" or
                                        // "-08:00:00". A failed parse gives TimeSpan.Zero, which
                                        // is the UTC offset itself.
                                        TimeSpan.TryParse(reader.Value, out m_additionalTimeZoneUTCOffset);
                                        break;
                                    case KEY_RECENT_REMINDERS_TOPMOST:
                                        reader.ReadAttributeValue();
                                        // KEY_RECENT_REMINDERS_TOPMOST fills
                                        // m_recentReminderTopMost. The plural in the key becomes
                                        // singular in the field.
                                        Boolean.TryParse(reader.Value, out m_recentReminderTopMost);
                                        break;
                                    case KEY_NAVIGATION_PANE_FONT_SIZE:
                                        reader.ReadAttributeValue();
                                        Int32.TryParse(reader.Value, out m_navigationPaneFontSize);
                                        break;
                                    case KEY_WEEKEND_DATE_USE_COLOR_FLAG:
                                        reader.ReadAttributeValue();
                                        // KEY_WEEKEND_DATE_USE_COLOR_FLAG fills
                                        // m_weekendDateUsesColorFlag. The colour value for weekend
                                        // dates is a separate attribute.
                                        Boolean.TryParse(reader.Value, out m_weekendDateUsesColorFlag);
                                        break;
                                    case KEY_WEEKEND_DATE_USE_COLOR_VALUE:
                                        reader.ReadAttributeValue();
                                        // colorValue is shared by all the colour cases and is
                                        // reset for each attribute. As with the clock colour, the
                                        // top byte of the number is the alpha channel.
                                        Int32.TryParse(reader.Value, out colorValue);
                                        m_weekendDateUsesColorValue = Color.FromArgb(colorValue);
                                        break;
                                    case KEY_SELECTED_DATE_USE_COLOR_FLAG:
                                        reader.ReadAttributeValue();
                                        Boolean.TryParse(reader.Value, out m_selectedDateUsesColorFlag);
                                        break;
                                    case KEY_CURRENT_DATE_USE_COLOR_FLAG:
                                        reader.ReadAttributeValue();
                                        Boolean.TryParse(reader.Value, out m_currentDateUsesColorFlag);
                                        break;
                                    case KEY_SELECTED_DATE_USE_COLOR_VALUE:
                                        reader.ReadAttributeValue();
                                        Int32.TryParse(reader.Value, out colorValue);
                                        // The selected and current date colours use the same
                                        // shared colorValue. For example, "-16711936" (0xFF00FF00)
                                        // gives opaque green.
                                        m_selectedDateUsesColorValue = Color.FromArgb(colorValue);
                                        break;
                                    case KEY_CURRENT_DATE_USE_COLOR_VALUE:
                                        reader.ReadAttributeValue();
                                        Int32.TryParse(reader.Value, out colorValue);
                                        m_currentDateUsesColorValue = Color.FromArgb(colorValue);
                                        break;
                                    case KEY_DATES_USE_ADVANCED_COLORS:
                                        reader.ReadAttributeValue();
                                        // This flag is separate from the seven weekday colour
                                        // values below. Load reads all seven whether the flag is
                                        // true or false.
                                        Boolean.TryParse(reader.Value, out m_datesUseAdvancedColors);
                                        break;
                                    case KEY_SUNDAY_USES_COLOR_VALUE:
                                        reader.ReadAttributeValue();
                                        Int32.TryParse(reader.Value, out colorValue);
                                        // The weekday colours are read one per attribute. A file
                                        // missing the Saturday value, say, leaves that day's
                                        // colour as it was while the other days are replaced.
                                        m_sundayUsesColorValue = Color.FromArgb(colorValue);
                                        break;
                                    case KEY_MONDAY_USES_COLOR_VALUE:
                                        reader.ReadAttributeValue();
                                        Int32.TryParse(reader.Value, out colorValue);
                                        m_mondayUsesColorValue = Color.FromArgb(colorValue);
                                        break;
                                    case KEY_TUESDAY_USES_COLOR_VALUE:
                                        reader.ReadAttributeValue();
                                        Int32.TryParse(reader.Value, out colorValue);
                                        m_tuesdayUsesColorValue = Color.FromArgb(colorValue);
                                        break;
                                    case KEY_WEDNESDAY_USES_COLOR_VALUE:
                                        reader.ReadAttributeValue();
                                        Int32.TryParse(reader.Value, out colorValue);
                                        m_wednesdayUsesColorValue = Color.FromArgb(colorValue);
                                        break;
                                    case KEY_THURSDAY_USES_COLOR_VALUE:
                                        reader.ReadAttributeValue();
                                        Int32.TryParse(reader.Value, out colorValue);
                                        m_thursdayUsesColorValue = Color.FromArgb(colorValue);
                                        break;
                                    case KEY_FRIDAY_USES_COLOR_VALUE:
                                        reader.ReadAttributeValue();
                                        Int32.TryParse(reader.Value, out colorValue);
                                        m_fridayUsesColorValue = Color.FromArgb(colorValue);
                                        break;
                                    case KEY_SATURDAY_USES_COLOR_VALUE:
                                        reader.ReadAttributeValue();
                                        Int32.TryParse(reader.Value, out colorValue);
                                        m_saturdayUsesColorValue = Color.FromArgb(colorValue);
                                        break;
                                    case KEY_COLOR_DATES_USING_EVENT_APPEARANCE:
                                        reader.ReadAttributeValue();
                                        Boolean.TryParse(reader.Value, out m_colorDatesUsingEventAppearance);
                                        break;
                                    case KEY_COLOR_DATE_NUMBERS_USING_EVENT_APPEARANCE:
                                        reader.ReadAttributeValue();
                                        Boolean.TryParse(reader.Value, out m_colorDateNumbersUsingEventAppearance);
                                        break;
                                    case KEY_DETAILS_PANE_BACKGROUND_COLOR:
                                        reader.ReadAttributeValue();
                                        Int32.TryParse(reader.Value, out colorValue);
                                        // "-1" is 0xFFFFFFFF, which is opaque white, while
                                        // "16777215" is 0x00FFFFFF, which is white with alpha 0
                                        // and therefore invisible.
                                        m_detailsPaneBackgroundColor = Color.FromArgb(colorValue);
                                        break;
                                    case KEY_DETAILS_PANE_TITLE_COLOR:
                                        reader.ReadAttributeValue();
                                        Int32.TryParse(reader.Value, out colorValue);
                                        m_detailsPaneTitleColor = Color.FromArgb(colorValue);
                                        break;
                                    case KEY_DETAILS_PANE_TEXT_COLOR:
                                        reader.ReadAttributeValue();
                                        Int32.TryParse(reader.Value, out colorValue);
                                        m_detailsPaneTextColor = Color.FromArgb(colorValue);
                                        break;
                                    case KEY_DETAILS_PANE_LINK_COLOR:
                                        reader.ReadAttributeValue();
                                        Int32.TryParse(reader.Value, out colorValue);
                                        m_detailsPaneLinkColor = Color.FromArgb(colorValue);
                                        break;
                                    case KEY_DETAILS_PANE_BORDER_COLOR:
                                        reader.ReadAttributeValue();
                                        Int32.TryParse(reader.Value, out colorValue);
                                        m_detailsPaneBorderColor = Color.FromArgb(colorValue);
                                        break;
                                    case KEY_CALENDARITEMVIEWTYPE:
                                        reader.ReadAttributeValue();
                                        Int32 calendarItemViewType = 0;
                                        Int32.TryParse(reader.Value, out calendarItemViewType);
                                        // The calendar item view type is cast to
                                        // CalendarItemViewType with no membership check, and the
                                        // tab index in the next case stays a plain int.
                                        m_calendarItemViewType = (CalendarItemViewType)calendarItemViewType;
                                        break;
                                    case KEY_CALENDARITEMSTAB:
                                        reader.ReadAttributeValue();
                                        Int32 calendarItemsTab = 0;
                                        Int32.TryParse(reader.Value, out calendarItemsTab);
                                        // The tab index goes through a local and is stored without
                                        // any upper bound, so it may be any integer.
                                        m_calendarItemsTab = calendarItemsTab;
                                        break;
                                    case KEY_SHAREITEMAPPEARANCES:
                                        reader.ReadAttributeValue();
                                        Boolean.TryParse(reader.Value, out m_shareItemAppearances);
                                        break;
                                    case KEY_SHAREITEMATTRIBUTES:
                                        reader.ReadAttributeValue();
                                        Boolean.TryParse(reader.Value, out m_shareItemAttributes);
                                        break;
                                    case KEY_SHARECALENDARGROUPNAMES:
                                        reader.ReadAttributeValue();
                                        Boolean.TryParse(reader.Value, out m_shareCalendarGroupNames);
                                        break;
                                    case KEY_SHAREEVENTCOMPLETIONSTATUS:
                                        reader.ReadAttributeValue();
                                        Boolean.TryParse(reader.Value, out m_shareEventCompletionStatus);
                                        break;
                                    case KEY_SHARECONTACTDATA:
                                        reader.ReadAttributeValue();
                                        // The five sharing flags are independent Booleans. Each
                                        // one is replaced only if its own attribute is present.
                                        Boolean.TryParse(reader.Value, out m_shareContactData);
                                        break;
                                    case KEY_SYNC_CONTACTS_WITH_GOOGLE:
                                        reader.ReadAttributeValue();
                                        Boolean.TryParse(reader.Value, out m_syncContactsWithGoogle);
                                        break;
                                    case KEY_SYNC_CONTACTS_WITH_GOOGLE_DIRECTION:
                                        reader.ReadAttributeValue();
                                        Int32 syncContactsWithGoogleDirection = 0;
                                        Int32.TryParse(reader.Value, out syncContactsWithGoogleDirection);
                                        // The number is cast to GoogleContacts.SyncDirectionType.
                                        // That type's member numbering decides the sync direction.
                                        m_syncContactsWithGoogleDirection = (GoogleContacts.SyncDirectionType)syncContactsWithGoogleDirection;
                                        break;
                                    case KEY_SYNC_CONTACT_DELETIONS_WITH_GOOGLE:
                                        reader.ReadAttributeValue();
                                        Boolean.TryParse(reader.Value, out m_syncContactDeletionsWithGoogle);
                                        break;
                                    case KEY_EXPORT_WHICH_CONTACTS:
                                        reader.ReadAttributeValue();
                                        // The contact export choice and format are kept as
                                        // integers without a cast to any enum.
                                        Int32.TryParse(reader.Value, out m_exportWhichContacts);
                                        break;
                                    case KEY_EXPORT_CONTACT_FORMAT:
                                        reader.ReadAttributeValue();
                                        Int32.TryParse(reader.Value, out m_exportContactFormat);
                                        break;
                                    case KEY_TEXTEDITOR_DEFAULT_FONT_NAME:
                                        reader.ReadAttributeValue();
                                        // The font name is stored as text. Load does not check
                                        // that a font of that name is installed.
                                        m_textEditorDefaultFontName = reader.Value;
                                        break;
                                    case KEY_TEXTEDITOR_DEFAULT_FONT_SIZE:
                                        reader.ReadAttributeValue();
                                        // "10.5" fails to parse and stores 0, because
                                        // Int32.TryParse rejects a decimal point.
                                        Int32.TryParse(reader.Value, out m_textEditorDefaultFontSize);
                                        break;
                                    case KEY_TEXTEDITOR_DEFAULT_FONT_COLOR:
                                        reader.ReadAttributeValue();
                                        Int32.TryParse(reader.Value, out colorValue);
                                        // The default font colour includes alpha, so a stored
                                        // value of 0 gives a transparent colour.
                                        m_textEditorDefaultFontColor = Color.FromArgb(colorValue);
                                        break;
                                    case KEY_TEXTEDITOR_DEFAULT_FONT_BOLD:
                                        reader.ReadAttributeValue();
                                        Boolean.TryParse(reader.Value, out m_textEditorDefaultFontBold);
                                        break;
                                    case KEY_TEXTEDITOR_DEFAULT_FONT_ITALIC:
                                        reader.ReadAttributeValue();
                                        Boolean.TryParse(reader.Value, out m_textEditorDefaultFontItalic);
                                        break;
                                    case KEY_TEXTEDITOR_DEFAULT_FONT_UNDERLINE:
                                        reader.ReadAttributeValue();
                                        Boolean.TryParse(reader.Value, out m_textEditorDefaultFontUnderline);
                                        break;
                                    case KEY_TEXTEDITOR_AUTO_CHECK_SPELLING:
                                        reader.ReadAttributeValue();
                                        Boolean.TryParse(reader.Value, out m_textEditorAutoCheckSpelling);
                                        break;

                                }
                            }
                        }

                        // After the inner loop, the reader sits on the element's last attribute.
                        // The next Read in the outer loop moves past the element, so attribute
                        // nodes are never seen by the outer switch.
                        break;
                    // The main window position is stored as separate X and Y attributes on its own
                    // element. An attribute that is missing leaves that coordinate unchanged.
                    case KEY_WINDOWLOCATION:
                        // Only attributes named exactly X and Y are used. Any other attribute on
                        // this element is skipped, and a scalar attribute on it is never matched
                        // by the data element's cases.
                        if (reader.HasAttributes)
                        {
                            while (reader.MoveToNextAttribute())
                            {
                                switch (reader.Name)
                                {
                                    case "X":
                                        reader.ReadAttributeValue();
                                        Int32 windowLocationX = 0;
                                        Int32.TryParse(reader.Value, out windowLocationX);
                                        // Setting X on the field assigns into the stored Point
                                        // value, so Y is left as it was.
                                        m_windowLocation.X = windowLocationX;
                                        break;
                                    case "Y":
                                        reader.ReadAttributeValue();
                                        Int32 windowLocationY = 0;
                                        Int32.TryParse(reader.Value, out windowLocationY);
                                        // Y is assigned into the same stored Point. This compiles
                                        // because m_windowLocation is a field; a struct returned
                                        // by a property cannot have a member assigned.
                                        m_windowLocation.Y = windowLocationY;
                                        break;
                                }
                            }
                        }
                        break;
                    // Width and Height are read separately, so a file that holds only one of them
                    // changes only that dimension.
                    case KEY_WINDOWSIZE:
                        if (reader.HasAttributes)
                        {
                            while (reader.MoveToNextAttribute())
                            {
                                switch (reader.Name)
                                {
                                    case "Width":
                                        reader.ReadAttributeValue();
                                        Int32 windowSizeWidth = 0;
                                        Int32.TryParse(reader.Value, out windowSizeWidth);
                                        // A negative width such as "-1" parses and is stored,
                                        // because Size allows negative parts and Load applies no
                                        // minimum.
                                        m_windowSize.Width = windowSizeWidth;
                                        break;
                                    case "Height":
                                        reader.ReadAttributeValue();
                                        Int32 windowSizeHeight = 0;
                                        Int32.TryParse(reader.Value, out windowSizeHeight);
                                        m_windowSize.Height = windowSizeHeight;
                                        break;
                                }
                            }
                        }
                        break;
                    case KEY_CONTACTLISTVISIBLECOLUMNNAMES:
                        // These list elements are passed to LoadStringCollection with the reader
                        // positioned on the element. The field is passed by ref so the helper can
                        // change or replace the stored collection.
                        LoadStringCollection(reader, ref m_contactListVisibleColumnNames);
                        break;
                    case KEY_EVENTLISTVISIBLECOLUMNNAMES:
                        // When the helper returns, the outer loop calls Read from the node the
                        // helper left the reader on.
                        LoadStringCollection(reader, ref m_eventListVisibleColumnNames);
                        break;
                    case KEY_TASKLISTVISIBLECOLUMNNAMES:
                        LoadStringCollection(reader, ref m_taskListVisibleColumnNames);
                        break;
                    case KEY_NOTELISTVISIBLECOLUMNNAMES:
                        LoadStringCollection(reader, ref m_noteListVisibleColumnNames);
                        break;
                    case KEY_RECENTSEARCHSTRINGS:
                        // If the helper assigns a new collection through ref, any reference taken
                        // from the field before Load keeps pointing at the old collection.
                        LoadStringCollection(reader, ref m_recentSearchStrings);
                        break;
                    case KEY_USERNAMES:
                        LoadStringCollection(reader, ref m_userNames);
                        break;
                    case KEY_MRU_PICTURES:
                        LoadStringCollection(reader, ref m_MRU_Pictures);
                        break;
                    case KEY_MRU_MEDIA:
                        LoadStringCollection(reader, ref m_MRU_Media);
                        break;
                    case KEY_MRU_WEBPAGES:
                        LoadStringCollection(reader, ref m_MRU_WebPages);
                        break;
                    case KEY_MRU_SOUNDS:
                        LoadStringCollection(reader, ref m_MRU_Sounds);
                        break;
                    case KEY_MRU_PROGRAMS:
                        LoadStringCollection(reader, ref m_MRU_Programs);
                        break;
                    case KEY_MRU_THUMBNAILS:
                        LoadStringCollection(reader, ref m_MRU_Thumbnails);
                        break;
                    case KEY_MRU_SHAREDREMINDERUSERNAMES:
                        LoadStringCollection(reader, ref m_MRU_SharedReminderUserNames);
                        break;
                    case KEY_COLLAPSEDGROUPNAMES:
                        LoadStringCollection(reader, ref m_collapsedGroupNames);
                        break;
                    case KEY_RECENT_REMINDERS:
                        LoadStringCollection(reader, ref m_recentReminders);
                        break;
                    case KEY_SMSOTHERFIELDS:
                        // These are key and value collections, so they use
                        // LoadDictionaryCollection instead of the string list loader.
                        LoadDictionaryCollection(reader, ref m_smsOtherFields);
                        break;
                    case KEY_DESKTOPCALENDARRECTS:
                        // The Desktop calendar rectangles are read with the dictionary loader, the
                        // same way as the SMS fields above.
                        LoadDictionaryCollection(reader, ref m_desktopCalendarRects);
                        break;
                }

            }

            // The reader is closed before the copy below, so File.Copy does not run while the
            // source file is still open through this reader.
            reader.Close();

            // If loaded file was not the backup file
            // make a copy as a backup in case it gets
            // corrupted.

            if (filename != m_programSettingsBackupFileName)
            {
                // This runs only after the whole file has been read without an exception, so the
                // backup is refreshed only from a file that parsed. The true argument replaces any
                // existing backup. It is skipped when the backup was the file just loaded, because
                // copying a file onto itself would fail.
                File.Copy(filename, m_programSettingsBackupFileName, true);
            }

        }

    }
}
