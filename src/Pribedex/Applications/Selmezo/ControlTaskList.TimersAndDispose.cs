/*
 * Manages the task list control's teardown and its timer-driven work. Dispose stops the refresh
 * timer, empties the row and expansion caches and unhooks every grid, search box, toolbar and
 * timer handler before disposing components. The refresh tick either reruns the current search or
 * rebuilds the whole grid from a new TaskRoot. Around that rebuild it keeps the active row,
 * selection, expanded tasks, collapsed groups, sort and scroll position. It fills the same caches
 * that Dispose clears. The tooltip tick finds the task under the mouse, and a filter change
 * updates the status bar.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Reflection;
using System.Drawing.Imaging;
using System.Windows.Forms;
using HtmlAgilityPack;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.AppStyling;
using Infragistics.Win.UltraWinSchedule;
using Pribedex.Applications.Selmezo.Data;

namespace Pribedex.Applications.Selmezo
{
	public partial class ControlTaskList : Pribedex.Applications.Selmezo.LocalizableControl
	{
		# region Protected Methods

		/// <summary>
		/// Teardown runs inside a catch-all so that a failure while unhooking handlers cannot stop
		/// components and the base class from being disposed.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			try
			{
				// The timer is stopped before any caches are cleared, so a tick cannot start
				// rebuilding rows while they are being emptied.
				timerRefresh.Stop();

				m_taskDataRowCache.Clear();
				m_taskGridRowCache.Clear();
				m_expandedTasks.Clear();

				// detach the grid handlers
				ultraGridTasks.MouseDown -= new MouseEventHandler(ultraGridTasks_MouseDown);
				ultraGridTasks.DoubleClickRow -= new DoubleClickRowEventHandler(ultraGridTasks_DoubleClickRow);
				ultraGridTasks.BeforeRowsDeleted -= new BeforeRowsDeletedEventHandler(ultraGridTasks_BeforeRowsDeleted);
				ultraGridTasks.AfterSortChange -= new BandEventHandler(ultraGridTasks_AfterSortChange);
				ultraGridTasks.InitializeLayout -= new InitializeLayoutEventHandler(ultraGridTasks_InitializeLayout);
				ultraGridTasks.MouseLeaveElement -= new UIElementEventHandler(ultraGridTasks_MouseLeaveElement);
				ultraGridTasks.AfterRowActivate -= new EventHandler(ultraGridTasks_AfterRowActivate);
				ultraGridTasks.CellChange -= new CellEventHandler(ultraGridTasks_CellChange);
				ultraGridTasks.MouseEnterElement -= new UIElementEventHandler(ultraGridTasks_MouseEnterElement);
				ultraGridTasks.AfterSelectChange -= new AfterSelectChangeEventHandler(ultraGridTasks_AfterSelectChange);
				ultraGridTasks.SelectionDrag -= new CancelEventHandler(ultraGridTasks_SelectionDrag);
				ultraGridTasks.KeyDown -= new KeyEventHandler(ultraGridTasks_KeyDown);
				ultraGridTasks.AfterRowFilterChanged -= new AfterRowFilterChangedEventHandler(ultraGridTasks_AfterRowFilterChanged);

				// detach the search box handlers
				ultraComboEditorTextSearchTasks.AfterCloseUp -= new EventHandler(ultraComboEditorTextSearchTasks_AfterCloseUp);
				ultraComboEditorTextSearchTasks.Leave -= new EventHandler(ultraComboEditorTextSearchTasks_Leave);
				ultraComboEditorTextSearchTasks.KeyDown -= new KeyEventHandler(ultraComboEditorTextSearchTasks_KeyDown);
				ultraComboEditorTextSearchTasks.EditorButtonClick -= new EditorButtonEventHandler(ultraComboEditorTextSearchTasks_EditorButtonClick);

				// detach the toolbar handlers
				ultraToolbarsManager.BeforeToolDropdown -= new BeforeToolDropdownEventHandler(ultraToolbarsManager_BeforeToolDropdown);
				ultraToolbarsManager.ToolClick -= new ToolClickEventHandler(ultraToolbarsManager_ToolClick);

				this.Enter -= new EventHandler(ControlTaskList_Enter);
				timerRefresh.Tick -= new EventHandler(timerRefresh_Tick);
			}
			catch
			{
			}

			// Child components are released only on an explicit dispose, not when called with
			// disposing false.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		# endregion
		# region Private Methods

		#region Event Handlers

		/// <summary>
		/// When called off the UI thread, the handler re-posts itself through BeginInvoke with the
		/// same arguments and returns, so all grid work below runs on the control's thread.
		/// </summary>
		private void timerRefresh_Tick(object sender, System.EventArgs e)
		{
			try
			{
				if (Utilities.MainForm.InvokeRequired)
				{
					this.BeginInvoke(new timerRefresh_TickDelegate(timerRefresh_Tick), new object[] { sender, e });
					return;
				}
				// If local processing is off or the main form is disposing, the tick does nothing
				// and the timer is left running.
				if (FormMain.AllowLocalProcessing && !m_mainForm.IsDisposing)
				{
					// A value of -1 means no scroll position was saved. It stays -1 on the search
					// path and when selections are cleared, so the code further down scrolls the
					// active cell or row into view instead.
					int scrollpos = -1;

					// Each tick stops the timer, and it is not restarted in this method.
					timerRefresh.Stop();

					// change the cursor to indicate a lengthy operation
					System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

					// While search result tabs are visible, only the search is refreshed, and only
					// when a search string exists. The full grid rebuild is skipped.
					if (ultraTabStripControlSearchResultsTasks.Tabs.VisibleTabsCount > 0)
					{
						// if there are search results
						if (m_searchStringTasks.Length > 0)
						{
							RefreshTaskSearchResults(m_searchStringTasks, m_searchFieldTasks);
						}
					}
					else
					{
						// update the current datetime range
						UpdateDateRange();

						// Both caches are emptied because the grid rows are about to be recreated.
						// RefreshTaskRowCache refills them after the rebuild.
						m_taskDataRowCache.Clear();
						m_taskGridRowCache.Clear();

						// store the active item
						Appointment activeTaskTemp = null;
						// The active appointment is captured before ActiveRow is nulled below, so
						// it can be re-activated after the rebuild.
						if (ultraGridTasks.ActiveRow != null && ultraGridTasks.ActiveRow.Cells != null && ultraGridTasks.ActiveRow.Cells[COL_OBJECT] != null && ultraGridTasks.ActiveRow.Cells[COL_OBJECT].Value != null)
							activeTaskTemp = ultraGridTasks.ActiveRow.Cells[COL_OBJECT].Value as Appointment;

						// store selected rows
						List<Appointment> selectedRows = new List<Appointment>();
						// Selections are stored as Appointment objects, not rows, because the row
						// objects do not survive the rebuild.
						foreach (UltraGridRow row in ultraGridTasks.Selected.Rows)
						{
							if (row.Cells != null && row.Cells.Exists(COL_OBJECT))
								selectedRows.Add(row.GetCellValue(COL_OBJECT) as Appointment);
						}

						// prevent scrolling weirdness
						ultraGridTasks.ActiveRow = null;

						AddCurrentProcessing(MethodInfo.GetCurrentMethod());

						// With m_clearSelections set, the calendar's selected appointments are
						// dropped and no scroll position is saved. Otherwise the current scroll
						// position is kept for restoring later.
						if (m_clearSelections)
						{
							m_calendarInfo.SelectedAppointments.Clear();
						}
						else
						{
							scrollpos = ultraGridTasks.ActiveRowScrollRegion.ScrollPosition;
						}

						// store the expanded nodes
						m_expandedTasks.Clear();
						GetExpandedTasks(ultraGridTasks.Rows);

						List<string> collapsedGroups = new List<string>();
						// Only top-level rows are checked. Collapsed groups are remembered by
						// their Description text and matched by that text after the rebuild.
						foreach (UltraGridRow row in ultraGridTasks.Rows)
						{
							if (row.IsExpandable && !row.Expanded)
								collapsedGroups.Add(row.Description);
						}

						// store the format being used
						m_format = ProgramSettings.ReminderDateTimeFormat;
						string locale = "";
						// The setting may carry a locale after ", ". For example "dd/MM/yyyy
						// HH:mm, en-GB" gives the format "dd/MM/yyyy HH:mm" and the culture en-GB.
						// Without ", " the whole string is the format and m_culture keeps its
						// previous value.
						if (m_format.Contains(", "))
						{
							locale = m_format.Substring(m_format.IndexOf(", ") + 2);
							m_format = m_format.Substring(0, m_format.IndexOf(", "));
							m_culture = System.Globalization.CultureInfo.CreateSpecificCulture(locale);
						}

						// The data source is emptied and then refilled by RefreshNode, starting
						// from a fresh root with no parent row.
						TaskRoot root = new TaskRoot();
						ultraDataSourceTasks.Rows.Clear();
						RefreshNode(root, null);

						// determine which of the rows need to be re-expanded
						List<UltraGridRow> rows = new List<UltraGridRow>();
						GetTaskRows(ultraGridTasks.Rows, ref rows);

						foreach (UltraGridRow row in rows)
						{
							Appointment task = row.GetCellValue(COL_OBJECT) as Appointment;
							if (task != null)
							{
								// Tasks whose start year is above 1 have a start date. With
								// ShowTasksInCalendar on, their visibility follows task.Visible.
								// Otherwise completed tasks are hidden when HideCompletedTasks is
								// set, and in all remaining cases the owner's visibility decides.
								if (m_expandedTasks.Contains(task))
									row.Expanded = true;
								// if show tasks in calendar option is enabled, tasks without start dates
								// should be excluded from the task list
								if (ProgramSettings.ShowTasksInCalendar && task.StartDateTime.Year > 1)
									row.Hidden = !task.Visible;
								else if (ProgramSettings.HideCompletedTasks)
								{
									TaskData data = Utilities.GetTaskData(task);
									row.Hidden = !task.Owner.Visible || data.Completed;
								}
								else
									row.Hidden = !task.Owner.Visible;
							}
						}

						RefreshGrouping();

						RefreshTaskRowCache();

						ultraGridTasks.DisplayLayout.RefreshFilters();
						// When the first sorted column is a group-by column, all sorted columns
						// are captured and re-added so grouping and sorting are applied again to
						// the new rows. The second argument of Add is the descending flag, so
						// !Ascending keeps each direction. Without a group-by column, the Due
						// column is given an ascending indicator.
						if (ultraGridTasks.Rows.Band.SortedColumns.Count > 0 && ultraGridTasks.Rows.Band.SortedColumns[0].IsGroupByColumn)
						{
							List<SortedColumnInfo> sortedColumns = new List<SortedColumnInfo>();
							foreach (UltraGridColumn col in ultraGridTasks.Rows.Band.SortedColumns)
							{
								SortedColumnInfo column = new SortedColumnInfo();
								column.Key = col.Key;
								column.Ascending = (col.SortIndicator == SortIndicator.Ascending);
								column.GroupBy = col.IsGroupByColumn;
								sortedColumns.Add(column);
							}

							// clear and re-add the column in the current row
							ultraGridTasks.Rows.Band.SortedColumns.Clear();
							foreach (SortedColumnInfo column in sortedColumns)
							{
								ultraGridTasks.Rows.Band.SortedColumns.Add(column.Key, !column.Ascending, column.GroupBy);
							}
						}
						else
						{
							ultraGridTasks.DisplayLayout.Bands[0].Columns["Due"].SortIndicator = SortIndicator.Ascending;
						}

						// make all of the selections once more
						if (!m_clearSelections)
						{
							// Selection is restored only for appointments that still have a row in
							// the rebuilt cache. The active row is restored only if it was also
							// selected; otherwise ActiveRow stays null.
							foreach (Appointment appointment in selectedRows)
							{
								if (m_taskGridRowCache.ContainsKey(appointment))
								{
									m_taskGridRowCache[appointment].Selected = true;

									// revert it back to the last active item
									if (appointment == activeTaskTemp)
									{
										m_taskGridRowCache[appointment].Activate();
									}
								}
							}
						}
						// Each remembered description collapses only the first top-level row that
						// carries that text.
						foreach (string description in collapsedGroups)
						{
							foreach (UltraGridRow row in ultraGridTasks.Rows)
							{
								if (row.Description == description)
								{
									row.Expanded = false;
									break;
								}
							}
						}

						RefreshTaskRowAppearances();

						UpdateVisibleTaskRows();

						if (ultraDataSourceTasks.Rows.Count > 0)
						{
							// When the data source has any rows, the type column is widened to its
							// MaxWidth.
							ultraGridTasks.DisplayLayout.Bands[0].Columns[COL_TYPE].Width = ultraGridTasks.DisplayLayout.Bands[0].Columns[COL_TYPE].MaxWidth;
						}
						RemoveCurrentProcessing(MethodInfo.GetCurrentMethod());
					}

					// force the grid to recalculate itself
					ultraGridTasks.DisplayLayout.Scrollbars = Scrollbars.Default;
					// Switching the scrollbar setting away and back forces the grid to recalculate
					// its scroll extents after the rebuild.
					ultraGridTasks.DisplayLayout.Scrollbars = Scrollbars.Both;

					// return the cursor
					System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;

					// restore the original vertical scroll position, or scroll into view;
					if (scrollpos != -1)
					{
						ultraGridTasks.ActiveRowScrollRegion.ScrollPosition = scrollpos;
					}
					else
					{
						RowScrollRegion region = ultraGridTasks.ActiveRowScrollRegion;
						if (ultraGridTasks.ActiveCell != null)
						{
							region.ScrollCellIntoView(ultraGridTasks.ActiveCell, ultraGridTasks.ActiveColScrollRegion);
						}
						else if (ultraGridTasks.ActiveRow != null)
						{
							region.ScrollRowIntoView(ultraGridTasks.ActiveRow);
						}
					}

					// hide groups whose subgroup has had nodes removed
					HideEmptyGroups();

					if (ListRefreshed != null)
						ListRefreshed(this, null);
				}
			}
			catch (Exception ex)
			{
				ErrorHandler.DisplayError(ex);
			}
		}

		/// <summary>
		/// This is a one-shot timer: it stops itself, hit-tests the current mouse position in grid
		/// client coordinates and takes the task from the row under it. When the pointer is not
		/// over a row, ShowTooltip is still called, with a null task.
		/// </summary>
		private void timerTooltip_Tick(object sender, EventArgs e)
		{
			try
			{
				timerTooltip.Stop();
				timerTooltip.Enabled = false;

				Point point = Control.MousePosition;
				Point localPoint = ultraGridTasks.PointToClient(point);

				Appointment task = null;

				UIElement element = ultraGridTasks.DisplayLayout.UIElement.ElementFromPoint(localPoint);
				if (element != null)
				{
					UltraGridRow row = element.GetContext(typeof(UltraGridRow)) as UltraGridRow;
					RowSelectorUIElement rowSelector = element.GetAncestor(typeof(RowSelectorUIElement)) as RowSelectorUIElement;
					HeaderUIElement header = element.GetAncestor(typeof(HeaderUIElement)) as HeaderUIElement;
					if (row != null)
					{
						task = row.GetCellValue(COL_OBJECT) as Appointment;
					}
				}

				m_mainForm.ShowTooltip(task, this);
			}
			catch (Exception ex)
			{
				ErrorHandler.DisplayError(ex);
			}
		}

		private void ultraGridTasks_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
		}

		/// <summary>
		/// A change to the row filter changes the visible row count, so the status bar is
		/// refreshed. Errors are reported, not thrown.
		/// </summary>
		private void ultraGridTasks_AfterRowFilterChanged(object sender, Infragistics.Win.UltraWinGrid.AfterRowFilterChangedEventArgs e)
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

		#endregion

		# endregion

		# region Private Variables

		// private static UltraCalendarInfo m_calendarInfo;  // declared in ControlTaskList.SharedState.cs

		// private static FormMain m_mainForm;  // declared in ControlTaskList.SharedState.cs


		private static string m_searchStringTasks = "";
		/// <summary>
		/// These fields are static, so the search string and field are shared by every instance of
		/// the control. An empty search string stops the refresh tick from rerunning the search.
		/// </summary>
		private static string m_searchFieldTasks = "";
		# endregion
	}
}
