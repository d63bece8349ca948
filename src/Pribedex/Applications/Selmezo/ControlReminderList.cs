/*
 * Edits a list of reminder offsets such as "15 minutes" before start or "-15 minutes" after end in
 * an Infragistics grid bound to an UltraDataSource with three columns: reminder text, before/after
 * direction and a processed flag. Callers load it by setting ActionTimes, which clears all rows
 * quietly, then PreviouslyProcessedTimes, which appends struck-through read-only rows, and read
 * the pending entries back through the ActionTimes getter, which marks direction with a leading
 * "-". Data source and grid event handlers validate typed text through Utilities.StringToTimespan,
 * fill in a default direction, prune blank rows and raise Changed. The m_initialized flag is
 * shared by every handler that raises Changed and keeps them quiet during a bulk load.
 * ActionIsForTask and InitializeStrings change only display text, never the stored English values.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Data;
using System.Text;

using Pribedex.Applications.Selmezo;

using DDay.iCal;
using DDay.iCal.Serialization.iCalendar;


using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinDataSource;
using Infragistics.Win.UltraWinGrid.ExcelExport;
using Infragistics.Win;
using Infragistics.Win.UltraWinTree;
using Infragistics.Win.UltraWinListView;

using System.Speech.Synthesis;

namespace Pribedex.Applications.Selmezo
{
	/// <summary>
	/// The rows of ultraDataSource hold the state; the grid shows them, and the two combo editors
	/// are hidden controls used only as cell editors for the first two grid columns.
	/// </summary>
	public class ControlReminderList : LocalizableControl
	{
        /// <summary>
        /// Owns ultraDataSource, which is created with this container, and is disposed in Dispose
        /// when disposing is true.
        /// </summary>
        System.ComponentModel.IContainer components;
        Infragistics.Win.UltraWinGrid.UltraGrid ultraGrid;
        Infragistics.Win.UltraWinDataSource.UltraDataSource ultraDataSource;
        /// <summary>
        /// These keys name both the grid columns and the data source columns. The direction values
        /// are the literal strings "Before start" and "After end", which the ActionTimes getter
        /// compares by exact text.
        /// </summary>
        const string COL_REMINDER = "Reminder";
        const string COL_BEFORE_OR_AFTER = "Before or After";
        const string COL_PROCESSED = "Processed";
        /// <summary>
        /// Cell editor for the reminder column: its data values are English phrases such as "15
        /// minutes", free text may be typed because the column style is DropDown, and its red X
        /// button deletes the active row.
        /// </summary>
        Infragistics.Win.UltraWinEditors.UltraComboEditor ultraComboEditorEmail;
        /// <summary>
        /// Raised with null event args; no handler raises it while m_initialized is false.
        /// </summary>
        public event EventHandler Changed;
        /// <summary>
        /// Cell editor for the direction column, limited to its two list items and not nullable.
        /// </summary>
        Infragistics.Win.UltraWinEditors.UltraComboEditor ultraComboEditorBeforeOrAfter;
        /// <summary>
        /// Write-only; indexes 0 and 1 depend on the item order "Before start", "After end" set in
        /// InitializeComponent.
        /// </summary>
        public bool ActionIsForTask
        {
            set
            {
                // The value list data values stay "Before start" and "After end"; only the display
                // text switches between task and event wording.
                if (value == true)
                {
                    ultraComboEditorBeforeOrAfter.Items[0].DisplayText = SR.GetString("BEFORE_TASK_STARTS");
                    ultraComboEditorBeforeOrAfter.Items[1].DisplayText = SR.GetString("AFTER_TASK_IS_DUE");
                }
                else
                {
                    ultraComboEditorBeforeOrAfter.Items[0].DisplayText = SR.GetString("BEFORE_EVENT_STARTS");
                    ultraComboEditorBeforeOrAfter.Items[1].DisplayText = SR.GetString("AFTER_EVENT_ENDS");
                }

            }
        }
        /// <summary>
        /// Starts true, so any edit after construction raises Changed; only the ActionTimes setter
        /// clears it.
        /// </summary>
        bool m_initialized = true;

		/// <summary>
		/// InitializeStrings must follow InitializeComponent because it indexes the value list
		/// items and grid columns created there.
		/// </summary>
		public ControlReminderList()
		{
            InitializeComponent();
            InitializeStrings();
		}
        /// <summary>
        /// Only DisplayText is replaced; each DataValue stays English, so ActionTimes and
        /// StringToTimespan see the same text whatever language is shown.
        /// </summary>
        protected override void InitializeStrings()
        {
            // When SR is not ready the designer's English defaults are kept.
            if (SR.IsInitialized)
            {
                // Item indexes must match the order of the reminder value list built in
                // InitializeComponent, 0 minutes through 6 months, 29 items in all.
                ultraComboEditorEmail.Items[0].DisplayText = String.Format(SR.GetString("N_MINUTES"), 0);
                // Singular entries (1 minute, 1 hour, 1 day, 1 week, 1 month) use their own
                // resource keys instead of formatting an N_ key with 1.
                ultraComboEditorEmail.Items[1].DisplayText = SR.GetString("ONE_MINUTE");
                ultraComboEditorEmail.Items[2].DisplayText = String.Format(SR.GetString("N_MINUTES"), 2);
                ultraComboEditorEmail.Items[3].DisplayText = String.Format(SR.GetString("N_MINUTES"), 5);
                ultraComboEditorEmail.Items[4].DisplayText = String.Format(SR.GetString("N_MINUTES"), 10);
                ultraComboEditorEmail.Items[5].DisplayText = String.Format(SR.GetString("N_MINUTES"), 15);
                ultraComboEditorEmail.Items[6].DisplayText = String.Format(SR.GetString("N_MINUTES"), 30);
                ultraComboEditorEmail.Items[7].DisplayText = SR.GetString("ONE_HOUR");
                ultraComboEditorEmail.Items[8].DisplayText = String.Format(SR.GetString("N_HOURS"), 2);
                ultraComboEditorEmail.Items[9].DisplayText = String.Format(SR.GetString("N_HOURS"), 3);
                ultraComboEditorEmail.Items[10].DisplayText = String.Format(SR.GetString("N_HOURS"), 4);
                ultraComboEditorEmail.Items[11].DisplayText = String.Format(SR.GetString("N_HOURS"), 8);
                ultraComboEditorEmail.Items[12].DisplayText = String.Format(SR.GetString("N_HOURS"), 12);
                ultraComboEditorEmail.Items[13].DisplayText = String.Format(SR.GetString("N_HOURS"), 16);
                ultraComboEditorEmail.Items[14].DisplayText = SR.GetString("ONE_DAY");
                ultraComboEditorEmail.Items[15].DisplayText = String.Format(SR.GetString("N_DAYS"), 2);
                ultraComboEditorEmail.Items[16].DisplayText = String.Format(SR.GetString("N_DAYS"), 3);
                ultraComboEditorEmail.Items[17].DisplayText = String.Format(SR.GetString("N_DAYS"), 4);
                ultraComboEditorEmail.Items[18].DisplayText = String.Format(SR.GetString("N_DAYS"), 5);
                ultraComboEditorEmail.Items[19].DisplayText = String.Format(SR.GetString("N_DAYS"), 6);
                ultraComboEditorEmail.Items[20].DisplayText = SR.GetString("ONE_WEEK");
                ultraComboEditorEmail.Items[21].DisplayText = String.Format(SR.GetString("N_WEEKS"), 2);
                ultraComboEditorEmail.Items[22].DisplayText = String.Format(SR.GetString("N_WEEKS"), 3);
                ultraComboEditorEmail.Items[23].DisplayText = SR.GetString("ONE_MONTH");
                ultraComboEditorEmail.Items[24].DisplayText = String.Format(SR.GetString("N_MONTHS"), 2);
                ultraComboEditorEmail.Items[25].DisplayText = String.Format(SR.GetString("N_MONTHS"), 3);
                ultraComboEditorEmail.Items[26].DisplayText = String.Format(SR.GetString("N_MONTHS"), 4);
                ultraComboEditorEmail.Items[27].DisplayText = String.Format(SR.GetString("N_MONTHS"), 5);
                ultraComboEditorEmail.Items[28].DisplayText = String.Format(SR.GetString("N_MONTHS"), 6);
                ultraGrid.DisplayLayout.Bands[0].Columns[COL_REMINDER].Header.Caption = SR.GetString("REMINDER");
                // NullText is what the empty add row shows before the user picks a reminder.
                ultraGrid.DisplayLayout.Bands[0].Columns[COL_REMINDER].NullText = SR.GetString("ADD_A_REMINDER");
                ultraGrid.Text = SR.GetString("SEND_REMINDERS_DDD");
            }

        }
        /// <summary>
        /// The getter returns pending entries as signed strings; the setter replaces every row,
        /// processed ones included.
        /// </summary>
        public StringCollection ActionTimes
        {
            get
            {
                // A new collection is built on each read, so an empty grid yields an empty
                // collection and changes to it never reach the rows.
                StringCollection sc = new StringCollection();
                foreach (UltraDataRow row in ultraDataSource.Rows)
                {
                    // Rows with a blank reminder or a processed flag of true are skipped, so
                    // already-sent reminders are never serialized again and only pending ones are
                    // returned.
                    if ((row.GetCellValue(COL_REMINDER) is DBNull) == false
                        && ((row.GetCellValue(COL_PROCESSED) is DBNull)
                        || Convert.ToBoolean(row.GetCellValue(COL_PROCESSED)) == false))
                    {
                        // Example: a row holding "30 minutes" with "After end" becomes "-30
                        // minutes"; with "Before start" it stays "30 minutes".
                        string text = row.GetCellValue(COL_REMINDER).ToString();
                        // Only rows set to "After end" get a leading "-", so a stored "-15
                        // minutes" round-trips through the setter back to an "After end" row.
                        if (row.GetCellValue(COL_BEFORE_OR_AFTER).ToString() == "After end")
                        {
                            text = "-" + text;
                        }
                        // Duplicates are dropped by exact text, so "15 minutes" before start and
                        // "-15 minutes" after end both survive, but two identical pending rows
                        // yield one entry.
                        if (sc.Contains(text) == false && text.Length > 0)
                        {
                            // The parsed span is thrown away; the call serves only as a validity
                            // check against the current time.
                            TimeSpan timeSpan = new TimeSpan();
                            // Text that does not parse as a time span is left out, so an
                            // unparseable value typed into the grid never reaches the caller.
                            if (Utilities.StringToTimespan(DateTime.Now, text, ref timeSpan))
                            {
                                //do not serialize same reminder twice
                                sc.Add(text);
                            }
                        }
                    }

                }
                // Entries come back in row order, first occurrence of each text kept.
                return sc;
            }
            // Example: "-1 hour" becomes a row "1 hour" marked "After end", and "2 days" becomes
            // "2 days" marked "Before start"; empty or unparseable texts are dropped without
            // notice.
            set
            {
                // Clearing m_initialized keeps RowAdded and CellDataUpdated from raising Changed
                // while the list is loaded from stored values; it is set back only after the loop
                // finishes.
                m_initialized = false;
                // Rows.Clear drops every row, including processed ones added earlier through
                // PreviouslyProcessedTimes.
                ultraDataSource.Rows.Clear();
                foreach (string text in value)
                {
                    if (text.Length > 0)
                    {
                        TimeSpan timeSpan = new TimeSpan();
                        if (Utilities.StringToTimespan(DateTime.Now, text, ref timeSpan))
                        {
                            string textWithoutSign = text;
                            if (text.StartsWith("-"))
                            {
                                textWithoutSign = text.Substring(1); //strip off - sign
                            }
                            // Rows.Add(false) adds the row without the default path used
                            // elsewhere, and the before/after value is set right after from the
                            // sign.
                            UltraDataRow row = ultraDataSource.Rows.Add(false);
                            row.SetCellValue(COL_REMINDER, textWithoutSign);
                            // A leading "-" or a negative span marks an after-end reminder; the
                            // row keeps the text without its sign and the direction is carried by
                            // the second column instead.
                            if (timeSpan.TotalSeconds < 0 || text.StartsWith("-"))
                            {
                                row.SetCellValue(COL_BEFORE_OR_AFTER, "After end");
                            }
                            else
                            {
                                row.SetCellValue(COL_BEFORE_OR_AFTER, "Before start"); //must not set an invalid value from the value list or when the object gets instantiated it will produce an error
                            }
                        }
                    }
                }
                // Restored only after the loop, so a whole load raises no Changed, while later
                // user edits do.
                m_initialized = true;
            }
        }
        /// <summary>
        /// Appends processed rows after the pending ones, so ActionTimes must be set first because
        /// its setter clears all rows.
        /// </summary>
        public StringCollection PreviouslyProcessedTimes
        {
            // Texts use the same signed form as ActionTimes: a leading "-" means after end.
            set
            {
                //write to data source
                foreach (string text in value)
                {
                    string textWithoutSign = text;
                    // True means the text carried a "-" and the row is stored as "After end".
                    bool beforeOrAfter = false;
                    if (text.StartsWith("-"))
                    {
                        textWithoutSign = text.Substring(1); //strip off - sign
                        beforeOrAfter = true;
                    }
                    // Unlike the ActionTimes setter, these texts are not parsed, and m_initialized
                    // stays true, so each added row raises Changed through RowAdded.
                    UltraDataRow row = ultraDataSource.Rows.Add();
                    row.SetCellValue(COL_REMINDER, textWithoutSign);
                    // A true processed flag is what makes the ActionTimes getter skip this row.
                    row.SetCellValue(COL_PROCESSED, true);
                    if (beforeOrAfter)
                    {
                        row.SetCellValue(COL_BEFORE_OR_AFTER, "After end");
                    }
                    else
                    {
                        row.SetCellValue(COL_BEFORE_OR_AFTER, "Before start");
                    }
                }


                //now go through ultragrid and strikethrough and activate on/I rows that are processed
                foreach (UltraGridRow row in ultraGrid.Rows)
                {
                    // The processed column is bool with a default of false, so only rows loaded
                    // through this setter are struck through and made read-only.
                    if (row.Cells[COL_PROCESSED].Value != null && Convert.ToBoolean(row.Cells[COL_PROCESSED].Value))
                    {
                        // Styling is set on grid rows, not data rows, so it runs after the data
                        // rows exist; the loop visits every processed row, including rows added by
                        // an earlier call.
                        row.CellAppearance.FontData.Strikeout = DefaultableBoolean.True;
                        // ActivateOnly lets the user select a sent reminder but not edit it.
                        row.Activation = Activation.ActivateOnly;
                    }

                }


            }
        }

        /// <summary>
        /// Runs before a data source cell value is stored; setting e.Cancel rejects the new value.
        /// </summary>
        private void ultraDataSource_CellDataUpdating(object sender, CellDataUpdatingEventArgs e)
        {
            try
            {
                // Only the reminder column is checked; a cancelled update keeps the old cell value
                // when the typed text is not a valid time span.
                if (e.Column.Key == COL_REMINDER)
                {
                    TimeSpan timeSpan = new TimeSpan();
                    // Validation uses DateTime.Now as its base, the same base the ActionTimes
                    // getter and setter use.
                    bool isValid = Utilities.StringToTimespan(DateTime.Now, e.NewValue.ToString(), ref timeSpan);
                    e.Cancel = !isValid;
                }
            }
            catch (Exception ex)
            {
                // Any exception is shown through ErrorHandler instead of reaching the grid.
                ErrorHandler.DisplayError(ex);
            }
        }

        /// <summary>
        /// Prunes blank rows whenever the user moves to another cell, keeping only the last row
        /// even if blank.
        /// </summary>
        private void ultraGrid_AfterCellActivate(object sender, EventArgs e)
        {
            try
            {
                //remove empty rows, except the last one
                for (int i = ultraDataSource.Rows.Count - 2; i >= 0; i--)
                {
                    // Walking backwards keeps the remaining indexes valid after a Remove. Example
                    // with rows "15 minutes", "", "1 hour", "": i starts at 2, keeps "1 hour",
                    // removes index 1, keeps index 0; the last blank row is never checked.
                    UltraDataRow row = ultraDataSource.Rows[i];
                    // Column 0 is the reminder column, so a row counts as empty when its reminder
                    // text is null or blank, whatever its direction.
                    if (row.GetCellValue(0) == null || row.GetCellValue(0).ToString().Length == 0)
                    {
                        // A never-set cell reads as DBNull, whose ToString is empty, so such rows
                        // are removed too; each removal raises RowDeleted and so Changed.
                        ultraDataSource.Rows.Remove(row);
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }

        /// <summary>
        /// Handles the red "X" button on the reminder editor: it deletes the row holding the active
        /// cell and reports the change even when no cell is active.
        /// </summary>
        private void ultraComboEditorEmail_EditorButtonClick(object sender, Infragistics.Win.UltraWinEditors.EditorButtonEventArgs e)
        {
            try
            {
                if (ultraGrid.ActiveCell != null)
                {
                    // ListIndex is the row's position in the data source list; this removal also
                    // raises RowDeleted, so one click can raise Changed twice.
                    ultraDataSource.Rows.RemoveAt(ultraGrid.ActiveCell.Row.ListIndex);
                }
                // Changed is raised with null event args, so handlers must not rely on the second
                // argument.
                if (Changed != null)
                {
                    Changed(this, null);
                }
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }

        /// <summary>
        /// Fires only for values that passed CellDataUpdating, so rejected reminder text raises no
        /// Changed here.
        /// </summary>
        private void ultraDataSource_CellDataUpdated(object sender, CellDataUpdatedEventArgs e)
        {
            // The same m_initialized guard appears in each change handler so bulk loading through
            // ActionTimes stays silent.
            if (m_initialized && Changed != null)
            {
                Changed(this, null);
            }
        }

        /// <summary>
        /// Fires for rows added by the user and by both setters; during the ActionTimes load
        /// m_initialized is false, so only the default direction is applied.
        /// </summary>
        private void ultraDataSource_RowAdded(object sender, RowAddedEventArgs e)
        {
            try
            {
                // New rows get "Before start" when no direction was given, because the
                // before/after editor only accepts values from its list and is not nullable.
                if (e.Row.GetCellValue(COL_BEFORE_OR_AFTER) is DBNull)
                {
                    e.Row.SetCellValue(COL_BEFORE_OR_AFTER, "Before start");
                }
                if (m_initialized && Changed != null)
                {
                    Changed(this, null);
                }
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }

        /// <summary>
        /// Fires for Remove, RemoveAt and user deletes, including the blank-row pruning in
        /// AfterCellActivate.
        /// </summary>
        private void ultraDataSource_RowDeleted(object sender, RowDeletedEventArgs e)
        {
            if (m_initialized && Changed != null)
            {
                Changed(this, null);
            }
        }

        /// <summary>
        /// Fires on the hidden reminder editor while it is used inside a grid cell.
        /// </summary>
        private void ultraComboEditorEmail_ValueChanged(object sender, EventArgs e)
        {
            if (m_initialized && Changed != null)
            {
                Changed(this, null);
            }
        }

        /// <summary>
        /// Fires while a cell is still being edited, before CellDataUpdating checks the value, so
        /// listeners may see Changed for text that is later rejected.
        /// </summary>
        private void ultraGrid_CellChange(object sender, CellEventArgs e)
        {
            if (m_initialized && Changed != null)
            {
                Changed(this, null);
            }
        }

        /// <summary>
        /// Leaving edit mode once the drop-down closes commits the chosen value at once, so
        /// CellDataUpdating validates it and Changed is raised without the user leaving the cell.
        /// </summary>
        private void ultraGrid_AfterCellListCloseUp(object sender, CellEventArgs e)
        {
            ultraGrid.PerformAction(UltraGridAction.ExitEditMode);
        }

        #region Dispose

        /// <summary>
        /// Handlers are unhooked first so no grid or data source event reaches this control while
        /// its parts are being disposed; any exception from that step is ignored.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            //in case it fails to get disposed otherwise
            try
            {
                // Removing a newly created delegate works because delegates compare equal by
                // target and method.
                ultraComboEditorEmail.ValueChanged -= new EventHandler(this.ultraComboEditorEmail_ValueChanged);
                ultraComboEditorEmail.EditorButtonClick -= new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.ultraComboEditorEmail_EditorButtonClick);
                ultraGrid.AfterCellActivate -= new EventHandler(this.ultraGrid_AfterCellActivate);
                ultraGrid.CellChange -= new CellEventHandler(this.ultraGrid_CellChange);
                ultraDataSource.RowDeleted -= new Infragistics.Win.UltraWinDataSource.RowDeletedEventHandler(this.ultraDataSource_RowDeleted);
                ultraDataSource.RowAdded -= new Infragistics.Win.UltraWinDataSource.RowAddedEventHandler(this.ultraDataSource_RowAdded);
                ultraDataSource.CellDataUpdated -= new Infragistics.Win.UltraWinDataSource.CellDataUpdatedEventHandler(this.ultraDataSource_CellDataUpdated);
                ultraDataSource.CellDataUpdating -= new Infragistics.Win.UltraWinDataSource.CellDataUpdatingEventHandler(this.ultraDataSource_CellDataUpdating);

            }
            catch
            {
            }

            if (disposing)
            {
                // Disposes ultraDataSource, which the container owns.
                if (components != null) components.Dispose();
            }

            // The base Control.Dispose also disposes the child controls in Controls: the grid and
            // both combo editors.
            base.Dispose(disposing);
        }
        #endregion //Dispose

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton5 = new Infragistics.Win.UltraWinEditors.EditorButton();
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem29 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem56 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem57 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem58 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem59 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem60 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem61 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem62 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem63 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem64 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem65 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem66 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem67 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem68 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem69 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem70 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem71 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem72 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem73 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem74 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem75 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem76 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem77 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem78 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem79 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem80 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem81 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem82 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem83 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem14 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem15 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand8 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn41 = new Infragistics.Win.UltraWinGrid.UltraGridColumn(COL_REMINDER);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn42 = new Infragistics.Win.UltraWinGrid.UltraGridColumn(COL_BEFORE_OR_AFTER);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn43 = new Infragistics.Win.UltraWinGrid.UltraGridColumn(COL_PROCESSED, -1, null, 0, Infragistics.Win.UltraWinGrid.SortIndicator.Ascending, false);
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn16 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn(COL_REMINDER);
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn17 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn(COL_BEFORE_OR_AFTER);
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn18 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn(COL_PROCESSED);
            this.ultraComboEditorEmail = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ultraComboEditorBeforeOrAfter = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ultraGrid = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.ultraDataSource = new Infragistics.Win.UltraWinDataSource.UltraDataSource(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.ultraComboEditorEmail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraComboEditorBeforeOrAfter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDataSource)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraComboEditorEmail
            // 
            this.ultraComboEditorEmail.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.None;
            appearance17.FontData.BoldAsString = "True";
            appearance17.ForeColor = System.Drawing.Color.Red;
            appearance17.TextHAlignAsString = "Center";
            editorButton5.Appearance = appearance17;
            editorButton5.Text = "X";
            this.ultraComboEditorEmail.ButtonsRight.Add(editorButton5);
            valueListItem29.DataValue = "0 minutes";
            valueListItem29.DisplayText = "";
            valueListItem56.DataValue = "1 minute";
            valueListItem56.DisplayText = "";
            valueListItem57.DataValue = "2 minutes";
            valueListItem57.DisplayText = "";
            valueListItem58.DataValue = "5 minutes";
            valueListItem58.DisplayText = "";
            valueListItem59.DataValue = "10 minutes";
            valueListItem59.DisplayText = "";
            valueListItem60.DataValue = "15 minutes";
            valueListItem60.DisplayText = "";
            valueListItem61.DataValue = "30 minutes";
            valueListItem61.DisplayText = "";
            valueListItem62.DataValue = "1 hour";
            valueListItem62.DisplayText = "";
            valueListItem63.DataValue = "2 hours";
            valueListItem63.DisplayText = "";
            valueListItem64.DataValue = "3 hours";
            valueListItem64.DisplayText = "";
            valueListItem65.DataValue = "4 hours";
            valueListItem65.DisplayText = "";
            valueListItem66.DataValue = "8 hours";
            valueListItem66.DisplayText = "";
            valueListItem67.DataValue = "12 hours";
            valueListItem67.DisplayText = "";
            valueListItem68.DataValue = "16 hours";
            valueListItem68.DisplayText = "";
            valueListItem69.DataValue = "1 day";
            valueListItem69.DisplayText = "";
            valueListItem70.DataValue = "2 days";
            valueListItem70.DisplayText = "";
            valueListItem71.DataValue = "3 days";
            valueListItem72.DataValue = "4 days";
            valueListItem73.DataValue = "5 days";
            valueListItem74.DataValue = "6 days";
            valueListItem75.DataValue = "1 week";
            valueListItem75.DisplayText = "";
            valueListItem76.DataValue = "2 weeks";
            valueListItem76.DisplayText = "";
            valueListItem77.DataValue = "3 weeks";
            valueListItem78.DataValue = "1 month";
            valueListItem79.DataValue = "2 months";
            valueListItem80.DataValue = "3 months";
            valueListItem81.DataValue = "4 months";
            valueListItem82.DataValue = "5 months";
            valueListItem83.DataValue = "6 months";
            this.ultraComboEditorEmail.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem29,
            valueListItem56,
            valueListItem57,
            valueListItem58,
            valueListItem59,
            valueListItem60,
            valueListItem61,
            valueListItem62,
            valueListItem63,
            valueListItem64,
            valueListItem65,
            valueListItem66,
            valueListItem67,
            valueListItem68,
            valueListItem69,
            valueListItem70,
            valueListItem71,
            valueListItem72,
            valueListItem73,
            valueListItem74,
            valueListItem75,
            valueListItem76,
            valueListItem77,
            valueListItem78,
            valueListItem79,
            valueListItem80,
            valueListItem81,
            valueListItem82,
            valueListItem83});
            this.ultraComboEditorEmail.Location = new System.Drawing.Point(134, 87);
            this.ultraComboEditorEmail.MaxDropDownItems = 26;
            this.ultraComboEditorEmail.Name = "ultraComboEditorEmail";
            this.ultraComboEditorEmail.Size = new System.Drawing.Size(125, 21);
            this.ultraComboEditorEmail.TabIndex = 1;
            this.ultraComboEditorEmail.Text = "15 minutes";
            this.ultraComboEditorEmail.TextRenderingMode = Infragistics.Win.TextRenderingMode.ClearTypeGridFit;
            this.ultraComboEditorEmail.Visible = false;
            this.ultraComboEditorEmail.ValueChanged += new System.EventHandler(this.ultraComboEditorEmail_ValueChanged);
            this.ultraComboEditorEmail.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.ultraComboEditorEmail_EditorButtonClick);
            // 
            // ultraComboEditorBeforeOrAfter
            // 
            this.ultraComboEditorBeforeOrAfter.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            valueListItem14.DataValue = "Before start";
            valueListItem15.DataValue = "After end";
            this.ultraComboEditorBeforeOrAfter.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem14,
            valueListItem15});
            this.ultraComboEditorBeforeOrAfter.LimitToList = true;
            this.ultraComboEditorBeforeOrAfter.Location = new System.Drawing.Point(134, 115);
            this.ultraComboEditorBeforeOrAfter.Name = "ultraComboEditorBeforeOrAfter";
            this.ultraComboEditorBeforeOrAfter.Nullable = false;
            this.ultraComboEditorBeforeOrAfter.Size = new System.Drawing.Size(144, 21);
            this.ultraComboEditorBeforeOrAfter.TabIndex = 2;
            this.ultraComboEditorBeforeOrAfter.Text = "Before start";
            this.ultraComboEditorBeforeOrAfter.Visible = false;
            // 
            // ultraGrid
            // 
            this.ultraGrid.DataSource = this.ultraDataSource;
            this.ultraGrid.DisplayLayout.AddNewBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ultraGrid.DisplayLayout.AddNewBox.Style = Infragistics.Win.UltraWinGrid.AddNewBoxStyle.Compact;
            appearance19.BorderColor = System.Drawing.Color.Transparent;
            appearance19.TextHAlignAsString = "Left";
            this.ultraGrid.DisplayLayout.Appearance = appearance19;
            this.ultraGrid.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            ultraGridColumn41.EditorComponent = this.ultraComboEditorEmail;
            ultraGridColumn41.Header.VisiblePosition = 0;
            ultraGridColumn41.Nullable = Infragistics.Win.UltraWinGrid.Nullable.EmptyString;
            ultraGridColumn41.NullText = "Add a reminder...";
            ultraGridColumn41.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDown;
            ultraGridColumn41.Width = 259;
            ultraGridColumn42.EditorComponent = this.ultraComboEditorBeforeOrAfter;
            ultraGridColumn42.Header.VisiblePosition = 2;
            ultraGridColumn42.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownList;
            ultraGridColumn42.Width = 133;
            ultraGridColumn43.Header.VisiblePosition = 1;
            ultraGridColumn43.Hidden = true;
            ultraGridColumn43.Width = 80;
            ultraGridBand8.AddButtonCaption = "Reminder";
            ultraGridBand8.ColHeadersVisible = false;
            ultraGridBand8.Columns.AddRange(new object[] {
            ultraGridColumn41,
            ultraGridColumn42,
            ultraGridColumn43});
            this.ultraGrid.DisplayLayout.BandsSerializer.Add(ultraGridBand8);
            this.ultraGrid.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ultraGrid.DisplayLayout.EmptyRowSettings.ShowEmptyRows = true;
            this.ultraGrid.DisplayLayout.EmptyRowSettings.Style = Infragistics.Win.UltraWinGrid.EmptyRowStyle.FillRemainingSpace;
            this.ultraGrid.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.FixedAddRowWithoutTemplate;
            this.ultraGrid.DisplayLayout.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.NotAllowed;
            this.ultraGrid.DisplayLayout.Override.AllowColSizing = Infragistics.Win.UltraWinGrid.AllowColSizing.Free;
            this.ultraGrid.DisplayLayout.Override.AllowColSwapping = Infragistics.Win.UltraWinGrid.AllowColSwapping.NotAllowed;
            this.ultraGrid.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.True;
            this.ultraGrid.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.False;
            this.ultraGrid.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.True;
            this.ultraGrid.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.ultraGrid.DisplayLayout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.Free;
            this.ultraGrid.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.ultraGrid.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.ultraGrid.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.ultraGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraGrid.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.ultraGrid.Location = new System.Drawing.Point(0, 0);
            this.ultraGrid.Name = "ultraGrid";
            this.ultraGrid.Size = new System.Drawing.Size(392, 194);
            this.ultraGrid.TabIndex = 0;
            this.ultraGrid.Text = "Send reminder(s) before event at...";
            this.ultraGrid.AfterCellActivate += new System.EventHandler(this.ultraGrid_AfterCellActivate);
            this.ultraGrid.CellChange += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.ultraGrid_CellChange);
            this.ultraGrid.AfterCellListCloseUp += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.ultraGrid_AfterCellListCloseUp);
            // 
            // ultraDataSource
            // 
            this.ultraDataSource.SynchronizeWithImportedObject = true;
            ultraDataColumn16.AllowDBNull = Infragistics.Win.DefaultableBoolean.True;
            ultraDataColumn18.DataType = typeof(bool);
            ultraDataColumn18.DefaultValue = false;
            ultraDataColumn18.ReadOnly = Infragistics.Win.DefaultableBoolean.True;
            this.ultraDataSource.Band.Columns.AddRange(new object[] {
            ultraDataColumn16,
            ultraDataColumn17,
            ultraDataColumn18});
            this.ultraDataSource.CellDataUpdating += new Infragistics.Win.UltraWinDataSource.CellDataUpdatingEventHandler(this.ultraDataSource_CellDataUpdating);
            this.ultraDataSource.CellDataUpdated += new Infragistics.Win.UltraWinDataSource.CellDataUpdatedEventHandler(this.ultraDataSource_CellDataUpdated);
            this.ultraDataSource.RowAdded += new Infragistics.Win.UltraWinDataSource.RowAddedEventHandler(this.ultraDataSource_RowAdded);
            this.ultraDataSource.RowDeleted += new Infragistics.Win.UltraWinDataSource.RowDeletedEventHandler(this.ultraDataSource_RowDeleted);
            // 
            // ControlReminderList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.ultraComboEditorBeforeOrAfter);
            this.Controls.Add(this.ultraComboEditorEmail);
            this.Controls.Add(this.ultraGrid);
            this.Name = "ControlReminderList";
            this.Size = new System.Drawing.Size(392, 194);
            ((System.ComponentModel.ISupportInitialize)(this.ultraComboEditorEmail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraComboEditorBeforeOrAfter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDataSource)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion Component Designer generated code

     


    }
}
