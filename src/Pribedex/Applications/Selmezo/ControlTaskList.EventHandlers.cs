/*
 * Connects the task grid, its toolbar menus, the search box with its result tabs, and the range
 * combo to the shared calendar selection, the details pane and the task hierarchy. Grid mouse and
 * selection handlers keep the grid's selected rows and the calendar's selected appointments in
 * step, and AfterSelectChange calls AfterRowActivate directly. Drag and drop reparents tasks by
 * rewriting their TaskData and rebuilding the list. The ProcessEvents and m_updateLayoutInProgress
 * flags stop handlers from reacting to changes the code makes itself. AddCurrentProcessing and
 * RemoveCurrentProcessing record handler methods in a static list that all instances share.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinTree;
using Infragistics.Win.UltraWinSchedule;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinTabControl;
using System.Collections.Specialized;
using Pribedex.Applications.Selmezo.Data;

namespace Pribedex.Applications.Selmezo
{
	public partial class ControlTaskList : LocalizableControl
	{
		#region event handlers

		/// <summary>
		/// On a right-click, hit-tests the point: over a column header it shows the header popup,
		/// on a row with a type value it selects that row and its appointment, and anywhere else it
		/// shows the task list popup. Focus moves to the grid for every button.
		/// </summary>
		private void ultraGridTasks_MouseDown(object sender, MouseEventArgs e)
		{
			try
			{
				ActiveControl = ultraGridTasks;

				if (e.Button == MouseButtons.Right)
				{
					// Ensure that the row is selected when the node is right clicked on. 
					Point p = new Point(e.X, e.Y);

					// ElementFromPoint gives the deepest element under the cursor, and GetContext
					// and GetAncestor walk up from it to the row or header that contains it.
					Infragistics.Win.UIElement rowUIElement = ((UltraGrid)sender).DisplayLayout.UIElement.ElementFromPoint(p);
					UltraGridRow row = rowUIElement.GetContext(typeof(UltraGridRow)) as UltraGridRow;

					RowSelectorUIElement rowSelector = (RowSelectorUIElement)rowUIElement.GetAncestor(typeof(RowSelectorUIElement));

					HeaderUIElement headerUIElement = (HeaderUIElement)rowUIElement.GetAncestor(typeof(HeaderUIElement));
					// The type test is false when no header ancestor was found, so clicks on cells
					// go on to the row branch.
					if (headerUIElement is HeaderUIElement)
						ultraToolbarsManager.ShowPopup("ContextMenuColumnHeader");
					else if (row != null && row.GetCellValue(COL_TYPE) != null)
					{
						// Records this method in the shared in-progress list while the selection
						// is changed; the matching removal follows, and the catch block repeats it
						// in case an exception skips that line.
						AddCurrentProcessing(System.Reflection.MethodBase.GetCurrentMethod());
						// If other rows are selected and the clicked row is not one of them, the
						// selection is cleared so the right-click acts on the clicked row alone; a
						// click inside an existing multi-selection keeps that selection.
						if (ultraGridTasks.Selected.Rows.Count > 0 && !row.Selected)
						{
							ultraGridTasks.Selected.Rows.Clear();
							row.Selected = true;
						}

						row.Activate();
						row.Selected = true;
						RemoveCurrentProcessing(System.Reflection.MethodBase.GetCurrentMethod());

						// Only rows that carry an appointment raise RightClickTask; other typed
						// rows are selected but show no menu here.
						if (row.GetCellValue(COL_OBJECT) != null)
						{
							Appointment ap = (Appointment)row.GetCellValue(COL_OBJECT);

							// Hidden appointments, and ones already selected, are not reselected
							// in the calendar.
							if (ap.Visible && !ap.IsSelected)
							{
								Utilities.SelectAppointment(ap, m_calendarInfo);
							}

							// Let the main form decide where to display the context menu.
							if (RightClickTask != null)
								RightClickTask(this, e);
						}
					}
					else
					{
						ultraToolbarsManager.ShowPopup("ContextMenuTasks");
					}
				}
			}
			catch (Exception ex)
			{
				RemoveCurrentProcessing(System.Reflection.MethodBase.GetCurrentMethod());
				ErrorHandler.DisplayError(ex);
			}
		}

		/// <summary>
		/// Copies the grid's selected rows into the calendar selection and the details pane. It
		/// also runs when AfterSelectChange calls it with null arguments, which this method never
		/// reads.
		/// </summary>
		void ultraGridTasks_AfterRowActivate(object sender, EventArgs e)
		{
			try
			{
				// Skipped while ProcessEvents is false, for example while AfterSortChange rewrites
				// band sorting, and while the control is being disposed.
				if (ProcessEvents && !Disposing)
				{
					AddCurrentProcessing(System.Reflection.MethodBase.GetCurrentMethod());
					List<Appointment> appointments = new List<Appointment>();

					foreach (UltraGridRow row in ultraGridTasks.Selected.Rows)
					{
						Appointment ap = row.GetCellValue(COL_OBJECT) as Appointment;
						if (ap != null)
						{
							// Year 1 is DateTime's minimum, taken here as a task with no date.
							// Such tasks go straight to the details pane, and only dated ones are
							// selected in the calendar.
							if (ap.StartDateTime.Year > 1)
								appointments.Add(ap);
							else
								m_mainForm.DetailsPane.CurrentObject = ap;
						}
					}

					// Example: with one undated and two dated tasks selected, the two dated ones
					// are selected in the calendar, and unless ShowTasksInCalendar is set the
					// first dated task replaces the undated one in the pane. With no dated tasks,
					// the calendar selection is cleared.
					if (appointments.Count > 0)
					{
						Utilities.SelectAppointments(appointments, m_calendarInfo);
						if (!ProgramSettings.ShowTasksInCalendar) // If tasks are shown in chronological order, selecting multiple tasks shows up in the same pane.
							m_mainForm.DetailsPane.CurrentObject = appointments[0];
					}
					else
						m_calendarInfo.SelectedAppointments.Clear();
					RemoveCurrentProcessing(System.Reflection.MethodBase.GetCurrentMethod());
				}
			}
			catch (Exception ex)
			{
				RemoveCurrentProcessing(System.Reflection.MethodBase.GetCurrentMethod());
				ErrorHandler.DisplayError(ex);
			}
		}

		/// <summary>
		/// Updates the status bar, reruns the activation logic and raises AfterSelectChanged with
		/// null event data. It does not check ProcessEvents; the activation handler does.
		/// </summary>
		void ultraGridTasks_AfterSelectChange(object sender, AfterSelectChangeEventArgs e)
		{
			try
			{
				if (!this.Disposing && ultraGridTasks.Rows != null)
				{
					UpdateStatusBar();
					ultraGridTasks_AfterRowActivate(sender, null);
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
		/// Cancels the grid's own deletion, so rows are never removed directly. The selected
		/// appointments go to DeleteTasks, and the list is rebuilt only if at least one was found.
		/// </summary>
		void ultraGridTasks_BeforeRowsDeleted(object sender, BeforeRowsDeletedEventArgs e)
		{
			try
			{
				e.Cancel = true;
				List<Appointment> appointments = new List<Appointment>();

				if (ultraGridTasks.Rows != null)
				{
					foreach (UltraGridRow row in ultraGridTasks.Selected.Rows)
					{
						Appointment ap = row.GetCellValue(COL_OBJECT) as Appointment;
						if (ap != null)
							appointments.Add(ap);
					}

					if (appointments.Count > 0)
					{
						DeleteTasks(appointments);
						ForceRefreshTaskList(false);
					}
				}
			}
			catch (Exception ex)
			{
				ErrorHandler.DisplayError(ex);
			}
		}

		private void ultraGridTasks_InitializeLayout(object sender, InitializeLayoutEventArgs e)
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
		/// Only edits to the Completed column matter. The cell text is compared with "True", so any
		/// other text marks the task incomplete. A new TaskRoot is built on each change to look up
		/// the node.
		/// </summary>
		private void ultraGridTasks_CellChange(object sender, CellEventArgs e)
		{
			try
			{
				if (ProcessEvents)
				{
					if (e.Cell.Column.Key == COL_COMPLETED)
					{
						Appointment ap = e.Cell.Row.GetCellValue(COL_OBJECT) as Appointment;
						if (ap != null)
						{
							TaskRoot root = new TaskRoot();
							TaskNode task = root.GetTaskNode(ap);
							if (task != null)
							{
								bool blnComplete = e.Cell.Text == "True";
								task.Complete = blnComplete;
							}
						}
					}
				}
			}
			catch (Exception ex)
			{
				ErrorHandler.DisplayError(ex);
			}
		}

		private void ultraToolbarsManager_BeforeToolDropdown(object sender, BeforeToolDropdownEventArgs e)
		{
			try
			{
				m_mainForm.HideTooltip();
			}
			catch (Exception ex)
			{
				ErrorHandler.DisplayError(ex);
			}
		}

		/// <summary>
		/// Menu keys with no case here are ignored.
		/// </summary>
		private void ultraToolbarsManager_ToolClick(object sender, ToolClickEventArgs e)
		{
			try
			{
				string strKey = e.Tool.Key;
				switch (strKey)
				{
					case MENU_COLUMN_CHOOSER:
						ShowColumnChooser();
						break;
					case MENU_REFRESH_LIST:
						ForceRefreshTaskList(false);
						break;
					case MENU_SHOW_GROUP_BY_BOX:
						// Ignored until the control is initialized, so setting the state button
						// during setup does not change the layout.
						if (!m_initialized)
							break;
						StateButtonTool sb = (StateButtonTool)e.Tool;
						ultraGridTasks.DisplayLayout.GroupByBox.Hidden = !sb.Checked;
						break;
					case MENU_RESET_FILTER:
						ResetTasksFilter();
						break;
					case MENU_EXPORT_TO_EXCEL:
						ExportTasks();
						break;
					case MENU_DELETE_TASK:
						DeleteTasks(SelectedTasks);
						break;
				}
			}
			catch (Exception ex)
			{
				ErrorHandler.DisplayError(ex);
			}
		}

		/// <summary>
		/// Lists the user-facing columns in their current display order, shows them in a dialog,
		/// then applies the returned visibility and order to every band and stores the visible keys
		/// in the settings.
		/// </summary>
		void ShowColumnChooser()
		{
			// Get the original order of the columns and build the list to send to
			// the form to be displayed.
			List<UltraGridColumn> sortedColumns = new List<UltraGridColumn>();
			List<ColumnVisibilityInfo> columnVisibilityInfoList = new List<ColumnVisibilityInfo>();

			foreach (UltraGridColumn c in ultraGridTasks.DisplayLayout.Bands[0].Columns)
				sortedColumns.Add(c);
			// Sorting by VisiblePosition makes the dialog list columns as they appear on screen
			// rather than in band definition order.
			sortedColumns.Sort(delegate(UltraGridColumn c1, UltraGridColumn c2)
			{
				return c1.Header.VisiblePosition.CompareTo(c2.Header.VisiblePosition);
			});

			foreach (UltraGridColumn c in sortedColumns)
			{
				// The type, object and sortable-date columns and chaptered child-band columns are
				// kept out of the chooser.
				if (c.Key != COL_TYPE && c.Key != COL_OBJECT && c.Key != COL_SORTABLEDATE && !c.IsChaptered)
				{
					string columnKey = c.Key;
					string columnCaption = c.Header.Caption;
					bool isVisible = !c.Hidden;
					if (c.Key == COL_COMPLETED)
						columnCaption = SR.GetString("COMPLETED");

					columnVisibilityInfoList.Add(new ColumnVisibilityInfo(columnKey, columnCaption, isVisible));
				}
			}

			using (FormShowColumns frm = new FormShowColumns(columnVisibilityInfoList))
			{
				if (frm.ShowDialog(this) == DialogResult.OK)
				{
					List<ColumnVisibilityInfo> result = frm.Columns;
					StringCollection visibleColumns = new StringCollection();

					// A column's index in the returned list becomes its VisiblePosition in every
					// band that has the key. For a result of Subject, Due, Completed the positions
					// are 0, 1 and 2. Hidden columns also lose their band 0 filter conditions.
					foreach (ColumnVisibilityInfo columnInfo in result)
					{
						foreach (UltraGridBand band in ultraGridTasks.DisplayLayout.Bands)
						{
							if (band.Columns.Exists(columnInfo.ColumnKey))
							{
								UltraGridColumn column = band.Columns[columnInfo.ColumnKey];
								column.Hidden = !columnInfo.IsVisible;
								column.Header.VisiblePosition = result.IndexOf(columnInfo);

								if (columnInfo.IsVisible)
									visibleColumns.Add(columnInfo.ColumnKey);
								else ultraGridTasks.DisplayLayout.Bands[0].ColumnFilters[column].ClearFilterConditions();
							}
						}
					}

					ProgramSettings.TaskListVisibleColumnNames = visibleColumns;
				}
			}
		}

		/// <summary>
		/// Copies the sort order of the band that changed to the bands of all header rows, then
		/// checks whether the group-by columns changed and realigns the columns if so.
		/// </summary>
		private void ultraGridTasks_AfterSortChange(object sender, BandEventArgs e)
		{
			try
			{
				if (!m_updateLayoutInProgress && ProcessEvents)
				{
					List<UltraGridRow> headerRows = new List<UltraGridRow>();
					GetHeaderRows(ultraGridTasks.Rows, ref headerRows);

					try
					{
						// Turning ProcessEvents off keeps the sort changes below from running the
						// handlers that check it; the finally block turns it back on even if an
						// exception is thrown.
						ProcessEvents = false;

						List<UltraGridColumn> sortedColumns = new List<UltraGridColumn>();
						foreach (UltraGridColumn c in e.Band.SortedColumns)
							sortedColumns.Add(c);

						foreach (UltraGridRow row in headerRows)
						{
							if (e.Band != row.Band)
							{
								row.Band.SortedColumns.Clear();
								foreach (UltraGridColumn c in sortedColumns)
								{
									// The second argument is true for descending, so each band
									// gets the same direction as the source column.
									row.Band.SortedColumns.Add(c.Key, c.SortIndicator == SortIndicator.Descending);
								}
							}
						}
					}
					finally
					{
						ProcessEvents = true;
					}

					if (ultraGridTasks.Rows.Count > 0)
					{
						// Rebuilds the group-by key string as each group-by key followed by a
						// semicolon, in the band's column order, for example "Status;Owner;". A
						// change from the previous string triggers the column realignment, which
						// does not read its event argument.
						string groupByKeys = m_groupByKeys;
						m_groupByKeys = "";
						foreach (UltraGridColumn col in ultraGridTasks.Rows.Band.Columns)
						{
							if (col.IsGroupByColumn)
								m_groupByKeys += col.Key + ";";
						}
						if (groupByKeys != m_groupByKeys)
							ultraGridTasks_AfterColPosChanged(sender, null);
					}
					HideEmptyGroups();
				}
			}
			catch (Exception ex)
			{
				ErrorHandler.DisplayError(ex);
			}
		}

		private void ultraGridTasks_MouseEnterElement(object sender, Infragistics.Win.UIElementEventArgs e)
		{
		}

		private void ultraGridTasks_MouseLeaveElement(object sender, Infragistics.Win.UIElementEventArgs e)
		{
		}

		private void ultraTabStripControlSearchResultsTasks_SelectedTabChanged(object sender, Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventArgs e)
		{
			try
			{
				if (ProcessEvents)
				{
					// A tab just added is selected before its Tag (the search field) is set.
					if (ultraTabStripControlSearchResultsTasks.SelectedTab != null && ultraTabStripControlSearchResultsTasks.SelectedTab.Tag != null)
					{
						// Puts the tab's search text back into the box, then reruns the search on
						// the field stored in the tab's Tag.
						ultraComboEditorTextSearchTasks.Text = ultraTabStripControlSearchResultsTasks.SelectedTab.Text;
						RefreshTaskSearchResults(ultraTabStripControlSearchResultsTasks.SelectedTab.Text, ultraTabStripControlSearchResultsTasks.SelectedTab.Tag.ToString());
					}
				}
			}
			catch (Exception ex)
			{
				ErrorHandler.DisplayError(ex);
			}
		}

		private void ultraTabStripControlSearchResultsTasks_TabClosed(object sender, TabClosedEventArgs e)
		{
			try
			{
				// When the last result tab closes, the search button gets its default image back
				// and the full list is reloaded.
				ultraTabStripControlSearchResultsTasks.Tabs.Remove(e.Tab);
				if (ultraTabStripControlSearchResultsTasks.Tabs.Count == 0)
				{
					ultraComboEditorTextSearchTasks.ButtonsRight[0].Appearance.Image = Pribedex.Applications.Selmezo.Properties.Resources.ZoomHS;
					ForceRefreshTaskList(false);
				}
			}
			catch (Exception ex)
			{
				ErrorHandler.DisplayError(ex);
			}
		}

		private void ultraComboEditorTextSearchTasks_AfterCloseUp(object sender, EventArgs e)
		{
			try
			{
				// Blank or whitespace-only text starts no search.
				if (ultraComboEditorTextSearchTasks.Text.Trim().Length > 0)
					RefreshTaskSearchResults(ultraComboEditorTextSearchTasks.Text, "Any text field");
			}
			catch (Exception ex)
			{
				ErrorHandler.DisplayError(ex);
			}
		}

		private void ultraComboEditorTextSearchTasks_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				// Moving focus to the grid raises the combo's Leave event, which runs the search.
				// Marking the key handled stops further handling of Return.
				if (e.KeyCode == Keys.Return)
				{
					ActiveControl = ultraGridTasks;
					e.Handled = true;
				}
			}
			catch (Exception ex)
			{
				ErrorHandler.DisplayError(ex);
			}
		}

		private void ultraComboEditorTextSearchTasks_EditorButtonClick(object sender, EditorButtonEventArgs e)
		{
			try
			{
				// With result tabs open, the button closes them all, last index first, because
				// each close removes its tab from the collection through TabClosed. With no tabs
				// it moves focus away, which runs the search through Leave.
				if (ultraTabStripControlSearchResultsTasks.Tabs.Count > 0)
				{
					for (int i = ultraTabStripControlSearchResultsTasks.Tabs.Count - 1; i >= 0; i--)
						ultraTabStripControlSearchResultsTasks.Tabs[i].Close();
					ultraComboEditorTextSearchTasks.Text = "";
				}
				else
					ActiveControl = ultraGridTasks;
			}
			catch (Exception ex)
			{
				ErrorHandler.DisplayError(ex);
			}
		}

		private void ultraComboEditorTextSearchTasks_Leave(object sender, EventArgs e)
		{
			try
			{
				if (ultraComboEditorTextSearchTasks.Text.Trim().Length > 0)
				{
					// The trimmed text is added to the search items, but the search itself runs on
					// the untrimmed text.
					UpdateSearchItems(ultraComboEditorTextSearchTasks.Text.Trim());
					RefreshTaskSearchResults(ultraComboEditorTextSearchTasks.Text, "Any text field");
				}
			}
			catch (Exception ex)
			{
				ErrorHandler.DisplayError(ex);
			}
		}
		#endregion

		#region helper functions

		/// <summary>
		/// Adds an entry for the method to the static list. Any exception is stacked in the error
		/// handler and rethrown to the caller.
		/// </summary>
		static void AddCurrentProcessing(System.Reflection.MethodBase method)
		{
			try
			{
				ProcessingInProgressInfo processingInProgressInfo = new ProcessingInProgressInfo();
				processingInProgressInfo.MethodInfo = method;
				m_processingInProgress.Add(processingInProgressInfo);
			}
			catch (Exception ex)
			{
				ErrorHandler.StackError(ex);
				throw;
			}
		}

		/// <summary>
		/// Removes only the first entry for the method and stops at once, because changing the list
		/// would make the next step of the foreach throw. A method that is not in the list changes
		/// nothing, and any exception clears the whole list.
		/// </summary>
		static void RemoveCurrentProcessing(System.Reflection.MethodBase method)
		{
			try
			{
				foreach (ProcessingInProgressInfo processingInProgressInfo in m_processingInProgress)
				{
					if (processingInProgressInfo.MethodInfo == method)
					{
						m_processingInProgress.Remove(processingInProgressInfo);
						break;
					}
				}
			}
			catch
			{
				m_processingInProgress.Clear();
			}
		}
		#endregion

		// static UltraCalendarInfo m_calendarInfo;  // declared in ControlTaskList.SharedState.cs
		// static FormMain m_mainForm;  // declared in ControlTaskList.SharedState.cs
		// static List<ProcessingInProgressInfo> m_processingInProgress;  // declared in ControlTaskList.SharedState.cs

		private void ControlTaskList_Enter(object sender, EventArgs e)
		{
			ProcessEvents = true;
		}

		/// <summary>
		/// Starts a move drag whose data is the selected-rows collection; DragEnter and DragOver
		/// accept only that data type.
		/// </summary>
		private void ultraGridTasks_SelectionDrag(object sender, CancelEventArgs e)
		{
			try
			{
				if (ultraGridTasks.Selected.Rows.Count > 0)
					ultraGridTasks.DoDragDrop(ultraGridTasks.Selected.Rows, DragDropEffects.Move);
			}
			catch (Exception ex)
			{
				ErrorHandler.DisplayError(ex);
			}
		}

		private void ultraGridTasks_DragEnter(object sender, DragEventArgs e)
		{
			try
			{
				if (e.Data.GetDataPresent(typeof(SelectedRowsCollection)))
					e.Effect = DragDropEffects.Move;
				else
					e.Effect = DragDropEffects.None;
			}
			catch (Exception ex)
			{
				ErrorHandler.DisplayError(ex);
			}
		}

		private void ultraGridTasks_DragDrop(object sender, DragEventArgs e)
		{
			try
			{
				if (e.Data.GetDataPresent(typeof(SelectedRowsCollection)))
				{
					SelectedRowsCollection draggedRows = e.Data.GetData(typeof(SelectedRowsCollection)) as SelectedRowsCollection;

					// Get the row at the drop location.
					Point dragLocation = new Point(e.X, e.Y);
					// Drag coordinates come in screen space and must be converted to client
					// coordinates before hit-testing the grid.
					Point p = ultraGridTasks.PointToClient(dragLocation);

					UltraGridRow dropRow = ultraGridTasks.DisplayLayout.UIElement.ElementFromPoint(p).GetContext(typeof(UltraGridRow)) as UltraGridRow;
					TaskRoot root = null;

					// Dropping onto one of the dragged rows, or off any row, does nothing.
					if (dropRow != null && !draggedRows.Contains(dropRow))
					{
						Appointment dropTask = null;

						// If the drop row has no appointment, dropTaskID keeps its initial value
						// and becomes the dragged tasks' ParentId.
						string dropTaskID = "";
						if (dropRow.Band.Columns.Exists(COL_OBJECT))
						{
							dropTask = dropRow.GetCellValue(COL_OBJECT) as Appointment;
							if (dropTask != null)
								dropTaskID = Utilities.GetTaskData(dropTask).UID;
						}

						bool bRefreshList = false;
						foreach (UltraGridRow draggedRow in draggedRows)
						{
							if (draggedRow.Band.Columns.Exists(COL_OBJECT))
							{
								Appointment draggedTask = draggedRow.GetCellValue(COL_OBJECT) as Appointment;
								if (draggedTask != null)
								{
									if (root == null)
										root = new TaskRoot();
									TaskNode dropTaskNode = root.GetTaskNode(dropTask);

									// Prevent reparenting to a task to its children.
									TaskData td = Utilities.GetTaskData(draggedTask);
									// A dragged task is not moved under its own descendant, which
									// would create a loop in the hierarchy. A moved task gets a
									// new timestamp, its sequence number goes up by one, and the
									// data is stored back in the appointment's Tag.
									if (dropTaskNode == null || !dropTaskNode.HasAncestor(td.UID))
									{
										td.ParentId = dropTaskID;
										td.TimeStampTicks = Utilities.GetCurrentTimestamp().Ticks;
										td.SequenceNumber = td.SequenceNumber + 1;

										draggedTask.Tag = new SerializableTaskData(td);
										bRefreshList = true;
									}
								}
							}
						}

						// After the rebuild the old grid row is out of date, so the drop task's
						// new row is looked up in m_taskGridRowCache and expanded to show the
						// moved children.
						if (bRefreshList)
						{
							ForceRefreshTaskList(false);
							if (dropTask != null && m_taskGridRowCache.ContainsKey(dropTask))
							{
								dropRow = m_taskGridRowCache[dropTask];
								dropRow.ExpandAll();
							}
						}
					}
				}
			}
			catch (Exception ex)
			{
				ErrorHandler.DisplayError(ex);
			}
		}

		private void ultraGridTasks_DragOver(object sender, DragEventArgs e)
		{
			try
			{
				if (e.Data.GetDataPresent(typeof(SelectedRowsCollection)))
					e.Effect = DragDropEffects.Move;
				else
					e.Effect = DragDropEffects.None;
			}
			catch (Exception ex)
			{
				ErrorHandler.DisplayError(ex);
			}
		}

		private void ultraComboEditorShowRange_ValueChanged(object sender, EventArgs e)
		{
			try
			{
				// The list is rebuilt on every change, but the setting is written only when the
				// value is set and differs from the stored one.
				ForceRefreshTaskList(false);
				if (ultraComboEditorShowRange.Value != null && (ultraComboEditorShowRange.Value).ToString() != ProgramSettings.ViewTaskListRange)
					ProgramSettings.ViewTaskListRange = ultraComboEditorShowRange.Value.ToString();
			}
			catch (Exception ex)
			{
				ErrorHandler.DisplayError(ex);
			}
		}

		/// <summary>
		/// Gives every child band the column order and hidden state of band 0, and hides a column
		/// in the child bands when band 0 groups by it. Skipped while m_updateLayoutInProgress is
		/// set.
		/// </summary>
		private void ultraGridTasks_AfterColPosChanged(object sender, AfterColPosChangedEventArgs e)
		{
			try
			{
				if (!m_updateLayoutInProgress)
				{
					// Force all bands to have the same visible order.
					UltraGridBand baseBand = ultraGridTasks.DisplayLayout.Bands[0];
					foreach (UltraGridBand band in ultraGridTasks.DisplayLayout.Bands)
					{
						if (band.Index > 0)
						{
							foreach (UltraGridColumn column in band.Columns)
							{
								if (baseBand.Columns.Exists(column.Key))
								{
									column.Header.VisiblePosition = baseBand.Columns[column.Key].Header.VisiblePosition;
									column.Hidden = baseBand.Columns[column.Key].IsGroupByColumn || baseBand.Columns[column.Key].Hidden;
								}
							}
						}
					}
				}
			}
			catch (Exception ex)
			{
				ErrorHandler.DisplayError(ex);
			}
		}
	}
}
