/*
 * Keeps a notes grid, backed by ultraDataSourceNotes, in step with the calendar's notes, the
 * search text, the chosen date range and the note custom fields. RefreshNoteSearchResults rebuilds
 * the rows for notes whose details contain the search text and fall inside the range. RefreshNote
 * writes one note's display cells. m_noteDataRowCache maps notes to data rows, and
 * m_noteGridRowCache maps notes to grid rows. The range selector and the two date pickers update
 * m_startDateNotes and m_endDateNotes, store them in the search settings or the list settings, and
 * ask for a delayed rebuild through ForceRefreshNoteList. The ProcessEvents flag makes the
 * handlers ignore values that code sets, and AddCurrentProcessing is paired with
 * RemoveCurrentProcessing on both the normal and the error paths.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Globalization;
using System.Reflection;
using Infragistics.Win.UltraWinTree;
using Infragistics.Win;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinSchedule;
using Infragistics.Win.UltraWinStatusBar;
using Infragistics.Win.UltraWinDataSource;
using DDay.iCal; 
using Pribedex.Applications.Selmezo.Data;


namespace Pribedex.Applications.Selmezo
{
    public partial class ControlNoteList : LocalizableControl
    {
        /// <summary>
        /// Does nothing for an empty search string, so the current rows and tabs stay as they are;
        /// a non-empty string replaces every row with the notes that match it.
        /// </summary>
        public void RefreshNoteSearchResults(string searchString)
        {
            try
            {
                if (searchString.Length > 0)
                {
                    AddCurrentProcessing(MethodBase.GetCurrentMethod());

                    // Old rows are cleared first, so the grid holds only this search's matches and
                    // no rows left from the previous list.
                    ClearNotesRows();

                    // The pickers show the stored range that the filter below applies, even when
                    // the range selector is set to all dates.
                    ultraCalendarComboStartDateNotes.Value = m_startDateNotes;
                    ultraCalendarComboEndDateNotes.Value = m_endDateNotes;

                    // The lowercased text serves two purposes: it is matched against lowercased
                    // details, so the search ignores case, and it is the key of the result tab.
                    m_searchStringNotes = searchString.ToLower();
                    List<Appointment> notes = m_mainForm.GetAllNotes();
 
                    ultraGridNotes.ActiveRow = null;

                    // Clears the calendar selection, so no note stays selected that may no longer
                    // appear in the results.
                    m_calendarInfo.SelectedAppointments.Clear();
                    
                    ResetNotesFilter();

                    // The reminder format may carry a culture name after ", ": "dd/MM/yyyy HH:mm,
                    // fr-FR" gives m_format "dd/MM/yyyy HH:mm" and m_culture fr-FR. Without ", "
                    // the whole setting becomes the format and m_culture keeps its earlier value.
                    m_format = ProgramSettings.ReminderDateTimeFormat;
                    string s = "";
                    if (m_format.Contains(", "))
                    {
                        // The culture name is taken from the text after the first ", ", and the
                        // format is then cut to the text before it, so the format itself must not
                        // contain ", ".
                        s = m_format.Substring(m_format.IndexOf(", ") + 2);
                        m_format = m_format.Substring(0, m_format.IndexOf(", "));
                        // An unknown culture name makes CreateSpecificCulture throw, and the catch
                        // below logs the error and rethrows it.
                        m_culture = CultureInfo.CreateSpecificCulture(s);
                    }

                    // The selector's value is compared with the literal "All dates", so the item
                    // value must match this text exactly for the range filter to be skipped.
                    bool showAll = ultraComboEditorShowRangeNotes.Value.ToString() == "All dates";

                    foreach (Appointment n in notes)
                    {
                        if (!showAll)
                        {
                            // A note with start year 1 has no date, so it passes the range filter
                            // in every mode.
                            if (n.StartDateTime.Year != 1)
                            {
                                // The range is inclusive at both ends; end handlers set the end to
                                // 23:59:59, so notes later on the last day are kept.
                                if (n.StartDateTime < m_startDateNotes || n.StartDateTime > m_endDateNotes)
                                {
                                    continue;
                                }
                            }
                        }

                        // m_excludeNote is left out of the results even when its details match.
                        if (n != m_excludeNote)
                        {
                            NoteData nd = Utilities.GetNoteData(n);

                            bool valid = false;

                            // The match runs on the raw Details text, not on the plain text that
                            // the Note column shows after HtmlToPlainText, so markup in the
                            // details can also match.
                            string dscrip = nd.Details.ToLower();

                            if (dscrip.Contains(m_searchStringNotes))
                            {
                                valid = true;
                            }

                            if (valid)
                            {
                                UltraDataRow row = ultraDataSourceNotes.Rows.Add(false);
                                row.SetCellValue(COL_OBJECT, n, false);
                                row.SetCellValue(COL_TYPE, "Note", false);

                                // When the note already has a cache entry, that earlier row stays
                                // mapped and the new row is not cached.
                                if (!m_noteDataRowCache.ContainsKey(n))
                                {
                                    m_noteDataRowCache.Add(n, row);
                                }

                                // Fills the date, note, calendar, category and sortable date cells
                                // of the new row.
                                RefreshNote(n, row);

                                // A grid row that a filter hid earlier is shown again, because it
                                // matches this search.
                                UltraGridRow ugrow = GetNoteRow(n);

                                if (ugrow != null)
                                {
                                    ugrow.Hidden = false;
                                }
                            }
                        }
                    }

                    // Only the indicator on the Date column is set here; it shows an ascending
                    // sort.
                    ultraGridNotes.DisplayLayout.Bands[0].Columns["Date"].SortIndicator = SortIndicator.Ascending;

                    // Brings the active cell into view if there is one, or else the active row.
                    RowScrollRegion rsr = ultraGridNotes.ActiveRowScrollRegion;
                    if (ultraGridNotes.ActiveCell != null)
                    {
                        rsr.ScrollCellIntoView(ultraGridNotes.ActiveCell, ultraGridNotes.ActiveColScrollRegion);
                    }
                    else if (ultraGridNotes.ActiveRow != null)
                    {
                        rsr.ScrollRowIntoView(ultraGridNotes.ActiveRow);
                    }

                    RefreshNoteRowAppearances();

                    // Columns are auto-sized only when there are rows, and they are measured on
                    // the visible rows.
                    if (ultraDataSourceNotes.Rows.Count > 0)
                    {
                        ultraGridNotes.DisplayLayout.Bands[0].PerformAutoResizeColumns(true, PerformAutoSizeType.VisibleRows, true);
                    }

                    // There is one tab per lowercased search text, so "Budget" and "budget" share
                    // the key "budget". An existing tab is shown again and selected instead of a
                    // second one being added.
                    bool foundTab = false;
                    foreach (UltraTab tab in ultraTabStripControlSearchResultsNotes.Tabs)
                    {
                        if (tab.Key == m_searchStringNotes)
                        {
                            foundTab = true;
                            tab.Visible = true;
                            ultraTabStripControlSearchResultsNotes.SelectedTab = tab;
                            break;
                        }
                    }

                    if (!foundTab)
                    {
                        // A new tab is keyed by the lowercased text but captioned with the text as
                        // typed.
                        UltraTab ut = ultraTabStripControlSearchResultsNotes.Tabs.Add(m_searchStringNotes, searchString);
                        ut.Tag = null;
                        ultraTabStripControlSearchResultsNotes.SelectedTab = ut; 
                    }

                    if (ultraTabStripControlSearchResultsNotes.Tabs.Count > 0)
                    {
                        // Once any result tab exists, the search box's first right button shows
                        // the delete image.
                        ultraComboEditorTextSearchNotes.ButtonsRight[0].Appearance.Image = Properties.Resources.delete_16;
                    }

                    RemoveCurrentProcessing(MethodBase.GetCurrentMethod());
                }
            }
            catch (Exception error)
            {
                // The processing mark is removed before the error is logged and rethrown to the
                // caller.
                RemoveCurrentProcessing(MethodBase.GetCurrentMethod());
                ErrorHandler.StackError(error);
                throw;
            }
        }

        /// <summary>
        /// Rebuilds the note-to-grid-row map from scratch. GetNoteRows collects the grid rows into
        /// one list, and only rows whose object cell holds an Appointment are mapped.
        /// </summary>
        private void RefreshNoteRowCache()
        {
            try
            {
                m_noteGridRowCache.Clear();
                List<UltraGridRow> rows = new List<UltraGridRow>();
                GetNoteRows(ultraGridNotes.Rows, ref rows);
                
                foreach (UltraGridRow row in rows)
                {
                    Appointment appt = row.GetCellValue(COL_OBJECT) as Appointment;
                    if (appt != null) m_noteGridRowCache.Add(appt, row);
                }
            }
            catch (Exception error)
            {
                ErrorHandler.StackError(error);
                throw error;
            }
        }

        /// <summary>
        /// Requests a delayed rebuild. Stopping and then starting timerRefresh restarts its
        /// interval, so calls made close together lead to a single timerRefresh_Tick, which runs
        /// with the clearSelections value of the last call.
        /// </summary>
        public void ForceRefreshNoteList(bool clearSelections)
        {
            try
            {
                m_clearSelections = clearSelections;
                this.timerRefresh.Stop();
                this.timerRefresh.Start();
            }
            catch (Exception error)
            {
                // Errors here are logged but not rethrown, so a caller such as a value-changed
                // handler carries on.
                ErrorHandler.StackError(error);
            }
        }

        /// <summary>
        /// Runs the rebuild at once. The timer is not stopped, so a delayed refresh that is already
        /// pending may still run afterwards.
        /// </summary>
        public void RefreshNoteList(bool clearSelections)
        {
            try
            {
                // Rebuilds the list at once, through the same code the delayed refresh runs.
                m_clearSelections = clearSelections;
                timerRefresh_Tick(this, EventArgs.Empty);
            }
            catch (Exception error)
            {
                ErrorHandler.StackError(error);
                throw;
            }
        }

        public void RefreshNote(Appointment note)
        {
            try
            {
                // Only a note that already has a row is refreshed; a new note waits for the next
                // list refresh.
                if (note != null && m_noteDataRowCache.ContainsKey(note))
                {
                    RefreshNote(note, m_noteDataRowCache[note]);
                }
            }
            catch (Exception error)
            {
                ErrorHandler.StackError(error);
                throw;
            }
        }

        /// <summary>
        /// Writes every display cell of the row from the note's current data and then refreshes
        /// that row's look. Callers must pass the data row that belongs to the note.
        /// </summary>
        private void RefreshNote(Appointment note, UltraDataRow row)
        {
            try
            {
                NoteData nd = Utilities.GetNoteData(note);

                // A start year of 1 marks a note without a date, whose date cell stays empty.
                if (note.StartDateTime.Year != 1)
                {
                    // SortableDateTime also receives the all-day flag, which gives that cell both
                    // the time and the kind of event.
                    row.SetCellValue(COL_DATE, new SortableDateTime(note.StartDateTime, note.AllDayEvent), false);
                }
                else
                {
                    row.SetCellValue(COL_DATE, null, false);
                }
                row.SetCellValue(COL_NOTE, Utilities.HtmlToPlainText(nd.Details), false);
                // A note without an owner shows an empty calendar name.
                row.SetCellValue(COL_CALENDAR, note.Owner != null ? note.Owner.Name : "", false);
                row.SetCellValue(COL_CATEGORY, Utilities.CategoriesToString(nd.Categories), false);
                // The raw start time goes into the sortable column, including the year-1 value of
                // notes without a date, so those notes sort before all dated ones in ascending
                // order.
                row.SetCellValue(COL_SORTABLE_DATE, note.StartDateTime, false);

                // The appearance is refreshed after the cells are set, so it reflects the new
                // values; GetNoteRow finds the grid row that shows this note.
                RefreshRowAppearance(GetNoteRow(note));
            }
            catch (Exception error)
            {
                ErrorHandler.StackError(error);
                throw;
            }
        }

        /// <summary>
        /// Brings the data source's columns in line with the note custom fields. Columns of removed
        /// fields are dropped, columns for new fields are added and set up, and existing columns
        /// get their current caption, format and data type.
        /// </summary>
        public void UpdateCustomFields()
        {
            try
            {
                List<string> fieldKeys = new List<string>();
                foreach (CustomField field in m_mainForm.CustomFields.NoteFields.Fields)
                {
                    fieldKeys.Add(field.UID);
                }

                // The loop runs backwards because removing a column shifts the indexes after it,
                // and a forward loop would skip the next column.
                for (int i = ultraDataSourceNotes.Band.Columns.Count - 1; i >= 0; i--)
                {
                    UltraDataColumn column = ultraDataSourceNotes.Band.Columns[i];
                    // Only columns tagged with a CustomField are managed here; the built-in
                    // columns are never removed.
                    if (column.Tag is CustomField)
                    {
                        if (!fieldKeys.Contains(column.Key))
                        {
                            ultraDataSourceNotes.Band.Columns.Remove(column.Key);
                        }
                    }
                }

                // The list of remaining custom columns is taken after the removals, so it holds
                // only fields that still exist.
                List<string> gridFields = new List<string>();
                foreach (UltraDataColumn column in ultraDataSourceNotes.Band.Columns)
                {
                    if (column.Tag is CustomField)
                    {
                        gridFields.Add(column.Key);
                    }
                }

                foreach (CustomField field in m_mainForm.CustomFields.NoteFields.Fields)
                {
                    // A field with an empty UID never gets a column.
                    if (field.UID.Length > 0)
                    {
                        if (!gridFields.Contains(field.UID))
                        {
                            // The grid column is looked up right after the data column is added,
                            // which needs the grid's first band to be bound to
                            // ultraDataSourceNotes.
                            UltraDataColumn column = ultraDataSourceNotes.Band.Columns.Add(field.UID);
                            column.Tag = field;

                            UltraGridColumn gridColumn = ultraGridNotes.DisplayLayout.Bands[0].Columns[field.UID];
                            gridColumn.Header.Caption = field.Name;
                            gridColumn.Format = field.Format;
                            // ActivateOnly together with RowSelect keeps the custom cells
                            // read-only, and a click selects the whole row.
                            gridColumn.CellActivation = Activation.ActivateOnly;
                            gridColumn.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
                            // A new column is hidden unless its UID is in the saved list of
                            // visible note columns.
                            gridColumn.Hidden = !ProgramSettings.NoteListVisibleColumnNames.Contains(field.UID);
                        }
                        else
                        {
                            // Every band that has this column gets the current caption and format.
                            foreach (UltraGridBand band in ultraGridNotes.DisplayLayout.Bands)
                            {
                                UltraGridColumn gridColumn = band.Columns[field.UID];
                                if (gridColumn != null)
                                {
                                    gridColumn.Header.Caption = field.Name;
                                    gridColumn.Format = field.Format;
                                }
                            }

                            // A field type that none of the cases lists keeps object as the column
                            // type.
                            Type type = typeof(object);
                            foreach (UltraDataColumn column in ultraDataSourceNotes.Band.Columns)
                            {
                                // The Tag is compared by reference, so only a column whose Tag is
                                // this same CustomField instance gets its type updated.
                                if (column.Tag == field)
                                {
                                    switch (field.Type)
                                    {
                                        case CustomFieldTypeEnum.Text:
                                        case CustomFieldTypeEnum.Formula:
                                        case CustomFieldTypeEnum.EntryList:
                                        case CustomFieldTypeEnum.BarCode:
                                        case CustomFieldTypeEnum.Image:
                                            type = typeof(string);
                                            break;
                                        case CustomFieldTypeEnum.Currency:
                                        case CustomFieldTypeEnum.Percent:
                                        case CustomFieldTypeEnum.Number:
                                            type = typeof(double);
                                            break;
                                        case CustomFieldTypeEnum.Duration:
                                            type = typeof(int);
                                            break;
                                        case CustomFieldTypeEnum.Date:
                                        case CustomFieldTypeEnum.DateAndTime:
                                        case CustomFieldTypeEnum.Time:
                                            type = typeof(DateTime);
                                            break;
                                    }
                                    // The type is set only when it differs; if the new type is
                                    // rejected, the column falls back to object.
                                    if (column.DataType != type)
                                    {
                                        try
                                        {
                                            column.DataType = type;
                                        }
                                        catch
                                        {
                                            //this can happen when the fieldtype changes drastically & causes the formatting to be invalid
                                            column.DataType = typeof(object);
                                        }
                                    }
                                    // Each field has one column, so the search ends at the first
                                    // match.
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception error)
            {
                ErrorHandler.StackError(error);
                throw error;
            }
        }

        // static UltraCalendarInfo m_calendarInfo;  // declared in ControlNoteList.StaticFields.cs
        // static FormMain m_mainForm;  // declared in ControlNoteList.StaticFields.cs
        // static string m_searchStringNotes;  // declared in ControlNoteList.StaticFields.cs

        private bool IsNoteFiltered(Appointment note)
        {
            // Returns true only when the note has at least one category and every category
            // resolves to a non-null Category whose Visible is false. No categories, an unknown
            // (null) category or any visible category gives false. For example, hidden A and
            // visible B return false once the loop reaches B.
            bool filtered = false;

            try
            {
                NoteData nd = Utilities.GetNoteData(note);
                List<Category> cats = m_mainForm.Categories.GetCategories(nd.Categories);

                if (cats.Count == 0)
                {
                    filtered = true;
                }
                else
                {
                    foreach (Category cat in cats)
                    {
                        if (cat == null)
                        {
                            filtered = true;
                            break;
                        }
                        else
                        {
                            if (cat.Visible)
                            {
                                filtered = true;
                                break;
                            }
                        }
                    }
                }
            }
            catch (Exception error)
            {
                filtered = true;
                ErrorHandler.StackError(error);
                throw error;
            }

            return !filtered;
        }

        /// <summary>
        /// Removes the rows of notes that are gone, and does nothing while ProcessEvents is off.
        /// Errors are shown to the user rather than rethrown.
        /// </summary>
        public void ProcessAppointmentRemoval()
        {
            if (ProcessEvents)
            {
                try
                {
                    // The loop runs backwards so that removing a row does not shift the rows still
                    // to be checked.
                    for (int i = ultraDataSourceNotes.Rows.Count - 1; i >= 0; i--)
                    {
                        UltraDataRow row = ultraDataSourceNotes.Rows[i];
                        Appointment appointment = (Appointment)row.GetCellValue(COL_OBJECT);
                        // Since && binds tighter than ||, a row goes when the note belongs to the
                        // unassigned owner, or has an owner and is disposed, or is marked removed.
                        if (appointment.Owner == m_calendarInfo.Owners.UnassignedOwner || (appointment.Owner != null && appointment.Disposed || appointment.IsRemoved))
                        {
                            // The object cell is cleared before the row is removed, which drops
                            // the row's link to the appointment.
                            row.SetCellValue(COL_OBJECT, null);
                            ultraDataSourceNotes.Rows.Remove(row);
                        }
                    }
                }
                catch (Exception error)
                {
                    ErrorHandler.DisplayError(error);
                }
            }
        }

        /// <summary>
        /// Sets each grid row's Hidden flag from the calendar's visibility, and only while
        /// ProcessEvents is on and calendar info exists.
        /// </summary>
        public void UpdateVisibleNoteRows()
        {
            try
            {
                if (m_calendarInfo != null && (ultraGridNotes.Rows != null) && ProcessEvents)
                {
                    List<UltraGridRow> rows = new List<UltraGridRow>();
                    GetNoteRows(ultraGridNotes.Rows, ref rows);

                    foreach (UltraGridRow row in rows)
                    {
                        Appointment appointment = (Appointment)row.GetCellValue(COL_OBJECT);
                        // When notes are not shown in the calendar, or the note has no date (year
                        // 1), the row follows its calendar owner's Visible flag. Otherwise it
                        // follows the note's own Visible flag.
                        if (!ProgramSettings.ShowNotesInCalendar || appointment.StartDateTime.Year == 1)
                        {
                            row.Hidden = !appointment.Owner.Visible;
                        }
                        else
                        {
                            row.Hidden = !appointment.Visible;
                        }

                        // Only rows that stay visible get their appearance refreshed.
                        if (!row.Hidden)
                        {
                            RefreshRowAppearance(row);
                        }
                    }
                }
            }
            catch (Exception error)
            {
                ErrorHandler.StackError(error);
                throw;
            }
        }

        private void UpdateStatusBar()
        {
            try
            {
                // The null-conditional chain yields null when there is no selection object; null
                // and counts of 0 or 1 hide the bar.
                int? selectedCount = ultraGridNotes.Selected?.Rows?.Count;
                // For example, three selected rows show the bar with SELECTED_N_TASKS formatted
                // with 3, and one selected row hides it.
                if (selectedCount != null && selectedCount > 1)
                {
                    this.ultraStatusBar.Visible = true;
                    ultraStatusBar.Panels[STATUS_SELECTED].Text = string.Format(SR.GetString("SELECTED_N_TASKS"), selectedCount);
                }
                else
                {
                    this.ultraStatusBar.Visible = false;
                    ultraStatusBar.Panels[STATUS_SELECTED].Text = "";
                }
            }
            catch (Exception error)
            {
                ErrorHandler.StackError(error);
                throw error;
            }
        }

        /// <summary>
        /// A span of more than 4*365 = 1460 days asks the user to confirm, so 1500 days prompts and
        /// 1400 does not. Any answer but Yes resets start and end to the saved event-list dates,
        /// writes them back to both pickers and restores the range selector's text.
        /// </summary>
        private bool ValidateDateRange(ref DateTime start, ref DateTime end, UltraCalendarCombo startCombo, UltraCalendarCombo endCombo, UltraComboEditor rangeTypeCombo, string originalRangeType)
        {
            bool valid = true;
            if ((end - start).TotalDays > 4 * 365)
            {
                if (FormMessageBox.Show(m_mainForm, SR.GetString("LARGE_DATE_RANGE_MESSAGE"), SR.GetString("LARGE_DATE_RANGE_TITLE"), System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) != System.Windows.Forms.DialogResult.Yes)
                {
                    valid = false;
                }
            }
            if (!valid)
            {
                start = ProgramSettings.ViewEventListStartDate;
                end = ProgramSettings.ViewEventListEndDate;
                startCombo.Value = start;
                endCombo.Value = end;
                rangeTypeCombo.Text = originalRangeType;
            }

            return valid;
        }

        /// <summary>
        /// Keeps the recent-search list in the settings and refills the search box from it. An
        /// empty text only refills the box.
        /// </summary>
        private void UpdateSearchItems(string searchText)
        {
            try
            {
                if (searchText.Length > 0)
                {
                    if (ProgramSettings.RecentSearchStrings == null)
                    {
                        ProgramSettings.RecentSearchStrings = new System.Collections.Specialized.StringCollection();
                    }
                    // Contains on a StringCollection is case-sensitive, so texts that differ only
                    // in case are kept as separate entries.
                    if (!ProgramSettings.RecentSearchStrings.Contains(searchText))
                    {
                        // The oldest entry is dropped only when the list already holds more than
                        // 50, so the list can reach 51 entries.
                        if (ProgramSettings.RecentSearchStrings.Count > 50)
                        {
                            // remove the oldest
                            ProgramSettings.RecentSearchStrings.RemoveAt(0);
                        }
                        ProgramSettings.RecentSearchStrings.Add(searchText);
                    }
                }
                ultraComboEditorTextSearchNotes.Items.Clear();
                System.Collections.Specialized.StringCollection strings = ProgramSettings.RecentSearchStrings;
                if (strings != null && strings.Count > 0)
                {
                    // The items are added from the end backwards, so the most recent search
                    // appears first.
                    for (int i = strings.Count - 1; i >= 0; i--)
                    {
                        string s = strings[i];
                        ultraComboEditorTextSearchNotes.Items.Add(s);
                    }
                }
            }
            catch (Exception error)
            {
                ErrorHandler.StackError(error);
                throw;
            }
        }

        public void DeleteNotes(List<Appointment> notes)
        {
            try
            {
                // The main window asks for confirmation and removes the notes from the calendar.
                m_mainForm.DeleteEvents(notes.ToArray(), true, true);
            }
            catch (Exception error)
            {
                ErrorHandler.StackError(error);
                throw;
            }
        }

        /// <summary>
        /// ProcessEvents is off while the date range is recomputed and the pickers are set, so
        /// their ValueChanged handlers ignore these values. The finally block turns it back on even
        /// on error, and the delayed rebuild keeps the current selections.
        /// </summary>
        public void ProcessDateChange()
        {
            try
            {
                ProcessEvents = false;
                UpdateNoteDateRange();
                ultraCalendarComboStartDateNotes.Value = m_startDateNotes;
                ultraCalendarComboEndDateNotes.Value = m_endDateNotes;
            }
            finally
            {
                ProcessEvents = true;
            }

            ForceRefreshNoteList(false);
        }

        /// <summary>
        /// Runs when the range selector changes; it does nothing while ProcessEvents is off or
        /// before calendar info exists.
        /// </summary>
        private void ultraComboEditorShowRangeNotes_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (ProcessEvents && m_calendarInfo != null)
                {
                    AddCurrentProcessing(MethodBase.GetCurrentMethod());
                    // The range is recomputed first, so the pickers and the stored settings below
                    // use the new bounds.
                    UpdateNoteDateRange();
                    // For all dates the pickers and their label are hidden; otherwise they are
                    // shown with the new bounds.
                    if (ultraComboEditorShowRangeNotes.Value.ToString() == "All dates")
                    {
                        ultraCalendarComboStartDateNotes.Visible = false;
                        ultraCalendarComboEndDateNotes.Visible = false;
                        ultraLabelToNotes.Visible = false;
                    }
                    else
                    {
                        ultraCalendarComboStartDateNotes.Visible = true;
                        ultraCalendarComboEndDateNotes.Visible = true;
                        ultraLabelToNotes.Visible = true;
                    
                        ultraCalendarComboStartDateNotes.Value = m_startDateNotes;
                        ultraCalendarComboEndDateNotes.Value = m_endDateNotes;
                    }

                    // A visible search tab means the range belongs to the search, so it goes to
                    // the search settings and the list settings stay as they were; with no visible
                    // tab it goes to the list settings.
                    if (ultraTabStripControlSearchResultsNotes.VisibleTabs.Count > 0)
                    {
                        ProgramSettings.ViewNoteSearchRange = ultraComboEditorShowRangeNotes.Value.ToString();
                        ProgramSettings.ViewNoteSearchStartDate = m_startDateNotes;
                        ProgramSettings.ViewNoteSearchEndDate = m_endDateNotes;
                    }
                    else
                    {
                        ProgramSettings.ViewNoteListRange = ultraComboEditorShowRangeNotes.Value.ToString();
                        ProgramSettings.ViewNoteListStartDate = m_startDateNotes;
                        ProgramSettings.ViewNoteListEndDate = m_endDateNotes;
                    }

                    RemoveCurrentProcessing(MethodBase.GetCurrentMethod());

                    // The rebuild clears selections, and the resize handler runs because the
                    // pickers may have been shown or hidden.
                    ForceRefreshNoteList(true);

                    ControlNoteList_Resize(this, null);
                }
            }
            catch (Exception error)
            {
                RemoveCurrentProcessing(MethodBase.GetCurrentMethod());
                ErrorHandler.DisplayError(error);
            }
        }

        /// <summary>
        /// Runs when the start picker changes. It moves the start, keeps the end no earlier than
        /// the start, and stores and applies the range only when ValidateDateRange accepts it.
        /// </summary>
        private void ultraCalendarComboStartDateNotes_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (ProcessEvents)
                {
                    AddCurrentProcessing(MethodBase.GetCurrentMethod());
                    DateTime d = DateTime.Today;
                    DateTime.TryParse(ultraCalendarComboStartDateNotes.Text, out d);
                    // If the new start is after the end, the end moves to the new start's day at
                    // 23:59:59; for example, a start on day 10 with an end on day 5 gives an end
                    // of day 10 at 23:59:59.
                    if (m_endDateNotes < d)
                    {
                        m_endDateNotes = d;
                        m_endDateNotes = m_endDateNotes.Add(new TimeSpan(23, 59, 59));
                        ultraCalendarComboEndDateNotes.Value = m_endDateNotes;
                    }
                    m_startDateNotes = d;

                    // When the user declines a large range, ValidateDateRange has already reset
                    // the fields and pickers, so only the processing mark is removed and no
                    // rebuild is requested.
                    if (ValidateDateRange(ref m_startDateNotes, ref m_endDateNotes, ultraCalendarComboStartDateNotes, ultraCalendarComboEndDateNotes, ultraComboEditorShowRangeNotes, ProgramSettings.ViewNoteListRange))
                    {
                        // Any change to a picker turns the selector to a custom range; the start
                        // is then parsed again from the picker text.
                        ultraComboEditorShowRangeNotes.Value = "A range of dates";
                        DateTime.TryParse(ultraCalendarComboStartDateNotes.Text, out m_startDateNotes);
                        
                        if (ultraTabStripControlSearchResultsNotes.VisibleTabs.Count > 0)
                        {
                            ProgramSettings.ViewNoteSearchRange = "A range of dates";
                            ProgramSettings.ViewNoteSearchStartDate = m_startDateNotes;
                            ProgramSettings.ViewNoteSearchEndDate = m_endDateNotes;
                        }
                        else
                        {
                            ProgramSettings.ViewNoteListRange = "A range of dates";
                            ProgramSettings.ViewNoteListStartDate = m_startDateNotes;
                            ProgramSettings.ViewNoteListEndDate = m_endDateNotes;
                        }

                        RemoveCurrentProcessing(MethodBase.GetCurrentMethod());
                        ForceRefreshNoteList(true);
                    }
                    else
                    {
                        RemoveCurrentProcessing(MethodBase.GetCurrentMethod());
                    }
                }
            }
            catch (Exception error)
            {
                RemoveCurrentProcessing(MethodBase.GetCurrentMethod());
                ErrorHandler.DisplayError(error);
            }
        }

        /// <summary>
        /// Runs when the end picker changes and mirrors the start handler. It moves the start back
        /// if needed, sets the end to the end of its day, and validates before storing the range
        /// and rebuilding.
        /// </summary>
        private void ultraCalendarComboEndDateNotes_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (ProcessEvents)
                {
                    AddCurrentProcessing(MethodBase.GetCurrentMethod());
                    DateTime d = DateTime.Today;
                    DateTime.TryParse(ultraCalendarComboEndDateNotes.Text, out d);
                    // If the new end is before the start, the start moves to the parsed end date,
                    // so the range never runs backwards.
                    if (m_startDateNotes > d)
                    {
                        m_startDateNotes = d;
                        ultraCalendarComboStartDateNotes.Value = m_startDateNotes;
                    }
                    ultraComboEditorShowRangeNotes.Value = "A range of dates";
                    DateTime.TryParse(ultraCalendarComboEndDateNotes.Text, out m_endDateNotes);
                    // Adding 23:59:59 makes the chosen end day count in full: an end of day 5
                    // parses as midnight and becomes 23:59:59, so a note at 18:00 that day passes
                    // the inclusive check.
                    m_endDateNotes = m_endDateNotes.Add(new TimeSpan(23, 59, 59));

                    if (ValidateDateRange(ref m_startDateNotes, ref m_endDateNotes, ultraCalendarComboStartDateNotes, ultraCalendarComboEndDateNotes, ultraComboEditorShowRangeNotes, ProgramSettings.ViewNoteListRange))
                    {
                        if (ultraTabStripControlSearchResultsNotes.VisibleTabs.Count > 0)
                        {
                            ProgramSettings.ViewNoteSearchRange = "A range of dates";
                            ProgramSettings.ViewNoteSearchStartDate = m_startDateNotes;
                            ProgramSettings.ViewNoteSearchEndDate = m_endDateNotes;
                        }
                        else
                        {
                            ProgramSettings.ViewNoteListRange = "A range of dates";
                            ProgramSettings.ViewNoteListStartDate = m_startDateNotes;
                            ProgramSettings.ViewNoteListEndDate = m_endDateNotes;
                        }

                        RemoveCurrentProcessing(MethodBase.GetCurrentMethod());
                        ForceRefreshNoteList(true);
                    }
                    else
                    {
                        RemoveCurrentProcessing(MethodBase.GetCurrentMethod());
                    }
                }
            }
            catch (Exception error)
            {
                RemoveCurrentProcessing(MethodBase.GetCurrentMethod());
                ErrorHandler.DisplayError(error);
            }
        }

        private void ultraGridNotes_DoubleClickRow(object sender, DoubleClickRowEventArgs e)
        {
            try
            {
                // A row whose object cell holds no Appointment is ignored on double-click.
                Appointment note = e.Row.GetCellValue(COL_OBJECT) as Appointment;
                if (note != null)
                {
                    // The note opens in the note editor, as Open Note does.
                    if (m_openOnDoubleClick)
                    {
                        m_mainForm.DetailsPane.CurrentObject = EditNote(note);
                    }

                    // The DoubleClickNote event is raised with null arguments after the optional
                    // edit, whether or not the note was opened.
                    if (DoubleClickNote != null)
                    {
                        DoubleClickNote(this, null);
                    }
                }
            }
            catch (Exception error)
            {
                ErrorHandler.DisplayError(error);
            }
        }

        /// <summary>
        /// Focuses the grid on every mouse press; only a right-click then picks a context menu or
        /// hands the note on to RightClickNote.
        /// </summary>
        private void ultraGridNotes_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                this.ActiveControl = ultraGridNotes;
                if (e.Button == MouseButtons.Right)
                {
                    Point pt = new Point(e.X, e.Y);
                    UIElement element = ultraGridNotes.DisplayLayout.UIElement.ElementFromPoint(pt);
                    UltraGridRow row = (UltraGridRow)element.GetContext(typeof(UltraGridRow));
                    // A right-click on a column header shows the header menu, whatever row lies at
                    // that point.
                    if (element.GetAncestor(typeof(HeaderUIElement)) is HeaderUIElement)
                    {
                        ultraToolbarsManager.ShowPopup("ContextMenuColumnHeader");
                    }
                    else
                    {
                        // A row counts as a note row only if its type cell is set; a click outside
                        // such rows shows the general notes menu.
                        if (row != null && row.GetCellValue(COL_TYPE) != null)
                        {
                            // The row is activated and selected between the processing marks, so
                            // the click selects the row it lands on.
                            AddCurrentProcessing(MethodBase.GetCurrentMethod());
                            row.Activate();
                            row.Selected = true;
                            RemoveCurrentProcessing(MethodBase.GetCurrentMethod());
                            if (row.GetCellValue(COL_OBJECT) != null)
                            {
                                // When notes are shown in the calendar, a dated note is selected
                                // there and RightClickNote is raised, and this code shows no menu
                                // for it. Notes without a date, or any note while notes are kept
                                // out of the calendar, get the no-date menu.
                                if (ProgramSettings.ShowNotesInCalendar)
                                {
                                    Appointment appt = (Appointment)row.GetCellValue(COL_OBJECT);

                                    if (appt.StartDateTime.Year != 1)
                                    {
                                        if (!appt.IsSelected)
                                        {
                                            Utilities.SelectAppointment(appt, m_calendarInfo);
                                        }
                                        if (RightClickNote != null)
                                        {
                                            RightClickNote(this, e);
                                        }
                                    }
                                    else
                                    {
                                        ultraToolbarsManager.ShowPopup("ContextMenuNoteWithoutDate");
                                    }
                                }
                                else
                                {
                                    ultraToolbarsManager.ShowPopup("ContextMenuNoteWithoutDate");
                                }
                            }
                        }
                        else
                        {
                            ultraToolbarsManager.ShowPopup("ContextMenuNotes");
                        }
                    }
                }
            }
            catch (Exception error)
            {
                // The processing mark is removed before the error is shown.
                RemoveCurrentProcessing(MethodBase.GetCurrentMethod());
                ErrorHandler.DisplayError(error);
            }
        }

    }
}
