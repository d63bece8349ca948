/*
 * Shows one contact in an editable form. Initialize copies a ContactData's picture, dates, group,
 * categories, emails, addresses, phones, name, URLs and SMS settings into the child controls, and
 * the properties read current values back from those controls. The constructor gives each
 * repeating-data editor a typed list that pairs a fixed key such as "Mobile" or "Birthday" with
 * localized display text. Those same keys are what Initialize passes to AddValue and what the
 * Birthday, Anniversary and MobilePhoneNumber accessors look up. For every repeating list,
 * Initialize uses the contact's collection first and falls back to the older single-value fields
 * only when that collection is empty. Because Initialize clears or resets each list before filling
 * it, it can be called again for another contact.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Text;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinToolbars;
using Pribedex.Applications.Selmezo.Data;
using Pribedex.Applications.Selmezo.GUI_Layer;
using Pribedex.Applications.Selmezo.GUI_Layer.ValueListItemRenderers;
using Pribedex.Applications.Selmezo.ProgramLogic;

namespace Pribedex.Applications.Selmezo.GUI_Layer.Controls {
    /// <summary>
    /// A control for editing contact entries.
    /// </summary>
    public partial class ControlContactEditor : LocalizableControl {
        /// <summary>
        /// Set by Initialize and used as the source for every field it fills in.
        /// </summary>
        ContactData               m_contact;
        ContactList               m_contactList;
        /// <summary>
        /// Rebuilt on every Initialize call and used to fill the carrier combo.
        /// </summary>
        MobileCarriers            m_mobileCarriers;
        /// <summary>
        /// Child controls used throughout this class. The constructor calls InitializeComponent
        /// before any code here touches them.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private Infragistics.Win.Misc.UltraPopupControlContainer ultraPopupControlContainerName;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBoxName;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor ultraComboEditorSuffix;
        private Infragistics.Win.Misc.UltraLabel ultraLabelSuffix;
        private Infragistics.Win.Misc.UltraLabel ultraLabelLast;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor ultraTextEditorLast;
        private Infragistics.Win.Misc.UltraLabel ultraLabelMiddle;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor ultraTextEditorMiddle;
        private Infragistics.Win.Misc.UltraLabel ultraLabelFirst;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor ultraTextEditorFirst;
        private UltraComboEditor ultraComboEditorTitle;
        private UltraLabel ultraLabelTitle;
        private UltraDropDownButton ultraDropDownButtonFullName;
        private UltraTextEditor ultraTextEditorFullName;
        private UltraLabel ultraLabelName;
        private UltraComboEditor ultraComboEditorFileAs;
        private UltraLabel ultraLabelGroup;
        private UltraComboEditor ultraComboEditorGroup;
        private UltraCheckEditor ultraCheckEditorPrivate;
        private UltraLabel ultraLabelCategory;
        private ControlComboEditor ultraComboEditorCategories;
        private UltraLabel ultraLabelNickname;
        private UltraTextEditor ultraTextEditorNickname;
        private UltraGroupBox ultraGroupBoxSMS;
        private UltraTextEditor ultraTextEditorMobileUsername;
        private UltraLabel ultraLabelMobileUsername;
        private UltraLabel ultraLabelMobileSendTo;
        private UltraComboEditor ultraComboEditorMobileCarrier;
        private UltraTextEditor ultraTextEditorMobileSendTo;
        private UltraLabel ultraLabelMobileCarrier;
        private UltraGroupBox ultraGroupBoxBusinessInfo;
        private UltraTextEditor ultraTextEditorJobTitle;
        private UltraLabel ultraLabelJobTitle;
        private UltraTextEditor ultraTextEditorDepartment;
        private UltraLabel ultraLabelDepartment;
        private UltraTextEditor ultraTextEditorCompany;
        private UltraLabel ultraLabelCompany;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBoxAddressEditor;
        private Infragistics.Win.Misc.UltraLabel ultraLabelState;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor ultraTextEditorState;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor ultraTextEditorStreet;
        private Infragistics.Win.Misc.UltraLabel ultraLabelCountry;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor ultraTextEditorCountry;
        private Infragistics.Win.Misc.UltraLabel ultraLabelZip;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor ultraTextEditorZip;
        private Infragistics.Win.Misc.UltraLabel ultraLabelCity;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor ultraTextEditorCity;
        private Infragistics.Win.Misc.UltraLabel ultraLabelStreet;
        private Infragistics.Win.Misc.UltraDropDownButton ultraDropDownButtonAddress;
        private Infragistics.Win.Misc.UltraPopupControlContainer ultraPopupControlContainerAddress;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBoxDates;
        private ControlContactRepeatingData controlContactRepeatingDataDates;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBoxURLs;
        private ControlContactRepeatingData controlContactRepeatingDataURLs;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBoxAddress;
        private ControlContactRepeatingData controlContactRepeatingDataAddress;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBoxPhone;
        private ControlContactRepeatingData controlContactRepeatingDataPhone;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBoxEmail;
        private ControlContactRepeatingData controlContactRepeatingDataEmail;
        private Infragistics.Win.UltraWinEditors.UltraPictureBox ultraPictureBoxContact;
        private Infragistics.Win.Misc.UltraLabel ultraLabelAddress;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ultraToolbarsManager;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _FormContacts_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _FormContacts_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _FormContacts_Toolbars_Dock_Area_Top;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _FormContacts_Toolbars_Dock_Area_Bottom;
        private System.Windows.Forms.OpenFileDialog openFileDialogPicture;
        private UltraLabel ultraLabelSpouse;
        private UltraTextEditor ultraTextEditorSpouse;
        private ControlCustomData controlCustomData;

        public event EventHandler SendSMSCommanded;
        public event EventHandler SendEmailCommanded;
        public event EventHandler AddBirthdayCommanded;
        public event EventHandler AddAnniversaryCommanded;

        public string FileAs {
            get      { return ultraComboEditorFileAs.Text; }
            set      { ultraComboEditorFileAs.Text = value; }
        }
        /// <summary>
        /// Uses the active email row if it has a value, otherwise the first row, otherwise "". For
        /// example, with no row selected and rows "a@x" and "b@x", the result is "a@x".
        /// </summary>
        public string ActiveEmailAddress {
            get { 
                string result = "";
                if (controlContactRepeatingDataEmail.ActiveValue != null) {
                    result = controlContactRepeatingDataEmail.ActiveValue.ToString();
                } else if (controlContactRepeatingDataEmail.NumberOfRows > 0) {
                    object o = controlContactRepeatingDataEmail.GetValue(0);
                    if (o != null) { result = o.ToString(); }
                }
                return result;
            }
        }
        /// <summary>
        /// The active row's type is compared with the localized MOBILE display text. When it does
        /// not match, the row stored under the key "Mobile" is looked up instead, and "" is
        /// returned if that lookup gives null.
        /// </summary>
        public string MobilePhoneNumber {
            get { 
                string result = "";
                if (controlContactRepeatingDataPhone.ActiveType == SR.GetString("MOBILE")) {
                    result = controlContactRepeatingDataPhone.ActiveValue.ToString();
                } else {
                    object o = controlContactRepeatingDataPhone.FindValue("Mobile");
                    if (o != null) { result = o.ToString(); }
                }
                return result;
            }
        }
        public string MobileSendTo {
            get      { return ultraTextEditorMobileSendTo.Text; }
        }
        /// <summary>
        /// DateTime.MinValue stands for "no birthday". It is returned whenever the "Birthday"
        /// lookup gives anything other than a DateTime, null included.
        /// </summary>
        public DateTime Birthday {
            get {
                DateTime result = DateTime.MinValue;
                object o = controlContactRepeatingDataDates.FindValue("Birthday");
                if (o is DateTime) {
                    result = (DateTime)o;
                }
                return result;
            }
            // Writes through AddValue under the same "Birthday" key that the getter and the
            // constructor's date list use.
            set { controlContactRepeatingDataDates.AddValue("Birthday", value); }
        }
        /// <summary>
        /// Same pattern as Birthday, using the "Anniversary" key and DateTime.MinValue when no date
        /// is found.
        /// </summary>
        public DateTime Anniversary {
            get {
                DateTime result = DateTime.MinValue;
                object o = controlContactRepeatingDataDates.FindValue("Anniversary");
                if (o is DateTime) {
                    result = (DateTime)o;
                }
                return result;
            }
            set { controlContactRepeatingDataDates.AddValue("Anniversary", value); }
        }

        public string FullName {
            get      { return ultraTextEditorFullName.Text; }
        }
        public string FirstName {
            get { return ultraTextEditorFirst.Text; }
        }
        public string LastName {
            get { return ultraTextEditorLast.Text; }
        }
        public string SpouseName {
            get { return ultraTextEditorSpouse.Text; }
        }

        /// <summary>
        /// Starts true. Initialize clears it only around its own programmatic writes to the name
        /// editors.
        /// </summary>
        private bool   m_processEvents     = true;
        /// <summary>
        /// Holds the contact's own PictureFilename, not the cache path resolved from it. It is
        /// reset to "" when no cached file exists.
        /// </summary>
        private string m_pictureFilename   = "";
        private List<string> m_customFieldIdsOnEditor = new List<string>();

        /// <summary>
        /// Instantiates the user control.
        /// </summary>
        public ControlContactEditor() {

            // Designer controls must exist before localization and before the value lists below
            // are attached.
            InitializeComponent();
            InitializeStrings();

            { //static value list
                // In each list, the first argument is the key that is stored and searched, and the
                // second is the localized text shown. Initialize adds rows with these same keys,
                // such as "Other", "Home Page" or "Work Fax".
                ValueList vl = new ValueList();
                vl.ValueListItems.Add("Home", SR.GetString("HOME"));
                vl.ValueListItems.Add("Work", SR.GetString("WORK"));
                vl.ValueListItems.Add("Other", SR.GetString("OTHER"));
                vl.ValueListItems.Add("Custom", SR.GetString("CUSTOM"));
                controlContactRepeatingDataEmail.DefaultTypes = vl;
                // The last argument is "*" here and for URLs, but a single type key ("Mobile",
                // "Birthday", "Anniversary") for phones and dates.
                controlContactRepeatingDataEmail.AddActionButton(Properties.Resources.email16, Properties.Resources.email, SR.GetString("NEW_EMAIL"), "*");
            }
            { //static value list
                ValueList vl = new ValueList();
                vl.ValueListItems.Add("Mobile", SR.GetString("MOBILE"));
                vl.ValueListItems.Add("Home", SR.GetString("HOME"));
                vl.ValueListItems.Add("Work", SR.GetString("WORK"));
                vl.ValueListItems.Add("Main", SR.GetString("MAIN"));
                vl.ValueListItems.Add("Work Fax", SR.GetString("WORK_FAX"));
                vl.ValueListItems.Add("Home Fax", SR.GetString("HOME_FAX"));
                vl.ValueListItems.Add("Google Voice", SR.GetString("GOOGLE_VOICE"));
                vl.ValueListItems.Add("Pager", SR.GetString("PAGER"));
                vl.ValueListItems.Add("Custom", SR.GetString("CUSTOM"));
                controlContactRepeatingDataPhone.DefaultTypes = vl;
                controlContactRepeatingDataPhone.AddActionButton(
                    Properties.Resources.cellphone16, Properties.Resources.cellphone_16, SR.GetString("NEW_TEXT_MESSAGE"), "Mobile");
            }

            { //static value list
                ValueList vl = new ValueList();
                vl.ValueListItems.Add("Home", SR.GetString("HOME"));
                vl.ValueListItems.Add("Work", SR.GetString("WORK"));
                vl.ValueListItems.Add("Custom", SR.GetString("CUSTOM"));
                controlContactRepeatingDataAddress.DefaultTypes = vl;
                // Addresses are the only repeating list set to multiline in this constructor.
                controlContactRepeatingDataAddress.Multiline    = true;
            }
            { //static value list
                ValueList vl = new ValueList();
                vl.ValueListItems.Add("Profile", SR.GetString("PROFILE"));
                vl.ValueListItems.Add("Blog", SR.GetString("BLOG"));
                vl.ValueListItems.Add("Home Page", SR.GetString("HOME_PAGE"));
                vl.ValueListItems.Add("Work", SR.GetString("WORK"));
                vl.ValueListItems.Add("Custom", SR.GetString("CUSTOM"));
                controlContactRepeatingDataURLs.DefaultTypes = vl;
                controlContactRepeatingDataURLs.AddActionButton(Properties.Resources.web16, Properties.Resources.Web, SR.GetString("OPEN"), "*");
            }
            { //static value list
                ValueList vl = new ValueList();
                vl.ValueListItems.Add("Birthday", SR.GetString("BIRTHDAY"));
                vl.ValueListItems.Add("Anniversary", SR.GetString("ANNIVERSARY"));
                vl.ValueListItems.Add("Custom", SR.GetString("CUSTOM"));
                controlContactRepeatingDataDates.DefaultTypes = vl;
                // Dates get two action buttons, one for each fixed date type key.
                controlContactRepeatingDataDates.AddActionButton(Properties.Resources.present16, Properties.Resources.present_16, SR.GetString("ADD_BIRTHDAY_TO_CALENDAR")   , "Birthday");
                controlContactRepeatingDataDates.AddActionButton(Properties.Resources.heart16  , Properties.Resources.heart_16  , SR.GetString("ADD_ANNIVERSARY_TO_CALENDAR"), "Anniversary");
            }
        }
        /// <summary>
        /// Assigns localized strings to all relevant controls.
        /// </summary>
        protected override void InitializeStrings() {
            // If SR is not ready, every control keeps its designer text and nothing below runs.
            if (SR.IsInitialized) { 

                ultraLabelName    .Text = SR.GetString("FILE_AS_LABEL");
                ultraCheckEditorPrivate.Text = SR.GetString("PRIVATE_CONTACT");
                ultraLabelState.Text = SR.GetString("STATE_PROVINCE_LABEL");
                ultraLabelCountry.Text = SR.GetString("COUNTRY_REGION_LABEL");
                ultraLabelZip.Text = SR.GetString("ZIP_POSTAL_CODE_LABEL");
                ultraLabelCity.Text = SR.GetString("CITY_LABEL");
                ultraLabelStreet.Text = SR.GetString("STREET_LABEL");
                { //name
                    // Items are addressed by position, so this mapping depends on the designer's
                    // item order. Reordering the suffix or title items would put these localized
                    // texts on the wrong entries.
                    ultraComboEditorSuffix.Items[4].DisplayText = SR.GetString("JUNIOR");
                    ultraComboEditorSuffix.Items[5].DisplayText = SR.GetString("SENIOR");
                    ultraLabelSuffix    .Text = SR.GetString("SUFFIX_LABEL");
                    ultraLabelLast      .Text = SR.GetString("LAST_NAME_LABEL");
                    ultraLabelMiddle    .Text = SR.GetString("MIDDLE_LABEL");
                    ultraLabelFirst     .Text = SR.GetString("FIRST_NAME_LABEL");
                    ultraComboEditorTitle.Items[0].DisplayText = SR.GetString("DR");
                    ultraComboEditorTitle.Items[1].DisplayText = SR.GetString("MISS");
                    ultraComboEditorTitle.Items[2].DisplayText = SR.GetString("MR");
                    ultraComboEditorTitle.Items[3].DisplayText = SR.GetString("MRS");
                    ultraComboEditorTitle.Items[4].DisplayText = SR.GetString("MS");
                    ultraComboEditorTitle.Items[5].DisplayText = SR.GetString("PROF");
                    ultraLabelTitle    .Text = SR.GetString("TITLE_LABEL");
                    ultraLabelCategory .Text = SR.GetString("CATEGORY_LABEL");
                    ultraDropDownButtonFullName.Text = SR.GetString("FULL_NAME");
                }
                ultraGroupBoxAddress.Text = SR.GetString("MAILING_ADDRESS");
                ultraGroupBoxBusinessInfo.Text = SR.GetString("BUSINESS_INFO");
                ultraGroupBoxPhone.Text = SR.GetString("PHONE");
                ultraGroupBoxEmail.Text = SR.GetString("EMAIL");
                ultraGroupBoxURLs.Text = SR.GetString("URLS");
                ultraGroupBoxDates.Text = SR.GetString("BIRTHDAY_ANNIVERSARY");
                ultraGroupBoxSMS.Text = SR.GetString("SMS_DELIVERY");

                ultraLabelGroup.Text = SR.GetString("GROUP_FOLDER_LABEL");
                ultraLabelSpouse.Text = SR.GetString("SPOUSE_LABEL");

                ultraLabelNickname.Text = SR.GetString("NICKNAME_LABEL");

                ultraGroupBoxBusinessInfo.Text = SR.GetString("BUSINESS_INFO");
                ultraLabelJobTitle.Text = SR.GetString("JOB_TITLE_LABEL");
                ultraLabelDepartment.Text = SR.GetString("DEPARTMENT_LABEL");
                ultraLabelCompany.Text = SR.GetString("COMPANY_LABEL");

                ultraLabelMobileUsername  .Text = SR.GetString("MOBILE_USER_LABEL");
                ultraLabelMobileSendTo    .Text = SR.GetString("MOBILE_SEND_TO_LABEL");

                {
                    ultraComboEditorFileAs       .Text =  SR.GetString("FILE_AS_LABEL");
                    
                    // Item 0 of the carrier combo is the fixed manual entry. Initialize keeps it
                    // while rebuilding the rest of that list.
                    ultraComboEditorMobileCarrier.Items[0].DisplayText = SR.GetString("MANUALLY_CONFIGURE");
                    ultraLabelMobileCarrier  .Text = SR.GetString("MOBILE_CARRIER_LABEL");
                }
            }
        }

        /// <summary>
        /// Binds a contact to the editor and populates the various controls.
        /// </summary>
        /// <param name="contactList">the list the contact belongs to</param>
        /// <param name="contact">the contact data</param>
        public void Initialize(ContactList contactList, ContactData contact) {
            m_contact     = contact;
            m_contactList = contactList;

            // A new carrier list is built for every contact bound to the editor.
            m_mobileCarriers = new MobileCarriers();

            // The privacy checkbox is set first, and UpdatePrivacy runs right after it.
            ultraCheckEditorPrivate.Checked = contact.Private;
            UpdatePrivacy();

            // Loads the picture only when the cache resolves to a non-empty path and that file
            // exists. Otherwise the picture box and m_pictureFilename are cleared, so a previous
            // contact's image does not stay visible.
            string fn = LocalImageFileCache.GetImageFileName(contact.PictureFilename);
            if (fn.Length > 0 && System.IO.File.Exists(fn)) {
                m_pictureFilename      = contact.PictureFilename;
                ultraPictureBoxContact.Image = System.Drawing.Image.FromFile(fn);
            } else {
                m_pictureFilename = "";
                ultraPictureBoxContact.Image = null;
            }

            //Birthday
            controlContactRepeatingDataDates.Clear();
            // Stored Dates take precedence. Birthdate and AnniversaryDate strings are parsed only
            // when that list is empty, and strings that TryParse rejects are skipped without an
            // error.
            if (m_contact.Dates.Count > 0) {
                foreach (DateData date in m_contact.Dates) {
                    // .Date drops the time of day, so ticks for 14:30 on a day become midnight of
                    // that same day.
                    DateTime theDate = new DateTime(date.DateTicks).Date;
                    controlContactRepeatingDataDates.AddValue(date.Type, theDate);
                }
            } else { //deal with empty dates
                if (m_contact.Birthdate.Length > 0) {
                    DateTime dt;
                    if (DateTime.TryParse(m_contact.Birthdate, out dt)) {
                        controlContactRepeatingDataDates.AddValue("Birthday", dt);
                    }
                }
                if (contact.AnniversaryDate.Length > 0) {
                    DateTime dt;
                    if (DateTime.TryParse(m_contact.AnniversaryDate, out dt)) {
                        controlContactRepeatingDataDates.AddValue("Anniversary", dt);
                    }
                }
            }
            // Each repeating list is resized only after all of its rows have been added.
            controlContactRepeatingDataDates.PerformAutoResizeColumns();

            //Group names
            InitializeGroupNames();
            // The group names are loaded before the contact's group text is set.
            ultraComboEditorGroup.Text = m_contact.Group;

            //--------------------
            //Setup Category List
            foreach (ValueListItem item in ultraComboEditorCategories.Items) {
                item.CheckState = System.Windows.Forms.CheckState.Unchecked;
            }

            // Adds every known category that has no item yet. A null result from FindByDataValue
            // means the category is absent, so items are never added twice.
            foreach (Category category in Utilities.MainForm.Categories.CategoryValues) {
                if (ultraComboEditorCategories.Items.ValueList.FindByDataValue(category) == null) {
                    ultraComboEditorCategories.Items.Add(category);
                }
            }
            if (m_contact.Categories.Count > 0) {
                // Names are trimmed and compared with each item's DataValue text. For example, "
                // Friends " becomes "Friends" and checks the matching item. If no item matches and
                // the name is not blank, it is registered with the main form's categories and
                // added already checked. Blank names are ignored.
                foreach (string category in m_contact.Categories) {
                    string categoryName = category.Trim();
                    bool match = false;
                    foreach (ValueListItem item in ultraComboEditorCategories.Items) {
                        if (item.DataValue.ToString() == categoryName) {
                            item.CheckState = System.Windows.Forms.CheckState.Checked;
                            match = true;
                            break;
                        }
                    }
                    if (!match && categoryName.Length > 0) { //add it on the fly
                        Category c = Utilities.MainForm.Categories.AddCategory(categoryName);
                        ultraComboEditorCategories.Items.Add(c).CheckState = System.Windows.Forms.CheckState.Checked;
                    }
                }
            }
            // The handler is attached only after the items and their check states have been filled
            // in above.
            ultraComboEditorCategories.ValueChanged += new EventHandler(ultraComboEditorCategories_ValueChanged);
            //--------------------

            //--------------------
            //Setup Mobile Carrier List
            while (ultraComboEditorMobileCarrier.Items.Count > 1) {
                ultraComboEditorMobileCarrier.Items.RemoveAt(1);
            }
            foreach (MobileCarrier carrier in m_mobileCarriers.Carriers) {
                if (carrier != null) {
                    ultraComboEditorMobileCarrier.Items.Add(carrier, carrier.CarrierName);
                }
            }
            //--------------------

            //--------------------
            // Email addresses
            controlContactRepeatingDataEmail.Clear();
            // When the list is empty, the single legacy EmailAddress is used, filed under the
            // "Other" type.
            if (m_contact.EmailAddresses.Count > 0) {
                foreach (EmailAddressData email in m_contact.EmailAddresses) {
                    controlContactRepeatingDataEmail.AddValue(email.Type, email.EmailAddress);
                }
            } else if (m_contact.EmailAddress.Length > 0) {//deal with empties
                controlContactRepeatingDataEmail.AddValue("Other", m_contact.EmailAddress);
            }
            controlContactRepeatingDataEmail.PerformAutoResizeColumns();
            //--------------------

            //--------------------
            // Addresses
            controlContactRepeatingDataAddress.Clear();
            if (m_contact.MailingAddresses.Count > 0) {
                // Each row gets a new AddressData constructed from the stored address, not the
                // stored object itself.
                foreach (Pribedex.Applications.Selmezo.Data.AddressData address in m_contact.MailingAddresses) {
                    controlContactRepeatingDataAddress.AddValue(address.Type, new AddressData(address));
                }
            } else { //deal with contacts that used the previous two address fields
                // Legacy home and business addresses are added as "Home" and "Work" rows, but only
                // when they are non-null and their text form is not empty.
                if (m_contact.HomeAddress != null) {
                    AddressData address = new AddressData(m_contact.HomeAddress);
                    if (address.ToString().Length > 0) { controlContactRepeatingDataAddress.AddValue("Home", address); }
                }
                if (m_contact.BusinessAddress != null) {
                    AddressData address = new AddressData(m_contact.BusinessAddress);
                    if (address.ToString().Length > 0) { controlContactRepeatingDataAddress.AddValue("Work", address); }
                }
            }
            controlContactRepeatingDataAddress.PerformAutoResizeColumns();
            //--------------------

            //--------------------
            // Phone numbers
            controlContactRepeatingDataPhone.Clear();
            if (m_contact.PhoneNumbers.Count > 0) {
                foreach (PhoneNumberData phone in m_contact.PhoneNumbers) {
                    controlContactRepeatingDataPhone.AddValue(phone.Type, phone.PhoneNumber);
                }
            } else { //deal with empties
                // Legacy fields are tried in a fixed order: Mobile, Home, Work, Work Fax, Pager.
                // Null or empty values add no row.
                if (!string.IsNullOrEmpty(m_contact.MobilePhoneNumber)) { controlContactRepeatingDataPhone.AddValue("Mobile"   , m_contact.MobilePhoneNumber); }
                if (!string.IsNullOrEmpty(m_contact.HomePhone        )) { controlContactRepeatingDataPhone.AddValue("Home"     , m_contact.HomePhone); }
                if (!string.IsNullOrEmpty(m_contact.BusinessPhone    )) { controlContactRepeatingDataPhone.AddValue("Work"     , m_contact.BusinessPhone); }
                if (!string.IsNullOrEmpty(m_contact.BusinessFax      )) { controlContactRepeatingDataPhone.AddValue("Work Fax" , m_contact.BusinessFax); }
                if (!string.IsNullOrEmpty(m_contact.Pager            )) { controlContactRepeatingDataPhone.AddValue("Pager"    , m_contact.Pager); }
            }
            controlContactRepeatingDataPhone.PerformAutoResizeColumns();
            //--------------------

            //--------------------
            //setup text fields
            { //Business Area
                ultraTextEditorCompany.Text = m_contact.Company;
                ultraTextEditorDepartment.Text = m_contact.Department;
                ultraTextEditorJobTitle.Text = m_contact.JobTitle;
            }
            { //Name
                ultraComboEditorTitle     .Text   = m_contact.Title;
                ultraTextEditorFirst      .Text   = m_contact.FirstName;
                ultraTextEditorMiddle     .Text   = m_contact.MiddleName;
                ultraTextEditorLast       .Text   = m_contact.LastName;
                ultraComboEditorSuffix    .Text   = m_contact.Suffix;
                ultraTextEditorNickname   .Text   = m_contact.Nickname;
                ultraTextEditorSpouse     .Text   = m_contact.SpouseName;

                // A stored FullName is shown as it is. Otherwise the name is composed from title,
                // first, middle and last, each followed by a space, and then trimmed. For example,
                // "Dr", "John", "" and "Smith" give "Dr John Smith".
                if (m_contact.FullName.Length > 0) {
                    ultraTextEditorFullName.Text = m_contact.FullName;
                } else {
                    // The flag stays false while the name editors are written here and is set back
                    // to true at the end of this branch. The stored-FullName branch does not
                    // change it.
                    m_processEvents = false;
                    String myFullName = "";
                    if (ultraComboEditorTitle.Text.Length > 0) { myFullName += ultraComboEditorTitle.Text + " ";}
                    if (ultraTextEditorFirst.Text.Length > 0) { myFullName += ultraTextEditorFirst.Text + " "; }
                    if (ultraTextEditorMiddle.Text.Length > 0) { myFullName += ultraTextEditorMiddle.Text + " "; }
                    if (ultraTextEditorLast.Text.Length > 0) { myFullName += ultraTextEditorLast.Text + " "; }
                    if (ultraComboEditorSuffix.Text.Length > 0) { myFullName += ", " + ultraComboEditorSuffix.Text; }
                    myFullName = myFullName.Trim();
                    // If the name fields give nothing, FileAs is split into parts with
                    // ParseFullName. Those parts are written back into the name editors and the
                    // full name is composed again from them.
                    if (myFullName.Length == 0 && m_contact.FileAs.Length > 0) {
                        String title = "", firstName = "", middleInitial = "", lastName = "", suffix = "";
                        ContactList.ParseFullName(m_contact.FileAs, out title, out firstName, out middleInitial, out lastName, out suffix);
                        ultraComboEditorTitle.Text = title;
                        ultraTextEditorFirst.Text = firstName;
                        ultraTextEditorMiddle.Text = middleInitial;
                        ultraTextEditorLast.Text = lastName;
                        ultraComboEditorSuffix.Text = suffix;

                        if (ultraComboEditorTitle.Text.Length > 0) { myFullName += ultraComboEditorTitle.Text + " "; }
                        if (ultraTextEditorFirst.Text.Length > 0) { myFullName += ultraTextEditorFirst.Text + " "; }
                        if (ultraTextEditorMiddle.Text.Length > 0) { myFullName += ultraTextEditorMiddle.Text + " "; }
                        if (ultraTextEditorLast.Text.Length > 0) { myFullName += ultraTextEditorLast.Text + " "; }
                        if (ultraComboEditorSuffix.Text.Length > 0) { myFullName += ", " + ultraComboEditorSuffix.Text; }

                    }
                    ultraTextEditorFullName.Text = myFullName;
                    m_processEvents                  = true;
                }
                // Runs in both branches, after the name editors and the full-name box hold their
                // final text.
                UpdateFileAs();
            }
            //--------------------

            //--------------------
            // URLs
            controlContactRepeatingDataURLs.Clear();
            // The legacy Website value becomes a "Home Page" row only when the Urls list is empty.
            if (m_contact.Urls.Count > 0) {
                foreach (UrlData url in m_contact.Urls) {
                    controlContactRepeatingDataURLs.AddValue(url.Type, url.URL);
                }
            } else if (!string.IsNullOrEmpty(m_contact.Website)) { //deal with empties
                controlContactRepeatingDataURLs.AddValue("Home Page", m_contact.Website);
            }
            controlContactRepeatingDataURLs.PerformAutoResizeColumns();
            //--------------------

            //--------------------
            //setup SMS fields
            {
                // The carrier, send-to address and username are filled from the contact before
                // UpdateMobileSendTo runs, and the SMS group is hidden first.
                ultraComboEditorMobileCarrier.Text  = m_contact.MobileCarrier;
                ultraTextEditorMobileSendTo   .Text = m_contact.MobileSendToAddress;
                ultraTextEditorMobileUsername .Text = m_contact.MobileUsername;

                ultraGroupBoxSMS.Visible = false;

                UpdateMobileSendTo();
            }
            //--------------------
        }
    }
}
