/*
 * Applies the contact grid's saved layout, writes it back, and exports the grid's rows to an Excel
 * workbook. LoadLayout first restores whatever layout XML exists in m_layoutFileName, then forces
 * a fixed set of behaviours, editors, captions and column visibility on top of it, so these
 * settings win over anything stored in the file. SaveLayout writes the grid's current layout to
 * the same file, which a later LoadLayout reads back before reapplying its forced settings.
 * ExportToExcel asks for a target path, hands the grid to the Excel exporter, and offers to open
 * the result, reporting failures in message boxes.
 */
using System;
using System.Text;
// using Pribedex.Applications.Selmezo.Extensions;
using Infragistics.Win.UltraWinGrid;
// using Pribedex.Applications.Selmezo.UserControls;
using Pribedex.Applications.Selmezo.Properties;
using System.Diagnostics;
using System.IO;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win;
using System.Windows.Forms;

namespace Pribedex.Applications.Selmezo
{
    public partial class ControlContactList : LocalizableControl
    {
        #region Public Methods

        #region LoadLayout

        /// <summary>
        /// Rebuilds the grid's display layout: saved XML first, then fixed overrides, localized
        /// captions, filter reset and column visibility from ProgramSettings. Any exception ends
        /// the method silently, leaving whatever settings were applied before the failing step; for
        /// example, a missing column key stops every step that follows it.
        /// </summary>
        public void LoadLayout()
        {
            try
            {
                // When no layout file exists yet, the grid keeps its current layout and every step
                // below still runs.
                if (File.Exists(m_layoutFileName))
                {
                    // Loading replaces the whole display layout, so it must come before the
                    // overrides below or it would undo them.
                    this.ultraGridContacts.DisplayLayout.LoadFromXml(m_layoutFileName);
                }
                // Grouping view is forced on every load, whatever the saved file held.
                this.ultraGridContacts.DisplayLayout.ViewStyleBand = ViewStyleBand.OutlookGroupBy;

                // The toolbar toggle is synced to the group-by box visibility that came from the
                // file; when the toolbar has no such tool, the box is hidden instead.
                if (this.ultraToolbarsManager.Tools.Exists("Show Group By Box"))
                {
                    ((StateButtonTool)this.ultraToolbarsManager.Tools["Show Group By Box"]).Checked = !this.ultraGridContacts.DisplayLayout.GroupByBox.Hidden;
                }
                else
                {
                    this.ultraGridContacts.DisplayLayout.GroupByBox.Hidden = true;
                }

                // The filter UI provider is assigned after loading so the grid's filter dropdowns
                // use this control's provider component.
                this.ultraGridContacts.DisplayLayout.Override.FilterUIProvider = this.ultraGridFilterUIProvider;
                
                // Users cannot add rows through the grid, and row heights cannot be resized.
                this.ultraGridContacts.DisplayLayout.Override.AllowAddNew = AllowAddNew.No;
                this.ultraGridContacts.DisplayLayout.Override.RowSizing = RowSizing.Fixed;
                // Email and URL columns share one formatted text editor and are set to AllowEdit
                // activation, while notes cells are disabled.
                this.ultraGridContacts.DisplayLayout.Bands[0].Columns[KEY_HOME_PAGE].EditorComponent = ultraFormattedTextEditor;
                this.ultraGridContacts.DisplayLayout.Bands[0].Columns[KEY_OTHER_EMAIL].EditorComponent = ultraFormattedTextEditor;
                this.ultraGridContacts.DisplayLayout.Bands[0].Columns[KEY_OTHER_EMAIL].CellActivation = Activation.AllowEdit;
                this.ultraGridContacts.DisplayLayout.Bands[0].Columns[KEY_HOME_PAGE].CellActivation = Activation.AllowEdit;
                this.ultraGridContacts.DisplayLayout.Bands[0].Columns[KEY_NOTES].CellActivation = Activation.Disabled;
                this.ultraGridContacts.DisplayLayout.Bands[0].Columns[KEY_HOME_EMAIL].EditorComponent = ultraFormattedTextEditor;
                this.ultraGridContacts.DisplayLayout.Bands[0].Columns[KEY_HOME_EMAIL].CellActivation = Activation.AllowEdit;
                this.ultraGridContacts.DisplayLayout.Bands[0].Columns[KEY_WORK_EMAIL].EditorComponent = ultraFormattedTextEditor;
                this.ultraGridContacts.DisplayLayout.Bands[0].Columns[KEY_WORK_EMAIL].CellActivation = Activation.AllowEdit;

                this.ultraGridContacts.DisplayLayout.Bands[0].Columns[KEY_PROFILE_URL].EditorComponent = ultraFormattedTextEditor;
                this.ultraGridContacts.DisplayLayout.Bands[0].Columns[KEY_PROFILE_URL].CellActivation = Activation.AllowEdit;

                this.ultraGridContacts.DisplayLayout.Bands[0].Columns[KEY_BLOG_URL].EditorComponent = ultraFormattedTextEditor;
                this.ultraGridContacts.DisplayLayout.Bands[0].Columns[KEY_BLOG_URL].CellActivation = Activation.AllowEdit;
               
                this.ultraGridContacts.DisplayLayout.Bands[0].Columns[KEY_WORK_URL].EditorComponent = ultraFormattedTextEditor;
                this.ultraGridContacts.DisplayLayout.Bands[0].Columns[KEY_WORK_URL].CellActivation = Activation.AllowEdit;
                
                this.ultraGridContacts.DisplayLayout.Bands[0].Columns[KEY_OTHER_URL].EditorComponent = ultraFormattedTextEditor;
                this.ultraGridContacts.DisplayLayout.Bands[0].Columns[KEY_OTHER_URL].CellActivation = Activation.AllowEdit;

                // Row selectors are shown in their own header element; both the active row and the
                // active changed row show the arrow image, while a changed row that is not active
                // gets no image.
                this.ultraGridContacts.DisplayLayout.Override.RowSelectorHeaderStyle = RowSelectorHeaderStyle.SeparateElement;
                this.ultraGridContacts.DisplayLayout.Override.RowSelectors = DefaultableBoolean.True;
                this.ultraGridContacts.DisplayLayout.RowSelectorImages.ActiveAndDataChangedImage = global::Pribedex.Applications.Selmezo.Properties.Resources.arrow_selected;
                this.ultraGridContacts.DisplayLayout.RowSelectorImages.DataChangedImage = null;
                this.ultraGridContacts.DisplayLayout.RowSelectorImages.ActiveRowImage = global::Pribedex.Applications.Selmezo.Properties.Resources.arrow_selected;

                // Unused space below the last row is left blank rather than filled with empty
                // rows.
                this.ultraGridContacts.DisplayLayout.EmptyRowSettings.ShowEmptyRows = false;

                // Captions come from localized strings on every load, overriding any captions
                // stored in the layout file. Each string key matches its column key except the
                // work fax column, which uses "FAX_NUMBER".
                this.ultraGridContacts.DisplayLayout.Bands[0].Columns[KEY_FILE_AS].Header.Caption = Pribedex.Applications.Selmezo.SR.GetString("FILE_AS");

                this.ultraGridContacts.DisplayLayout.Bands[0].Columns[KEY_TITLE].Header.Caption = Pribedex.Applications.Selmezo.SR.GetString("TITLE");
                this.ultraGridContacts.DisplayLayout.Bands[0].Columns[KEY_FIRST_NAME].Header.Caption = Pribedex.Applications.Selmezo.SR.GetString("FIRST_NAME");
                this.ultraGridContacts.DisplayLayout.Bands[0].Columns[KEY_MIDDLE_INITIAL_NAME].Header.Caption = Pribedex.Applications.Selmezo.SR.GetString("MIDDLE_INITIAL_NAME");
                this.ultraGridContacts.DisplayLayout.Bands[0].Columns[KEY_LAST_NAME].Header.Caption = Pribedex.Applications.Selmezo.SR.GetString("LAST_NAME");
                this.ultraGridContacts.DisplayLayout.Bands[0].Columns[KEY_SUFFIX].Header.Caption = Pribedex.Applications.Selmezo.SR.GetString("SUFFIX");

                this.ultraGridContacts.DisplayLayout.Bands[0].Columns[KEY_HOME_EMAIL].Header.Caption = Pribedex.Applications.Selmezo.SR.GetString("HOME_EMAIL");
                this.ultraGridContacts.DisplayLayout.Bands[0].Columns[KEY_WORK_EMAIL].Header.Caption = Pribedex.Applications.Selmezo.SR.GetString("WORK_EMAIL");
                this.ultraGridContacts.DisplayLayout.Bands[0].Columns[KEY_OTHER_EMAIL].Header.Caption = Pribedex.Applications.Selmezo.SR.GetString("OTHER_EMAIL");

                this.ultraGridContacts.DisplayLayout.Bands[0].Columns[KEY_COMPANY].Header.Caption = Pribedex.Applications.Selmezo.SR.GetString("COMPANY");
                this.ultraGridContacts.DisplayLayout.Bands[0].Columns[KEY_DEPARTMENT].Header.Caption = Pribedex.Applications.Selmezo.SR.GetString("DEPARTMENT");
                this.ultraGridContacts.DisplayLayout.Bands[0].Columns[KEY_GROUP].Header.Caption = Pribedex.Applications.Selmezo.SR.GetString("GROUP");
                this.ultraGridContacts.DisplayLayout.Bands[0].Columns[KEY_CATEGORY].Header.Caption = Pribedex.Applications.Selmezo.SR.GetString("CATEGORY");
                this.ultraGridContacts.DisplayLayout.Bands[0].Columns[KEY_JOB_TITLE].Header.Caption = Pribedex.Applications.Selmezo.SR.GetString("JOB_TITLE");

                this.ultraGridContacts.DisplayLayout.Bands[0].Columns[KEY_MOBILE_PHONE].Header.Caption = Pribedex.Applications.Selmezo.SR.GetString("MOBILE_PHONE");
                this.ultraGridContacts.DisplayLayout.Bands[0].Columns[KEY_HOME_PHONE].Header.Caption = Pribedex.Applications.Selmezo.SR.GetString("HOME_PHONE");
                this.ultraGridContacts.DisplayLayout.Bands[0].Columns[KEY_WORK_PHONE].Header.Caption = Pribedex.Applications.Selmezo.SR.GetString("WORK_PHONE");
                this.ultraGridContacts.DisplayLayout.Bands[0].Columns[KEY_MAIN_PHONE].Header.Caption = Pribedex.Applications.Selmezo.SR.GetString("MAIN_PHONE");
                this.ultraGridContacts.DisplayLayout.Bands[0].Columns[KEY_WORK_FAX].Header.Caption = Pribedex.Applications.Selmezo.SR.GetString("FAX_NUMBER");
                this.ultraGridContacts.DisplayLayout.Bands[0].Columns[KEY_HOME_FAX].Header.Caption = Pribedex.Applications.Selmezo.SR.GetString("HOME_FAX");
                this.ultraGridContacts.DisplayLayout.Bands[0].Columns[KEY_GOOGLE_VOICE].Header.Caption = Pribedex.Applications.Selmezo.SR.GetString("GOOGLE_VOICE");
                this.ultraGridContacts.DisplayLayout.Bands[0].Columns[KEY_PAGER].Header.Caption = Pribedex.Applications.Selmezo.SR.GetString("PAGER");
                this.ultraGridContacts.DisplayLayout.Bands[0].Columns[KEY_OTHER_PHONE].Header.Caption = Pribedex.Applications.Selmezo.SR.GetString("OTHER_PHONE");
                this.ultraGridContacts.DisplayLayout.Bands[0].Columns[KEY_MOBILE_SEND_TO].Header.Caption = Pribedex.Applications.Selmezo.SR.GetString("MOBILE_SEND_TO");
                
                this.ultraGridContacts.DisplayLayout.Bands[0].Columns[KEY_HOME_ADDRESS].Header.Caption = Pribedex.Applications.Selmezo.SR.GetString("HOME_ADDRESS");
                this.ultraGridContacts.DisplayLayout.Bands[0].Columns[KEY_WORK_ADDRESS].Header.Caption = Pribedex.Applications.Selmezo.SR.GetString("WORK_ADDRESS");
                this.ultraGridContacts.DisplayLayout.Bands[0].Columns[KEY_OTHER_ADDRESS].Header.Caption = Pribedex.Applications.Selmezo.SR.GetString("OTHER_ADDRESS");
                
                this.ultraGridContacts.DisplayLayout.Bands[0].Columns[KEY_PROFILE_URL].Header.Caption = Pribedex.Applications.Selmezo.SR.GetString("PROFILE_URL");
                this.ultraGridContacts.DisplayLayout.Bands[0].Columns[KEY_BLOG_URL].Header.Caption = Pribedex.Applications.Selmezo.SR.GetString("BLOG_URL");
                this.ultraGridContacts.DisplayLayout.Bands[0].Columns[KEY_HOME_PAGE].Header.Caption = Pribedex.Applications.Selmezo.SR.GetString("HOME_PAGE");
                this.ultraGridContacts.DisplayLayout.Bands[0].Columns[KEY_WORK_URL].Header.Caption = Pribedex.Applications.Selmezo.SR.GetString("WORK_URL");
                this.ultraGridContacts.DisplayLayout.Bands[0].Columns[KEY_OTHER_URL].Header.Caption = Pribedex.Applications.Selmezo.SR.GetString("OTHER_URL");

                this.ultraGridContacts.DisplayLayout.Bands[0].Columns[KEY_NOTES].Header.Caption = Pribedex.Applications.Selmezo.SR.GetString("NOTES");

                this.ultraGridContacts.DisplayLayout.Bands[0].Columns[KEY_BIRTHDAY].Header.Caption = Pribedex.Applications.Selmezo.SR.GetString("BIRTHDAY");
                // Grouping by birthday or anniversary buckets rows by calendar month and year
                // rather than by exact date.
                this.ultraGridContacts.DisplayLayout.Bands[0].Columns[KEY_BIRTHDAY].GroupByMode = GroupByMode.CalendarMonthYear;
                this.ultraGridContacts.DisplayLayout.Bands[0].Columns[KEY_ANNIVERSARY].Header.Caption = Pribedex.Applications.Selmezo.SR.GetString("ANNIVERSARY");
                this.ultraGridContacts.DisplayLayout.Bands[0].Columns[KEY_ANNIVERSARY].GroupByMode = GroupByMode.CalendarMonthYear;

                this.ultraGridContacts.DisplayLayout.Bands[0].Columns[KEY_NICKNAME].Header.Caption = Pribedex.Applications.Selmezo.SR.GetString("NICKNAME");
                this.ultraGridContacts.DisplayLayout.Bands[0].Columns[KEY_SPOUSE].Header.Caption = Pribedex.Applications.Selmezo.SR.GetString("SPOUSE");

                // The group-by box prompt is localized like the column captions.
                this.ultraGridContacts.DisplayLayout.GroupByBox.Prompt = Pribedex.Applications.Selmezo.SR.GetString("DRAG_COLUMN_HEADER_TO_GROUP");

                // Filters saved in the layout file are dropped and the grid refreshed, so the list
                // always opens unfiltered.
                this.ultraGridContacts.DisplayLayout.Bands[0].ColumnFilters.ClearAllFilters();
                this.ultraGridContacts.DisplayLayout.RefreshFilters();

                // Cell font size is fixed at 9 points regardless of the saved layout.
                this.ultraGridContacts.DisplayLayout.Override.CellAppearance.FontData.SizeInPoints = 9;
                // Group rows show the grouped value and its row count; a group "Friends" with 12
                // contacts reads "Friends (12)".
                this.ultraGridContacts.DisplayLayout.Bands[0].Override.GroupByRowDescriptionMask = "[value] ([count])";

                // Tracks whether the settings list made any column visible; it stays false when
                // the list is empty or names no existing column key.
                bool atLeastOneColumnIsVisible = false;
                // An empty settings list skips the loop, so columns keep the hidden state from the
                // file or designer.
                if (ProgramSettings.ContactListVisibleColumnNames.Count > 0)
                {
                    // The enumerator is disposed by the using block once every column in the first
                    // band has been visited.
                    using (ColumnEnumerator ce = this.ultraGridContacts.DisplayLayout.Bands[0].Columns.GetEnumerator())
                    {
                        while (ce.MoveNext())
                        {
                            UltraGridColumn ugc = ce.Current;
                            // Every column not named in the settings list is hidden; with a list
                            // of two existing keys, exactly two columns stay visible.
                            ugc.Hidden = !ProgramSettings.ContactListVisibleColumnNames.Contains(ugc.Key);
                            if (!ugc.Hidden)
                            {
                                atLeastOneColumnIsVisible = true;
                            }
                        }
                    }
                }

                //If no column are displayed, default to these

                if (!atLeastOneColumnIsVisible)
                {
                    // Fallback makes ten columns visible: file-as, category, three emails, three
                    // phones, birthday and notes. It hides nothing, so with an empty settings list
                    // these ten are added to whatever was already visible.
                    this.ultraGridContacts.DisplayLayout.Bands[0].Columns[KEY_FILE_AS].Hidden = false;
                    this.ultraGridContacts.DisplayLayout.Bands[0].Columns[KEY_CATEGORY].Hidden = false;

                    this.ultraGridContacts.DisplayLayout.Bands[0].Columns[KEY_HOME_EMAIL].Hidden = false;
                    this.ultraGridContacts.DisplayLayout.Bands[0].Columns[KEY_WORK_EMAIL].Hidden = false;
                    this.ultraGridContacts.DisplayLayout.Bands[0].Columns[KEY_OTHER_EMAIL].Hidden = false;

                    this.ultraGridContacts.DisplayLayout.Bands[0].Columns[KEY_MOBILE_PHONE].Hidden = false;
                    this.ultraGridContacts.DisplayLayout.Bands[0].Columns[KEY_HOME_PHONE].Hidden = false;
                    this.ultraGridContacts.DisplayLayout.Bands[0].Columns[KEY_WORK_PHONE].Hidden = false;

                    this.ultraGridContacts.DisplayLayout.Bands[0].Columns[KEY_BIRTHDAY].Hidden = false;

                    this.ultraGridContacts.DisplayLayout.Bands[0].Columns[KEY_NOTES].Hidden = false;

                }
            }
            catch (Exception)
            {
            }
        }
        
        #endregion

        #region SaveLayout
        /// <summary>
        /// Saves the grid layout.
        /// </summary>
        public void SaveLayout()
        {
            // Any failure while writing, such as an unwritable path, is discarded and the previous
            // file content stays in place.
            try
            {
                // Writes the full display layout to the same file LoadLayout reads.
                ultraGridContacts.DisplayLayout.SaveAsXml(m_layoutFileName);
            }
            catch
            {
            }
        }
        
        #endregion
        
        #endregion

        #region ExportToExcel

        /// <summary>
        /// Exports every grid row the exporter handles to an .xls file chosen by the user, then
        /// offers to open it. Failures from the dialog or the export are caught by the outer
        /// handler, while a failure to open the finished file is caught separately, so each gets
        /// its own message.
        /// </summary>
        private void ExportToExcel()
        {
            try
            {
                SaveFileDialog saveFileDialog = new SaveFileDialog();

                saveFileDialog.Title = SR.GetString("EXPORT_CONTACTS_TO_AN_EXCEL_WORKBOOK");
                // The filter offers only the .xls type, labelled with a localized caption.
                saveFileDialog.Filter = SR.GetString("EXCEL_WORKBOOK") + " (*.xls)|*.xls";
                // RestoreDirectory resets the process's current directory after the dialog closes,
                // so browsing does not change relative paths used elsewhere.
                saveFileDialog.RestoreDirectory = true;
                // The dialog opens in the user's personal documents folder.
                saveFileDialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);

                // Cancelling the dialog skips the export and all messages.
                if (saveFileDialog.ShowDialog(this) == DialogResult.OK)
                {
                    // A non-null workbook from the exporter is taken as success; a null result
                    // ends the method with no message.
                    if (ultraGridExcelExporter.Export(ultraGridContacts, saveFileDialog.FileName) != null)
                    {

                        // This inner handler keeps a failure to open the file from reaching the
                        // outer catch, which would wrongly report the export itself as failed.
                        try
                        {
                            // The success message doubles as a Yes/No question; only Yes opens the
                            // file.
                            if (FormMessageBox.Show(this, SR.GetString("EXPORT_CONTACTS_SUCCESS_MESSAGE") + "\n\n" + SR.GetString("EXPORT_TO_EXCEL_SUCCESS_NOTE"), SR.GetString("EXPORT_TO_EXCEL_SUCCESS_TITLE"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                            {
                                // Process.Start with a file path asks the shell to open it with
                                // the application registered for .xls files.
                                Process.Start(saveFileDialog.FileName);
                            }
                        }
                        catch (Exception ex)
                        {
                            // Shows the localized open-error text followed by the exception's own
                            // message on a new line.
                            FormMessageBox.Show(this, SR.GetString("EXPORT_TO_EXCEL_OPEN_ERROR_MESSAGE") + "\n" + ex.Message, SR.GetString("EXPORT_TO_EXCEL_OPEN_ERROR_TITLE"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }

                    }

                }
                // The dialog is disposed here only when no exception was thrown before this line.
                saveFileDialog.Dispose();

            }
            catch (Exception ex)
            {
                // Catches failures from the dialog or the export, showing the localized
                // export-error text followed by the exception message.
                FormMessageBox.Show(this, SR.GetString("EXPORT_TO_EXCEL_ERROR_MESSAGE") + "\n" + ex.Message, SR.GetString("EXPORT_TO_EXCEL_ERROR_TITLE"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        
        #endregion

    }
}
