/*
 * Keeps a contact grid in step with the contact collection and with the user-defined contact
 * custom fields, and runs the list's commands. The grid is bound to an unbound data source in
 * which each row's KEY_OBJECT cell holds its ContactData. UpdateList rebuilds the rows, reusing
 * existing ones through a contact-to-row cache, and then restores grouping, sort order, selection
 * and scroll position. UpdateCustomFields adds, removes and retypes the data and grid columns for
 * custom fields. Both re-post themselves to the UI thread when needed and do nothing unless local
 * processing is allowed. Toolbar and double-click handlers read contacts from the active or
 * selected rows and start email, text-message, printing, export and column-chooser actions.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Windows.Forms;
using System.Collections.Specialized;
using System.Drawing.Imaging;
using System.Threading.Tasks;

using Pribedex.Applications.Selmezo.Data;

using Infragistics.Win.UltraWinDataSource;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinGrid.ExcelExport;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win;
using Infragistics.Win.UltraWinToolbars;

using ColumnStyle = Infragistics.Win.UltraWinGrid.ColumnStyle;
using AutoCompleteMode = Infragistics.Win.AutoCompleteMode;
namespace Pribedex.Applications.Selmezo
{
    public partial class ControlContactList : LocalizableControl
    {        
        #region Public Functions

        /// <summary>
        /// Makes the grid activate a row again. If a row is active, ActiveRow is cleared first so
        /// that the same row goes through activation anew, and it is also selected. With no active
        /// row, the first top-level row is used. If that row has child rows, the first row of its
        /// first child band is chosen instead.
        /// </summary>
        public void RefreshActiveRow()
        {
            try
            {
                if (ultraGridContacts.ActiveRow != null)
                {
                    UltraGridRow row = ultraGridContacts.ActiveRow;
                    ultraGridContacts.ActiveRow = null;
                    row.Activate();
                    row.Selected = true;
                }
                else if (ultraGridContacts.Rows.Count > 0)
                {
                    // This branch is taken when the first top-level row is a parent, for example a
                    // group row, so that a child row becomes active rather than the parent.
                    if (ultraGridContacts.Rows[0].ChildBands != null && ultraGridContacts.Rows[0].ChildBands[0].Rows.Count > 0)
                    {
                        ultraGridContacts.Rows[0].ChildBands[0].Rows[0].Activate();
                        ultraGridContacts.Rows[0].ChildBands[0].Rows[0].Selected = true;
                    }
                    else
                    {
                        ultraGridContacts.Rows[0].Activate();
                        ultraGridContacts.Rows[0].Selected = true;
                    }
                }
            }
            catch (Exception ex)
            {
                // The error is recorded with ErrorHandler and then rethrown to the caller.
                ErrorHandler.StackError(ex);
                throw ex;
            }
        }


        /// <summary>
        /// Used only to re-post UpdateCustomFields through BeginInvoke when it is called off the UI
        /// thread.
        /// </summary>
        public delegate void UpdateCustomFieldsDelegate();
        public void UpdateCustomFields()
        {
            // The check is made on the main form, but the call is queued on this control.
            // BeginInvoke returns at once, so a background caller does not wait for the columns to
            // change.
            if (Utilities.MainForm.InvokeRequired)
            {
                this.BeginInvoke(new UpdateCustomFieldsDelegate(UpdateCustomFields));
                return;
            }
            
            // When local processing is off, the columns are left exactly as they are.
            if (FormMain.AllowLocalProcessing)
            {
                try
                {
                    //find all unused custom fields to remove them
                    List<string> keys = new List<string>();
                    // The UIDs of the currently defined contact fields decide which custom columns
                    // survive. Columns whose Tag is not a CustomField, such as the built-in
                    // contact columns, are never removed.
                    foreach (CustomField cf in m_mainForm.CustomFields.ContactFields.Fields)
                    {
                        keys.Add(cf.UID);
                    }
                    // The loop runs backwards so that removing a column does not shift the indexes
                    // of the columns not yet visited.
                    for (int i = ultraDataSourceContacts.Band.Columns.Count - 1; i >= 0; i--)
                    {
                        UltraDataColumn col = ultraDataSourceContacts.Band.Columns[i];
                        if (col.Tag is CustomField && !keys.Contains(col.Key))
                        {
                            ultraDataSourceContacts.Band.Columns.Remove(col.Key);
                        }
                    }

                    //Determine if any custom fields need to be added to the datasource
                    //or if any have been changed
                    List<string> cols = new List<string>();
                    // These are the keys of the custom columns that remain. A field whose UID is
                    // missing from this list gets a new column; every other field is updated in
                    // place.
                    foreach (UltraDataColumn col in ultraDataSourceContacts.Band.Columns)
                    {
                        if (col.Tag is CustomField)
                        {
                            cols.Add(col.Key);
                        }
                    }

                    foreach (CustomField cf in m_mainForm.CustomFields.ContactFields.Fields)
                    {
                        bool notInList = false;
                        // A field with an empty UID gets no column and is never updated.
                        if (cf.UID.Length > 0)
                        {
                            if (!cols.Contains(cf.UID))
                            {
                                //this custom field needs to be added
                                notInList = true;

                                // Maps the field type to the column's value type. Text, YesNo,
                                // Duration, ValueList and URL become string; Decimal, Currency and
                                // Currency2 become double; Integer becomes int; Date, DateTime and
                                // Time become DateTime; any other type stays object. The switch
                                // for existing columns repeats this mapping, and the two must stay
                                // identical.
                                Type datatype = typeof(System.Object);
                                switch (cf.Type)
                                {
                                    case CustomFieldTypeEnum.Text:
                                    case CustomFieldTypeEnum.YesNo:
                                    case CustomFieldTypeEnum.Duration:
                                    case CustomFieldTypeEnum.ValueList:
                                    case CustomFieldTypeEnum.URL:
                                        datatype = typeof(System.String);
                                        break;
                                    case CustomFieldTypeEnum.Decimal:
                                    case CustomFieldTypeEnum.Currency:
                                    case CustomFieldTypeEnum.Currency2:
                                        datatype = typeof(System.Double);
                                        break;
                                    case CustomFieldTypeEnum.Integer:
                                        datatype = typeof(System.Int32);
                                        break;
                                    case CustomFieldTypeEnum.Date:
                                    case CustomFieldTypeEnum.DateTime:
                                    case CustomFieldTypeEnum.Time:
                                        datatype = typeof(System.DateTime);
                                        break;
                                }

                                // The column key is the field UID, and Tag holds the CustomField
                                // object. The removal check and the data-type check for existing
                                // columns both depend on this Tag.
                                UltraDataColumn col = ultraDataSourceContacts.Band.Columns.Add(cf.UID, datatype);
                                col.Tag = cf;

                                // The grid column is looked up in band 0 by the same UID right
                                // after the data column is added. This relies on the bound grid
                                // exposing the new column at once.
                                UltraGridColumn gridcol = ultraGridContacts.DisplayLayout.Bands[0].Columns[cf.UID];
                                gridcol.Header.Caption = cf.Name;

                                // Sets the editor, style and format for the new grid column. Date
                                // and DateTime columns also group by date range. Currency and
                                // Currency2 fall to the default branch, so they get the Default
                                // style and an empty format.
                                switch (cf.Type)
                                {
                                    case CustomFieldTypeEnum.Decimal:
                                        gridcol.Style = ColumnStyle.DecimalSigned;
                                        gridcol.Format = cf.Format;
                                        break;
                                    case CustomFieldTypeEnum.Integer:
                                        gridcol.Style = ColumnStyle.IntegerSigned;
                                        gridcol.Format = "";
                                        break;
                                    case CustomFieldTypeEnum.YesNo:
                                        gridcol.EditorComponent = ultraComboEditorYesNo;
                                        gridcol.Style = ColumnStyle.DropDownList;
                                        gridcol.Format = "";
                                        break;
                                    case CustomFieldTypeEnum.ValueList:
                                        // One ultraComboEditorValueList instance serves every
                                        // value-list column, and its items are replaced here with
                                        // this field's choices. Format holds the choices separated
                                        // by semicolons. For example, "Red; Green;;Blue" yields
                                        // Red, Green and Blue: the empty entry is dropped and each
                                        // entry is trimmed.
                                        ultraComboEditorValueList.Items.Clear();
                                        string[] arr = cf.Format.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
                                        foreach (string s in arr)
                                        {
                                            ultraComboEditorValueList.Items.Add(s.Trim());
                                        }

                                        gridcol.EditorComponent = ultraComboEditorValueList;
                                        gridcol.Style = ColumnStyle.DropDown;
                                        gridcol.Format = "";
                                        gridcol.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
                                        break;
                                    case CustomFieldTypeEnum.URL:
                                        gridcol.Style = ColumnStyle.URL;
                                        gridcol.Format = "";
                                        break;
                                    case CustomFieldTypeEnum.Date:
                                        gridcol.Style = ColumnStyle.Date;
                                        gridcol.Format = cf.Format;
                                        gridcol.GroupByMode = GroupByMode.DateRange;
                                        break;
                                    case CustomFieldTypeEnum.Time:
                                        gridcol.Style = ColumnStyle.Time;
                                        gridcol.Format = cf.Format;
                                        break;
                                    case CustomFieldTypeEnum.DateTime:
                                        gridcol.Style = ColumnStyle.DateTime;
                                        gridcol.Format = cf.Format;
                                        gridcol.GroupByMode = GroupByMode.DateRange;
                                        break;
                                    case CustomFieldTypeEnum.Duration:
                                        gridcol.EditorComponent = controlDurationEditor;
                                        gridcol.Format = "";
                                        break;
                                    default:
                                        gridcol.Style = ColumnStyle.Default;
                                        gridcol.Format = "";
                                        break;
                                }
                            }

                            // This path is also reached for a column that was just added in this
                            // call. In that case it only rewrites the caption and format that were
                            // set above.
                            if (!notInList)
                            {
                                //this custom field has been changed

                                //check for any custom fields that have changed
                                foreach (UltraGridBand band in ultraGridContacts.DisplayLayout.Bands)
                                {
                                    UltraGridColumn col = band.Columns[cf.UID];
                                    if (col != null)
                                    {
                                        // The caption is refreshed in every band that has a column
                                        // for this field. The format is changed only when it
                                        // differs from the field's format.
                                        col.Header.Caption = cf.Name;
                                        if (col.Format != cf.Format)
                                        {
                                            // A value-list column keeps an empty Format, so a
                                            // non-empty choice list always differs from it. Its
                                            // items and editor are therefore reloaded on every
                                            // call.
                                            if (cf.Type == CustomFieldTypeEnum.ValueList)
                                            {
                                                ultraComboEditorValueList.Items.Clear();
                                                string[] arr = cf.Format.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
                                                foreach (string s in arr)
                                                {
                                                    ultraComboEditorValueList.Items.Add(s.Trim());
                                                }

                                                col.EditorComponent = ultraComboEditorValueList;
                                                col.Style = ColumnStyle.DropDown;
                                                col.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
                                                col.Format = "";
                                            }
                                            else
                                            {
                                                col.Format = cf.Format;
                                            }
                                        }
                                    }
                                }

                                //make sure the data type is correct
                                foreach (UltraDataColumn col in ultraDataSourceContacts.Band.Columns)
                                {
                                    // The data column is matched through its Tag object. The loop
                                    // stops at the first match.
                                    if (col.Tag == cf)
                                    {
                                        Type datatype = typeof(System.Object);
                                        switch (cf.Type)
                                        {
                                            case CustomFieldTypeEnum.Text:
                                            case CustomFieldTypeEnum.YesNo:
                                            case CustomFieldTypeEnum.Duration:
                                            case CustomFieldTypeEnum.ValueList:
                                            case CustomFieldTypeEnum.URL:
                                                datatype = typeof(System.String);
                                                break;
                                            case CustomFieldTypeEnum.Decimal:
                                            case CustomFieldTypeEnum.Currency:
                                            case CustomFieldTypeEnum.Currency2:
                                                datatype = typeof(System.Double);
                                                break;
                                            case CustomFieldTypeEnum.Integer:
                                                datatype = typeof(System.Int32);
                                                break;
                                            case CustomFieldTypeEnum.Date:
                                            case CustomFieldTypeEnum.DateTime:
                                            case CustomFieldTypeEnum.Time:
                                                datatype = typeof(System.DateTime);
                                                break;
                                        }

                                        // If the field's type has changed, the column is retyped.
                                        // If the existing values cannot take the new type and the
                                        // assignment throws, the column falls back to object so
                                        // that it can still hold them.
                                        if (col.DataType != datatype)
                                        {
                                            try
                                            {
                                                col.DataType = datatype;
                                            }
                                            catch
                                            {
                                                col.DataType = typeof(System.Object);
                                            }
                                        }
                                        break;
                                    }
                                }
                            }
                        }

                    }
                }
                catch (Exception ex)
                {
                    ErrorHandler.StackError(ex);
                    // The error is recorded and rethrown, the same as in RefreshActiveRow.
                    throw ex;
                }
            }
        }
        /// <summary>
        /// Used only to re-post UpdateList through BeginInvoke when it is called off the UI thread.
        /// </summary>
        public delegate void UpdateListDelegate();
        public void UpdateList()
        {
            // The same thread check and asynchronous re-post as in UpdateCustomFields.
            if (Utilities.MainForm.InvokeRequired)
            {
                this.BeginInvoke(new UpdateListDelegate(UpdateList));
                return;
            }
            
            // When local processing is off, the list is not rebuilt.
            if (FormMain.AllowLocalProcessing)
            {
                try
                {
                    //get the current list scroll pos
                    int listpos = ultraGridContacts.ActiveRowScrollRegion.ScrollPosition;

                    // Both caches are rebuilt on every call. The data-row cache maps each listed
                    // contact to its UltraDataRow, and it is refilled while existing rows are
                    // checked and new rows are added.
                    m_contactDataRowCache.Clear();
                    m_contactGridRowCache.Clear();


                    // The active contact object is remembered so that its row can be activated
                    // again after the rows change.
                    ContactData contact_selected = null;
                    if (ultraGridContacts.ActiveRow != null && ultraGridContacts.ActiveRow.GetCellValue(KEY_OBJECT) != null && ultraGridContacts.ActiveRow.GetCellValue(KEY_OBJECT) != System.DBNull.Value)
                    {
                        contact_selected = (ContactData)ultraGridContacts.ActiveRow.GetCellValue(KEY_OBJECT);
                    }

                    // When the begins-with check box is on, FileAs must start with the trimmed,
                    // lower-cased combo text. For example, " Sm " matches "Smith, Ann" but not
                    // "Ann Smith". Empty text means no filter.
                    string beginswithtext = string.Empty;
                    if (ultraCheckEditorBeginsWith.Checked)
                    {
                        beginswithtext = this.ultraComboEditorBeginsWith.Text.Trim().ToLower();
                    }

                    List<ContactData> contacts = new List<ContactData>();
                    foreach (ContactData c in m_contacts.List.Contacts)
                    {
                        try
                        {
                            // Null contacts, contacts whose UID is in m_excludeContactIds and
                            // deleted contacts are left out. An exception while testing one
                            // contact, such as a null FileAs, skips only that contact.
                            if (c != null && !m_excludeContactIds.Contains(c.UID) && !c.Deleted)
                            {
                                bool addcontact = true;
                                if (beginswithtext.Length > 0)
                                {
                                    if (!c.FileAs.ToLower().StartsWith(beginswithtext))
                                    {
                                        addcontact = false;
                                    }
                                }
                                if (addcontact)
                                {
                                    contacts.Add(c);
                                }
                            }
                        }
                        catch (System.Exception ecl) { }
                    }


                    //remove contacts that don't exist anymore
                    for (int i = ultraDataSourceContacts.Rows.Count - 1; i >= 0; i--)
                    {
                        // The rows are walked backwards because rows are removed inside the loop.
                        // Each row's contact is compared with == against the filtered list, which
                        // costs rows × contacts comparisons.
                        UltraDataRow r = ultraDataSourceContacts.Rows[i];
                        ContactData c_test = (ContactData)r.GetCellValue(KEY_OBJECT);
                        bool exists = false;

                        foreach (ContactData c in contacts)
                        {
                            if (c == c_test)
                            {
                                // A row whose contact is still listed is kept and cached, so its
                                // grid row is reused instead of being rebuilt.
                                m_contactDataRowCache.Add(c, r);
                                exists = true;
                                break;
                            }
                        }
                        if (!exists)
                        {
                            // The KEY_OBJECT cell is cleared before the row is removed, so the
                            // removed row no longer holds the contact.
                            r.SetCellValue(KEY_OBJECT, null);
                            ultraDataSourceContacts.Rows.Remove(r, false);
                        }
                    }

                    List<ContactData> contactupdatelist = new List<ContactData>();
                    //add or edit contacts
                    foreach (ContactData c in contacts)
                    {
                        // Repeats the exclusion and deletion test against the filtered list.
                        if (!m_excludeContactIds.Contains(c.UID) && !c.Deleted)
                        {
                            UltraDataRow r = null;
                            if (m_contactDataRowCache.ContainsKey(c))
                            {
                                r = m_contactDataRowCache[c];
                            }
                            if (r == null)
                            {
                                // Only contacts without a cached row get a new data row. Their
                                // KEY_OBJECT cell is set to the contact, and the contact is
                                // cached.
                                r = ultraDataSourceContacts.Rows.Add(false);
                                r.SetCellValue(KEY_OBJECT, c, false);
                                if (!m_contactDataRowCache.ContainsKey(c))
                                {
                                    m_contactDataRowCache.Add(c, r);
                                }
                            }
                            // Every listed contact, new or kept, is queued so that its cell values
                            // are rewritten below.
                            contactupdatelist.Add(c);
                        }
                    }

                    // Runs once, after all rows exist and before their cell values are written.
                    // The grid-row cache is read afterwards to reselect the remembered contact.
                    RefreshContactRowCache();

                    foreach (ContactData c in contactupdatelist)
                    {
                        if (m_contactDataRowCache.ContainsKey(c) && !m_excludeContactIds.Contains(c.UID))
                        {
                            UltraDataRow r = m_contactDataRowCache[c];
                            // Writes the contact's current values into its data row. Contacts that
                            // were excluded in the meantime are skipped.
                            UpdateContactRow(c, r, false);
                        }
                    }

                    //Perform a refresh by disabling and enabling grouping to fix sorting issues
                    if (ultraGridContacts.DisplayLayout.ViewStyleBand == ViewStyleBand.OutlookGroupBy)
                    {
                        // In group-by view, the value text of each expanded top-level group row is
                        // recorded. The view style is then switched to Vertical and back to
                        // rebuild the groups, and groups whose value text matches are expanded
                        // again. If none were recorded, as on a first fill, all rows are expanded.
                        List<string> expandedlist = new List<string>();
                        foreach (UltraGridRow row in ultraGridContacts.Rows)
                        {
                            if (row is UltraGridGroupByRow)
                            {
                                UltraGridGroupByRow gbrow = row as UltraGridGroupByRow;
                                if (gbrow.IsExpanded)
                                {
                                    expandedlist.Add(gbrow.Value.ToString());
                                }
                            }
                        }

                        ultraGridContacts.DisplayLayout.ViewStyleBand = ViewStyleBand.Vertical;
                        ultraGridContacts.DisplayLayout.ViewStyleBand = ViewStyleBand.OutlookGroupBy;

                        foreach (string text in expandedlist)
                        {
                            foreach (UltraGridRow row in ultraGridContacts.Rows)
                            {
                                if (row is UltraGridGroupByRow)
                                {
                                    UltraGridGroupByRow gbrow = row as UltraGridGroupByRow;
                                    if (gbrow.Value.ToString() == text)
                                    {
                                        gbrow.Expanded = true;
                                    }
                                }
                            }
                        }

                        if (expandedlist.Count == 0)
                        {
                            ultraGridContacts.Rows.ExpandAll(true);
                        }
                    }


                    // Sorting runs after the groups are rebuilt, so the order applies to the
                    // regrouped rows.
                    Sort();

                    //the following two lines are a workaround for a bug in infragistic's
                    //ultra grid where it leaves gaps of blank space in the grid
                    ultraGridContacts.DisplayLayout.Scrollbars = Scrollbars.None;
                    ultraGridContacts.DisplayLayout.Scrollbars = Scrollbars.Both;

                    // The remembered contact is activated only if it still has a grid row, meaning
                    // it passed the filters.
                    if (contact_selected != null && m_contactGridRowCache.ContainsKey(contact_selected))
                    {
                        m_contactGridRowCache[contact_selected].Activate();
                    }
                    if (listpos != -1)
                    {
                        ultraGridContacts.ActiveRowScrollRegion.ScrollPosition = listpos;
                    }
                }
                catch (System.Exception ex) { }
            }
        }


        /// <summary>
        /// Prints the contact card front and back for the active row only. With no active row,
        /// nothing happens. If the active row holds no contact, both reports run with an empty
        /// list.
        /// </summary>
        private async System.Threading.Tasks.Task PrintContact()
        {
            if (ultraGridContacts.ActiveRow != null)
            {
                try
                {
                    List<ContactData> contacts = new List<ContactData>();
                    UltraGridRow row = ultraGridContacts.ActiveRow;
                    if (row.GetCellValue(KEY_OBJECT) != null && row.GetCellValue(KEY_OBJECT) != System.DBNull.Value)
                    {
                        ContactData contact = (ContactData)row.GetCellValue(KEY_OBJECT);
                        if (contact != null)
                        {
                            contacts.Add(contact);
                        }
                    }

                    // RunReport returns the path of the report file, and that file is polled until
                    // it is ready.
                    string reportpath = m_mainForm.ReportManager.RunReport(this, ReportManager.ReportType.ContactCardFront, contacts, null, -1);
                    // On the thread pool, the file is checked every 50 ms until
                    // Utilities.IsFileReady is true, and it is then opened with Process.Start. The
                    // back report is handled the same way in parallel.
                    var t1 = System.Threading.Tasks.Task.Run(async () =>
                    {

                        while (!Utilities.IsFileReady(reportpath))
                        {
                            await System.Threading.Tasks.Task.Delay(50);
                        }
                        System.Diagnostics.Process.Start(reportpath);
                    });

                    string backreportpath = m_mainForm.ReportManager.RunReport(this, ReportManager.ReportType.ContactCardBack, contacts, null, -1);
                    var t2 = System.Threading.Tasks.Task.Run(async () =>
                    {
                        while (!Utilities.IsFileReady(backreportpath))
                        {
                            await System.Threading.Tasks.Task.Delay(50);
                        }
                        System.Diagnostics.Process.Start(backreportpath);
                    });

                    // The task completes only after both files have been opened. An exception from
                    // either is shown, then rethrown to the awaiting tool handler.
                    await System.Threading.Tasks.Task.WhenAll(t1, t2);
                    return;
                }
                catch (System.Exception ex)
                {
                    ErrorHandler.DisplayError(ex);
                    throw ex;
                }
            }
        }

        /// <summary>
        /// Collects the contacts of the selected rows. Rows whose KEY_OBJECT cell is null or DBNull
        /// are skipped.
        /// </summary>
        private void CreateNewMeetingRequest()
        {
            try
            {
                List<ContactData> contacts = new List<ContactData>();

                foreach (UltraGridRow row in ultraGridContacts.Selected.Rows)
                {
                    if (row.GetCellValue(KEY_OBJECT) != null && row.GetCellValue(KEY_OBJECT) != System.DBNull.Value)
                    {
                        ContactData info = (ContactData)row.GetCellValue(KEY_OBJECT);
                        contacts.Add(info);
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorHandler.StackError(ex);
                throw;
            }
        }

        /// <summary>
        /// Builds one email to the selected contacts. From each contact, only the first address
        /// that is non-empty and valid is taken. The addresses are joined with "; " and the last
        /// separator is cut off, so "A; B; " becomes "A; B". When no address qualifies, SendEmail
        /// gets an empty recipient string. Errors are shown in a message box and not rethrown.
        /// </summary>
        private void NewEmail()
        {
            try
            {
                string emails = "";
                foreach (UltraGridRow row in ultraGridContacts.Selected.Rows)
                {
                    if (row.GetCellValue(KEY_OBJECT) != null && row.GetCellValue(KEY_OBJECT) != System.DBNull.Value)
                    {
                        foreach (string email in ((ContactData)row.GetCellValue(KEY_OBJECT)).GetEmailAddresses())
                        {
                            if (email.Length > 0 && Utilities.IsValidEmailAddress(email))
                            {
                                emails += email + "; ";
                                break;
                            }
                        }
                    }
                }
                if (emails.EndsWith("; "))
                {
                    emails = emails.Substring(0, emails.Length - 2);
                }
                Utilities.SendEmail(emails, "", "", "", "", null);

            }
            catch (System.Exception ex)
            {
                FormMessageBox.Show(this, SR.GetString("ERROR") + ":\n" + ex.Message, SR.GetString("UNABLE_TO_SEND_EMAIL"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Opens the text-message form for the selected contacts that can receive one. The rule
        /// depends on the SMS account type. In mobile-carrier mode, a contact needs a valid
        /// MobileSendToAddress; otherwise it needs a non-empty mobile phone number.
        /// </summary>
        private void NewTextMessage()
        {
            try
            {
                List<ContactData> contacts = new List<ContactData>();

                foreach (UltraGridRow row in ultraGridContacts.Selected.Rows)
                {
                    if (row.GetCellValue(KEY_OBJECT) != null && row.GetCellValue(KEY_OBJECT) != System.DBNull.Value)
                    {
                        ContactData contact = (ContactData)row.GetCellValue(KEY_OBJECT);

                        // make sure email or mobile number is specified
                        if (ProgramSettings.SMSAccountType == SMSAccountType.MOBILE_CARRIER)
                        {
                            if (contact.MobileSendToAddress.Length > 0 && Utilities.IsValidEmailAddress(contact.MobileSendToAddress))
                            {
                                contacts.Add(contact);
                            }
                        }
                        else
                        {
                            if (contact.GetPhoneNumber(PhoneType.Mobile).Length > 0)
                            {
                                contacts.Add(contact);
                            }
                        }
                    }
                }

                // When no selected contact qualifies, the message shown names the missing item for
                // the current account type, and no form opens.
                if (contacts.Count == 0)
                {
                    if (ProgramSettings.SMSAccountType == SMSAccountType.MOBILE_CARRIER)
                    {
                        FormMessageBox.Show(this, SR.GetString("SEND_TO_ADDRESS_NOT_SPECIFIED_MESSAGE"), SR.GetString("UNABLE_TO_SEND_TEXT_MESSAGE"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else
                    {
                        FormMessageBox.Show(this, SR.GetString("MOBILE_NUMBER_NOT_SPECIFIED_MESSAGE"), SR.GetString("UNABLE_TO_SEND_TEXT_MESSAGE"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
                else
                {
                    // The form is modal and is disposed as soon as it closes.
                    FormTextMessage frmNew = new FormTextMessage(m_mainForm, contacts);
                    frmNew.ShowDialog();
                    frmNew.Dispose();
                }
            }
            catch (Exception ex)
            {
                ErrorHandler.StackError(ex);
                throw;
            }
        }
        #endregion

        #region Event Handlers


        /// <summary>
        /// Acts only on rows that hold a contact. The contact is opened only when
        /// m_openOnDoubleClick is set. DoubleClickContact is raised with null arguments for every
        /// such row either way. Errors are displayed and not rethrown.
        /// </summary>
        private void ultraGridContacts_DoubleClickRow(object sender, DoubleClickRowEventArgs e)
        {
            try
            {
                if (e.Row.GetCellValue(KEY_OBJECT) != null && e.Row.GetCellValue(KEY_OBJECT) != System.DBNull.Value)
                {
                    if (m_openOnDoubleClick)
                    {
                        ContactData contact = (ContactData)e.Row.GetCellValue(KEY_OBJECT);
                        if (contact != null)
                        {
                            if (ultraGridContacts.ActiveCell != null && ultraGridContacts.ActiveCell.IsInEditMode)
                            {
                                // A cell still in edit mode is taken out of it before the contact
                                // window opens.
                                ultraGridContacts.PerformAction(UltraGridAction.ExitEditMode);
                            }

                            Utilities.MainForm.OpenContact(contact);
                        }
                    }
                    if (DoubleClickContact != null)
                    {
                        DoubleClickContact(this, null);
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }

        /// <summary>
        /// Dispatches on the tool key. The handler is async void so that awaiting the print keeps
        /// the UI responsive, and exceptions from the awaited print come back into this try block.
        /// "Open Contact" does nothing unless exactly one contact is selected.
        /// </summary>
        private async void ultraToolbarsManager_ToolClick(object sender, ToolClickEventArgs e)
        {
            try
            {
                if (e.Tool.Key == ToolbarItemKeys.NEW_EMAIL)
                {
                    NewEmail();
                }
                else if (e.Tool.Key == ToolbarItemKeys.NEW_TEXT_MESSAGE)
                {
                    NewTextMessage();
                }
                else if (e.Tool.Key == ToolbarItemKeys.COL_CHOOSER)
                {
                    ShowColumnChooser();
                }
                else if (e.Tool.Key == "New Contact")
                {
                    m_mainForm.ShowContactsEditor();
                }
                else if (e.Tool.Key == "Open Contact" && SelectedContacts.Count == 1)
                {
                    m_mainForm.OpenContact(SelectedContacts[0]);
                }
                else if (e.Tool.Key == "Delete")
                {
                    m_mainForm.DeleteContacts(SelectedContacts);
                }
                else if (e.Tool.Key == "Quick Print")
                {
                    await PrintSelectedContactsAsync();
                }
                else if (e.Tool.Key == "Export to Excel")
                {
                    ExportToExcel();
                }
                else if (e.Tool.Key == "Export Contacts")
                {
                    m_mainForm.ExportContacts();
                }
                else if (e.Tool.Key == "Reset Filter")
                {
                    ResetFilter();
                }
                else if (e.Tool.Key == "Show Group By Box" && m_initialized)
                {
                    // The state Initialize gives the button (before m_initialized) is not applied back.
                    ultraGridContacts.DisplayLayout.GroupByBox.Hidden = !((StateButtonTool)e.Tool).Checked;
                }
            }
            catch (Exception ex)
            {
                // Any failure shows a message naming the tool key and turns off
                // ProgramSettings.UpdateToolbarCustomizations.
                DialogResult result = FormMessageBox.Show(
                    this,
                    String.Format(SR.GetString("ERROR_TOOLBAR_MENU_2"), e.Tool.Key),
                    SR.GetString("TOOLBAR_MENU_ERROR"),
                    MessageBoxButtons.OK, MessageBoxIcon.Error);

                ProgramSettings.UpdateToolbarCustomizations = false;
            }
        }

        #endregion

        #region Helper Functions

        /// <summary>
        /// Lists the band-0 columns in their current visible order, leaving out the KEY_OBJECT
        /// column, and shows them in a dialog. On OK, each column's visibility is applied and its
        /// position becomes its index in the returned list. For example, a returned list of Name
        /// (shown), Email (hidden), Phone (shown) gives positions 0, 1 and 2, hides Email, and
        /// saves Name and Phone as the visible columns.
        /// </summary>
        private void ShowColumnChooser()
        {
            List<UltraGridColumn> cols = new List<UltraGridColumn>();
            List<ColumnVisibilityInfo> listcols = new List<ColumnVisibilityInfo>();
            foreach (UltraGridColumn gridcol in ultraGridContacts.DisplayLayout.Bands[0].Columns)
            {
                cols.Add(gridcol);
            }

            // The sort is by Header.VisiblePosition, so the dialog shows the columns in the order
            // the user currently sees them.
            cols.Sort(delegate(UltraGridColumn c1, UltraGridColumn c2)
            {
                return c1.Header.VisiblePosition.CompareTo(c2.Header.VisiblePosition);
            });

            foreach (UltraGridColumn gridcol in cols)
            {
                if (gridcol.Key != KEY_OBJECT)
                {
                    string key = gridcol.Key;
                    string text = gridcol.Header.Caption;
                    bool visible = !gridcol.Hidden;
                    listcols.Add(new ColumnVisibilityInfo(key, text, visible));
                }
            }

            using (FormShowColumns frm = new FormShowColumns(listcols))
            {
                if (frm.ShowDialog(this) == DialogResult.OK)
                {
                    List<ColumnVisibilityInfo> infocols = frm.Columns;
                    StringCollection visiblecols = new StringCollection();
                    foreach (ColumnVisibilityInfo info in infocols)
                    {
                        UltraGridColumn gridcol = ultraGridContacts.DisplayLayout.Bands[0].Columns[info.ColumnKey];
                        gridcol.Hidden = !info.IsVisible;
                        gridcol.Header.VisiblePosition = infocols.IndexOf(info);

                        if (info.IsVisible)
                        {
                            visiblecols.Add(info.ColumnKey);
                        }
                        else
                        {
                            // A column that is hidden has its filter conditions cleared, so a
                            // hidden column cannot keep filtering rows out of view.
                            ultraGridContacts.DisplayLayout.Bands[0].ColumnFilters[gridcol].ClearFilterConditions();
                        }
                    }

                    // Only the keys of visible columns are saved. This replaces the whole setting
                    // with the dialog's result.
                    ProgramSettings.ContactListVisibleColumnNames = visiblecols;
                }
            }
        }

        #endregion
    }
}
