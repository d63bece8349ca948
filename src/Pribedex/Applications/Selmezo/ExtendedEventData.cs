/*
 * Holds the per-event settings of a calendar item: description, completion, priority, category,
 * occurrence numbering, popup, desktop-alert, e-mail and text-message reminders, reminder sharing
 * and a custom appearance. It moves them between private fields, a flat XML string and an
 * EventData object. ReadData and WriteData convert to and from the string; WriteData reuses a
 * cached string until a setter or UpdateTimestamp marks it dirty. The EventData constructor and
 * ConvertToEventData convert to and from the object. Nearly every setter ignores an unchanged
 * value and otherwise marks the cache dirty and restamps the edit time. Recipients resolve through
 * a static ContactList that must be assigned first, and Compare, Clone, Merge and
 * CopyReminderSettings work field by field between two instances.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
using System.IO;
using System.Text;
using System.Collections;
using Infragistics.Win;
using Pribedex.Applications.Selmezo.Data;

namespace Pribedex.Applications.Selmezo
{
    /// <summary>
    /// Extends functionality of an IcalEvent object.
    /// </summary>
    [XmlRoot(ElementName = "ExtendedEventData", IsNullable = false)]
    public class ExtendedEventData
    {
        #region Constants
        //Field names
        const string KEY_UID = "UID";
        /// <summary>
        /// These are the attribute names of the flat XML form. ReadData matches incoming attribute
        /// names against these exact strings and WriteData emits them. Renaming any value therefore
        /// makes data written earlier unreadable for that field, because ReadData ignores names it
        /// does not know instead of failing.
        /// </summary>
        const string KEY_TIMESTAMP = "TimeStamp";
        /// <summary>
        /// This is the root element name WriteData writes. ReadData never checks it and reads the
        /// attributes of whatever element comes first in the content.
        /// </summary>
        const string KEY_DATA = "EventData";
        const string KEY_DESCRIPTION = "Description";
        const string KEY_DESCRIPTION_IS_HTML = "DescriptionIsHTML";
        const string KEY_COMPLETED = "Completed";
        const string KEY_CATEGORY = "Category";
        const string KEY_PRIORITY = "Priority";
        const string KEY_CREATOR = "Creator";
        const string KEY_SHOW_OCCURRENCE_NUMBER = "ShowOccurrenceNumber";
        const string KEY_START_OCCURRENCE_NUMBER = "StartOccurrenceNumber";
        const string KEY_POPUP_REMINDER = "PopupReminder";
        const string KEY_POPUP_REMINDER_DISMISSED = "PopupReminderDismissed";
        const string KEY_POPUP_REMINDER_SNOOZE_LENGTH = "PopupReminderSnoozeLength";
        const string KEY_PICTURE = "Picture";
        const string KEY_MEDIA = "Media";
        /// <summary>
        /// This is a legacy boolean attribute. Only ReadData recognizes it, turning it into a
        /// MediaRepeatCount phrase; WriteData never writes it and emits KEY_MEDIA_REPEAT_COUNT
        /// instead.
        /// </summary>
        const string KEY_MEDIA_REPEAT = "MediaRepeat";
        const string KEY_MEDIA_REPEAT_COUNT = "MediaRepeatCount";
        const string KEY_URL = "URL";
        const string KEY_POPUP_REMINDER_SHOW_DESCRIPTION = "PopupReminderShowDescription";
        const string KEY_ALERT = "DesktopAlert";
        const string KEY_ALERT_DISMISSED = "DesktopAlertDismissed";
        const string KEY_ALERT_AUTO_SNOOZE_DELAY = "DesktopAlertAutoSnoozeDelay";
        const string KEY_ALERT_SNOOZE_LENGTH = "DesktopAlertSnoozeLength";
        const string KEY_ALERT_THUMBNAIL = "Thumbnail";
        const string KEY_ALERT_SOUND = "Sound";
        const string KEY_ALERT_LOCATION_X = "DesktopAlertLocationX";
        const string KEY_ALERT_LOCATION_Y = "DesktopAlertLocationY";
        const string KEY_EMAIL_REMINDER = "EmailReminder";
        const string KEY_EMAIL_MYSELF = "EmailMyself";
        const string KEY_USE_BCC = "UseBCC";
        /// <summary>
        /// The six names ending in _BASE are prefixes, not whole names. WriteData appends a
        /// zero-based index to each list entry (EmailRecipient_0, EmailRecipient_1, ...). ReadData
        /// accepts any attribute that starts with the prefix and never parses the index, so entries
        /// come back in attribute order.
        /// </summary>
        const string KEY_EMAIL_RECIPIENT_BASE = "EmailRecipient_";
        const string KEY_EMAIL_DISTRIBUTION_LIST_BASE = "EmailDistribution_";
        const string KEY_EMAIL_CONTACT_GROUP_BASE = "EmailGroup_";
        const string KEY_EMAIL_SENT = "EmailSent";
        const string KEY_EMAIL_SEND_TIME = "EmailSendTime";
        const string KEY_TEXT_REMINDER = "TextReminder";
        const string KEY_TEXT_MYSELF = "TextMyself";
        const string KEY_TEXT_RECIPIENT_BASE = "TextRecipient_";
        const string KEY_TEXT_DISTRIBUTION_LIST_BASE = "TextDistribution_";
        const string KEY_TEXT_CONTACT_GROUP_BASE = "TextGroup_";
        const string KEY_TEXT_SENT = "TextSent";
        const string KEY_TEXT_SEND_TIME= "TextSendTime";
        const string KEY_POPUP_REMINDER_TIME= "PopupReminderTime";
        const string KEY_ALERT_TIME = "DesktopAlertTime";
        const string KEY_EMAIL_REMINDER_TIME= "EmailReminderTime";
        const string KEY_TEXT_REMINDER_TIME = "TextReminderTime";
        const string KEY_SHARED_REMINDER_SHOW_MYSELF = "SharedReminderShowMyself";
        const string KEY_SHARED_REMINDER_SHOW_OTHERS = "SharedReminderShowOthers";
        const string KEY_SHARED_REMINDER_SHOW_TO_USERS = "SharedReminderShowToUsers";
        const string KEY_USE_CUSTOM_APPEARANCE = "UseCustomAppearance";
        /// <summary>
        /// This attribute carries the whole nested appearance XML as one text value. The writer
        /// escapes it on output and the reader unescapes it on input.
        /// </summary>
        const string KEY_CUSTOM_APPEARANCE_STRING = "CustomAppearanceString";

        //Appearance component keys
        const string KEY_CUSTOM_APPEARANCE = "Appearance";
        /// <summary>
        /// These are the attribute names inside the nested appearance XML that SetAppearance writes
        /// and GetAppearance reads. That XML lives as text in m_customAppearanceString, not as
        /// child elements of the event XML.
        /// </summary>
        const string KEY_CUSTOM_APPEARANCE_FONT_NAME = "FontName";
        const string KEY_CUSTOM_APPEARANCE_FONT_SIZE = "FontSize";
        const string KEY_CUSTOM_APPEARANCE_FONT_COLOR = "FontColor";
        const string KEY_CUSTOM_APPEARANCE_FONT_BOLD = "FontBold";
        const string KEY_CUSTOM_APPEARANCE_FONT_ITALIC = "FontItalic";
        const string KEY_CUSTOM_APPEARANCE_FONT_UNDERLINE = "FontUnderline";
        const string KEY_CUSTOM_APPEARANCE_BACK_COLOR1 = "BackColor1";
        const string KEY_CUSTOM_APPEARANCE_BACK_COLOR2 = "BackColor2";
        const string KEY_CUSTOM_APPEARANCE_BACK_GRADIENT = "BackGradient";
        #endregion

        #region Member Variables
        /// <summary>
        /// Every instance starts with a fresh GUID, including the temporary ones built inside Clone
        /// and Merge. ReadData, the EventData constructor and Clone overwrite it. Merge uses the
        /// fresh value as the default against which this instance's UID is tested.
        /// </summary>
        string m_uid = Guid.NewGuid().ToString();
        /// <summary>
        /// The timestamp is kept as DateTime text produced by DateTime.ToString under the current
        /// culture; ConvertToEventData assigns GetCurrentTimestamp to a DateTime, so it is one.
        /// ConvertToEventData parses the text back with DateTime.TryParse, so both ends rely on the
        /// same culture settings.
        /// </summary>
        string m_timeStamp = Utilities.GetCurrentTimestamp().ToString();
        string m_description = "";
        bool m_descriptionIsHTML = false;
        bool m_completed = false;
        string m_category = "";
        /// <summary>
        /// The default priority is 10. The Priority getter also turns a stored 0 into 10, which
        /// matters because a failed int.TryParse in ReadData leaves 0 here.
        /// </summary>
        int m_priority = 10;
        string m_creator = "";
        bool m_showOccurrenceNumber = false;
        int m_startOccurrenceNumber = 1;
        bool m_popupReminder = false;
        bool m_popupReminderDismissed = false;
        string m_popupReminderSnoozeLength = "";
        string m_picturePath = "";
        string m_mediaPath = "";
        /// <summary>
        /// This is a phrase rather than a number. ReadData's legacy MediaRepeat handling sets it to
        /// "Play once" or "Play unlimited", and ConvertToEventData passes it unchanged into
        /// PopupReminderSettings.MediaRepeatCount.
        /// </summary>
        string m_mediaRepeatCount = "Play 3 times";
        string m_url = "";
        bool m_popupReminderShowDescription = false;
        bool m_desktopAlert = false;
        string m_desktopAlertAutoSnoozeDelay = "30 seconds";
        bool m_desktopAlertDismissed = false;
        string m_desktopAlertSnoozeLength = "";
        string m_desktopAlertThumbnail = "";
        /// <summary>
        /// This default sound name goes into DesktopAlertSettings.Sound. As with every default
        /// here, Merge treats an instance still holding this exact value as unset and takes
        /// mergeWith's sound instead.
        /// </summary>
        string m_desktopAlertSound = "Asterisk";
        int m_desktopAlertLocationX = 0;
        int m_desktopAlertLocationY = 0;
        bool m_emailReminder = false;
        bool m_emailMyself = false;
        bool m_useBCC = false;
        /// <summary>
        /// The recipient lists start empty and are not null on a new instance. The list setters,
        /// Merge and CopyReminderSettings can replace them with another instance's list object,
        /// which is then shared rather than copied.
        /// </summary>
        List<ContactData> m_emailRecipients = new List<ContactData>();
        List<String> m_emailDistributionLists = new List<string>();
        List<String> m_emailContactGroups = new List<string>();
        bool m_emailSent = false;
        /// <summary>
        /// new DateTime() is DateTime.MinValue. The value stays so until a send time is read, and
        /// ConvertToEventData exports it as ticks only when m_emailSent is true.
        /// </summary>
        DateTime m_emailSendTime = new DateTime();
        bool m_textMessageReminder = false;
        bool m_textMessageMyself = false;
        List<ContactData> m_textMessageRecipients = new List<ContactData>();
        List<string> m_textMessageDistributionLists = new List<string>();
        List<string> m_textMessageContactGroups = new List<string>();
        bool m_textMessageSent = false;
        DateTime m_textMessageSendTime = new DateTime();
        string m_popupReminderTime = "";
        string m_desktopAlertTime = "";
        string m_emailReminderTime = "";
        string m_textMessageReminderTime = "";
        /// <summary>
        /// Sharing defaults to showing the reminder to the creator and to everyone. The EventData
        /// constructor overwrites these only when the popup reminder carries Sharing settings, so
        /// an event with only a desktop alert keeps these defaults.
        /// </summary>
        bool m_sharedReminderShowToMyself = true;
        bool m_sharedReminderShowToOthers = true;
        string m_sharedReminderShowToUsers = "";
        bool m_useCustomAppearance = false;
        string m_customAppearanceString = "";

        //Cached properties
        string m_cachedDataString = "";
        /// <summary>
        /// WriteData rebuilds m_cachedDataString only while this flag is true. It starts true, so
        /// the first WriteData always builds the XML. ReadData sets it false after storing its
        /// input as the cache, and setters and UpdateTimestamp set it back to true.
        /// </summary>
        bool m_cacheIsDirty = true;

        /// <summary>
        /// These static fields are shared by every instance and are set through the write-only
        /// Categories and Contacts properties. m_contacts must be assigned before ReadData or the
        /// EventData constructor handles any recipient, because those call its methods directly.
        /// </summary>
        static Categories m_categories = null;
        static ContactList m_contacts = null;
        /// <summary>
        /// This table maps ARGB integers to the names of non-system known colors. It is built on
        /// the first call to GetColorFriendlyName and reused by all instances for the life of the
        /// process.
        /// </summary>
        static Hashtable m_knownColorsHashtable = null;
        #endregion

        #region Constructors
        /// <summary>
        /// Default (empty) constructor.
        /// </summary>
        public ExtendedEventData()
        {
        }

        /// <summary>
        /// Converts an Selmezo.Data.EventData object into an ExtendedEventData object.
        /// </summary>
        /// <param name="eventData">Event data to convert.</param>
        public ExtendedEventData(EventData eventData)
        {
            // The field initializers have already run, so m_uid and m_timeStamp hold a new GUID
            // and the current time until they are overwritten at the end. The category collection
            // is flattened into the single string form that CategoryList parses back.
            this.m_category = Utilities.CategoriesToString(eventData.Categories);
            this.m_completed = eventData.Completed;
            this.m_creator = eventData.Creator;

            // A non-null CustomAppearance turns the custom-appearance flag on. SetAppearance then
            // serializes the converted appearance into m_customAppearanceString; that also
            // restamps the time, but the timestamp is replaced again from the source ticks further
            // down.
            if(eventData.CustomAppearance != null)
            {
                this.m_useCustomAppearance = true;
                SetAppearance(Utilities.AppearanceFromAppearanceSettings(eventData.CustomAppearance));                
            }
            this.m_description = eventData.Description;
            this.m_descriptionIsHTML = eventData.DescriptionIsHTML;

            // Each reminder kind is read only if its settings object is non-null. A missing kind
            // leaves its flag false and its fields at their initializer defaults.
            if(eventData.Reminder != null)
            {
                if(eventData.Reminder.DesktopAlert != null)
                {
                    this.m_desktopAlert = true;
                    this.m_desktopAlertAutoSnoozeDelay = eventData.Reminder.DesktopAlert.AutoSnoozeDelay;
                    this.m_desktopAlertSound = eventData.Reminder.DesktopAlert.Sound;
                    this.m_desktopAlertThumbnail = eventData.Reminder.DesktopAlert.Thumbnail;
                    this.m_desktopAlertTime = eventData.Reminder.DesktopAlert.ShowReminderWhen;
                    // Per-user state is fetched from the reminder status for the current Windows
                    // user name: the dismissed flag, the snooze length and the horizontal
                    // position. When no status entry is returned, these fields keep their
                    // defaults.
                    ReminderStatus alertStatus = Utilities.GetDesktopAlertStatus(eventData.Reminder, 0, Environment.UserName);
                    if (alertStatus != null)
                    {
                        this.m_desktopAlertDismissed = alertStatus.Dismissed;
                        this.m_desktopAlertLocationX = alertStatus.LocationX;
                        this.m_desktopAlertSnoozeLength = alertStatus.SnoozeLength;
                    }
                }
                if(eventData.Reminder.Email != null)
                {
                    this.m_emailMyself = eventData.Reminder.Email.TransmitToCreator;
                    this.m_useBCC = eventData.Reminder.Email.UseBCC;
                    // EventData names recipients by string. Each name is resolved through the
                    // shared contact list, and names that resolve to nothing are dropped, so this
                    // list can be shorter than RecipientNames.
                    foreach(string recipient in eventData.Reminder.Email.RecipientNames)
                    {
                        ContactData contact = m_contacts.GetContact(recipient);
                        if(contact != null)
                            this.m_emailRecipients.Add(contact);
                    }
                    // E-mail distribution lists and contact groups are copied as identifiers only.
                    // Unlike the text-message branch below, the e-mail lists are not expanded into
                    // individual recipients.
                    foreach (string list in eventData.Reminder.Email.DistributionLists)
                    {
                        this.m_emailDistributionLists.Add(list);
                    }
                    foreach (string group in eventData.Reminder.Email.ContactGroups)
                    {
                        this.m_emailContactGroups.Add(group);
                    }
                    this.m_emailReminder = true;
                    // Only the first entry of TransmitReminderWhen is kept, since this class holds
                    // one reminder time per channel. ConvertToEventData writes exactly one entry
                    // back.
                    if (eventData.Reminder.Email.TransmitReminderWhen.Count > 0)
                        this.m_emailReminderTime = eventData.Reminder.Email.TransmitReminderWhen[0];
                    // TransmissionTimeLatest is a tick count, and any positive value means the
                    // reminder was sent, so it sets both the send time and the sent flag. Zero or
                    // a negative value leaves the send time at DateTime.MinValue and the flag
                    // false.
                    if (eventData.Reminder.Email.TransmissionTimeLatest > 0)
                    {
                        m_emailSendTime = new DateTime(eventData.Reminder.Email.TransmissionTimeLatest);
                        m_emailSent = true;
                    }
                }
                // The popup's media, picture and URL settings are copied as given, with no check
                // that the paths exist.
                if (eventData.Reminder.Popup != null)
                {
                    this.m_mediaPath = eventData.Reminder.Popup.MediaPath;
                    this.m_mediaRepeatCount = eventData.Reminder.Popup.MediaRepeatCount;
                    this.m_picturePath = eventData.Reminder.Popup.PicturePath;
                    this.m_url = eventData.Reminder.Popup.URL;

                    this.m_popupReminder = true;

                    // This is the same per-user status lookup as for the desktop alert. It
                    // supplies the popup's dismissed flag and snooze length for the current user.
                    ReminderStatus popupStatus = Utilities.GetPopupReminderStatus(eventData.Reminder, 0, Environment.UserName);
                    if (popupStatus != null)
                    {
                        this.m_popupReminderDismissed = popupStatus.Dismissed;
                        this.m_popupReminderSnoozeLength = popupStatus.SnoozeLength;
                    }

                    this.m_popupReminderShowDescription = eventData.Reminder.Popup.ShowDescription;
                    this.m_popupReminderTime = eventData.Reminder.Popup.ShowReminderWhen;
                    // The sharing fields are filled only from the popup reminder. A desktop
                    // alert's sharing settings, if any, are not read here.
                    if (eventData.Reminder.Popup.Sharing != null)
                    {
                        this.m_sharedReminderShowToMyself = eventData.Reminder.Popup.Sharing.ShowToCreator;
                        this.m_sharedReminderShowToOthers = eventData.Reminder.Popup.Sharing.ShowToEveryone;
                        // An empty ShowToUsers string is not copied, so the field keeps its
                        // previous value, which on this path is the empty default.
                        if (eventData.Reminder.Popup.Sharing.ShowToUsers.Length > 0)
                            this.m_sharedReminderShowToUsers = eventData.Reminder.Popup.Sharing.ShowToUsers;
                    }
                }
                if (eventData.Reminder.TextMessage != null)
                {
                    this.m_textMessageMyself = eventData.Reminder.TextMessage.TransmitToCreator;
                    // Text-message recipients named directly are resolved exactly like the e-mail
                    // ones, and unknown names are dropped.
                    foreach (string recipient in eventData.Reminder.TextMessage.RecipientNames)
                    {
                        ContactData contact = m_contacts.GetContact(recipient);
                        if (contact != null)
                            this.m_textMessageRecipients.Add(contact);
                    }
                    // Each text-message distribution list is also expanded. The list is fetched
                    // from the shared contact list, and every member id that resolves to a contact
                    // is appended after the directly named recipients; lists that cannot be found
                    // add nothing. WriteData later writes these members as ordinary TextRecipient_
                    // entries, so after an XML round trip they read back as direct recipients.
                    foreach (string list in eventData.Reminder.TextMessage.DistributionLists)
                    {
                        DistributionList distributionList = m_contacts.GetDistributionList(list);
                        if (distributionList != null)
                            foreach (string distListRecipient in distributionList.RecipientIds)
                            {
                                ContactData contact = m_contacts.GetContact(distListRecipient);
                                if (contact != null)
                                    this.m_textMessageRecipients.Add(contact);
                            }
                    }
                    // The list identifiers themselves are also kept, in addition to the expanded
                    // members added above.
                    foreach (string list in eventData.Reminder.TextMessage.DistributionLists)
                    {
                        this.m_textMessageDistributionLists.Add(list);
                    }
                    foreach (string group in eventData.Reminder.TextMessage.ContactGroups)
                    {
                        this.m_textMessageContactGroups.Add(group);
                    }
                    this.m_textMessageReminder = true;
                    if (eventData.Reminder.TextMessage.TransmitReminderWhen.Count > 0)
                        this.m_textMessageReminderTime = eventData.Reminder.TextMessage.TransmitReminderWhen[0];
                    if (eventData.Reminder.TextMessage.TransmissionTimeLatest > 0)
                    {
                        m_textMessageSendTime = new DateTime(eventData.Reminder.TextMessage.TransmissionTimeLatest);
                        m_textMessageSent = true;
                    }
                }
            }
            // The scalar fields come last. The timestamp is rebuilt from the source ticks as
            // culture-formatted DateTime text, and the UID replaces the GUID made by the field
            // initializer.
            this.m_priority = eventData.Priority;
            this.m_showOccurrenceNumber = eventData.ShowOccurrenceNumber;
            this.m_startOccurrenceNumber = eventData.StartOccurrenceNumber;
            DateTime dt = new DateTime(eventData.TimeStampTicks);
            this.m_timeStamp = dt.ToString();
            this.m_uid = eventData.UID;
        }
        #endregion

        #region Properties
        #region Categories
        /// <summary>
        /// Category collection shared by all instances.
        /// </summary>
        public static Categories Categories
        {
            // This property is write-only. Assigning it replaces the collection for every instance
            // at once.
            set { m_categories = value; }
        }
        #endregion

        #region Contacts
        /// <summary>
        /// Contact list shared by all instances, used to resolve recipients.
        /// </summary>
        public static ContactList Contacts
        {
            // This property is write-only, and every instance resolves recipients through this one
            // list. ReadData adds contacts it cannot find to this list, so an assignment affects
            // all instances and must happen before any recipient data is read.
            set { m_contacts = value; }
        }
        #endregion

        #region UID
        /// <summary>
        /// Unique identifier for the event object.
        /// </summary>
        public string UID
        {
            get { return m_uid; }
            set
            {
                // As with most setters, an unchanged value is ignored. A real change marks the
                // cached XML stale and restamps the edit time, even when the change is to the
                // identifier itself.
                if(m_uid != value)
                {
                    this.m_uid = value;
                    this.m_cacheIsDirty = true;
                    UpdateTimestamp();
                }
            }
        }
        #endregion

        #region TimeStamp
        /// <summary>
        /// Timestamp of the last edit to the event.
        /// </summary>
        public string TimeStamp
        {
            get { return m_timeStamp; }
            set
            {
                // This setter does not call UpdateTimestamp, which would overwrite the value just
                // assigned. It only marks the cached XML stale.
                if (m_timeStamp != value)
                {
                    this.m_timeStamp = value;
                    this.m_cacheIsDirty = true;
                }
            }
        }
        #endregion

        #region Description
        /// <summary>
        /// Description of the event.
        /// </summary>
        public string Description
        {
            get { return m_description; }
            set
            {
                // This setter shows the common pattern. String setters compare with the string !=
                // operator, so the same text in a different string object counts as no change.
                if (m_description != value)
                {
                    this.m_description = value;
                    this.m_cacheIsDirty = true;
                    UpdateTimestamp();
                }
            }
        }
        #endregion

        #region DescriptionIsHTML
        /// <summary>
        /// True if the description of the event is HTML.
        /// </summary>
        public bool DescriptionIsHTML
        {
            get { return m_descriptionIsHTML; }
            set
            {
                if (m_descriptionIsHTML != value)
                {
                    this.m_descriptionIsHTML = value;
                    this.m_cacheIsDirty = true;
                    UpdateTimestamp();
                }
            }
        }
        #endregion

        #region Completed
        /// <summary>
        /// True if this event is completed.  False otherwise
        /// </summary>
        public bool Completed
        {
            get { return m_completed; }
            set
            {
                if (m_completed != value)
                {
                    this.m_completed = value;
                    this.m_cacheIsDirty = true;
                    UpdateTimestamp();
                }
            }
        }
        #endregion

        #region Priority
        /// <summary>
        /// Priority of the event.
        /// </summary>
        public int Priority
        {
            get
            {
                // A stored 0 is read as the default 10 and written back into the field without
                // marking the cache dirty. A cached XML string built earlier still holds the old
                // 0. Compare and Merge read the field directly, so they see 0 until this getter
                // has run.
                if (m_priority == 0)
                    m_priority = 10;
                return m_priority;
            }
            set
            {
                if (m_priority != value)
                {
                    this.m_priority = value;
                    this.m_cacheIsDirty = true;
                    UpdateTimestamp();
                }
            }
        }
        #endregion

        #region Category
        /// <summary>
        /// Category assigned to the event.
        /// </summary>
        public string Category
        {
            get { return m_category; }
            set
            {
                // This setter does not set the dirty flag itself, but UpdateTimestamp does, so the
                // next WriteData still rebuilds the XML.
                if (m_category != value)
                {
                    this.m_category = value;
                    UpdateTimestamp();
                }
            }
        }
        #endregion

        #region Creator
        /// <summary>
        /// UserName of the user who created the event.
        /// </summary>
        public string Creator
        {
            get { return m_creator; }
            set
            {
                if (m_creator != value)
                {
                    this.m_creator = value;
                    this.m_cacheIsDirty = true;
                    UpdateTimestamp();
                }
            }
        }
        #endregion

        #region ShowOccurrenceNumber
        /// <summary>
        /// True if the event's occurrence number should be appended to the event's display text.
        /// </summary>
        public bool ShowOccurrenceNumber
        {
            get { return m_showOccurrenceNumber; }
            set
            {
                if (m_showOccurrenceNumber != value)
                {
                    this.m_showOccurrenceNumber = value;
                    this.m_cacheIsDirty = true;
                    UpdateTimestamp();
                }
                
            }
        }
        #endregion

        #region StartOccurrenceNumber
        /// <summary>
        /// Number to place on the first occurrence of this event.  This number is incremented sequentially for each occurrence
        /// after the first for the numbered occurrence to show in the display text.
        /// </summary>
        public int StartOccurrenceNumber
        {
            get { return m_startOccurrenceNumber; }
            set
            {
                if (m_startOccurrenceNumber != value)
                {
                    this.m_startOccurrenceNumber = value;
                    this.m_cacheIsDirty = true;
                    UpdateTimestamp();
                }
            }
        }
        #endregion

        #region PopupReminder
        /// <summary>
        /// If true, a reminder will pop up for the event.
        /// </summary>
        public bool PopupReminder
        {
            get { return m_popupReminder; }
            set
            {
                if (m_popupReminder != value)
                {
                    this.m_popupReminder = value;
                    this.m_cacheIsDirty = true;
                    UpdateTimestamp();
                }
            }
        }
        #endregion

        #region PopupReminderDismissed
        /// <summary>
        /// If true, the user has dismissed the popup reminder for this event.
        /// </summary>
        public bool PopupReminderDismissed
        {
            get { return m_popupReminderDismissed; }
            set
            {
                // ConvertToEventData exports this flag only as a dismissed status entry for the
                // current user name. Compare does not count it, and Merge does not carry it.
                if (m_popupReminderDismissed != value)
                {
                    this.m_popupReminderDismissed = value;
                    this.m_cacheIsDirty = true;
                    UpdateTimestamp();
                }
            }
        }
        #endregion

        #region PopupReminderSnoozeLenght
        /// <summary>
        /// Date/time to continue the popup reminder after being snoozed.
        /// </summary>
        public string PopupReminderSnoozeLength
        {
            get { return m_popupReminderSnoozeLength; }
            set
            {
                // ConvertToEventData does not pass this value on. The EventData constructor fills
                // it from the current user's popup status; otherwise it travels only through the
                // XML form.
                if (m_popupReminderSnoozeLength != value)
                {
                    this.m_popupReminderSnoozeLength = value;
                    this.m_cacheIsDirty = true;
                    UpdateTimestamp();
                }
            }
        }
        #endregion

        #region PicturePath
        /// <summary>
        /// Path to the picture to display with a popup reminder.
        /// </summary>
        public string PicturePath
        {
            get { return m_picturePath; }
            set
            {
                if (m_picturePath != value)
                {
                    this.m_picturePath = value;
                    this.m_cacheIsDirty = true;
                    UpdateTimestamp();
                }
            }
        }
        #endregion

        #region MediaPath
        /// <summary>
        /// Path to the media (audio or video) file to play with a popup reminder.
        /// </summary>
        public string MediaPath
        {
            get { return m_mediaPath; }
            set
            {
                if (m_mediaPath != value)
                {
                    this.m_mediaPath = value;
                    this.m_cacheIsDirty = true;
                    UpdateTimestamp();

                }
            }
        }
        #endregion

        #region MediaRepeatCount
        /// <summary>
        /// Whether to repeat media, and the number of time to repeat it.
        /// </summary>
        public string MediaRepeatCount
        {
            get { return m_mediaRepeatCount; }
            set
            {
                // The phrase is free text with no validation here. ReadData can replace it from
                // the legacy MediaRepeat attribute.
                if (m_mediaRepeatCount != value)
                {
                    this.m_mediaRepeatCount = value;
                    this.m_cacheIsDirty = true;
                    UpdateTimestamp();
                }
            }
        }
        #endregion

        #region URL
        /// <summary>
        /// URL to launch when a popup reminder is dismissed.
        /// </summary>
        public string URL
        {
            get { return m_url; }
            set
            {
                if (m_url != value)
                {
                    this.m_url = value;
                    this.m_cacheIsDirty = true;
                    UpdateTimestamp();
                }
            }
        }
        #endregion

        #region PopupReminderShowDescription
        /// <summary>
        /// True if the event description will be displayed with the popup reminder.
        /// </summary>
        public bool PopupReminderShowDescription
        {
            get { return m_popupReminderShowDescription; }
            set
            {
                if (m_popupReminderShowDescription != value)
                {
                    this.m_popupReminderShowDescription = value;
                    this.m_cacheIsDirty = true;
                    UpdateTimestamp();
                }
            }
        }
        #endregion

        #region DesktopAlert
        /// <summary>
        /// True if a desktop alert should be shown for this event.
        /// </summary>
        public bool DesktopAlert
        {
            get { return m_desktopAlert; }
            set
            {
                if (m_desktopAlert != value)
                {
                    this.m_desktopAlert = value;
                    this.m_cacheIsDirty = true;
                    UpdateTimestamp();
                }
            }
        }
        #endregion

        #region DesktopAlertDismissed
        /// <summary>
        /// True if the user has dismissed the desktop alert for the current occurrence of this event.
        /// </summary>
        public bool DesktopAlertDismissed
        {
            get { return m_desktopAlertDismissed; }
            set
            {
                // As with the popup flag, this is exported only as a dismissed status entry for
                // the current user. Compare and Merge leave it out.
                if (m_desktopAlertDismissed != value)
                {
                    this.m_desktopAlertDismissed = value;
                    this.m_cacheIsDirty = true;
                    UpdateTimestamp();
                }
            }
        }
        #endregion

        #region DesktopAlertAutoSnoozeDelay
        /// <summary>
        /// Length of time to wait to automatically snooze desktop alert reminder if it is not dismissed.
        /// </summary>
        public string DesktopAlertAutoSnoozeDelay
        {
            get { return m_desktopAlertAutoSnoozeDelay; }
            set
            {
                if (m_desktopAlertAutoSnoozeDelay != value)
                {
                    this.m_desktopAlertAutoSnoozeDelay = value;
                    this.m_cacheIsDirty = true;
                    UpdateTimestamp();
                }
            }
        }
        #endregion
        #region DesktopAlertSnoozeLength

        /// <summary>
        /// Snooze length of the desktop alert for the current occurrence of this event.
        /// </summary>
        public string DesktopAlertSnoozeLength
        {
            get { return m_desktopAlertSnoozeLength; }
            set
            {
                // ConvertToEventData passes this value on as
                // DesktopAlertSettings.AutoSnoozeLength. The EventData constructor reads it from
                // the current user's reminder status instead.
                if (m_desktopAlertSnoozeLength != value)
                {
                    this.m_desktopAlertSnoozeLength = value;
                    this.m_cacheIsDirty = true;
                    UpdateTimestamp();
                }
            }
        }
        #endregion

        #region DesktopAlertThumbnail
        /// <summary>
        /// Path to the thumbnail to be displayed allong with a desktop alert.
        /// </summary>
        public string DesktopAlertThumbnail
        {
            get { return m_desktopAlertThumbnail; }
            set
            {
                if (m_desktopAlertThumbnail != value)
                {
                    this.m_desktopAlertThumbnail = value;
                    this.m_cacheIsDirty = true;
                    UpdateTimestamp();
                }
            }
        }
        #endregion

        #region DesktopAlertSound
        /// <summary>
        /// Sound to play when the desktop alert appears.
        /// </summary>
        public string DesktopAlertSound
        {
            get { return m_desktopAlertSound; }
            set
            {
                if (m_desktopAlertSound != value)
                {
                    this.m_desktopAlertSound = value;
                    this.m_cacheIsDirty = true;
                    UpdateTimestamp();
                }
            }
        }
        #endregion

        #region DesktopAlertLocationX
        /// <summary>
        /// The X coordinate of the lower right corner of the last desktop alert position.
        /// </summary>
        public int DesktopAlertLocationX
        {
            get { return m_desktopAlertLocationX; }
            set
            {
                // The location coordinates are kept through the XML form. ConvertToEventData
                // exports neither coordinate.
                if(m_desktopAlertLocationX != value)
                {
                    this.m_desktopAlertLocationX = value;
                    this.m_cacheIsDirty = true;
                    UpdateTimestamp();
                }
            }
        }
        #endregion

        #region DesktopAlertLocationY
        /// <summary>
        /// The Y coordinate of the lower right corner of the last desktop alert position.
        /// </summary>
        public int DesktopAlertLocationY
        {
            get { return m_desktopAlertLocationY; }
            set
            {
                if(m_desktopAlertLocationY != value)
                {
                    this.m_desktopAlertLocationY = value;
                    this.m_cacheIsDirty = true;
                    UpdateTimestamp();
                }
            }
        }
        #endregion

        #region EmailReminder
        /// <summary>
        /// True if this event is to send an e-mail reminder.
        /// </summary>
        public bool EmailReminder
        {
            get { return m_emailReminder; }
            set
            {
                if (m_emailReminder != value)
                {
                    this.m_emailReminder = value;
                    this.m_cacheIsDirty = true;
                    UpdateTimestamp();
                }
            }
        }
        #endregion

        #region EmailMyself
        /// <summary>
        /// True if this event is to send an e-mail reminder to the event's creator.
        /// </summary>
        public bool EmailMyself
        {
            get { return m_emailMyself; }
            set
            {
                if (m_emailMyself != value)
                {
                    this.m_emailMyself = value;
                    this.m_cacheIsDirty = true;
                    UpdateTimestamp();
                }
            }
        }
        #endregion

        #region UseBCC
        /// <summary>
        /// True if the email recipients are to be BCCed instead of CCed.
        /// </summary>
        public bool UseBCC
        {
            get { return m_useBCC; }
            set
            {
                if (m_useBCC != value)
                {
                    this.m_useBCC = value;
                    this.m_cacheIsDirty = true;
                    UpdateTimestamp();
                }
            }
        }
        #endregion

        #region EmailRecipients
        /// <summary>
        /// List of e-mail recipients by FileAs name.
        /// </summary>
        public List<ContactData> EmailRecipients
        {
            get { return m_emailRecipients; }
            set
            {
                // A change is detected by comparing counts first, then elements pair by pair with
                // != until the first difference. Positions from 500 on are not examined: two
                // 600-entry lists that differ only at index 550 count as unchanged, so the old
                // list is kept. A null value fails on value.Count.
                bool recipientsChanged = false;
                if(this.m_emailRecipients.Count != value.Count)
                    recipientsChanged = true;
                else
                    for(int i = 0, count = m_emailRecipients.Count; i < count && i <500; i++)
                        if(this.m_emailRecipients[i] != value[i])
                        {
                            recipientsChanged = true;
                            break;
                        }
                if (recipientsChanged)
                {
                    // The caller's list object is stored, not a copy. Entries added to or removed
                    // from it later change this instance without marking the cache dirty.
                    this.m_emailRecipients = value;
                    this.m_cacheIsDirty = true;
                    UpdateTimestamp();
                }
            }
        }
        #endregion

        #region EmailDistributionLists
        /// <summary>
        /// List of e-mail distribution lists by unique id.
        /// </summary>
        public List<string> EmailDistributionLists
        {
            get { return m_emailDistributionLists; }
            set
            {
                // This uses the same count-then-element test as EmailRecipients. Strings compare
                // by value here, so a new list with the same ids in the same order counts as
                // unchanged and is not stored.
                bool recipientsChanged = false;
                if(this.m_emailDistributionLists.Count != value.Count)
                    recipientsChanged = true;
                else
                    for(int i = 0, count = m_emailDistributionLists.Count; i < count && i <500; i++)
                        if(this.m_emailDistributionLists[i] != value[i])
                        {
                            recipientsChanged = true;
                            break;
                        }
                if (recipientsChanged)
                {
                    this.m_emailDistributionLists = value;
                    this.m_cacheIsDirty = true;
                    UpdateTimestamp();
                }
            }
        }
        #endregion

        #region EmailContactGroups
        /// <summary>
        /// List of e-mail contact groups.
        /// </summary>
        public List<string> EmailContactGroups
        {
            get { return m_emailContactGroups; }
            set
            {
                bool recipientsChanged = false;
                if (this.m_emailContactGroups.Count != value.Count)
                    recipientsChanged = true;
                else
                    for (int i = 0, count = m_emailContactGroups.Count; i < count && i < 500; i++)
                        if (this.m_emailContactGroups[i] != value[i])
                        {
                            recipientsChanged = true;
                            break;
                        }
                if (recipientsChanged)
                {
                    this.m_emailContactGroups = value;
                    this.m_cacheIsDirty = true;
                    UpdateTimestamp();
                }
            }
        }
        #endregion

        #region EmailSent
        /// <summary>
        /// True if the e-mail reminder has been sent for this event.
        /// </summary>
        public bool EmailSent
        {
            get { return m_emailSent; }
            set
            {
                if (m_emailSent != value)
                {
                    this.m_emailSent = value;
                    this.m_cacheIsDirty = true;
                    UpdateTimestamp();
                }
            }
        }
        #endregion

        #region EmailSendTime
        /// <summary>
        /// The time the e-mail reminder was sent.
        /// </summary>
        public DateTime EmailSendTime
        {
            get { return m_emailSendTime; }
            set
            {
                // This is a plain DateTime comparison. The XML round trip uses DateTime.ToString's
                // general format, which has no fractions of a second, so a time read back can
                // differ from the one written.
                if (m_emailSendTime != value)
                {
                    this.m_emailSendTime = value;
                    this.m_cacheIsDirty = true;
                    UpdateTimestamp();
                }
            }
        }
        #endregion

        #region TextMessageReminder
        /// <summary>
        /// True if this event is to send a mobile device text message reminder.
        /// </summary>
        public bool TextMessageReminder
        {
            get { return m_textMessageReminder; }
            set
            {
                if (m_textMessageReminder != value)
                {
                    this.m_textMessageReminder = value;
                    this.m_cacheIsDirty = true;
                    UpdateTimestamp();
                }
            }
        }
        #endregion

        #region TextMessageMyself
        /// <summary>
        /// True if this event is to send a mobile device text message reminder to the event's creator.
        /// </summary>
        public bool TextMessageMyself
        {
            get { return m_textMessageMyself; }
            set
            {
                if (m_textMessageMyself != value)
                {
                    this.m_textMessageMyself = value;
                    this.m_cacheIsDirty = true;
                    UpdateTimestamp();
                }
            }
        }
        #endregion

        #region TextMessageRecipients
        /// <summary>
        /// List of mobile device text message recipients by FileAs name.
        /// </summary>
        public List<ContactData> TextMessageRecipients
        {
            get { return m_textMessageRecipients; }
            set
            {
                bool recipientsChanged = false;
                // This uses the same change test as EmailRecipients, including the 500-position
                // limit on the element comparison and storing the caller's list object.
                if (this.m_textMessageRecipients.Count != value.Count)
                    recipientsChanged = true;
                else
                    for (int i = 0, count = m_textMessageRecipients.Count; i < count && i < 500; i++)
                        if (this.m_textMessageRecipients[i] != value[i])
                        {
                            recipientsChanged = true;
                            break;
                        }
                if (recipientsChanged)
                {
                    this.m_textMessageRecipients = value;
                    this.m_cacheIsDirty = true;
                    UpdateTimestamp();
                }
            }
        }
        #endregion

        #region TextMessageDistributionLists
        /// <summary>
        /// List of mobile device text message distribution lists by unique id.
        /// </summary>
        public List<string> TextMessageDistributionLists
        {
            get { return m_textMessageDistributionLists; }
            set
            {
                bool recipientsChanged = false;
                if (this.m_textMessageDistributionLists.Count != value.Count)
                    recipientsChanged = true;
                else
                    for (int i = 0, count = m_textMessageDistributionLists.Count; i < count && i < 500; i++)
                        if (this.m_textMessageDistributionLists[i] != value[i])
                        {
                            recipientsChanged = true;
                            break;
                        }
                if (recipientsChanged)
                {
                    this.m_textMessageDistributionLists = value;
                    this.m_cacheIsDirty = true;
                    UpdateTimestamp();
                }
            }
        }
        #endregion

        #region TextMessageContactGroups
        /// <summary>
        /// List of mobile device text message contact groups.
        /// </summary>
        public List<string> TextMessageContactGroups
        {
            get { return m_textMessageContactGroups; }
            set
            {
                bool recipientsChanged = false;
                if (this.m_textMessageContactGroups.Count != value.Count)
                    recipientsChanged = true;
                else
                    for (int i = 0, count = m_textMessageContactGroups.Count; i < count && i < 500; i++)
                        if (this.m_textMessageContactGroups[i] != value[i])
                        {
                            recipientsChanged = true;
                            break;
                        }
                if (recipientsChanged)
                {
                    this.m_textMessageContactGroups = value;
                    this.m_cacheIsDirty = true;
                    UpdateTimestamp();
                }
            }
        }
        #endregion

        #region TextMessageSent
        /// <summary>
        /// True if the mobile device text message reminder has been sent for this event.
        /// </summary>
        public bool TextMessageSent
        {
            get { return m_textMessageSent; }
            set
            {
                if (m_textMessageSent != value)
                {
                    this.m_textMessageSent = value;
                    this.m_cacheIsDirty = true;
                    UpdateTimestamp();
                }
            }
        }
        #endregion

        #region TextMessageSendTime
        /// <summary>
        /// The time the mobile device text message reminder was sent.
        /// </summary>
        public DateTime TextMessageSendTime
        {
            get { return m_textMessageSendTime; }
            set
            {
                if (m_textMessageSendTime != value)
                {
                    this.m_textMessageSendTime = value;
                    this.m_cacheIsDirty = true;
                    // This value is paired with TextMessageSent. ConvertToEventData exports it as
                    // ticks only while that flag is true.
                    UpdateTimestamp();
                }
            }
        }
        #endregion

        #region PopupReminderTime
        /// <summary>
        /// The time at at which to show the reminder, as string
        /// </summary>
        public string PopupReminderTime
        {
            get { return m_popupReminderTime; }
            set
            {
                if (m_popupReminderTime != value)
                {
                    this.m_popupReminderTime = value;
                    this.m_cacheIsDirty = true;
                    // The reminder time is stored as text and never parsed in this class. It is
                    // passed as is into PopupReminderSettings.ShowReminderWhen.
                    UpdateTimestamp();
                }
            }
        }
        #endregion

        #region DesktopAlertTime
        /// <summary>
        /// The time at which to show the reminder, as string
        /// </summary>
        public string DesktopAlertTime
        {
            get { return m_desktopAlertTime; }
            set
            {
                if (m_desktopAlertTime != value)
                {
                    this.m_desktopAlertTime = value;
                    this.m_cacheIsDirty = true;
                    UpdateTimestamp();
                }
            }
        }
        #endregion

        #region EmailReminderTime
        /// <summary>
        /// The time at at which to show the reminder, as string
        /// </summary>
        public string EmailReminderTime
        {
            get { return m_emailReminderTime; }
            set
            {
                // This holds one reminder time. ConvertToEventData adds it as the only entry of
                // TransmitReminderWhen, even when it is empty.
                if (m_emailReminderTime != value)
                {
                    this.m_emailReminderTime = value;
                    this.m_cacheIsDirty = true;
                    UpdateTimestamp();
                }
            }
        }
        #endregion

        #region TextMessageReminderTime
        /// <summary>
        /// The time at which to show the reminder, as string
        /// </summary>
        public string TextMessageReminderTime
        {
            get { return m_textMessageReminderTime; }
            set
            {
                if (m_textMessageReminderTime != value)
                {
                    this.m_textMessageReminderTime = value;
                    this.m_cacheIsDirty = true;
                    UpdateTimestamp();
                }
            }
        }
        #endregion

        #region SharedReminderShowToMyself
        /// <summary>
        /// Indicates whether to show the reminder to the user who created it.
        /// </summary>
        public bool SharedReminderShowToMyself
        {
            get { return m_sharedReminderShowToMyself; }
            set
            {
                // ConvertToEventData applies these three sharing fields to both the popup and the
                // desktop-alert settings, so the two reminder kinds are exported with one shared
                // configuration.
                if (m_sharedReminderShowToMyself != value)
                {
                    m_sharedReminderShowToMyself = value;
                    m_cacheIsDirty = true;
                    UpdateTimestamp();
                }
            }
        }
        #endregion

        #region SharedReminderShowToOthers
        /// <summary>
        /// Indicates whether to show the reminder to anyone in the directory who isn't named in the ShowToUsers list.
        /// </summary>
        public bool SharedReminderShowToOthers
        {
            get { return m_sharedReminderShowToOthers; }
            set
            {
                if (m_sharedReminderShowToOthers != value)
                {
                    m_sharedReminderShowToOthers = value;
                    m_cacheIsDirty = true;
                    UpdateTimestamp();
                }
            }
        }
        #endregion

        #region SharedReminderShowToUsers
        /// <summary>
        /// Semicolon-delimited list of users to whom the reminder is to be shared to, if the SharedReminderShowToOthers flag is false.
        /// </summary>
        public string SharedReminderShowToUsers
        {
            get { return m_sharedReminderShowToUsers; }
            set
            {
                if (m_sharedReminderShowToUsers != value)
                {
                    m_sharedReminderShowToUsers = value;
                    m_cacheIsDirty = true;
                    UpdateTimestamp();
                }
            }
        }
        #endregion

        #region UseCustomAppearance
        /// <summary>
        /// Indicates whether the event uses the default appearance or a custom one for displaying.
        /// </summary>
        public bool UseCustomAppearance
        {
            get { return m_useCustomAppearance; }
            set
            {
                // This flag only decides whether ConvertToEventData exports the appearance.
                // SetAppearance does not change it; the EventData constructor sets the flag itself
                // before calling SetAppearance.
                if (m_useCustomAppearance != value)
                {
                    m_useCustomAppearance = value;
                    m_cacheIsDirty = true;
                    UpdateTimestamp();
                }
            }
        }
        #endregion

        #region CustomAppearanceString
        /// <summary>
        /// Packaged string of all the components of the custom appearance.
        /// </summary>
        public string CustomAppearanceString
        {
            get { return m_customAppearanceString; }
            set
            {
                // This normally holds the XML text produced by SetAppearance, but any text is
                // accepted. GetAppearance falls back to a default Appearance for text it cannot
                // parse.
                if (m_customAppearanceString != value)
                {
                    m_customAppearanceString = value;
                    m_cacheIsDirty = true;
                    UpdateTimestamp();
                }
            }
        }
        #endregion

        #region CategoryList
        /// <summary>
        /// This is a list view of m_category. The flattened string is what is stored, compared and
        /// serialized, and Utilities converts between the two forms on every get and set.
        /// </summary>
        public List<string> CategoryList
        {
            get { return Utilities.CategoryNamesFromString(m_category); }
            set
            {
                // The new list is flattened first and compared as a string, so a list that
                // flattens to the same text counts as no change.
                string newCategory = Utilities.CategoriesToString(value);
                if (m_category != newCategory)
                {
                    m_cacheIsDirty = true;
                    m_category = newCategory;
                    UpdateTimestamp();
                }
            }
        }
        #endregion
        #endregion

        #region Methods
        /// <summary>
        /// Populate the property values from an XML string.
        /// </summary>
        /// <param name="data">XML string containing data for each of the properties.</param>
        /// <returns>True if the read worked.  False otherwise.</returns>
        public bool ReadData(string data)
        {
            // The method returns false instead of throwing, because any exception from the reader,
            // a parse or a contact lookup is caught below. Fields assigned before the failure keep
            // their new values, so the instance can be left partly updated.
            bool retVal = true;
            try
            {
                // The six lists are emptied first because their entries arrive one attribute at a
                // time and are appended. Scalar fields are not reset, so any attribute missing
                // from the input keeps the value the instance already had.
                m_emailRecipients.Clear();
                m_emailDistributionLists.Clear();
                m_emailContactGroups.Clear();
                m_textMessageRecipients.Clear();
                m_textMessageDistributionLists.Clear();
                m_textMessageContactGroups.Clear();
                using (StringReader stringReader = new StringReader(data))
                {
                    XmlTextReader xmlReader = new XmlTextReader(stringReader);
                    // A null XmlResolver stops the reader from resolving external resources, such
                    // as a DTD the input refers to.
                    xmlReader.XmlResolver = null;
                    // MoveToContent skips any declaration, comments and whitespace and stops on
                    // the first element. Only that element's attributes are read, whatever its
                    // name; child content is ignored.
                    xmlReader.MoveToContent();
                    // Despite its name, this variable is reused in the recipient branches to mean
                    // that a matching recipient is already in the list.
                    bool recipientsChanged = false;
                    if (xmlReader.HasAttributes)
                    {
                        // Attributes are visited in document order, so when two attributes set the
                        // same field, the later one wins. Unknown names fall to the default branch
                        // and are ignored unless they start with one of the list prefixes.
                        while (xmlReader.MoveToNextAttribute())
                        {
                            string strName = xmlReader.Name;
                            switch (strName)
                            {
                                case KEY_UID:
                                    xmlReader.ReadAttributeValue();
                                    this.m_uid = xmlReader.Value;
                                    break;
                                case KEY_TIMESTAMP:
                                    xmlReader.ReadAttributeValue();
                                    this.m_timeStamp = xmlReader.Value;
                                    break;
                                case KEY_DESCRIPTION:
                                    xmlReader.ReadAttributeValue();
                                    this.m_description = xmlReader.Value;
                                    break;
                                case KEY_DESCRIPTION_IS_HTML:
                                    xmlReader.ReadAttributeValue();
                                    // bool.TryParse sets its out value to false when the text does
                                    // not parse, so a malformed flag reads as false rather than
                                    // keeping the old value.
                                    bool.TryParse(xmlReader.Value, out m_descriptionIsHTML);
                                    break;
                                case KEY_COMPLETED:
                                    xmlReader.ReadAttributeValue();
                                    bool.TryParse(xmlReader.Value, out m_completed);
                                    break;
                                case KEY_PRIORITY:
                                    xmlReader.ReadAttributeValue();
                                    // A non-numeric priority leaves 0 here, which the Priority
                                    // getter later reports as 10. For example, Priority="high"
                                    // gives m_priority 0, and the Priority property returns 10.
                                    int.TryParse(xmlReader.Value, out this.m_priority);
                                    break;
                                case KEY_CATEGORY:
                                    xmlReader.ReadAttributeValue();
                                    this.m_category = xmlReader.Value;
                                    break;
                                case KEY_CREATOR:
                                    xmlReader.ReadAttributeValue();
                                    this.m_creator = xmlReader.Value;
                                    break;
                                case KEY_SHOW_OCCURRENCE_NUMBER:
                                    xmlReader.ReadAttributeValue();
                                    bool.TryParse(xmlReader.Value, out this.m_showOccurrenceNumber);
                                    break;
                                case KEY_START_OCCURRENCE_NUMBER:
                                    xmlReader.ReadAttributeValue();
                                    // int.TryParse also leaves 0 on bad input here. This field has
                                    // no getter that maps 0 back to its default of 1.
                                    int.TryParse(xmlReader.Value, out this.m_startOccurrenceNumber);
                                    break;
                                case KEY_POPUP_REMINDER:
                                    xmlReader.ReadAttributeValue();
                                    bool.TryParse(xmlReader.Value, out this.m_popupReminder);
                                    break;
                                case KEY_POPUP_REMINDER_DISMISSED:
                                    xmlReader.ReadAttributeValue();
                                    bool.TryParse(xmlReader.Value, out this.m_popupReminderDismissed);
                                    break;
                                case KEY_POPUP_REMINDER_SNOOZE_LENGTH:
                                    xmlReader.ReadAttributeValue();
                                    this.m_popupReminderSnoozeLength = xmlReader.Value;
                                    break;
                                case KEY_PICTURE:
                                    xmlReader.ReadAttributeValue();
                                    this.m_picturePath = xmlReader.Value;
                                    break;
                                case KEY_MEDIA:
                                    xmlReader.ReadAttributeValue();
                                    this.m_mediaPath = xmlReader.Value;
                                    break;
                                case KEY_MEDIA_REPEAT:
                                    xmlReader.ReadAttributeValue();
                                    // Older data carries a boolean MediaRepeat instead of a count:
                                    // "False" becomes "Play once" and "True" becomes "Play
                                    // unlimited". Convert.ToBoolean throws on any other text,
                                    // which ends the whole read through the catch below and
                                    // returns false.
                                    if (!Convert.ToBoolean(xmlReader.Value))
                                    {
                                        this.m_mediaRepeatCount = "Play once";
                                    }
                                    else
                                    {
                                        this.m_mediaRepeatCount = "Play unlimited";
                                    }
                                    break;
                                case KEY_MEDIA_REPEAT_COUNT:
                                    xmlReader.ReadAttributeValue();
                                    // If both this attribute and the legacy MediaRepeat are
                                    // present, the one later in the attribute order decides the
                                    // value. Data written by WriteData has only this form.
                                    this.m_mediaRepeatCount = xmlReader.Value;
                                    break;
                                case KEY_URL:
                                    xmlReader.ReadAttributeValue();
                                    this.m_url = xmlReader.Value;
                                    break;
                                case KEY_POPUP_REMINDER_SHOW_DESCRIPTION:
                                    xmlReader.ReadAttributeValue();
                                    bool.TryParse(xmlReader.Value, out this.m_popupReminderShowDescription);
                                    break;
                                case KEY_ALERT:
                                    xmlReader.ReadAttributeValue();
                                    bool.TryParse(xmlReader.Value, out this.m_desktopAlert);
                                    break;
                                case KEY_ALERT_DISMISSED:
                                    xmlReader.ReadAttributeValue();
                                    bool.TryParse(xmlReader.Value, out this.m_desktopAlertDismissed);
                                    break;
                                case KEY_ALERT_AUTO_SNOOZE_DELAY:
                                    xmlReader.ReadAttributeValue();
                                    this.m_desktopAlertAutoSnoozeDelay = xmlReader.Value;
                                    break;
                                case KEY_ALERT_SNOOZE_LENGTH:
                                    xmlReader.ReadAttributeValue();
                                    this.m_desktopAlertSnoozeLength = xmlReader.Value;
                                    break;
                                case KEY_ALERT_THUMBNAIL:
                                    xmlReader.ReadAttributeValue();
                                    this.m_desktopAlertThumbnail = xmlReader.Value;
                                    break;
                                case KEY_ALERT_SOUND:
                                    xmlReader.ReadAttributeValue();
                                    this.m_desktopAlertSound = xmlReader.Value;
                                    break;
                                case KEY_ALERT_LOCATION_X:
                                    xmlReader.ReadAttributeValue();
                                    int.TryParse(xmlReader.Value, out this.m_desktopAlertLocationX);
                                    break;
                                case KEY_ALERT_LOCATION_Y:
                                    xmlReader.ReadAttributeValue();
                                    int.TryParse(xmlReader.Value, out this.m_desktopAlertLocationY);
                                    break;
                                case KEY_EMAIL_REMINDER:
                                    xmlReader.ReadAttributeValue();
                                    bool.TryParse(xmlReader.Value, out this.m_emailReminder);
                                    break;
                                case KEY_EMAIL_MYSELF:
                                    xmlReader.ReadAttributeValue();
                                    bool.TryParse(xmlReader.Value, out this.m_emailMyself);
                                    break;
                                case KEY_USE_BCC:
                                    xmlReader.ReadAttributeValue();
                                    bool.TryParse(xmlReader.Value, out this.m_useBCC);
                                    break;
                                case KEY_EMAIL_SENT:
                                    xmlReader.ReadAttributeValue();
                                    bool.TryParse(xmlReader.Value, out this.m_emailSent);
                                    break;
                                case KEY_EMAIL_SEND_TIME:
                                    xmlReader.ReadAttributeValue();
                                    // A send time that does not parse becomes DateTime.MinValue,
                                    // which is what DateTime.TryParse assigns on failure. The sent
                                    // flag is read from its own attribute and is not cleared by
                                    // this.
                                    DateTime.TryParse(xmlReader.Value, out m_emailSendTime);
                                    break;
                                case KEY_TEXT_REMINDER:
                                    xmlReader.ReadAttributeValue();
                                    bool.TryParse(xmlReader.Value, out this.m_textMessageReminder);
                                    break;
                                case KEY_TEXT_MYSELF:
                                    xmlReader.ReadAttributeValue();
                                    bool.TryParse(xmlReader.Value, out this.m_textMessageMyself);
                                    break;
                                case KEY_TEXT_SENT:
                                    xmlReader.ReadAttributeValue();
                                    bool.TryParse(xmlReader.Value, out this.m_textMessageSent);
                                    break;
                                case KEY_TEXT_SEND_TIME:
                                    xmlReader.ReadAttributeValue();
                                    DateTime.TryParse(xmlReader.Value, out m_textMessageSendTime);
                                    break;
                                case KEY_POPUP_REMINDER_TIME:
                                    xmlReader.ReadAttributeValue();
                                    m_popupReminderTime = xmlReader.Value;
                                    break;
                                case KEY_ALERT_TIME:
                                    xmlReader.ReadAttributeValue();
                                    m_desktopAlertTime = xmlReader.Value;
                                    break;
                                case KEY_EMAIL_REMINDER_TIME:
                                    xmlReader.ReadAttributeValue();
                                    m_emailReminderTime = xmlReader.Value;
                                    break;
                                case KEY_TEXT_REMINDER_TIME:
                                    xmlReader.ReadAttributeValue();
                                    m_textMessageReminderTime = xmlReader.Value;
                                    break;
                                case KEY_SHARED_REMINDER_SHOW_MYSELF:
                                    xmlReader.ReadAttributeValue();
                                    bool.TryParse(xmlReader.Value, out this.m_sharedReminderShowToMyself);
                                    break;
                                case KEY_SHARED_REMINDER_SHOW_OTHERS:
                                    xmlReader.ReadAttributeValue();
                                    bool.TryParse(xmlReader.Value, out this.m_sharedReminderShowToOthers);
                                    break;
                                case KEY_SHARED_REMINDER_SHOW_TO_USERS:
                                    xmlReader.ReadAttributeValue();
                                    this.m_sharedReminderShowToUsers = xmlReader.Value;
                                    break;

                                case KEY_USE_CUSTOM_APPEARANCE:
                                    xmlReader.ReadAttributeValue();
                                    bool.TryParse(xmlReader.Value, out this.m_useCustomAppearance);
                                    break;

                                case KEY_CUSTOM_APPEARANCE_STRING:
                                    // The attribute value holds the whole appearance XML, already
                                    // unescaped by the reader. It is kept as text and parsed only
                                    // later, by GetAppearance.
                                    this.m_customAppearanceString = xmlReader.Value;
                                    break;
                                default:
                                    // List attributes are recognized by prefix, so
                                    // EmailRecipient_0 and EmailRecipient_7 are both accepted and
                                    // appended in the order they appear. Gaps or repeated indexes
                                    // make no difference.
                                    if (xmlReader.Name.StartsWith(KEY_EMAIL_RECIPIENT_BASE))
                                    {//Since recipients can now be resolved from the db use the file as name
                                        xmlReader.ReadAttributeValue();
                                        // A value starting with "<RecipientData" is a full
                                        // recipient record embedded as text. It is parsed into a
                                        // Contact so the person can be matched or added even if
                                        // the shared contact list lacks them. Any other value is
                                        // treated as the key passed to GetContact, which matches
                                        // the FileAs text WriteData stores.
                                        if (xmlReader.Value.StartsWith("<RecipientData"))
                                        {
                                            Contact c = new Contact();
                                            c.ReadData(xmlReader.Value);
                                            // The record is skipped when a recipient whose FileAs
                                            // equals the parsed name is already in the list. It is
                                            // also skipped once 500 recipients are held, which
                                            // matches WriteData's 500-entry limit.
                                            recipientsChanged = false;
                                            foreach (ContactData contact in m_emailRecipients)
                                                if (contact.FileAs == c.Name)
                                                {
                                                    recipientsChanged = true;
                                                    break;
                                                }
                                            if (!recipientsChanged && m_emailRecipients.Count < 500)
                                            {
                                                //Update all contacts in the list to track changes.
                                                ContactData contact = m_contacts.GetContact(c.Name);
                                                // The shared contact list's own object is used when
                                                // it exists, so events point at the same
                                                // ContactData. Only an unknown name is converted and
                                                // added to the shared list, which changes that list
                                                // for all instances.
                                                if (contact == null)
                                                {
                                                    contact = c.Convert();
                                                    m_contacts.AddContact(contact);
                                                }
                                                m_emailRecipients.Add(contact);
                                            }
                                        }
                                        else
                                        {
                                            // A plain value is resolved through the shared contact
                                            // list. A name it does not know is dropped without
                                            // error, so a recipient missing from the contacts
                                            // disappears from the event on the next read.
                                            string sAccount = xmlReader.Value;
                                            ContactData contact = m_contacts.GetContact(sAccount);
                                            if (contact != null)
                                                m_emailRecipients.Add(contact);
                                        }
                                    }
                                    else if (xmlReader.Name.StartsWith(KEY_EMAIL_DISTRIBUTION_LIST_BASE))
                                    {
                                        // Distribution list and contact group entries are kept as
                                        // raw identifiers, with no lookup and no duplicate check.
                                        xmlReader.ReadAttributeValue();
                                        string sList = xmlReader.Value;
                                        m_emailDistributionLists.Add(sList);
                                    }
                                    else if (xmlReader.Name.StartsWith(KEY_EMAIL_CONTACT_GROUP_BASE))
                                    {
                                        xmlReader.ReadAttributeValue();
                                        string sGroup = xmlReader.Value;
                                        m_emailContactGroups.Add(sGroup);
                                    }
                                    else if (xmlReader.Name.StartsWith(KEY_TEXT_RECIPIENT_BASE))
                                    {
                                        xmlReader.ReadAttributeValue();
                                        // Text-message recipients use the same two value forms,
                                        // the same duplicate check and the same 500-entry limit as
                                        // the e-mail ones.
                                        if (xmlReader.Value.StartsWith("<RecipientData"))
                                        {
                                            Contact c = new Contact();
                                            c.ReadData(xmlReader.Value);
                                            recipientsChanged = false;
                                            foreach (ContactData contact in m_textMessageRecipients)
                                                if (contact.FileAs == c.Name)
                                                {
                                                    recipientsChanged = true;
                                                    break;
                                                }
                                            if (!recipientsChanged && m_textMessageRecipients.Count < 500)
                                            {
                                                //Update all contacts in the list to track changes.
                                                ContactData contact = m_contacts.GetContact(c.Name);
                                                if (contact == null)
                                                {
                                                    contact = c.Convert();
                                                    m_contacts.AddContact(contact);
                                                }
                                                m_textMessageRecipients.Add(contact);
                                            }
                                        }
                                        else
                                        {
                                            string sNumber = xmlReader.Value;
                                            ContactData contact = m_contacts.GetContact(sNumber);
                                            if (contact != null)
                                                m_textMessageRecipients.Add(contact);
                                        }
                                    }
                                    else if (xmlReader.Name.StartsWith(KEY_TEXT_DISTRIBUTION_LIST_BASE))
                                    {
                                        xmlReader.ReadAttributeValue();
                                        string sList = xmlReader.Value;
                                        m_textMessageDistributionLists.Add(sList);
                                    }
                                    else if (xmlReader.Name.StartsWith(KEY_TEXT_CONTACT_GROUP_BASE))
                                    {
                                        xmlReader.ReadAttributeValue();
                                        string sGroup = xmlReader.Value;
                                        m_textMessageContactGroups.Add(sGroup);
                                    }
                                    break;
                            }
                        }
                    }
                    // An empty creator becomes the current Windows user name. A missing Creator
                    // attribute does not reset the field, so this applies only when the field was
                    // already empty, as on a new instance.
                    if(m_creator.Length == 0)
                        m_creator = Environment.UserName;
                    // The input text itself becomes the cached XML and the cache is marked clean.
                    // WriteData therefore returns this exact string until a setter or
                    // UpdateTimestamp marks it dirty. Values adjusted on the way in, such as a
                    // creator filled in above or a legacy MediaRepeat converted to a phrase, do
                    // not appear in that string.
                    this.m_cachedDataString = data;
                    this.m_cacheIsDirty = false;
                    xmlReader.Close();
                }
            }
            catch (Exception)
            {
                // Failure is reported only through the return value, and the exception itself is
                // discarded.
                retVal = false;
            }
            return retVal;
        }

        /// <summary>
        /// Creates a simple XML string containing all property values.
        /// </summary>
        /// <returns>XML string containing properly-encoded values.</returns>
        public string WriteData()
        {
            // The cached text is returned when nothing has changed since the last WriteData or
            // ReadData. Otherwise the XML is rebuilt from every field and becomes the new cache.
            if (m_cacheIsDirty)
            {
                using (StringWriter stringWriter = new StringWriter())
                {
                    try
                    {
                        int i = 0;
                        XmlTextWriter xmlWriter = new XmlTextWriter(stringWriter);
                        xmlWriter.Formatting = Formatting.Indented;
                        // Every value is written as an attribute of this one element, so ReadData
                        // only has to walk that element's attributes. No XML declaration is
                        // written, only the element.
                        xmlWriter.WriteStartElement(KEY_DATA);
                        xmlWriter.WriteAttributeString(KEY_DESCRIPTION, this.m_description);
                        xmlWriter.WriteAttributeString(KEY_DESCRIPTION_IS_HTML, this.m_descriptionIsHTML.ToString());
                        xmlWriter.WriteAttributeString(KEY_COMPLETED, this.m_completed.ToString());
                        xmlWriter.WriteAttributeString(KEY_PRIORITY, this.m_priority.ToString());
                        xmlWriter.WriteAttributeString(KEY_CATEGORY, this.m_category);
                        xmlWriter.WriteAttributeString(KEY_CREATOR, this.m_creator);
                        xmlWriter.WriteAttributeString(KEY_SHOW_OCCURRENCE_NUMBER, this.m_showOccurrenceNumber.ToString());
                        xmlWriter.WriteAttributeString(KEY_START_OCCURRENCE_NUMBER, this.m_startOccurrenceNumber.ToString());
                        xmlWriter.WriteAttributeString(KEY_UID, this.m_uid);
                        xmlWriter.WriteAttributeString(KEY_TIMESTAMP, this.m_timeStamp);
                        xmlWriter.WriteAttributeString(KEY_POPUP_REMINDER, this.m_popupReminder.ToString());
                        xmlWriter.WriteAttributeString(KEY_POPUP_REMINDER_DISMISSED, this.m_popupReminderDismissed.ToString());
                        xmlWriter.WriteAttributeString(KEY_POPUP_REMINDER_SNOOZE_LENGTH, this.m_popupReminderSnoozeLength);
                        xmlWriter.WriteAttributeString(KEY_PICTURE, this.m_picturePath);
                        xmlWriter.WriteAttributeString(KEY_MEDIA, this.m_mediaPath);
                        // Only the count phrase is written; the legacy MediaRepeat attribute is
                        // never produced here.
                        xmlWriter.WriteAttributeString(KEY_MEDIA_REPEAT_COUNT, this.m_mediaRepeatCount);
                        xmlWriter.WriteAttributeString(KEY_URL, this.m_url);
                        xmlWriter.WriteAttributeString(KEY_POPUP_REMINDER_SHOW_DESCRIPTION, this.m_popupReminderShowDescription.ToString());
                        xmlWriter.WriteAttributeString(KEY_ALERT, this.m_desktopAlert.ToString());
                        xmlWriter.WriteAttributeString(KEY_ALERT_DISMISSED, this.m_desktopAlertDismissed.ToString());
                        xmlWriter.WriteAttributeString(KEY_ALERT_AUTO_SNOOZE_DELAY, this.m_desktopAlertAutoSnoozeDelay);
                        xmlWriter.WriteAttributeString(KEY_ALERT_SNOOZE_LENGTH, this.m_desktopAlertSnoozeLength);
                        xmlWriter.WriteAttributeString(KEY_ALERT_THUMBNAIL, this.m_desktopAlertThumbnail);
                        xmlWriter.WriteAttributeString(KEY_ALERT_SOUND, this.m_desktopAlertSound);
                        xmlWriter.WriteAttributeString(KEY_ALERT_LOCATION_X, this.m_desktopAlertLocationX.ToString());
                        xmlWriter.WriteAttributeString(KEY_ALERT_LOCATION_Y, this.m_desktopAlertLocationY.ToString());
                        xmlWriter.WriteAttributeString(KEY_EMAIL_REMINDER, this.m_emailReminder.ToString());
                        xmlWriter.WriteAttributeString(KEY_EMAIL_MYSELF, this.m_emailMyself.ToString());
                        xmlWriter.WriteAttributeString(KEY_USE_BCC, this.m_useBCC.ToString());
                        // Each recipient is written by FileAs under an indexed name; for two
                        // recipients this gives EmailRecipient_0 and EmailRecipient_1. At most 500
                        // entries per list are written, and ReadData looks each FileAs up in the
                        // shared contact list again.
                        for (i = 0; i < m_emailRecipients.Count && i < 500; i++)
                            xmlWriter.WriteAttributeString(KEY_EMAIL_RECIPIENT_BASE + i.ToString(), m_emailRecipients[i].FileAs);
                        for (i = 0; i < m_emailDistributionLists.Count && i < 500; i++)
                            xmlWriter.WriteAttributeString(KEY_EMAIL_DISTRIBUTION_LIST_BASE + i.ToString(), m_emailDistributionLists[i]);
                        for (i = 0; i < m_emailContactGroups.Count && i < 500; i++)
                            xmlWriter.WriteAttributeString(KEY_EMAIL_CONTACT_GROUP_BASE + i.ToString(), m_emailContactGroups[i]);
                        xmlWriter.WriteAttributeString(KEY_EMAIL_SENT, m_emailSent.ToString());
                        // DateTime.ToString uses the current culture's general format, which
                        // ReadData parses back with DateTime.TryParse. An unsent reminder writes
                        // the text of DateTime.MinValue.
                        xmlWriter.WriteAttributeString(KEY_EMAIL_SEND_TIME, m_emailSendTime.ToString());
                        xmlWriter.WriteAttributeString(KEY_TEXT_REMINDER, this.m_textMessageReminder.ToString());
                        xmlWriter.WriteAttributeString(KEY_TEXT_MYSELF, this.m_textMessageMyself.ToString());
                        for (i = 0; i < m_textMessageRecipients.Count && i < 500; i++)
                            xmlWriter.WriteAttributeString(KEY_TEXT_RECIPIENT_BASE + i.ToString(), m_textMessageRecipients[i].FileAs);
                        for (i = 0; i < m_textMessageDistributionLists.Count && i < 500; i++)
                            xmlWriter.WriteAttributeString(KEY_TEXT_DISTRIBUTION_LIST_BASE + i.ToString(), m_textMessageDistributionLists[i]);
                        for (i = 0; i < m_textMessageContactGroups.Count && i < 500; i++)
                            xmlWriter.WriteAttributeString(KEY_TEXT_CONTACT_GROUP_BASE + i.ToString(), m_textMessageContactGroups[i]);
                        xmlWriter.WriteAttributeString(KEY_TEXT_SENT, m_textMessageSent.ToString());
                        xmlWriter.WriteAttributeString(KEY_TEXT_SEND_TIME, m_textMessageSendTime.ToString());
                        xmlWriter.WriteAttributeString(KEY_POPUP_REMINDER_TIME, this.m_popupReminderTime);
                        xmlWriter.WriteAttributeString(KEY_ALERT_TIME, this.m_desktopAlertTime);
                        xmlWriter.WriteAttributeString(KEY_EMAIL_REMINDER_TIME, this.m_emailReminderTime);
                        xmlWriter.WriteAttributeString(KEY_TEXT_REMINDER_TIME, this.m_textMessageReminderTime);
                        xmlWriter.WriteAttributeString(KEY_SHARED_REMINDER_SHOW_MYSELF, this.m_sharedReminderShowToMyself.ToString());
                        xmlWriter.WriteAttributeString(KEY_SHARED_REMINDER_SHOW_OTHERS, this.m_sharedReminderShowToOthers.ToString());
                        xmlWriter.WriteAttributeString(KEY_SHARED_REMINDER_SHOW_TO_USERS, this.m_sharedReminderShowToUsers);
                        xmlWriter.WriteAttributeString(KEY_USE_CUSTOM_APPEARANCE, this.m_useCustomAppearance.ToString());
                        // The appearance XML is nested as an attribute value. XmlTextWriter
                        // escapes its angle brackets and quotes, so it survives inside the outer
                        // attribute.
                        xmlWriter.WriteAttributeString(KEY_CUSTOM_APPEARANCE_STRING, this.m_customAppearanceString);
                        
                        xmlWriter.WriteEndElement();
                        xmlWriter.Close();
                    }
                    catch (Exception ex)
                    {
                        // A failure is logged through ErrorHandler and rethrown. The old cache and
                        // the dirty flag are left unchanged, so the next call builds the XML
                        // again.
                        ErrorHandler.StackError(ex);
                        throw;
                    }
                    // The XmlTextWriter has been closed, so the StringWriter now holds the
                    // complete element. The result becomes the cache and the dirty flag is
                    // cleared.
                    this.m_cachedDataString = stringWriter.ToString();
                    this.m_cacheIsDirty = false;
                    stringWriter.Close();
                }
            }
            return this.m_cachedDataString;
        }

        /// <summary>
        /// Determines the number of properties that differ from this instance to the passed instance.
        /// </summary>
        /// <param name="compareTo">Instance of ExtendedEventData to compare to.</param>
        /// <returns>Number of properties that differ.</returns>
        public int Compare(ExtendedEventData compareTo)
        {
            // The result counts mismatched fields rather than giving a yes or no, so 0 means equal
            // on every compared field. The timestamp and the two dismissed flags are not compared,
            // so instances that differ only in those give 0.
            int diffCount = 0;
            try
            {
                // Fields are read directly rather than through the properties, so the Priority
                // getter's mapping of 0 to 10 does not apply here. An m_priority of 0 against 10
                // adds 1.
                if (this.m_uid != compareTo.m_uid)
                    diffCount++;
                if (this.m_description != compareTo.m_description)
                    diffCount++;
                if (this.m_descriptionIsHTML != compareTo.m_descriptionIsHTML)
                    diffCount++;
                if (this.m_completed != compareTo.m_completed)
                    diffCount++;
                if (this.m_priority != compareTo.m_priority)
                    diffCount++;
                if (this.m_category != compareTo.m_category)
                    diffCount++;
                if (this.m_creator != compareTo.m_creator)
                    diffCount++;
                if (this.m_showOccurrenceNumber != compareTo.m_showOccurrenceNumber)
                    diffCount++;
                if (this.m_startOccurrenceNumber != compareTo.m_startOccurrenceNumber)
                    diffCount++;
                if (this.m_popupReminder != compareTo.m_popupReminder)
                    diffCount++;
                if (this.m_popupReminderSnoozeLength != compareTo.m_popupReminderSnoozeLength)
                    diffCount++;
                if (this.m_picturePath != compareTo.m_picturePath)
                    diffCount++;
                if (this.m_mediaPath != compareTo.m_mediaPath)
                    diffCount++;
                if (this.m_mediaRepeatCount != compareTo.m_mediaRepeatCount)
                    diffCount++;
                if (this.m_url != compareTo.m_url)
                    diffCount++;
                if (this.m_popupReminderShowDescription != compareTo.m_popupReminderShowDescription)
                    diffCount++;
                if (this.m_desktopAlert != compareTo.m_desktopAlert)
                    diffCount++;
                if (this.m_desktopAlertAutoSnoozeDelay != compareTo.m_desktopAlertAutoSnoozeDelay)
                    diffCount++;
                if (this.m_desktopAlertSnoozeLength != compareTo.m_desktopAlertSnoozeLength)
                    diffCount++;
                if (this.m_desktopAlertThumbnail != compareTo.m_desktopAlertThumbnail)
                    diffCount++;
                if (this.m_desktopAlertSound != compareTo.m_desktopAlertSound)
                    diffCount++;
                if (this.m_desktopAlertLocationX != compareTo.m_desktopAlertLocationX)
                    diffCount++;
                if (this.m_desktopAlertLocationY != compareTo.m_desktopAlertLocationY)
                    diffCount++;
                if (this.m_emailReminder != compareTo.m_emailReminder)
                    diffCount++;
                if (this.m_emailMyself != compareTo.m_emailMyself)
                    diffCount++;
                if (this.m_useBCC != compareTo.m_useBCC)
                    diffCount++;
                if (this.m_emailSent != compareTo.m_emailSent)
                    diffCount++;
                if (this.m_emailSendTime != compareTo.m_emailSendTime)
                    diffCount++;
                if (this.m_textMessageReminder != compareTo.m_textMessageReminder)
                    diffCount++;
                if (this.m_textMessageMyself != compareTo.m_textMessageMyself)
                    diffCount++;
                if (this.m_textMessageSent != compareTo.m_textMessageSent)
                    diffCount++;
                if (this.m_textMessageSendTime != compareTo.m_textMessageSendTime)
                    diffCount++;
                if (this.m_popupReminderTime != compareTo.m_popupReminderTime)
                    diffCount++;
                if (this.m_desktopAlertTime != compareTo.m_desktopAlertTime)
                    diffCount++;
                if (this.m_emailReminderTime != compareTo.m_emailReminderTime)
                    diffCount++;
                if (this.m_textMessageReminderTime != compareTo.m_textMessageReminderTime)
                    diffCount++;
                if (this.m_sharedReminderShowToMyself != compareTo.m_sharedReminderShowToMyself)
                    diffCount++;
                if (this.m_sharedReminderShowToOthers != compareTo.m_sharedReminderShowToOthers)
                    diffCount++;
                if (this.m_sharedReminderShowToUsers != compareTo.m_sharedReminderShowToUsers)
                    diffCount++;
                if (this.m_useCustomAppearance != compareTo.m_useCustomAppearance)
                    diffCount++;
                if (this.m_customAppearanceString != compareTo.m_customAppearanceString)
                    diffCount++;
                // For each list, different lengths add exactly 1, and equal lengths add 1 for each
                // differing position among the first 500. For example, [A,B,C] against [A,X,Y]
                // adds 2, while [A,B] against [A,B,C] adds only 1.
                if (this.m_emailRecipients.Count != compareTo.m_emailRecipients.Count)
                    diffCount++;
                else
                    for (int i = 0, count = m_emailRecipients.Count; i < count && i < 500; i++)
                        if (this.m_emailRecipients[i] != compareTo.m_emailRecipients[i])
                            diffCount++;
                if (this.m_emailDistributionLists.Count != compareTo.m_emailDistributionLists.Count)
                    diffCount++;
                else
                    for (int i = 0, count = m_emailDistributionLists.Count; i < count && i < 500; i++)
                        if (this.m_emailDistributionLists[i] != compareTo.m_emailDistributionLists[i])
                            diffCount++;
                if (this.m_emailContactGroups.Count != compareTo.m_emailContactGroups.Count)
                    diffCount++;
                else
                    for (int i = 0, count = m_emailContactGroups.Count; i < count && i < 500; i++)
                        if (this.m_emailContactGroups[i] != compareTo.m_emailContactGroups[i])
                            diffCount++;

                if (this.m_textMessageRecipients.Count != compareTo.m_textMessageRecipients.Count)
                    diffCount++;
                else
                    for (int i = 0, count = m_textMessageRecipients.Count; i < count && i < 500; i++)
                        if (this.m_textMessageRecipients[i] != compareTo.m_textMessageRecipients[i])
                            diffCount++;
                if (this.m_textMessageDistributionLists.Count != compareTo.m_textMessageDistributionLists.Count)
                    diffCount++;
                else
                    for (int i = 0, count = m_textMessageDistributionLists.Count; i < count && i < 500; i++)
                        if (this.m_textMessageDistributionLists[i] != compareTo.m_textMessageDistributionLists[i])
                            diffCount++;
                if (this.m_textMessageContactGroups.Count != compareTo.m_textMessageContactGroups.Count)
                    diffCount++;
                else
                    for (int i = 0, count = m_textMessageContactGroups.Count; i < count && i < 500; i++)
                        if (this.m_textMessageContactGroups[i] != compareTo.m_textMessageContactGroups[i])
                            diffCount++;
            }
            catch (Exception ex)
            {
                ErrorHandler.StackError(ex);
                // A null compareTo shows up here as an exception, which is logged and rethrown.
                throw;
            }
            return diffCount;
        }

        /// <summary>
        /// Returns a copy of the attached item.
        /// </summary>
        /// <returns>New instance of the ExtendedEventData object exactly like this one.</returns>
        public ExtendedEventData Clone()
        {
            // The new instance's own fresh GUID and timestamp are overwritten below. Its cached
            // XML is not copied and its dirty flag keeps the initial true, so its first WriteData
            // rebuilds the text.
            ExtendedEventData newEvent = new ExtendedEventData();
            try
            {
                newEvent.m_uid = this.m_uid;
                newEvent.m_timeStamp = this.m_timeStamp;
                newEvent.m_description = this.m_description;
                newEvent.m_descriptionIsHTML = this.m_descriptionIsHTML;
                newEvent.m_completed = this.m_completed;
                newEvent.m_priority = this.m_priority;
                newEvent.m_category = this.m_category;
                newEvent.m_creator = this.m_creator;
                newEvent.m_showOccurrenceNumber = this.m_showOccurrenceNumber;
                newEvent.m_startOccurrenceNumber = this.m_startOccurrenceNumber;
                newEvent.m_popupReminder = this.m_popupReminder;
                newEvent.m_popupReminderDismissed = this.m_popupReminderDismissed;
                newEvent.m_popupReminderSnoozeLength = this.m_popupReminderSnoozeLength;
                newEvent.m_picturePath = this.m_picturePath;
                newEvent.m_mediaPath = this.m_mediaPath;
                newEvent.m_mediaRepeatCount = this.m_mediaRepeatCount;
                newEvent.m_url = this.m_url;
                newEvent.m_popupReminderShowDescription = this.m_popupReminderShowDescription;
                newEvent.m_desktopAlert = this.m_desktopAlert;
                newEvent.m_desktopAlertAutoSnoozeDelay = this.m_desktopAlertAutoSnoozeDelay;
                newEvent.m_desktopAlertDismissed = this.m_desktopAlertDismissed;
                newEvent.m_desktopAlertSnoozeLength = this.m_desktopAlertSnoozeLength;
                newEvent.m_desktopAlertThumbnail = this.m_desktopAlertThumbnail;
                newEvent.m_desktopAlertSound = this.m_desktopAlertSound;
                newEvent.m_desktopAlertLocationX = this.m_desktopAlertLocationX;
                newEvent.m_desktopAlertLocationY = this.m_desktopAlertLocationY;
                newEvent.m_emailReminder = this.m_emailReminder;
                newEvent.m_emailMyself = this.m_emailMyself;
                newEvent.m_useBCC = this.m_useBCC;
                // The lists are copied into new List objects, so adding or removing entries on the
                // clone does not affect this instance. The ContactData items inside are the same
                // objects in both.
                newEvent.m_emailRecipients = new List<ContactData>(this.m_emailRecipients);
                newEvent.m_emailDistributionLists = new List<string>(this.m_emailDistributionLists);
                newEvent.m_emailContactGroups = new List<string>(this.m_emailContactGroups);
                newEvent.m_emailSent = this.m_emailSent;
                newEvent.m_emailSendTime = this.m_emailSendTime;
                newEvent.m_textMessageReminder = this.m_textMessageReminder;
                newEvent.m_textMessageMyself = this.m_textMessageMyself;
                newEvent.m_textMessageRecipients = new List<ContactData>(this.m_textMessageRecipients);
                newEvent.m_textMessageDistributionLists = new List<string>(this.m_textMessageDistributionLists);
                newEvent.m_textMessageContactGroups = new List<string>(this.m_textMessageContactGroups);
                newEvent.m_textMessageSent = this.m_textMessageSent;
                newEvent.m_textMessageSendTime = this.m_textMessageSendTime;
                newEvent.m_popupReminderTime = this.m_popupReminderTime;
                newEvent.m_desktopAlertTime = this.m_desktopAlertTime;
                newEvent.m_emailReminderTime = this.m_emailReminderTime;
                newEvent.m_textMessageReminderTime = this.m_textMessageReminderTime;
                newEvent.m_sharedReminderShowToMyself = this.m_sharedReminderShowToMyself;
                newEvent.m_sharedReminderShowToOthers = this.m_sharedReminderShowToOthers;
                newEvent.m_sharedReminderShowToUsers = this.m_sharedReminderShowToUsers;
                newEvent.m_useCustomAppearance = this.m_useCustomAppearance;
                newEvent.m_customAppearanceString = this.m_customAppearanceString;
            }
            catch (Exception ex)
            {
                ErrorHandler.StackError(ex);
                throw;
            }
            return newEvent;
        }

        /// <summary>
        /// Return a merged version of the current ExtendedEventData object.  This merges in values from mergeWith only if the current object
        /// does not have a value specified.
        /// </summary>
        /// <param name="mergeWith">Source values to merge the current instance with.  Data only gets merged in if the current instance doesn't have a value for that item.</param>
        /// <returns>Returns a merged version of the current ExtendedEvenData object.</returns>
        public ExtendedEventData Merge(ExtendedEventData mergeWith)
        {
            // A freshly built instance serves as both the result and the reference for "not set".
            // A field of this instance counts as set when it differs from the fresh default, and
            // then it wins; otherwise mergeWith's value is taken, even if that is a default too.
            // For example, a description of "" here with "Lunch" in mergeWith gives "Lunch", while
            // "Meeting" here gives "Meeting".
            ExtendedEventData data = new ExtendedEventData();
            try
            {
                // The fresh instance has a newly generated GUID, so in practice this instance's
                // UID differs from it and is the one kept.
                if (data.m_uid != this.m_uid)
                    data.m_uid = this.m_uid;
                else
                    data.m_uid = mergeWith.m_uid;
                // The default here is the current time, taken when the result was built. Only a
                // timestamp identical to that text falls back to mergeWith's value.
                if (data.m_timeStamp != this.m_timeStamp)
                    data.m_timeStamp = this.m_timeStamp;
                else
                    data.m_timeStamp = mergeWith.m_timeStamp;
                if (data.m_description != this.m_description)
                    data.m_description = this.m_description;
                else
                    data.m_description = mergeWith.m_description;
                if (data.m_descriptionIsHTML != this.m_descriptionIsHTML)
                    data.m_descriptionIsHTML = this.m_descriptionIsHTML;
                else
                    data.m_descriptionIsHTML = mergeWith.m_descriptionIsHTML;
                if (data.m_completed != this.m_completed)
                    data.m_completed = this.m_completed;
                else
                    data.m_completed = mergeWith.m_completed;
                // The default priority is 10, so a priority of 10 here counts as unset and
                // mergeWith's priority is used. A raw 0 differs from 10 and therefore counts as
                // set.
                if (data.m_priority != this.m_priority)
                    data.m_priority = this.m_priority;
                else
                    data.m_priority = mergeWith.m_priority;
                if (data.m_category != this.m_category)
                    data.m_category = this.m_category;
                else
                    data.m_category = mergeWith.m_category;
                if (data.m_creator != this.m_creator)
                    data.m_creator = this.m_creator;
                else
                    data.m_creator = mergeWith.m_creator;
                if (data.m_showOccurrenceNumber != this.m_showOccurrenceNumber)
                    data.m_showOccurrenceNumber = this.m_showOccurrenceNumber;
                else
                    data.m_showOccurrenceNumber = mergeWith.m_showOccurrenceNumber;
                if (data.m_startOccurrenceNumber != this.m_startOccurrenceNumber)
                    data.m_startOccurrenceNumber = this.m_startOccurrenceNumber;
                else
                    data.m_startOccurrenceNumber = mergeWith.m_startOccurrenceNumber;
                // For booleans the default is false, so true here wins and false takes mergeWith's
                // value; the two sharing flags default to true and work the other way round. A
                // deliberate default value in this instance cannot override mergeWith.
                if (data.m_popupReminder != this.m_popupReminder)
                    data.m_popupReminder = this.m_popupReminder;
                else
                    data.m_popupReminder = mergeWith.m_popupReminder;
                if (data.m_popupReminderSnoozeLength != this.m_popupReminderSnoozeLength)
                    data.m_popupReminderSnoozeLength = this.m_popupReminderSnoozeLength;
                else
                    data.m_popupReminderSnoozeLength = mergeWith.m_popupReminderSnoozeLength;
                if (data.m_picturePath != this.m_picturePath)
                    data.m_picturePath = this.m_picturePath;
                else
                    data.m_picturePath = mergeWith.m_picturePath;
                if (data.m_mediaPath != this.m_mediaPath)
                    data.m_mediaPath = this.m_mediaPath;
                else
                    data.m_mediaPath = mergeWith.m_mediaPath;
                // A repeat phrase of "Play 3 times" equals the default, so it counts as unset and
                // is replaced by mergeWith's phrase.
                if (data.m_mediaRepeatCount != this.m_mediaRepeatCount)
                    data.m_mediaRepeatCount = this.m_mediaRepeatCount;
                else
                    data.m_mediaRepeatCount = mergeWith.m_mediaRepeatCount;
                if (data.m_url != this.m_url)
                    data.m_url = this.m_url;
                else
                    data.m_url = mergeWith.m_url;
                if (data.m_popupReminderShowDescription != this.m_popupReminderShowDescription)
                    data.m_popupReminderShowDescription = this.m_popupReminderShowDescription;
                else
                    data.m_popupReminderShowDescription = mergeWith.m_popupReminderShowDescription;
                // m_popupReminderDismissed and m_desktopAlertDismissed are not among the merged
                // fields, so the result keeps them false.
                if (data.m_desktopAlert != this.m_desktopAlert)
                    data.m_desktopAlert = this.m_desktopAlert;
                else
                    data.m_desktopAlert = mergeWith.m_desktopAlert;
                if (data.m_desktopAlertAutoSnoozeDelay != this.m_desktopAlertAutoSnoozeDelay)
                    data.m_desktopAlertAutoSnoozeDelay = this.m_desktopAlertAutoSnoozeDelay;
                else
                    data.m_desktopAlertAutoSnoozeDelay = mergeWith.m_desktopAlertAutoSnoozeDelay;
                if (data.m_desktopAlertSnoozeLength != this.m_desktopAlertSnoozeLength)
                    data.m_desktopAlertSnoozeLength = this.m_desktopAlertSnoozeLength;
                else
                    data.m_desktopAlertSnoozeLength = mergeWith.m_desktopAlertSnoozeLength;
                if (data.m_desktopAlertThumbnail != this.m_desktopAlertThumbnail)
                    data.m_desktopAlertThumbnail = this.m_desktopAlertThumbnail;
                else
                    data.m_desktopAlertThumbnail = mergeWith.m_desktopAlertThumbnail;
                // A sound of "Asterisk" equals the default, so it is replaced by mergeWith's
                // sound. The same happens to an auto-snooze delay of "30 seconds".
                if (data.m_desktopAlertSound != this.m_desktopAlertSound)
                    data.m_desktopAlertSound = this.m_desktopAlertSound;
                else
                    data.m_desktopAlertSound = mergeWith.m_desktopAlertSound;
                if (data.m_desktopAlertLocationX != this.m_desktopAlertLocationX)
                    data.m_desktopAlertLocationX = this.m_desktopAlertLocationX;
                else
                    data.m_desktopAlertLocationX = mergeWith.m_desktopAlertLocationX;
                if (data.m_desktopAlertLocationY != this.m_desktopAlertLocationY)
                    data.m_desktopAlertLocationY = this.m_desktopAlertLocationY;
                else
                    data.m_desktopAlertLocationY = mergeWith.m_desktopAlertLocationY;
                if (data.m_emailReminder != this.m_emailReminder)
                    data.m_emailReminder = this.m_emailReminder;
                else
                    data.m_emailReminder = mergeWith.m_emailReminder;
                if (data.m_emailMyself != this.m_emailMyself)
                    data.m_emailMyself = this.m_emailMyself;
                else
                    data.m_emailMyself = mergeWith.m_emailMyself;
                if (data.m_useBCC != this.m_useBCC)
                    data.m_useBCC = this.m_useBCC;
                else
                    data.m_useBCC = mergeWith.m_useBCC;
                // Lists are compared by reference, and the fresh instance's lists are new objects
                // that never match this instance's. This instance's list objects are therefore
                // always taken and shared rather than copied, and mergeWith's lists are never
                // used.
                if (data.m_emailRecipients != this.m_emailRecipients)
                    data.m_emailRecipients = this.m_emailRecipients;
                else
                    data.m_emailRecipients = mergeWith.m_emailRecipients;
                if (data.m_emailDistributionLists != this.m_emailDistributionLists)
                    data.m_emailDistributionLists = this.m_emailDistributionLists;
                else
                    data.m_emailDistributionLists = mergeWith.m_emailDistributionLists;
                if (data.m_emailContactGroups != this.m_emailContactGroups)
                    data.m_emailContactGroups = this.m_emailContactGroups;
                else
                    data.m_emailContactGroups = mergeWith.m_emailContactGroups;
                if (data.m_emailSent != this.m_emailSent)
                    data.m_emailSent = this.m_emailSent;
                else
                    data.m_emailSent = mergeWith.m_emailSent;
                if (data.m_emailSendTime != this.m_emailSendTime)
                    data.m_emailSendTime = this.m_emailSendTime;
                else
                    data.m_emailSendTime = mergeWith.m_emailSendTime;

                if (data.m_textMessageReminder != this.m_textMessageReminder)
                    data.m_textMessageReminder = this.m_textMessageReminder;
                else
                    data.m_textMessageReminder = mergeWith.m_textMessageReminder;
                if (data.m_textMessageMyself != this.m_textMessageMyself)
                    data.m_textMessageMyself = this.m_textMessageMyself;
                else
                    data.m_textMessageMyself = mergeWith.m_textMessageMyself;
                if (data.m_textMessageRecipients != this.m_textMessageRecipients)
                    data.m_textMessageRecipients = this.m_textMessageRecipients;
                else
                    data.m_textMessageRecipients = mergeWith.m_textMessageRecipients;
                if (data.m_textMessageDistributionLists != this.m_textMessageDistributionLists)
                    data.m_textMessageDistributionLists = this.m_textMessageDistributionLists;
                else
                    data.m_textMessageDistributionLists = mergeWith.m_textMessageDistributionLists;
                if (data.m_textMessageContactGroups != this.m_textMessageContactGroups)
                    data.m_textMessageContactGroups = this.m_textMessageContactGroups;
                else
                    data.m_textMessageContactGroups = mergeWith.m_textMessageContactGroups;
                if (data.m_textMessageSent != this.m_textMessageSent)
                    data.m_textMessageSent = this.m_textMessageSent;
                else
                    data.m_textMessageSent = mergeWith.m_textMessageSent;
                if (data.m_textMessageSendTime != this.m_textMessageSendTime)
                    data.m_textMessageSendTime = this.m_textMessageSendTime;
                else
                    data.m_textMessageSendTime = mergeWith.m_textMessageSendTime;
                if (data.m_popupReminderTime != this.m_popupReminderTime)
                    data.m_popupReminderTime = this.m_popupReminderTime;
                else
                    data.m_popupReminderTime = mergeWith.m_popupReminderTime;
                if (data.m_desktopAlertTime != this.m_desktopAlertTime)
                    data.m_desktopAlertTime = this.m_desktopAlertTime;
                else
                    data.m_desktopAlertTime = mergeWith.m_desktopAlertTime;
                if (data.m_emailReminderTime != this.m_emailReminderTime)
                    data.m_emailReminderTime = this.m_emailReminderTime;
                else
                    data.m_emailReminderTime = mergeWith.m_emailReminderTime;
                if (data.m_textMessageReminderTime != this.m_textMessageReminderTime)
                    data.m_textMessageReminderTime = this.m_textMessageReminderTime;
                else
                    data.m_textMessageReminderTime = mergeWith.m_textMessageReminderTime;
                if (data.m_sharedReminderShowToMyself != this.m_sharedReminderShowToMyself)
                    data.m_sharedReminderShowToMyself = this.m_sharedReminderShowToMyself;
                else
                    data.m_sharedReminderShowToMyself = mergeWith.m_sharedReminderShowToMyself;
                if (data.m_sharedReminderShowToOthers != this.m_sharedReminderShowToOthers)
                    data.m_sharedReminderShowToOthers = this.m_sharedReminderShowToOthers;
                else
                    data.m_sharedReminderShowToOthers = mergeWith.m_sharedReminderShowToOthers;
                if (data.m_sharedReminderShowToUsers != this.m_sharedReminderShowToUsers)
                    data.m_sharedReminderShowToUsers = this.m_sharedReminderShowToUsers;
                else
                    data.m_sharedReminderShowToUsers = mergeWith.m_sharedReminderShowToUsers;

                if (data.m_useCustomAppearance != this.m_useCustomAppearance)
                    data.m_useCustomAppearance = this.m_useCustomAppearance;
                else
                    data.m_useCustomAppearance = mergeWith.m_useCustomAppearance;
                if (data.m_customAppearanceString != this.m_customAppearanceString)
                    data.m_customAppearanceString = this.m_customAppearanceString;
                else
                    data.m_customAppearanceString = mergeWith.m_customAppearanceString;
            }
            catch (Exception ex)
            {
                ErrorHandler.StackError(ex);
                throw;
            }
            // The result's cached XML was never built and its dirty flag is still true, so its
            // first WriteData serializes the merged fields.
            return data;
        }

        /// <summary>
        /// Convert to an EventData instance.
        /// </summary>
        /// <returns></returns>
        public EventData ConvertToEventData()
        {
            // The method starts from Utilities.CreateEventData and replaces its Reminder with an
            // empty ReminderSettings. Only the reminder kinds whose flags are set below appear in
            // the result.
            EventData data = Utilities.CreateEventData(null);
            try
            {
                data.Reminder = new ReminderSettings();
                // The appearance is exported only when the flag is on. GetAppearance rebuilds it
                // from the stored XML, and Utilities converts it to settings.
                if(m_useCustomAppearance)
                    data.CustomAppearance = Utilities.AppearanceSettingsFromAppearance(GetAppearance());
                // The categories are parsed from the flattened category string and added one at a
                // time to the result's collection.
                foreach (string category in CategoryList)
                    data.Categories.Add(category);
                data.Completed = m_completed;
                data.Creator = m_creator;
                data.Description = m_description;
                data.DescriptionIsHTML = m_descriptionIsHTML;
                if (m_desktopAlert)
                {
                    // Sharing objects are created here for both the desktop alert and the popup,
                    // and each is filled from the same three shared-reminder fields.
                    data.Reminder.DesktopAlert = new DesktopAlertSettings();
                    data.Reminder.DesktopAlert.Sharing = new SharedReminderSettings();
                    data.Reminder.DesktopAlert.AutoSnoozeDelay = m_desktopAlertAutoSnoozeDelay;
                    // The per-user snooze length is exported as the alert's AutoSnoozeLength.
                    data.Reminder.DesktopAlert.AutoSnoozeLength = m_desktopAlertSnoozeLength;
                    data.Reminder.DesktopAlert.Sound = m_desktopAlertSound;
                    data.Reminder.DesktopAlert.Sharing.ShowToCreator = m_sharedReminderShowToMyself;
                    data.Reminder.DesktopAlert.Sharing.ShowToEveryone = m_sharedReminderShowToOthers;
                    data.Reminder.DesktopAlert.Sharing.ShowToUsers = m_sharedReminderShowToUsers;
                    data.Reminder.DesktopAlert.ShowReminderWhen = m_desktopAlertTime;
                    data.Reminder.DesktopAlert.Thumbnail = m_desktopAlertThumbnail;
                    // Only a dismissal is carried over, as a single status entry for the current
                    // Windows user name. An alert that was not dismissed adds no status.
                    if(m_desktopAlertDismissed)
                    {
                        ReminderStatus status = new ReminderStatus();
                        status.UserName = Environment.UserName;
                        status.Dismissed = true;
                        data.Reminder.DesktopAlert.Status.Add(status);
                    }
                }
                if (m_emailReminder)
                {
                    data.Reminder.Email = new TransmitReminderSettings();
                    // Recipients are exported by FileAs, the key the EventData constructor passes
                    // to GetContact when converting back. Distribution lists and groups go out as
                    // identifiers.
                    foreach (ContactData recipient in m_emailRecipients)
                        data.Reminder.Email.RecipientNames.Add(recipient.FileAs);
                    foreach (string distList in m_emailDistributionLists)
                        data.Reminder.Email.DistributionLists.Add(distList);
                    foreach (string group in m_emailContactGroups)
                        data.Reminder.Email.ContactGroups.Add(group);
                    // The send time is exported as ticks only when the sent flag is true. The
                    // constructor treats any positive tick value as sent, so the pair survives a
                    // round trip.
                    if (m_emailSent)
                        data.Reminder.Email.TransmissionTimeLatest = m_emailSendTime.Ticks;
                    // Exactly one reminder time is added, even an empty one, and the constructor
                    // reads back only entry 0.
                    data.Reminder.Email.TransmitReminderWhen.Add(m_emailReminderTime);
                    data.Reminder.Email.TransmitToCreator = m_emailMyself;
                    data.Reminder.Email.UseBCC = m_useBCC;
                }
                if (m_popupReminder)
                {
                    data.Reminder.Popup = new PopupReminderSettings();
                    data.Reminder.Popup.Sharing = new SharedReminderSettings();
                    data.Reminder.Popup.MediaPath = m_mediaPath;
                    data.Reminder.Popup.MediaRepeatCount = m_mediaRepeatCount;
                    data.Reminder.Popup.PicturePath = m_picturePath;
                    data.Reminder.Popup.ShowDescription = m_popupReminderShowDescription;
                    data.Reminder.Popup.ShowReminderWhen = m_popupReminderTime;
                    data.Reminder.Popup.Sharing.ShowToCreator = m_sharedReminderShowToMyself;
                    data.Reminder.Popup.Sharing.ShowToEveryone = m_sharedReminderShowToOthers;
                    data.Reminder.Popup.Sharing.ShowToUsers = m_sharedReminderShowToUsers;
                    // The popup dismissal is carried over the same way as the desktop alert's, as
                    // one status entry for the current user.
                    if (m_popupReminderDismissed)
                    {
                        ReminderStatus status = new ReminderStatus();
                        status.UserName = Environment.UserName;
                        status.Dismissed = true;
                        data.Reminder.Popup.Status.Add(status);
                    }
                    data.Reminder.Popup.URL = m_url;
                }
                // The priority uses the raw field, so a stored 0 is exported as 0 rather than the
                // getter's 10.
                data.Priority = m_priority;
                data.ShowOccurrenceNumber = m_showOccurrenceNumber;
                data.StartOccurrenceNumber = m_startOccurrenceNumber;
                // Text messages get the same treatment as e-mail, except that no UseBCC value is
                // set. The exported recipients include any distribution list members the
                // constructor expanded earlier, alongside the list identifiers.
                if (m_textMessageReminder)
                {
                    data.Reminder.TextMessage = new TransmitReminderSettings();
                    foreach (ContactData recipient in m_textMessageRecipients)
                        data.Reminder.TextMessage.RecipientNames.Add(recipient.FileAs);
                    foreach (string distList in m_textMessageDistributionLists)
                        data.Reminder.TextMessage.DistributionLists.Add(distList);
                    foreach (string group in m_textMessageContactGroups)
                        data.Reminder.TextMessage.ContactGroups.Add(group);
                    if (m_textMessageSent)
                        data.Reminder.TextMessage.TransmissionTimeLatest = m_textMessageSendTime.Ticks;
                    data.Reminder.TextMessage.TransmitReminderWhen.Add(m_textMessageReminderTime);
                    data.Reminder.TextMessage.TransmitToCreator = m_textMessageMyself;
                }
                DateTime dt = Utilities.GetCurrentTimestamp();
                // The timestamp text is parsed under the current culture. Only a successful parse
                // sets TimeStampTicks; otherwise the value from CreateEventData is left in place.
                if (DateTime.TryParse(m_timeStamp, out dt))
                    data.TimeStampTicks = dt.Ticks;
                // The UID is copied as is, so the EventData keeps the identity this instance had.
                data.UID = m_uid;
            }
            catch (Exception ex)
            {
                // Any failure is logged and rethrown, so no partly built EventData is returned.
                ErrorHandler.StackError(ex);
                throw;
            }
            return data;
        }

        /// <summary>
        /// Nearly every setter calls this method, so any tracked edit both records the current time
        /// and forces WriteData to rebuild. It is public, so a caller can mark an instance as
        /// edited without changing a field.
        /// </summary>
        public void UpdateTimestamp()
        {
            this.m_timeStamp = Utilities.GetCurrentTimestamp().ToString();
            this.m_cacheIsDirty = true;
        }

        /// <summary>
        /// Copies the reminder settings from the source data to the current data.
        /// </summary>
        /// <param name="sourceData">The source data to get the reminder settings from.</param>
        public void CopyReminderSettings(ExtendedEventData sourceData)
        {
            // Values are copied through the public setters, so each one that differs marks the
            // cache dirty and restamps this instance, while identical values change nothing.
            // Fields outside the reminders are not copied, and neither are the three
            // shared-reminder fields.
            try
            {
                //popup reminder settings
                this.PopupReminder = sourceData.PopupReminder;
                this.PopupReminderDismissed = sourceData.PopupReminderDismissed;
                this.PopupReminderSnoozeLength = sourceData.PopupReminderSnoozeLength;
                this.PopupReminderTime = sourceData.PopupReminderTime;
                this.PicturePath = sourceData.PicturePath;
                this.MediaPath = sourceData.MediaPath;
                this.MediaRepeatCount = sourceData.MediaRepeatCount;
                this.URL = sourceData.URL;
                // This field and m_useBCC below are assigned directly, bypassing their setters. A
                // change to either one alone therefore does not mark the cache dirty or update the
                // timestamp.
                this.m_popupReminderShowDescription = sourceData.m_popupReminderShowDescription;

                //desktop alerts
                this.DesktopAlert = sourceData.DesktopAlert;
                this.DesktopAlertAutoSnoozeDelay = sourceData.DesktopAlertAutoSnoozeDelay;
                this.DesktopAlertDismissed = sourceData.DesktopAlertDismissed;
                this.DesktopAlertSnoozeLength = sourceData.DesktopAlertSnoozeLength;
                this.DesktopAlertSound = sourceData.DesktopAlertSound;
                this.DesktopAlertLocationX = sourceData.DesktopAlertLocationX;
                this.DesktopAlertLocationY = sourceData.DesktopAlertLocationY;
                this.DesktopAlertThumbnail = sourceData.DesktopAlertThumbnail;
                this.DesktopAlertTime = sourceData.DesktopAlertTime;

                //e-mail reminders
                this.EmailMyself = sourceData.EmailMyself;
                this.m_useBCC = sourceData.UseBCC;
                // The list setters store the source's list objects when the contents differ, so
                // afterwards both instances may share the same lists.
                this.EmailRecipients = sourceData.EmailRecipients;
                this.EmailDistributionLists = sourceData.EmailDistributionLists;
                this.EmailContactGroups = sourceData.EmailContactGroups;
                this.EmailReminder = sourceData.EmailReminder;
                this.EmailReminderTime = sourceData.EmailReminderTime;
                this.EmailSendTime = sourceData.EmailSendTime;
                this.EmailSent = sourceData.EmailSent;

                //Device text messages
                this.TextMessageMyself = sourceData.TextMessageMyself;
                this.TextMessageRecipients = sourceData.TextMessageRecipients;
                this.TextMessageDistributionLists = sourceData.TextMessageDistributionLists;
                this.TextMessageContactGroups = sourceData.TextMessageContactGroups;
                this.TextMessageReminder = sourceData.TextMessageReminder;
                this.TextMessageReminderTime = sourceData.TextMessageReminderTime;
                this.TextMessageSendTime = sourceData.TextMessageSendTime;
                this.TextMessageSent = sourceData.TextMessageSent;
            }
            catch (Exception ex)
            {
                // A null sourceData or a failing setter is logged and rethrown. Settings copied
                // before the failure stay copied.
                ErrorHandler.StackError(ex);
                throw;
            }
        }

        /// <summary>
        /// Serializes the font, colors and gradient of the given appearance into one Appearance
        /// element and stores that text as the custom appearance. It does not change the
        /// UseCustomAppearance flag.
        /// </summary>
        public void SetAppearance(AppearanceBase appearance)
        {
            using (StringWriter stringWriter = new StringWriter())
            {
                try
                {
                    XmlTextWriter xmlWriter = new XmlTextWriter(stringWriter);
                    xmlWriter.Formatting = Formatting.Indented;
                    xmlWriter.WriteStartElement(KEY_CUSTOM_APPEARANCE);
                    xmlWriter.WriteAttributeString(KEY_CUSTOM_APPEARANCE_FONT_NAME, appearance.FontData.Name);
                    xmlWriter.WriteAttributeString(KEY_CUSTOM_APPEARANCE_FONT_SIZE, appearance.FontData.SizeInPoints.ToString());
                    // Colors are stored as signed ARGB integers; opaque red, 0xFFFF0000, is
                    // written as -65536. GetAppearance turns values that match known colors back
                    // into named colors.
                    xmlWriter.WriteAttributeString(KEY_CUSTOM_APPEARANCE_FONT_COLOR, appearance.ForeColor.ToArgb().ToString());
                    // The font style flags are DefaultableBoolean values written as integer codes,
                    // and GetAppearance casts those integers straight back.
                    xmlWriter.WriteAttributeString(KEY_CUSTOM_APPEARANCE_FONT_BOLD, ((int)appearance.FontData.Bold).ToString());
                    xmlWriter.WriteAttributeString(KEY_CUSTOM_APPEARANCE_FONT_ITALIC, ((int)appearance.FontData.Italic).ToString());
                    xmlWriter.WriteAttributeString(KEY_CUSTOM_APPEARANCE_FONT_UNDERLINE, ((int)appearance.FontData.Underline).ToString());
                    xmlWriter.WriteAttributeString(KEY_CUSTOM_APPEARANCE_BACK_COLOR1, appearance.BackColor.ToArgb().ToString());
                    xmlWriter.WriteAttributeString(KEY_CUSTOM_APPEARANCE_BACK_COLOR2, appearance.BackColor2.ToArgb().ToString());
                    xmlWriter.WriteAttributeString(KEY_CUSTOM_APPEARANCE_BACK_GRADIENT, ((int)appearance.BackGradientStyle).ToString());

                    xmlWriter.WriteEndElement();
                    xmlWriter.Close();
                }
                catch (Exception ex)
                {
                    ErrorHandler.StackError(ex);
                    // A null appearance or a failed write is logged and rethrown before the stored
                    // text is touched.
                    throw;
                }
                // The new text is compared with the stored text, so setting an identical
                // appearance leaves the timestamp and the cache untouched.
                string newAppearanceString = stringWriter.ToString();
                if (m_customAppearanceString != newAppearanceString)
                {
                    m_customAppearanceString = newAppearanceString;
                    m_cacheIsDirty = true;
                    UpdateTimestamp();
                }
                stringWriter.Close();
            }
        }

        /// <summary>
        /// Rebuilds an appearance from m_customAppearanceString. Every error is swallowed, so
        /// malformed or empty text yields whatever was applied to a new Appearance before the
        /// failure, at worst a default one.
        /// </summary>
        public AppearanceBase GetAppearance()
        {
            Appearance appearance = new Appearance();
            try
            {

                // iColor and friendlyName are shared by the three color attributes, and each color
                // case sets them again before using them.
                int iColor = 0;
                string friendlyName = "";
                using (StringReader stringReader = new StringReader(m_customAppearanceString))
                {
                    XmlTextReader xmlReader = new XmlTextReader(stringReader);
                    xmlReader.XmlResolver = null;
                    // Only the first element's attributes are read, and the switch ignores
                    // attribute names it does not know.
                    xmlReader.MoveToContent();
                    if (xmlReader.HasAttributes)
                    {
                        while (xmlReader.MoveToNextAttribute())
                        {
                            string strName = xmlReader.Name;
                            switch (strName)
                            {
                                case KEY_CUSTOM_APPEARANCE_FONT_NAME:
                                    xmlReader.ReadAttributeValue();
                                    appearance.FontData.Name = xmlReader.Value;
                                    break;
                                // Sizes are written and parsed with the current culture's number
                                // format. Text that does not parse makes TryParse set fSize to 0,
                                // and that 0 is then applied as the size.
                                case KEY_CUSTOM_APPEARANCE_FONT_SIZE:
                                    xmlReader.ReadAttributeValue();
                                    float fSize = 9;
                                    float.TryParse(xmlReader.Value, out fSize);
                                    appearance.FontData.SizeInPoints = fSize;
                                    break;
                                case KEY_CUSTOM_APPEARANCE_FONT_COLOR:
                                    xmlReader.ReadAttributeValue();
                                    int.TryParse(xmlReader.Value, out iColor);
                                    // When the ARGB value matches a non-system known color, the
                                    // color is rebuilt by name with Color.FromName so it keeps
                                    // that name; otherwise an unnamed ARGB color is created. For
                                    // example, -65536 matches Red.
                                    if (GetColorFriendlyName(iColor, out friendlyName))
                                        appearance.ForeColor = System.Drawing.Color.FromName(friendlyName);
                                    else
                                        appearance.ForeColor = System.Drawing.Color.FromArgb(iColor);
                                    break;
                                case KEY_CUSTOM_APPEARANCE_FONT_BOLD:
                                    xmlReader.ReadAttributeValue();
                                    int iBold = 0;
                                    int.TryParse(xmlReader.Value, out iBold);
                                    // The stored integer is cast to DefaultableBoolean without a
                                    // range check, and text that does not parse gives 0.
                                    appearance.FontData.Bold = (DefaultableBoolean)iBold;
                                    break;
                                case KEY_CUSTOM_APPEARANCE_FONT_ITALIC:
                                    xmlReader.ReadAttributeValue();
                                    int iItalic = 0;
                                    int.TryParse(xmlReader.Value, out iItalic);
                                    appearance.FontData.Italic = (DefaultableBoolean)iItalic;
                                    break;
                                case KEY_CUSTOM_APPEARANCE_FONT_UNDERLINE:
                                    xmlReader.ReadAttributeValue();
                                    int iUnderline = 0;
                                    int.TryParse(xmlReader.Value, out iUnderline);
                                    appearance.FontData.Underline = (DefaultableBoolean)iUnderline;
                                    break;
                                case KEY_CUSTOM_APPEARANCE_BACK_COLOR1:
                                    xmlReader.ReadAttributeValue();
                                    int.TryParse(xmlReader.Value, out iColor);
                                    if (GetColorFriendlyName(iColor, out friendlyName))
                                        appearance.BackColor = System.Drawing.Color.FromName(friendlyName);
                                    else
                                        appearance.BackColor = System.Drawing.Color.FromArgb(iColor);
                                    // Each back color also sets a border color and makes the
                                    // border transparent: BackColor1 feeds BorderColor2, and
                                    // BackColor2 feeds BorderColor.
                                    appearance.BorderAlpha = Alpha.Transparent;
                                    appearance.BorderColor2 = appearance.BackColor;
                                    break;
                                case KEY_CUSTOM_APPEARANCE_BACK_COLOR2:
                                    xmlReader.ReadAttributeValue();
                                    int.TryParse(xmlReader.Value, out iColor);
                                    if (GetColorFriendlyName(iColor, out friendlyName))
                                        appearance.BackColor2 = System.Drawing.Color.FromName(friendlyName);
                                    else
                                        appearance.BackColor2 = System.Drawing.Color.FromArgb(iColor);
                                    appearance.BorderAlpha = Alpha.Transparent;
                                    appearance.BorderColor = appearance.BackColor2;
                                    break;
                                case KEY_CUSTOM_APPEARANCE_BACK_GRADIENT:
                                    xmlReader.ReadAttributeValue();
                                    int iGradient = 2;
                                    int.TryParse(xmlReader.Value, out iGradient);
                                    // The gradient integer is cast straight to GradientStyle, and
                                    // a failed parse leaves 0.
                                    appearance.BackGradientStyle = (GradientStyle)iGradient;
                                    break;

                            }
                        }
                    }
                    xmlReader.Close();
                    stringReader.Close();
                }
            }
            catch { }
            return appearance;
        }

        /// <summary>
        /// Builds the ARGB-to-name table for every KnownColor that is not a system color. System
        /// colors follow the current desktop settings, so their ARGB values are not fixed.
        /// </summary>
        static Hashtable BuildKnownColorsHashtable()
        {
            Array knownColors = System.Enum.GetValues(typeof(System.Drawing.KnownColor));
            // The capacity is the count of all known colors. This is an upper bound, since system
            // colors and duplicates are skipped.
            Hashtable ht = new Hashtable(knownColors.Length);
            foreach (object kc in knownColors)
            {
                try
                {
                    System.Drawing.KnownColor knownColor = (System.Drawing.KnownColor)kc;
                    System.Drawing.Color c = System.Drawing.Color.FromKnownColor(knownColor);
                    int argb = c.ToArgb();
                    string name = knownColor.ToString();
                    // Only non-system colors are added, so a lookup can never return a system
                    // color's name.
                    if (!c.IsSystemColor)
                    {
                        try
                        {
                            // Several known colors share one ARGB value, such as Aqua and Cyan.
                            // Hashtable.Add throws on the repeated key, the exception is ignored,
                            // and the color enumerated first keeps the entry.
                            ht.Add(argb, name);
                        }
                        catch { }
                    }
                }
                catch { }
            }
            return ht;
        }

        /// <summary>
        /// Looks up the name of a non-system known color with exactly this ARGB value, returning
        /// false and an empty name when there is none. For example, -65536 gives true and "Red".
        /// </summary>
        static bool GetColorFriendlyName(int argb, out string friendlyName)
        {
            bool retVal = true;
            // The table is built on first use and kept in a static field that all instances reuse.
            if (m_knownColorsHashtable == null)
                m_knownColorsHashtable = BuildKnownColorsHashtable();

            if (m_knownColorsHashtable.ContainsKey(argb))
            {
                friendlyName = Convert.ToString(m_knownColorsHashtable[argb]);
            }
            else
            {
                retVal = false;
                friendlyName = "";
            }
            return retVal;
        }
        #endregion
    }
}
