/*
 * Shows contacts in a grid bound to a data source, where each row carries its ContactData object
 * in the KEY_OBJECT cell and every lookup reads that cell. Grouping nests contact rows under
 * header rows, so lookups and selection walk the band hierarchy down to leaf rows. A
 * contact-to-row cache speeds repeated lookups and is emptied together with the data-source rows.
 * ProcessEvents gates refreshing: re-enabling it after a change was missed rebuilds the list and
 * reapplies filters once. Selection is read from and written to leaf rows, leaving out contacts
 * whose ids were excluded.
 */
using Infragistics.Win.UltraWinDataSource;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinGrid.ExcelExport;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinToolbars;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Timers;
using System.Windows.Forms;
using Pribedex.Applications.Selmezo.Data;
using Infragistics.Win.FormattedLinkLabel;
using Infragistics.Win.Misc;
using Infragistics.Win;
using System.Reflection;
using Infragistics.Win.SupportDialogs.FilterUIProvider;
using Infragistics.Win.UltraWinStatusBar;
using System.Text.RegularExpressions;
using Infragistics.Win.UltraWinTabControl;

namespace Pribedex.Applications.Selmezo {
    public partial class ControlContactList : LocalizableControl {
        /// <summary>
        /// Read and reset by the ProcessEvents setter: when it is true at the moment processing is
        /// switched back on, the list is rebuilt once and the flag is cleared.
        /// </summary>
        private bool m_dataChangedWhileProcessingDisabled = false;
        /// <summary>
        /// Set in the finally block of Initialize, so it becomes true even when Initialize throws.
        /// </summary>
        private bool m_initialized = false;

        /// <summary>
        /// KEY_OBJECT is the cell key under which each grid row holds its ContactData;
        /// GetContactRow and SelectedContacts read that cell to map rows to contacts.
        /// </summary>
        private const string
            KEY_OBJECT = "ContactData",
            KEY_FILE_AS = "File As",
            KEY_TITLE = "Title",
            KEY_FIRST_NAME = "First Name",
            KEY_MIDDLE_INITIAL_NAME = "Middle Initial/Name",
            KEY_LAST_NAME = "Last Name",
            KEY_SUFFIX = "Suffix",
            KEY_OTHER_EMAIL = "Email Address",
            KEY_HOME_EMAIL = "Home Email",
            KEY_WORK_EMAIL = "Work Email",
            KEY_COMPANY = "Company",
            KEY_DEPARTMENT = "Department",
            KEY_GROUP = "Group",
            KEY_CATEGORY = "Category",
            KEY_JOB_TITLE = "Job Title",
            KEY_MOBILE_PHONE = "Mobile Phone",
            KEY_HOME_PHONE = "Home Phone",
            KEY_WORK_PHONE = "Business Phone",
            KEY_MAIN_PHONE = "Main Phone",
            KEY_WORK_FAX = "Fax Number",
            KEY_HOME_FAX = "Home Fax",
            KEY_GOOGLE_VOICE = "Google Voice",
            KEY_PAGER = "Pager",
            KEY_OTHER_PHONE = "Other Phone",
            KEY_MOBILE_CARRIER = "Mobile Carrier",
            KEY_MOBILE_USERNAME = "Mobile Username",
            KEY_MOBILE_SEND_TO = "Mobile Send-To",
            KEY_HOME_ADDRESS = "Home Address",
            KEY_WORK_ADDRESS = "Business Address",
            KEY_OTHER_ADDRESS = "Other Address",
            KEY_PROFILE_URL = "Profile URL",
            KEY_BLOG_URL = "Blog URL",
            KEY_HOME_PAGE = "Website",
            KEY_WORK_URL = "Work URL",
            KEY_OTHER_URL = "Other URL",
            KEY_NOTES = "Notes",
            KEY_BIRTHDAY = "Birthday",
            KEY_ANNIVERSARY = "Anniversary",
            KEY_NICKNAME = "Nickname",
            KEY_SPOUSE = "Spouse"
            ;

        private IContainer components;
        private Panel panelContactsTop;
        private UltraComboEditor ultraComboEditorTextSearchContacts;
        private UltraDropDownButton ultraDropDownButtonColumnsContacts;
        private ControlGrid ultraGridContacts;
        private UltraDataSource ultraDataSourceContacts;
        private UltraGridFilterUIProvider ultraGridFilterUIProvider;
        private UltraToolbarsManager ultraToolbarsManager;
        private UltraToolbarsDockArea _ControlEventListView_Toolbars_Dock_Area_Left;
        private UltraToolbarsDockArea _ControlEventListView_Toolbars_Dock_Area_Right;
        private UltraToolbarsDockArea _ControlEventListView_Toolbars_Dock_Area_Top;
        private UltraToolbarsDockArea _ControlEventListView_Toolbars_Dock_Area_Bottom;
        private UltraTabStripControl ultraTabStripControlSearchResults;
        private UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private UltraGridExcelExporter ultraGridExcelExporter;
        private UltraComboEditor ultraComboEditorBeginsWith;
        private UltraCheckEditor ultraCheckEditorBeginsWith;
        private GridPrintDocument ultraGridPrintDocument;
        private UltraFormattedTextEditor ultraFormattedTextEditor;
        private UltraComboEditor ultraComboEditorYesNo;
        private ControlDurationEditor controlDurationEditor;
        private UltraGroupBox ultraGroupBox;
        private UltraComboEditor ultraComboEditorValueList;
        private UltraStatusBar ultraStatusBar;

        public FormMain MainForm {
            set { m_mainForm = value; }
        }

        public string LayoutFileName {
            set { m_layoutFileName = value; }
        }

        public bool ProcessEvents {
            // True only when events are enabled and no processing entry is pending. For example,
            // m_processEvents true with one entry in m_processingInProgress yields false.
            get { return m_processEvents && m_processingInProgress.Count == 0; }
            set {
                m_processEvents = value;
                // The rebuild happens only if a change was missed while disabled; setting true
                // again afterwards does nothing more because the flag is cleared, and setting
                // false leaves the flag untouched.
                if (m_processEvents && m_dataChangedWhileProcessingDisabled) {
                    UpdateList();
                    ultraGridContacts.DisplayLayout.RefreshFilters();
                    m_dataChangedWhileProcessingDisabled = false;
                }
            }
        }

        public IUIElementDrawFilter DrawFilter {
            set {
                ultraGridContacts.DrawFilter = value;
            }
        }

        /// <summary>
        /// Excluded ids only accumulate here; SelectedContacts drops those contacts from selected
        /// rows and from the active cell's row.
        /// </summary>
        public ContactData ExcludeContact {
            set {
                // A null value throws here because UID is read.
                m_excludeContactIds.Add(value.UID);
            }
        }

        public bool AllowEdit {
            set {
                // Only the false case acts; passing true changes nothing, so columns once made
                // activate-only stay that way.
                if (!value) {
                    foreach (UltraGridColumn column in ultraGridContacts.DisplayLayout.Bands[0].Columns) {
                        column.CellActivation = Activation.ActivateOnly;
                        column.CellClickAction = CellClickAction.CellSelect;
                    }
                }
            }
        }

        public UltraGridPrintDocument PrintDocument {
            get {
                // The grid is attached on every read so the returned document always prints this
                // control's grid.
                ultraGridPrintDocument.Grid = ultraGridContacts;
                return ultraGridPrintDocument;
            }
        }

        public bool ColumnButtonVisible {
            get {
                return ultraDropDownButtonColumnsContacts.Visible;
            }
            set {
                ultraDropDownButtonColumnsContacts.Visible = value;
            }
        }

        public bool OpenOnDoubleClick {
            set { m_openOnDoubleClick = value; }
        }

        public event EventHandler ContactSelectionChanged;
        public event EventHandler DoubleClickContact;

        #region Local methods

        /// <summary>
        /// The caches must be cleared with the rows, or GetContactRow could hand back a grid row
        /// for a contact that is no longer listed.
        /// </summary>
        private void ClearContactRows() {
            ultraDataSourceContacts.Rows.Clear();
            m_contactDataRowCache.Clear();
            m_contactGridRowCache.Clear();
        }

        private UltraGridRow GetContactRow(ContactData contact) {
            UltraGridRow row = null;
            try {
                // Cache first; on a miss, every leaf row is scanned and the match compared by
                // reference, since GetCellValue returns object. Only hits are cached, so a contact
                // not in the grid returns null and is searched again on the next call.
                if (m_contactGridRowCache.ContainsKey(contact)) {
                    row = m_contactGridRowCache[contact];
                } else if (ultraGridContacts.Rows != null) {
                    List<UltraGridRow> rows = new List<UltraGridRow>();
                    // Leaf rows include contacts nested under group-by rows, so grouping does not
                    // hide a contact from the search.
                    GetContactRows(ultraGridContacts.Rows, ref rows);

                    foreach (UltraGridRow r in rows) {
                        if (r.GetCellValue(KEY_OBJECT) == contact) {
                            row = r;
                            m_contactGridRowCache.Add(contact, r);
                            break;
                        }
                    }
                }
            } catch (Exception ex) {
                ErrorHandler.StackError(ex);
                throw;
            }
            return row;
        }

        /// <summary>
        /// Recursive: a row with child bands is treated as a header and its child rows are
        /// searched, while a row without child bands is collected. Two groups holding 3 and 2
        /// contacts give 5 rows and no header rows; a header whose bands hold no rows adds nothing.
        /// </summary>
        private void GetContactRows(RowsCollection rows, ref List<UltraGridRow> contactRows) {
            try {
                if (rows != null) {
                    foreach (UltraGridRow r in rows) {
                        if (r.ChildBands != null && r.ChildBands.Count > 0) {
                            foreach (UltraGridChildBand childBand in r.ChildBands) {
                                GetContactRows(childBand.Rows, ref contactRows);
                            }
                        } else {
                            contactRows.Add(r);
                        }
                    }
                }
            } catch (Exception ex) {
                ErrorHandler.StackError(ex);
                throw ex;
            }
        }

        /// <summary>
        /// Collects only expanded rows that have child bands, each parent before its descendants.
        /// Collapsed headers and everything beneath them are skipped, and leaf rows are never
        /// added.
        /// </summary>
        private void GetExpandedHeaderRows(RowsCollection rows, ref List<UltraGridRow> headerRows) {
            try {
                foreach (UltraGridRow r in rows) {
                    if (r.ChildBands != null && r.ChildBands.Count > 0 && r.Expanded) {
                        headerRows.Add(r);
                        foreach (UltraGridChildBand childBand in r.ChildBands) {
                            GetExpandedHeaderRows(childBand.Rows, ref headerRows);
                        }
                    }
                }
            } catch (Exception ex) {
                ErrorHandler.StackError(ex);
                throw ex;
            }
        }
        #endregion

        public List<ContactData> SelectedContacts {
            get {
                List<ContactData> contacts = new List<ContactData>();
                List<UltraGridRow> rows = new List<UltraGridRow>();
                GetContactRows(ultraGridContacts.Rows, ref rows);

                foreach (UltraGridRow row in rows) {
                    // Rows must be selected, have a non-negative Index and hold a non-null,
                    // non-DBNull object; the as-cast drops any value that is not a ContactData.
                    if (row.Selected && row.Index >= 0 && row.GetCellValue(KEY_OBJECT) != null && row.GetCellValue(KEY_OBJECT) != DBNull.Value) {
                        ContactData contact = row.GetCellValue(KEY_OBJECT) as ContactData;
                        if (contact != null && !m_excludeContactIds.Contains(contact.UID)) {
                            contacts.Add(contact);
                        }
                    }
                }
                // The active cell's row counts even when it is not selected. The Contains check
                // keeps it from being added twice when it is also a selected row.
                if (ultraGridContacts.ActiveCell != null && ultraGridContacts.ActiveCell.Row.GetCellValue(KEY_OBJECT) != null && ultraGridContacts.ActiveCell.Row.GetCellValue(KEY_OBJECT) != DBNull.Value) {
                    ContactData contact = (ContactData)ultraGridContacts.ActiveCell.Row.GetCellValue(KEY_OBJECT);
                    if (contact != null && !contacts.Contains(contact) && !m_excludeContactIds.Contains(contact.UID)) {
                        contacts.Add(contact);
                    }
                }
                return contacts;
            }
            // Adds to the selection only; rows already selected are never deselected. The first
            // match is activated only when nothing is active or the active row is a group-by row,
            // and later matches are just selected. A null value throws on Contains.
            set {
                List<UltraGridRow> rows = new List<UltraGridRow>();
                GetContactRows(ultraGridContacts.Rows, ref rows);

                foreach (UltraGridRow row in rows) {
                    if (row.GetCellValue(KEY_OBJECT) != null && row.GetCellValue(KEY_OBJECT) != DBNull.Value && row.GetCellValue(KEY_OBJECT) is ContactData) {
                        ContactData contact = (ContactData)row.GetCellValue(KEY_OBJECT);

                        if (contact != null && value.Contains(contact)) {
                            row.Selected = true;
                            if (ultraGridContacts.ActiveRow == null || ultraGridContacts.ActiveRow is UltraGridGroupByRow) {
                                row.Activate();
                            }
                        }
                    }
                }
            }
        }

        public bool InEditMode {
            get {
                bool inEditMode = false;
                // True while either a grid cell or the search combo is being edited.
                if ((ultraGridContacts.ActiveCell != null && ultraGridContacts.ActiveCell.IsInEditMode)
                    || ultraComboEditorTextSearchContacts.IsInEditMode) {
                    inEditMode = true;
                }
                return inEditMode;
            }
        }

        public void Initialize() {
            try {
                ((StateButtonTool)ultraToolbarsManager.Tools["Show Group By Box"]).Checked = !ultraGridContacts.DisplayLayout.GroupByBox.Hidden;
            } catch (Exception ex) {
                ErrorHandler.StackError(ex);
                throw;
            } finally {
                // In finally, so it runs whether or not the tool lookup throws.
                RemoveCurrentProcessing(MethodBase.GetCurrentMethod());
                m_initialized = true;
            }
        }

        /// <summary>
        /// Empty: calling it leaves column widths unchanged.
        /// </summary>
        public void AutosizeColumns() {
        }

        private void Sort() {
            try {
                foreach (UltraGridColumn column in ultraGridContacts.DisplayLayout.Bands[0].Columns) {
                    // Columns with no indicator or a disabled one are skipped. Assigning a sorted
                    // column's indicator back to itself makes the grid apply that sort again to
                    // the current rows.
                    if (column.SortIndicator != SortIndicator.None
                        && column.SortIndicator != SortIndicator.Disabled) {
                        SortIndicator indicator = column.SortIndicator;
                        column.SortIndicator = indicator;
                    }
                }
            } catch (Exception ex) {
                ErrorHandler.StackError(ex);
                throw ex;
            }
        }

        public void Activate() {
            try {
                if (ultraGridContacts.ActiveRow != null) {
                    // Only one level is descended: a row with child rows hands activation and
                    // selection to its first child row.
                    if (ultraGridContacts.ActiveRow.ChildBands != null && ultraGridContacts.ActiveRow.ChildBands[0].Rows.Count > 0) {
                        UltraGridRow selectedRow = ultraGridContacts.ActiveRow;
                        selectedRow.ChildBands[0].Rows[0].Activate();
                        selectedRow.ChildBands[0].Rows[0].Selected = true;
                    } else {
                        UltraGridRow selectedRow = ultraGridContacts.ActiveRow;
                        // ActiveRow is cleared first so that activating the same row again is an
                        // actual change rather than a repeat of the current state.
                        ultraGridContacts.ActiveRow = null;
                        selectedRow.Activate();
                        selectedRow.Selected = true;
                    }
                } else {
                    // With no active row, the first top-level row, or its first child row if it
                    // has any, is activated and selected; an empty grid is left as it is.
                    if (ultraGridContacts.Rows.Count > 0) {
                        if (ultraGridContacts.Rows[0].ChildBands != null && ultraGridContacts.Rows[0].ChildBands[0].Rows.Count > 0) {
                            ultraGridContacts.Rows[0].ChildBands[0].Rows[0].Activate();
                            ultraGridContacts.Rows[0].ChildBands[0].Rows[0].Selected = true;
                        } else {
                            ultraGridContacts.Rows[0].Activate();
                            ultraGridContacts.Rows[0].Selected = true;
                        }
                    }
                }
            } catch (Exception ex) {
                ErrorHandler.StackError(ex);
                throw ex;
            }
        }
    }
}
