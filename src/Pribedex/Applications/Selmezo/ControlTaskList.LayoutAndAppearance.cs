/*
 * Restores and styles the task grid. LoadLayoutTasks reads a saved XML layout if one exists,
 * relabels custom-field columns, and discards the loaded overrides for fixed settings. It then
 * localizes headers, attaches the type-column images through InitializeImages, clears filters, and
 * applies the saved visible-column list. m_layoutLoaded is false while that load runs and is set
 * back to true in its finally block. Grid rows are found through m_taskGridRowCache, which
 * GetTaskRow fills on demand and ClearTasksRows empties together with the data source rows.
 * RefreshTaskRowAppearances copies each appointment's appearance onto its row, and ExportTasks
 * writes the grid to an Excel workbook.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Serialization;
using Pribedex.Applications.Selmezo.Data;
using Infragistics.Win;
using Infragistics.Win.UltraWinDataSource;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinSchedule;
using Infragistics.Win.UltraWinToolbars;
// using CheckState = Infragistics.Win.CheckState;

using SelectType = Infragistics.Win.UltraWinGrid.SelectType;
namespace Pribedex.Applications.Selmezo
{
	public partial class ControlTaskList : LocalizableControl
	{
		// private static FormMain m_mainForm;  // declared in ControlTaskList.SharedState.cs

		public void LoadLayoutTasks()
		{
			// Any exception here is logged and swallowed rather than rethrown, so a bad layout
			// file or a missing column leaves the grid partly configured instead of failing the
			// caller.
			try
			{
				// Cleared for the whole load and set again in finally, so the flag reads true
				// after the method returns whether or not the load failed.
				m_layoutLoaded = false;
				// Without a saved file the grid keeps its current layout, and everything below
				// still runs.
				if(File.Exists(m_layoutFileNameTasks))
				{
					ultraGridTasks.DisplayLayout.LoadFromXml(m_layoutFileNameTasks);
				}
				// Keyed by custom field UID. Empty UIDs are skipped, and for a repeated UID the
				// first field seen is kept, because Add would throw on a duplicate key.
				Dictionary<String, CustomField> customTaskFieldMap = new Dictionary<String, CustomField>();
				foreach (CustomField customField in m_mainForm.CustomFields.TaskFields.Fields)
				{
					if (customField.UID.Length > 0 && !customTaskFieldMap.ContainsKey(customField.UID))
					{
						customTaskFieldMap.Add(customField.UID, customField);
					}
				}
				// A column whose key matches a custom field UID cannot be edited. A click on it
				// selects the whole row, and its header shows the field's Name rather than the
				// UID.
				foreach (UltraGridColumn column in ultraGridTasks.DisplayLayout.Bands[0].Columns)
				{
					if (customTaskFieldMap.ContainsKey(column.Key))
					{
						column.CellActivation = Activation.ActivateOnly;
						column.CellClickAction = CellClickAction.RowSelect;
						column.Header.Caption = customTaskFieldMap[column.Key].Name;
					}
				}

				UpdateLayout();

				// Reset drops every override value that came from the XML file, so the fixed
				// values assigned below always win over the saved layout.
				ultraGridTasks.DisplayLayout.Override.Reset();
				ultraGridTasks.DisplayLayout.Override.RowSelectors = DefaultableBoolean.False;
				ultraGridTasks.DisplayLayout.Override.SelectTypeRow = SelectType.Extended;
				ultraGridTasks.DisplayLayout.Override.FilterUIProvider = ultraGridFilterUIProvider;
				ultraGridTasks.DisplayLayout.Override.SelectedAppearancesEnabled = DefaultableBoolean.False;
				ultraGridTasks.DisplayLayout.Override.ActiveAppearancesEnabled = DefaultableBoolean.False;

 				// With these appearances nulled and the selected and active appearance flags off,
 				// selection is drawn only as the 2-pixel black overlay border. Each row keeps the
 				// colours set by RefreshRowAppearance.
 				ultraGridTasks.DisplayLayout.Override.ActiveCellAppearance = null;
				ultraGridTasks.DisplayLayout.Override.SelectedCellAppearance = null;
				ultraGridTasks.DisplayLayout.Override.ActiveRowAppearance = null;
				ultraGridTasks.DisplayLayout.Override.SelectedRowAppearance = null;
				ultraGridTasks.DisplayLayout.Override.ActiveRowCellAppearance = null;
				ultraGridTasks.DisplayLayout.SelectionOverlayBorderColor = Color.Black;
				ultraGridTasks.DisplayLayout.SelectionOverlayBorderThickness = 2;
				ultraGridTasks.DisplayLayout.Override.AllowRowFiltering = DefaultableBoolean.True;

				// Outlook group-by mode lets users drag column headers into the group-by box.
				// Groups open expanded, and headers appear once per grouped island.
				ultraGridTasks.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
				ultraGridTasks.DisplayLayout.Override.GroupByRowInitialExpansionState = GroupByRowInitialExpansionState.Expanded;
				ultraGridTasks.DisplayLayout.Override.RowSizing = RowSizing.AutoFree;
				ultraGridTasks.DisplayLayout.Override.HeaderPlacement = HeaderPlacement.OncePerGroupedRowIsland;
				ultraGridTasks.DisplayLayout.Override.SelectTypeGroupByRow = SelectType.Extended;
				ultraGridTasks.DisplayLayout.Override.SelectTypeRow = SelectType.Extended;
				ultraGridTasks.DisplayLayout.Override.RowSelectorHeaderStyle = RowSelectorHeaderStyle.SeparateElement;
				ultraGridTasks.DisplayLayout.Override.RowSelectors = DefaultableBoolean.True;
				ultraGridTasks.DisplayLayout.RowSelectorImages.ActiveAndDataChangedImage = Properties.Resources.arrow_selected;
				ultraGridTasks.DisplayLayout.RowSelectorImages.DataChangedImage = null;
				ultraGridTasks.DisplayLayout.RowSelectorImages.ActiveRowImage = Properties.Resources.arrow_selected;
				ultraGridTasks.DisplayLayout.Override.ExpansionIndicator = ShowExpansionIndicator.CheckOnExpand;
				ultraGridTasks.DisplayLayout.GroupByBox.Prompt = SR.GetString("DRAG_COLUMN_HEADER_TO_GROUP");
				ultraGridTasks.DisplayLayout.EmptyRowSettings.ShowEmptyRows = false;

				// When the toolbar has the group-by-box button, its check state follows the box's
				// visibility from the layout. With no button to show it, the box is kept hidden.
				if (ultraToolbarsManager.Tools.Exists(MENU_SHOW_GROUP_BY_BOX))
				{
					((StateButtonTool)ultraToolbarsManager.Tools[MENU_SHOW_GROUP_BY_BOX]).Checked = !ultraGridTasks.DisplayLayout.GroupByBox.Hidden;
				}
				else
				{
					ultraGridTasks.DisplayLayout.GroupByBox.Hidden = true;
				}

				// Localize the resource for columns and bands.
				ultraGridTasks.DisplayLayout.Bands[0].Columns[COL_CALENDAR].Header.Caption = SR.GetString("CALENDAR");
				// Captions are overwritten after the XML load, so a layout saved under another
				// language still shows headers in the current one.
				ultraGridTasks.DisplayLayout.Bands[0].Columns["Category"].Header.Caption = SR.GetString("CATEGORY");
				ultraGridTasks.DisplayLayout.Bands[0].Columns[COL_DETAILS].Header.Caption = SR.GetString("DETAILS");
				ultraGridTasks.DisplayLayout.Bands[0].Columns[COL_DETAILS].CellAppearance.TextTrimming = Infragistics.Win.TextTrimming.Word;
				ultraGridTasks.DisplayLayout.Bands[0].Columns["Due"].Header.Caption = SR.GetString("DUE");
				ultraGridTasks.DisplayLayout.Bands[0].Columns[COL_DURATION].Header.Caption = SR.GetString("DURATION");
				// Every colon is removed from the label text, so a form label such as "Name:" can
				// double as the header "Name".
				ultraGridTasks.DisplayLayout.Bands[0].Columns["Percent Complete"].Header.Caption = SR.GetString("PERCENT_COMPLETE_LABEL").Replace(":", "");
				ultraGridTasks.DisplayLayout.Bands[0].Columns[COL_PRIORITY].Header.Caption = SR.GetString("PRIORITY");

                ultraGridTasks.DisplayLayout.Bands[0].Columns[COL_REMINDER].Header.Caption = SR.GetString("REMINDER");
                ultraGridTasks.DisplayLayout.Bands[0].Columns[COL_REMINDER_SUMMARY].Header.Caption = SR.GetString("REMINDER_SUMMARY");

				ultraGridTasks.DisplayLayout.Bands[0].Columns[COL_REPEAT].Header.Caption = SR.GetString("REPEAT");
				ultraGridTasks.DisplayLayout.Bands[0].Columns["Start"].Header.Caption = SR.GetString("START");
				ultraGridTasks.DisplayLayout.Bands[0].Columns[COL_STATUS].Header.Caption = SR.GetString("STATUS");
				ultraGridTasks.DisplayLayout.Bands[0].Columns["Task"].Header.Caption = SR.GetString("TASK");

				// Text mode groups by the cell's displayed text rather than its underlying value,
				// so rows that show the same date text share one group.
				ultraGridTasks.DisplayLayout.Bands[0].Columns["Start"].GroupByMode = Infragistics.Win.UltraWinGrid.GroupByMode.Text;
				ultraGridTasks.DisplayLayout.Bands[0].Columns["Due"].GroupByMode = Infragistics.Win.UltraWinGrid.GroupByMode.Text;

				// Runs after the override reset, so the value lists built there are not discarded.
				InitializeImages();
				// Filters saved in the XML file are cleared on each load, and RefreshFilters
				// reapplies the empty filter set so every row is shown.
				ultraGridTasks.DisplayLayout.Bands[0].ColumnFilters.ClearAllFilters();
				ultraGridTasks.DisplayLayout.RefreshFilters();
				// Group rows read as value and count, for example "High (3)" for three rows
				// grouped under High.
				ultraGridTasks.DisplayLayout.Bands[0].Override.GroupByRowDescriptionMask = "[value] ([count])";

				bool atLeastOneVisibleColumn = false;
				// When the list is empty, columns keep the hidden state from the XML file.
				// Otherwise each column, custom ones included, is shown only if its key is in the
				// list.
				if (ProgramSettings.TaskListVisibleColumnNames.Count > 0)
				{
					foreach (UltraGridColumn taskGridColumn in ultraGridTasks.DisplayLayout.Bands[0].Columns)
					{
						taskGridColumn.Hidden = !ProgramSettings.TaskListVisibleColumnNames.Contains(taskGridColumn.Key);
						if (!taskGridColumn.Hidden)
						{
							atLeastOneVisibleColumn = true;
						}
					}
				}

				// Reached when the list is empty, or names none of the current columns, or every
				// listed column is hidden. The twelve default columns are then shown; any other
				// columns keep their state.
				if (!atLeastOneVisibleColumn)
				{
					ultraGridTasks.DisplayLayout.Bands[0].Columns[COL_COMPLETED].Hidden = false;
					ultraGridTasks.DisplayLayout.Bands[0].Columns["Task"].Hidden = false;
					ultraGridTasks.DisplayLayout.Bands[0].Columns[COL_CALENDAR].Hidden = false;
					ultraGridTasks.DisplayLayout.Bands[0].Columns["Start"].Hidden = false;
					ultraGridTasks.DisplayLayout.Bands[0].Columns["Due"].Hidden = false;
					ultraGridTasks.DisplayLayout.Bands[0].Columns[COL_DURATION].Hidden = false;
					ultraGridTasks.DisplayLayout.Bands[0].Columns["Percent Complete"].Hidden = false;
					ultraGridTasks.DisplayLayout.Bands[0].Columns[COL_REPEAT].Hidden = false;
					ultraGridTasks.DisplayLayout.Bands[0].Columns[COL_REMINDER_SUMMARY].Hidden = false;
					ultraGridTasks.DisplayLayout.Bands[0].Columns["Category"].Hidden = false;
					ultraGridTasks.DisplayLayout.Bands[0].Columns[COL_PRIORITY].Hidden = false;
					ultraGridTasks.DisplayLayout.Bands[0].Columns[COL_DETAILS].Hidden = false;
				}
			}
			catch(Exception exception)
			{
				// Logged only; the finally block below still marks the layout as loaded.
				ErrorHandler.StackError(exception);
			}
			finally
			{
				m_layoutLoaded = true;
			}			
		}

		/// <summary>
		/// Builds the single value list used by the type column. Clearing first removes value lists
		/// brought in by the XML layout. The two items map the cell values TASK and TASK +
		/// "_Selected" to the same-named images in imageList, and picture style shows the image
		/// instead of the text. Exceptions are logged and rethrown to LoadLayoutTasks, which
		/// swallows them.
		/// </summary>
		private void InitializeImages()
		{
			try
			{
				// Setup the ValueList for the images.
				ultraGridTasks.DisplayLayout.ValueLists.Clear();
				ValueList vl;
				ValueListItem vli;

				vl = ultraGridTasks.DisplayLayout.ValueLists.Add();
				vli = vl.ValueListItems.Add(TASK);
				vli.Appearance.Image = imageList.Images[TASK];
				vli = vl.ValueListItems.Add(TASK + "_Selected");
				vli.Appearance.Image = imageList.Images[TASK + "_Selected"];
				vl.DisplayStyle = ValueListDisplayStyle.Picture;

				ultraGridTasks.DisplayLayout.Bands[0].Columns[COL_TYPE].ValueList = vl;
			}
			catch(Exception ex)
			{
				ErrorHandler.StackError(ex);
				throw;
			}
		}

		/// <summary>
		/// Both caches map appointments to rows. They are cleared together with the data rows so
		/// that GetTaskRow cannot return a grid row that is no longer in the grid.
		/// </summary>
		public void ClearTasksRows()
		{
			ultraDataSourceTasks.Rows.Clear();
			m_taskDataRowCache.Clear();
			m_taskGridRowCache.Clear();
		}

		/// <summary>
		/// Sets the range combo to the given text and points the print document at the task grid.
		/// </summary>
		public void SetListOptions(String dateRange)
		{
			try
			{
				ultraComboEditorShowRange.Value = dateRange;
				ultraGridPrintDocument.Grid = ultraGridTasks;
			}
			catch(Exception exception)
			{
				ErrorHandler.StackError(exception);
				throw;
			}
		}

		public void ResetSearchHistory()
		{
			try
			{
				ultraComboEditorTextSearchTasks.Items.Clear();
			}
			catch (Exception exception)
			{
				ErrorHandler.StackError(exception);
				throw exception;
			}
		}

		/// <summary>
		/// Clears every column filter on the first band, and RefreshFilters re-evaluates rows so
		/// filtered-out tasks reappear. Row filtering stays enabled afterwards.
		/// </summary>
		private void ResetTasksFilter()
		{
			try
			{
				ultraGridTasks.DisplayLayout.Bands[0].ColumnFilters.ClearAllFilters();
				ultraGridTasks.DisplayLayout.RefreshFilters();
				ultraGridTasks.DisplayLayout.Override.AllowRowFiltering = DefaultableBoolean.True;
			}
			catch(Exception exception)
			{
				ErrorHandler.StackError(exception);
				throw;
			}
		}

		/// <summary>
		/// Asks for an .xls path in the user's documents folder, exports the grid there, and offers
		/// to open the file. Errors from the dialog or the export show a message box and are not
		/// rethrown.
		/// </summary>
		private void ExportTasks()
		{
			try
			{
				SaveFileDialog taskListExcelSaveFileDialog = new SaveFileDialog();
				taskListExcelSaveFileDialog.Title = SR.GetString("EXPORT_TASK_LIST_TO_AN_EXCEL_WORKBOOK");
				taskListExcelSaveFileDialog.Filter = SR.GetString("EXCEL_WORKBOOK") + " (*.xls)|*.xls";
				taskListExcelSaveFileDialog.RestoreDirectory = true;
				taskListExcelSaveFileDialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);

				if (taskListExcelSaveFileDialog.ShowDialog(this) == DialogResult.OK)
				{
					String taskListFileName = taskListExcelSaveFileDialog.FileName;
						
					// Child bands, those with a parent band, get column headers for the export so
					// each nested block in the workbook is labelled. They are hidden again on both
					// outcomes below.
					foreach(UltraGridBand band in ultraGridTasks.DisplayLayout.Bands)
					{
						if(band.ParentBand != null)
						{
							band.ColHeadersVisible = true;
						}
					}

					// A non-null result from the exporter is taken as success; only then is the
					// user offered to open the file.
					if(ultraGridExcelExporter.Export(ultraGridTasks, taskListFileName) != null)
					{
						foreach(UltraGridBand band in ultraGridTasks.DisplayLayout.Bands)
						{
							if(band.ParentBand != null)
							{
								band.ColHeadersVisible = false;
							}
						}						
						
						// Opening goes through the shell's association for .xls. A failure here
						// gets its own message, so a successful export is not reported as an
						// export error.
						try
						{
							if(FormMessageBox.Show(this, SR.GetString("TASK_LIST_EXPORTED_SUCCESS_MESSAGE") + "\n\n" + SR.GetString("EXPORT_TO_EXCEL_SUCCESS_NOTE"), SR.GetString("EXPORT_TO_EXCEL_SUCCESS_TITLE"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
							{
								Process.Start(taskListFileName);
							}
						}
						catch(Exception e)
						{
							FormMessageBox.Show(this, SR.GetString("EXPORT_TO_EXCEL_OPEN_ERROR_MESSAGE") + "\n" + e.Message, SR.GetString("EXPORT_TO_EXCEL_OPEN_ERROR_TITLE"), MessageBoxButtons.OK, MessageBoxIcon.Error);
						}
					}
					else
					{
					    foreach (UltraGridBand band in ultraGridTasks.DisplayLayout.Bands)
					    {
					        if (band.ParentBand != null)
					        {
					            band.ColHeadersVisible = false;
					        }
					    }	
					}
				}
				taskListExcelSaveFileDialog.Dispose();
			}
			catch(Exception exception)
			{
				FormMessageBox.Show(this, SR.GetString("EXPORT_TO_EXCEL_ERROR_MESSAGE") + ":\n" + exception.Message, SR.GetString("EXPORT_TO_EXCEL_ERROR_TITLE"), MessageBoxButtons.OK, MessageBoxIcon.Error);			
			}
		}

		/// <summary>
		/// Returns the grid row whose object cell holds this appointment, or null if none does. A
		/// cache hit returns at once. Otherwise the rows gathered by GetTaskRows are scanned and
		/// the first match is cached. A miss caches nothing, so later lookups for the same
		/// appointment scan again.
		/// </summary>
		private UltraGridRow GetTaskRow(Appointment appointment)
		{
			UltraGridRow gridRow = null;
			try
			{
				if(m_taskGridRowCache.ContainsKey(appointment))
				{
					gridRow = m_taskGridRowCache[appointment];
				}
				else if (ultraGridTasks.Rows != null)
				{
					List<UltraGridRow> taskGridRows = new List<UltraGridRow>();
					GetTaskRows(ultraGridTasks.Rows, ref taskGridRows);
					foreach (UltraGridRow taskGridRow in taskGridRows)
					{
						// GetCellValue returns object, so this compares references: only the same
						// Appointment instance matches, not an equal copy.
						if (taskGridRow.GetCellValue(COL_OBJECT) == appointment)
						{
							gridRow = taskGridRow;
							m_taskGridRowCache.Add(appointment, taskGridRow);
							break;
						}
					}
				}
			}
			catch(Exception exception)
			{
				ErrorHandler.StackError(exception);
				throw;
			}
			return gridRow;
		}

		/// <summary>
		/// Applies RefreshRowAppearance to every row gathered by GetTaskRows from the grid's rows.
		/// Nothing happens while the grid or its rows collection is null.
		/// </summary>
		public void RefreshTaskRowAppearances()
		{
			try
			{
				if (ultraGridTasks != null && ultraGridTasks.Rows != null)
				{
					List<UltraGridRow> taskGridRows = new List<UltraGridRow>();
					GetTaskRows(ultraGridTasks.Rows, ref taskGridRows);
					foreach (UltraGridRow taskGridRow in taskGridRows)
					{
						RefreshRowAppearance(taskGridRow);
					}
				}
			}
			catch (Exception exception)
			{
				ErrorHandler.StackError(exception);
				throw;
			}
		}

		/// <summary>
		/// Gives a row its appointment's colours. An occurrence of a recurring series that is not a
		/// variance takes the series root's appearance, while variances and single items take their
		/// own. The row appearance is replaced only when the alpha values or
		/// Utilities.AppearancesAreDifferent report a difference. Rows holding no Appointment are
		/// left as they are.
		/// </summary>
		private void RefreshRowAppearance(UltraGridRow row)
		{
			try
			{
				Appointment appointment = null;
				if(row == null)
				{ 
					return;
				}
				appointment = row.GetCellValue(COL_OBJECT) as Appointment;
				if(appointment != null)
				{
					if(appointment.RecurringAppointmentRoot != null && !appointment.IsVariance)
                    {
                        if (appointment.RecurringAppointmentRoot.Appearance.BackColorAlpha != row.Appearance.BackColorAlpha ||
                            appointment.RecurringAppointmentRoot.Appearance.AlphaLevel != row.Appearance.AlphaLevel ||
                             (Utilities.AppearancesAreDifferent(appointment.RecurringAppointmentRoot.Appearance, row.Appearance)))
							{
                            row.Appearance = (Infragistics.Win.Appearance)appointment.RecurringAppointmentRoot.Appearance;
						}
					}
                    else if (appointment.Appearance.BackColorAlpha != row.Appearance.BackColorAlpha ||
                        appointment.Appearance.AlphaLevel != row.Appearance.AlphaLevel ||
                        (Utilities.AppearancesAreDifferent(appointment.Appearance, row.Appearance)))
					{
						row.Appearance = (Infragistics.Win.Appearance)appointment.Appearance;
					}
					// Border handling applies only to task items. In category or location view a
					// white border becomes transparent Gainsboro. In other views the border takes
					// BackColor2, so it matches the row's second background colour.
					if (appointment.Tag is SerializableTaskData)
					{
						if (ProgramSettings.CalendarItemViewType == CalendarItemViewType.CATEGORIES
						    || ProgramSettings.CalendarItemViewType == CalendarItemViewType.LOCATIONS)
						{
							if (row.Appearance.BorderColor.ToArgb() == Color.White.ToArgb())
							{
								row.Appearance.BorderAlpha = Infragistics.Win.Alpha.Transparent;
								row.Appearance.BorderColor = Color.Gainsboro;
							}
						}
						else
						{
							row.Appearance.BorderAlpha = Infragistics.Win.Alpha.Transparent;
							row.Appearance.BorderColor = row.Appearance.BackColor2;
						}
					}
				}
			}
			catch(Exception exception)
			{
				ErrorHandler.StackError(exception);
				throw;
			}
		}
	}
}
