/*
 * Keeps a calendar sidebar of four tabs in step with the user and the data: a calendar tree and
 * list views of categories, priorities and locations. User actions become this control's own
 * events, with null event args, so the host can react: Delete, a selection change, a tab switch or
 * a visibility checkbox. Checkbox changes also write the item's Visible flag and save its
 * collection. Tooltips are built on hover from appointment counts and sync times. Rename, remove
 * and add notices are sent to the UI thread and then patch the matching list item, when
 * FormMain.AllowLocalProcessing allows it.
 */
using System;
using System.Windows.Forms;
using Infragistics.Win.UltraWinToolTip;
using Infragistics.Win.UltraWinTree;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win.UltraWinSchedule;
using Infragistics.Win.UltraWinTabControl;
using Pribedex.Applications.Selmezo.Data;
using System.Collections.Generic;

namespace Pribedex.Applications.Selmezo
{
    public partial class ControlCalendarItems : LocalizableControl
    {
        #region Event Handlers

        /// <summary>
        /// Turns the Delete key on the calendar tree into a DeleteCommanded event for the host to
        /// act on.
        /// </summary>
        private void ultraTreeCalendars_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Delete)
                {
                    // Delete is passed on only when no node is being edited in place. During a
                    // label edit the key stays with the editor, so deleting text in a name does
                    // not delete the calendar.
                    if (ultraTreeCalendars.ActiveNode == null || !ultraTreeCalendars.ActiveNode.IsEditing)
                    {
                        if (DeleteCommanded != null)
                        {
                            // Event args are always null here, so handlers must not read them.
                            DeleteCommanded(this, null);
                        }
                    }
                }
            }
            catch (Exception err)
            {
                ErrorHandler.DisplayError(err);
            }
        }
        /// <summary>
        /// Reacts to a new selection in the categories list. It passes on only those selections
        /// whose text still names a category in m_categories, and drops items whose category has
        /// gone.
        /// </summary>
        private void ultraListViewCategories_ItemSelectionChanged(object sender, Infragistics.Win.UltraWinListView.ItemSelectionChangedEventArgs e)
        {
            try
            {
                // An empty SelectedItems, such as after a clear, ends the handler with no event
                // raised.
                if (e.SelectedItems.Count > 0)
                {
                    // The lookup is by the item's display text, so an item whose category was
                    // renamed or deleted elsewhere finds nothing here.
                    if (m_categories.GetCategory(e.SelectedItems[0].Text) != null)
                    {
                        // This sets the image for the selected appearance of the whole list, not
                        // for this one item. Setting it again on each selection has no further
                        // effect.
                        ultraListViewCategories.ItemSettings.SelectedAppearance.Image = Properties.Resources.arrow_selected;

                        if (SelectedCategoryChanged != null)
                        {
                            SelectedCategoryChanged(this, null);
                        }
                    }
                    else
                    {
                        // The stale item is removed at once and no SelectedCategoryChanged is
                        // raised, so listeners never see a selection that has no category behind
                        // it.
                        ultraListViewCategories.Items.Remove(e.SelectedItems[0]);
                    }
                }
            }
            catch (Exception err)
            {
                ErrorHandler.DisplayError(err);
            }
        }
        /// <summary>
        /// Works the same as the categories handler. The difference is that an item counts as valid
        /// when its Value holds a Priority, not by a name lookup.
        /// </summary>
        private void ultraListViewPriorities_ItemSelectionChanged(object sender, Infragistics.Win.UltraWinListView.ItemSelectionChangedEventArgs e)
        {
            try
            {
                if (e.SelectedItems.Count > 0)
                {
                    // The cast throws InvalidCastException if Value holds some other type. The
                    // catch below then shows that error, and the item is neither removed nor
                    // reported.
                    if ((Priority)e.SelectedItems[0].Value != null)
                    {
                        ultraListViewPriorities.ItemSettings.SelectedAppearance.Image = Properties.Resources.arrow_selected;

                        if (SelectedPriorityChanged != null)
                        {
                            SelectedPriorityChanged(this, null);
                        }
                    }
                    else
                    {
                        // An item whose Value is null is removed, not reported as selected.
                        ultraListViewPriorities.Items.Remove(e.SelectedItems[0]);
                    }
                }
            }
            catch (Exception err)
            {
                ErrorHandler.DisplayError(err);
            }
        }
        /// <summary>
        /// Works the same as the priorities handler, but for EventLocation values in the locations
        /// list.
        /// </summary>
        private void ultraListViewLocations_ItemSelectionChanged(object sender, Infragistics.Win.UltraWinListView.ItemSelectionChangedEventArgs e)
        {
            try
            {
                if (e.SelectedItems.Count > 0)
                {
                    // The check is on Value being null only. It does not look the location up in
                    // m_locations.
                    if ((EventLocation)e.SelectedItems[0].Value != null)
                    {
                        ultraListViewLocations.ItemSettings.SelectedAppearance.Image = Properties.Resources.arrow_selected;

                        if (SelectedLocationChanged != null)
                        {
                            SelectedLocationChanged(this, null);
                        }
                    }
                    else
                    {
                        // A location item with no value is removed, and SelectedLocationChanged is
                        // not raised.
                        ultraListViewLocations.Items.Remove(e.SelectedItems[0]);
                    }
                }
            }
            catch (Exception err)
            {
                ErrorHandler.DisplayError(err);
            }
        }

        /// <summary>
        /// Tells the host that the visible tab, and so the kind of item shown, has changed, and
        /// remembers that tab in the settings.
        /// </summary>
        private void ultraTabControl_ActiveTabChanged(object sender, ActiveTabChangedEventArgs e)
        {
            try
            {
                // While the main form is still being set up, tab changes are ignored. Loading the
                // saved tab index then neither raises events nor writes the setting back.
                if (m_mainForm.IsInitialized)
                {
                    if (ViewTypeChanged != null)
                    {
                        ViewTypeChanged(this, null);
                    }

                    // Delete is enabled or disabled based on the active tab. So this call runs
                    // after ViewTypeChanged listeners have updated for the new view.
                    m_mainForm.UpdateDeleteEnabled();
                    // The tab's Index is stored, not its Key. Changing the order of the tabs
                    // changes which tab a saved value brings back.
                    ProgramSettings.CalendarItemsTab = ultraTabControl.ActiveTab.Index;
                }
            }
            catch (Exception err)
            {
                ErrorHandler.DisplayError(err);
            }
        }

        /// <summary>
        /// Turns a category checkbox into that category's Visible flag, saves it, and tells the
        /// host so the calendar view can be filtered again.
        /// </summary>
        private void ultraListViewCategories_ItemCheckStateChanged(object sender, ItemCheckStateChangedEventArgs e)
        {
            try
            {
                // ProcessEvents is the guard that lets code fill the list and set check states
                // without each change being saved and raised.
                if (this.ProcessEvents == true)
                {
                    // AddCurrentProcessing and RemoveCurrentProcessing are called in pairs with
                    // this method's MethodBase. The catch calls RemoveCurrentProcessing too, so a
                    // throw does not leave the entry open.
                    AddCurrentProcessing(System.Reflection.MethodBase.GetCurrentMethod());

                    //toggle visibility of category items
                    Category category = (Category)e.Item.Value;

                    if (category != null)
                    {
                        // Only CheckState.Checked makes the category visible. Unchecked, and
                        // Indeterminate if it ever occurs, both hide it.
                        category.Visible = (e.Item.CheckState == CheckState.Checked);
                    }

                    // Save runs even when the item carries no Category, so the whole collection is
                    // written on every check change.
                    m_categories.Save();

                    if (CategoryVisibilityChanged != null)
                    {
                        CategoryVisibilityChanged(this, null);
                    }

                    // The filter label is refreshed after listeners run, so it reflects any
                    // changes they made.
                    UpdateFilterLabel();

                    RemoveCurrentProcessing(System.Reflection.MethodBase.GetCurrentMethod());
                }
            }
            catch (Exception err)
            {
                RemoveCurrentProcessing(System.Reflection.MethodBase.GetCurrentMethod());
                ErrorHandler.DisplayError(err);
            }
        }
        /// <summary>
        /// Works the same as the category checkbox handler, for priorities: set Visible, save
        /// m_priorities, raise PriorityVisibilityChanged, refresh the filter label.
        /// </summary>
        private void ultraListViewPriorities_ItemCheckStateChanged(object sender, ItemCheckStateChangedEventArgs e)
        {
            try
            {
                if (this.ProcessEvents == true)
                {
                    AddCurrentProcessing(System.Reflection.MethodBase.GetCurrentMethod());

                    //toggle visibility of priority items
                    Priority priority = (Priority)e.Item.Value;

                    if (priority != null)
                    {
                        // A checked box means visible. Any other state hides the priority.
                        priority.Visible = (e.Item.CheckState == CheckState.Checked);
                    }

                    m_priorities.Save();

                    if (PriorityVisibilityChanged != null)
                    {
                        PriorityVisibilityChanged(this, null);
                    }

                    UpdateFilterLabel();

                    RemoveCurrentProcessing(System.Reflection.MethodBase.GetCurrentMethod());
                }
            }
            catch (Exception err)
            {
                // The processing entry is cleared before the error is shown, so the dialog does
                // not leave the method marked as still running.
                RemoveCurrentProcessing(System.Reflection.MethodBase.GetCurrentMethod());
                ErrorHandler.DisplayError(err);
            }
        }
        /// <summary>
        /// Works the same as the category checkbox handler, for locations, saving m_locations and
        /// raising LocationVisibilityChanged.
        /// </summary>
        private void ultraListViewLocations_ItemCheckStateChanged(object sender, ItemCheckStateChangedEventArgs e)
        {
            try
            {
                if (this.ProcessEvents == true)
                {
                    AddCurrentProcessing(System.Reflection.MethodBase.GetCurrentMethod());

                    //toggle visibility of location items
                    EventLocation location = (EventLocation)e.Item.Value;

                    if (location != null)
                    {
                        // As with categories, only a checked box makes the location visible.
                        location.Visible = (e.Item.CheckState == CheckState.Checked);
                    }

                    m_locations.Save();

                    if (LocationVisibilityChanged != null)
                    {
                        LocationVisibilityChanged(this, null);
                    }

                    UpdateFilterLabel();

                    RemoveCurrentProcessing(System.Reflection.MethodBase.GetCurrentMethod());
                }
            }
            catch (Exception err)
            {
                RemoveCurrentProcessing(System.Reflection.MethodBase.GetCurrentMethod());
                ErrorHandler.DisplayError(err);
            }
        }

        /// <summary>
        /// Builds the tooltip for the calendar tree node under the mouse. A calendar node shows
        /// event counts and sync times. A group node shows how many calendars it holds.
        /// </summary>
        private void ultraTreeCalendars_MouseEnterElement(object sender, Infragistics.Win.UIElementEventArgs e)
        {
            try
            {
                UltraTree tree = (UltraTree)sender;

                // GetContext finds the node that owns the hovered UI element. Space outside any
                // node gives null.
                UltraTreeNode node = e.Element.GetContext(typeof(UltraTreeNode)) as UltraTreeNode;

                // Off a node, the title and text are cleared and the tooltip hidden, so nothing
                // stale shows over empty space.
                if (node == null)
                {
                    //hide tool tip
                    UltraToolTipInfo treeToolTip = ultraToolTipManager.GetUltraToolTip((Control)tree);
                    treeToolTip.ToolTipTitle = string.Empty;
                    treeToolTip.ToolTipText = string.Empty;
                    ultraToolTipManager.HideToolTip();
                }
                else if (node != m_lastToolTipNode)
                {
                    UltraToolTipInfo treeToolTip = ultraToolTipManager.GetUltraToolTip((Control)tree);

                    // The tooltip is hidden before its contents change, so old text does not show
                    // while the new text is built up.
                    ultraToolTipManager.HideToolTip();

                    treeToolTip.ToolTipTitle = node.Text;
                    treeToolTip.ToolTipText = string.Empty;

                    // A string Tag marks a calendar node and holds the key used to find its Owner.
                    // Any other Tag is treated as a group node.
                    if (node.Tag is string)
                    {
                        Owner calendar = Utilities.GetCalendar(m_calendarInfo, (string)node.Tag);

                        // The tag did not match a calendar in m_calendarInfo, so the tree is out
                        // of date. It is rebuilt, and the tooltip keeps just the node's title.
                        if (calendar == null)
                        {
                            this.UpdateCalendars();
                        }
                        else if (!((calendar.Tag is SerializableTaskCalendarData) || (calendar.Tag is SerializableNoteCalendarData)))	// Hide tooltip for Task & Note Calendars
                        {
                            // Task and note calendars keep just the title. For the other
                            // calendars, the counts below are added.
                            CalendarData calendarData = Utilities.GetCalendarData(calendar);

                            treeToolTip.ToolTipText = "";

                            int total = 0;
                            int visible = 0;
                            // syncString collects the sync lines. They are added after the event
                            // counts, so sync details sit at the bottom of the tooltip.
                            String syncString = "";

                            // Count recurring appointments
                            foreach (Appointment app in calendar.GetOwnedRecurringAppointments())
                            {
                                // Removed or disposed appointments are left out of both counts, so
                                // they do not show up as hidden events.
                                if (!app.IsRemoved && !app.Disposed)
                                {
                                    total ++;

                                    if (app.Visible)
                                    {
                                        visible++;
                                    }
                                }
                            }

                            // Count normal appointments
                            foreach (Appointment app in calendar.GetOwnedNonRecurringAppointments())
                            {
                                if (!app.IsRemoved && !app.Disposed)
                                {
                                    total++;

                                    if (app.Visible)
                                    {
                                        visible++;
                                    }
                                }
                            }

                            // Display local calendar publish/subscribe times
                            
                            if (calendarData.Publish != null && calendarData.Subscribe != null)
                            {
                                syncString = SR.GetString("SHARED_CALENDAR_SYNCED") + " " + Utilities.GetLocalTimeFromTimestampString(calendarData.Publish.LastCompleted) + "\n";
                            }
                            else if (calendarData.Subscribe != null)
                            {
                                syncString = SR.GetString("SUBSCRIPTION_UPDATED") + " " + Utilities.GetLocalTimeFromTimestampString(calendarData.Subscribe.LastCompleted) + "\n";
                            }
                            else if (calendarData.Publish != null)
                            {
                                syncString = SR.GetString("PUBLISHED") + " " + Utilities.GetLocalTimeFromTimestampString(calendarData.Publish.LastCompleted) + "\n";
                            }
                            
                            // Display Google Sync times
                            
                            if (GoogleCalendar.IsGoogleCalendar(calendar))
                            {
                                // The DateTime.Now value is only there to start the out variable.
                                // The line is added only when GetLastGoogleSyncLocal returns true,
                                // so a calendar never synced shows no Google line.
                                DateTime lastSync = DateTime.Now;
                                if (Utilities.GetLastGoogleSyncLocal(calendarData.GoogleSync, out lastSync))
                                {
                                    syncString = syncString + SR.GetString("SYNCED_WITH_GOOGLE_CALENDAR") + " " + Utilities.GetFormattedDateTimeString(lastSync, false, false) + "\n";
                                }
                            }

                            // The total count line always appears, even when it is zero.
                            treeToolTip.ToolTipText = treeToolTip.ToolTipText + string.Format(SR.GetString("CONTAINS_N_EVENTS"), total) + "\n";
                            
                            // Hidden is total minus visible, kept from going below zero. For
                            // example, total 5 and visible 3 gives 2, which picks the
                            // N_EVENTS_HIDDEN text with 2 filled in.
                            int hidden = total - visible;
                            if (hidden < 0) hidden = 0;

                            // When nothing is hidden, the "all displayed" line is shown only if
                            // there is at least one event. An empty calendar shows just its zero
                            // count.
                            if (hidden == 0)
                            {
                                if (total > 0)
                                {
                                    treeToolTip.ToolTipText = treeToolTip.ToolTipText + SR.GetString("ALL_EVENTS_DISPLAYED") + "\n";
                                }
                            }
                            else if (hidden == 1)
                            {
                                treeToolTip.ToolTipText = treeToolTip.ToolTipText + SR.GetString("ONE_EVENT_HIDDEN") + "\n";
                            }
                            else
                            {
                                treeToolTip.ToolTipText = treeToolTip.ToolTipText + string.Format(SR.GetString("N_EVENTS_HIDDEN"), hidden) + "\n";
                            }

                            treeToolTip.ToolTipText = treeToolTip.ToolTipText + syncString;
                        }
                    }
                    else
                    {
                        // For a group node, the count is its direct child nodes only.
                        // Grandchildren are not included.
                        treeToolTip.ToolTipText = string.Format(SR.GetString("GROUP_CONTAINS_N_CALENDARS"), node.Nodes.Count);
                    }
                }
            }
            catch (Exception err)
            {
                ErrorHandler.DisplayError(err);
            }
        }
        /// <summary>
        /// Builds the tooltip for the tab under the mouse, summing up how many items that tab lists
        /// and how many are hidden.
        /// </summary>
        private void ultraTabControl_MouseEnterElement(object sender, Infragistics.Win.UIElementEventArgs e)
        {
            try
            {
                UltraTabControl tabControl = (UltraTabControl)sender;

                UltraTab tab = e.Element.GetContext(typeof(UltraTab)) as UltraTab;

                // Off a tab, the tooltip is cleared and hidden, in the same way as for the tree.
                if (tab == null)
                {
                    //hide tool tip
                    UltraToolTipInfo treeToolTip = ultraToolTipManager.GetUltraToolTip((Control)tabControl);
                    treeToolTip.ToolTipTitle = string.Empty;
                    treeToolTip.ToolTipText = string.Empty;
                    ultraToolTipManager.HideToolTip();
                }
                else if (tab != m_lastToolTipTab)
                {
                    UltraToolTipInfo treeToolTip = ultraToolTipManager.GetUltraToolTip((Control)tabControl);

                    ultraToolTipManager.HideToolTip();

                    treeToolTip.ToolTipTitle = tab.Text;
                    treeToolTip.ToolTipText = "";

                    // The tab is chosen by its Key string. Renaming a tab key in the designer
                    // breaks this match.
                    if (tab.Key.Equals("Calendars"))
                    {
                        // The group count is the number of top-level tree nodes. The calendar
                        // total is m_calendarsChecked plus m_calendarsUnchecked, which are kept up
                        // to date elsewhere and are not counted here.
                        treeToolTip.ToolTipText = string.Format(SR.GetString("N_GROUPS_CONTAIN_N_CALENDARS"), ultraTreeCalendars.Nodes.Count, m_calendarsChecked + m_calendarsUnchecked) + "\n";
                        
                        // Hidden calendars are the unchecked ones. Zero, one and many each have
                        // their own text, in the same way as the event lines in the tree tooltip.
                        if (m_calendarsUnchecked == 0)
                        {
                            treeToolTip.ToolTipText += SR.GetString("ALL_CALENDARS_DISPLAYED");
                        }
                        else if (m_calendarsUnchecked == 1)
                        {
                            treeToolTip.ToolTipText += SR.GetString("ONE_CALENDAR_HIDDEN");
                        }
                        else
                        {
                            treeToolTip.ToolTipText += string.Format(SR.GetString("N_CALENDARS_HIDDEN"), m_calendarsUnchecked);
                        }
                    }
                    else if (tab.Key.Equals("Categories"))
                    {
                        treeToolTip.ToolTipText = string.Format(SR.GetString("N_CATEGORIES"), ultraListViewCategories.Items.Count) + "\n";

                        int hidden = 0;

                        // Only items that are plainly Unchecked count as hidden, the same rule the
                        // checkbox handlers use to clear Visible.
                        foreach (UltraListViewItem item in ultraListViewCategories.Items)
                        {
                            if (item.CheckState == CheckState.Unchecked)
                            {
                                hidden ++;
                            }
                        }

                        // For example, 4 categories with 1 unchecked give "4 categories" followed
                        // by the single-hidden line.
                        if (hidden == 0)
                        {
                            treeToolTip.ToolTipText += SR.GetString("ALL_CATEGORIES_DISPLAYED");
                        }
                        else if (hidden == 1)
                        {
                            treeToolTip.ToolTipText += SR.GetString("ONE_CATEGORY_HIDDEN");
                        }
                        else
                        {
                            treeToolTip.ToolTipText += string.Format(SR.GetString("N_CATEGORIES_HIDDEN"), hidden);
                        }
                    }
                    else if (tab.Key.Equals("Priorities"))
                    {
                        // The priorities summary follows the same pattern: the item count, then
                        // the unchecked items counted as hidden.
                        treeToolTip.ToolTipText = string.Format(SR.GetString("N_PRIORITY_TYPES"), ultraListViewPriorities.Items.Count) + "\n";

                        int hidden = 0;

                        foreach (UltraListViewItem item in ultraListViewPriorities.Items)
                        {
                            if (item.CheckState == CheckState.Unchecked)
                            {
                                hidden++;
                            }
                        }

                        if (hidden == 0)
                        {
                            treeToolTip.ToolTipText += SR.GetString("ALL_PRIORITIES_DISPLAYED");
                        }
                        else if (hidden == 1)
                        {
                            treeToolTip.ToolTipText += SR.GetString("ONE_PRIORITY_HIDDEN");
                        }
                        else
                        {
                            treeToolTip.ToolTipText += string.Format(SR.GetString("N_PRIORITIES_HIDDEN"), hidden);
                        }
                    }
                    else
                    {
                        treeToolTip.ToolTipText = string.Format(SR.GetString("N_LOCATIONS"), ultraListViewLocations.Items.Count) + "\n";

                        int hidden = 0;

                        // Counts unchecked location items in the same way as the other list tabs.
                        foreach (UltraListViewItem item in ultraListViewLocations.Items)
                        {
                            if (item.CheckState == CheckState.Unchecked)
                            {
                                hidden++;
                            }
                        }

                        if (hidden == 0)
                        {
                            treeToolTip.ToolTipText += SR.GetString("ALL_LOCATIONS_DISPLAYED");
                        }
                        else if (hidden == 1)
                        {
                            treeToolTip.ToolTipText += SR.GetString("ONE_LOCATION_HIDDEN");
                        }
                        else
                        {
                            treeToolTip.ToolTipText += string.Format(SR.GetString("N_LOCATIONS_HIDDEN"), hidden);
                        }
                    }
                }
            }
            catch (Exception err)
            {
                ErrorHandler.DisplayError(err);
            }
        }

        #endregion
        #region Default Event Handlers

        /// <summary>
        /// On a mouse press over an item that is neither active nor selected, that item becomes
        /// active and the only selection before the press is handled further.
        /// </summary>
        private void ultraListViewCategories_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                // ItemFromPoint gives null over empty space or a header, and then nothing changes.
                UltraListViewItem item = ultraListViewCategories.ItemFromPoint(e.Location);

                if (item != null)
                {
                    // If the item is already active or selected, the selection is left as it is,
                    // so a press on an item in a multi-selection keeps the others.
                    if (!item.IsActive && !item.IsSelected)
                    {
                        item.Activate();

                        // Clearing before adding leaves exactly one selected item.
                        ultraListViewCategories.SelectedItems.Clear();
                        ultraListViewCategories.SelectedItems.Add(item);
                    }
                }
            }
            catch (Exception err)
            {
                ErrorHandler.DisplayError(err);
            }
        }
        /// <summary>
        /// Works the same as the categories mouse handler, for the priorities list.
        /// </summary>
        private void ultraListViewPriorities_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                UltraListViewItem item = ultraListViewPriorities.ItemFromPoint(e.Location);

                if (item != null)
                {
                    if (!item.IsActive && !item.IsSelected)
                    {
                        item.Activate();

                        ultraListViewPriorities.SelectedItems.Clear();
                        ultraListViewPriorities.SelectedItems.Add(item);
                    }
                }
            }
            catch (Exception err)
            {
                ErrorHandler.DisplayError(err);
            }
        }
        /// <summary>
        /// Works the same as the categories mouse handler, for the locations list.
        /// </summary>
        private void ultraListViewLocations_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                UltraListViewItem item = ultraListViewLocations.ItemFromPoint(e.Location);

                if (item != null)
                {
                    if (!item.IsActive && !item.IsSelected)
                    {
                        item.Activate();

                        ultraListViewLocations.SelectedItems.Clear();
                        ultraListViewLocations.SelectedItems.Add(item);
                    }
                }
            }
            catch (Exception err)
            {
                ErrorHandler.DisplayError(err);
            }
        }

        /// <summary>
        /// Replaces the list item of a renamed category with one built from the category now stored
        /// under the new name, keeping its check state and selection.
        /// </summary>
        private void categories_CategoryRenamedEvent(object sender, CategoryRenamedEventArgs e)
        {
            try
            {
                // The thread check is made against the main form. The call is then posted with
                // BeginInvoke to this control, which runs this same method again later on the UI
                // thread with the same sender and args.
                if (Utilities.MainForm.InvokeRequired)
                {
                    this.BeginInvoke(new categories_CategoryRenamedEventDelegate(categories_CategoryRenamedEvent), new object[] { sender, e });
                }
                else
                {
                    // When AllowLocalProcessing is false, rename notices are ignored and the list
                    // is left as it was.
                    if (FormMain.AllowLocalProcessing)
                    {
                        foreach (UltraListViewItem item in ultraListViewCategories.Items)
                        {
                            // Items are matched on Key, which for categories is the category name
                            // when the item is added.
                            if (item.Key.Equals(e.OldName))
                            {
                                //remove old category
                                ultraListViewCategories.Items.Remove(item);

                                //add new category
                                Category updatedCategory = m_categories.GetCategory(e.NewName);

                                // The item is added back only if the new name resolves to a
                                // category and no item already has that key. Otherwise the old
                                // item is simply removed.
                                if (updatedCategory != null && !ultraListViewCategories.Items.Exists(updatedCategory.Name))
                                {
                                    UltraListViewItem newItem = ultraListViewCategories.Items.Add(updatedCategory.Name, updatedCategory);

                                    if (updatedCategory.Visible)
                                    {
                                        newItem.CheckState = CheckState.Checked;
                                        // A visible category becomes active and the only
                                        // selection. A hidden one is added unchecked and left
                                        // unselected.
                                        newItem.Activate();

                                        ultraListViewCategories.SelectedItems.Clear();
                                        ultraListViewCategories.SelectedItems.Add(newItem);
                                    }
                                    else
                                    {
                                        newItem.CheckState = CheckState.Unchecked;
                                    }

                                    // The re-added item goes at the end of the list, so the sort
                                    // is refreshed to move it into place.
                                    ultraListViewCategories.Items.RefreshSort(true);

                                    UpdateCategoryAppearance(newItem, updatedCategory);
                                }

                                // The break leaves the foreach right after the collection was
                                // changed, so enumeration does not go on over a changed list.
                                break;
                            }
                        }
                    }
                }
            }
            catch (Exception err)
            {
                ErrorHandler.DisplayError(err);
            }
        }
        /// <summary>
        /// Replaces the list item of a renamed priority in the same place. Priorities are matched
        /// by object identity, not by name.
        /// </summary>
        private void priorities_PriorityRenamedEvent(object sender, PriorityRenamedEventArgs e)
        {
            try
            {
                if (Utilities.MainForm.InvokeRequired)
                {
                    this.BeginInvoke(new priorities_PriorityRenamedEventDelegate(priorities_PriorityRenamedEvent), new object[] { sender, e });
                }
                else
                {
                    if (FormMain.AllowLocalProcessing)
                    {
                        foreach (UltraListViewItem item in ultraListViewPriorities.Items)
                        {
                            // The comparison is between references. Only the item holding the very
                            // same Priority instance as e.Priority matches.
                            if ((Priority)item.Value == e.Priority)
                            {
                                // The index is saved before removal, so the new item can be put
                                // back at that position.
                                int position = item.Index;

                                //remove old priority
                                ultraListViewPriorities.Items.Remove(item);

                                //add new priority
                                if (e.Priority != null)
                                {
                                    UltraListViewItem newItem = new UltraListViewItem();
                                    // Priority items are keyed by ID, not by name, so a rename
                                    // leaves the key unchanged.
                                    newItem.Key = e.Priority.ID.ToString();
                                    newItem.Value = e.Priority;

                                    ultraListViewPriorities.Items.Insert(position, newItem);

                                    if (e.Priority.Visible)
                                    {
                                        newItem.CheckState = CheckState.Checked;
                                        newItem.Activate();

                                        ultraListViewPriorities.SelectedItems.Clear();
                                        ultraListViewPriorities.SelectedItems.Add(newItem);
                                    }
                                    else
                                    {
                                        newItem.CheckState = CheckState.Unchecked;
                                    }

                                    // The sort is still refreshed, so the final position can
                                    // differ from the saved index when sorting is active.
                                    ultraListViewPriorities.Items.RefreshSort(true);

                                    UpdatePriorityAppearance(newItem, e.Priority);

                                    // The break sits inside the e.Priority null check, so the loop
                                    // is left only after a new item has been inserted.
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception err)
            {
                ErrorHandler.DisplayError(err);
            }
        }
        /// <summary>
        /// Handles a location rename in the same way as a category rename, matching on Key against
        /// the old name and looking the location up by its new name.
        /// </summary>
        private void locations_LocationRenamedEvent(object sender, LocationRenamedEventArgs e)
        {
            try
            {
                if (Utilities.MainForm.InvokeRequired)
                {
                    this.BeginInvoke(new locations_LocationRenamedEventDelegate(locations_LocationRenamedEvent), new object[] { sender, e });
                }
                else
                {
                    if (FormMain.AllowLocalProcessing)
                    {
                        foreach (UltraListViewItem item in ultraListViewLocations.Items)
                        {
                            if (item.Key.Equals(e.OldName))
                            {
                                //remove old location
                                ultraListViewLocations.Items.Remove(item);

                                //add new location
                                EventLocation updatedLocation = m_locations.GetLocation(e.NewName);

                                // If no location has the new name, or an item already uses it, the
                                // old item is removed and nothing is added.
                                if (updatedLocation != null && !ultraListViewLocations.Items.Exists(updatedLocation.Name))
                                {
                                    UltraListViewItem newItem = ultraListViewLocations.Items.Add(updatedLocation.Name, updatedLocation);

                                    if (updatedLocation.Visible)
                                    {
                                        newItem.CheckState = CheckState.Checked;
                                        newItem.Activate();

                                        ultraListViewLocations.SelectedItems.Clear();
                                        ultraListViewLocations.SelectedItems.Add(newItem);
                                    }
                                    else
                                    {
                                        newItem.CheckState = CheckState.Unchecked;
                                    }

                                    ultraListViewLocations.Items.RefreshSort(true);

                                    // The appearance is applied after sorting, on the new item
                                    // that was added.
                                    UpdateLocationAppearance(newItem, updatedLocation);
                                }

                                // The loop is left right after the list was changed.
                                break;
                            }
                        }
                    }
                }
            }
            catch (Exception err)
            {
                ErrorHandler.DisplayError(err);
            }
        }

        /// <summary>
        /// Removes the list item of a deleted category, matched by the item's displayed Text
        /// against the removed name.
        /// </summary>
        private void categories_CategoryRemovedEvent(object sender, CategoryRemovedEventArgs e)
        {
            try
            {
                if (Utilities.MainForm.InvokeRequired)
                {
                    this.BeginInvoke(new categories_CategoryRemovedEventDelegate(categories_CategoryRemovedEvent), new object[] { sender, e });
                }
                else
                {
                    if (FormMain.AllowLocalProcessing)
                    {
                        // Unlike a rename, removal also needs ProcessEvents, so a removal while
                        // the list is being filled is not applied here.
                        if (ProcessEvents == true)
                        {
                            foreach (UltraListViewItem item in ultraListViewCategories.Items)
                            {
                                if (item.Text.Equals(e.RemovedCategoryName))
                                {
                                    ultraListViewCategories.Items.Remove(item);

                                    // At most one item is removed. The loop stops at the first
                                    // text match.
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception err)
            {
                ErrorHandler.DisplayError(err);
            }
        }
        /// <summary>
        /// Priority removals rebuild the whole list with UpdatePriorities instead of removing a
        /// single item.
        /// </summary>
        private void priorities_PriorityRemovedEvent(object sender, PriorityRemovedEventArgs e)
        {
            try
            {
                if (Utilities.MainForm.InvokeRequired)
                {
                    this.BeginInvoke(new priorities_PriorityRemovedEventDelegate(priorities_PriorityRemovedEvent), new object[] { sender, e });
                }
                else
                {
                    if (FormMain.AllowLocalProcessing)
                    {
                        if (ProcessEvents == true)
                        {
                            UpdatePriorities();                           
                        }
                    }
                }
            }
            catch (Exception err)
            {
                ErrorHandler.DisplayError(err);
            }
        }
        /// <summary>
        /// Removes the list item of a deleted location, matched by its Text, under the same
        /// AllowLocalProcessing and ProcessEvents guards as category removal.
        /// </summary>
        private void locations_LocationRemovedEvent(object sender, LocationRemovedEventArgs e)
        {
            try
            {
                if (Utilities.MainForm.InvokeRequired)
                {
                    this.BeginInvoke(new locations_LocationRemovedEventDelegate(locations_LocationRemovedEvent), new object[] { sender, e });
                }
                else
                {
                    if (FormMain.AllowLocalProcessing)
                    {
                        if (ProcessEvents == true)
                        {
                            foreach (UltraListViewItem item in ultraListViewLocations.Items)
                            {
                                if (item.Text.Equals(e.RemovedLocationName))
                                {
                                    // Only the first item with matching text is removed, then the
                                    // loop exits.
                                    ultraListViewLocations.Items.Remove(item);

                                    break;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception err)
            {
                ErrorHandler.DisplayError(err);
            }
        }
        
        /// <summary>
        /// Adds a list item for a newly created category unless one with that name key is already
        /// there. A visible category is also made active and selected.
        /// </summary>
        private void categories_CategoryAddedEvent(object sender, CategoryEventArgs e)
        {
            try
            {
                if (Utilities.MainForm.InvokeRequired)
                {
                    this.BeginInvoke(new categories_CategoryAddedEventDelegate(categories_CategoryAddedEvent), new object[] { sender, e });
                }
                else
                {
                    if (FormMain.AllowLocalProcessing)
                    {
                        if (ProcessEvents == true)
                        {
                            // The check on the name key means a repeated add notice adds nothing
                            // and raises no error for a duplicate key.
                            if (!ultraListViewCategories.Items.Exists(e.Category.Name))
                            {
                                // The new item is added without RefreshSort, so it stays at the
                                // end of the list until some later sort.
                                UltraListViewItem newItem = ultraListViewCategories.Items.Add(e.Category.Name, e.Category);

                                if (e.Category.Visible)
                                {
                                    newItem.CheckState = CheckState.Checked;
                                    newItem.Activate();

                                    ultraListViewCategories.SelectedItems.Clear();
                                    ultraListViewCategories.SelectedItems.Add(newItem);
                                }
                                else
                                {
                                    newItem.CheckState = CheckState.Unchecked;
                                }

                                UpdateCategoryAppearance(newItem, e.Category);
                            }
                        }
                    }
                }
            }
            catch (Exception err)
            {
                ErrorHandler.DisplayError(err);
            }
        }

        #endregion
    }
}
