/*
 * Edits a list of voice reminder intervals in a grid bound to an UltraDataSource with three
 * columns. A caller sets ActionTimes first, which clears and reloads pending rows. It then sets
 * PreviouslyProcessedTimes, which appends already-sent rows and locks them. Both getters turn each
 * row back into a When string, with a "-" prefix for "After end" rows. They keep only strings that
 * Utilities.StringToTimespan parses, and they split the rows by the hidden Processed flag. Every
 * grid or data-source edit raises Changed, except while m_initialized is false during a load.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinDataSource;
using System.Collections.Specialized;
using Pribedex.Applications.Selmezo.Data;

namespace Pribedex.Applications.Selmezo
{
	/// <summary>
	/// Summary description for ControlVoiceReminderList.
	/// </summary>
	public class ControlVoiceReminderList : LocalizableControl
	{
		/// <summary>
		/// These keys must match the column keys created in InitializeComponent and the data source
		/// columns.
		/// </summary>
		const string COL_REMINDER = "Reminder";
		const string COL_BEFORE_OR_AFTER = "Before or After";
		/// <summary>
		/// Processed is a hidden bool column that defaults to false and is read-only in the data
		/// source; only the PreviouslyProcessedTimes setter stores true in it.
		/// </summary>
		const string COL_PROCESSED = "Processed";

		/// <summary>
		/// Raised with null EventArgs and no detail of what changed, so a listener has to read
		/// ActionTimes or PreviouslyProcessedTimes again to learn the new state.
		/// </summary>
		public event EventHandler Changed; 
		private System.ComponentModel.IContainer components;
		private Infragistics.Win.UltraWinGrid.UltraGrid ultraGrid;
		private Infragistics.Win.UltraWinDataSource.UltraDataSource ultraDataSource;
		/// <summary>
		/// Editor for the Reminder column. Its item DataValues are the interval strings stored in
		/// cells, its "X" button deletes the active row, and it is never shown on its own because
		/// Visible is false.
		/// </summary>
		private Infragistics.Win.UltraWinEditors.UltraComboEditor ultraComboEditorVoice;
		/// <summary>
		/// DropDownList editor for the Before or After column with exactly two items: index 0 holds
		/// "Before start" and index 1 holds "After end", and ActionIsForTask indexes them in that
		/// order.
		/// </summary>
		private Infragistics.Win.UltraWinEditors.UltraComboEditor ultraComboEditorBeforeOrAfter;

		/// <summary>
		/// Write-only; it only relabels the two fixed items, so it can be set before or after the
		/// data is loaded.
		/// </summary>
		public bool ActionIsForTask
		{
			set
			{
				// Only the display text changes. The stored DataValue stays "Before start" or
				// "After end", which the properties compare against.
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
		/// This flag is false only while the ActionTimes setter fills the grid. That is how loading
		/// is kept from raising Changed.
		/// </summary>
		bool m_initialized = true;

		public ControlVoiceReminderList()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
			// Must follow InitializeComponent, because it indexes combo items and grid columns
			// that InitializeComponent creates.
			InitializeStrings();
		}

		/// <summary>
		/// Does nothing unless SR is initialized; in that case the combo keeps the DisplayText from
		/// InitializeComponent, which is empty for most items.
		/// </summary>
		protected override void InitializeStrings()
		{
			// Each index must line up with the DataValue order in InitializeComponent. Only
			// DisplayText is localized; the English DataValue is what gets stored and parsed.
			if (SR.IsInitialized)
			{
				ultraComboEditorVoice.Items[0].DisplayText = string.Format(SR.GetString("N_MINUTES"), 0);
				ultraComboEditorVoice.Items[1].DisplayText = SR.GetString("ONE_MINUTE");
				ultraComboEditorVoice.Items[2].DisplayText = string.Format(SR.GetString("N_MINUTES"), 2);
				ultraComboEditorVoice.Items[3].DisplayText = string.Format(SR.GetString("N_MINUTES"), 5);
				ultraComboEditorVoice.Items[4].DisplayText = string.Format(SR.GetString("N_MINUTES"), 10);
				ultraComboEditorVoice.Items[5].DisplayText = string.Format(SR.GetString("N_MINUTES"), 15);
				ultraComboEditorVoice.Items[6].DisplayText = string.Format(SR.GetString("N_MINUTES"), 30);
				ultraComboEditorVoice.Items[7].DisplayText = SR.GetString("ONE_HOUR");
				ultraComboEditorVoice.Items[8].DisplayText = string.Format(SR.GetString("N_HOURS"), 2);
				ultraComboEditorVoice.Items[9].DisplayText = string.Format(SR.GetString("N_HOURS"), 3);
				ultraComboEditorVoice.Items[10].DisplayText = string.Format(SR.GetString("N_HOURS"), 4);
				ultraComboEditorVoice.Items[11].DisplayText = string.Format(SR.GetString("N_HOURS"), 8);
				ultraComboEditorVoice.Items[12].DisplayText = string.Format(SR.GetString("N_HOURS"), 12);
				ultraComboEditorVoice.Items[13].DisplayText = string.Format(SR.GetString("N_HOURS"), 16);
				ultraComboEditorVoice.Items[14].DisplayText = SR.GetString("ONE_DAY");
				ultraComboEditorVoice.Items[15].DisplayText = string.Format(SR.GetString("N_DAYS"), 2);
				ultraComboEditorVoice.Items[16].DisplayText = string.Format(SR.GetString("N_DAYS"), 3);
				ultraComboEditorVoice.Items[17].DisplayText = string.Format(SR.GetString("N_DAYS"), 4);
				ultraComboEditorVoice.Items[18].DisplayText = string.Format(SR.GetString("N_DAYS"), 5);
				ultraComboEditorVoice.Items[19].DisplayText = string.Format(SR.GetString("N_DAYS"), 6);
				ultraComboEditorVoice.Items[20].DisplayText = SR.GetString("ONE_WEEK");
				ultraComboEditorVoice.Items[21].DisplayText = string.Format(SR.GetString("N_WEEKS"), 2);
				ultraComboEditorVoice.Items[22].DisplayText = string.Format(SR.GetString("N_WEEKS"), 3);
				ultraComboEditorVoice.Items[23].DisplayText = SR.GetString("ONE_MONTH");
				ultraComboEditorVoice.Items[24].DisplayText = string.Format(SR.GetString("N_MONTHS"), 2);
				ultraComboEditorVoice.Items[25].DisplayText = string.Format(SR.GetString("N_MONTHS"), 3);
				ultraComboEditorVoice.Items[26].DisplayText = string.Format(SR.GetString("N_MONTHS"), 4);
				ultraComboEditorVoice.Items[27].DisplayText = string.Format(SR.GetString("N_MONTHS"), 5);
				ultraComboEditorVoice.Items[28].DisplayText = string.Format(SR.GetString("N_MONTHS"), 6);

				// NullText is what an empty Reminder cell shows, such as the add-new template row
				// at the bottom of the grid.
				ultraGrid.DisplayLayout.Bands[0].Columns[COL_REMINDER].Header.Caption = SR.GetString("REMINDER");
				ultraGrid.DisplayLayout.Bands[0].Columns[COL_REMINDER].NullText = SR.GetString("ADD_A_REMINDER");
				this.ultraGrid.Text = SR.GetString("SEND_REMINDERS_DDD");
			}
		}

		/// <summary>
		/// Rows whose When is empty or does not parse are dropped. A leading "-" on When means
		/// "after end". Any other value, or a negative span from the parser, sets the row's Before
		/// or After. A null list just empties the grid.
		/// </summary>
		public List<VoiceReminderTransmitWhen> ActionTimes
		{
			set
			{
				// Rows added while loading must not raise Changed. The RowAdded and
				// CellDataUpdated handlers check this flag, and it is set back to true once the
				// load is done.
				m_initialized = false;
				ultraDataSource.Rows.Clear();
				if (value == null)
				{
					// The flag must be restored on this early exit too, or every later user edit
					// would stop raising Changed.
					m_initialized = true;
					return;
				}
				foreach (VoiceReminderTransmitWhen vr in value)
				{
					if (vr.When.Length > 0)
					{
						string strWhen = vr.When;						
						TimeSpan ts = new TimeSpan();
						// DateTime.Now is only the reference point for the parser; here ts is used
						// just for its sign in the test below.
						if (Utilities.StringToTimespan(DateTime.Now, strWhen, ref ts))
						{
							string strReminderInterval = strWhen;
							// The sign is stored in the Before or After column, so the Reminder
							// cell holds the bare interval that matches a combo DataValue.
							if (strWhen.StartsWith("-"))
								strReminderInterval = strWhen.Substring(1);

							UltraDataRow row = ultraDataSource.Rows.Add(false);
							row.SetCellValue(COL_REMINDER, strReminderInterval);
							// Worked example: "-15 minutes" stores Reminder "15 minutes" with
							// "After end", while "15 minutes" with a non-negative span stores
							// "Before start".
							if (ts.TotalSeconds < 0 || strWhen.StartsWith("-"))
								row.SetCellValue(COL_BEFORE_OR_AFTER, "After end");
							else
								row.SetCellValue(COL_BEFORE_OR_AFTER, "Before start");
						}
					}
				}

				m_initialized = true;

			}
			get
			{
				List<VoiceReminderTransmitWhen> arActionTimes = new List<VoiceReminderTransmitWhen>();
				// StringCollection.Contains compares strings exactly and case-sensitively, so "15
				// Minutes" and "15 minutes" both pass the duplicate check.
				StringCollection sc = new StringCollection();

				// Only rows not yet processed are returned. The "-" prefix is put back for "After
				// end" rows. Duplicates are skipped after the prefix is added, so "15 minutes" and
				// "-15 minutes" both survive, but two "15 minutes" rows give one entry.
				foreach (UltraDataRow row in ultraDataSource.Rows)
				{
					// Rows with a null Reminder, such as a blank new row, are skipped. New rows
					// take Processed's default of false, so they pass the DBNull test and count as
					// pending.
					if (!(row.GetCellValue(COL_REMINDER) is DBNull) && !(row.GetCellValue(COL_PROCESSED) is DBNull) && !Convert.ToBoolean(row.GetCellValue(COL_PROCESSED)))
					{
						string strReminder = row.GetCellValue(COL_REMINDER).ToString();
						if (row.GetCellValue(COL_BEFORE_OR_AFTER).ToString() == "After end")
							strReminder = "-" + strReminder;

						if (!sc.Contains(strReminder) && strReminder.Length > 0)
						{
							TimeSpan ts = new TimeSpan();
							// A row whose text no longer parses is dropped without notice, so the
							// list can be shorter than the number of pending rows.
							if (Utilities.StringToTimespan(DateTime.Now, strReminder, ref ts))
							{
								VoiceReminderTransmitWhen whenREminder = new VoiceReminderTransmitWhen();
								whenREminder.When = strReminder;
								arActionTimes.Add(whenREminder);
								sc.Add(strReminder);
							}
						}
					}
				}
				return arActionTimes;
			}
		}

		/// <summary>
		/// Call this after ActionTimes, because the ActionTimes setter clears every row. Rows added
		/// here raise Changed, because m_initialized is true by then.
		/// </summary>
		public List<VoiceReminderTransmitWhen> PreviouslyProcessedTimes
		{
			set
			{
				foreach(VoiceReminderTransmitWhen vrt in value)
				{
					string strWhen = vrt.When;
					bool bAfterEnd = false;
					// Worked example: "-1 hour" becomes Reminder "1 hour" with bAfterEnd set, and
					// "2 days" stays as it is with "Before start".
					if (strWhen.StartsWith("-"))
					{
						strWhen = strWhen.Substring(1);
						bAfterEnd = true;
					}
					// Unlike the ActionTimes setter, this does not parse When, so text the parser
					// would reject still adds a processed row.
					UltraDataRow row = ultraDataSource.Rows.Add();
					row.SetCellValue(COL_REMINDER, strWhen);
					row.SetCellValue(COL_PROCESSED, true);
					if (bAfterEnd)
						row.SetCellValue(COL_BEFORE_OR_AFTER, "After end");
					else
							row.SetCellValue(COL_BEFORE_OR_AFTER, "Before start");

				}

				// The struck-through, disabled look is set on grid rows, so it applies only once
				// the data rows are bound. Every row is checked, not just the ones added here.
				foreach (UltraGridRow row in ultraGrid.Rows)
				{
					// Matching rows get strikeout and Activation.Disabled, so the user cannot edit
					// them. They stay in the data source and are still returned by
					// PreviouslyProcessedTimes.
					if (row.Cells[COL_PROCESSED].Value != null && Convert.ToBoolean( row.Cells[COL_PROCESSED].Value))
					{
						row.CellAppearance.FontData.Strikeout = Infragistics.Win.DefaultableBoolean.True;
						row.Activation = Activation.Disabled;
					}
				}

			}
			get
			{
				List<VoiceReminderTransmitWhen> arActionTimes = new List<VoiceReminderTransmitWhen>();
					
				// This mirrors the ActionTimes getter for processed rows, but it does not remove
				// duplicates.
				foreach (UltraDataRow row in ultraDataSource.Rows)
				{
					if (!(row.GetCellValue(COL_REMINDER) is DBNull) && !(row.GetCellValue(COL_PROCESSED) is DBNull) && Convert.ToBoolean(row.GetCellValue(COL_PROCESSED)))
					{
						string strReminder = row.GetCellValue(COL_REMINDER).ToString();
						if (row.GetCellValue(COL_BEFORE_OR_AFTER).ToString() == "After end")
							strReminder = "-" + strReminder;

						TimeSpan ts = new TimeSpan();
						// Processed rows whose text does not parse are left out, the same as in
						// the ActionTimes getter.
						if (Utilities.StringToTimespan(DateTime.Now, strReminder, ref ts))
						{
							VoiceReminderTransmitWhen whenREminder = new VoiceReminderTransmitWhen();
							whenREminder.When = strReminder;
							arActionTimes.Add(whenREminder);
						}
					}
				}
				return arActionTimes;
			}
		}

		private void ultraDataSource_CellDataUpdating(object sender, Infragistics.Win.UltraWinDataSource.CellDataUpdatingEventArgs e)
		{
			try
			{
				// Any Reminder text the parser rejects cancels the edit, so the cell keeps its
				// last valid value. Typed text is allowed because of AutoCompleteMode.Suggest.
				if (e.Column.Key == COL_REMINDER)
				{

					TimeSpan ts = new TimeSpan();
					bool bOK = Utilities.StringToTimespan(DateTime.Now, e.NewValue.ToString(), ref ts);
					e.Cancel = !bOK;
				}
			}
			catch(Exception ex)
			{
				// When the check throws, the error is shown and e.Cancel keeps the value it had on
				// entry.
				Pribedex.Applications.Selmezo.ErrorHandler.DisplayError(ex);
			}
		}

		/// <summary>
		/// Runs on every cell activation, so a blank row the user left behind is removed as soon as
		/// focus moves to another cell. Example: with rows "15 minutes", "", "1 hour" and "", i
		/// starts at 2 and only the blank row at index 1 is removed.
		/// </summary>
		private void ultraGrid_AfterCellActivate(object sender, System.EventArgs e)
		{
			try
			{

				// The loop starts at Count - 2, so the last row, which may be the one just added,
				// is left alone even while it is blank. Going backward keeps the indexes still to
				// be visited valid after a Remove.
				for (int i = ultraDataSource.Rows.Count - 2; i >= 0; i--)
				{
					UltraDataRow row = ultraDataSource.Rows[i];
					if (row.GetCellValue(COL_REMINDER) is DBNull || row.GetCellValue(COL_REMINDER).ToString().Length == 0)
						ultraDataSource.Rows.Remove(row);
				}
			}
			catch(Exception ex)
			{
				Pribedex.Applications.Selmezo.ErrorHandler.DisplayError(ex);
			}
		}


		/// <summary>
		/// This handles the red "X" button on the reminder combo. It deletes the row of the active
		/// cell.
		/// </summary>
		private void ultraComboEditorEmail_EditorButtonClick(object sender, Infragistics.Win.UltraWinEditors.EditorButtonEventArgs e)
		{
			try
			{
				if (ultraGrid.ActiveCell != null)
				{
					// ListIndex is the row's position in the data source, which is the index
					// RemoveAt expects. With no active cell the click does nothing.
					ultraDataSource.Rows.RemoveAt(ultraGrid.ActiveCell.Row.ListIndex);
				}
			}
			catch(Exception ex)
			{
				Pribedex.Applications.Selmezo.ErrorHandler.DisplayError(ex);
			}

		}

		private void ultraDataSource_CellDataUpdated(object sender, Infragistics.Win.UltraWinDataSource.CellDataUpdatedEventArgs e)
		{
			// Fires once an edited value is committed to the data source, after CellDataUpdating
			// has let it through.
			if (m_initialized && Changed!= null)
				Changed(this, null);
		}

		private void ultraDataSource_RowAdded(object sender, Infragistics.Win.UltraWinDataSource.RowAddedEventArgs e)
		{
			try
			{
				// New rows, including those from the add-row template, default to "Before start".
				// Rows added by the setters already have the column set before this check.
				if (e.Row.GetCellValue(COL_BEFORE_OR_AFTER) is DBNull)
					e.Row.SetCellValue(COL_BEFORE_OR_AFTER , "Before start");
				
				if (m_initialized && Changed!= null)
					Changed(this, null);
			}
			catch(Exception ex)
			{
				Pribedex.Applications.Selmezo.ErrorHandler.DisplayError(ex);
			}
		}

		private void ultraDataSource_RowDeleted(object sender, Infragistics.Win.UltraWinDataSource.RowDeletedEventArgs e)
		{
			if (m_initialized && Changed!= null)
				Changed(this, null);
		}

		/// <summary>
		/// Together with CellChange and CellDataUpdated, one user edit can raise Changed several
		/// times, so listeners should expect repeated calls.
		/// </summary>
		private void ultraComboEditorEmail_ValueChanged(object sender, System.EventArgs e)
		{
			if (m_initialized && Changed!= null)
				Changed(this, null);
		}

		private void ultraGrid_CellChange(object sender, Infragistics.Win.UltraWinGrid.CellEventArgs e)
		{
			if (m_initialized && Changed!= null)
				Changed(this, null);
		}

		protected override void Dispose( bool disposing )
		{
			try
			{
				// The handlers are detached before the components are disposed. Any failure here
				// is ignored so that disposal can go on.
				ultraComboEditorVoice.ValueChanged -= new System.EventHandler(this.ultraComboEditorEmail_ValueChanged);
				ultraComboEditorVoice.EditorButtonClick -= new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.ultraComboEditorEmail_EditorButtonClick);
				ultraGrid.AfterCellActivate -= new System.EventHandler(this.ultraGrid_AfterCellActivate);
				ultraGrid.CellChange -= new Infragistics.Win.UltraWinGrid.CellEventHandler(this.ultraGrid_CellChange);
				ultraDataSource.RowDeleted -= new Infragistics.Win.UltraWinDataSource.RowDeletedEventHandler(this.ultraDataSource_RowDeleted);
				ultraDataSource.RowAdded -= new Infragistics.Win.UltraWinDataSource.RowAddedEventHandler(this.ultraDataSource_RowAdded);
				ultraDataSource.CellDataUpdated -= new Infragistics.Win.UltraWinDataSource.CellDataUpdatedEventHandler(this.ultraDataSource_CellDataUpdated);
				ultraDataSource.CellDataUpdating -= new Infragistics.Win.UltraWinDataSource.CellDataUpdatingEventHandler(this.ultraDataSource_CellDataUpdating);
			}
			catch{}


			// components is the container the UltraDataSource was created with, so disposing it
			// also disposes the data source; base.Dispose then disposes the grid and combo child
			// controls.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton1 = new Infragistics.Win.UltraWinEditors.EditorButton();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem4 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem5 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem6 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem7 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem8 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem9 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem10 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem11 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem12 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem13 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem14 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem15 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem16 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem17 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem18 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem19 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem20 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem21 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem22 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem23 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem24 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem25 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem26 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem27 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem28 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem29 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem34 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem35 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Reminder");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Processed", -1, null, 0, Infragistics.Win.UltraWinGrid.SortIndicator.None, false);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Before or After");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn1 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Reminder");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn2 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Processed");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn3 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Before or After");
            this.ultraComboEditorVoice = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ultraComboEditorBeforeOrAfter = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ultraGrid = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.ultraDataSource = new Infragistics.Win.UltraWinDataSource.UltraDataSource(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.ultraComboEditorVoice)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraComboEditorBeforeOrAfter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDataSource)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraComboEditorVoice
            // 
            this.ultraComboEditorVoice.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
            appearance1.FontData.BoldAsString = "True";
            appearance1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(84)))), ((int)(((byte)(38)))));
            appearance1.TextHAlignAsString = "Center";
            editorButton1.Appearance = appearance1;
            editorButton1.Text = "X";
            this.ultraComboEditorVoice.ButtonsRight.Add(editorButton1);
            valueListItem1.DataValue = "0 minutes";
            valueListItem1.DisplayText = "";
            valueListItem2.DataValue = "1 minute";
            valueListItem2.DisplayText = "";
            valueListItem3.DataValue = "2 minutes";
            valueListItem3.DisplayText = "";
            valueListItem4.DataValue = "5 minutes";
            valueListItem4.DisplayText = "";
            valueListItem5.DataValue = "10 minutes";
            valueListItem5.DisplayText = "";
            valueListItem6.DataValue = "15 minutes";
            valueListItem6.DisplayText = "";
            valueListItem7.DataValue = "30 minutes";
            valueListItem7.DisplayText = "";
            valueListItem8.DataValue = "1 hour";
            valueListItem8.DisplayText = "";
            valueListItem9.DataValue = "2 hours";
            valueListItem9.DisplayText = "";
            valueListItem10.DataValue = "3 hours";
            valueListItem10.DisplayText = "";
            valueListItem11.DataValue = "4 hours";
            valueListItem11.DisplayText = "";
            valueListItem12.DataValue = "8 hours";
            valueListItem12.DisplayText = "";
            valueListItem13.DataValue = "12 hours";
            valueListItem13.DisplayText = "";
            valueListItem14.DataValue = "16 hours";
            valueListItem14.DisplayText = "";
            valueListItem15.DataValue = "1 day";
            valueListItem15.DisplayText = "";
            valueListItem16.DataValue = "2 days";
            valueListItem16.DisplayText = "";
            valueListItem17.DataValue = "3 days";
            valueListItem18.DataValue = "4 days";
            valueListItem19.DataValue = "5 days";
            valueListItem20.DataValue = "6 days";
            valueListItem21.DataValue = "1 week";
            valueListItem21.DisplayText = "";
            valueListItem22.DataValue = "2 weeks";
            valueListItem22.DisplayText = "";
            valueListItem23.DataValue = "3 weeks";
            valueListItem24.DataValue = "1 month";
            valueListItem25.DataValue = "2 months";
            valueListItem26.DataValue = "3 months";
            valueListItem27.DataValue = "4 months";
            valueListItem28.DataValue = "5 months";
            valueListItem29.DataValue = "6 months";
            this.ultraComboEditorVoice.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2,
            valueListItem3,
            valueListItem4,
            valueListItem5,
            valueListItem6,
            valueListItem7,
            valueListItem8,
            valueListItem9,
            valueListItem10,
            valueListItem11,
            valueListItem12,
            valueListItem13,
            valueListItem14,
            valueListItem15,
            valueListItem16,
            valueListItem17,
            valueListItem18,
            valueListItem19,
            valueListItem20,
            valueListItem21,
            valueListItem22,
            valueListItem23,
            valueListItem24,
            valueListItem25,
            valueListItem26,
            valueListItem27,
            valueListItem28,
            valueListItem29});
            this.ultraComboEditorVoice.Location = new System.Drawing.Point(134, 87);
            this.ultraComboEditorVoice.MaxDropDownItems = 26;
            this.ultraComboEditorVoice.Name = "ultraComboEditorVoice";
            this.ultraComboEditorVoice.Size = new System.Drawing.Size(125, 21);
            this.ultraComboEditorVoice.TabIndex = 1;
            this.ultraComboEditorVoice.Text = "15 minutes";
            this.ultraComboEditorVoice.TextRenderingMode = Infragistics.Win.TextRenderingMode.GDIPlus;
            this.ultraComboEditorVoice.Visible = false;
            this.ultraComboEditorVoice.ValueChanged += new System.EventHandler(this.ultraComboEditorEmail_ValueChanged);
            this.ultraComboEditorVoice.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.ultraComboEditorEmail_EditorButtonClick);
            // 
            // ultraComboEditorBeforeOrAfter
            // 
            this.ultraComboEditorBeforeOrAfter.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            valueListItem34.DataValue = "Before start";
            valueListItem35.DataValue = "After end";
            this.ultraComboEditorBeforeOrAfter.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem34,
            valueListItem35});
            this.ultraComboEditorBeforeOrAfter.LimitToList = true;
            this.ultraComboEditorBeforeOrAfter.Location = new System.Drawing.Point(134, 114);
            this.ultraComboEditorBeforeOrAfter.Name = "ultraComboEditorBeforeOrAfter";
            this.ultraComboEditorBeforeOrAfter.Nullable = false;
            this.ultraComboEditorBeforeOrAfter.Size = new System.Drawing.Size(144, 21);
            this.ultraComboEditorBeforeOrAfter.TabIndex = 3;
            this.ultraComboEditorBeforeOrAfter.Text = "Before start";
            this.ultraComboEditorBeforeOrAfter.Visible = false;
            // 
            // ultraGrid
            // 
            this.ultraGrid.DataSource = this.ultraDataSource;
            this.ultraGrid.DisplayLayout.AddNewBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.ultraGrid.DisplayLayout.AddNewBox.Style = Infragistics.Win.UltraWinGrid.AddNewBoxStyle.Compact;
            appearance2.BorderColor = System.Drawing.Color.Transparent;
            appearance2.TextHAlignAsString = "Left";
            this.ultraGrid.DisplayLayout.Appearance = appearance2;
            this.ultraGrid.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            ultraGridBand1.AddButtonCaption = "Reminder";
            ultraGridBand1.ColHeadersVisible = false;
            ultraGridColumn1.EditorComponent = this.ultraComboEditorVoice;
            ultraGridColumn1.Header.Caption = "Phone reminder(s) before event at...";
            ultraGridColumn1.Header.VisiblePosition = 0;
            ultraGridColumn1.Nullable = Infragistics.Win.UltraWinGrid.Nullable.Disallow;
            ultraGridColumn1.NullText = "Add a reminder...";
            ultraGridColumn1.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Descending;
            ultraGridColumn1.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDown;
            ultraGridColumn1.Width = 259;
            ultraGridColumn2.Header.VisiblePosition = 1;
            ultraGridColumn2.Hidden = true;
            ultraGridColumn2.Width = 80;
            ultraGridColumn3.EditorComponent = this.ultraComboEditorBeforeOrAfter;
            ultraGridColumn3.Header.VisiblePosition = 2;
            ultraGridColumn3.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownList;
            ultraGridColumn3.Width = 133;
            ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn1,
            ultraGridColumn2,
            ultraGridColumn3});
            this.ultraGrid.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.ultraGrid.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.ultraGrid.DisplayLayout.EmptyRowSettings.ShowEmptyRows = true;
            this.ultraGrid.DisplayLayout.EmptyRowSettings.Style = Infragistics.Win.UltraWinGrid.EmptyRowStyle.ExtendFirstCell;
            this.ultraGrid.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.TemplateOnBottom;
            this.ultraGrid.DisplayLayout.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.NotAllowed;
            this.ultraGrid.DisplayLayout.Override.AllowColSizing = Infragistics.Win.UltraWinGrid.AllowColSizing.None;
            this.ultraGrid.DisplayLayout.Override.AllowColSwapping = Infragistics.Win.UltraWinGrid.AllowColSwapping.NotAllowed;
            this.ultraGrid.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.True;
            this.ultraGrid.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.False;
            this.ultraGrid.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.True;
            this.ultraGrid.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.ultraGrid.DisplayLayout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.AutoFixed;
            this.ultraGrid.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.ultraGrid.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.ultraGrid.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.ultraGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraGrid.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.ultraGrid.Location = new System.Drawing.Point(0, 0);
            this.ultraGrid.Name = "ultraGrid";
            this.ultraGrid.Size = new System.Drawing.Size(392, 194);
            this.ultraGrid.TabIndex = 0;
            this.ultraGrid.Text = "Phone reminders...";
            this.ultraGrid.AfterCellActivate += new System.EventHandler(this.ultraGrid_AfterCellActivate);
            this.ultraGrid.CellChange += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.ultraGrid_CellChange);
            // 
            // ultraDataSource
            // 
            ultraDataColumn1.AllowDBNull = Infragistics.Win.DefaultableBoolean.True;
            ultraDataColumn2.DataType = typeof(bool);
            ultraDataColumn2.DefaultValue = false;
            ultraDataColumn2.ReadOnly = Infragistics.Win.DefaultableBoolean.True;
            this.ultraDataSource.Band.Columns.AddRange(new object[] {
            ultraDataColumn1,
            ultraDataColumn2,
            ultraDataColumn3});
            this.ultraDataSource.CellDataUpdating += new Infragistics.Win.UltraWinDataSource.CellDataUpdatingEventHandler(this.ultraDataSource_CellDataUpdating);
            this.ultraDataSource.CellDataUpdated += new Infragistics.Win.UltraWinDataSource.CellDataUpdatedEventHandler(this.ultraDataSource_CellDataUpdated);
            this.ultraDataSource.RowAdded += new Infragistics.Win.UltraWinDataSource.RowAddedEventHandler(this.ultraDataSource_RowAdded);
            this.ultraDataSource.RowDeleted += new Infragistics.Win.UltraWinDataSource.RowDeletedEventHandler(this.ultraDataSource_RowDeleted);
            // 
            // ControlVoiceReminderList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.ultraComboEditorBeforeOrAfter);
            this.Controls.Add(this.ultraComboEditorVoice);
            this.Controls.Add(this.ultraGrid);
            this.Name = "ControlVoiceReminderList";
            this.Size = new System.Drawing.Size(392, 194);
            ((System.ComponentModel.ISupportInitialize)(this.ultraComboEditorVoice)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraComboEditorBeforeOrAfter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDataSource)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion
	}
}
