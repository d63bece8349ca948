/*
 * Builds the subtask bands of the task grid, applies per-column behaviour, captions and visibility
 * to every grid band, and turns the range combo's choice into the m_startDate/m_endDate window.
 * InitializeBand adds a child data band with the root band's schema and then calls UpdateLayout,
 * so the new grid band gets the same column settings before its headers are hidden and its columns
 * are aligned with the root band. UpdateLayout raises m_updateLayoutInProgress for the whole pass
 * and ends by calling ultraGridTasks_AfterColPosChanged. UpdateDateRange reads only the combo and
 * the shared m_calendarInfo, and sets both dates to an inclusive window ending at 23:59:59.
 */
using System;
using System.Data;
using System.Resources;
using System.Windows.Forms;

using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinDataSource;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinGrid.ExcelExport;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win.UltraWinProgressBar;
using Infragistics.Win.UltraWinSchedule;

using NodaTime;

using ColumnAutoSizeMode = Infragistics.Win.UltraWinGrid.ColumnAutoSizeMode;
namespace Pribedex.Applications.Selmezo {
	public partial class ControlTaskList : LocalizableControl {

		// private static UltraCalendarInfo m_calendarInfo;  // declared in ControlTaskList.SharedState.cs

		#region InitializeBand

		private UltraDataBand InitializeBand(UltraDataBand parentBand) {
			// If an exception occurs, the error is displayed and whatever band exists so far is
			// returned: null if Add itself failed, otherwise the partly configured band.
			UltraDataBand newDataBand = null;
			try {
				string key = SR.GetString("SUBTASKS") + " " + m_subtaskBandIndex;
				newDataBand = parentBand.ChildBands.Add(key);
				m_subtaskBandIndex++;
				// Copies each column's key and data type from the root data band, so subtask rows
				// have the same schema as top-level tasks and every column name used below exists
				// in the child band.
				foreach (UltraDataColumn udc in ultraDataSourceTasks.Band.Columns) {
					newDataBand.Columns.Add(udc.Key, udc.DataType);
				}
				// Runs before the grid band is looked up by key, so the new band already has the
				// shared activation, editor and caption settings.
				UpdateLayout();
				// Hides the band header and the column headers, so subtask rows appear under the
				// root band's headers.
				ultraGridTasks.DisplayLayout.Bands[key].HeaderVisible = false;
				ultraGridTasks.DisplayLayout.Bands[key].ColHeadersVisible = false;
				UltraGridBand parentGridBand = ultraGridTasks.DisplayLayout.Bands[0];
				UltraGridBand childGridBand = ultraGridTasks.DisplayLayout.Bands[key];
				// Each child column takes the root column's visible position. It is hidden when
				// the root column is hidden or is a group-by column.
				foreach (UltraGridColumn ugc in childGridBand.Columns) {
					ugc.Header.VisiblePosition = parentGridBand.Columns[ugc.Key].Header.VisiblePosition;
					ugc.Hidden = (parentGridBand.Columns[ugc.Key].IsGroupByColumn || parentGridBand.Columns[ugc.Key].Hidden);
				}
			} catch (Exception e) {
				ErrorHandler.DisplayError(e);
			}
			return newDataBand;
		}

		#endregion

		#region UpdateLayout

		private void UpdateLayout() {
			try {
				// The flag stays raised for the whole pass. The finally block clears it, so an
				// exception cannot leave it set.
				m_updateLayoutInProgress = true;
				foreach (UltraGridBand ultraGridBand in ultraGridTasks.DisplayLayout.Bands) {
					// In every band, only the Completed column gets AllowEdit with the default
					// click action. All other columns are ActivateOnly with RowSelect, so a click
					// selects the row instead of entering edit mode.
					ultraGridBand.Columns[COL_OBJECT].CellActivation = Activation.ActivateOnly;
					ultraGridBand.Columns[COL_OBJECT].CellClickAction = CellClickAction.RowSelect;
					ultraGridBand.Columns[COL_TYPE].CellActivation = Activation.ActivateOnly;
					ultraGridBand.Columns[COL_TYPE].CellClickAction = CellClickAction.RowSelect;
					ultraGridBand.Columns[COL_COMPLETED].CellActivation = Activation.AllowEdit;
					ultraGridBand.Columns[COL_COMPLETED].CellClickAction = CellClickAction.Default;
					ultraGridBand.Columns["Task"].CellActivation = Activation.ActivateOnly;
					ultraGridBand.Columns["Task"].CellClickAction = CellClickAction.RowSelect;
					ultraGridBand.Columns[COL_CALENDAR].CellActivation = Activation.ActivateOnly;
					ultraGridBand.Columns[COL_CALENDAR].CellClickAction = CellClickAction.RowSelect;
					ultraGridBand.Columns["Start"].CellActivation = Activation.ActivateOnly;
					ultraGridBand.Columns["Start"].CellClickAction = CellClickAction.RowSelect;
					ultraGridBand.Columns["Due"].CellActivation = Activation.ActivateOnly;
					ultraGridBand.Columns["Due"].CellClickAction = CellClickAction.RowSelect;
					ultraGridBand.Columns[COL_DURATION].CellActivation = Activation.ActivateOnly;
					ultraGridBand.Columns[COL_DURATION].CellClickAction = CellClickAction.RowSelect;
					ultraGridBand.Columns["Percent Complete"].CellActivation = Activation.ActivateOnly;
					ultraGridBand.Columns["Percent Complete"].CellClickAction = CellClickAction.RowSelect;
					// Percent Complete cells are drawn and edited through the shared
					// ultraProgressBar component.
					ultraGridBand.Columns["Percent Complete"].EditorComponent = ultraProgressBar;
					ultraGridBand.Columns[COL_REPEAT].CellActivation = Activation.ActivateOnly;
					ultraGridBand.Columns[COL_REPEAT].CellClickAction = CellClickAction.RowSelect;
					ultraGridBand.Columns[COL_REMINDER].CellActivation = Activation.ActivateOnly;
					ultraGridBand.Columns[COL_REMINDER].CellClickAction = CellClickAction.RowSelect;
					ultraGridBand.Columns[COL_REMINDER_SUMMARY].CellActivation = Activation.ActivateOnly;
					ultraGridBand.Columns[COL_REMINDER_SUMMARY].CellClickAction = CellClickAction.RowSelect;
					ultraGridBand.Columns["Category"].CellActivation = Activation.ActivateOnly;
					ultraGridBand.Columns["Category"].CellClickAction = CellClickAction.RowSelect;
					ultraGridBand.Columns[COL_PRIORITY].CellActivation = Activation.ActivateOnly;
					ultraGridBand.Columns[COL_PRIORITY].CellClickAction = CellClickAction.RowSelect;
					ultraGridBand.Columns[COL_STATUS].CellActivation = Activation.ActivateOnly;
					ultraGridBand.Columns[COL_STATUS].CellClickAction = CellClickAction.RowSelect;
					ultraGridBand.Columns[COL_DETAILS].CellActivation = Activation.ActivateOnly;
					ultraGridBand.Columns[COL_DETAILS].CellClickAction = CellClickAction.RowSelect;
					ultraGridBand.Columns[COL_SORTABLEDATE].CellActivation = Activation.ActivateOnly;
					ultraGridBand.Columns[COL_SORTABLEDATE].CellClickAction = CellClickAction.RowSelect;
					ultraGridBand.Columns[COL_TYPE].Hidden = false;
					// The object and sortable-date columns are hidden and excluded from the column
					// chooser, so the user cannot bring them back.
					ultraGridBand.Columns[COL_OBJECT].ExcludeFromColumnChooser = ExcludeFromColumnChooser.True;
					ultraGridBand.Columns[COL_OBJECT].Hidden = true;
					ultraGridBand.Columns[COL_SORTABLEDATE].ExcludeFromColumnChooser = ExcludeFromColumnChooser.True;
					ultraGridBand.Columns[COL_SORTABLEDATE].Hidden = true;
					// By the end of this group the type column is hidden, fixed at 20 pixels, and
					// has no filtering, auto-complete, auto-size, sort indicator or tab stop.
					ultraGridBand.Columns[COL_TYPE].Hidden = true;
					ultraGridBand.Columns[COL_TYPE].AllowRowFiltering = DefaultableBoolean.False;
					ultraGridBand.Columns[COL_TYPE].AutoCompleteMode = Infragistics.Win.AutoCompleteMode.None;
					ultraGridBand.Columns[COL_TYPE].AutoSizeMode = ColumnAutoSizeMode.None;
					ultraGridBand.Columns[COL_TYPE].CellActivation = Activation.ActivateOnly;
					ultraGridBand.Columns[COL_TYPE].CellClickAction = CellClickAction.RowSelect;
					ultraGridBand.Columns[COL_TYPE].ExcludeFromColumnChooser = ExcludeFromColumnChooser.True;
					ultraGridBand.Columns[COL_TYPE].MinWidth = 20;
					ultraGridBand.Columns[COL_TYPE].MaxWidth = 20;
					ultraGridBand.Columns[COL_TYPE].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
					ultraGridBand.Columns[COL_TYPE].TabStop = false;
					ultraGridBand.Columns[COL_TYPE].Width = 20;
					ultraGridBand.Columns[COL_COMPLETED].AllowRowFiltering = DefaultableBoolean.False;
					ultraGridBand.Columns[COL_COMPLETED].AutoCompleteMode = Infragistics.Win.AutoCompleteMode.None;
					ultraGridBand.Columns[COL_COMPLETED].AutoSizeMode = ColumnAutoSizeMode.None;
					ultraGridBand.Columns[COL_COMPLETED].ColumnChooserCaption = COL_COMPLETED; 
					ultraGridBand.Columns[COL_COMPLETED].MinWidth = 20;
					ultraGridBand.Columns[COL_COMPLETED].MaxWidth = 20;
					ultraGridBand.Columns[COL_COMPLETED].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
					ultraGridBand.Columns[COL_COMPLETED].TabStop = false;
					ultraGridBand.Columns[COL_COMPLETED].Width = 20;
					// Only non-root bands copy hidden state from band 0, so showing or hiding a
					// column on the root band carries over to subtask bands. Completed is copied
					// only while m_showCompletedColumn is set; otherwise it keeps its current
					// state.
					if (ultraGridBand != ultraGridTasks.DisplayLayout.Bands[0]) {
						if (m_showCompletedColumn) {
							ultraGridBand.Columns[COL_COMPLETED].Hidden = ultraGridTasks.DisplayLayout.Bands[0].Columns[COL_COMPLETED].Hidden;
						}
						ultraGridBand.Columns["Task"].Hidden = ultraGridTasks.DisplayLayout.Bands[0].Columns["Task"].Hidden;
						ultraGridBand.Columns[COL_CALENDAR].Hidden = ultraGridTasks.DisplayLayout.Bands[0].Columns[COL_CALENDAR].Hidden;
						ultraGridBand.Columns["Start"].Hidden = ultraGridTasks.DisplayLayout.Bands[0].Columns["Start"].Hidden;
						ultraGridBand.Columns["Due"].Hidden = ultraGridTasks.DisplayLayout.Bands[0].Columns["Due"].Hidden;
						ultraGridBand.Columns[COL_DURATION].Hidden = ultraGridTasks.DisplayLayout.Bands[0].Columns[COL_DURATION].Hidden;
						ultraGridBand.Columns["Percent Complete"].Hidden = ultraGridTasks.DisplayLayout.Bands[0].Columns["Percent Complete"].Hidden;
						ultraGridBand.Columns[COL_REPEAT].Hidden = ultraGridTasks.DisplayLayout.Bands[0].Columns[COL_REPEAT].Hidden;
						ultraGridBand.Columns[COL_REMINDER].Hidden = ultraGridTasks.DisplayLayout.Bands[0].Columns[COL_REMINDER].Hidden;
						ultraGridBand.Columns[COL_REMINDER_SUMMARY].Hidden = ultraGridTasks.DisplayLayout.Bands[0].Columns[COL_REMINDER_SUMMARY].Hidden;
						ultraGridBand.Columns["Category"].Hidden = ultraGridTasks.DisplayLayout.Bands[0].Columns["Category"].Hidden;
						ultraGridBand.Columns[COL_PRIORITY].Hidden = ultraGridTasks.DisplayLayout.Bands[0].Columns[COL_PRIORITY].Hidden;
						ultraGridBand.Columns[COL_STATUS].Hidden = ultraGridTasks.DisplayLayout.Bands[0].Columns[COL_STATUS].Hidden;
						ultraGridBand.Columns[COL_DETAILS].Hidden = ultraGridTasks.DisplayLayout.Bands[0].Columns[COL_DETAILS].Hidden;
					}
					// The type and Completed headers get empty captions. The other captions come
					// from localized resources.
					ultraGridBand.Columns[COL_TYPE].Header.Caption = "";
					ultraGridBand.Columns[COL_COMPLETED].Header.Caption = "";
					ultraGridBand.Columns[COL_CALENDAR].Header.Caption = SR.GetString("CALENDAR");
					ultraGridBand.Columns["Category"].Header.Caption = SR.GetString("CATEGORY");
					ultraGridBand.Columns[COL_DETAILS].Header.Caption = SR.GetString("DETAILS");
					ultraGridBand.Columns["Due"].Header.Caption = SR.GetString("DUE");
					ultraGridBand.Columns[COL_DURATION].Header.Caption = SR.GetString("DURATION");
					// Colons are removed from the label resource so it reads as a plain header.
					ultraGridBand.Columns["Percent Complete"].Header.Caption = SR.GetString("PERCENT_COMPLETE_LABEL").Replace(":", "");
					ultraGridBand.Columns[COL_PRIORITY].Header.Caption = SR.GetString("PRIORITY");
					ultraGridBand.Columns[COL_REMINDER].Header.Caption = SR.GetString("REMINDER");
					ultraGridBand.Columns[COL_REMINDER_SUMMARY].Header.Caption = SR.GetString("REMINDER_SUMMARY");
					ultraGridBand.Columns[COL_REPEAT].Header.Caption = SR.GetString("REPEAT");
					ultraGridBand.Columns["Start"].Header.Caption = SR.GetString("START");
					ultraGridBand.Columns[COL_STATUS].Header.Caption = SR.GetString("STATUS");
					ultraGridBand.Columns["Task"].Header.Caption = SR.GetString("TITLE");
				}
			} catch (Exception e) {
				ErrorHandler.DisplayError(e);
			} finally {
				// The flag is cleared before the handler runs, so the handler sees a finished
				// layout. The handler is called with null sender and args, and any exception it
				// throws is swallowed.
				m_updateLayoutInProgress = false;
				try {
					ultraGridTasks_AfterColPosChanged(null, null);
				} catch {
				}
			}
		}

		#endregion

		#region UpdateDateRange

		/// <summary>
		/// A null combo value or an unmatched text leaves m_startDate and m_endDate unchanged. Each
		/// case ends its range at the last second of its final day.
		/// </summary>
		private void UpdateDateRange() {
			try {
				if (ultraComboEditorShowRange.Value != null) {
					// now is used only by the month and year cases.
					DateTime now = System.DateTime.Today;
					switch (ultraComboEditorShowRange.Value.ToString()) {
					case "Today":
						m_startDate = System.DateTime.Today;
						// 86399 seconds is one day minus one second, so the range runs from
						// 00:00:00 to 23:59:59 of the same day.
						m_endDate = m_startDate.AddSeconds(86399);
						break;
					case "Tomorrow":
						m_startDate = System.DateTime.Today.AddDays(1);
						m_endDate = m_startDate.AddSeconds(86399);
						break;
					case "This week":
						m_startDate = Utilities.GetFirstDayOfWeek(System.DateTime.Today);
						// Starts on the day Utilities.GetFirstDayOfWeek returns and ends six days
						// later at 23:59:59, which covers seven calendar days.
						m_endDate = m_startDate.Add(new TimeSpan(6, 23, 59, 59));
						break;
					case "The next 7 days":
						m_startDate = System.DateTime.Today;
						// The end is seven whole days after today at 23:59:59, so the range spans
						// eight calendar days including today. For example, if today is the 10th,
						// it runs to the 17th at 23:59:59. The 14 to 365 day cases follow the same
						// pattern.
						m_endDate = m_startDate.Add(new TimeSpan(7, 23, 59, 59));
						break;
					case "The next 14 days":
						m_startDate = System.DateTime.Today;
						m_endDate = m_startDate.Add(new TimeSpan(14, 23, 59, 59));
						break;
					case "The next 31 days":
						m_startDate = System.DateTime.Today;
						m_endDate = m_startDate.Add(new TimeSpan(31, 23, 59, 59));
						break;
					case "The next 90 days":
						m_startDate = System.DateTime.Today;
						m_endDate = m_startDate.Add(new TimeSpan(90, 23, 59, 59));
						break;
					case "The next 180 days":
						m_startDate = System.DateTime.Today;
						m_endDate = m_startDate.Add(new TimeSpan(180, 23, 59, 59));
						break;
					case "The next 365 days":
						m_startDate = System.DateTime.Today;
						m_endDate = m_startDate.Add(new TimeSpan(365, 23, 59, 59));
						break;
					case "Previous month":
						// Goes to the first of the current month and then back one month; the end
						// is one month later minus one second. For example, on 15 March the range
						// is 1 February 00:00:00 to the last day of February at 23:59:59, leap
						// years included.
						m_startDate = new DateTime(now.Year, now.Month, 1).AddMonths(-1);
						m_endDate = m_startDate.AddMonths(1);
						m_endDate = m_endDate.Subtract(new TimeSpan(0, 0, 1));
						break;
					case "This calendar month":
						m_startDate = new DateTime(now.Year, now.Month, 1);
						m_endDate = m_startDate.AddMonths(1);
						m_endDate = m_endDate.Subtract(new TimeSpan(0, 0, 1));
						break;
					case "This month and the next":
						m_startDate = new DateTime(now.Year, now.Month, 1);
						// Adding two months before subtracting one second makes the range cover
						// the current month and the following one.
						m_endDate = m_startDate.AddMonths(2);
						m_endDate = m_endDate.Subtract(new TimeSpan(0, 0, 1));
						break;
					case "Next month":
						m_startDate = new DateTime(now.Year, now.Month, 1).AddMonths(1);
						m_endDate = m_startDate.AddMonths(1);
						m_endDate = m_endDate.Subtract(new TimeSpan(0, 0, 1));
						break;
					case "This calendar year":
						m_startDate = new DateTime(now.Year, 1, 1);
						// Twelve months minus one second gives 31 December at 23:59:59 of the
						// current year.
						m_endDate = m_startDate.AddMonths(12);
						m_endDate = m_endDate.Subtract(new TimeSpan(0, 0, 1));
						break;
					case "The selected dates":
						// The start comes from the first selected range and the end from the last,
						// with 23:59:59 added so the final day is included in full. With no
						// calendar info or no selection, it falls back to today only.
						if (m_calendarInfo != null && m_calendarInfo.SelectedDateRanges.Count > 0) {
							m_startDate = m_calendarInfo.SelectedDateRanges[0].StartDate;
							m_endDate = m_calendarInfo.SelectedDateRanges[m_calendarInfo.SelectedDateRanges.Count - 1].EndDate;
							m_endDate = m_endDate.Add(new TimeSpan(23, 59, 59));
						} else {
							m_startDate = System.DateTime.Today;
							m_endDate = m_startDate.AddSeconds(86399);
						}
						break;
					}
				}
			} catch (Exception e) {
				// Unlike the other methods here, the error is stacked and rethrown instead of
				// displayed, so callers must handle it.
				ErrorHandler.StackError(e);
				throw;
			}
		}

		#endregion
	}
}
