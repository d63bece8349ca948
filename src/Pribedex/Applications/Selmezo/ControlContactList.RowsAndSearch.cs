/*
 * Keeps a grid of contacts in step with the shared contact list and runs text searches over it.
 * Each data-source row stores its ContactData in the KEY_OBJECT cell, next to display strings
 * built by UpdateContactRow, and later lookups read the contact back from that cell. A search goes
 * from SearchContacts to RefreshContactsSearchResults, which empties the rows, clears column
 * filters, adds the matches and selects a results tab named by the lowercased query. Handlers for
 * added, modified and removed contacts patch single rows, and when processing is off they set
 * m_dataChangedWhileProcessingDisabled instead. Recent queries live in ProgramSettings and fill
 * the search combo, newest first.
 */
#region using
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Net.Mime;
using System.Text;
using System.Web;
using System.Windows.Forms;
using DDay.iCal;
using Google.Apis.Calendar.v3;
using Google.Apis.Util;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinTree;
using Infragistics.Win.UltraWinDataSource;
using MySql.Data.MySqlClient;
using Pribedex.Applications.Selmezo.Data;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win;
using System.Reflection;
using Infragistics.Win.UltraWinTabControl;
// using static Pribedex.Applications.Selmezo.Data.DataObject;
#endregion
namespace Pribedex.Applications.Selmezo
{
    public partial class ControlContactList : LocalizableControl
    {
		#region Private Members
		private bool m_processEvents = true;
        private string m_layoutFileName = "";
        private bool m_openOnDoubleClick = true;
        /// <summary>
        /// UIDs of contacts kept out of the grid; search, the add and modify handlers and
        /// UpdateContactRow all check it before a row is filled, but the remove handler does not.
        /// </summary>
        private List<string> m_excludeContactIds = new List<string>();
        /// <summary>
        /// Filled only by RefreshContactRowCache, which rebuilds it from the grid's current contact
        /// rows; it goes stale once rows are regrouped, added or removed.
        /// </summary>
        private Dictionary<ContactData, UltraGridRow> m_contactGridRowCache = new Dictionary<ContactData, UltraGridRow>();
        private Dictionary<ContactData, UltraDataRow> m_contactDataRowCache = new Dictionary<ContactData, UltraDataRow>();
		#endregion
		#region constructor
		public ControlContactList() : base()
        {
            // InitializeComponent must run first so the grid, tab strip and toolbar tools exist
            // before their properties are set here and in InitializeStrings.
            InitializeComponent();
            ultraGridContacts.DisplayLayout.Override.ActiveCellAppearance.BorderColor = SystemColors.Highlight;
            ultraTabStripControlSearchResults.Style = UltraTabControlStyle.OneNote;
            // When the main form or its contact list is not available yet, m_contacts stays unset
            // and no handlers are attached, so this instance does not follow later changes to the
            // contact list.
            if (Utilities.MainForm != null && Utilities.MainForm.Contacts != null)
            {
                m_contacts = Utilities.MainForm.Contacts;
                m_contacts.ContactAdded += new ContactList.ContactAddedEventHandler(contacts_ContactAdded);
                m_contacts.ContactModified += new ContactList.ContactModifiedEventHandler(contacts_ContactModified);
                m_contacts.ContactRemoved += new ContactList.ContactRemovedEventHandler(contacts_ContactRemoved);
            }

            InitializeStrings();
        }
		#endregion
		#region InitializeStrings
		protected override void InitializeStrings()
        {
            // Until the string resources are loaded, every caption keeps its designer text; the
            // tool keys below must match the keys used in the toolbar manager's definition.
            if (SR.IsInitialized)
            {
                ultraToolbarsManager.Tools["Column Chooser"].SharedProps.Caption = SR.GetString("COLUMN_CHOOSER");
                ultraToolbarsManager.Tools["Show Group By Box"].SharedProps.Caption = SR.GetString("SHOW_GROUP_BY_BOX");
                ultraToolbarsManager.Tools["Save Current Filter"].SharedProps.Caption = SR.GetString("SAVE_CURRENT_FILTER");
                ultraToolbarsManager.Tools["Load Filter"].SharedProps.Caption = SR.GetString("LOAD_FILTER");
                ultraToolbarsManager.Tools["Filter"].SharedProps.Caption = SR.GetString("FILTER");
                ultraToolbarsManager.Tools["Reset Filter"].SharedProps.Caption = SR.GetString("RESET_FILTER");
                ultraToolbarsManager.Tools["Export to Excel"].SharedProps.Caption = SR.GetString("EXPORT_TO_EXCEL");
                ultraToolbarsManager.Tools["New Contact"].SharedProps.Caption = SR.GetString("NEW_CONTACT");
                ultraToolbarsManager.Tools["Delete"].SharedProps.Caption = SR.GetString("DELETE");
                ultraToolbarsManager.Tools["New Meeting Request to Contact"].SharedProps.Caption = SR.GetString("NEW_MEETING_REQUEST_TO_CONTACT");
                ultraToolbarsManager.Tools["New Email to Contact"].SharedProps.Caption = SR.GetString("NEW_EMAIL_TO_CONTACT");
                ultraToolbarsManager.Tools["New Text Message to Contact"].SharedProps.Caption = SR.GetString("NEW_TEXT_MESSAGE_TO_CONTACT");
                ultraToolbarsManager.Tools["Open Contact"].SharedProps.Caption = SR.GetString("OPEN_CONTACT");
                ultraToolbarsManager.Tools["Quick Print"].SharedProps.Caption = SR.GetString("QUICK_PRINT");
                ultraToolbarsManager.Tools["New Event for Contact"].SharedProps.Caption = SR.GetString("NEW_EVENT_FOR_CONTACT");
                ultraToolbarsManager.Tools["New Task for Contact"].SharedProps.Caption = SR.GetString("NEW_TASK_FOR_CONTACT");
                ultraToolbarsManager.Tools["New Note for Contact"].SharedProps.Caption = SR.GetString("NEW_NOTE_FOR_CONTACT");
                ultraToolbarsManager.Tools["Import Contacts"].SharedProps.Caption = SR.GetString("IMPORT_CONTACTS");
                ultraToolbarsManager.Tools["Export Contacts"].SharedProps.Caption = SR.GetString("EXPORT_CONTACTS");
                ultraCheckEditorBeginsWith.Text = SR.GetString("SHOW_ONLY_CONTACTS_BEGINNING_WITH");
                ultraComboEditorTextSearchContacts.NullText = SR.GetString("SEARCH");
            }
        }
		#endregion
		#region UpdateContactRow
        // Never refresh contact list from here
		private void UpdateContactRow(ContactData contact, UltraDataRow row, bool refreshGrouping)
        {
            try
            {
                // An excluded contact leaves the row exactly as it was passed in, including a
                // blank row that was just added.
                if (m_excludeContactIds.Contains(contact.UID) == false)
                {
                    row.SetCellValue(KEY_OBJECT, contact);
                    row.SetCellValue(KEY_FILE_AS, contact.FileAs);
                    row.SetCellValue(KEY_TITLE, contact.Title);
                    row.SetCellValue(KEY_FIRST_NAME, contact.FirstName);
                    row.SetCellValue(KEY_MIDDLE_INITIAL_NAME, contact.MiddleName);
                    row.SetCellValue(KEY_LAST_NAME, contact.LastName);
                    row.SetCellValue(KEY_SUFFIX, contact.Suffix);
                    row.SetCellValue(KEY_COMPANY, contact.Company);
                    row.SetCellValue(KEY_DEPARTMENT, contact.Department);
                    row.SetCellValue(KEY_GROUP, contact.Group);
                    // Categories, notes, phones and addresses are turned into flat strings here,
                    // so the grid sorts and filters on these strings rather than on the structured
                    // data.
                    row.SetCellValue(KEY_CATEGORY, Utilities.CategoriesToString(contact.Categories));
                    row.SetCellValue(KEY_JOB_TITLE, contact.JobTitle);
                    row.SetCellValue(KEY_MOBILE_SEND_TO, contact.MobileSendToAddress);
                    row.SetCellValue(KEY_NOTES, Utilities.HtmlToPlainText(contact.Notes));
                    row.SetCellValue(KEY_MOBILE_PHONE, contact.GetPhoneNumber(PhoneType.Mobile));
                    row.SetCellValue(KEY_HOME_PHONE, contact.GetPhoneNumber(PhoneType.Home));
                    row.SetCellValue(KEY_WORK_PHONE, contact.GetPhoneNumber(PhoneType.Work));
                    row.SetCellValue(KEY_MAIN_PHONE, contact.GetPhoneNumber(PhoneType.Main));
                    row.SetCellValue(KEY_WORK_FAX, contact.GetPhoneNumber(PhoneType.WorkFax));
                    row.SetCellValue(KEY_HOME_FAX, contact.GetPhoneNumber(PhoneType.HomeFax));
                    row.SetCellValue(KEY_GOOGLE_VOICE, contact.GetPhoneNumber(PhoneType.GoogleVoice));
                    row.SetCellValue(KEY_PAGER, contact.GetPhoneNumber(PhoneType.Pager));
                    row.SetCellValue(KEY_OTHER_PHONE, contact.GetPhoneNumber(PhoneType.Other));
                    AddressData homeAddress = contact.GetMailingAddress(AddressType.Home);
                    AddressData workAddress = contact.GetMailingAddress(AddressType.Work);
                    AddressData otherAddress = contact.GetMailingAddress(AddressType.Other);
                    row.SetCellValue(KEY_HOME_ADDRESS, m_contacts.AddressToString(homeAddress, true, false));
                    row.SetCellValue(KEY_WORK_ADDRESS, m_contacts.AddressToString(workAddress, true, false));
                    row.SetCellValue(KEY_OTHER_ADDRESS, m_contacts.AddressToString(otherAddress, true, false));
                    String homeEmail = contact.GetEmailAddress(EmailType.Home);
                    String workEmail = contact.GetEmailAddress(EmailType.Work);
                    String otherEmail = contact.GetEmailAddress(EmailType.Other);
                    // Email and URL cells hold HTML anchor markup, not plain text. An empty string
                    // leaves the cell blank instead of showing an empty link. The trailing &nbsp;
                    // is part of the stored value.
                    if (homeEmail.Length > 0)
                    {
                        row.SetCellValue(KEY_HOME_EMAIL, "<a href=\"mailto:" + homeEmail + "\">" + homeEmail + "</a>" + "&nbsp;");
                    }
                    else
                    {
                        row.SetCellValue(KEY_HOME_EMAIL, "");
                    }
                    if (workEmail.Length > 0)
                    {
                        row.SetCellValue(KEY_WORK_EMAIL, "<a href=\"mailto:" + workEmail + "\">" + workEmail + "</a>" + "&nbsp;");
                    }
                    else
                    {
                        row.SetCellValue(KEY_WORK_EMAIL, "");
                    }
                    if (otherEmail.Length > 0)
                    {
                        row.SetCellValue(KEY_OTHER_EMAIL, "<a href=\"mailto:" + otherEmail + "\">" + otherEmail + "</a>" + "&nbsp;");
                    }
                    else
                    {
                        row.SetCellValue(KEY_OTHER_EMAIL, "");
                    }
                    // URL cells use the same anchor markup as the email cells, but the raw URL
                    // goes into href with no scheme added.
                    string profileUrl = contact.GetUrl(UrlType.Profile);
                    String blogUrl = contact.GetUrl(UrlType.Blog);
                    string homePage = contact.GetUrl(UrlType.HomePage);
                    String workUrl = contact.GetUrl(UrlType.Work);
                    String otherUrl = contact.GetUrl(UrlType.Other);
                    if (profileUrl.Length > 0)
                    {
                        row.SetCellValue(KEY_PROFILE_URL, "<a href=\"" + profileUrl + "\">" + profileUrl + "</a>" + "&nbsp;");
                    }
                    else
                    {
                        row.SetCellValue(KEY_PROFILE_URL, "");
                    }
                    if (blogUrl.Length > 0)
                    {
                        row.SetCellValue(KEY_BLOG_URL, "<a href=\"" + blogUrl + "\">" + blogUrl + "</a>" + "&nbsp;");
                    }
                    else
                    {
                        row.SetCellValue(KEY_BLOG_URL, "");
                    }
                    if (homePage.Length > 0)
                    {
                        row.SetCellValue(KEY_HOME_PAGE, "<a href=\"" + homePage + "\">" + homePage + "</a>" + "&nbsp;");
                    }
                    else
                    {
                        row.SetCellValue(KEY_HOME_PAGE, "");
                    }
                    if (workUrl.Length > 0)
                    {
                        row.SetCellValue(KEY_WORK_URL, "<a href=\"" + workUrl + "\">" + workUrl + "</a>" + "&nbsp;");
                    }
                    else
                    {
                        row.SetCellValue(KEY_WORK_URL, "");
                    }
                    if (otherUrl.Length > 0)
                    {
                        row.SetCellValue(KEY_OTHER_URL, "<a href=\"" + otherUrl + "\">" + otherUrl + "</a>" + "&nbsp;");
                    }
                    else
                    {
                        row.SetCellValue(KEY_OTHER_URL, "");
                    }

                    DateTime birthday = contact.GetDate(DateType.Birthday);
                    DateTime anniversary = contact.GetDate(DateType.Anniversary);
                    // DateTime.MinValue marks a date the contact does not have; storing null
                    // leaves the cell empty rather than showing year 1.
                    if (birthday != DateTime.MinValue)
                    {
                        row.SetCellValue(KEY_BIRTHDAY, birthday);
                    }
                    else
                    {
                        row.SetCellValue(KEY_BIRTHDAY, null);
                    }
                    if (anniversary != DateTime.MinValue)
                    {
                        row.SetCellValue(KEY_ANNIVERSARY, anniversary);
                    }
                    else
                    {
                        row.SetCellValue(KEY_ANNIVERSARY, null);
                    }
                    row.SetCellValue(KEY_NICKNAME, contact.Nickname);
                    row.SetCellValue(KEY_SPOUSE, contact.SpouseName);

                    // Callers that load many rows pass false and skip this; when a single row
                    // changes, the matching grid row is re-sorted so it moves to the right group
                    // and position. If no grid row is found yet, nothing happens.
                    if (refreshGrouping == true)
                    {
                        Infragistics.Win.UltraWinGrid.UltraGridRow gridRow = GetContactRow(contact);
                        if (gridRow != null)
                        {
                            gridRow.RefreshSortPosition();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The error is logged and then rethrown, so callers such as the search still see
                // the failure.
                ErrorHandler.StackError(ex);
                throw;
            }
        }
        
        
		#endregion
		#region RefreshGrouping
        private void RefreshGrouping()
        {
            try
            {
                // Only matters in OutlookGroupBy view; in any other view style nothing is done.
                if (ultraGridContacts.DisplayLayout.ViewStyleBand == ViewStyleBand.OutlookGroupBy)
                {
                    List<UltraGridRow> expandedRows = new List<UltraGridRow>();
                    // Expanded group headers are collected before the view is rebuilt, because
                    // changing ViewStyleBand recreates the group rows and drops their expansion
                    // state.
                    GetExpandedHeaderRows(ultraGridContacts.Rows, ref expandedRows);
                    ultraGridContacts.DisplayLayout.ViewStyleBand = ViewStyleBand.Horizontal;
                    ultraGridContacts.DisplayLayout.ViewStyleBand = ViewStyleBand.OutlookGroupBy;
                    // Group rows are matched by the column they group on, not by their value. If
                    // any header on column Company was expanded, every top-level Company group is
                    // expanded again, and ExpandAll also opens its children.
                    foreach (UltraGridRow row in expandedRows)
                    {
                        foreach (UltraGridRow row2 in ultraGridContacts.Rows)
                        {
                            if (row is UltraGridGroupByRow && row2 is UltraGridGroupByRow)
                            {
                                UltraGridGroupByRow groupByRow = row as UltraGridGroupByRow;
                                UltraGridGroupByRow groupByRow2 = row2 as UltraGridGroupByRow;
                                if (groupByRow.Column.Key == groupByRow2.Column.Key)
                                {
                                    row2.ExpandAll();
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorHandler.StackError(ex);
                throw ex;
            }
        }
		#endregion
		#region RefreshContactRowCache
        private void RefreshContactRowCache()
        {
            try
            {
                // The cache is cleared first and then rebuilt from the current grid rows.
                m_contactGridRowCache.Clear();

                List<UltraGridRow> rows = new List<UltraGridRow>();
                GetContactRows(ultraGridContacts.Rows, ref rows);
                foreach (UltraGridRow row in rows)
                {
                    ContactData contact = row.GetCellValue(KEY_OBJECT) as ContactData;
                    if (contact != null)
                    {
                        // Dictionary.Add throws if the same contact key turns up in two grid rows,
                        // and the handler below then logs and rethrows.
                        m_contactGridRowCache.Add(contact, row);
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorHandler.StackError(ex);
                throw ex;
            }
        }
		#endregion
		#region CopySettings
        // this copy does not refresh grid or set AllowCopySettings to false, useful when
        // loading multiple instances at once and only need to refresh grid after loading
        public void CopySettings(ControlContactList copyFrom)
        {
            try
            {
                // The layout is written to a memory stream and read back into this grid, so column
                // order, sizes, grouping and filters are copied and the two grids share no layout
                // objects.
                using (MemoryStream s = new MemoryStream())
                {
                    copyFrom.ultraGridContacts.DisplayLayout.Save(s);
                    // Save leaves the stream at its end; without rewinding, Load would start
                    // reading after the last byte.
                    s.Seek(0, SeekOrigin.Begin);
                    ultraGridContacts.DisplayLayout.Load(s);
                    s.Close();
                }
            }
            catch (Exception ex)
            {
                ErrorHandler.StackError(ex);
                throw;
            }
        }
		#endregion
		#region SearchContacts
        public void SearchContacts(string searchText, string searchField)
        {
            try
            {
                // The text goes into the combo first, and the search then reads it back from the
                // editor, so the search box shows the same query that was run.
                ultraComboEditorTextSearchContacts.Text = searchText;
                RefreshContactsSearchResults(ultraComboEditorTextSearchContacts.Text);
            }
            catch (Exception ex)
            {
                ErrorHandler.StackError(ex);
                throw;
            }
        }
		#endregion
		#region UpdateSearchItems
        public void UpdateSearchItems(string searchText)
        {
            try
            {
                // An empty query is not recorded, but the combo list is still rebuilt from the
                // stored history below.
                if (searchText.Length > 0)
                {
                    if (ProgramSettings.RecentSearchStrings == null)
                    {
                        ProgramSettings.RecentSearchStrings = new System.Collections.Specialized.StringCollection();
                    }
                    // Duplicates are skipped and a repeat query keeps its old position. A trimmed
                    // entry is removed only when more than 50 are stored, so the list stays at
                    // most 51 long: at 51 entries the oldest goes (50) and the new one makes 51
                    // again.
                    if (ProgramSettings.RecentSearchStrings.Contains(searchText) == false)
                    {
                        if (ProgramSettings.RecentSearchStrings.Count > 50)
                        {
                            ProgramSettings.RecentSearchStrings.RemoveAt(0);
                        }
                        ProgramSettings.RecentSearchStrings.Add(searchText);
                    }
                }
                this.ultraComboEditorTextSearchContacts.Items.Clear();
                System.Collections.Specialized.StringCollection searchItems;
                searchItems = ProgramSettings.RecentSearchStrings;
                if (searchItems != null && searchItems.Count > 0)
                {
                    // The loop runs backwards so the most recent query, added last, appears first
                    // in the drop-down.
                    for (int i = searchItems.Count - 1; i >= 0; i--)
                    {
                        string searchString = searchItems[i];
                        this.ultraComboEditorTextSearchContacts.Items.Add(searchString);
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorHandler.StackError(ex);
                throw;
            }
        }
		#endregion
		#region RefreshContactsSearchResults
        public void RefreshContactsSearchResults(string searchString)
        {
            try
            {
                // An empty query changes nothing: the current rows, tabs and filters stay. A null
                // query throws here, and the error is logged and rethrown.
                if (searchString.Length > 0)
                {
                    // Marks the search as running in the shared processing list; it is removed
                    // again on success and in the catch block.
                    AddCurrentProcessing(MethodBase.GetCurrentMethod());
                    ClearContactRows();
                    // The lowercased query is kept in m_searchString, but the contact list's Find
                    // gets the text with its original case.
                    m_searchString = searchString.ToLower();
                    List<ContactData> contacts = m_mainForm.Contacts.Find(searchString);
                    // Filters are cleared so none of the new results are hidden by a filter set
                    // for an earlier search.
                    ResetFilter();
                    foreach (ContactData contact in contacts)
                    {
                        if (m_excludeContactIds.Contains(contact.UID) == false && contact.Deleted == false)
                        {
                            UltraDataRow dataRow = ultraDataSourceContacts.Rows.Add();
                            // Grouping is not refreshed here because rows are being loaded in
                            // bulk; ExpandAll at the end opens every group once all rows are in.
                            UpdateContactRow(contact, dataRow, false);
                        }
                    }
                    if (ultraDataSourceContacts.Rows.Count > 0)
                    {
                        // Columns are auto-sized only when there are results, fitting the visible
                        // rows of the first band.
                        ultraGridContacts.DisplayLayout.Bands[0].PerformAutoResizeColumns(true, PerformAutoSizeType.VisibleRows, true);
                    }
                    bool found = false;
                    foreach (UltraTab tab in ultraTabStripControlSearchResults.Tabs)
                    {
                        // Tabs are keyed by the lowercased query, so "Smith" and "smith" reuse one
                        // tab, which keeps the caption from the first search. A matching tab that
                        // was hidden is shown again.
                        if (tab.Key == searchString.ToLower())
                        {
                            found = true;
                            tab.Visible = true;
                            ultraTabStripControlSearchResults.SelectedTab = tab;
                            break;
                        }
                    }
                    if (!found)
                    {
                        UltraTab newTab = ultraTabStripControlSearchResults.Tabs.Add(searchString.ToLower(), searchString);
                        newTab.Tag = null;
                        ultraTabStripControlSearchResults.SelectedTab = newTab;
                    }
                    if (ultraTabStripControlSearchResults.Tabs.Count > 0)
                    {
                        ultraComboEditorTextSearchContacts.ButtonsRight[0].Appearance.Image = Properties.Resources.delete_16;
                    }
                    ultraGridContacts.Rows.ExpandAll(true);
                    RemoveCurrentProcessing(MethodBase.GetCurrentMethod());
                }
            }
            catch (Exception ex)
            {
                RemoveCurrentProcessing(MethodBase.GetCurrentMethod());
                ErrorHandler.StackError(ex);
                throw;
            }
        }
		#endregion
		#region ResetFilter
        private void ResetFilter()
        {
            try
            {
                // Clears every column filter on the first band, reapplies filtering so hidden rows
                // come back, and turns row filtering back on for the user.
                ultraGridContacts.DisplayLayout.Bands[0].ColumnFilters.ClearAllFilters();
                ultraGridContacts.DisplayLayout.RefreshFilters();
                ultraGridContacts.DisplayLayout.Override.AllowRowFiltering = DefaultableBoolean.True;
            }
            catch (Exception ex)
            {
                ErrorHandler.StackError(ex);
                throw;
            }
        }
		#endregion
		#region ResetSearchHistory
        public void ResetSearchHistory()
        {
            try
            {
                // Only the combo's drop-down is cleared; ProgramSettings.RecentSearchStrings is
                // kept, so the next UpdateSearchItems call refills the list.
                this.ultraComboEditorTextSearchContacts.Items.Clear();
            }
            catch (Exception ex)
            {
                ErrorHandler.StackError(ex);
                throw ex;
            }
        }
		#endregion
		#region AddCurrentProcessing
        /// <summary>
        /// The processing list is static, so entries from every instance of this control go into
        /// one shared list.
        /// </summary>
        private static void AddCurrentProcessing(MethodBase method)
        {
            try
            {
                ProcessingInProgressInfo info;
                info = new ProcessingInProgressInfo();
                info.MethodInfo = method;
                m_processingInProgress.Add(info);
            }
            catch (Exception ex)
            {
                ErrorHandler.StackError(ex);
                throw;
            }
        }
		#endregion
		#region RemoveCurrentProcessing
        private static void RemoveCurrentProcessing(MethodBase method)
        {
            try
            {
                // Removes only the first entry for the given method, so two calls to
                // AddCurrentProcessing for one method need two removals; stopping right after
                // Remove also ends the walk at the point where the list was changed.
                foreach (ProcessingInProgressInfo info in m_processingInProgress)
                {
                    if (info.MethodInfo == method)
                    {
                        m_processingInProgress.Remove(info);
                        break;
                    }
                }
            }
            catch
            {
                // If removal fails, the whole shared list is emptied, which also drops entries
                // made by other calls and instances.
                m_processingInProgress.Clear();
            }
        }
		#endregion
		#region SelectAll
        public void SelectAll()
        {
            try
            {
                List<UltraGridRow> rows = new List<UltraGridRow>();
                // Grid events are turned off while the selection is built so that adding many rows
                // does not raise a grid event for each one; the finally block turns them back on
                // even after an error.
                ultraGridContacts.EventManager.AllEventsEnabled = false;
                GetContactRows(ultraGridContacts.Rows, ref rows);
                List<UltraGridRow> selectedRows = new List<UltraGridRow>();
                foreach (UltraGridRow row in rows)
                {
                    // Rows hidden by the current filter stay unselected, so Select All covers only
                    // what the user can see.
                    if (row.IsFilteredOut == false)
                    {
                        selectedRows.Add(row);
                    }
                }
                ultraGridContacts.Selected.Rows.Clear();
                ultraGridContacts.Selected.Rows.AddRange(selectedRows.ToArray());
                if (ContactSelectionChanged != null)
                {
                    // ContactSelectionChanged is raised once, with null event arguments, after the
                    // whole selection is in place.
                    ContactSelectionChanged.Invoke(this, null);
                }
            }
            catch (Exception ex)
            {
                ErrorHandler.StackError(ex);
                throw;
            }
            finally
            {
                ultraGridContacts.EventManager.AllEventsEnabled = true;
            }
        }
		#endregion
		#region contacts_ContactRemoved
        private void contacts_ContactRemoved(object sender, ContactRemovedEventArgs e)
        {
            try
            {
                // When processing is off, the row stays in place and only the flag is set; nothing
                // here removes it later.
                if (this.ProcessEvents == true)
                {
                    // The scan runs from the end and matches by UID, not by object, so a copy of
                    // the removed contact still finds its row. Only the first match is removed.
                    for (int i = this.ultraDataSourceContacts.Rows.Count - 1; i >= 0; i--)
                    {
                        object contact = this.ultraDataSourceContacts.Rows[i].GetCellValue(KEY_OBJECT);
                        if (contact != null && (contact as ContactData).UID == e.Contact.UID)
                        {
                            // The object cell is cleared before the row goes, so the removed row
                            // no longer refers to the contact object.
                            this.ultraDataSourceContacts.Rows[i].SetCellValue(KEY_OBJECT, null);
                            this.ultraDataSourceContacts.Rows.RemoveAt(i);                
                            break;
                        }
                    }
                }
                else
                {
                    m_dataChangedWhileProcessingDisabled = true;
                }
            }
            catch (Exception ex)
            {
                ErrorHandler.StackError(ex);
                throw;
            }
        }
		#endregion
		#region contacts_ContactModified
        private delegate void contacts_ContactModifiedDelegate(object sender, ContactModifiedEventArgs e);
        private void contacts_ContactModified(object sender, ContactModifiedEventArgs e)
        {
            // Change events may come from another thread; BeginInvoke queues this same handler on
            // the main form's UI thread and returns at once, and the queued call then passes this
            // check and runs the body.
            if (Utilities.MainForm.InvokeRequired)
            {
                Utilities.MainForm.BeginInvoke(new contacts_ContactModifiedDelegate(contacts_ContactModified), sender, e);
                return;
            }
            try
            {
                // Deleted or excluded contacts are ignored here and are not taken out of the grid.
                // The flag below is set only for contacts that pass these checks.
                if (e.Contact != null && m_excludeContactIds.Contains(e.Contact.UID) == false && e.Contact.Deleted == false)
                {
                    if (this.ProcessEvents == true)
                    {
                        foreach (UltraDataRow row in this.ultraDataSourceContacts.Rows)
                        {
                            ContactData contact = row.GetCellValue(KEY_OBJECT) as ContactData;
                            if (contact != null && contact.UID == e.Contact.UID)
                            {
                                // The row is refilled and re-sorted, and RefreshFilters then tests
                                // the new values against active filters, so an edited contact can
                                // appear or vanish under a filter.
                                UpdateContactRow(e.Contact, row, true);
                                this.ultraGridContacts.DisplayLayout.RefreshFilters();
                                break;
                            }
                        }
                    }
                    else
                    {
                        m_dataChangedWhileProcessingDisabled = true;
                    }
                }
            }
            catch (Exception)
            {
            }
        }
		#endregion
		#region contacts_ContactAdded
        private delegate void contacts_ContactAddedDelegate(object sender, ContactAddedEventArgs e);
        
        private void contacts_ContactAdded(object sender, ContactAddedEventArgs e)
        {
            // Same UI-thread handoff as the modify handler: the queued call runs the body on the
            // main form's thread.
            if (Utilities.MainForm.InvokeRequired)
            {
                Utilities.MainForm.BeginInvoke(new contacts_ContactAddedDelegate(contacts_ContactAdded), sender, e);
                return;
            }
            try
            {
                // While a batch runs, while the database is syncing, or while processing is off,
                // nothing is added and only the flag is set.
                if (m_contacts.BatchInProgress == false && this.ProcessEvents == true && Database.Instance.IsSyncing == false)
                {
                    if (e.Contact != null && m_excludeContactIds.Contains(e.Contact.UID) == false)
                    {
                        bool found = false;
                        foreach (UltraDataRow row in this.ultraDataSourceContacts.Rows)
                        {
                            // Unlike the remove and modify handlers, this compares the cell's
                            // object reference with the new contact, not its UID, so an equal copy
                            // in another object gets a new row of its own.
                            if (row.GetCellValue(KEY_OBJECT) != null && row.GetCellValue(KEY_OBJECT) != System.DBNull.Value && row.GetCellValue(KEY_OBJECT) == e.Contact)
                            {
                                found = true;
                                UpdateContactRow(e.Contact, row, true);
                                break;
                            }
                        }
                        // A contact not yet in the data source gets a new row; unlike search, the
                        // new row is added whether or not it matches the current query.
                        if (found == false)
                        {
                            UltraDataRow row = this.ultraDataSourceContacts.Rows.Add();
                            UpdateContactRow(e.Contact, row, true);
                        }
                        List<UltraGridRow> rows = new List<UltraGridRow>();
                        GetContactRows(ultraGridContacts.Rows, ref rows);
                        // The loop does not stop at the first match, so if several grid rows hold
                        // this contact, the last one ends up active and selected and is scrolled
                        // into view.
                        foreach (UltraGridRow row in rows)
                        {
                            if (row.GetCellValue(KEY_OBJECT) != null && row.GetCellValue(KEY_OBJECT) != System.DBNull.Value && row.GetCellValue(KEY_OBJECT) == e.Contact)
                            {
                                ultraGridContacts.Selected.Rows.Clear();
                                row.Activate();
                                row.Selected = true;
                                ultraGridContacts.ActiveRowScrollRegion.ScrollRowIntoView(ultraGridContacts.ActiveRow);
                            }
                        }
                        // Filters are reapplied after selecting, so a row that fails an active
                        // filter can still be hidden even though it was just selected.
                        this.ultraGridContacts.DisplayLayout.RefreshFilters();
                    }
                }
                else
                {
                    m_dataChangedWhileProcessingDisabled = true;
                }
            }
            catch (Exception ex)
            {
                ErrorHandler.StackError(ex);
                throw;
            }
        }
		#endregion
	}
}
