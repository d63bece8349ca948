/*
 * Builds and maintains the note list grid. LoadLayoutNotes restores a saved layout, renames
 * custom-field columns, sets up the fixed columns and applies the saved column visibility; it
 * calls InitializeImages to attach the type-column pictures. UpdateNoteDateRange turns the range
 * combo's text, which SetListOptions sets, into the m_startDateNotes and m_endDateNotes bounds.
 * Each grid row carries its Appointment in the COL_OBJECT cell: GetNoteRow finds a row by that
 * object and stores it in m_noteGridRowCache, and RefreshNoteAppearance only reads that cache.
 * Most methods log through ErrorHandler.StackError and rethrow, while LoadLayoutNotes and
 * ExportNotes catch exceptions instead.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

using Infragistics.Documents.Excel;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinSchedule;
using Infragistics.Win.UltraWinToolbars;

using Pribedex.Applications.Selmezo.Data;

using SelectType = Infragistics.Win.UltraWinGrid.SelectType;
namespace Pribedex.Applications.Selmezo
{
    public partial class ControlNoteList : LocalizableControl
    {
        #region Public Methods
        /// <summary>
        /// Show the note list grid with custom fields and grouping or formating
        /// </summary>
        public void LoadLayoutNotes()
        {
            // Every exception in this block is swallowed by the empty catch. A failure, such as a
            // missing column key, stops the remaining setup at that point, and the grid keeps
            // whatever was already applied.
            try
            {
                // The saved XML layout is loaded first, so every setting below overrides what the
                // file restored. On a first run there is no file, and the grid starts from its
                // designer layout.
                if (File.Exists(m_layoutFileNameNotes))
                {
                    ultraGridNotes.DisplayLayout.LoadFromXml(m_layoutFileNameNotes);
                }

                // Maps custom field UID to field so that a column keyed by a UID gets the field's
                // display name. Fields with an empty UID are skipped, and when two fields share a
                // UID the first one wins.
                Dictionary<string, CustomField> noteFields = new Dictionary<string, CustomField>();
                foreach (CustomField cf in m_mainForm.CustomFields.NoteFields.Fields)
                {
                    if ((cf.UID.Length > 0) && !noteFields.ContainsKey(cf.UID))
                    {
                        noteFields.Add(cf.UID, cf);
                    }
                }


                // Every column in the first band becomes read-only, and a click selects the whole
                // row instead of entering the cell.
                foreach (UltraGridColumn c in ultraGridNotes.DisplayLayout.Bands[0].Columns)
                {
                    c.CellActivation = Activation.ActivateNoEdit;
                    c.CellClickAction = CellClickAction.RowSelect;

                    // Only columns whose key matches a custom field UID are renamed; other columns
                    // keep the caption set further down or loaded from the layout file.
                    if (noteFields.ContainsKey(c.Key))
                    {
                        c.Header.Caption = noteFields[c.Key].Name;
                    }
                }

                ultraGridNotes.DisplayLayout.Override.RowSizing = RowSizing.Fixed;

                // The Note column is multi-line, but with fixed row sizing its text is cut to the
                // row height, and the ellipsis set below marks the cut.
                ultraGridNotes.DisplayLayout.Bands[0].Columns["Note"].CellMultiLine = DefaultableBoolean.True;
                ultraGridNotes.DisplayLayout.Bands[0].Columns[COL_TYPE].Hidden = false;
                ultraGridNotes.DisplayLayout.Bands[0].Columns[COL_OBJECT].ExcludeFromColumnChooser = ExcludeFromColumnChooser.True;
                ultraGridNotes.DisplayLayout.Bands[0].Columns[COL_OBJECT].Hidden = true;
                ultraGridNotes.DisplayLayout.Bands[0].Columns[COL_SORTABLE_DATE].ExcludeFromColumnChooser = ExcludeFromColumnChooser.True;
                ultraGridNotes.DisplayLayout.Bands[0].Columns[COL_SORTABLE_DATE].Hidden = true;

                // The type column shows only a small picture through the value list from
                // InitializeImages. It is kept at exactly 20 pixels, unsortable, unfilterable and
                // out of the column chooser and tab order.
                ultraGridNotes.DisplayLayout.Bands[0].Columns[COL_TYPE].Hidden = true;
                ultraGridNotes.DisplayLayout.Bands[0].Columns[COL_TYPE].AllowRowFiltering = DefaultableBoolean.False;
                ultraGridNotes.DisplayLayout.Bands[0].Columns[COL_TYPE].AutoCompleteMode = Infragistics.Win.AutoCompleteMode.None;
                ultraGridNotes.DisplayLayout.Bands[0].Columns[COL_TYPE].AutoSizeMode = ColumnAutoSizeMode.None;
                ultraGridNotes.DisplayLayout.Bands[0].Columns[COL_TYPE].CellActivation = Activation.ActivateNoEdit;
                ultraGridNotes.DisplayLayout.Bands[0].Columns[COL_TYPE].CellClickAction = CellClickAction.RowSelect;
                ultraGridNotes.DisplayLayout.Bands[0].Columns[COL_TYPE].ExcludeFromColumnChooser = ExcludeFromColumnChooser.True;
                ultraGridNotes.DisplayLayout.Bands[0].Columns[COL_TYPE].Header.Caption = "";
                ultraGridNotes.DisplayLayout.Bands[0].Columns[COL_TYPE].MinWidth = 20;
                ultraGridNotes.DisplayLayout.Bands[0].Columns[COL_TYPE].MaxWidth = 20;
                ultraGridNotes.DisplayLayout.Bands[0].Columns[COL_TYPE].SortIndicator = SortIndicator.Disabled;
                ultraGridNotes.DisplayLayout.Bands[0].Columns[COL_TYPE].TabStop = false;
                ultraGridNotes.DisplayLayout.Bands[0].Columns[COL_TYPE].Width = 20;

                ultraGridNotes.DisplayLayout.Bands[0].Columns["Date"].Header.Caption = SR.GetString("DATE");
                // GroupByMode.Date makes grouping by this column form one group per calendar day
                // rather than per exact time value.
                ultraGridNotes.DisplayLayout.Bands[0].Columns["Date"].GroupByMode = GroupByMode.Date;

                ultraGridNotes.DisplayLayout.Bands[0].Columns["Note"].Header.Caption = SR.GetString("NOTE");
                ultraGridNotes.DisplayLayout.Bands[0].Columns["Note"].CellAppearance.TextTrimming = TextTrimming.EllipsisCharacter;

                ultraGridNotes.DisplayLayout.Bands[0].Columns["Calendar"].Header.Caption = SR.GetString("CALENDAR");
                ultraGridNotes.DisplayLayout.Bands[0].Columns["Category"].Header.Caption = SR.GetString("CATEGORY");

                // The prompt text is shown in the group-by box when no column has been dragged
                // there.
                ultraGridNotes.DisplayLayout.GroupByBox.Prompt = SR.GetString("DRAG_COLUMN_HEADER_TO_GROUP");

                // Reset returns the layout-level Override to its defaults, including values
                // restored from the XML file. The Override settings that follow therefore start
                // from a known state.
                ultraGridNotes.DisplayLayout.Override.Reset();

                ultraGridNotes.DisplayLayout.Override.RowSelectors = DefaultableBoolean.False;
                ultraGridNotes.DisplayLayout.Override.SelectTypeRow = SelectType.Extended;
                ultraGridNotes.DisplayLayout.Override.FilterUIProvider = ultraGridFilterUIProvider;
                // With selected and active appearances off and their appearance objects cleared,
                // selection does not recolor the row. Row backgrounds keep the calendar colors
                // applied by RefreshRowAppearance, and the black two-pixel selection overlay marks
                // selected rows instead.
                ultraGridNotes.DisplayLayout.Override.SelectedAppearancesEnabled = DefaultableBoolean.False;

                ultraGridNotes.DisplayLayout.Override.ActiveAppearancesEnabled = DefaultableBoolean.False;
                ultraGridNotes.DisplayLayout.Override.ActiveCellAppearance = null;
                ultraGridNotes.DisplayLayout.Override.SelectedCellAppearance = null;
                ultraGridNotes.DisplayLayout.Override.ActiveRowAppearance = null;
                ultraGridNotes.DisplayLayout.Override.SelectedRowAppearance = null;
                ultraGridNotes.DisplayLayout.Override.ActiveRowCellAppearance = null;
                ultraGridNotes.DisplayLayout.SelectionOverlayBorderColor = Color.Black;
                ultraGridNotes.DisplayLayout.SelectionOverlayBorderThickness = 2;


                ultraGridNotes.DisplayLayout.Override.AllowRowFiltering = DefaultableBoolean.True;
                ultraGridNotes.DisplayLayout.Override.TipStyleCell = TipStyle.Hide; 
                // OutlookGroupBy enables dragging headers into the group-by box. New group rows
                // start expanded so grouped notes stay visible.
                ultraGridNotes.DisplayLayout.ViewStyleBand = ViewStyleBand.OutlookGroupBy;
                ultraGridNotes.DisplayLayout.Override.GroupByRowInitialExpansionState = GroupByRowInitialExpansionState.Expanded;

                ultraGridNotes.DisplayLayout.Override.RowSelectorHeaderStyle = RowSelectorHeaderStyle.SeparateElement;
                ultraGridNotes.DisplayLayout.Override.RowSelectors = DefaultableBoolean.True;
                // The arrow image marks the active row in the row selector, whether or not its
                // data has changed. The data-changed-only image is cleared, so edits alone show no
                // marker.
                ultraGridNotes.DisplayLayout.RowSelectorImages.ActiveAndDataChangedImage = Properties.Resources.arrow_selected;
                ultraGridNotes.DisplayLayout.RowSelectorImages.DataChangedImage = null;
                ultraGridNotes.DisplayLayout.RowSelectorImages.ActiveRowImage = Properties.Resources.arrow_selected;
                ultraGridNotes.DisplayLayout.EmptyRowSettings.ShowEmptyRows = false;

                // Check to see if there is a group by box settings button or menu item
                if(ultraToolbarsManager.Tools.Exists(MENU_SHOW_GROUP_BY_BOX))
                {
                    ((StateButtonTool)ultraToolbarsManager.Tools[MENU_SHOW_GROUP_BY_BOX]).Checked = !ultraGridNotes.DisplayLayout.GroupByBox.Hidden;
                }
                else
                {
                    // Without the toolbar item the user has no way to show the box again, so it is
                    // hidden. When the item exists, its check state follows the box's visibility
                    // instead.
                    ultraGridNotes.DisplayLayout.GroupByBox.Hidden = true;
                }

                // A stored height of zero or less means no preference, and the grid's default row
                // height stays.
                if (ProgramSettings.NoteListRowHeight > 0)
                {
                    ultraGridNotes.DisplayLayout.Override.DefaultRowHeight = ProgramSettings.NoteListRowHeight;
                }
                // InitializeImages rethrows its errors, which then end in the empty catch of this
                // method.
                InitializeImages();


                // Clear any column filters for the displayed list
                ultraGridNotes.DisplayLayout.Bands[0].ColumnFilters.ClearAllFilters();
                // Filters restored from the layout file are dropped, so the list opens unfiltered.
                ultraGridNotes.DisplayLayout.RefreshFilters();

                // Default band collections
                ultraGridNotes.DisplayLayout.Bands[0].Override.GroupByRowDescriptionMask = "[value] ([count])";

                // If no column is set visible, show the default columns
                bool atLeastOneColVisible = false;
                // With an empty saved list this block is skipped, and the flag stays false.
                if (ProgramSettings.NoteListVisibleColumnNames.Count > 0)
                {
                    // Set visibility for columns
                    foreach (UltraGridColumn c in ultraGridNotes.DisplayLayout.Bands[0].Columns)
                    {
                        // A column is shown only when its key is in the saved list. This also
                        // hides columns made visible above, such as the custom-field columns.
                        c.Hidden = !ProgramSettings.NoteListVisibleColumnNames.Contains(c.Key);
                        if (c.Hidden == false)
                        {
                            atLeastOneColVisible = true;
                        }
                    }
                }
                // Falls back to the four default columns when no saved names exist, or when none
                // of them matches a column key. For example, a saved list holding only keys of
                // removed custom fields leaves every column hidden, and this restores Date,
                // Calendar, Category and Note.
                if (atLeastOneColVisible == false)
                {
                    ultraGridNotes.DisplayLayout.Bands[0].Columns["Date"].Hidden = false;
                    ultraGridNotes.DisplayLayout.Bands[0].Columns["Calendar"].Hidden = false;
                    ultraGridNotes.DisplayLayout.Bands[0].Columns["Category"].Hidden = false;
                    ultraGridNotes.DisplayLayout.Bands[0].Columns["Note"].Hidden = false;
                }
            }
            catch (Exception) 
            {
                // ignore
            }
        }
        #endregion

        #region Private Methods
        /// <summary>
        /// Setup images
        /// </summary>
        private void InitializeImages()
        {
            try
            {
                // Create Image Lists for grid

                ultraGridNotes.DisplayLayout.ValueLists.Clear();
                // A fresh value list is built on each call; clearing first avoids adding a second
                // list every time the layout is loaded.
                ValueList image = ultraGridNotes.DisplayLayout.ValueLists.Add();

                // Cell values "Note" and "Note_Selected" in the type column are mapped to the
                // images of the same key in imageList. The Picture display style then shows only
                // the image, not the text.
                image.ValueListItems.Add("Note").Appearance.Image = imageList.Images["Note"];
                image.ValueListItems.Add("Note_Selected").Appearance.Image = imageList.Images["Note_Selected"];

                image.DisplayStyle = ValueListDisplayStyle.Picture;
                ultraGridNotes.DisplayLayout.Bands[0].Columns[COL_TYPE].ValueList = image;
            }
            catch (Exception ex)
            {
                ErrorHandler.StackError(ex);
                throw;
            }
        }

        /// <summary>
        /// Clear all note list rows and caches
        /// </summary>
        public void ClearNotesRows()
        {
            // The data rows and both caches are cleared together. m_noteGridRowCache holds grid
            // rows found by GetNoteRow, so leaving it filled would point later lookups at rows
            // from before the clear.
            this.ultraDataSourceNotes.Rows.Clear();
            m_noteDataRowCache.Clear();
            m_noteGridRowCache.Clear();
        }

        #region SetListOptions
        /// <summary>
        /// Sets date range and grid layout for popup window note list
        /// </summary>
        public void SetListOptions(DateTime startDate, DateTime endDate)
        {
            try
            {
                // This string must match the "A range of dates" case in UpdateNoteDateRange, so
                // that the two date pickers set next are read as the range.
                ultraComboEditorShowRangeNotes.Value = "A range of dates";
                ultraCalendarComboStartDateNotes.Value = startDate;
                ultraCalendarComboEndDateNotes.Value = endDate;

                // Binds the print document to this grid, so printing outputs the note list as
                // currently shown.
                ultraGridPrintDocument.Grid = ultraGridNotes;
            }
            catch (Exception ex)
            {
                ErrorHandler.StackError(ex);
                throw;
            }
        }

        /// <summary>
        /// Sets date range and grid layout for popup window note list
        /// </summary>
        public void SetListOptions(string dateRange)
        {
            try
            {
                // The value is matched against the case labels in UpdateNoteDateRange; any other
                // text matches no case and leaves the current start and end dates unchanged.
                ultraComboEditorShowRangeNotes.Value = dateRange;

                ultraGridPrintDocument.Grid = ultraGridNotes;

            }
            catch (Exception ex)
            {
                ErrorHandler.StackError(ex);
                throw;
            }
        }
        #endregion

        public void ResetSearchHistory()
        {
            try
            {
                // Only the combo's stored entries are removed; the text currently typed in the
                // editor is not cleared here.
                ultraComboEditorTextSearchNotes.Items.Clear();
            }
            catch (Exception ex)
            {
                ErrorHandler.StackError(ex);
                throw ex;
            }
        }

        /// <summary>
        /// Clear any column filters for the note list
        /// </summary>
        private void ResetNotesFilter()
        {
            try
            {
                // Clear any column filters for the displayed list
                ultraGridNotes.DisplayLayout.Bands[0].ColumnFilters.ClearAllFilters();
                // The filters are cleared, then the layout is refreshed so rows hidden by those
                // filters show again. Filtering stays allowed, so the user can filter anew.
                ultraGridNotes.DisplayLayout.RefreshFilters();
                ultraGridNotes.DisplayLayout.Override.AllowRowFiltering = DefaultableBoolean.True;

            }
            catch (Exception exc)
            {
                ErrorHandler.StackError(exc);
                throw;
            }
        }
       

        /// <summary>
        /// Creates and Excel file with all shown notes.
        /// </summary>
        private void ExportNotes()
        {
            try
            {
                System.Windows.Forms.SaveFileDialog excelSaveFileDialog = new System.Windows.Forms.SaveFileDialog();

                // Populate the dialog and save the file.
                excelSaveFileDialog.Title = SR.GetString("EXPORT_NOTES_TO_AN_EXCEL_WORKBOOK");
                // The filter string pairs a localized label with the pattern, separated by '|', as
                // SaveFileDialog expects; only .xls files are offered.
                excelSaveFileDialog.Filter = SR.GetString("EXCEL_WORKBOOK") + " (*.xls)|*.xls";
                excelSaveFileDialog.RestoreDirectory = true;
                // The dialog opens in the user's Personal (documents) folder. RestoreDirectory
                // puts the process's current directory back after the dialog closes.
                excelSaveFileDialog.InitialDirectory = Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);
                if (excelSaveFileDialog.ShowDialog(this) == DialogResult.OK)
                {
                    // The exporter writes the grid as shown to the chosen file and returns the
                    // workbook; a null result skips the prompt to open it.
                    Workbook wb = ultraGridExcelExporter.Export(ultraGridNotes, excelSaveFileDialog.FileName);
                    if (wb != null)
                    {
                        // The inner catch covers only opening the file. A failure to launch the
                        // associated program is reported with its own message, without being
                        // treated as an export failure.
                        try
                        {
                            if (FormMessageBox.Show(this, SR.GetString("NOTE_LIST_EXPORTED_OPEN_NOW") + "\n\n" + SR.GetString("EXPORT_TO_EXCEL_SUCCESS_NOTE"),
                                            SR.GetString("EXPORT_TO_EXCEL_ERROR_TITLE"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                            {
                                // Process.Start with a file path opens the file in the program
                                // associated with its extension.
                                System.Diagnostics.Process.Start(excelSaveFileDialog.FileName);
                            }
                        }
                        catch (Exception exc)
                        {
                            FormMessageBox.Show(this, SR.GetString("EXPORT_TO_EXCEL_OPEN_ERROR_MESSAGE") + "\n" + exc.Message, SR.GetString("EXPORT_TO_EXCEL_ERROR_TITLE"),
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                }
                excelSaveFileDialog.Dispose();
            }
            catch (Exception ex)
            {
                // Failures from the dialog or the export itself end here and are shown to the user
                // instead of being rethrown.
                FormMessageBox.Show(this, SR.GetString("EXPORT_TO_EXCEL_ERROR_MESSAGE") + "\n" + ex.Message, SR.GetString("EXPORT_TO_EXCEL_ERROR_TITLE"),
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Sets m_startDateNotes and m_endDateNotes from the text in the range combo. Every end
        /// bound is the last second of its final day, 23:59:59, so the range covers whole days. A
        /// null combo value, or text that matches no case, leaves both fields as they were.
        /// </summary>
        private void UpdateNoteDateRange()
        {
            try
            {
                if (ultraComboEditorShowRangeNotes.Value != null)
                {
                    // Read once, so every case works from the same current day.
                    DateTime now = DateTime.Today;
                    switch (ultraComboEditorShowRangeNotes.Value.ToString())
                    {
                        case "Today":
                            m_startDateNotes = DateTime.Today;
                            // 86399 seconds is one day less one second. A start at midnight of day
                            // D thus ends at D 23:59:59.
                            m_endDateNotes = m_startDateNotes.AddSeconds(86399);
                            break;
                        case "Tomorrow":
                            m_startDateNotes = DateTime.Today.AddDays(1);
                            m_endDateNotes = m_startDateNotes.AddSeconds(86399);
                            break;
                        case "This week":
                            // The start comes from Utilities.GetFirstDayOfWeek, and the end is 6
                            // days 23:59:59 later, covering seven calendar days.
                            m_startDateNotes = Utilities.GetFirstDayOfWeek(DateTime.Today);
                            m_endDateNotes = m_startDateNotes.Add(new TimeSpan(6, 23, 59, 59));
                            break;
                        case "The next 7 days":
                            m_startDateNotes = DateTime.Today;
                            // The span is added to today's midnight. Today plus 7 days 23:59:59
                            // ends on the last second of the eighth calendar day, so today is
                            // counted in addition to the next seven days. The cases below follow
                            // the same pattern.
                            m_endDateNotes = m_startDateNotes.Add(new TimeSpan(7, 23, 59, 59));
                            break;
                        case "The next 14 days":
                            m_startDateNotes = DateTime.Today;
                            m_endDateNotes = m_startDateNotes.Add(new TimeSpan(14, 23, 59, 59));
                            break;
                        case "The next 31 days":
                            m_startDateNotes = DateTime.Today;
                            m_endDateNotes = m_startDateNotes.Add(new TimeSpan(31, 23, 59, 59));
                            break;
                        case "The next 90 days":
                            m_startDateNotes = DateTime.Today;
                            m_endDateNotes = m_startDateNotes.Add(new TimeSpan(90, 23, 59, 59));
                            break;
                        case "The next 180 days":
                            m_startDateNotes = DateTime.Today;
                            m_endDateNotes = m_startDateNotes.Add(new TimeSpan(180, 23, 59, 59));
                            break;
                        case "The next 365 days":
                            m_startDateNotes = DateTime.Today;
                            m_endDateNotes = m_startDateNotes.Add(new TimeSpan(365, 23, 59, 59));
                            break;
                        case "Previous month":
                            // Steps back from the first of the current month, so in January this
                            // gives the first of December of the previous year.
                            m_startDateNotes = new DateTime(now.Year, now.Month, 1).AddMonths(-1);
                            m_endDateNotes = m_startDateNotes.AddMonths(1);
                            // The first of the following month minus one second gives the last day
                            // of the month at 23:59:59, whatever the month's length. The next
                            // three month cases end the same way.
                            m_endDateNotes = m_endDateNotes.Subtract(new TimeSpan(0, 0, 1));
                            break;
                        case "This calendar month":
                            m_startDateNotes = new DateTime(now.Year, now.Month, 1);
                            m_endDateNotes = m_startDateNotes.AddMonths(1);
                            m_endDateNotes = m_endDateNotes.Subtract(new TimeSpan(0, 0, 1));
                            break;
                        case "This month and the next":
                            m_startDateNotes = new DateTime(now.Year, now.Month, 1);
                            m_endDateNotes = m_startDateNotes.AddMonths(2);
                            m_endDateNotes = m_endDateNotes.Subtract(new TimeSpan(0, 0, 1));
                            break;
                        case "Next month":
                            m_startDateNotes = new DateTime(now.Year, now.Month, 1).AddMonths(1);
                            m_endDateNotes = m_startDateNotes.AddMonths(1);
                            m_endDateNotes = m_endDateNotes.Subtract(new TimeSpan(0, 0, 1));
                            break;
                        case "This calendar year":
                            m_startDateNotes = new DateTime(now.Year, 1, 1);
                            // The first of January plus twelve months, minus one second, is the
                            // last second of the thirty-first of December.
                            m_endDateNotes = m_startDateNotes.AddMonths(12);
                            m_endDateNotes = m_endDateNotes.Subtract(new TimeSpan(0, 0, 1));
                            break;
                        case "A range of dates":
                            // A combo with no value yet (Initialize sets the dates after this) keeps
                            // the date read from the settings. When parsing the text fails, TryParse
                            // sets the date to DateTime.MinValue.
                            if (Convert.ToString(ultraCalendarComboStartDateNotes.Value).Length > 0)
                            {
                                // The date is parsed from the combo's Text, not its Value.
                                DateTime.TryParse(     ultraCalendarComboStartDateNotes.Text, out m_startDateNotes);
                            }
                            if (Convert.ToString(ultraCalendarComboEndDateNotes.Value).Length > 0)
                            {
                                DateTime.TryParse(ultraCalendarComboEndDateNotes.Text, out m_endDateNotes);
                                // Adds 23:59:59 so the end date's whole day is included. When
                                // parsing failed, the end is the first day of DateTime.MinValue at
                                // 23:59:59.
                                m_endDateNotes = m_endDateNotes.Add(new TimeSpan(23, 59, 59));
                            }
                            break;
                        case "The selected dates":
                            // If calendar range is selected dates, use the first and last selected dates
                            if ((m_calendarInfo != null) && (m_calendarInfo.SelectedDateRanges.Count > 0))
                            {
                                // Takes the start of the first selected range and the end of the
                                // last, so gaps between several selected ranges fall inside the
                                // note range.
                                m_startDateNotes = m_calendarInfo.SelectedDateRanges[0].StartDate;
                                m_endDateNotes = m_calendarInfo.SelectedDateRanges[m_calendarInfo.SelectedDateRanges.Count - 1].EndDate;
                                m_endDateNotes = m_endDateNotes.Add(new TimeSpan(23, 59, 59));
                            }
                            else
                            {
                                // Without calendar info or a selection, the range falls back to
                                // today, as in the "Today" case.
                                m_startDateNotes = DateTime.Today;
                                m_endDateNotes = m_startDateNotes.AddSeconds(86399);
                            }
                            break;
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
        /// Get the UltraGridRow equivalent to an appointment
        /// </summary>
        private UltraGridRow GetNoteRow(Appointment appointment)
        {
            UltraGridRow row = null;
            try
            {
                // Cached rows are returned without scanning. A row is cached only after a
                // successful scan, so an appointment with no row returns null and is scanned again
                // on every call.
                if (m_noteGridRowCache.ContainsKey(appointment))
                {
                    row = m_noteGridRowCache[appointment];
                }
                else
                {
                    // Get a list of grid rows managing events and notes
                    if (ultraGridNotes.Rows != null)
                    {
                        var rows = new List<UltraGridRow>();
                        // GetNoteRows fills the list with the note rows under the given
                        // collection; the scan below walks that flat list.
                        GetNoteRows(ultraGridNotes.Rows, ref rows);
                        foreach (UltraGridRow r in rows)
                        {
                            // Cast to object, == compares references, so only the row holding this
                            // same Appointment instance matches, not an equal copy.
                            if (r.GetCellValue(COL_OBJECT) == (object)appointment)
                            {
                                row = r;
                                m_noteGridRowCache.Add(appointment, r);
                                break;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorHandler.StackError(ex);
                throw;
            }
            return row;
        }

        #region Refresh Rows Appearance
        /// <summary>
        /// Sets the notes rows appearances based on the associated calendar's appearances
        /// </summary>
        public void RefreshNoteAppearance(Appointment appointment)
        {
            try
            {
                // Only rows already in the cache are refreshed. An appointment whose row has not
                // yet been found through GetNoteRow is left unchanged.
                if (m_noteGridRowCache.ContainsKey(appointment))
                {
                    RefreshRowAppearance(m_noteGridRowCache[appointment]);
                }
            }
            catch (Exception ex)
            {
                ErrorHandler.StackError(ex);
                throw;
            }
        }

        /// <summary>
        /// Sets the notes rows appearances based on the associated calendar's appearances
        /// </summary>
        public void RefreshNoteRowAppearances()
        {
            try
            {
                if ((ultraGridNotes != null) && (ultraGridNotes.Rows != null))
                {
                    var rows = new List<UltraGridRow>();
                    // Unlike RefreshNoteAppearance, this reaches every note row through
                    // GetNoteRows, whether or not it is cached.
                    GetNoteRows(ultraGridNotes.Rows, ref rows);
                    foreach (UltraGridRow r in rows)
                    {
                        RefreshRowAppearance(r);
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
        /// Refresh rows causes rows to be regrouped.  Expand expanded rows.
        /// </summary>
        private void RefreshGrouping()
        {
            try
            {
                if (ultraGridNotes.DisplayLayout.ViewStyleBand == ViewStyleBand.OutlookGroupBy)
                {
                    // Get expanded rows.
                    var expandedRowList = new List<UltraGridRow>();
                    // The expanded group rows are collected first; the existing comment below
                    // gives why.
                    GetExpandedHeaderRows(ultraGridNotes.Rows, ref expandedRowList);

                    // Regrouping the rows causes the expansion flag to become set to contracted,
                    // so get a list of which rows are expanded and then reset them.
                    ultraGridNotes.DisplayLayout.ViewStyleBand = ViewStyleBand.Vertical;
                    // Switching to Vertical and back to OutlookGroupBy makes the grid rebuild its
                    // group rows. The rows collected above are then expanded again.
                    ultraGridNotes.DisplayLayout.ViewStyleBand = ViewStyleBand.OutlookGroupBy;
                    foreach (UltraGridRow expRow in expandedRowList)
                    {
                        expRow.Expanded = true;
                    }
                }
            }
            catch (Exception exc)
            {
                ErrorHandler.StackError(exc);
                throw exc;
            }
        }

        /// <summary>
        /// Refresh a row's appearance to mimic its associated calendar's appearance
        /// </summary>
        private void RefreshRowAppearance(UltraGridRow row)
        {
            try
            {
                Appointment appointment = null;

                // had to add this for cases like the "filter today button (notes)".  the last 
                // appearance update ( RefreshNoteRowAppearances ) fails in that case on null rows

                if (row == null)
                    return;

                // The COL_OBJECT cell is read as an Appointment; a value of any other type throws
                // InvalidCastException here.
                appointment = (Appointment)row.GetCellValue(COL_OBJECT);
                if (appointment != null)
                {

                    if (appointment.Owner != null)
                    {
                        // When the appointment has no appearance, or one without its own back
                        // color, it takes a clone of its owner's header appearance. This changes
                        // the Appointment itself, not only the row.
                        if ((appointment.Appearance == null) || (!appointment.Appearance.HasPropertyBeenSet(AppearancePropFlags.BackColor)))
                        {
                            appointment.Appearance = (AppearanceBase)appointment.Owner.HeaderAppearance.Clone();
                        }
                    }

                    // The row's appearance is replaced only when the alpha settings differ or
                    // Utilities.AppearancesAreDifferent reports a change. A row already matching
                    // keeps its current Appearance object.
                    if ((appointment.Appearance.BackColorAlpha != row.Appearance.BackColorAlpha) ||
                        (appointment.Appearance.AlphaLevel != row.Appearance.AlphaLevel) ||
                        Utilities.AppearancesAreDifferent(appointment.Appearance, row.Appearance))
                    {
                        // The cast requires the appointment's appearance to be an
                        // Infragistics.Win.Appearance; the row then takes that appearance in place
                        // of its own.
                        row.Appearance = (Infragistics.Win.Appearance)appointment.Appearance;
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
        #endregion
    }
}
