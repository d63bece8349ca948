#region Using

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Net.Mail;

using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinToolbars;

using Pribedex.Applications.Selmezo.Data;

#endregion

namespace Pribedex.Applications.Selmezo
{
    /// <summary>
    /// Every control in the flow panel is expected to be an UltraComboEditor, since members cast
    /// them directly, and each editor's TabIndex is kept equal to its position in the panel; the
    /// handlers compare TabIndex with the control count to tell whether an editor is the last one.
    /// </summary>
    public class ControlRecipients : UserControl
    {
        #region Members

        /// <summary>
        /// One draw filter instance is given to the designer editor and to every editor AddControl
        /// creates, so they all draw the same way.
        /// </summary>
        private BorderlessComboEditorDrawFilter m_drawFilter = new BorderlessComboEditorDrawFilter();

        /// <summary>
        /// Set by ultraToolbarsManager_BeforeToolDropdown to the editor the context menu was opened
        /// on, and read by ultraToolbarsManager_ToolClick to know which editor to remove or whose
        /// contact or distribution list to open; it stays null until a menu has been opened.
        /// </summary>
        private UltraComboEditor m_editorSourceForMenu = null;
        /// <summary>
        /// Maps an editor to the Tag of the value-list item last selected in it: a ContactData in
        /// email and SMS modes, a PhoneNumberData in voice mode, or a DistributionList. The context
        /// menu uses it to decide which edit tools to show and what to open, and RemoveControl
        /// drops the entry when its editor goes away.
        /// </summary>
        private Dictionary<UltraComboEditor, object> m_selectedValues = new Dictionary<UltraComboEditor, object>();
        /// <summary>
        /// Set by ValueChanged while the editor is in edit mode and cleared again by
        /// AfterExitEditMode.
        /// </summary>
        private bool m_currentEditorIsDirty = false;
        /// <summary>
        /// False while a settings-based Initialize overload fills the editors, so ValueChanged
        /// neither appends an editor nor raises Changed for values set by code; those overloads set
        /// it back to true in a finally block, even if filling fails.
        /// </summary>
        private bool m_initialized = false;
        
        /// <summary>
        /// Decides what the shared value list holds, what Recipients returns and accepts, and which
        /// branch each handler takes; it holds the enum's zero value until Mode is assigned.
        /// </summary>
        private RecipientModeType m_mode;

        private IContainer components;
        private FlowLayoutPanel flowLayoutPanel;
        private UltraComboEditor ultraComboEditor1;
        /// <summary>
        /// Never shown: it owns the value list that every visible editor shares, and its null text,
        /// drop-down style, button style and maximum item count are copied to each editor
        /// AddControl creates.
        /// </summary>
        private UltraComboEditor ultraComboEditorHidden;
        private UltraToolbarsManager ultraToolbarsManager;
        private UltraToolbarsDockArea _ControlRecipients_Toolbars_Dock_Area_Left;
        private UltraToolbarsDockArea _ControlRecipients_Toolbars_Dock_Area_Right;
        private UltraToolbarsDockArea _ControlRecipients_Toolbars_Dock_Area_Top;
        private UltraToolbarsDockArea _ControlRecipients_Toolbars_Dock_Area_Bottom;
        /// <summary>
        /// Hidden auto-sizing label used as a ruler: its text is set to an editor's text, and its
        /// resulting width plus a small padding becomes that editor's width.
        /// </summary>
        private UltraLabel ultraLabelWidth;

        /// <summary>
        /// Used with MainForm.BeginInvoke to run the contact handlers again on the UI thread when a
        /// contact event arrives from another thread.
        /// </summary>
        private delegate void contacts_ContactAddedDelegate(object sender, ContactAddedEventArgs e);
        private delegate void contacts_ContactModifiedDelegate(object sender, ContactModifiedEventArgs e);

        /// <summary>
        /// Raised with this control as sender and null event args when an editor's value changes
        /// after initialization and whenever RemoveControl removes an editor; UpdateValueList
        /// suppresses it while it restores the same recipients.
        /// </summary>
        public event EventHandler Changed;

        #endregion

        #region Constructors

        /// <summary>
        /// Wires the designer-placed first editor to the hidden combo's value list and to the
        /// shared draw filter; editors added later get both in AddControl.
        /// </summary>
        public ControlRecipients()
        {
            InitializeComponent();

            //Use the same value list object for all combo editors. All combos will reflect the same value list.
            this.ultraComboEditor1.ValueList = this.ultraComboEditorHidden.ValueList;

            this.ultraComboEditor1.DrawFilter = m_drawFilter;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Set to true by ControlRecipients_Load after the value list has been loaded.
        /// </summary>
        public bool IsLoaded { get; set; }

        public RecipientModeType Mode
        {
            get { return m_mode; }
            set
            {
                // Assigning the current mode again does nothing, so the value list is not rebuilt.
                if (m_mode != value)
                {
                    m_mode = value;

                    // A value list that is still empty is left alone here; Initialize, the Add
                    // methods and the Load handler call UpdateValueList when they find it empty,
                    // which then builds it for the new mode.
                    if (this.ultraComboEditorHidden.ValueList.ValueListItems.Count > 0)
                        this.UpdateValueList();

                    if (m_mode == RecipientModeType.SMSOnly)
                    {
                        foreach (Control control in this.flowLayoutPanel.Controls)
                        {
                            UltraComboEditor editor = (UltraComboEditor)control;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Reads one entry per editor in panel order and skips editors with nothing usable. SMS
        /// mode yields the distinct editor values (contacts chosen from the list), voice mode
        /// yields every non-null value as it stands, and the email modes yield the editor's Tag (an
        /// address string or a DistributionList) or else its text in lower case when that text is a
        /// valid address.
        /// </summary>
        public List<object> Recipients
        {
            get
            {
                List<object> values = new List<object>();

                foreach (Control control in this.flowLayoutPanel.Controls)
                {
                    UltraComboEditor editor = (UltraComboEditor)control;

                    if (m_mode == RecipientModeType.SMSOnly)
                    {
                        // Contains uses the values' equality, so the same contact picked in two
                        // editors is returned once.
                        if (editor.Value != null && !values.Contains(editor.Value))
                            values.Add(editor.Value);
                    }
                    else if (m_mode == RecipientModeType.VoiceOnly)
                    {
                        // Every non-null voice value is added as it stands; unlike SMS mode there
                        // is no Contains check, so a number entered twice is returned twice.
                        if (editor.Value != null)
                        {
                            var phoneString = editor.Value.ToString();
                            if (phoneString.Contains(":"))
                            {
                                var parts = phoneString.Split(':');
                                if (parts.Length > 1)
                                {
                                    var phoneNumber = parts[1].Trim();
                                    values.Add(editor.Value);
                                }
                            }
                            else
                            {
                                values.Add(editor.Value);
                            }
                        }
                    }
                    else
                    {
                        // Tag is filled by the Add methods and the edit handlers. When the tag is
                        // null or already in the list, the editor's text is checked instead and a
                        // valid address is added in lower case; text that is not an address is
                        // dropped.
                        if (editor.Tag != null && !values.Contains(editor.Tag))
                            values.Add(editor.Tag);
                        else if (Utilities.IsValidEmailAddress(editor.Text))
                            values.Add(editor.Text.ToLower());
                    }
                }

                return values;
            }
            // Rebuilds the editors from scratch: every editor but the first is removed, the first
            // is cleared, and each item is then written into the last editor by the Add method for
            // its kind, which appends a fresh empty editor. In SMS mode each item that is not a
            // DistributionList must be a ContactData or the cast throws; in voice and email modes
            // items are turned into strings.
            set
            {
                // Counting down to index 1 keeps the first editor and visits each other one even
                // as removals shift the indexes; RemoveControl raises Changed once per removal.
                for (int k = this.flowLayoutPanel.Controls.Count - 1; k > 0; k--)
                    RemoveControl((UltraComboEditor)this.flowLayoutPanel.Controls[k]);

                // The first editor survives the loop because RemoveControl refuses to remove the
                // only remaining editor.
                if (this.flowLayoutPanel.Controls.Count > 0)
                {
                    UltraComboEditor editor = (UltraComboEditor)this.flowLayoutPanel.Controls[0];
                    // Clearing Value raises ValueChanged; with empty text that handler only
                    // removes an editor that is not the last, and this one is now the only one,
                    // though Changed is still raised when the control is initialized.
                    editor.Value = null;
                    editor.Tag = null;

                    foreach (object item in value)
                    {
                        if (item is DistributionList)
                            AddDistributionList((DistributionList)item);
                        else if (m_mode == RecipientModeType.SMSOnly)
                            AddContact((ContactData)item);
                        else if (m_mode == RecipientModeType.VoiceOnly)
                            AddPhoneNumber(item.ToString());
                        else
                            AddEmailAddress(item.ToString());
                    }
                }
            }
        }

        public string NullText
        {
            // AddControl copies the hidden combo's null text to each new editor, so this value is
            // the one new editors start with.
            get { return this.ultraComboEditorHidden.NullText; }
            set
            {
                // A null or empty value leaves the hidden combo and the ruler label untouched, but
                // the loop below still copies it to every visible editor.
                if (!string.IsNullOrEmpty(value))
                {
                    this.ultraComboEditorHidden.NullText = value;

                    // Adding the int Margin.Horizontal to a string appends its digits, so with
                    // margins of 3 on each side the ruler measures the null text followed by "6";
                    // the measured width plus 16 becomes the hidden combo's width.
                    this.ultraLabelWidth.Text = value + this.Margin.Horizontal;
                    this.ultraComboEditorHidden.Width = this.ultraLabelWidth.Width + 16;
                }

                foreach (Control control in this.flowLayoutPanel.Controls)
                {
                    UltraComboEditor editor = (UltraComboEditor)control;
                    editor.NullText = value;

                    // Only editors with no value are resized; filled ones keep the width fitted to
                    // their own text.
                    if (editor.Value == null)
                    {
                        //Looks better when the combo editor before the last one has a width equal to the null text width.
                        editor.Width = this.ultraLabelWidth.Width + 16;
                    }
                }
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Sets the mode, makes the drop-down button always visible on editors created from now on
        /// (AddControl copies the hidden combo's button style), and preloads the editors from a
        /// distribution list: its explicit addresses if it has any, otherwise the email address of
        /// each distinct contact found for its ids. Unlike the settings-based overloads it does not
        /// remove existing editors or subscribe to contact events, and it only sets m_initialized
        /// to true at the end.
        /// </summary>
        public void Initialize(RecipientModeType mode, DistributionList distributionList)
        {
            this.Mode = mode;

            this.ultraComboEditorHidden.DropDownButtonDisplayStyle = ButtonDisplayStyle.Always;

            if (this.ultraComboEditorHidden.ValueList.ValueListItems.Count == 0)
                UpdateValueList();

            if (distributionList != null)
            {
                if (distributionList.RecipientEmailAddresses.Count > 0)
                {
                    List<string> addedAddresses = new List<string>();
                    // Pattern used throughout Initialize: write into the current last editor,
                    // append an empty editor, then make the new last editor current, so each
                    // address fills exactly one editor.
                    UltraComboEditor editor = (UltraComboEditor)this.flowLayoutPanel.Controls[0];

                    foreach (string emailAddress in distributionList.RecipientEmailAddresses)
                    {
                        addedAddresses.Add(emailAddress);

                        // Value and Tag both get the address string; Recipients reads the Tag in
                        // the email modes.
                        editor.Value = emailAddress;
                        editor.Tag = emailAddress;

                        AddControl();
                        editor = (UltraComboEditor)this.flowLayoutPanel.Controls[this.flowLayoutPanel.Controls.Count - 1];
                    }
                }
                else if (distributionList.RecipientIds.Count > 0)
                {
                    List<ContactData> addedContacts = new List<ContactData>();
                    UltraComboEditor editor = (UltraComboEditor)this.flowLayoutPanel.Controls[0];

                    foreach (string id in distributionList.RecipientIds)
                    {
                        // Each id is looked up first as a contact id and then through GetContact
                        // with the same string; contacts already entered are skipped, so a
                        // repeated id fills only one editor.
                        ContactData contact = Utilities.MainForm.Contacts.GetContactFromId(id);
                        if (contact == null)
                            contact = Utilities.MainForm.Contacts.GetContact(id);

                        if (contact != null && !addedContacts.Contains(contact))
                        {
                            addedContacts.Add(contact);

                            string emailAddress = contact.GetEmailAddress(EmailType.Other);
                            // Contacts without an address of this type are skipped, so no editor
                            // is filled with an empty address.
                            if (emailAddress.Length > 0)
                            {
                                editor.Value = emailAddress;
                                editor.Tag = emailAddress;

                                AddControl();
                                editor = (UltraComboEditor)this.flowLayoutPanel.Controls[this.flowLayoutPanel.Controls.Count - 1];
                            }
                        }
                    }
                }
            }

            // Only from here on do value changes append editors and raise Changed.
            m_initialized = true;
        }

        //Use this function to initialize the recipient list with the default settings of the ALARM tab in the program settings window.
        public void Initialize(TransmitReminderSettings transmitSettings, List<string> defaultRecipientIds)
        {
            // Loads the editors from saved reminder settings or, when there are none, from default
            // recipient ids or the user's own address. It subscribes to the contact list's events,
            // fills the shared value list if it is empty, and strips the panel back to its first
            // editor before filling it. The mode must already be set, since the settings are read
            // only for the email modes and SMS mode.
            try
            {
                // Values written below must not make ValueChanged append extra editors or raise
                // Changed, so both stay suppressed until the finally block.
                m_initialized = false;

                //Attach these event handlers here because they needed to be detached in the Dispose function otherwise the memory leaks.
                Utilities.MainForm.Contacts.ContactAdded += new ContactList.ContactAddedEventHandler(Contacts_ContactAdded);
                Utilities.MainForm.Contacts.ContactModified += new ContactList.ContactModifiedEventHandler(Contacts_ContactModified);
                Utilities.MainForm.Contacts.ContactRemoved += new ContactList.ContactRemovedEventHandler(Contacts_ContactRemoved);
                // The distribution list events carry no details; their handlers compare the value
                // list with the contact list to find what changed.
                Utilities.MainForm.Contacts.DistributionListAdded += new EventHandler(Contacts_DistributionListAdded);
                Utilities.MainForm.Contacts.DistributionListRemoved += new EventHandler(Contacts_DistributionListRemoved);

                // Builds the value list for the current mode on first use; later calls keep the
                // existing items.
                if (this.ultraComboEditorHidden.ValueList.ValueListItems.Count == 0)
                    UpdateValueList();

                // Removes every editor but the first, counting down so the indexes stay valid;
                // each removal raises Changed even though m_initialized is false, because
                // RemoveControl does not check it.
                for (int k = this.flowLayoutPanel.Controls.Count - 1; k > 0; k--)
                    RemoveControl((UltraComboEditor)this.flowLayoutPanel.Controls[k]);

                //transmitSettings will be null for events that have no notification settings, for example when an event is marked completed or an event timed out.
                if (transmitSettings != null)
                {
                    // Settings are present: filling starts with the first editor.
                    UltraComboEditor editor = (UltraComboEditor)this.flowLayoutPanel.Controls[0];

                    // Email and All modes collect entered addresses in addedAddresses, so that
                    // members of contact groups, handled last, are not entered twice.
                    if (m_mode == RecipientModeType.EmailOnly || m_mode == RecipientModeType.All)
                    {
                        List<string> addedAddresses = new List<string>();
                        // The creator's own address from ProgramSettings comes first, only when
                        // the settings ask for it and it is a valid address.
                        if (transmitSettings.TransmitToCreator && ProgramSettings.EmailAddress.Length > 0 &&
                            Utilities.IsValidEmailAddress(ProgramSettings.EmailAddress))
                        {
                            addedAddresses.Add(ProgramSettings.EmailAddress);
                            editor.Value = ProgramSettings.EmailAddress;
                            editor.Tag = ProgramSettings.EmailAddress;

                            AddControl();
                            editor = (UltraComboEditor)this.flowLayoutPanel.Controls[this.flowLayoutPanel.Controls.Count - 1];
                        }

                        //Check for specific email addresses first before contacts because these are weaker links and could be changed.
                        if (transmitSettings.RecipientEmailAddresses.Count > 0)
                        {
                            // Explicit addresses are entered as given, without validation or
                            // de-duplication.
                            foreach (string emailAddress in transmitSettings.RecipientEmailAddresses)
                            {
                                addedAddresses.Add(emailAddress);
                                editor.Value = emailAddress;
                                editor.Tag = emailAddress;

                                AddControl();
                                editor = (UltraComboEditor)this.flowLayoutPanel.Controls[this.flowLayoutPanel.Controls.Count - 1];
                            }
                        }
                        else if (transmitSettings.RecipientNames.Count > 0)
                        {
                            // Used only when there are no explicit addresses: RecipientNames holds
                            // ids that are resolved to contacts, and only contacts whose
                            // EmailAddress is valid are entered; repeated ids are not filtered
                            // here.
                            foreach (string id in transmitSettings.RecipientNames)
                            {
                                ContactData contact = Utilities.MainForm.Contacts.GetContactFromId(id);
                                if (contact == null)
                                    contact = Utilities.MainForm.Contacts.GetContact(id);

                                if (contact != null && Utilities.IsValidEmailAddress(contact.EmailAddress))
                                {
                                    addedAddresses.Add(contact.EmailAddress);
                                    editor.Value = contact.EmailAddress;
                                    editor.Tag = contact.EmailAddress;

                                    AddControl();
                                    editor = (UltraComboEditor)this.flowLayoutPanel.Controls[this.flowLayoutPanel.Controls.Count - 1];
                                }
                            }
                        }

                        // Distribution lists are looked up by id and ids with no matching list are
                        // skipped; the DistributionList object itself becomes Value and Tag, which
                        // Recipients returns as it is.
                        foreach (string id in transmitSettings.DistributionLists)
                        {
                            DistributionList distributionList = Utilities.MainForm.Contacts.GetDistributionList(id);
                            if (distributionList != null)
                            {
                                editor.Value = distributionList;
                                editor.Tag = distributionList;

                                AddControl();
                                editor = (UltraComboEditor)this.flowLayoutPanel.Controls[this.flowLayoutPanel.Controls.Count - 1];
                            }
                        }

                        //Check the groups last because contacts shouldn't be duplicated.
                        foreach (string groupId in transmitSettings.ContactGroups)
                        {
                            // Each group member's address is compared with every address entered
                            // so far, so a member already entered as creator, explicit address or
                            // named contact is not repeated.
                            List<ContactData> contacts = Utilities.MainForm.Contacts.GetContactsInGroup(groupId);
                            foreach (ContactData contact in contacts)
                            {
                                if (contact != null)
                                {
                                    string emailAddress = contact.EmailAddress;
                                    if (!addedAddresses.Contains(emailAddress))
                                    {
                                        addedAddresses.Add(emailAddress);
                                        editor.Value = emailAddress;
                                        editor.Tag = emailAddress;

                                        AddControl();
                                        editor = (UltraComboEditor)this.flowLayoutPanel.Controls[this.flowLayoutPanel.Controls.Count - 1];
                                    }
                                }
                            }
                        }
                    }
                    else if (m_mode == RecipientModeType.SMSOnly)
                    {
                        // SMS mode ignores the address, list and group settings and only enters
                        // distinct contacts named in RecipientNames; AddContact writes each
                        // contact into the last editor and appends an empty one itself, because
                        // ValueChanged does not while uninitialized.
                        List<ContactData> addedContacts = new List<ContactData>();
                        foreach (string id in transmitSettings.RecipientNames)
                        {
                            ContactData contact = Utilities.MainForm.Contacts.GetContactFromId(id);
                            if (contact == null)
                                contact = Utilities.MainForm.Contacts.GetContact(id);

                            if (contact != null && !addedContacts.Contains(contact))
                            {
                                addedContacts.Add(contact);

                                this.AddContact(contact);
                                editor = (UltraComboEditor)this.flowLayoutPanel.Controls[this.flowLayoutPanel.Controls.Count - 1];
                            }
                        }
                    }
                }
                else
                {
                    //transmitSettings is null

                    if (defaultRecipientIds.Count > 0)
                    {
                        // No settings: each default id is tried as a contact, and when no contact
                        // matches, as a distribution list in the email modes.
                        UltraComboEditor editor = (UltraComboEditor)this.flowLayoutPanel.Controls[0];

                        List<ContactData> addedContacts = new List<ContactData>();

                        foreach (string id in defaultRecipientIds)
                        {
                            ContactData contact = Utilities.MainForm.Contacts.GetContactFromId(id);
                            if (contact != null)
                            {
                                if (m_mode == RecipientModeType.EmailOnly || m_mode == RecipientModeType.All)
                                {
                                    var emailAddresses = contact.GetEmailAddresses();
                                    //Don't try to resolve emailAddresses field here. Just add the first available email address.
                                    if (emailAddresses.Count > 0)
                                    {
                                        editor.Value = emailAddresses[0];
                                        editor.Tag = emailAddresses[0];

                                        this.AddControl();
                                        editor = (UltraComboEditor)this.flowLayoutPanel.Controls[this.flowLayoutPanel.Controls.Count - 1];
                                    }
                                }
                                else if (m_mode == RecipientModeType.SMSOnly && contact != null && !addedContacts.Contains(contact))
                                {
                                    // SMS mode only takes contacts that have a mobile number, each
                                    // at most once; the contact object, not the number, becomes
                                    // the editor's value.
                                    string smsNumber = contact.GetPhoneNumber(PhoneType.Mobile);
                                    if (!string.IsNullOrEmpty(smsNumber))
                                    {
                                        addedContacts.Add(contact);

                                        this.AddContact(contact);
                                        this.AddControl();
                                        editor = (UltraComboEditor)this.flowLayoutPanel.Controls[this.flowLayoutPanel.Controls.Count - 1];
                                    }
                                }
                            }
                            else
                            {
                                if (m_mode == RecipientModeType.EmailOnly || m_mode == RecipientModeType.All)
                                {
                                    // An id that matches no contact may name a distribution list;
                                    // in SMS mode such ids are ignored.
                                    DistributionList distributionList = Utilities.MainForm.Contacts.GetDistributionList(id);
                                    if (distributionList != null)
                                    {
                                        editor.Value = distributionList;
                                        editor.Tag = distributionList;

                                        AddControl();
                                        editor = (UltraComboEditor)this.flowLayoutPanel.Controls[this.flowLayoutPanel.Controls.Count - 1];
                                    }
                                }
                            }
                        }
                    }
                    else if (ProgramSettings.EmailAddress.Length > 0 && Utilities.IsValidEmailAddress(ProgramSettings.EmailAddress))
                    {
                        //Include the email address from the user's program settings by default, if this field was left blank.
                        if (m_mode == RecipientModeType.EmailOnly || m_mode == RecipientModeType.All)
                        {
                            this.AddEmailAddress(ProgramSettings.EmailAddress);
                            this.AddControl();
                        }
                    }
                }
            }
            finally
            {
                // Runs even when a lookup throws, so the control does not stay in the suppressed
                // state.
                m_initialized = true;
            }
        }

        //Use this function to initialized based on voice reminder settings
        public void Initialize(VoiceReminderSettings transmitSettings, List<string> defaultRecipientIds)
        {
            // Voice counterpart of the overload above: subscribes to contact events, fills the
            // value list if it is empty, strips the panel back to one editor, then enters phone
            // numbers. Default recipient ids take precedence over the settings; each resolved
            // contact contributes its mobile number or else its first phone number, and ids that
            // match no contact are skipped.
            try
            {
                m_initialized = false;

                //Attach these event handlers here because they needed to be detached in the Dispose function otherwise the memory leaks.
                Utilities.MainForm.Contacts.ContactAdded += new ContactList.ContactAddedEventHandler(Contacts_ContactAdded);
                Utilities.MainForm.Contacts.ContactModified += new ContactList.ContactModifiedEventHandler(Contacts_ContactModified);
                Utilities.MainForm.Contacts.ContactRemoved += new ContactList.ContactRemovedEventHandler(Contacts_ContactRemoved);
                Utilities.MainForm.Contacts.DistributionListAdded += new EventHandler(Contacts_DistributionListAdded);
                Utilities.MainForm.Contacts.DistributionListRemoved += new EventHandler(Contacts_DistributionListRemoved);

                if (this.ultraComboEditorHidden.ValueList.ValueListItems.Count == 0)
                    UpdateValueList();

                for (int k = this.flowLayoutPanel.Controls.Count - 1; k > 0; k--)
                    RemoveControl((UltraComboEditor)this.flowLayoutPanel.Controls[k]);

                if (defaultRecipientIds.Count > 0)
                {
                    UltraComboEditor editor = (UltraComboEditor)this.flowLayoutPanel.Controls[0];

                    foreach (var id in defaultRecipientIds)
                    {
                        var contact = Utilities.MainForm.Contacts.GetContactFromId(id);
                        if (contact != null)
                        {
                            var smsNumber = contact.GetPhoneNumber(PhoneType.Mobile);
                            if (!string.IsNullOrEmpty(smsNumber))
                            {
                                // Only Value is set here: voice-mode Recipients reads Value, and
                                // ValueChanged's non-email branch copies the value into Tag
                                // whenever the text is not empty.
                                editor.Value = smsNumber;

                                AddControl();
                                editor = (UltraComboEditor)this.flowLayoutPanel.Controls[this.flowLayoutPanel.Controls.Count - 1];
                            }
                            else
                            {
                                // If mobile phone number does not exist, pick the first phone number
                                var phone = contact.GetPhoneNumbers();
                                // The first entry's number is used whatever its phone type.
                                if (phone.Count > 0)
                                {
                                    editor.Value = phone[0].PhoneNumber;

                                    AddControl();
                                    editor = (UltraComboEditor)this.flowLayoutPanel.Controls[this.flowLayoutPanel.Controls.Count - 1];
                                }
                            }
                        }
                    }
                }
                else if (transmitSettings != null)
                {
                    UltraComboEditor editor = (UltraComboEditor)this.flowLayoutPanel.Controls[0];

                    // Settings are only accepted in voice mode; any other mode throws
                    // ArgumentException, after which the finally block still marks the control
                    // initialized.
                    if (m_mode != RecipientModeType.VoiceOnly)
                        throw new ArgumentException();

                    // Each recipient the contact list resolves from the settings becomes the value
                    // of one editor.
                    var recipents = Utilities.MainForm.Contacts.ResolveRecipientPhoneNumbers(transmitSettings);
                    foreach (var recipent in recipents)
                    {
                        editor.Value = recipent;

                        AddControl();
                        editor = (UltraComboEditor)this.flowLayoutPanel.Controls[this.flowLayoutPanel.Controls.Count - 1];
                    }
                }
            }
            finally
            {
                m_initialized = true;
            }
        }

        /// <summary>
        /// Ends edit mode in every editor that is in it and applies the typed text, so the
        /// edit-mode handlers run before a caller reads Recipients.
        /// </summary>
        public void ExitEditMode()
        {
            foreach (Control control in this.flowLayoutPanel.Controls)
            {
                UltraComboEditor editor = (UltraComboEditor)control;
                if (editor.IsInEditMode)
                    editor.Editor.ExitEditMode(true, true);
            }
        }

        /// <summary>
        /// Writes the address into the last editor, sizes that editor to its text and makes sure an
        /// empty editor follows it. Setting Value raises ValueChanged, which appends an editor
        /// itself when the control is initialized and the address is valid; comparing the control
        /// count before and after keeps a second one from being added.
        /// </summary>
        public void AddEmailAddress(string emailAddress)
        {
            if (this.ultraComboEditorHidden.ValueList.ValueListItems.Count == 0)
                UpdateValueList();

            //Save control count in case more controls are added.
            int controlCount = this.flowLayoutPanel.Controls.Count;

            // The last editor is normally the empty one kept for new entries, so each call fills
            // it and the next call fills the editor appended at the end of this one.
            UltraComboEditor editor = (UltraComboEditor)this.flowLayoutPanel.Controls[controlCount - 1];
            editor.Tag = emailAddress;
            // Tag is set before Value so it is already in place when ValueChanged runs; that
            // handler may replace it with the value's string when a list item ends up selected.
            editor.Value = emailAddress;

            this.ultraLabelWidth.Appearance.FontData.Bold = DefaultableBoolean.False;
            // The ruler gets the editor's display text, which may be a matching list item's
            // formatted text rather than the bare address; the margin's digits are appended as in
            // NullText.
            this.ultraLabelWidth.Text = editor.Text + this.Margin.Horizontal;

            // Turning AutoSize off and on again makes the label measure its new text before its
            // width is read below.
            this.ultraLabelWidth.AutoSize = false;
            this.ultraLabelWidth.AutoSize = true;

            //Add 8 to width so the mouse pointer switches between an Arrow to an Iban before the text reaches the control's edge.
            editor.Width = this.ultraLabelWidth.Width + 8;

            // Equal counts mean ValueChanged did not append an editor, for example while
            // uninitialized or for an invalid address, so one is added here.
            if (controlCount == this.flowLayoutPanel.Controls.Count)
                AddControl();
        }

        /// <summary>
        /// Same steps as AddEmailAddress for a phone-number string, stored as both Value and Tag,
        /// with Value set first.
        /// </summary>
        public void AddPhoneNumber(string phoneNumber)
        {
            if (this.ultraComboEditorHidden.ValueList.ValueListItems.Count == 0)
                UpdateValueList();

            //Save control count in case more controls are added.
            int controlCount = this.flowLayoutPanel.Controls.Count;

            UltraComboEditor editor = (UltraComboEditor)this.flowLayoutPanel.Controls[controlCount - 1];
            editor.Value = phoneNumber;
            editor.Tag = phoneNumber;

            this.ultraLabelWidth.Appearance.FontData.Bold = DefaultableBoolean.False;
            this.ultraLabelWidth.Text = editor.Text + this.Margin.Horizontal;

            this.ultraLabelWidth.AutoSize = false;
            this.ultraLabelWidth.AutoSize = true;

            //Add 8 to width so the mouse pointer switches between an Arrow to an Iban before the text reaches the control's edge.
            editor.Width = this.ultraLabelWidth.Width + 8;

            if (controlCount == this.flowLayoutPanel.Controls.Count)
                AddControl();
        }

        /// <summary>
        /// Same steps for a contact object, as used in SMS mode, where the value-list items have
        /// the contact as their data value and the editor can show the matching item's text.
        /// </summary>
        public void AddContact(ContactData contact)
        {
            if (this.ultraComboEditorHidden.ValueList.ValueListItems.Count == 0)
                UpdateValueList();

            //Save control count in case more controls are added.
            int controlCount = this.flowLayoutPanel.Controls.Count;

            UltraComboEditor editor = (UltraComboEditor)this.flowLayoutPanel.Controls[controlCount - 1];
            editor.Value = contact;
            editor.Tag = contact;

            this.ultraLabelWidth.Appearance.FontData.Bold = DefaultableBoolean.False;
            this.ultraLabelWidth.Text = editor.Text + this.Margin.Horizontal;

            this.ultraLabelWidth.AutoSize = false;
            this.ultraLabelWidth.AutoSize = true;

            //Add 8 to width so the mouse pointer switches between an Arrow to an Iban before the text reaches the control's edge.
            editor.Width = this.ultraLabelWidth.Width + 8;

            if (controlCount == this.flowLayoutPanel.Controls.Count)
                AddControl();
        }
        /// <summary>
        /// Unlike the other Add methods it sets Text to the list's ListId instead of Value,
        /// measures that text in bold to match how list items are drawn, and pads by 12 instead of
        /// 8.
        /// </summary>
        public void AddDistributionList(DistributionList list)
        {
            if (this.ultraComboEditorHidden.ValueList.ValueListItems.Count == 0)
                UpdateValueList();

            //Save control count in case more controls are added.
            int controlCount = this.flowLayoutPanel.Controls.Count;

            UltraComboEditor editor = (UltraComboEditor)this.flowLayoutPanel.Controls[controlCount - 1];
            editor.Tag = list;
            // Tag carries the DistributionList, which is what Recipients returns in the email
            // modes; the ListId is only the visible name.
            editor.Text = list.ListId;

            this.ultraLabelWidth.Appearance.FontData.Bold = DefaultableBoolean.True;
            this.ultraLabelWidth.Text = editor.Text + this.Margin.Horizontal;

            this.ultraLabelWidth.AutoSize = false;
            this.ultraLabelWidth.AutoSize = true;

            //Add 12 to width so the mouse pointer switches between an Arrow to an Iban before the text reaches the control's edge.
            editor.Width = this.ultraLabelWidth.Width + 12;

            if (controlCount == this.flowLayoutPanel.Controls.Count)
                AddControl();
        }

        #endregion

        #region Event Handlers

        /// <summary>
        /// Takes a snapshot of the recipients, drops the removed contact from it, deletes the
        /// contact's items from the shared value list and writes the snapshot back, which rebuilds
        /// every editor. In SMS mode the recipients are ContactData objects, so that is where
        /// dropping the contact takes effect. Email and SMS items are recognised by their Tag,
        /// voice items by display text that starts with the contact's FileAs and " : ".
        /// </summary>
        private void Contacts_ContactRemoved(object sender, ContactRemovedEventArgs e)
        {
            try
            {
                List<object> currentRecipients = this.Recipients;

                if (currentRecipients.Contains(e.Contact))
                    currentRecipients.Remove(e.Contact);

                if (m_mode == RecipientModeType.EmailOnly || m_mode == RecipientModeType.All)
                {
                    //Update all the value list items in the combo after contact removed.
                    ValueListItemsCollection items = this.ultraComboEditorHidden.ValueList.ValueListItems;
                    // Walks backwards so removing an item does not shift the indexes still to be
                    // visited.
                    for (int k = items.Count - 1; k >= 0; k--)
                    {
                        ValueListItem item = items[k];
                        if (item.Tag == e.Contact)
                            this.ultraComboEditorHidden.ValueList.ValueListItems.Remove(item);
                    }
                }
                else if (m_mode == RecipientModeType.SMSOnly)
                {
                    //Update all the value list items in the combo after contact removed.
                    ValueListItemsCollection items = this.ultraComboEditorHidden.ValueList.ValueListItems;
                    for (int k = items.Count - 1; k >= 0; k--)
                    {
                        ValueListItem item = items[k];
                        if (item.Tag == e.Contact)
                            this.ultraComboEditorHidden.ValueList.ValueListItems.Remove(item);
                    }
                }
                else if (m_mode == RecipientModeType.VoiceOnly)
                {
                    //Update all the value list items in the combo after contact removed.
                    ValueListItemsCollection items = this.ultraComboEditorHidden.ValueList.ValueListItems;
                    for (int k = items.Count - 1; k >= 0; k--)
                    {
                        ValueListItem item = items[k];
                        // Voice items carry a PhoneNumberData tag rather than the contact, so they
                        // are matched by the "FileAs : " prefix that UpdateValueList and the
                        // contact handlers put in their display text.
                        if (item.DisplayText.StartsWith(e.Contact.FileAs + " : "))
                            this.ultraComboEditorHidden.ValueList.ValueListItems.Remove(item);
                    }
                }

                // Re-assigning the snapshot removes all editors but the first and enters each
                // remaining recipient again, raising Changed along the way.
                this.Recipients = currentRecipients;
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }

        /// <summary>
        /// Runs on the UI thread: when called from another thread it posts itself through
        /// MainForm.BeginInvoke and returns. It replaces the contact's items in the shared value
        /// list with fresh ones built from its current details, in the same formats as
        /// UpdateValueList, then writes back the recipients read beforehand so the editors pick up
        /// the new items.
        /// </summary>
        void Contacts_ContactModified(object sender, ContactModifiedEventArgs e)
        {
            if (Utilities.MainForm.InvokeRequired)
            {
                Utilities.MainForm.BeginInvoke(new contacts_ContactModifiedDelegate(Contacts_ContactModified), new object[] { sender, e });
                return;
            }

            try
            {
                List<object> currentRecipients = this.Recipients;

                if (m_mode == RecipientModeType.EmailOnly || m_mode == RecipientModeType.All)
                {
                    //Immediately remove all the value list items in the combo for this contact to prevent addition of duplicates.
                    ValueListItemsCollection items = this.ultraComboEditorHidden.ValueList.ValueListItems;
                    for (int k = items.Count - 1; k >= 0; k--)
                    {
                        ValueListItem item = items[k];
                        if (item.Tag == e.Contact)
                            this.ultraComboEditorHidden.ValueList.ValueListItems.Remove(item);
                    }

                    //Reload the value list items in the combo for this contact.
                    List<string> addresses = e.Contact.GetEmailAddresses();
                    foreach (string address in addresses)
                    {
                        // Each address becomes an item whose data value is the bare address and
                        // whose display text is "FileAs <address>"; the Tag points back to the
                        // contact for later removal and for the context menu.
                        this.ultraComboEditorHidden.ValueList.ValueListItems.Add(address, string.Format("{0} <{1}>", e.Contact.FileAs, address)).Tag = e.Contact;
                    }
                }
                else if (m_mode == RecipientModeType.SMSOnly)
                {
                    ValueListItemsCollection items = this.ultraComboEditorHidden.ValueList.ValueListItems;
                    for (int k = items.Count - 1; k >= 0; k--)
                    {
                        ValueListItem item = items[k];
                        if (item.Tag == e.Contact)
                            this.ultraComboEditorHidden.ValueList.ValueListItems.Remove(item);
                    }

                    string smsNumber = e.Contact.GetPhoneNumber(PhoneType.Mobile);
                    // Only a non-empty mobile number gives the contact an SMS item; the item's
                    // data value is the contact object and its text is "FileAs : number".
                    if (smsNumber.Length > 0)
                        this.ultraComboEditorHidden.ValueList.ValueListItems.Add(e.Contact, string.Format("{0} : {1}", e.Contact.FileAs, smsNumber)).Tag = e.Contact;
                }
                else if (m_mode == RecipientModeType.VoiceOnly)
                {
                    //Remove all the value list items in the combo for this contact.
                    ValueListItemsCollection items = this.ultraComboEditorHidden.ValueList.ValueListItems;
                    for (int k = items.Count - 1; k >= 0; k--)
                    {
                        ValueListItem item = items[k];
                        if (item.DisplayText.StartsWith(e.Contact.FileAs + " : "))
                            this.ultraComboEditorHidden.ValueList.ValueListItems.Remove(item);
                    }

                    //Reload the value list items in the combo for this contact.
                    List<PhoneNumberData> addresses = e.Contact.GetPhoneNumbers();
                    foreach (PhoneNumberData address in addresses)
                    {
                        // Only non-empty numbers of a voice type are listed; each item's Tag is
                        // the PhoneNumberData and its text is "FileAs : number : type".
                        if (address.PhoneNumber.Length > 0 && address.IsVoicePhoneType())
                            this.ultraComboEditorHidden.ValueList.ValueListItems.Add(address.PhoneNumber, string.Format("{0} : {1} : {2}", e.Contact.FileAs, address.PhoneNumber, address.GetTranslatedPhoneType())).Tag = address;
                    }
                }

                this.Recipients = currentRecipients;
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }

        /// <summary>
        /// Moves to the UI thread the same way as the modified handler and adds the new contact's
        /// items to the shared value list; no editor and no recipient is changed.
        /// </summary>
        void Contacts_ContactAdded(object sender, ContactAddedEventArgs e)
        {
            if (Utilities.MainForm.InvokeRequired)
            {
                Utilities.MainForm.BeginInvoke(new contacts_ContactAddedDelegate(Contacts_ContactAdded), new object[] { sender, e });
                return;
            }

            try
            {
                if (m_mode == RecipientModeType.EmailOnly || m_mode == RecipientModeType.All)
                {
                    //Add the new contact to the value list of the hidden combo editor. It will be reflected
                    //in all combo editors.
                    List<string> addresses = e.Contact.GetEmailAddresses();
                    foreach (string address in addresses)
                    {
                        this.ultraComboEditorHidden.ValueList.ValueListItems.Add(address, string.Format("{0} <{1}>", e.Contact.FileAs, address)).Tag = e.Contact;
                    }
                }
                else if (m_mode == RecipientModeType.SMSOnly)
                {
                    // Mirrors the SMS branch of UpdateValueList for this single contact.
                    string smsNumber = e.Contact.GetPhoneNumber(PhoneType.Mobile);
                    if (smsNumber.Length > 0)
                        this.ultraComboEditorHidden.ValueList.ValueListItems.Add(e.Contact, string.Format("{0} : {1}", e.Contact.FileAs, smsNumber)).Tag = e.Contact;
                }
                else if (m_mode == RecipientModeType.VoiceOnly)
                {
                    //Add the new contact to the value list of the hidden combo editor. It will be reflected
                    //in all combo editors.
                    var addresses = e.Contact.GetPhoneNumbers();
                    foreach (var address in addresses)
                    {
                        if (address.PhoneNumber.Length > 0 && address.IsVoicePhoneType())
                            this.ultraComboEditorHidden.ValueList.ValueListItems.Add(address.PhoneNumber, string.Format("{0} : {1} : {2}", e.Contact.FileAs, address.PhoneNumber, address.GetTranslatedPhoneType())).Tag = address;
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }

        /// <summary>
        /// Only All mode lists distribution lists. The handler finds the first list item whose
        /// DistributionList is no longer in the contact list, removes it and stops; stopping right
        /// after the removal keeps the foreach from continuing over the collection it just changed,
        /// so each event handles at most one removed list.
        /// </summary>
        private void Contacts_DistributionListRemoved(object sender, EventArgs e)
        {
            try
            {
                List<object> currentRecipients = this.Recipients;

                if (m_mode == RecipientModeType.All)
                {
                    foreach (ValueListItem item in this.ultraComboEditorHidden.ValueList.ValueListItems)
                    {
                        if (item.Tag is DistributionList)
                        {
                            DistributionList list = (DistributionList)item.Tag;
                            if (!Utilities.MainForm.Contacts.List.DistributionLists.Contains(list))
                            {
                                this.ultraComboEditorHidden.ValueList.ValueListItems.Remove(list);
                                break;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }

        /// <summary>
        /// Collects the distribution lists already in the shared value list, then adds the first
        /// list from the contact list that is missing, bold and tagged as in UpdateValueList, and
        /// stops; each event adds at most one list.
        /// </summary>
        private void Contacts_DistributionListAdded(object sender, EventArgs e)
        {
            try
            {
                if (m_mode == RecipientModeType.All)
                {
                    List<DistributionList> currentDistributionLists = new List<DistributionList>();
                    foreach (ValueListItem item in this.ultraComboEditorHidden.ValueList.ValueListItems)
                    {
                        if (item.Tag is DistributionList)
                            currentDistributionLists.Add((DistributionList)item.Tag);
                    }

                    foreach (DistributionList list in Utilities.MainForm.Contacts.List.DistributionLists)
                    {
                        if (!currentDistributionLists.Contains(list))
                        {
                            ValueListItem item = this.ultraComboEditorHidden.ValueList.ValueListItems.Add(list, list.ListId);
                            item.Appearance.FontData.Bold = DefaultableBoolean.True;
                            item.Tag = list;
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

        /// <summary>
        /// Detaches from the shared contact list, the designer editor, the toolbars manager and the
        /// Load event before the standard disposal. Removing a freshly created delegate works
        /// because delegates for the same method on the same instance compare equal. Any exception
        /// while detaching is swallowed, so disposal still reaches components.Dispose and
        /// base.Dispose.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            try
            {
                // Skipped when there is no main form, since the contact list is reached through
                // it.
                if (Utilities.MainForm != null)
                {
                    Utilities.MainForm.Contacts.ContactAdded -= new ContactList.ContactAddedEventHandler(Contacts_ContactAdded);
                    Utilities.MainForm.Contacts.ContactModified -= new ContactList.ContactModifiedEventHandler(Contacts_ContactModified);
                    Utilities.MainForm.Contacts.ContactRemoved -= new ContactList.ContactRemovedEventHandler(Contacts_ContactRemoved);
                    Utilities.MainForm.Contacts.DistributionListAdded -= new EventHandler(Contacts_DistributionListAdded);
                    Utilities.MainForm.Contacts.DistributionListRemoved -= new EventHandler(Contacts_DistributionListRemoved);
                }

                // Only the designer editor is unhooked here; editors from AddControl are unhooked
                // in RemoveControl, and those still in the panel are disposed with it as child
                // controls.
                if (!this.ultraComboEditor1.IsDisposed)
                {
                    this.ultraComboEditor1.ValueChanged -= new EventHandler(ultraComboEditor_ValueChanged);
                    this.ultraComboEditor1.AfterEnterEditMode -= new EventHandler(ultraComboEditor_AfterEnterEditMode);
                    this.ultraComboEditor1.BeforeExitEditMode -= new BeforeExitEditModeEventHandler(ultraComboEditor_BeforeExitEditMode);
                    this.ultraComboEditor1.AfterExitEditMode -= new EventHandler(ultraComboEditor_AfterExitEditMode);
                    this.ultraComboEditor1.PreviewKeyDown -= new PreviewKeyDownEventHandler(ultraComboEditor_PreviewKeyDown);
                }

                this.ultraToolbarsManager.BeforeToolDropdown -= new BeforeToolDropdownEventHandler(ultraToolbarsManager_BeforeToolDropdown);
                this.ultraToolbarsManager.ToolClick -= new ToolClickEventHandler(ultraToolbarsManager_ToolClick);

                this.Load -= new EventHandler(ControlRecipients_Load);
            }
            catch
            {
            }

            if (disposing && (components != null))
                components.Dispose();

            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates a blank editor that matches the hidden combo's drop-down style, button style,
        /// maximum items, null text and null-text look, shares its value list, and appends it to
        /// the panel. TabIndex is set to the control count before the add, which is the new
        /// editor's index, keeping TabIndex equal to position; with two editors present the new one
        /// is named ultraComboEditor3 and gets TabIndex 2.
        /// </summary>
        private void AddControl()
        {
            //Add 1 to the name to reflect new control added.
            UltraComboEditor cmb = new UltraComboEditor();
            cmb.DrawFilter = m_drawFilter;
            cmb.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            // Replaced a few lines down by the hidden combo's button style.
            cmb.DropDownButtonDisplayStyle = ButtonDisplayStyle.OnMouseEnter;
            cmb.Location = new Point(1, 1);
            cmb.Margin = new Padding(0);
            cmb.Name = "ultraComboEditor" + (this.flowLayoutPanel.Controls.Count + 1);
            // Same size as the designer editor; the minimum width of 21 is the smallest width any
            // later resize can give it.
            cmb.Size = new Size(217, 21);
            cmb.MinimumSize = new Size(21, 0);
            cmb.TextRenderingMode = Infragistics.Win.TextRenderingMode.GDI;
            cmb.TabIndex = this.flowLayoutPanel.Controls.Count;
            //Declare all properties of control to be the same as 
            //the one the user places on the form.
            cmb.DropDownStyle = this.ultraComboEditorHidden.DropDownStyle;
            cmb.DropDownButtonDisplayStyle = this.ultraComboEditorHidden.DropDownButtonDisplayStyle;
            cmb.MaxDropDownItems = this.ultraComboEditorHidden.MaxDropDownItems;

            // The same five handlers the designer attaches to the first editor; RemoveControl
            // detaches them again.
            cmb.PreviewKeyDown += new PreviewKeyDownEventHandler(ultraComboEditor_PreviewKeyDown);
            cmb.ValueChanged += new EventHandler(ultraComboEditor_ValueChanged);
            cmb.AfterExitEditMode += new EventHandler(ultraComboEditor_AfterExitEditMode);

            //AfterEnterEditMode and BeforeExitEditMode events are exposed by UltraComboEditors, but not 
            //UltraDropDowns. The value list of the combo editor is not accesable from the EditorWithCombo
            //control which uses an UltraDropDown for the selection list. 
            cmb.AfterEnterEditMode += new EventHandler(ultraComboEditor_AfterEnterEditMode);
            cmb.BeforeExitEditMode += new BeforeExitEditModeEventHandler(ultraComboEditor_BeforeExitEditMode);

            // Sharing the value list object means items added to or removed from the hidden combo
            // show up in this editor at once.
            cmb.ValueList = this.ultraComboEditorHidden.ValueList;
            cmb.NullText = this.ultraComboEditorHidden.NullText;
            cmb.NullTextAppearance = this.ultraComboEditorHidden.NullTextAppearance;

            // Attaches the shared popup menu, whose tools the BeforeToolDropdown handler adjusts
            // for the editor it was opened on.
            this.ultraToolbarsManager.SetContextMenuUltra(cmb, "Context Menu");

            this.flowLayoutPanel.Controls.Add(cmb);
        }

        /// <summary>
        /// Removes one editor from the panel unless it is the only one, in which case its value is
        /// only cleared. A removal forgets its recorded selection, detaches its handlers, moves
        /// focus onward, disposes it, renumbers the remaining editors so TabIndex again equals
        /// position, and raises Changed.
        /// </summary>
        private void RemoveControl(UltraComboEditor editor)
        {
            //Don't remove last control
            if (this.flowLayoutPanel.Controls.Count > 1)
            {
                if (m_selectedValues.ContainsKey(editor))
                    m_selectedValues.Remove(editor);

                editor.PreviewKeyDown -= new PreviewKeyDownEventHandler(ultraComboEditor_PreviewKeyDown);
                editor.ValueChanged -= new EventHandler(ultraComboEditor_ValueChanged);
                editor.AfterExitEditMode -= new EventHandler(ultraComboEditor_AfterExitEditMode);
                editor.AfterEnterEditMode -= new EventHandler(ultraComboEditor_AfterEnterEditMode);
                editor.BeforeExitEditMode -= new BeforeExitEditModeEventHandler(ultraComboEditor_BeforeExitEditMode);

                //Only SelectNextControl function can select the next tab stop when the form has no focusable controls.
                //Its container must have focus. Focus isn't stable when combo editor emits PreviewKeyDown event so
                //we set focus first then select the control after. This function is needed to force the correct latest
                //remaining control to appear in a changed "selected" state.
                this.SelectNextControl(editor, true, true, true, true);

                this.flowLayoutPanel.Controls.Remove(editor);
                editor.Dispose();

                //Renumber the remaining controls in the flowlayoutpanel.
                int count = 0;
                foreach (Control control in this.flowLayoutPanel.Controls)
                {
                    // ValueChanged and AddControl treat TabIndex as the position: after removing
                    // index 1 of four editors, the old indexes 0, 2 and 3 become 0, 1 and 2.
                    control.TabIndex = count;
                    count++;
                }

                if (this.Changed != null)
                    this.Changed(this, null);
            }
            else
            {
                //If this is the last control. Just clear out the contents.
                editor.Value = null;
            }
        }

        /// <summary>
        /// Rebuilds the shared value list from the main form's contacts for the current mode,
        /// sorted ascending, then writes back the recipients read before clearing, which rebuilds
        /// the editors against the new items. Contacts flagged Deleted are skipped. Email modes get
        /// one item per address, SMS mode one per contact with a mobile number, voice mode one per
        /// non-empty voice number, and All mode also gets every distribution list in bold. Without
        /// a main form nothing happens.
        /// </summary>
        private void UpdateValueList()
        {
            if (Utilities.MainForm != null)
            {
                //Save current value.
                List<object> currentRecipients = this.Recipients;

                this.ultraComboEditorHidden.ValueList.ValueListItems.Clear();
                this.ultraComboEditorHidden.ValueList.SortStyle = ValueListSortStyle.Ascending;

                //Load all contact email addresses in the value list.
                foreach (ContactData contact in Utilities.MainForm.Contacts.List.Contacts)
                {
                    //Don't include contacts marked as deleted.
                    if (contact.Deleted == false)
                    {
                        List<string> addresses = contact.GetEmailAddresses();
                        if (m_mode == RecipientModeType.EmailOnly || m_mode == RecipientModeType.All)
                        {
                            foreach (string address in addresses)
                                this.ultraComboEditorHidden.ValueList.ValueListItems.Add(address, string.Format("{0} <{1}>", contact.FileAs, address)).Tag = contact;
                        }
                        else if (m_mode == RecipientModeType.SMSOnly)
                        {
                            string smsNumber = contact.GetPhoneNumber(PhoneType.Mobile);
                            if (smsNumber.Length > 0)
                                this.ultraComboEditorHidden.ValueList.ValueListItems.Add(contact, string.Format("{0} : {1}", contact.FileAs, smsNumber)).Tag = contact;
                        }
                        else if (m_mode == RecipientModeType.VoiceOnly)
                        {
                            //Load all contact phone numbers in the value list.
                            foreach (var address in contact.GetPhoneNumbers())
                            {
                                if (address.PhoneNumber.Length > 0 && address.IsVoicePhoneType())
                                    this.ultraComboEditorHidden.ValueList.ValueListItems.Add(address.PhoneNumber, string.Format(
                                        "{0} : {1} : {2}", contact.FileAs, address.PhoneNumber, address.GetTranslatedPhoneType())).Tag = address;
                            }
                        }
                    }
                }

                //Load all distribution lists in the value list.
                if (m_mode == RecipientModeType.All)
                {
                    foreach (DistributionList list in Utilities.MainForm.Contacts.List.DistributionLists)
                    {
                        // The list object is the item's data value and its ListId the displayed
                        // text.
                        ValueListItem item = this.ultraComboEditorHidden.ValueList.ValueListItems.Add(list, list.ListId);
                        item.Appearance.FontData.Bold = DefaultableBoolean.True;
                        item.Tag = list;
                    }
                }

                // The same recipients come back: that is no change, so Changed is not raised for it.
                EventHandler changed = this.Changed;
                // Inside the class the field-like event can be read and assigned, so clearing it
                // and putting the saved delegate back silences Changed only for the assignment in
                // between.
                this.Changed = null;
                this.Recipients = currentRecipients;
                this.Changed = changed;
            }
        }

        private string ParseEmailAddress(string text)
        {
            //Called only when an unselected string is in the text portion of the control.
            string address = "";

            //Text parameter should not have spaces.
            string value = text.Trim();

            if (Utilities.IsValidEmailAddress(text))
            {
                //If already formatted properly.
                address = text;
            }
            else if (value.EndsWith(">") && value.Contains("<"))
            {
                //If formatted with email address selected in drop down. Re-create email address from text.
                int pos = value.IndexOf("<") + 1;
                address = value.Substring(pos, value.Length - pos - 1);
            }
            return address;
        }

        #endregion

        #region Form Events

        /// <summary>
        /// Fills the shared value list if no Initialize or Add call has done so yet, then marks the
        /// control loaded; errors are shown through ErrorHandler instead of being thrown.
        /// </summary>
        private void ControlRecipients_Load(object sender, EventArgs e)
        {
            try
            {
                if (this.ultraComboEditorHidden.ValueList.ValueListItems.Count == 0)
                    this.UpdateValueList();

                this.IsLoaded = true;
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }

        /// <summary>
        /// Delete removes the editor only when its drop-down style is DropDownList, where the text
        /// cannot be typed into; in other styles the key is left to the text box.
        /// </summary>
        private void ultraComboEditor_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            try
            {
                UltraComboEditor editor = (UltraComboEditor)sender;
                if (editor.DropDownStyle == DropDownStyle.DropDownList && e.KeyCode == Keys.Delete)
                    RemoveControl(editor);
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }

        //Could be a user typed in email address.
        private void ultraComboEditor_ValueChanged(object sender, EventArgs e)
        {
            // Fires for list selections and for each change while typing, and drives the growth of
            // the row. A non-empty value that passes the mode's check sizes the editor to its text
            // and, once initialized, appends a fresh editor if this one is last; an emptied editor
            // that is not last is removed. After initialization it also records the selected
            // item's tag and stores the value in Tag when an item is selected, then raises
            // Changed.
            try
            {
                UltraComboEditor editor = (UltraComboEditor)sender;

                if (editor.IsInEditMode)
                    m_currentEditorIsDirty = true;

                if (!string.IsNullOrEmpty(editor.Text))
                {
                    bool valid = false;

                    DefaultableBoolean textMode = DefaultableBoolean.False;
                    // Padding added to the measured text width: 8 for addresses and numbers, 16
                    // for bold distribution-list names.
                    int widthPadding = 8;
                    if (m_mode == RecipientModeType.EmailOnly || m_mode == RecipientModeType.All)
                    {
                        if (editor.Value is DistributionList)
                        {
                            valid = true;
                            textMode = DefaultableBoolean.True;
                            widthPadding = 16;
                        }
                        else
                        {
                            string elementValue = editor.Text;
                            // A selected contact item's data value is the bare address, so Value
                            // is checked; typed text may be a bare address or the "Name <address>"
                            // form and goes through ParseEmailAddress.
                            if (editor.SelectedItem != null && editor.SelectedItem.Tag is ContactData)
                            {
                                elementValue = editor.Value.ToString();
                            }
                            else
                            {
                                elementValue = ParseEmailAddress(elementValue);
                            }

                            // Invalid text leaves the width alone and appends no editor, but
                            // Changed below is still raised once initialized.
                            if (Utilities.IsValidEmailAddress(elementValue))
                                valid = true;
                        }
                        if (valid)
                        {
                            this.ultraLabelWidth.Appearance.FontData.Bold = textMode; //Bold = distribution lists.
                            this.ultraLabelWidth.Text = editor.Text + this.Margin.Horizontal;

                            this.ultraLabelWidth.AutoSize = false;
                            this.ultraLabelWidth.AutoSize = true;

                            editor.Width = this.ultraLabelWidth.Width + widthPadding;

                            //If the recently typed control is the last control and we are initialized then add a new control.
                            if (m_initialized && editor.TabIndex == (this.flowLayoutPanel.Controls.Count - 1))
                            {
                                //Remember that ValueChanged event also fires when a user types in a value,
                                //therefore control can get added more than once so this condition is needed.
                                AddControl();
                            }
                        }
                    }
                    else
                    {
                        // SMS and voice modes accept any non-empty value without validation; Tag
                        // takes the raw value, a contact in SMS mode or a number string in voice
                        // mode.
                        editor.Tag = editor.Value;

                        this.ultraLabelWidth.Appearance.FontData.Bold = textMode; //Bold = distribution lists.
                        this.ultraLabelWidth.Text = editor.Text + this.Margin.Horizontal;

                        this.ultraLabelWidth.AutoSize = false;
                        this.ultraLabelWidth.AutoSize = true;

                        // Here the editor only grows, so typing a shorter value keeps the wider
                        // size.
                        if (editor.Width < this.ultraLabelWidth.Width + widthPadding)
                            editor.Width = this.ultraLabelWidth.Width + widthPadding;

                        if (m_initialized && editor.TabIndex == (this.flowLayoutPanel.Controls.Count - 1))
                        {
                            //Remember that ValueChanged event also fires when a user types in a value,
                            //therefore control can get added more than once so this condition is needed.
                            AddControl();
                        }
                    }
                }
                else
                {
                    //Remove this control if it is empty and not the last control.
                    if (editor.TabIndex < this.flowLayoutPanel.Controls.Count - 1)
                        RemoveControl(editor);
                }

                // Skipped while uninitialized, so values set by code neither raise Changed nor
                // record selections.
                if (m_initialized)
                {
                    if (editor.SelectedItem != null)
                    {
                        //Save this for event with value list item's unique tag (could be string or object)
                        if (!m_selectedValues.ContainsKey(editor))
                            m_selectedValues.Add(editor, editor.SelectedItem.Tag);
                        else
                            m_selectedValues[editor] = editor.SelectedItem.Tag;

                        // With an item selected, a distribution list stays an object in Tag and
                        // anything else is stored as its string, which is what Recipients returns
                        // in the email modes.
                        if (editor.Value is DistributionList)
                            editor.Tag = editor.Value; //Only used here
                        else
                            editor.Tag = editor.Value.ToString(); //Only used here
                    }

                    //Raise event to indicate email recipients list has been modified.
                    //Don't include initial loading of control.
                    if (this.Changed != null)
                        this.Changed(this, null);
                }
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }

        //User can ENTER his own text in email address.
        private void ultraComboEditor_BeforeExitEditMode(object sender, BeforeExitEditModeEventArgs e)
        {
            try
            {
                UltraComboEditor editor = (UltraComboEditor)sender;

                //User not selecting text from value list.
                if (m_mode == RecipientModeType.EmailOnly || m_mode == RecipientModeType.All)
                {
                    //This function forces email address to be lower case.
                    if (editor.SelectedItem == null && editor.Text != editor.Text.ToLower())
                        editor.Text = editor.Text.ToLower();
                }
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }

        /// <summary>
        /// Records the tag of the item already selected when editing starts, so the context menu
        /// knows the contact or list behind an editor that got its value while ValueChanged was
        /// recording nothing.
        /// </summary>
        void ultraComboEditor_AfterEnterEditMode(object sender, EventArgs e)
        {
            try
            {
                UltraComboEditor editor = (UltraComboEditor)sender;
                if (editor.SelectedItem != null)
                {
                    //Add this to the dictionary so we can evaluate later
                    if (!m_selectedValues.ContainsKey(editor))
                        m_selectedValues.Add(editor, editor.SelectedItem.Tag);
                    else
                        m_selectedValues[editor] = editor.SelectedItem.Tag;
                }
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }

        //User can left the control embedded text unchanged or overwrite it.
        private void ultraComboEditor_AfterExitEditMode(object sender, EventArgs e)
        {
            // Settles the editor's Tag and width once editing ends. A selected item records its
            // tag and stores the value, as an object for a distribution list and as a string
            // otherwise; with no selection, SMS mode removes the editor because only list items
            // are accepted, and the other modes keep typed text as Tag when it is a valid email
            // address. The dirty flag is cleared on each path except the SMS removal and invalid
            // typed text.
            try
            {
                UltraComboEditor editor = (UltraComboEditor)sender;

                DefaultableBoolean textMode = DefaultableBoolean.False;
                int widthPadding = 8;

                if (!string.IsNullOrEmpty(editor.Text))
                {
                    bool removeControl = false;

                    if (editor.SelectedItem != null)
                    {
                        //If this is in the dictionary the User must have selected it
                        //from the dropdown and not typed it in.
                        if (!m_selectedValues.ContainsKey(editor))
                            m_selectedValues.Add(editor, editor.SelectedItem.Tag);
                        else
                            m_selectedValues[editor] = editor.SelectedItem.Tag;

                        if (editor.Value is DistributionList)
                        {
                            textMode = DefaultableBoolean.True;
                            widthPadding = 16;
                            editor.Tag = editor.Value;
                        }
                        else
                        {
                            editor.Tag = editor.Value.ToString();
                        }

                        if (m_currentEditorIsDirty)
                            m_currentEditorIsDirty = false;
                    }
                    else
                    {
                        // RemoveControl only clears the editor when it is the only one left.
                        if (m_mode == RecipientModeType.SMSOnly)
                        {
                            RemoveControl(editor); //Invalid phone number or empty string
                            removeControl = true;
                        }
                        else if (editor.Text != null && Utilities.IsValidEmailAddress(editor.Text.ToString()))
                        {
                            editor.Tag = editor.Text;

                            if (m_currentEditorIsDirty)
                                m_currentEditorIsDirty = false;
                        }
                    }

                    // A removed editor has already been disposed, so it must not be measured or
                    // resized.
                    if (!removeControl)
                    {
                        this.ultraLabelWidth.Appearance.FontData.Bold = textMode; //Bold = distribution lists
                        this.ultraLabelWidth.Text = editor.Text + this.Margin.Horizontal;

                        this.ultraLabelWidth.AutoSize = false;
                        this.ultraLabelWidth.AutoSize = true;

                        // Unlike ValueChanged's SMS and voice branch, this sets the width
                        // outright, so an editor can shrink back to fit its text.
                        editor.Width = this.ultraLabelWidth.Width + widthPadding;
                    }
                }
                else
                {
                    if (m_currentEditorIsDirty)
                        m_currentEditorIsDirty = false;
                }

            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }

        #endregion

        #region Context Menu Events

        /// <summary>
        /// Works out which editor the menu was opened on, since the source can be the editor's
        /// embedded text box or the editor itself, and stores it for ToolClick. Edit Contact is
        /// shown only when that editor's recorded selection is a ContactData and Edit Distribution
        /// List only when it is a DistributionList; Remove is not hidden here. Any other source
        /// returns early and leaves m_editorSourceForMenu as it was.
        /// </summary>
        private void ultraToolbarsManager_BeforeToolDropdown(object sender, BeforeToolDropdownEventArgs e)
        {
            try
            {
                //The source control can be an editor or the embedded control for the editor.
                if (e.SourceControl is EmbeddableTextBox)
                {
                    EmbeddableTextBox embeddableTextBox = (EmbeddableTextBox)e.SourceControl;
                    // The text box's parent is cast to a combo editor; if it is anything else the
                    // cast throws and the error is shown through ErrorHandler.
                    m_editorSourceForMenu = (UltraComboEditor)embeddableTextBox.Parent;
                }
                else if (e.SourceControl is UltraComboEditor)
                {
                    m_editorSourceForMenu = (UltraComboEditor)e.SourceControl;
                }
                else
                {
                    return;
                }

                //Apply contextual visibility settings to context menu items only if the value belongs to a contact
                //or a distribution list.
                if (m_selectedValues.ContainsKey(m_editorSourceForMenu) &&
                    m_selectedValues[m_editorSourceForMenu] is ContactData)
                {
                    this.ultraToolbarsManager.Tools["Edit Contact"].SharedProps.Visible = true;
                    this.ultraToolbarsManager.Tools["Edit Distribution List"].SharedProps.Visible = false;
                }
                else if (m_selectedValues.ContainsKey(m_editorSourceForMenu) &&
                    m_selectedValues[m_editorSourceForMenu] is DistributionList)
                {
                    this.ultraToolbarsManager.Tools["Edit Contact"].SharedProps.Visible = false;
                    this.ultraToolbarsManager.Tools["Edit Distribution List"].SharedProps.Visible = true;
                }
                else
                {
                    this.ultraToolbarsManager.Tools["Edit Contact"].SharedProps.Visible = false;
                    this.ultraToolbarsManager.Tools["Edit Distribution List"].SharedProps.Visible = false;
                }
            }

            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }

        /// <summary>
        /// Acts on the editor stored by BeforeToolDropdown. Remove goes through RemoveControl, so
        /// the only editor is cleared instead of removed; Edit Contact opens the recorded contact
        /// in the main form; Edit Distribution List shows the list editor modally over the main
        /// form and disposes it when closed. The edit cases index m_selectedValues directly, and
        /// those tools are only visible when BeforeToolDropdown found an entry of that type.
        /// </summary>
        private void ultraToolbarsManager_ToolClick(object sender, ToolClickEventArgs e)
        {
            try
            {
                string key = e.Tool.Key;
                switch (key)
                {
                    case "Remove":
                        RemoveControl(m_editorSourceForMenu);
                        break;

                    case "Edit Contact":
                        ContactData contact = (ContactData)m_selectedValues[m_editorSourceForMenu];

                        Utilities.MainForm.OpenContact(contact);
                        break;

                    case "Edit Distribution List":
                        DistributionList distributionList = (DistributionList)m_selectedValues[m_editorSourceForMenu];
                        using (FormDistributionListEditor editor = new FormDistributionListEditor(distributionList))
                        {
                            editor.ShowDialog(Utilities.MainForm);
                        }

                        break;

                }
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }

        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Builds the layout: a white flow panel filling the control and holding the first editor,
        /// the invisible hidden combo and ruler label beside it, and a toolbars manager whose popup
        /// "Context Menu" holds Edit Contact, Edit Distribution List and, starting a new group,
        /// Remove, the keys that ToolClick switches on. Edit Distribution List starts hidden until
        /// BeforeToolDropdown shows it, and the first editor's five handlers and the control's Load
        /// handler are attached here.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Remove");
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Edit Contact");
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool3 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Edit Distribution List");
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool1 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("Context Menu");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool4 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Edit Contact");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool5 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Edit Distribution List");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool6 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Remove");
            this.flowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.ultraComboEditor1 = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ultraComboEditorHidden = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this._ControlRecipients_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.ultraToolbarsManager = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this._ControlRecipients_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._ControlRecipients_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._ControlRecipients_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.ultraLabelWidth = new Infragistics.Win.Misc.UltraLabel();
            this.flowLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraComboEditor1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraComboEditorHidden)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager)).BeginInit();
            this.SuspendLayout();
            // 
            // flowLayoutPanel
            // 
            this.flowLayoutPanel.AutoScroll = true;
            this.flowLayoutPanel.BackColor = System.Drawing.Color.White;
            this.flowLayoutPanel.Controls.Add(this.ultraComboEditor1);
            this.flowLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.flowLayoutPanel.Name = "flowLayoutPanel";
            this.flowLayoutPanel.Size = new System.Drawing.Size(516, 247);
            this.flowLayoutPanel.TabIndex = 0;
            // 
            // ultraComboEditor1
            // 
            this.ultraComboEditor1.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            this.ultraToolbarsManager.SetContextMenuUltra(this.ultraComboEditor1, "Context Menu");
            this.ultraComboEditor1.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.OnMouseEnter;
            this.ultraComboEditor1.DropDownListWidth = 300;
            this.ultraComboEditor1.Location = new System.Drawing.Point(0, 0);
            this.ultraComboEditor1.Margin = new System.Windows.Forms.Padding(0);
            this.ultraComboEditor1.MaxDropDownItems = 18;
            this.ultraComboEditor1.MinimumSize = new System.Drawing.Size(16, 0);
            this.ultraComboEditor1.Name = "ultraComboEditor1";
            this.ultraComboEditor1.NullText = "Click to add a recipient or distribution list";
            appearance1.FontData.ItalicAsString = "True";
            appearance1.ForeColor = System.Drawing.Color.DarkGray;
            this.ultraComboEditor1.NullTextAppearance = appearance1;
            this.ultraComboEditor1.Size = new System.Drawing.Size(217, 21);
            this.ultraComboEditor1.TabIndex = 0;
            this.ultraComboEditor1.TextRenderingMode = Infragistics.Win.TextRenderingMode.GDI;
            this.ultraComboEditor1.ValueChanged += new System.EventHandler(this.ultraComboEditor_ValueChanged);
            this.ultraComboEditor1.BeforeExitEditMode += new Infragistics.Win.BeforeExitEditModeEventHandler(this.ultraComboEditor_BeforeExitEditMode);
            this.ultraComboEditor1.AfterEnterEditMode += new System.EventHandler(this.ultraComboEditor_AfterEnterEditMode);
            this.ultraComboEditor1.AfterExitEditMode += new System.EventHandler(this.ultraComboEditor_AfterExitEditMode);
            this.ultraComboEditor1.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.ultraComboEditor_PreviewKeyDown);
            // 
            // ultraComboEditorHidden
            // 
            this.ultraComboEditorHidden.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            this.ultraComboEditorHidden.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.OnMouseEnter;
            this.ultraComboEditorHidden.DropDownListWidth = 300;
            this.ultraComboEditorHidden.Location = new System.Drawing.Point(22, 27);
            this.ultraComboEditorHidden.Margin = new System.Windows.Forms.Padding(0);
            this.ultraComboEditorHidden.MaxDropDownItems = 18;
            this.ultraComboEditorHidden.MinimumSize = new System.Drawing.Size(16, 0);
            this.ultraComboEditorHidden.Name = "ultraComboEditorHidden";
            this.ultraComboEditorHidden.NullText = "Click to add a recipient or distribution list";
            appearance2.FontData.ItalicAsString = "True";
            appearance2.ForeColor = System.Drawing.Color.DarkGray;
            this.ultraComboEditorHidden.NullTextAppearance = appearance2;
            this.ultraComboEditorHidden.Size = new System.Drawing.Size(217, 21);
            this.ultraComboEditorHidden.TabIndex = 3;
            this.ultraComboEditorHidden.TextRenderingMode = Infragistics.Win.TextRenderingMode.GDI;
            this.ultraComboEditorHidden.Visible = false;
            // 
            // _ControlRecipients_Toolbars_Dock_Area_Left
            // 
            this._ControlRecipients_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._ControlRecipients_Toolbars_Dock_Area_Left.BackColor = System.Drawing.Color.Transparent;
            this._ControlRecipients_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._ControlRecipients_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ControlRecipients_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 0);
            this._ControlRecipients_Toolbars_Dock_Area_Left.Name = "_ControlRecipients_Toolbars_Dock_Area_Left";
            this._ControlRecipients_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 247);
            this._ControlRecipients_Toolbars_Dock_Area_Left.ToolbarsManager = this.ultraToolbarsManager;
            // 
            // ultraToolbarsManager
            // 
            this.ultraToolbarsManager.DesignerFlags = 1;
            this.ultraToolbarsManager.DockWithinContainer = this;
            this.ultraToolbarsManager.ImageSizeSmall = new System.Drawing.Size(24, 24);
            this.ultraToolbarsManager.ShowFullMenusDelay = 500;
            appearance3.Image = global::Pribedex.Applications.Selmezo.Properties.Resources.delete_16;
            buttonTool1.SharedPropsInternal.AppearancesSmall.Appearance = appearance3;
            buttonTool1.SharedPropsInternal.Caption = "Remove";
            appearance4.Image = global::Pribedex.Applications.Selmezo.Properties.Resources.contacts;
            buttonTool2.SharedPropsInternal.AppearancesSmall.Appearance = appearance4;
            buttonTool2.SharedPropsInternal.Caption = "Edit Contact";
            appearance5.Image = global::Pribedex.Applications.Selmezo.Properties.Resources.distribution_list;
            buttonTool3.SharedPropsInternal.AppearancesSmall.Appearance = appearance5;
            buttonTool3.SharedPropsInternal.Caption = "Edit Distribution List";
            buttonTool3.SharedPropsInternal.Visible = false;
            popupMenuTool1.SharedPropsInternal.Caption = "Context Menu";
            buttonTool6.InstanceProps.IsFirstInGroup = true;
            popupMenuTool1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool4,
            buttonTool5,
            buttonTool6});
            this.ultraToolbarsManager.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool1,
            buttonTool2,
            buttonTool3,
            popupMenuTool1});
            this.ultraToolbarsManager.BeforeToolDropdown += new Infragistics.Win.UltraWinToolbars.BeforeToolDropdownEventHandler(this.ultraToolbarsManager_BeforeToolDropdown);
            this.ultraToolbarsManager.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.ultraToolbarsManager_ToolClick);
            // 
            // _ControlRecipients_Toolbars_Dock_Area_Right
            // 
            this._ControlRecipients_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._ControlRecipients_Toolbars_Dock_Area_Right.BackColor = System.Drawing.Color.Transparent;
            this._ControlRecipients_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._ControlRecipients_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ControlRecipients_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(516, 0);
            this._ControlRecipients_Toolbars_Dock_Area_Right.Name = "_ControlRecipients_Toolbars_Dock_Area_Right";
            this._ControlRecipients_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 247);
            this._ControlRecipients_Toolbars_Dock_Area_Right.ToolbarsManager = this.ultraToolbarsManager;
            // 
            // _ControlRecipients_Toolbars_Dock_Area_Top
            // 
            this._ControlRecipients_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._ControlRecipients_Toolbars_Dock_Area_Top.BackColor = System.Drawing.Color.Transparent;
            this._ControlRecipients_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._ControlRecipients_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ControlRecipients_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._ControlRecipients_Toolbars_Dock_Area_Top.Name = "_ControlRecipients_Toolbars_Dock_Area_Top";
            this._ControlRecipients_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(516, 0);
            this._ControlRecipients_Toolbars_Dock_Area_Top.ToolbarsManager = this.ultraToolbarsManager;
            // 
            // _ControlRecipients_Toolbars_Dock_Area_Bottom
            // 
            this._ControlRecipients_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._ControlRecipients_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.Color.Transparent;
            this._ControlRecipients_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._ControlRecipients_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ControlRecipients_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 247);
            this._ControlRecipients_Toolbars_Dock_Area_Bottom.Name = "_ControlRecipients_Toolbars_Dock_Area_Bottom";
            this._ControlRecipients_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(516, 0);
            this._ControlRecipients_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.ultraToolbarsManager;
            // 
            // ultraLabelWidth
            // 
            this.ultraLabelWidth.AutoSize = true;
            this.ultraLabelWidth.Location = new System.Drawing.Point(22, 51);
            this.ultraLabelWidth.Name = "ultraLabelWidth";
            this.ultraLabelWidth.Size = new System.Drawing.Size(0, 0);
            this.ultraLabelWidth.TabIndex = 1;
            this.ultraLabelWidth.Visible = false;
            // 
            // ControlRecipients
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.flowLayoutPanel);
            this.Controls.Add(this.ultraLabelWidth);
            this.Controls.Add(this.ultraComboEditorHidden);
            this.Controls.Add(this._ControlRecipients_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._ControlRecipients_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._ControlRecipients_Toolbars_Dock_Area_Top);
            this.Controls.Add(this._ControlRecipients_Toolbars_Dock_Area_Bottom);
            this.Name = "ControlRecipients";
            this.Size = new System.Drawing.Size(516, 247);
            this.Load += new System.EventHandler(this.ControlRecipients_Load);
            this.flowLayoutPanel.ResumeLayout(false);
            this.flowLayoutPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraComboEditor1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraComboEditorHidden)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
