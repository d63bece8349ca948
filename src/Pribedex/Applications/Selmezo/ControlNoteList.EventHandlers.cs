/*
 * Handles the events of a note list, a grid of calendar notes (Appointment objects) backed by a
 * data source, with a toolbar, a search box with result tabs and a date range picker.
 * timerRefresh_Tick rebuilds the list: it takes the main form's notes, keeps those inside the
 * chosen date range, reuses the data rows of notes already listed and drops the rest, then
 * refreshes each row and restores sorting. Selection changes mark the selected rows in their type
 * cell, push the selected dated notes into the calendar's selection and set the details pane. The
 * toolbar, Enter and the new-note command open a note in a modal editor (EditNote), which writes
 * each edit straight into the note and its row. A static list shared by all instances records
 * which handlers are running, filled and emptied in pairs through AddCurrentProcessing and
 * RemoveCurrentProcessing, and ProcessEvents, set when the control gains focus, gates activation
 * and tab handling.
 */
using HtmlAgilityPack;
using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.UltraWinDataSource;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win.UltraWinSchedule;
using Infragistics.Win.UltraWinStatusBar;
using Infragistics.Win.UltraWinTabbedMdi;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinToolbars;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Pribedex.Applications.Selmezo.Properties;

using Resources = Pribedex.Applications.Selmezo.Properties.Resources;
namespace Pribedex.Applications.Selmezo
{
    public partial class ControlNoteList : LocalizableControl
    {
        /// <summary>
        /// Splits the selected notes into dated ones, which become the calendar's selection, and
        /// undated ones, which go straight to the details pane. It only runs once ProcessEvents is
        /// set, which ControlNoteList_Enter does, and AfterSelectChange also calls it with null
        /// arguments, which this method never reads.
        /// </summary>
        private void ultraGridNotes_AfterRowActivate(object sender, EventArgs e)
        {
            try
            {
                if (ProcessEvents && !Disposing)
                {
                    // Registers this method as running. The call after the work and the one in the
                    // catch both remove the entry, so it does not stay in the shared list when an
                    // exception is thrown.
                    AddCurrentProcessing(MethodBase.GetCurrentMethod());
                    List<Appointment> apps = new List<Appointment>();
                    foreach (UltraGridRow row in ultraGridNotes.Selected.Rows)
                    {
                        Appointment note = row.GetCellValue(COL_OBJECT) as Appointment;
                        if (note != null)
                        {
                            // Undated notes keep their start at DateTime.MinValue, whose year is
                            // 1, as CreateNote makes them, so a year above 1 marks a note pinned
                            // to a date.
                            if ((note != null) && (note.StartDateTime.Year > 1))
                            {
                                apps.Add(note);
                            }
                            else
                            {
                                // An undated note cannot be selected in the calendar, so it is
                                // shown at once; with several undated notes selected, the last in
                                // selection order is the one left in the pane.
                                m_mainForm.DetailsPane.CurrentObject = note;
                            }
                        }
                    }
                    if (apps.Count > 0)
                    {
                        // Example: with dated note A and undated note B selected, B was already
                        // put in the details pane above, the calendar now selects A, and the pane
                        // switches to A only when the setting below is off.
                        Utilities.SelectAppointments(apps, m_calendarInfo);
                        if (!ProgramSettings.ShowNotesInCalendar)
                        {
                            // When notes are shown in the calendar, this handler leaves the
                            // details pane as the loop above left it.
                            m_mainForm.DetailsPane.CurrentObject = apps[0];
                        }
                    }
                    else
                    {
                        // With no dated note selected, the calendar's earlier selection is cleared
                        // so that it does not keep showing notes that are no longer selected in
                        // the list.
                        m_calendarInfo.SelectedAppointments.Clear();
                    }

                    RemoveCurrentProcessing(MethodBase.GetCurrentMethod());
                }
            }
            catch (Exception ex)
            {
                RemoveCurrentProcessing(MethodBase.GetCurrentMethod());
                ErrorHandler.DisplayError(ex);
            }
        }
        /// <summary>
        /// Recomputes which notes count as selected: a row counts when it is either activated or
        /// selected, so the active row is included even when it is not in the selection.
        /// </summary>
        private void ultraGridNotes_AfterSelectChange(object sender, AfterSelectChangeEventArgs e)
        {
            try
            {
                if (!Disposing && ultraGridNotes.Rows != null)
                {
                    List<Appointment> selections = new List<Appointment>();
                    List<UltraGridRow> rows = new List<UltraGridRow>();
                    // The rows gathered here are the only ones tested for activation and
                    // selection.
                    GetNoteRows(ultraGridNotes.Rows, ref rows);
                    foreach (UltraGridRow row in rows)
                    {
                        if (row.Activated || row.Selected)
                        {
                            Appointment app = row.GetCellValue(COL_OBJECT) as Appointment;
                            if (app != null)
                                selections.Add(app);
                        }
                    }
                    // Loops over every data source row rather than the grid rows, so each listed
                    // note gets its type cell set, either to the selected marker or back to the
                    // plain one.
                    foreach (UltraDataRow row in ultraDataSourceNotes.Rows)
                    {
                        Appointment app = row.GetCellValue(COL_OBJECT) as Appointment;
                        if (selections.Contains(app))
                        {
                            row.SetCellValue(COL_TYPE, "Note_Selected");
                        }
                        else
                        {
                            row.SetCellValue(COL_TYPE, "Note");
                        }
                    }

                    UpdateStatusBar();
                    // After the markers and the status bar are updated, the activation logic runs
                    // again so that the calendar selection and the details pane follow the new
                    // selection.
                    ultraGridNotes_AfterRowActivate(sender, null);

                    // Subscribers are notified with null event arguments and must not read them.
                    if (AfterSelectChanged != null)
                        AfterSelectChanged(this, null);
                }
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }
        /// <summary>
        /// Turns the grid's own row deletion into a call to DeleteNotes with the notes of the
        /// selected rows; rows without a note are skipped.
        /// </summary>
        private void ultraGridNotes_BeforeRowsDeleted(object sender, BeforeRowsDeletedEventArgs e)
        {
            try
            {
                // Cancel is set before anything else, so the grid never removes the rows itself,
                // even when the code below throws.
                e.Cancel = true;
                List<Appointment> reminders = new List<Appointment>();
                if (ultraGridNotes.Rows != null)
                {
                    foreach (UltraGridRow row in ultraGridNotes.Selected.Rows)
                    {
                        Appointment item = row.GetCellValue(COL_OBJECT) as Appointment;
                        if (item != null)
                            reminders.Add(item);
                    }
                    if (reminders.Count > 0)
                    {
                        DeleteNotes(reminders);
                        // When the list sits in FormAddLink, it is reloaded right after the
                        // deletion.
                        if (ParentForm is FormAddLink)
                        {
                            ForceRefreshNoteList(false);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }
        private void ultraGridNotes_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            try
            {
                InitializeImages();
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }
        /// <summary>
        /// Dispatches toolbar commands by tool key; unknown keys do nothing, and any exception is
        /// shown rather than passed on.
        /// </summary>
        private void ultraToolbarsManager_ToolClick(object sender, ToolClickEventArgs e)
        {
            try
            {
                string toolKey = e.Tool.Key;
                switch (toolKey)
                {
                    case MENU_COLUMN_CHOOSER:
                        ShowColumnChooser();
                        break;
                    case MENU_REFRESH_NOTE_LIST:
                        ForceRefreshNoteList(false);
                        break;
                    case MENU_SHOW_GROUP_BY_BOX:
                        // Before the control is initialized, toggling the state button leaves the
                        // group-by box as it is.
                        if (m_initialized)
                        {
                            StateButtonTool stateButton = (StateButtonTool)e.Tool;
                            // The group-by box is visible exactly when the state button is
                            // checked.
                            ultraGridNotes.DisplayLayout.GroupByBox.Hidden = !stateButton.Checked;
                        }
                        break;
                    case MENU_RESET_FILTER:
                        ResetNotesFilter();
                        break;
                    case MENU_EXPORT_TO_EXCEL:
                        ExportNotes();
                        break;
                    case MENU_NEW_NOTE:
                        // The new note is opened in the modal editor; EditNote returns the same
                        // note once the dialog closes, so the details pane then shows the edited
                        // note.
                        m_mainForm.DetailsPane.CurrentObject = EditNote(CreateNote());
                        break;
                    case MENU_OPEN_NOTE:
                        // Needs an active row; a row whose object is not an Appointment makes
                        // EditNote return null, which clears the details pane.
                        if (ultraGridNotes.ActiveRow != null)
                            m_mainForm.DetailsPane.CurrentObject = EditNote(ultraGridNotes.ActiveRow.GetCellValue(COL_OBJECT) as Appointment);
                        break;
                    case MENU_DELETE_NOTE:
                        // Collects the notes of all selected rows, dropping rows without a note,
                        // and passes them to DeleteNotes even when the list is empty.
                        DeleteNotes(ultraGridNotes.Selected.Rows.Cast<UltraGridRow>().Select(row => row.GetCellValue(COL_OBJECT) as Appointment).Where(note => note != null).ToList());
                        break;
                }
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }
        /// <summary>
        /// Adds an undated note to the first unlocked note calendar (made when there is none).
        /// </summary>
        private Appointment CreateNote()
        {
            // Takes the first owner whose Tag holds note calendar data and that is not locked;
            // only when none exists is a new note calendar created through the main form.
            Owner calendar = m_calendarInfo.Owners.Cast<Owner>().FirstOrDefault(owner => owner.Tag is Data.SerializableNoteCalendarData && !owner.Locked)
                ?? m_mainForm.CreateNewNoteCalendar(SR.GetString("NOTES"), SR.GetString("ADD_CALENDAR"), false, false, true);
            Data.NoteData data = new Data.NoteData();
            // Each note gets a fresh GUID string as its UID and the current timestamp in ticks.
            data.UID = Guid.NewGuid().ToString();
            data.TimeStampTicks = Utilities.GetCurrentTimestamp().Ticks;
            // Start and end both at DateTime.MinValue mark the note as undated, which is what the
            // year checks in the activation handler and the refresh filter test.
            Appointment note = new Appointment(DateTime.MinValue, DateTime.MinValue);
            note.Subject = SR.GetString("NEW_NOTE");
            note.Owner = calendar;
            note.Tag = new Data.SerializableNoteData(data);
            // The note joins the calendar's appointments before the editor opens, so it stays
            // added however the editor is closed.
            m_calendarInfo.Appointments.Add(note);
            return note;
        }

        /// <summary>
        /// Opens a note in the note editor: its text and the date it is pinned to (none when not
        /// pinned) go into the note as they are written, and its row shows them.
        /// </summary>
        /// <returns>The note.</returns>
        public Appointment EditNote(Appointment note)
        {
            // A null note opens no dialog and yields null, which callers put into the details
            // pane.
            if (note == null)
                return null;
            using (Form form = new Form())
            using (GUI_Layer.Controls.ControlNoteEditor editor = new GUI_Layer.Controls.ControlNoteEditor())
            {
                editor.Note = note;
                // Notes of a locked owner open read-only; notes without an owner can be edited.
                editor.ReadOnly = note.Owner != null && note.Owner.Locked;
                editor.Dock = DockStyle.Fill;
                // Runs on every change and writes into the note at once, so the dialog has no
                // cancel: closing it keeps whatever was typed.
                editor.Changed += delegate
                {
                    // As the month view's in-place edit does, the note's subject and description
                    // hold its plain text and its data the formatted one.
                    Data.NoteData data = Utilities.GetNoteData(note);
                    data.Details = editor.FormattedText;
                    data.TimeStampTicks = Utilities.GetCurrentTimestamp().Ticks;
                    // The subject gets the whole plain text, the same as the description, while
                    // the formatted text stays in the note data.
                    note.Description = Utilities.HtmlToPlainText(editor.FormattedText);
                    note.Subject = note.Description;
                    // Pinning drops the time of day, so start and end are both set to midnight of
                    // the chosen day; unpinning sets both back to DateTime.MinValue, which makes
                    // the note undated again.
                    DateTime date = editor.PinToDate ? editor.Date.Date : DateTime.MinValue;
                    note.StartDateTime = date;
                    note.EndDateTime = date;
                    RefreshNote(note);
                };
                form.Text = SR.GetString("NOTE");
                form.ClientSize = new Size(500, 400);
                form.StartPosition = FormStartPosition.CenterParent;
                form.ShowInTaskbar = false;
                // Escape closes it, as in the category, location and priority editors.
                form.KeyPreview = true;
                // KeyPreview lets the form see Escape before the editor does, so Escape closes the
                // dialog even while the editor has focus.
                form.KeyDown += delegate(object sender, KeyEventArgs e) { if (e.KeyCode == Keys.Escape) form.Close(); };
                form.Controls.Add(editor);
                // ShowDialog blocks until the dialog is closed; the using blocks then dispose both
                // the form and the editor, and the same note object is returned.
                form.ShowDialog(this);
            }
            return note;
        }

        /// <summary>
        /// Lets the user choose column visibility and order in FormShowColumns, applies the result
        /// to the grid and saves the names of the visible columns.
        /// </summary>
        private void ShowColumnChooser()
        {
            List<UltraGridColumn> colsSorted = new List<UltraGridColumn>();
            foreach (UltraGridColumn col in ultraGridNotes.DisplayLayout.Bands[0].Columns)
            {
                colsSorted.Add(col);
            }
            // Sorting by visible position lists the columns in the dialog in the order they appear
            // on screen.
            colsSorted.Sort((UltraGridColumn c1, UltraGridColumn c2) =>
            {
                return (c1.Header.VisiblePosition.CompareTo(c2.Header.VisiblePosition));
            });
            List<ColumnVisibilityInfo> columnInfos = new List<ColumnVisibilityInfo>();
            foreach (UltraGridColumn col in colsSorted)
            {
                // The type, object and sortable-date columns are never offered, so this dialog
                // never changes their visibility or position.
                if (col.Key != COL_TYPE && col.Key != COL_OBJECT && col.Key != COL_SORTABLE_DATE)
                {
                    string key = col.Key;
                    string caption = col.Header.Caption;
                    bool visible = !col.Hidden;
                    columnInfos.Add(new ColumnVisibilityInfo(key, caption, visible));
                }
            }
            using (FormShowColumns form = new FormShowColumns(columnInfos))
            {
                if (form.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
                {
                    List<ColumnVisibilityInfo> visibilityInfos = form.Columns;
                    System.Collections.Specialized.StringCollection colNames = new System.Collections.Specialized.StringCollection();
                    foreach (ColumnVisibilityInfo visibilityInfo in visibilityInfos)
                    {
                        UltraGridColumn col = ultraGridNotes.DisplayLayout.Bands[0].Columns[visibilityInfo.ColumnKey];
                        // A column's place in the returned list becomes its visible position; for
                        // example, the third entry gets position 2.
                        int index = visibilityInfos.IndexOf(visibilityInfo);
                        col.Hidden = !visibilityInfo.IsVisible;
                        col.Header.VisiblePosition = index;
                        if (visibilityInfo.IsVisible)
                        {
                            colNames.Add(visibilityInfo.ColumnKey);
                        }
                        else
                        {
                            // A column being hidden loses its filter conditions, so it cannot keep
                            // filtering rows while it is out of sight.
                            ultraGridNotes.DisplayLayout.Bands[0].ColumnFilters[col].ClearFilterConditions();
                        }
                    }
                    // Only the visible columns are saved, in the order the dialog returned them.
                    ProgramSettings.NoteListVisibleColumnNames = colNames;
                }
            }
        }
        private void ControlNoteList_Enter(object sender, EventArgs e)
        {
            // Until the control first gains focus, ProcessEvents stays as it was, so activation
            // and tab handling may be skipped.
            ProcessEvents = true;
        }
        private void ultraGridNotes_MouseEnterElement(object sender, UIElementEventArgs e)
        {
        }
        private void ultraGridNotes_MouseLeaveElement(object sender, UIElementEventArgs e)
        {
        }
        /// <summary>
        /// Picking a result tab copies its text into the search box and runs that search again.
        /// </summary>
        private void ultraTabStripControlSearchResultsNotes_SelectedTabChanged(object sender, SelectedTabChangedEventArgs e)
        {
            try
            {
                if (ProcessEvents)
                {
                    if (ultraTabStripControlSearchResultsNotes.SelectedTab != null)
                    {
                        ultraComboEditorTextSearchNotes.Text = ultraTabStripControlSearchResultsNotes.SelectedTab.Text;
                        RefreshNoteSearchResults(ultraTabStripControlSearchResultsNotes.SelectedTab.Text);
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }

        private void ultraTabStripControlSearchResultsNotes_TabClosed(object sender, TabClosedEventArgs e)
        {
            try
            {
                // The closed tab is removed here; when the last one goes, the search button gets
                // the zoom image back and the full list is reloaded.
                ultraTabStripControlSearchResultsNotes.Tabs.Remove((UltraTab)e.Tab);
                if (ultraTabStripControlSearchResultsNotes.Tabs.Count == 0)
                {
                    ultraComboEditorTextSearchNotes.ButtonsRight[0].Appearance.Image = Resources.ZoomHS;
                    ForceRefreshNoteList(false);
                }
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }

        private void ultraComboEditorTextSearchNotes_AfterCloseUp(object sender, EventArgs e)
        {
            try
            {
                // Runs a search after the drop-down closes, but only when the text is not blank.
                if (ultraComboEditorTextSearchNotes.Text.Trim().Length > 0)
                {
                    RefreshNoteSearchResults(ultraComboEditorTextSearchNotes.Text);
                }
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }
        private void ultraComboEditorTextSearchNotes_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Return moves focus to the grid instead of being handled by the combo; leaving
                // the search box then runs the search in ultraComboEditorTextSearchNotes_Leave.
                if (e.KeyCode == Keys.Return)
                {
                    ActiveControl = ultraGridNotes;
                    e.Handled = true;
                }
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }
        private void ultraComboEditorTextSearchNotes_EditorButtonClick(object sender, EditorButtonEventArgs e)
        {
            try
            {
                // The editor button toggles: while result tabs exist it closes all of them and
                // clears the text, otherwise it only moves focus to the grid.
                if (ultraTabStripControlSearchResultsNotes.Tabs.Count > 0)
                {
                    // Close all tabs.
                    for (int i = ultraTabStripControlSearchResultsNotes.Tabs.Count - 1; i >= 0; i--)
                    {
                        // Counts down from the last index so that tabs leaving the collection do
                        // not shift the ones still to be closed.
                        ultraTabStripControlSearchResultsNotes.Tabs[i].Close();
                    }
                    ultraComboEditorTextSearchNotes.Text = "";
                }
                else
                {
                    ActiveControl = ultraGridNotes;
                }
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }
        private void ultraComboEditorTextSearchNotes_Leave(object sender, EventArgs e)
        {
            try
            {
                if (ultraComboEditorTextSearchNotes.Text.Trim().Length > 0)
                {
                    // The trimmed text is stored among the search items, while the search itself
                    // gets the text as typed.
                    UpdateSearchItems(ultraComboEditorTextSearchNotes.Text.Trim());
                    RefreshNoteSearchResults(ultraComboEditorTextSearchNotes.Text);
                }
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }
        /// <summary>
        /// Adds an entry for the given method to the list shared by all instances; a failure is
        /// recorded with StackError and then thrown again.
        /// </summary>
        private static void AddCurrentProcessing(MethodBase method)
        {
            try
            {
                ProcessingInProgressInfo processInfo = new ProcessingInProgressInfo();
                processInfo.MethodInfo = method;
                m_processingInProgress.Add(processInfo);
            }
            catch (Exception ex)
            {
                ErrorHandler.StackError(ex);
                throw;
            }
        }
        /// <summary>
        /// Removes the first entry for the given method and nothing when there is none. The break
        /// is needed because the loop may not go on over the list after changing it; any exception
        /// empties the whole list.
        /// </summary>
        private static void RemoveCurrentProcessing(MethodBase method)
        {
            try
            {
                foreach (ProcessingInProgressInfo processInfo in m_processingInProgress)
                {
                    if (processInfo.MethodInfo == method)
                    {
                        m_processingInProgress.Remove(processInfo);
                        break;
                    }
                }
            }
            catch
            {
                m_processingInProgress.Clear();
            }
        }
        /// <summary>
        /// Chooses a one- or two-row layout for the top panel and positions its controls. The
        /// layout needs two rows when the right edge of the last date control, plus 4 pixels, the
        /// width of the columns-button area and the search box width, is more than the panel width.
        /// </summary>
        private void ControlNoteList_Resize(object sender, EventArgs e)
        {
            try
            {
                int panelHeight = 29;
                bool doubleRow = false;
                int width = 0;
                if (ultraDropDownButtonColumnsNotes.Visible)
                {
                    // The columns button only takes up room while it is visible; the room counted
                    // is everything from its left edge to the panel's right edge.
                    width += panelNotesTop.Width - ultraDropDownButtonColumnsNotes.Left;
                }
                Control ctrlLastDateRange = null;
                // A null range value or any range other than "All dates" shows the end date
                // picker, so that picker is the rightmost date control; otherwise the range combo
                // is.
                if ((ultraComboEditorShowRangeNotes.Value == null) ||
                    (ultraComboEditorShowRangeNotes.Value.ToString() != "All dates"))
                {
                    ctrlLastDateRange = ultraCalendarComboEndDateNotes;
                }
                else
                {
                    ctrlLastDateRange = ultraComboEditorShowRangeNotes;
                }

                System.Drawing.Graphics g = CreateGraphics();
                int halfPanelHeightOffset = 3;
                if ((ctrlLastDateRange.Right + 4 + width + ultraComboEditorTextSearchNotes.Width) > panelNotesTop.Width)
                {
                    doubleRow = true;
                    if (g.DpiX > 96)
                    {
                        // Scaling uses DpiX / 96 for the height and DpiY / 96 for the offset. At
                        // 144 DPI, two rows give 52 × 1.5 = 78 and the offset is 3 × 1.5 = 4.5,
                        // which Convert.ToInt32 rounds to the even value 4.
                        panelHeight = Convert.ToInt32(52 * (g.DpiX / 96));
                        halfPanelHeightOffset = Convert.ToInt32(halfPanelHeightOffset * (g.DpiY / 96.0));
                    }
                    else
                    {
                        panelHeight = 52;
                    }
                }
                else if (g.DpiX > 96)
                {
                    // Example: at 144 DPI a single row is 29 × 1.5 = 43.5, which Convert.ToInt32
                    // rounds to the even value 44.
                    panelHeight = Convert.ToInt32(29 * (g.DpiX / 96));
                    halfPanelHeightOffset = Convert.ToInt32(halfPanelHeightOffset * (g.DpiY / 96.0));
                }
                else
                {
                    panelHeight = 29;
                }
                g.Dispose();
                panelNotesTop.Height = panelHeight;
                // The date controls sit at the panel's bottom edge, raised by the offset, so in
                // two-row mode the first row stays free above them.
                ultraComboEditorShowRangeNotes.Top = panelHeight - ultraComboEditorShowRangeNotes.Height - halfPanelHeightOffset;
                ultraCalendarComboStartDateNotes.Top = panelHeight - ultraCalendarComboStartDateNotes.Height - halfPanelHeightOffset;
                ultraCalendarComboEndDateNotes.Top = panelHeight - ultraCalendarComboEndDateNotes.Height - halfPanelHeightOffset;
                ultraComboEditorShowRangeNotes.Left = ultraLabelDateRangeNotes.Right + 2;
                ultraCalendarComboStartDateNotes.Left = ultraComboEditorShowRangeNotes.Right + 2;
                ultraLabelToNotes.Left = ultraCalendarComboStartDateNotes.Right + 2;
                ultraCalendarComboEndDateNotes.Left = ultraLabelToNotes.Right + 2;

                if (doubleRow)
                {
                    // In two-row mode the search box moves to the left edge of the range label;
                    // its Top is not changed here.
                    ultraComboEditorTextSearchNotes.Left = ultraLabelDateRangeNotes.Left;
                }
                else if (ColumnButtonVisible)
                {
                    // In a single row the search box sits 2 pixels to the left of the columns
                    // button, or 2 pixels from the control's right edge when that button is
                    // hidden.
                    ultraComboEditorTextSearchNotes.Left = ultraDropDownButtonColumnsNotes.Left - ultraComboEditorTextSearchNotes.Width - 2;
                }
                else
                {
                    ultraComboEditorTextSearchNotes.Left = this.Width - ultraComboEditorTextSearchNotes.Width - 2;
                }
                // Centres the labels on the range combo. Example: a combo from 5 to 26 and a label
                // 13 high give round(15.5 − 6.5) = 9.
                int verticalCenter = Convert.ToInt32(Math.Round((ultraComboEditorShowRangeNotes.Top + ultraComboEditorShowRangeNotes.Bottom) / 2.0 - ultraLabelDateRangeNotes.Height / 2.0));

                ultraLabelDateRangeNotes.Top = verticalCenter;
                ultraLabelToNotes.Top = verticalCenter;
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }
        private void ultraGridNotes_SelectionDrag(object sender, CancelEventArgs e)
        {
            try
            {
                if (ultraGridNotes.Selected.Rows.Count > 0)
                {
                    // The drag data is the grid's selected row collection, offered as a move.
                    ultraGridNotes.DoDragDrop(ultraGridNotes.Selected.Rows, DragDropEffects.Move);
                }
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }
        /// <summary>
        /// Rebuilds the list, or reruns the current search while result tabs are visible. When the
        /// main form needs an invoke, the tick is posted again through this control's BeginInvoke
        /// with the same arguments.
        /// </summary>
        private void timerRefresh_Tick(object sender, EventArgs e)
        {
            try
            {
                if (Utilities.MainForm.InvokeRequired)
                {
                    this.BeginInvoke(new timerRefresh_TickDelegate(timerRefresh_Tick), new Object[] { sender, e });
                }
                else if (FormMain.AllowLocalProcessing && !m_mainForm.IsDisposing)
                {
                    // The timer is stopped first, so each start gives exactly one rebuild.
                    timerRefresh.Stop();
                    Cursor.Current = Cursors.WaitCursor;
                    if (ultraTabStripControlSearchResultsNotes.Tabs.VisibleTabsCount > 0)
                    {
                        if (m_searchStringNotes.Length > 0)
                        {
                            RefreshNoteSearchResults(m_searchStringNotes);
                        }
                    }
                    else
                    {
                        // Both caches are emptied and filled again below; the active row is
                        // cleared before rows are removed.
                        m_noteDataRowCache.Clear();
                        m_noteGridRowCache.Clear();
                        ultraGridNotes.ActiveRow = null;
                        AddCurrentProcessing(MethodBase.GetCurrentMethod());
                        if (m_clearSelections)
                        {
                            m_calendarInfo.SelectedAppointments.Clear();
                        }
                        // The format setting may carry a culture name after ", ". For example,
                        // "dd.MM.yyyy HH:mm, de-DE" gives the format "dd.MM.yyyy HH:mm" and the
                        // culture de-DE; without ", " the earlier culture is kept.
                        m_format = ProgramSettings.ReminderDateTimeFormat;
                        string cultureName = string.Empty;
                        if (m_format.Contains(", "))
                        {
                            cultureName = m_format.Substring(m_format.IndexOf(", ") + 2);
                            m_format = m_format.Substring(0, m_format.IndexOf(", "));
                            m_culture = CultureInfo.CreateSpecificCulture(cultureName);
                        }

                        List<Appointment> items = m_mainForm.GetAllNotes();
                        List<Appointment> timeFilterAppointments = new List<Appointment>(1000);
                        // "All dates" keeps every note. Any other range always keeps undated notes
                        // and keeps dated ones only when their start and end both fall inside the
                        // chosen range, bounds included.
                        if ((ultraComboEditorShowRangeNotes.Value != null) &&
                            (ultraComboEditorShowRangeNotes.Value.ToString() == "All dates"))
                        {
                            timeFilterAppointments.AddRange(items);
                        }
                        else
                        {
                            foreach (Appointment app in items)
                            {
                                if (app.StartDateTime.Year == 1)
                                    timeFilterAppointments.Add(app);
                                else if ((app.StartDateTime >= m_startDateNotes) && (app.EndDateTime <= m_endDateNotes))
                                    timeFilterAppointments.Add(app);
                            }
                        }

                        // Runs backwards because rows are removed during the loop. A row whose
                        // note passed the filter goes into the cache to be reused; the rest lose
                        // their note reference and are removed.
                        for (int i = ultraDataSourceNotes.Rows.Count - 1; i >= 0; i--)
                        {
                            UltraDataRow dataRow = ultraDataSourceNotes.Rows[i];
                            Appointment dataRowApp = (Appointment)dataRow.GetCellValue(COL_OBJECT);
                            bool appExists = false;
                            foreach (Appointment app in timeFilterAppointments)
                            {
                                if (app == dataRowApp)
                                {
                                    m_noteDataRowCache.Add(app, dataRow);
                                    appExists = true;
                                    break;
                                }
                            }
                            if (!appExists)
                            {
                                dataRow.SetCellValue(COL_OBJECT, null);
                                ultraDataSourceNotes.Rows.Remove(dataRow, false);
                            }
                        }
                        List<Appointment> appRefreshList = new List<Appointment>();
                        foreach (Appointment app in timeFilterAppointments)
                        {
                            // The excluded note gets no new row here and no refresh below.
                            if (app != m_excludeNote)
                            {
                                UltraDataRow row = null;
                                if (m_noteDataRowCache.ContainsKey(app))
                                    row = m_noteDataRowCache[app];
                                // Only notes without a cached row get a new data row, starting
                                // with the plain type marker.
                                if (row == null)
                                {
                                    row = ultraDataSourceNotes.Rows.Add(false);
                                    row.SetCellValue(COL_OBJECT, app, false);
                                    row.SetCellValue(COL_TYPE, "Note", false);
                                    if (!m_noteDataRowCache.ContainsKey(app))
                                        m_noteDataRowCache.Add(app, row);
                                }
                                appRefreshList.Add(app);
                            }
                        }
                        // The row cache is refreshed once every data row exists and before the
                        // notes are redrawn one by one.
                        RefreshNoteRowCache();
                        foreach (Appointment app in appRefreshList)
                        {
                            if (m_noteDataRowCache.ContainsKey(app))
                            {
                                if (app != m_excludeNote)
                                {
                                    UltraDataRow row = m_noteDataRowCache[app];
                                    RefreshNote(app, row);
                                }
                            }
                        }
                        ultraGridNotes.DisplayLayout.RefreshFilters();
                        // When the first sorted column is a group-by column, every sorted column's
                        // key, direction and grouping is captured, the list is cleared and the
                        // same columns are added again; the second argument of Add means
                        // descending, hence the negation.
                        if (ultraGridNotes.Rows.Band.SortedColumns.Count > 0 && ultraGridNotes.Rows.Band.SortedColumns[0].IsGroupByColumn)
                        {
                            List<SortedColumnInfo> sortedInfo = new List<SortedColumnInfo>();
                            foreach (UltraGridColumn column in ultraGridNotes.Rows.Band.SortedColumns)
                            {
                                SortedColumnInfo sci = new SortedColumnInfo();
                                sci.Key = column.Key;
                                sci.Ascending = column.SortIndicator == SortIndicator.Ascending;
                                sci.GroupBy = column.IsGroupByColumn;
                                sortedInfo.Add(sci);
                            }
                            ultraGridNotes.Rows.Band.SortedColumns.Clear();
                            foreach (SortedColumnInfo sci in sortedInfo)
                            {
                                ultraGridNotes.Rows.Band.SortedColumns.Add(sci.Key, !sci.Ascending, sci.GroupBy);
                            } 
                        }
                        else
                        {
                            // Without grouping, the Date column's sort indicator is set to
                            // ascending.
                            ultraGridNotes.DisplayLayout.Bands[0].Columns["Date"].SortIndicator = SortIndicator.Ascending;
                        }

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


                        if (ultraDataSourceNotes.Rows.Count > 0)
                        {
                            // Once rows exist, the type column is widened to its maximum width.
                            ultraGridNotes.DisplayLayout.Bands[0].Columns[COL_TYPE].Width = ultraGridNotes.DisplayLayout.Bands[0].Columns[COL_TYPE].MaxWidth;
                        }

                        RemoveCurrentProcessing(MethodBase.GetCurrentMethod());
                    }

                    // Without forcing scroll bar off and on, sometimes scroll bar is created, but it will not scroll.
                    ultraGridNotes.DisplayLayout.Scrollbars = Scrollbars.None;
                    ultraGridNotes.DisplayLayout.Scrollbars = Scrollbars.Vertical;

                    Cursor.Current = Cursors.Default;
                    // Raised with null arguments after both the search path and the rebuild path.
                    if (ListRefreshed != null)
                    {
                        ListRefreshed(this, null);
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }
        /// <summary>
        /// Fires once per start: it stops itself, finds the grid element under the mouse and asks
        /// the main form to show the tooltip for that row's note, or for null when the pointer is
        /// not over a note row.
        /// </summary>
        private void timerTooltip_Tick(object sender, EventArgs e)
        {
            try
            {
                timerTooltip.Stop();
                timerTooltip.Enabled = false;

                Point p = Control.MousePosition;
                Point p2 = ultraGridNotes.PointToClient(p);
                Appointment app = null;
                UIElement ui = ultraGridNotes.DisplayLayout.UIElement.ElementFromPoint(p2);
                if (ui != null)
                {
                    UltraGridRow row = ui.GetContext(typeof(UltraGridRow)) as UltraGridRow;
                    RowSelectorUIElement elementRowSelector = ui.GetAncestor(typeof(RowSelectorUIElement)) as RowSelectorUIElement;
                    HeaderUIElement elementHeader = ui.GetAncestor(typeof(HeaderUIElement)) as HeaderUIElement;
                    if (row != null)
                    {
                        app = row.GetCellValue(COL_OBJECT) as Appointment;
                    }
                }
                m_mainForm.ShowTooltip(app, this);
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }

        /// <summary>
        /// Sets the first layout when the control loads; later resizes recompute it in
        /// ControlNoteList_Resize with 2-pixel gaps.
        /// </summary>
        private void ControlNoteList_Load(object sender, EventArgs e)
        {
            try
            {
                UpdateControlPositions();
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }
        /// <summary>
        /// Lines the date controls up from the range label to the right, with 4-pixel gaps before
        /// the range combo and the start date picker and 2-pixel gaps after them.
        /// </summary>
        private void UpdateControlPositions()
        {
            ultraComboEditorShowRangeNotes.Left = ultraLabelDateRangeNotes.Right + 4;
            ultraCalendarComboStartDateNotes.Left = ultraComboEditorShowRangeNotes.Right + 4;
            ultraLabelToNotes.Left = ultraCalendarComboStartDateNotes.Right + 2;
            ultraCalendarComboEndDateNotes.Left = ultraLabelToNotes.Right + 2;
        }
        /// <summary>
        /// Enter opens the active note only when m_openOnDoubleClick is set and the row holds a
        /// note; marking the key as handled keeps the grid from processing Enter as well.
        /// </summary>
        private void ultraGridNotes_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Enter opens the active note, as a double-click does.
                if (e.KeyCode == Keys.Enter && ultraGridNotes.ActiveRow != null && ultraGridNotes.ActiveRow.GetCellValue(COL_OBJECT) != null && m_openOnDoubleClick)
                {
                    m_mainForm.DetailsPane.CurrentObject = EditNote((Appointment)ultraGridNotes.ActiveRow.GetCellValue(COL_OBJECT));
                    e.Handled = true;
                }
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }
        /// <summary>
        /// Updates the status bar whenever a row filter changes the set of visible rows.
        /// </summary>
        private void ultraGridNotes_AfterRowFilterChanged(object sender, AfterRowFilterChangedEventArgs e)
        {
            try
            {
                UpdateStatusBar();
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }
    }
}
