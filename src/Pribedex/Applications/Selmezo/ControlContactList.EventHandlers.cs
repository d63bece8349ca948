/*
 * Lets the user edit contacts in an Infragistics grid, search them, filter them by a "begins with"
 * prefix, and open them from context menus, and writes grid edits back into the shared contact
 * list `m_contacts`. Grid cell edits flow through `BeforeCellUpdate`, which can turn a blanked
 * file-as name into a delete, and then `AfterCellUpdate`, which finds or creates the
 * `ContactData`, stamps it, stores it, and refreshes every data row holding it. Search runs when
 * the search box loses focus, when its dropdown closes, or when a result tab is selected; pressing
 * Return or the editor button with no tabs only moves focus to the grid, which raises `Leave` and
 * so starts the search. Each handler catches every exception and shows it through
 * `ErrorHandler.DisplayError`, so a failure never escapes into the WinForms event loop. `Dispose`
 * detaches the contact-list and control events so the contact list stops calling into a disposed
 * control.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Text;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinDataSource;
using Infragistics.Win.UltraWinGrid;
using Pribedex.Applications.Selmezo.Data;

namespace Pribedex.Applications.Selmezo
{
    public partial class ControlContactList : LocalizableControl
    {
        /// <summary>
        /// Chooses a right-click context menu by hit-testing the point under the mouse: a column
        /// header wins over a row, and a miss on both shows the menu for empty space.
        /// </summary>
        private void ultraGridContacts_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                ActiveControl = ultraGridContacts; //Necessary to top copy bug

                // Left and middle clicks do nothing beyond the focus change above.
                if (e.Button == MouseButtons.Right)
                {
                    Point mouse = new Point(e.X, e.Y);
                    UIElement mouseElement = ((UltraGrid)sender).DisplayLayout.UIElement.ElementFromPoint(mouse);

                    // `GetContext` finds the row even when the click lands on a cell inside it,
                    // while the header is found by walking up the element tree.
                    UltraGridRow row = mouseElement.GetContext(typeof(UltraGridRow)) as UltraGridRow;
                    HeaderUIElement headerElement = mouseElement.GetAncestor(typeof(HeaderUIElement)) as HeaderUIElement;

                    if (headerElement != null)
                    {
                        ultraToolbarsManager.ShowPopup("ContextMenuColumnHeader");
                    }
                    else if(row != null)
                    {
                        // A negative index marks a row that is not a data row, so the selection is
                        // cleared instead and the contact menu opens with nothing selected.
                        if (row.Index >= 0)
                        {
                            // Right-clicking a row that is already selected keeps a multi-row
                            // selection, so the menu acts on all of it; an unselected row replaces
                            // the selection with just itself.
                            if (!row.Selected)
                            {
                                ultraGridContacts.Selected.Rows.Clear();

                                row.Activate();
                                row.Selected = true;
                            }
                        }
                        else
                        {
                            ultraGridContacts.Selected.Rows.Clear();
                        }

                        ultraToolbarsManager.ShowPopup("ContextMenuContact");
                    }
                    else
                    {
                        ultraToolbarsManager.ShowPopup("ContextMenuNoContact");
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }

        /// <summary>
        /// Pushes one edited cell into the matching `ContactData`, found by its file-as name,
        /// creating the contact when none exists yet, and then re-renders every data row that holds
        /// that contact object.
        /// </summary>
        private void ultraGridContacts_AfterCellUpdate(object sender, CellEventArgs e)
        {
            try
            {
                // A null cell value becomes an empty string, so every setter in the switch below
                // receives non-null text.
                string data = "";

                if (e.Cell.Value != null)
                {
                    data = e.Cell.Value.ToString();
                }

                string fileAs = e.Cell.Row.GetCellValue(KEY_FILE_AS).ToString();
                // Placeholder names used only when a new contact must be created and no name can
                // be parsed from the file-as text.
                string lastName = "Last";
                string firstName = "First";

                // When the file-as cell itself was edited, the contact must be looked up by its
                // old name, because the new name is not stored yet and the case below renames it.
                if (e.Cell.Column.Key == KEY_FILE_AS)
                {
                    // With no earlier value this is a new row, so first and last names are parsed
                    // from the typed text: "Doe,Jane" gives last "Doe" and first "Jane" (comma at
                    // 3, length 8, 3 < 6); "Jane Doe" gives first "Jane" and last "Doe" (space at
                    // 4, 4 < 6).
                    if (e.Cell.OriginalValue.ToString().Length > 0)
                    {
                        fileAs = e.Cell.OriginalValue.ToString();
                    }
                    else if(fileAs.Contains(","))
                    {
                        lastName = fileAs.Substring(0, fileAs.IndexOf(","));

                        // The second part is taken only when at least two characters follow the
                        // separator, so "Doe,J" (comma at 3, length 5, 3 < 3 is false) keeps the
                        // default "First".
                        if (fileAs.IndexOf(",") < fileAs.Length - 2)
                        {
                            firstName = fileAs.Substring(fileAs.IndexOf(",") + 1);
                        }
                    }
                    else if (fileAs.Contains(" "))
                    {
                        firstName = fileAs.Substring(0, fileAs.IndexOf(" "));

                        if (fileAs.IndexOf(" ") < fileAs.Length - 2)
                        {
                            lastName = fileAs.Substring(fileAs.IndexOf(" ") + 1);
                        }
                    }
                }

                // An edit in a row that has no file-as yet gets a generated unique name, which is
                // written into the grid so that the row and the stored contact share a key.
                if (fileAs.Length == 0)
                {
                    fileAs = m_contacts.CreateUniqueContactName("Last, First");
                    ultraGridContacts.Rows[e.Cell.Row.Index].Cells[KEY_FILE_AS].Value = fileAs;
                }

                // A null result means no stored contact has this file-as name, so a new one is
                // built from the names parsed above.
                ContactData contact = m_contacts.GetContact(fileAs);

                if(contact == null)
                {
                    contact = ContactList.CreateNewContact();
                    contact.FileAs = fileAs;
                    contact.LastName = lastName;
                    contact.FirstName = firstName;
                }

                DateTime date;
                string email;
                string url;

                switch (e.Cell.Column.Key)
                {
                    // Dates are parsed from the cell's displayed text rather than its value; text
                    // that does not parse leaves the stored date unchanged.
                    case KEY_ANNIVERSARY:
                        if (DateTime.TryParse(e.Cell.Text, out date))
                        {
                            contact.SetDate(DateType.Anniversary, date);
                        }
                        break;
                    case KEY_BIRTHDAY:
                        if (DateTime.TryParse(e.Cell.Text, out date))
                        {
                            contact.SetDate(DateType.Birthday, date);
                        }
                        break;
                    case KEY_MOBILE_PHONE: 
                        contact.SetPhoneNumber(PhoneType.Mobile, data);
                        break;
                    case KEY_HOME_PHONE:    
                        contact.SetPhoneNumber(PhoneType.Home, data);
                        break;
                    case KEY_WORK_PHONE: 
                        contact.SetPhoneNumber(PhoneType.Work, data);
                        break;
                    case KEY_MAIN_PHONE: 
                        contact.SetPhoneNumber(PhoneType.Main, data);
                        break;
                    case KEY_WORK_FAX: 
                        contact.SetPhoneNumber(PhoneType.WorkFax, data);
                        break;
                    case KEY_HOME_FAX: 
                        contact.SetPhoneNumber(PhoneType.HomeFax, data);
                        break;
                    case KEY_GOOGLE_VOICE: 
                        contact.SetPhoneNumber(PhoneType.GoogleVoice, data);
                        break;
                    case KEY_PAGER: 
                        contact.SetPhoneNumber(PhoneType.Pager, data);
                        break;
                    case KEY_OTHER_PHONE: 
                        contact.SetPhoneNumber(PhoneType.Other, data);
                        break;
                    case KEY_HOME_EMAIL:
                        // Email cells may hold HTML, so line-break tag fragments and the two
                        // entity strings are removed and the rest is converted to plain text
                        // before it is stored.
                        email = Utilities.HtmlToPlainText(data.Replace("br/>", "").Replace("&nbsp;", "").Replace("&edsp;", "").Trim());
                        contact.SetEmailAddress(EmailType.Home, email);
                        break;
                    case KEY_WORK_EMAIL:
                        email = Utilities.HtmlToPlainText(data.Replace("br/>", "").Replace("&nbsp;", "").Replace("&edsp;", "").Trim());
                        contact.SetEmailAddress(EmailType.Work, email);
                        break;
                    case KEY_OTHER_EMAIL:
                        email = Utilities.HtmlToPlainText(data.Replace("br/>", "").Replace("&nbsp;", "").Replace("&edsp;", "").Trim());
                        contact.SetEmailAddress(EmailType.Other, email);
                        break;
                    case KEY_PROFILE_URL:
                        // URLs get the same treatment as emails, except that the two entity
                        // strings are kept.
                        url = Utilities.HtmlToPlainText(data.Replace("br/>", "").Trim());
                        contact.SetUrl(UrlType.Profile, url);
                        break;
                    case KEY_BLOG_URL:
                        url = Utilities.HtmlToPlainText(data.Replace("br/>", "").Trim());
                        contact.SetUrl(UrlType.Blog, url);
                        break;
                    case KEY_HOME_PAGE:
                        url = Utilities.HtmlToPlainText(data.Replace("br/>", "").Trim());
                        contact.SetUrl(UrlType.HomePage, url);
                        break;
                    case KEY_WORK_URL:
                        url = Utilities.HtmlToPlainText(data.Replace("br/>", "").Trim());
                        contact.SetUrl(UrlType.Work, url);
                        break;
                    case KEY_OTHER_URL:
                        url = Utilities.HtmlToPlainText(data.Replace("br/>", "").Trim());
                        contact.SetUrl(UrlType.Other, url);
                        break;
                    // Categories are replaced as a whole, not merged, from the list parsed out of
                    // the cell text.
                    case KEY_CATEGORY: contact.Categories.Clear();
                        contact.Categories.AddRange(Utilities.CategoryNamesFromString(data));
                        break;
                    case KEY_COMPANY: contact.Company = data; break;
                    case KEY_DEPARTMENT: contact.Department = data; break;
                    case KEY_FILE_AS: contact.FileAs = data; break;
                    case KEY_FIRST_NAME: contact.FirstName = data; break;
                    case KEY_GROUP: 
                        contact.Group = data;
                        // A group name typed here is also added to the shared group list, unless a
                        // name equal to it ignoring case is already there.
                        if (!m_contacts.Groups.Contains(data, StringComparer.OrdinalIgnoreCase))
                        {
                            m_contacts.Groups.Add(data);
                        }
                        break;
                    case KEY_JOB_TITLE: contact.JobTitle = data; break;
                    case KEY_LAST_NAME: contact.LastName = data; break;
                    case KEY_MIDDLE_INITIAL_NAME: contact.MiddleName = data; break;
                    case KEY_MOBILE_SEND_TO: contact.MobileSendToAddress = data; break;
                    case KEY_NICKNAME: contact.Nickname = data; break;
                    case KEY_SPOUSE: contact.SpouseName = data; break;
                    case KEY_SUFFIX: contact.Suffix = data; break;
                    case KEY_TITLE: contact.Title = data; break;
                    default:
                        break;
                }

                // Every edit stamps the current time and bumps the sequence number, whether or not
                // the switch changed a field.
                contact.TimeStampTicks = Utilities.GetCurrentTimestamp().Ticks;
                contact.SequenceNumber++;

                m_contacts.AddContact(contact);

                // Rows are matched by reference to the contact object, not by name, so each row
                // holding this exact instance is redrawn from it.
                foreach (UltraDataRow dataRow in ultraDataSourceContacts.Rows)
                {
                    if (dataRow.GetCellValue(KEY_OBJECT) == (object)contact)
                    {
                        UpdateContactRow(contact, dataRow, true);
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }  
        }

        /// <summary>
        /// Runs before a cell value is committed and handles only one case: a file-as name cleared
        /// to empty, which is offered as a contact delete.
        /// </summary>
        private void ultraGridContacts_BeforeCellUpdate(object sender, BeforeCellUpdateEventArgs e)
        {
            try
            {
                if ((e.Cell.Column.Key == KEY_FILE_AS) && (e.NewValue.ToString().Length == 0))
                {
                    // Only Yes cancels the edit and deletes the contact under its current name; on
                    // No or Cancel the empty value is not cancelled here and reaches
                    // `AfterCellUpdate`.
                    if (FormMessageBox.Show(this, SR.GetString("FILE_AS_MUST_BE_NON_EMPTY_MESSAGE"), SR.GetString("DELETE_CONTACT_QUESTION"), 
                                            MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        e.Cancel = true;
                        m_contacts.DeleteContact(e.Cell.Value.ToString(), false);
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }     
        }

        /// <summary>
        /// Notifies listeners of the selection change, then shows the status bar with a count only
        /// when two or more rows are selected; one row or none hides it.
        /// </summary>
        private void ultraGridContacts_AfterSelectChange(object sender, AfterSelectChangeEventArgs e)
        {
            try
            {
                if (ContactSelectionChanged != null)
                {
                    // The event is raised with null arguments, so subscribers get no detail about
                    // the change and must read the grid's selection themselves.
                    ContactSelectionChanged(this, null);
                }

                int count = ultraGridContacts.Selected.Rows.Count;

                if(count > 1)
                {
                    ultraStatusBar.Visible = true;
                    ultraStatusBar.Panels["Selected"].Text = string.Format(SR.GetString("SELECTED_N_CONTACTS"), count);
                }
                else
                {
                    ultraStatusBar.Visible = false;
                }
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }

        /// <summary>
        /// Raises the same selection notification when the active cell moves, so listeners also
        /// hear about changes that do not alter the row selection.
        /// </summary>
        private void ultraGridContacts_AfterCellActivate(object sender, EventArgs e)
        {
            try
            {
                if (ContactSelectionChanged != null)
                {
                    ContactSelectionChanged(this, null);
                }
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }

        /// <summary>
        /// The search box button either clears all search-result tabs and the search text, or, when
        /// there are no tabs, moves focus to the grid so the box's `Leave` handler runs the search.
        /// </summary>
        private void ultraComboEditorTextSearchContacts_EditorButtonClick(object sender, Infragistics.Win.UltraWinEditors.EditorButtonEventArgs e)
        {
            try
            {
                if (ultraTabStripControlSearchResults.Tabs.Count > 0)
                {
                    // The loop counts down from the last index, so tabs removed by the `TabClosed`
                    // handler never shift the tabs not yet visited.
                    for (int n = ultraTabStripControlSearchResults.Tabs.Count - 1; n >= 0; n--)
                    {
                        ultraTabStripControlSearchResults.Tabs[n].Close();
                    }
                    ultraComboEditorTextSearchContacts.Text = "";
                }
                else
                {
                    ActiveControl = ultraGridContacts;
                }
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }

        /// <summary>
        /// Losing focus runs the search: the trimmed text is recorded as a search item, then the
        /// results are refreshed.
        /// </summary>
        private void ultraComboEditorTextSearchContacts_Leave(object sender, EventArgs e)
        {
            try
            {
                if (ultraComboEditorTextSearchContacts.Text.Trim().Length > 0)
                {
                    UpdateSearchItems(ultraComboEditorTextSearchContacts.Text.Trim());
                    // Only whitespace-only text is skipped; otherwise the untrimmed text is passed
                    // on, while the trimmed form was used for the item list.
                    RefreshContactsSearchResults(ultraComboEditorTextSearchContacts.Text);
                }
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }

        /// <summary>
        /// Return moves focus to the grid, which raises `Leave` on this box and runs the search;
        /// marking it handled keeps the key from being processed further.
        /// </summary>
        private void ultraComboEditorTextSearchContacts_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    ActiveControl = ultraGridContacts;
                    e.Handled = true;
                }
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }

        /// <summary>
        /// Picking an entry from the dropdown reruns the search without adding to the item list,
        /// because the entry came from that list.
        /// </summary>
        private void ultraComboEditorTextSearchContacts_AfterCloseUp(object sender, EventArgs e)
        {
            try
            {
                if (ultraComboEditorTextSearchContacts.Text.Trim().Length > 0)
                {
                    RefreshContactsSearchResults(ultraComboEditorTextSearchContacts.Text);
                }
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }

        private void ultraTabStripControlSearchResults_SelectedTabChanged(object sender, Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventArgs e)
        {
            try
            {
                // `ProcessEvents` lets other code switch tabs without starting a search; a null
                // selected tab occurs when no tab is left to select.
                if (ProcessEvents && ultraTabStripControlSearchResults.SelectedTab != null)
                {
                    ultraComboEditorTextSearchContacts.Text = ultraTabStripControlSearchResults.SelectedTab.Text;
                    RefreshContactsSearchResults(ultraTabStripControlSearchResults.SelectedTab.Text);
                }
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }

        /// <summary>
        /// Removes the closed tab; once the last tab is gone, the search button icon is reset and
        /// the unfiltered list is rebuilt.
        /// </summary>
        private void ultraTabStripControlSearchResults_TabClosed(object sender, Infragistics.Win.UltraWinTabControl.TabClosedEventArgs e)
        {
            try
            {
                ultraTabStripControlSearchResults.Tabs.Remove(e.Tab);

                if (ultraTabStripControlSearchResults.Tabs.Count == 0)
                {
                    ultraComboEditorTextSearchContacts.ButtonsRight[0].Appearance.Image = Properties.Resources.ZoomHS;
                    UpdateList();
                }
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }

        /// <summary>
        /// Any non-blank prefix turns the check box on and rebuilds and re-sorts the list.
        /// </summary>
        private void ultraComboEditorBeginsWith_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (ultraComboEditorBeginsWith.Text.Trim().Length > 0)
                {
                    ultraCheckEditorBeginsWith.Checked = true;
                    UpdateList();
                    Sort();
                }
                else
                {
                    // Clearing the prefix unchecks the box, and its `CheckedChanged` handler does
                    // the rebuild.
                    ultraCheckEditorBeginsWith.Checked = false;
                }
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }

        /// <summary>
        /// Unchecking clears the prefix and rebuilds the list. Setting the value raises
        /// `ValueChanged` with empty text, which sets `Checked` to false again; it is already
        /// false, so the two handlers do not loop.
        /// </summary>
        private void ultraCheckEditorBeginsWith_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (ultraCheckEditorBeginsWith.Checked == false)
                {
                    ultraComboEditorBeginsWith.Value = "";

                    UpdateList();
                    Sort();
                }
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }

        /// <summary>
        /// Before the contact context menu opens, shows or hides its items according to the grid
        /// selection and switches captions between singular and plural forms.
        /// </summary>
        private void ultraToolbarsManager_BeforeToolDropdown(object sender, Infragistics.Win.UltraWinToolbars.BeforeToolDropdownEventArgs e)
        {
            try
            {
                if (e.Tool.Key == "ContextMenuContact")
                {
                    if (ultraGridContacts.Selected.Rows.Count > 0)
                    {
                        // Open is offered only for exactly one selected row, while messaging and
                        // delete apply to any number of rows.
                        ultraToolbarsManager.Tools["Open Contact"].SharedProps.Visible              = ultraGridContacts.Selected.Rows.Count == 1;
                        ultraToolbarsManager.Tools["New Meeting Request to Contact"].SharedProps.Visible = true;
                        ultraToolbarsManager.Tools["New Email to Contact"].SharedProps.Visible      = true;
                        ultraToolbarsManager.Tools["New Text Message to Contact"].SharedProps.Visible = true;
                        ultraToolbarsManager.Tools["Delete"].SharedProps.Visible                    = true;

                        if (ultraGridContacts.Selected.Rows.Count > 1)
                        {
                            ultraToolbarsManager.Tools["New Meeting Request to Contact"].SharedProps.Caption = SR.GetString("NEW_MEETING_REQUEST_TO_CONTACTS");
                            ultraToolbarsManager.Tools["New Email to Contact"].SharedProps.Caption = SR.GetString("NEW_EMAIL_TO_CONTACTS");
                            ultraToolbarsManager.Tools["New Text Message to Contact"].SharedProps.Caption = SR.GetString("NEW_TEXT_MESSAGE_TO_CONTACTS");
                        }
                        else
                        {
                            ultraToolbarsManager.Tools["New Meeting Request to Contact"].SharedProps.Caption = SR.GetString("NEW_MEETING_REQUEST_TO_CONTACT");
                            ultraToolbarsManager.Tools["New Email to Contact"].SharedProps.Caption = SR.GetString("NEW_EMAIL_TO_CONTACT");
                            ultraToolbarsManager.Tools["New Text Message to Contact"].SharedProps.Caption = SR.GetString("NEW_TEXT_MESSAGE_TO_CONTACT");
                        }
                    }
                    else
                    {
                        ultraToolbarsManager.Tools["Open Contact"].SharedProps.Visible = false;
                        ultraToolbarsManager.Tools["New Meeting Request to Contact"].SharedProps.Visible = false;
                        ultraToolbarsManager.Tools["New Email to Contact"].SharedProps.Visible = false;
                        ultraToolbarsManager.Tools["New Text Message to Contact"].SharedProps.Visible = false;
                        ultraToolbarsManager.Tools["Delete"].SharedProps.Visible = false;
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }

        /// <summary>
        /// Lays out the top panel: the search box sits on the same row as the prefix filter if both
        /// fit, or drops to a second row, and heights grow with screen DPI.
        /// </summary>
        private void ControlContactList_Resize(object sender, EventArgs e)
        {
            try
            {
                Graphics graphics = CreateGraphics();
                int height = 29;
                bool stack = false;

                int offset = 0;

                // `offset` is the width from the columns button's left edge to the panel's right
                // edge, so that space is reserved only while the button is visible.
                if (ultraDropDownButtonColumnsContacts.Visible)
                {
                    offset += panelContactsTop.Width - ultraDropDownButtonColumnsContacts.Left;
                }

                // Stacks when the prefix combo's right edge, a 4-pixel gap, the reserved button
                // space and the search box width together exceed the panel width.
                if ((ultraComboEditorBeginsWith.Right + 4 + offset + ultraComboEditorTextSearchContacts.Width) > panelContactsTop.Width)
                {
                    stack = true;
                    if (graphics.DpiX > 96)
                    {
                        // Heights are 52 pixels for two rows and 29 for one at 96 DPI, scaled
                        // above that: at 144 DPI, 52 × 1.5 = 78, and 29 × 1.5 = 43.5, which
                        // `Convert.ToInt32` rounds to the even 44.
                        height = Convert.ToInt32(52 * (graphics.DpiX / 96d));
                    }
                    else
                    {
                        height = 52;
                    }
                }
                else
                {
                    if (graphics.DpiX > 96)
                    {
                        height = Convert.ToInt32(29 * (graphics.DpiX / 96d));
                    }
                    else
                    {
                        height = 29;
                    }
                }

                // The graphics object was needed only to read `DpiX`, so it is released before the
                // layout changes.
                graphics.Dispose();

                panelContactsTop.Height = height;

                // The prefix combo is pinned 3 pixels above the panel's bottom edge, so it moves
                // to the lower row when the panel is stacked.
                ultraComboEditorBeginsWith.Top = height - (ultraComboEditorBeginsWith.Height + 3);

                // Stacked, the search box lines up with the check box's left edge on the upper
                // row; otherwise it sits 2 pixels left of the columns button, or 2 pixels from the
                // control's right edge when the button is not shown.
                if (stack)
                {
                    ultraComboEditorTextSearchContacts.Left = ultraCheckEditorBeginsWith.Left;
                }
                else if (ColumnButtonVisible)
                {
                    ultraComboEditorTextSearchContacts.Left = ultraDropDownButtonColumnsContacts.Left - (ultraComboEditorTextSearchContacts.Width + 2);
                }
                else
                {
                    ultraComboEditorTextSearchContacts.Left = Width - (ultraComboEditorTextSearchContacts.Width + 2);
                }

                // Centres the check box on the combo: with the combo spanning 23 to 44 and a check
                // box 17 high, the midpoint 33.5 minus 8.5 gives a top of 25.
                int top = Convert.ToInt32(Math.Round((ultraComboEditorBeginsWith.Top + ultraComboEditorBeginsWith.Bottom) / 2.0 - (ultraCheckEditorBeginsWith.Height/2.0)));
                ultraCheckEditorBeginsWith.Top = top;
                ultraComboEditorBeginsWith.Left = ultraCheckEditorBeginsWith.Right + 2;
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }

        /// <summary>
        /// Return opens the active row's contact, but only when open-on-double-click is enabled and
        /// the row holds a contact object; otherwise the key is left to the grid.
        /// </summary>
        private void ultraGridContacts_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // The cell is checked against both null and `DBNull`, because the cast on the next
                // line would throw on `DBNull`.
                if ((e.KeyCode == Keys.Return) && m_openOnDoubleClick && ultraGridContacts.ActiveRow != null &&
                    ultraGridContacts.ActiveRow.GetCellValue(KEY_OBJECT) != null && ultraGridContacts.ActiveRow.GetCellValue(KEY_OBJECT) != DBNull.Value)
                {
                    ContactData contact = ((ContactData)ultraGridContacts.ActiveRow.GetCellValue(KEY_OBJECT));

                    if (contact != null)
                    {
                        // An open cell editor is closed first, so the edit ends before the contact
                        // window opens.
                        if (ultraGridContacts.ActiveCell != null && ultraGridContacts.ActiveCell.IsInEditMode)
                        {
                            ultraGridContacts.PerformAction(UltraGridAction.ExitEditMode);
                        }

                        Utilities.MainForm.OpenContact(contact);
                    }

                    // The key is marked handled even when the cast gives null, so the grid does
                    // not also act on Return for this row.
                    e.Handled = true;
                }
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // `components` is disposed only on an explicit dispose, but the event detaching below
            // runs on every call.
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            // Detaching from the shared contact list's events stops it from calling this control
            // and from keeping it reachable after disposal.
            if (m_contacts != null)
            {
                m_contacts.ContactAdded -= new ContactList.ContactAddedEventHandler(contacts_ContactAdded);
                m_contacts.ContactModified -= new ContactList.ContactModifiedEventHandler(contacts_ContactModified);
                m_contacts.ContactRemoved -= new ContactList.ContactRemovedEventHandler(contacts_ContactRemoved);
            }

            // Every handler wired to the child controls and to this control's resize is detached
            // here, so none of them fires while disposal is in progress.
            ultraComboEditorBeginsWith.ValueChanged                   -= new System.EventHandler(this.ultraComboEditorBeginsWith_ValueChanged);
            ultraCheckEditorBeginsWith.CheckedChanged                 -= new System.EventHandler(this.ultraCheckEditorBeginsWith_CheckedChanged);
            ultraComboEditorTextSearchContacts.AfterCloseUp           -= new System.EventHandler(this.ultraComboEditorTextSearchContacts_AfterCloseUp);
            ultraComboEditorTextSearchContacts.Leave                  -= new System.EventHandler(this.ultraComboEditorTextSearchContacts_Leave);
            ultraComboEditorTextSearchContacts.KeyDown                -= new System.Windows.Forms.KeyEventHandler(this.ultraComboEditorTextSearchContacts_KeyDown);
            ultraComboEditorTextSearchContacts.EditorButtonClick      -= new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.ultraComboEditorTextSearchContacts_EditorButtonClick);
            ultraTabStripControlSearchResults.TabClosed               -= new Infragistics.Win.UltraWinTabControl.TabClosedEventHandler(this.ultraTabStripControlSearchResults_TabClosed);
            ultraTabStripControlSearchResults.SelectedTabChanged      -= new Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventHandler(this.ultraTabStripControlSearchResults_SelectedTabChanged);
            ultraGridContacts.MouseDown                               -= new System.Windows.Forms.MouseEventHandler(this.ultraGridContacts_MouseDown);
            ultraGridContacts.AfterCellUpdate                         -= new Infragistics.Win.UltraWinGrid.CellEventHandler(this.ultraGridContacts_AfterCellUpdate);
            ultraGridContacts.DoubleClickRow                          -= new Infragistics.Win.UltraWinGrid.DoubleClickRowEventHandler(this.ultraGridContacts_DoubleClickRow);
            ultraGridContacts.AfterCellActivate                       -= new System.EventHandler(this.ultraGridContacts_AfterCellActivate);
            ultraGridContacts.AfterSelectChange                       -= new Infragistics.Win.UltraWinGrid.AfterSelectChangeEventHandler(this.ultraGridContacts_AfterSelectChange);
            ultraGridContacts.BeforeCellUpdate                        -= new Infragistics.Win.UltraWinGrid.BeforeCellUpdateEventHandler(this.ultraGridContacts_BeforeCellUpdate);
            ultraToolbarsManager.ToolClick                             -= new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.ultraToolbarsManager_ToolClick);
            ultraToolbarsManager.BeforeToolDropdown                   -= new Infragistics.Win.UltraWinToolbars.BeforeToolDropdownEventHandler(this.ultraToolbarsManager_BeforeToolDropdown);
            this.Resize                                               -= new System.EventHandler(this.ControlContactList_Resize);

            base.Dispose(disposing);
        }
    }
}
