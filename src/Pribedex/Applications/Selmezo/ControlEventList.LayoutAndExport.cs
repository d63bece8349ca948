/*
 * Sets up the event list grid, clears its rows and caches, sets the list's date-range controls,
 * and exports the grid to an Excel workbook. LoadLayoutEvents first restores a saved XML layout if
 * one exists. It then reapplies column behaviour, captions and grid-wide overrides on top of it,
 * so the file contributes only what the later code leaves untouched. Finally it picks the visible
 * columns from ProgramSettings, falling back to a default set. ClearEventRows empties the data
 * source together with the two row caches this class shares, disposing cached appointments that
 * the shared calendar no longer contains. ExportEvents runs a save dialog, the Excel export and an
 * optional open step, each with its own error message.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using Infragistics.Win.UltraWinSchedule;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinGrid.ExcelExport;
using Infragistics.Win.SupportDialogs.FilterUIProvider;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinDataSource;
using Pribedex.Applications.Selmezo.Data;
using System.Drawing;
using System.IO;
using Infragistics.Win.UltraWinToolbars;
using Pribedex.Applications.Selmezo.Properties;

using SelectType = Infragistics.Win.UltraWinGrid.SelectType;
using Resources = Pribedex.Applications.Selmezo.Properties.Resources;
namespace Pribedex.Applications.Selmezo
{
    public partial class ControlEventList : LocalizableControl
    {
        // private static UltraCalendarInfo m_calendarInfo;  // declared in ControlEventList.SharedState.cs
        // private static FormMain m_mainForm;  // declared in ControlEventList.SharedState.cs

        public void LoadLayoutEvents()
        {
            // Any exception is swallowed here, so the remaining setup steps after the failing line
            // are skipped and the grid keeps whatever had been applied up to that point.
            try
            {
                // The saved layout is loaded before the explicit settings below, so those settings
                // override it; with no file the grid keeps its current layout.
                if (File.Exists(m_layoutFileNameEvents))
                    ultraGridEvents.DisplayLayout.LoadFromXml(m_layoutFileNameEvents);

                // Maps each custom event field UID to its definition, so any grid column whose key
                // equals a UID gets that field's name as its header.
                Dictionary<string, CustomField> customEventFieldMap = new Dictionary<string, CustomField>();
                foreach (CustomField field in m_mainForm.CustomFields.EventFields.Fields)
                {
                    // Empty UIDs are skipped and only the first field with a given UID is kept,
                    // because Dictionary.Add throws on a duplicate key and the catch would abandon
                    // the rest of the setup.
                    if (field.UID.Length > 0 && !customEventFieldMap.ContainsKey(field.UID))
                        customEventFieldMap.Add(field.UID, field);
                }

                foreach (var column in ultraGridEvents.DisplayLayout.Bands[0].Columns)
                {
                    if (customEventFieldMap.ContainsKey(column.Key))
                    {
                        // ActivateOnly with RowSelect lets a cell become active but not editable,
                        // and a click selects the whole row; most columns below repeat this pair.
                        column.CellActivation = Activation.ActivateOnly;
                        column.CellClickAction = CellClickAction.RowSelect;
                        column.Header.Caption = customEventFieldMap[column.Key].Name;
                    }
                }

                // COL_OBJECT gets no caption because it is hidden further down.
                ultraGridEvents.DisplayLayout.Bands[0].Columns[COL_OBJECT].CellActivation = Activation.ActivateOnly;
                ultraGridEvents.DisplayLayout.Bands[0].Columns[COL_OBJECT].CellClickAction = CellClickAction.RowSelect;

                ultraGridEvents.DisplayLayout.Bands[0].Columns[COL_TYPE].CellActivation = Activation.ActivateOnly;
                ultraGridEvents.DisplayLayout.Bands[0].Columns[COL_TYPE].CellClickAction = CellClickAction.RowSelect;
                ultraGridEvents.DisplayLayout.Bands[0].Columns[COL_TYPE].Header.Caption = SR.GetString("TYPE");

                // Of the standard columns listed here, Completed is the only one that allows
                // editing and keeps the default click action.
                ultraGridEvents.DisplayLayout.Bands[0].Columns[COL_COMPLETED].CellActivation = Activation.AllowEdit;
                ultraGridEvents.DisplayLayout.Bands[0].Columns[COL_COMPLETED].CellClickAction = CellClickAction.Default;
                ultraGridEvents.DisplayLayout.Bands[0].Columns[COL_COMPLETED].Header.Caption = SR.GetString("COMPLETED");

                ultraGridEvents.DisplayLayout.Bands[0].Columns[COL_TITLE].CellActivation = Activation.ActivateOnly;
                ultraGridEvents.DisplayLayout.Bands[0].Columns[COL_TITLE].CellClickAction = CellClickAction.RowSelect;
                ultraGridEvents.DisplayLayout.Bands[0].Columns[COL_TITLE].Header.Caption = SR.GetString("TITLE");

                ultraGridEvents.DisplayLayout.Bands[0].Columns[COL_LOCATION].CellActivation = Activation.ActivateOnly;
                ultraGridEvents.DisplayLayout.Bands[0].Columns[COL_LOCATION].CellClickAction = CellClickAction.RowSelect;
                ultraGridEvents.DisplayLayout.Bands[0].Columns[COL_LOCATION].Header.Caption = SR.GetString("LOCATION");

                ultraGridEvents.DisplayLayout.Bands[0].Columns[COL_CALENDAR].CellActivation = Activation.ActivateOnly;
                ultraGridEvents.DisplayLayout.Bands[0].Columns[COL_CALENDAR].CellClickAction = CellClickAction.RowSelect;
                ultraGridEvents.DisplayLayout.Bands[0].Columns[COL_CALENDAR].Header.Caption = SR.GetString("CALENDAR");

                ultraGridEvents.DisplayLayout.Bands[0].Columns[COL_START].CellActivation = Activation.ActivateOnly;
                ultraGridEvents.DisplayLayout.Bands[0].Columns[COL_START].CellClickAction = CellClickAction.RowSelect;
                ultraGridEvents.DisplayLayout.Bands[0].Columns[COL_START].Header.Caption = SR.GetString("START");
                // OutlookDate grouping buckets rows into relative date ranges instead of making
                // one group per distinct timestamp; the same is set for the end column.
                ultraGridEvents.DisplayLayout.Bands[0].Columns[COL_START].GroupByMode = GroupByMode.OutlookDate;

                ultraGridEvents.DisplayLayout.Bands[0].Columns[COL_END].CellActivation = Activation.ActivateOnly;
                ultraGridEvents.DisplayLayout.Bands[0].Columns[COL_END].CellClickAction = CellClickAction.RowSelect;
                ultraGridEvents.DisplayLayout.Bands[0].Columns[COL_END].Header.Caption = SR.GetString("END");
                ultraGridEvents.DisplayLayout.Bands[0].Columns[COL_END].GroupByMode = GroupByMode.OutlookDate;

                // Duration is addressed by a literal key rather than a constant, so renaming that
                // column means changing this string here and in the default-visibility block
                // below.
                ultraGridEvents.DisplayLayout.Bands[0].Columns["Duration"].CellActivation = Activation.ActivateOnly;
                ultraGridEvents.DisplayLayout.Bands[0].Columns["Duration"].CellClickAction = CellClickAction.RowSelect;
                ultraGridEvents.DisplayLayout.Bands[0].Columns["Duration"].Header.Caption = SR.GetString("DURATION");

                ultraGridEvents.DisplayLayout.Bands[0].Columns[COL_RECURRENCE].CellActivation = Activation.ActivateOnly;
                ultraGridEvents.DisplayLayout.Bands[0].Columns[COL_RECURRENCE].CellClickAction = CellClickAction.RowSelect;
                ultraGridEvents.DisplayLayout.Bands[0].Columns[COL_RECURRENCE].Header.Caption = SR.GetString("RECURRENCE");

                ultraGridEvents.DisplayLayout.Bands[0].Columns[COL_RECURRENCE_SUMMARY].CellActivation = Activation.ActivateOnly;
                ultraGridEvents.DisplayLayout.Bands[0].Columns[COL_RECURRENCE_SUMMARY].CellClickAction = CellClickAction.RowSelect;
                ultraGridEvents.DisplayLayout.Bands[0].Columns[COL_RECURRENCE_SUMMARY].Header.Caption = SR.GetString("RECURRENCE_SUMMARY");

                ultraGridEvents.DisplayLayout.Bands[0].Columns[COL_REMINDER].CellActivation = Activation.ActivateOnly;
                ultraGridEvents.DisplayLayout.Bands[0].Columns[COL_REMINDER].CellClickAction = CellClickAction.RowSelect;
                ultraGridEvents.DisplayLayout.Bands[0].Columns[COL_REMINDER].Header.Caption = SR.GetString("REMINDER");

                ultraGridEvents.DisplayLayout.Bands[0].Columns[COL_REMINDER_SUMMARY].CellActivation = Activation.ActivateOnly;
                ultraGridEvents.DisplayLayout.Bands[0].Columns[COL_REMINDER_SUMMARY].CellClickAction = CellClickAction.RowSelect;
                ultraGridEvents.DisplayLayout.Bands[0].Columns[COL_REMINDER_SUMMARY].Header.Caption = SR.GetString("REMINDER_SUMMARY");

                ultraGridEvents.DisplayLayout.Bands[0].Columns[COL_CATEGORY].CellActivation = Activation.ActivateOnly;
                ultraGridEvents.DisplayLayout.Bands[0].Columns[COL_CATEGORY].CellClickAction = CellClickAction.RowSelect;
                ultraGridEvents.DisplayLayout.Bands[0].Columns[COL_CATEGORY].Header.Caption = SR.GetString("CATEGORY");

                ultraGridEvents.DisplayLayout.Bands[0].Columns[COL_PRIORITY].CellActivation = Activation.ActivateOnly;
                ultraGridEvents.DisplayLayout.Bands[0].Columns[COL_PRIORITY].CellClickAction = CellClickAction.RowSelect;
                ultraGridEvents.DisplayLayout.Bands[0].Columns[COL_PRIORITY].Header.Caption = SR.GetString("PRIORITY");

                ultraGridEvents.DisplayLayout.Bands[0].Columns[COL_DESCRIPTION].CellActivation = Activation.ActivateOnly;
                ultraGridEvents.DisplayLayout.Bands[0].Columns[COL_DESCRIPTION].CellClickAction = CellClickAction.RowSelect;
                ultraGridEvents.DisplayLayout.Bands[0].Columns[COL_DESCRIPTION].Header.Caption = SR.GetString("DESCRIPTION");
                // Word trimming cuts long descriptions at a word boundary when the cell is too
                // small.
                ultraGridEvents.DisplayLayout.Bands[0].Columns[COL_DESCRIPTION].CellAppearance.TextTrimming = TextTrimming.Word;

                ultraGridEvents.DisplayLayout.Bands[0].Columns[COL_SORTABLE_DATE].CellActivation = Activation.ActivateOnly;
                ultraGridEvents.DisplayLayout.Bands[0].Columns[COL_SORTABLE_DATE].CellClickAction = CellClickAction.RowSelect;
                // This column reuses the START caption, so two headers can read the same if both
                // columns are visible.
                ultraGridEvents.DisplayLayout.Bands[0].Columns[COL_SORTABLE_DATE].Header.Caption = SR.GetString("START");

                ultraGridEvents.DisplayLayout.Bands[0].Columns[COL_OBJECT].Hidden = true;
                // These settings overwrite the TYPE caption set above with an empty one and pin
                // the column to 20 pixels.
                ultraGridEvents.DisplayLayout.Bands[0].Columns[COL_TYPE].Hidden = true;
                ultraGridEvents.DisplayLayout.Bands[0].Columns[COL_TYPE].MinWidth = 20;
                ultraGridEvents.DisplayLayout.Bands[0].Columns[COL_TYPE].MaxWidth = 20;
                ultraGridEvents.DisplayLayout.Bands[0].Columns[COL_TYPE].Header.Caption = "";
                // Completed is likewise narrowed to exactly 20 pixels, and the caption assigned
                // above is replaced with an empty one.
                ultraGridEvents.DisplayLayout.Bands[0].Columns[COL_COMPLETED].MinWidth = 20;
                ultraGridEvents.DisplayLayout.Bands[0].Columns[COL_COMPLETED].MaxWidth = 20;
                ultraGridEvents.DisplayLayout.Bands[0].Columns[COL_COMPLETED].Header.Caption = "";
                // Reset restores every layout-level override property, including any loaded from
                // the XML file, before the lines below set the ones this list needs.
                ultraGridEvents.DisplayLayout.Override.Reset();
                // Extended selection allows several rows to be selected with Ctrl or Shift.
                ultraGridEvents.DisplayLayout.Override.SelectTypeRow = SelectType.Extended;
                ultraGridEvents.DisplayLayout.Override.FilterUIProvider = ultraGridFilterUIProvider;
                // Active and selected appearances are turned off and nulled, leaving the black
                // 2-pixel selection overlay border set below as the visual cue.
                ultraGridEvents.DisplayLayout.Override.SelectedAppearancesEnabled = DefaultableBoolean.False;
                ultraGridEvents.DisplayLayout.Override.ActiveAppearancesEnabled = DefaultableBoolean.False;
                ultraGridEvents.DisplayLayout.Override.ActiveCellAppearance = null;
                ultraGridEvents.DisplayLayout.Override.SelectedCellAppearance = null;
                ultraGridEvents.DisplayLayout.Override.ActiveRowAppearance = null;
                ultraGridEvents.DisplayLayout.Override.SelectedRowAppearance = null;
                ultraGridEvents.DisplayLayout.Override.ActiveRowCellAppearance = null;
                ultraGridEvents.DisplayLayout.SelectionOverlayBorderColor = Color.Black;
                ultraGridEvents.DisplayLayout.SelectionOverlayBorderThickness = 2;
                ultraGridEvents.DisplayLayout.Override.AllowRowFiltering = DefaultableBoolean.True;
                // OutlookGroupBy enables the group-by box; group rows start expanded so grouped
                // events stay visible.
                ultraGridEvents.DisplayLayout.ViewStyleBand = ViewStyleBand.OutlookGroupBy;
                ultraGridEvents.DisplayLayout.Override.GroupByRowInitialExpansionState = GroupByRowInitialExpansionState.Expanded;
                // AutoFree sizes each row to its own content, which suits the word-trimmed
                // description.
                ultraGridEvents.DisplayLayout.Override.RowSizing = RowSizing.AutoFree;
                ultraGridEvents.DisplayLayout.Override.SummaryDisplayArea = SummaryDisplayAreas.None;
                ultraGridEvents.DisplayLayout.GroupByBox.Prompt = SR.GetString("DRAG_COLUMN_HEADER_TO_GROUP");
                ultraGridEvents.DisplayLayout.Override.RowSelectorHeaderStyle = RowSelectorHeaderStyle.SeparateElement;
                ultraGridEvents.DisplayLayout.Override.RowSelectors = DefaultableBoolean.True;
                ultraGridEvents.DisplayLayout.RowSelectorImages.ActiveAndDataChangedImage = Resources.arrow_selected;
                ultraGridEvents.DisplayLayout.RowSelectorImages.DataChangedImage = null;
                ultraGridEvents.DisplayLayout.RowSelectorImages.ActiveRowImage = Resources.arrow_selected;
                ultraGridEvents.DisplayLayout.EmptyRowSettings.ShowEmptyRows = false;
                ultraGridEvents.DisplayLayout.BorderStyle = UIElementBorderStyle.None;
                // Group rows show the value followed by the row count, for example a category with
                // three events reads "Work (3)".
                ultraGridEvents.DisplayLayout.Bands[0].Override.GroupByRowDescriptionMask = "[value] ([count])";
                // When the toolbar has the show-group-by-box tool, its check state mirrors the
                // box's current visibility, which may come from the loaded layout; without the
                // tool the box is forced hidden.
                if (ultraToolbarsManager.Tools.Exists(MENU_SHOW_GROUP_BY_BOX))
                {
                    ((StateButtonTool)ultraToolbarsManager.Tools[MENU_SHOW_GROUP_BY_BOX]).Checked = !ultraGridEvents.DisplayLayout.GroupByBox.Hidden;
                }
                else
                {
                    ultraGridEvents.DisplayLayout.GroupByBox.Hidden = true;
                }
                // Filters are cleared after the layout load, so filters stored in the XML file do
                // not carry over.
                ultraGridEvents.DisplayLayout.Bands[0].ColumnFilters.ClearAllFilters();
                ultraGridEvents.DisplayLayout.RefreshFilters();
                bool atLeastOneVisible = false;
                // Each column is visible only if its key is in the saved list; an empty list skips
                // this loop and leaves the current Hidden flags as they are.
                if (ProgramSettings.EventListVisibleColumnNames.Count > 0)
                {
                    foreach (UltraGridColumn column in ultraGridEvents.DisplayLayout.Bands[0].Columns)
                    {
                        column.Hidden = !ProgramSettings.EventListVisibleColumnNames.Contains(column.Key);
                        if (!column.Hidden)
                            atLeastOneVisible = true;
                    }
                }

                // Fallback when the saved list is empty or names none of the current columns. In
                // the first case the other columns keep their existing Hidden state; in the second
                // the loop has already hidden all of them, so only these nine show.
                if (!atLeastOneVisible)
                {
                    ultraGridEvents.DisplayLayout.Bands[0].Columns[COL_COMPLETED].Hidden = false;
                    ultraGridEvents.DisplayLayout.Bands[0].Columns[COL_TITLE].Hidden = false;
                    ultraGridEvents.DisplayLayout.Bands[0].Columns[COL_LOCATION].Hidden = false;
                    ultraGridEvents.DisplayLayout.Bands[0].Columns[COL_CALENDAR].Hidden = false;
                    ultraGridEvents.DisplayLayout.Bands[0].Columns[COL_START].Hidden = false;
                    ultraGridEvents.DisplayLayout.Bands[0].Columns["Duration"].Hidden = false;
                    ultraGridEvents.DisplayLayout.Bands[0].Columns[COL_CATEGORY].Hidden = false;
                    ultraGridEvents.DisplayLayout.Bands[0].Columns[COL_REMINDER_SUMMARY].Hidden = false;
                    ultraGridEvents.DisplayLayout.Bands[0].Columns[COL_RECURRENCE_SUMMARY].Hidden = false;
                }
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// Removes every row from the event data source and both row caches; only cached
        /// appointments absent from the shared calendar's Appointments are disposed.
        /// </summary>
        public void ClearEventRows()
        {
            try
            {
                // Disposal has to run before the grid-row cache is cleared, because the cache keys
                // are the only references this method holds to those appointments.
                foreach (var appt in m_eventGridRowCache.Keys)
                {
                    if (!m_calendarInfo.Appointments.Contains(appt))
                        appt.Dispose();
                }
                // The data source rows and both caches are cleared together, so the caches never
                // refer to rows that no longer exist.
                ultraDataSourceEvents.Rows.Clear();
                m_eventDataRowCache.Clear();
                m_eventGridRowCache.Clear();
            }
            catch (System.Exception ex)
            {
                // The error is recorded with ErrorHandler and then rethrown to the caller.
                ErrorHandler.StackError(ex);
                throw ex;
            }
        }

        /// <summary>
        /// Switches the list to a custom date range with the given bounds and binds the print
        /// document to the event grid.
        /// </summary>
        public void SetListOptions(DateTime startDate, DateTime endDate)
        {
            try
            {
                // The range mode is chosen by assigning a display text as the combo's value; it is
                // set before the two bounds.
                ultraComboEditorShowRangeEvents.Value = "A range of dates";
                ultraCalendarComboStartDateEvents.Value = startDate;
                ultraCalendarComboEndDateEvents.Value = endDate;
                ultraGridPrintDocument.Grid = ultraGridEvents;
            }
            catch (System.Exception ex)
            {
                ErrorHandler.StackError(ex);
                throw;
            }
        }

        /// <summary>
        /// The caller's text goes straight into the range combo; the start and end date editors are
        /// left unchanged.
        /// </summary>
        public void SetListOptions(string dateRange)
        {
            try
            {
                ultraComboEditorShowRangeEvents.Value = dateRange;
                ultraGridPrintDocument.Grid = ultraGridEvents;
            }
            catch (System.Exception ex)
            {
                ErrorHandler.StackError(ex);
                throw;
            }
        }

        /// <summary>
        /// Removes the remembered search entries from the text-search combo's drop-down list.
        /// </summary>
        public void ResetSearchHistory()
        {
            try
            {
                ultraComboEditorTextSearchEvents.Items.Clear();
            }
            catch (System.Exception ex)
            {
                ErrorHandler.StackError(ex);
                throw ex;
            }
        }

        /// <summary>
        /// Clears every column filter and refreshes, so previously filtered-out rows reappear; row
        /// filtering stays enabled.
        /// </summary>
        private void ResetEventsFilter()
        {
            try
            {
                ultraGridEvents.DisplayLayout.Bands[0].ColumnFilters.ClearAllFilters();
                ultraGridEvents.DisplayLayout.RefreshFilters();
                ultraGridEvents.DisplayLayout.Override.AllowRowFiltering = DefaultableBoolean.True;
            }
            catch (System.Exception ex)
            {
                ErrorHandler.StackError(ex);
                throw;
            }
        }

        /// <summary>
        /// Lets the user choose a file, exports the grid to it, then offers to open it. Every
        /// failure is shown in a message box instead of being propagated.
        /// </summary>
        private void ExportEvents()
        {
            try
            {
                SaveFileDialog sfd = new SaveFileDialog();
                sfd.Title = SR.GetString("EXPORT_EVENT_LIST_TO_AN_EXCEL_WORKBOOK");
                sfd.Filter = SR.GetString("EXCEL_WORKBOOK") + " (*.xls)|*.xls";
                sfd.RestoreDirectory = true;
                // The dialog opens in the user's documents folder, and RestoreDirectory returns
                // the working directory to its prior value afterwards.
                sfd.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                if (sfd.ShowDialog(this) == DialogResult.OK)
                {
                    // A null result from Export skips the success prompt entirely.
                    if (ultraGridExcelExporter.Export(ultraGridEvents, sfd.FileName) != null)
                    {
                        // Failure to open the exported file gets its own message, separate from
                        // export errors.
                        try
                        {
                            if (FormMessageBox.Show(this, SR.GetString("EVENT_LIST_EXPORTED_OPEN_NOW") +
                                "\n\n" + SR.GetString("EXPORT_TO_EXCEL_SUCCESS_NOTE"),
                                SR.GetString("EXPORT_TO_EXCEL_SUCCESS_TITLE"),
                                MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                            {
                                // Process.Start on a file path opens it with the application
                                // associated with its extension.
                                System.Diagnostics.Process.Start(sfd.FileName);
                            }
                        }
                        catch (Exception ex)
                        {
                            FormMessageBox.Show(this, SR.GetString("EXPORT_TO_EXCEL_OPEN_ERROR_MESSAGE") + "\n" + ex.Message,
                                SR.GetString("EXPORT_TO_EXCEL_OPEN_ERROR_TITLE"),
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                }
                // The dialog is disposed once it has been used, whether the user confirmed it or
                // cancelled.
                sfd.Dispose();
            }
            catch (Exception ex)
            {
                // Errors from creating the dialog or from the export itself end here.
                FormMessageBox.Show(this, SR.GetString("EXPORT_TO_EXCEL_ERROR_MESSAGE") + "\n" + ex.Message,
                    SR.GetString("EXPORT_TO_EXCEL_ERROR_TITLE"),
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

    }
}
