/*
 * Localizes the control's captions and tooltips, creates and deletes calendar groups, categories,
 * priorities and locations, and sets which calendars are checked in the calendar tree. Create
 * methods open modal dialogs on the shared m_categories, m_priorities and m_locations collections.
 * Delete methods ask for confirmation, record what they remove in one undo action, remove it from
 * the list view and its collection, then select a neighbouring item. Visibility methods change the
 * CheckedState of calendar nodes and then refresh visibility, raise CalendarVisibilityChanged and
 * update the filter label. Each public method passes any exception to ErrorHandler.StackError and
 * rethrows it.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Infragistics.Win;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinTree;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinSchedule;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win.Layout;
using Infragistics.Win.UltraWinToolTip;
using Infragistics.Win.Misc;
using Infragistics.Win.SupportDialogs;
using Infragistics.Win.UltraWinEditors;

// using Pribedex.Applications.Selmezo.Plugin;

#endregion // Using Directives

namespace Pribedex.Applications.Selmezo
{
	/// <summary>
	/// Summary description for ControlCalendarItems.
	/// </summary>
	public partial class ControlCalendarItems : LocalizableControl
	{
		#region Protected Members
		#region Methods
		#region InitializeStrings

		/// <summary>
		/// Initializes any localizeable strings in the control.
		/// </summary>
		/// <remarks>
		/// <p class="body">Note that this may be called before the current culture has been set.  Therefore, 
		/// controls that derive from this control must resolve their strings to the culture associated with 
		/// the static property StringTable.CurrentUICulture.  This will typically be the same as the culture associated 
		/// with the current thread, but does the detail of having to explicitly set the culture on the
		/// resource manager, rather than assuming it's associated with the thread.</p>
		/// </remarks>
		protected override void InitializeStrings()
		{
			// Everything below reads from SR, so nothing is changed until the string table reports
			// it is ready; until then the designer texts stay as they are.
			if (SR.IsInitialized)
			{
				this.ultraToolTipManager.GetUltraToolTip(this.ultraTabControl).ToolTipText = SR.GetString("CALENDAR_LIST_TAB_TOOLTIP");

				// The indexer strings are the tools' fixed keys, not display text; only the
				// Caption the user sees is replaced, so each key here must match the toolbar
				// definition exactly.
				this.ultraToolbarsManager.Tools["New Category"].SharedProps.Caption = SR.GetString("NEW_CATEGORY");
				this.ultraToolbarsManager.Tools["Delete Category"].SharedProps.Caption = SR.GetString("DELETE_CATEGORY");
				this.ultraToolbarsManager.Tools["Show Selected Categories"].SharedProps.Caption = SR.GetString("SHOW_SELECTED_CATEGORIES");
				this.ultraToolbarsManager.Tools["Show Only the Selected Category"].SharedProps.Caption = SR.GetString("SHOW_ONLY_THE_SELECTED_CATEGORY");
				this.ultraToolbarsManager.Tools["Hide Selected Categories"].SharedProps.Caption = SR.GetString("HIDE_SELECTED_CATEGORIES");
				this.ultraToolbarsManager.Tools["Show All Categories"].SharedProps.Caption = SR.GetString("SHOW_ALL_CATEGORIES");
				this.ultraToolbarsManager.Tools["Hide All Categories"].SharedProps.Caption = SR.GetString("HIDE_ALL_CATEGORIES");
				this.ultraToolbarsManager.Tools["Category Properties"].SharedProps.Caption = SR.GetString("CATEGORY_PROPERTIES");

				this.ultraToolbarsManager.Tools["New Priority Type"].SharedProps.Caption = SR.GetString("NEW_PRIORITY_TYPE");
				this.ultraToolbarsManager.Tools["Delete Priority Type"].SharedProps.Caption = SR.GetString("DELETE_PRIORITY_TYPE");
				this.ultraToolbarsManager.Tools["Show Selected Priority Types"].SharedProps.Caption = SR.GetString("SHOW_SELECTED_PRIORITY_TYPES");
				this.ultraToolbarsManager.Tools["Show Only the Selected Priority"].SharedProps.Caption = SR.GetString("SHOW_ONLY_THE_SELECTED_PRIORITY");
				this.ultraToolbarsManager.Tools["Hide Selected Priority Types"].SharedProps.Caption = SR.GetString("HIDE_SELECTED_PRIORITY_TYPES");
				this.ultraToolbarsManager.Tools["Show All Priority Types"].SharedProps.Caption = SR.GetString("SHOW_ALL_PRIORITY_TYPES");
				this.ultraToolbarsManager.Tools["Hide All Priority Types"].SharedProps.Caption = SR.GetString("HIDE_ALL_PRIORITY_TYPES");
				this.ultraToolbarsManager.Tools["Priority Type Properties"].SharedProps.Caption = SR.GetString("PRIORITY_TYPE_PROPERTIES");

				this.ultraToolbarsManager.Tools["New Location"].SharedProps.Caption = SR.GetString("NEW_LOCATION");
				this.ultraToolbarsManager.Tools["Delete Location"].SharedProps.Caption = SR.GetString("DELETE_LOCATION");
				this.ultraToolbarsManager.Tools["Show Selected Locations"].SharedProps.Caption = SR.GetString("SHOW_SELECTED_LOCATIONS");
				this.ultraToolbarsManager.Tools["Show Only the Selected Location"].SharedProps.Caption = SR.GetString("SHOW_ONLY_THE_SELECTED_LOCATION");
				this.ultraToolbarsManager.Tools["Hide Selected Locations"].SharedProps.Caption = SR.GetString("HIDE_SELECTED_LOCATIONS");
				this.ultraToolbarsManager.Tools["Show All Locations"].SharedProps.Caption = SR.GetString("SHOW_ALL_LOCATIONS");
				this.ultraToolbarsManager.Tools["Hide All Locations"].SharedProps.Caption = SR.GetString("HIDE_ALL_LOCATIONS");
				this.ultraToolbarsManager.Tools["Location Properties"].SharedProps.Caption = SR.GetString("LOCATION_PROPERTIES");

				this.ultraListViewCategories.MainColumn.Text = SR.GetString("CATEGORY_LIST");
				this.ultraListViewPriorities.MainColumn.Text = SR.GetString("PRIORITY_TYPES");
				this.ultraListViewLocations.MainColumn.Text = SR.GetString("LOCATIONS");

                // Tabs are also looked up by key; the same "Calendars" key is used by the
                // visibility methods below to toggle the tab's bold font.
                this.ultraTabControl.Tabs["Calendars"].Text = SR.GetString("CALENDARS");
				this.ultraTabControl.Tabs["Categories"].Text = SR.GetString("CATEGORIES");
                this.ultraTabControl.Tabs["Priorities"].Text = SR.GetString("PRIORITIES");
                this.ultraTabControl.Tabs["Locations"].Text = SR.GetString("LOCATIONS");

				this.ultraLabelCalendar.Text = SR.GetString("DEFAULT_CALENDAR_LABEL");
				this.ultraToolTipManager.GetUltraToolTip(this.ultraComboEditorActiveCalendar).ToolTipText = SR.GetString("THIS_IS_THE_DEFAULT_CALENDAR");

				this.ultraToolTipManager.GetUltraToolTip(this.ultraButtonClearFilter).ToolTipText = SR.GetString("CLEAR_THE_FILTER_ALL_ITEMS_WILL_BECOME_VISIBLE");

				// Runs only on the initialized path, after all captions above have been assigned.
				UpdateSelectedCalendarLocation();
			}
		}

		#endregion // InitializeStrings

		#endregion // Methods
		#endregion // Protected Members

		#region Public Members

		/// <summary>
		/// Adds a top-level node with a default name not already in the tree and opens it for
		/// renaming straight away.
		/// </summary>
		public void CreateNewGroup() 
		{
			try
			{
				string groupName = SR.GetString("NEW_GROUP");

				// Numbering starts at 2 because the unnumbered name counts as the first one.
				int groupIndex = 2;

				Utilities.GetCalendarGroupNames(m_calendarInfo);

				// Worked example: if the base name and "(2)" both exist, the base name fails,
				// "(2)" is tried and fails, then "(3)" is tried and, if free, is added; groupIndex
				// is then 4.
				while (this.ultraTreeCalendars.Nodes.Exists(groupName))
				{
					groupName = string.Format("{0} ({1})", SR.GetString("NEW_GROUP"), groupIndex);
					groupIndex++;
				}

				UltraTreeNode node = this.ultraTreeCalendars.Nodes.Add(groupName);

				// Puts the new node into label edit so the user can type a real name at once.
				node.BeginEdit();
			}
			catch (Exception exception)
			{
				ErrorHandler.StackError(exception);
				// A bare throw rethrows the same exception with its stack trace after it has been
				// recorded.
				throw;
			}
		}

		public void CreateNewCategory()
		{
			try
			{
				// A form shown with ShowDialog is not disposed when it closes, so it is disposed
				// here explicitly.
				FormCategories formCategories = new FormCategories(m_categories, "", false, true);
				formCategories.ShowDialog(this);
				formCategories.Dispose();
			}
			catch (Exception exception)
			{
				ErrorHandler.StackError(exception);
				throw;
			}
		}

		public void CreateNewPriority()
		{
			try
			{
				// Same pattern for priorities; unlike the category dialog, no owner window is
				// passed to ShowDialog.
				FormPriorities formPriorities = new FormPriorities(m_priorities, null, true, false);
				formPriorities.ShowDialog();
				formPriorities.Dispose();
			}
			catch (Exception exception)
			{
				ErrorHandler.StackError(exception);
				throw;
			}
		}

		public void CreateNewLocation()
		{
			try
			{
				FormLocations formLocations = new FormLocations(m_locations, "", true, false);
				formLocations.ShowDialog();
				formLocations.Dispose();
			}
			catch (Exception exception)
			{
				ErrorHandler.StackError(exception);
				throw;
			}
		}

		/// <summary>
		/// Removes the first top-level node whose text equals group exactly, together with its
		/// child calendar nodes; if nothing matches, the tree is left as it is. The break ends the
		/// enumeration right after the removal, so the loop never continues over a collection it
		/// has just changed.
		/// </summary>
		public void DeleteCalendarGroup(string group)
		{
			try
			{
				foreach (UltraTreeNode node in this.ultraTreeCalendars.Nodes)
				{
					if (node.Text == group)
					{
						this.ultraTreeCalendars.Nodes.Remove(node);
						break;
					}
				}
			}
			catch (Exception exception)
			{
				ErrorHandler.StackError(exception);
				throw;
			}
		}

		public void DeleteSelectedCategory()
		{
			try
			{
				if (this.ultraListViewCategories.SelectedItems.Count > 0)
				{
					// Starting from No means any path that shows no dialog also deletes nothing.
					DialogResult result = DialogResult.No;

					// One selected item gets a message naming it; several get a generic message.
					if (this.ultraListViewCategories.SelectedItems.Count == 1)
					{
						result = FormMessageBox.Show(this, string.Format(SR.GetString("DELETE_CATEGORY_MESSAGE"), this.ultraListViewCategories.SelectedItems[0].Text), SR.GetString("DELETE_CATEGORY_TITLE"), MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
					}
					else
					{
						result = FormMessageBox.Show(this, SR.GetString("DELETE_CATEGORIES_MESSAGE"), SR.GetString("DELETE_CATEGORIES_TITLE"), MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
					}

					if (result == DialogResult.OK)
					{
						UndoDeleteCategory undoAction = new UndoDeleteCategory();

						// Every removal up to EndEdit is recorded in this single undo action, so
						// one undo restores the whole batch.
						Utilities.UndoStack.BeginEdit(undoAction);

						AddCurrentProcessing(System.Reflection.MethodBase.GetCurrentMethod());

						UltraListViewItem nextItem = null;

						// Counting down means that if removing an item also drops it from
						// SelectedItems, the entries still to be visited keep their positions.
						for (int i = this.ultraListViewCategories.SelectedItems.Count -1; i >= 0; i--)
						{
							UltraListViewItem item = this.ultraListViewCategories.SelectedItems[i];
							int index = item.Index;

							this.ultraListViewCategories.Items.Remove(item);

							// The category for undo is looked up in m_mainForm.Categories by the
							// item's text and is recorded only when found, while the removal from
							// m_categories by name happens either way.
							Category category = m_mainForm.Categories.GetCategory(item.Text);

							if (category != null)
							{
								undoAction.DeleteCategory(category);
							}

							m_categories.RemoveCategory(item.Text);

							// Worked example: with five items, removing the one at index 4 leaves
							// a count of 4, so index becomes 3 and the new last item is chosen;
							// removing index 2 instead leaves index 2, now the item that followed.
							if (index == this.ultraListViewCategories.Items.Count)
							{
								index --;
							}

							// Also covers an emptied list: count 0 turns index 0 into -1, so
							// nextItem keeps its earlier value.
							if (index < this.ultraListViewCategories.Items.Count && index >= 0)
							{
								nextItem = this.ultraListViewCategories.Items[index];
							}
						}

						Utilities.UndoStack.EndEdit();

						RemoveCurrentProcessing(System.Reflection.MethodBase.GetCurrentMethod());

						// nextItem comes from the last pass of the loop, which removed the first
						// selected entry.
						if (nextItem != null)
						{
							nextItem.Activate();
							this.ultraListViewCategories.SelectedItems.Clear();
							this.ultraListViewCategories.SelectedItems.Add(nextItem);
						}
					}
				}
			}
			catch (Exception exception)
			{
				// Mirrors AddCurrentProcessing so the marker is also removed on the failure path.
				RemoveCurrentProcessing(System.Reflection.MethodBase.GetCurrentMethod());
				ErrorHandler.StackError(exception);
				throw;
			}
		}

		/// <summary>
		/// Follows the category pattern, but a priority whose ID is 10 is never deleted.
		/// </summary>
		public void DeleteSelectedPriority()
		{
			try
			{
				if (this.ultraListViewPriorities.SelectedItems.Count > 0)
				{
					DialogResult result = DialogResult.No;

					if (this.ultraListViewPriorities.SelectedItems.Count == 1)
					{
						UltraListViewItem item = this.ultraListViewPriorities.SelectedItems[0];

						// If the only selected priority has ID 10, no dialog appears, result stays
						// No and nothing is removed.
						if (((Priority)item.Value).ID != 10)
						{
							result = FormMessageBox.Show(this, string.Format(SR.GetString("DELETE_PRIORITY_MESSAGE"), item.Text), SR.GetString("DELETE_PRIORITY_TITLE"), MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
						}
					}
					else
					{
						// With several items selected the confirmation is shown even if some of
						// them have ID 10; those are skipped inside the loop.
						result = FormMessageBox.Show(this, SR.GetString("DELETE_PRIORITIES_MESSAGE"), SR.GetString("DELETE_PRIORITIES_TITLE"), MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
					}

					if (result == DialogResult.OK)
					{
						AddCurrentProcessing(System.Reflection.MethodBase.GetCurrentMethod());

						UltraListViewItem nextItem = null;
						UndoDeletePriority undoAction = new UndoDeletePriority();

						Utilities.UndoStack.BeginEdit(undoAction);

						for (int i = this.ultraListViewPriorities.SelectedItems.Count - 1; i >= 0; i--)
						{
							UltraListViewItem item = this.ultraListViewPriorities.SelectedItems[i];

							Priority priority = (Priority)item.Value;

							if (priority.ID != 10)
							{
								// Recorded for undo before the item leaves the list, then removed
								// from m_priorities by object, not by name.
								undoAction.DeletePriority(priority);
		
                                int index = item.Index;

								this.ultraListViewPriorities.Items.Remove(item);

								m_priorities.RemovePriority(priority);

								if (index == this.ultraListViewPriorities.Items.Count)
								{
									index --;
								}

								if (index < this.ultraListViewPriorities.Items.Count && index >= 0)
								{
									nextItem = this.ultraListViewPriorities.Items[index];
								}
							}
						}

						Utilities.UndoStack.EndEdit();

						RemoveCurrentProcessing(System.Reflection.MethodBase.GetCurrentMethod());

						if (nextItem != null)
						{
							nextItem.Activate();
							this.ultraListViewPriorities.SelectedItems.Clear();
							this.ultraListViewPriorities.SelectedItems.Add(nextItem);
						}
					}
				}
			}
			catch (Exception exception)
			{
				RemoveCurrentProcessing(System.Reflection.MethodBase.GetCurrentMethod());
				ErrorHandler.StackError(exception);
				throw;
			}
		}

		/// <summary>
		/// Follows the same pattern; a location with an empty name is never deleted.
		/// </summary>
		public void DeleteSelectedLocation()
		{
			try
			{
				if (this.ultraListViewLocations.SelectedItems.Count > 0)
				{
					DialogResult result = DialogResult.No;
					
					if (this.ultraListViewLocations.SelectedItems.Count == 1)
					{
						// A single selected item with empty text shows no dialog, so result stays
						// No and nothing happens.
						if (this.ultraListViewLocations.SelectedItems[0].Text.Length > 0)
						{
							result = FormMessageBox.Show(this, string.Format(SR.GetString("DELETE_LOCATION_MESSAGE"), this.ultraListViewLocations.SelectedItems[0].Text), SR.GetString("DELETE_LOCATION_TITLE"), MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
						}
					}
					else
					{
						result = FormMessageBox.Show(this, SR.GetString("DELETE_LOCATIONS_MESSAGE"), SR.GetString("DELETE_LOCATIONS_TITLE"), MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
					}

					if (result == DialogResult.OK)
					{
						UndoDeleteLocation undoAction = new UndoDeleteLocation();

						Utilities.UndoStack.BeginEdit(undoAction);

						AddCurrentProcessing(System.Reflection.MethodBase.GetCurrentMethod());

						UltraListViewItem nextItem = null;

						for (int i = this.ultraListViewLocations.SelectedItems.Count - 1; i >= 0; i--)
						{
                            UltraListViewItem item = this.ultraListViewLocations.SelectedItems[i];

							EventLocation eventLocation = (EventLocation)item.Value;

							// The check and the removal use EventLocation.Name, not the list
							// item's text.
							if (eventLocation.Name.Length > 0)
							{
								undoAction.DeleteLocation(eventLocation);

                                int index = item.Index;

								this.ultraListViewLocations.Items.Remove(item);

								m_locations.RemoveLocation(eventLocation.Name);

								if (index == this.ultraListViewLocations.Items.Count)
								{
									index --;
								}

								if (index < this.ultraListViewLocations.Items.Count && index >= 0)
								{
									nextItem = this.ultraListViewLocations.Items[index];
								}
							}
						}

						Utilities.UndoStack.EndEdit();

						RemoveCurrentProcessing(System.Reflection.MethodBase.GetCurrentMethod());

						if (nextItem != null)
						{
							nextItem.Activate();
							this.ultraListViewLocations.SelectedItems.Clear();
							this.ultraListViewLocations.SelectedItems.Add(nextItem);
						}
					}
				}
			}
			catch (Exception exception)
			{
				RemoveCurrentProcessing(System.Reflection.MethodBase.GetCurrentMethod());
				ErrorHandler.StackError(exception);
				throw;
			}
		}

		/// <summary>
		/// Searches only the calendar nodes directly under each top-level group, comparing each
		/// Tag's string with the calendar's id. Returns null if none matches; because the loop
		/// never breaks, the last match found wins when the calendar appears under several groups.
		/// </summary>
		public UltraTreeNode GetCalendarNode(Owner calendar)
		{
			UltraTreeNode node = null;

			try
			{
				string calendarId = Utilities.GetCalendarId(calendar);

				foreach (UltraTreeNode group in this.ultraTreeCalendars.Nodes)
				{
					foreach (UltraTreeNode childNode in group.Nodes)
					{
						if (childNode.Tag != null && childNode.Tag.ToString() == calendarId)
						{
							node = childNode;
						}
					}
				}
			}
			catch  (Exception exception)
			{
				ErrorHandler.StackError(exception);
				throw;
			}

			return node;
		}

		/// <summary>
		/// Checks every group and calendar node, but only calendar nodes that were not yet checked
		/// count as a change.
		/// </summary>
		public void ShowAllCalendars()
		{
			try
			{
				AddCurrentProcessing(System.Reflection.MethodBase.GetCurrentMethod());

				bool changed = false;

				foreach (UltraTreeNode group in this.ultraTreeCalendars.Nodes)
				{
					// Set unconditionally and not counted, so a tree whose calendars were all
					// already checked triggers no refresh or event.
					group.CheckedState = CheckState.Checked;

					foreach (UltraTreeNode childNode in group.Nodes)
					{
						if (childNode.CheckedState != CheckState.Checked)
						{
							childNode.CheckedState = CheckState.Checked;
							changed = true;
						}
					}
				}

				RemoveCurrentProcessing(System.Reflection.MethodBase.GetCurrentMethod());

				// The refresh, the event, the tab font reset and the label update happen only when
				// at least one calendar node changed.
				if (changed == true)
				{
					UpdateCalendarVisibility();

					if (this.CalendarVisibilityChanged != null)
					{
						// The event is raised with null event arguments.
						this.CalendarVisibilityChanged(this, null);
					}

					this.ultraTabControl.Tabs["Calendars"].Appearance.FontData.Bold = Infragistics.Win.DefaultableBoolean.False;

					UpdateFilterLabel();
				}
			}
			catch (Exception exception)
			{
				RemoveCurrentProcessing(System.Reflection.MethodBase.GetCurrentMethod());
				ErrorHandler.StackError(exception);
				throw;
			}
		}

		/// <summary>
		/// Checks the node or nodes whose Tag matches the calendar's id; refreshes and notifies
		/// only if one of them was unchecked.
		/// </summary>
		public void ShowCalendar(Owner calendar)
		{
			try
			{
				AddCurrentProcessing(System.Reflection.MethodBase.GetCurrentMethod());

				string calendarId = Utilities.GetCalendarId(calendar);

				bool changed = false;

				foreach (UltraTreeNode group in this.ultraTreeCalendars.Nodes)
				{
					foreach (UltraTreeNode childNode in group.Nodes)
					{
						if (childNode.Tag != null && childNode.Tag.ToString() == calendarId)
						{
							if (childNode.CheckedState == CheckState.Checked)
							{
								// Both breaks leave only the inner loop, so the same calendar
								// under another group is still examined and checked.
								break;
							}

							childNode.CheckedState = CheckState.Checked;
							changed = true;
							break;
						}
                    }
				}

				RemoveCurrentProcessing(System.Reflection.MethodBase.GetCurrentMethod());

				if (changed == true)
				{
					UpdateCalendarVisibility();

					if (this.CalendarVisibilityChanged != null)
					{
						this.CalendarVisibilityChanged(this, null);
					}

                    this.ultraTabControl.Tabs["Calendars"].Appearance.FontData.Bold = Infragistics.Win.DefaultableBoolean.False;

					UpdateFilterLabel();
				}

			}
			catch (Exception exception)
			{
				RemoveCurrentProcessing(System.Reflection.MethodBase.GetCurrentMethod());
				ErrorHandler.StackError(exception);
				throw;
			}
		}

		/// <summary>
		/// Checks the node matching SelectedCalendar and unchecks every other checked calendar
		/// node; nodes in any other state are left alone, and group nodes are not touched.
		/// </summary>
		public void ShowOnlySelectedCalendar()
		{
			try
			{
				AddCurrentProcessing(System.Reflection.MethodBase.GetCurrentMethod());

				string calendarId = Utilities.GetCalendarId(this.SelectedCalendar);

				bool changed = false;

				foreach (UltraTreeNode group in this.ultraTreeCalendars.Nodes)
				{
					foreach (UltraTreeNode childNode in group.Nodes)
					{
						if (childNode.Tag != null && childNode.Tag.ToString() == calendarId)
						{
							if (childNode.CheckedState != CheckState.Checked)
							{
								childNode.CheckedState = CheckState.Checked;
								changed = true;
							}
						}
                        else if (childNode.CheckedState == CheckState.Checked)
						{
							childNode.CheckedState = CheckState.Unchecked;
							changed = true;
						}
					}
				}

				RemoveCurrentProcessing(System.Reflection.MethodBase.GetCurrentMethod());

				if (changed == true)
				{
					UpdateCalendarVisibility();

					if (this.CalendarVisibilityChanged != null)
					{
						this.CalendarVisibilityChanged(this, null);
					}

					this.ultraTabControl.Tabs["Calendars"].Appearance.FontData.Bold = Infragistics.Win.DefaultableBoolean.False;

					UpdateFilterLabel();
				}
			}
			catch (Exception exception)
			{
				RemoveCurrentProcessing(System.Reflection.MethodBase.GetCurrentMethod());
				ErrorHandler.StackError(exception);
				throw;
			}
		}

		/// <summary>
		/// Unchecks all group and calendar nodes without tracking changes, so it always refreshes
		/// visibility, updates the filter label and raises the event, in that order.
		/// </summary>
		public void HideAllCalendars()
		{
			try
			{
				AddCurrentProcessing(System.Reflection.MethodBase.GetCurrentMethod());

				foreach (UltraTreeNode group in this.ultraTreeCalendars.Nodes)
				{
					group.CheckedState = CheckState.Unchecked;

					foreach (UltraTreeNode childNode in group.Nodes)
					{
						childNode.CheckedState = CheckState.Unchecked;
					}
				}

				RemoveCurrentProcessing(System.Reflection.MethodBase.GetCurrentMethod());

				UpdateCalendarVisibility();

				UpdateFilterLabel();

				if (this.CalendarVisibilityChanged != null)
				{
					this.CalendarVisibilityChanged(this, null);
				}

				// Hiding everything sets the Calendars tab bold, while the show methods set it
				// back to not bold when they change something.
				this.ultraTabControl.Tabs["Calendars"].Appearance.FontData.Bold = Infragistics.Win.DefaultableBoolean.True;
			}
			catch (Exception exception)
			{
				RemoveCurrentProcessing(System.Reflection.MethodBase.GetCurrentMethod());
				ErrorHandler.StackError(exception);
				throw;
			}
		}

		#endregion // Public Members
	}
}
