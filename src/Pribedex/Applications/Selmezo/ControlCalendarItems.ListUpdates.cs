/*
 * Keeps the sidebar's calendar tree, active-calendar combo and the category, priority and location
 * list views in step with the shared calendar info and filter collections. UpdateCalendars first
 * runs a comparison pass and rebuilds the tree and combo only when an owner, its group, icon, name
 * or visibility differs from its node, when an owner has no node, or when a node has no owner. It
 * then syncs checkboxes and the filter label, and restores group expansion from ProgramSettings.
 * Each list updater clears and refills its list, dropping duplicates, and bolds its tab when any
 * entry is hidden. The appearance-modified handlers restyle the matching item and raise
 * ViewTypeChanged.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;
using System.Windows.Forms;

using Infragistics.Win;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win.UltraWinSchedule;
using Infragistics.Win.UltraWinTree;

using Pribedex.Applications.Selmezo.Data;

using SelectType = Infragistics.Win.UltraWinTree.SelectType;
namespace Pribedex.Applications.Selmezo
{
    public partial class ControlCalendarItems : LocalizableControl
    {
        #region Public methods

        /// <summary>
        /// Works in two phases: a read-only comparison that sets updateNeeded or leaves orphan
        /// nodes behind, then a rebuild that runs only if either signals a change. The tail steps
        /// after the rebuild run on every call that gets past the disposing check.
        /// </summary>
        public void UpdateCalendars()
        {
            try
            {
                // While the main form is disposing the whole method is skipped, and the processing
                // marker is never added.
                if (!m_mainForm.IsDisposing)
                {
                    AddCurrentProcessing(MethodInfo.GetCurrentMethod());
                    // The calendar info is fetched from the main form on the first call only;
                    // later calls reuse the cached reference.
                    if (m_calendarInfo == null)
                    {
                        m_calendarInfo = Utilities.MainForm.CalendarInfo;
                    }

                    bool updateNeeded = false;
                    // Starts as every second-level (calendar) node. Each node matched to an owner
                    // below is removed, so any node still listed afterwards has no owner and
                    // forces a rebuild.
                    List<UltraTreeNode> orphanNodes = new List<UltraTreeNode>();
                    foreach (UltraTreeNode node in this.ultraTreeCalendars.Nodes)
                    {
                        foreach (UltraTreeNode childNode in node.Nodes)
                        {
                            orphanNodes.Add(childNode);
                        }
                    }
                    // The scan stops at the first difference found, so orphanNodes may still hold
                    // matched nodes when updateNeeded is true; the rebuild discards them anyway.
                    foreach (Owner calendar in m_calendarInfo.Owners)
                    {
                        if (calendar != m_calendarInfo.Owners.UnassignedOwner && calendar != null)
                        {
                            bool found = false;
                            string id = Utilities.GetCalendarId(calendar);
                            foreach (UltraTreeNode group in this.ultraTreeCalendars.Nodes)
                            {
                                foreach (UltraTreeNode node in group.Nodes)
                                {
                                    // Nodes are matched to owners by comparing the node's Tag
                                    // string with the calendar id; the rebuild below stores the id
                                    // in Tag.
                                    if (node.Tag != null && node.Tag.ToString() == id)
                                    {
                                        orphanNodes.Remove(node);
                                        found = true;
                                        string groupName = "";
                                        // groupName stays empty unless the owner's Tag is
                                        // SerializableCalendarData. In that case the group-text
                                        // comparison below normally reports a change.
                                        if (calendar.Tag is SerializableCalendarData)
                                        {
                                            CalendarData data = Utilities.GetCalendarData(calendar);
                                            groupName = data.GroupName;
                                            if (data.Subscribe != null)
                                            {
                                                // m_leftImagesInfo records the icon last used per
                                                // calendar id and is cleared along with the tree. A
                                                // missing entry, or an icon other than the expected
                                                // one, means the node must be redrawn. Subscribed
                                                // takes precedence over Google, and Google over
                                                // normal.
                                                updateNeeded = (!this.m_leftImagesInfo.ContainsKey(id) || this.m_leftImagesInfo[id] != IMAGE_SUBSCRIBED);
                                            }
                                            else if (GoogleCalendar.IsGoogleCalendar(calendar))
                                            {
                                                updateNeeded = (!this.m_leftImagesInfo.ContainsKey(id) || this.m_leftImagesInfo[id] != IMAGE_GOOGLE);
                                            }
                                            else
                                            {
                                                updateNeeded = (!this.m_leftImagesInfo.ContainsKey(id) || this.m_leftImagesInfo[id] != IMAGE_NORMAL);
                                            }
                                        }
                                        if (updateNeeded)
                                        {
                                            // Leaves the node loop; the group loop then leaves too
                                            // because updateNeeded is set.
                                            break;
                                        }
                                        if (groupName != group.Text)
                                        {
                                            updateNeeded = true;
                                            break;
                                        }
                                        else if (calendar.Name != node.Text || calendar.Visible != (node.CheckedState == CheckState.Checked))
                                        {
                                            updateNeeded = true;
                                            break;
                                        }
                                        // The node matches on every point, so the node loop stops.
                                        // The group loop keeps going, but no other node should
                                        // carry the same id.
                                        break;
                                    }
                                }
                                if (updateNeeded)
                                {
                                    break;
                                }
                            }
                            // An owner with no node is a change, except task and note calendars,
                            // which the rebuild never gives a node.
                            if (!found && !(calendar.Tag is SerializableTaskCalendarData) && !(calendar.Tag is SerializableNoteCalendarData))
                            {
                                updateNeeded = true;
                                break;
                            }
                        }
                        if (updateNeeded)
                        {
                            break;
                        }
                    }

                    // Reached only when the tree already matches. Locked owners must be absent
                    // from the combo, and unlocked, non-disposed owners must be present; either
                    // mismatch triggers the rebuild.
                    if (orphanNodes.Count == 0 && !updateNeeded)
                    {
                        // Check if no calendars which should be shown are shown, and vice versa, update if necessary:
                        List<Owner> ownerList = new List<Owner>();
                        foreach (ValueListItem item in this.ultraComboEditorActiveCalendar.Items)
                        {
                            ownerList.Add(item.DataValue as Owner);
                        }
                        foreach (Owner owner in m_calendarInfo.Owners)
                        {
                            if (owner != m_calendarInfo.Owners.UnassignedOwner && !owner.Disposed)
                            {
                                if (owner.Locked)
                                {
                                    // updateNeeded is reassigned for each owner, but the loop
                                    // breaks on the first true, so a mismatch is never
                                    // overwritten.
                                    updateNeeded = ownerList.Contains(owner);
                                }
                                else
                                {
                                    updateNeeded = !ownerList.Contains(owner);
                                }
                            }
                            if (updateNeeded)
                            {
                                break;
                            }
                        }
                    }

                    if (orphanNodes.Count > 0 || updateNeeded)
                    {
                        // The number of subscribed calendars which do not have any events at all in the timespan
                        // of the events currently retrieved in the database.  These empty tree nodes would be deleted
                        // because they were no longer holding any events.  We need to hang on to them and add them back.
                        List<string> emptyNodes = new List<string>();
                        // Records the text of each group node that currently has no children, so
                        // it can be added back after the clear.
                        foreach (UltraTreeNode node in this.ultraTreeCalendars.Nodes)
                        {
                            if (node.Nodes.Count == 0)
                            {
                                emptyNodes.Add(node.Text);
                            }
                        }

                        // The selection is captured before the tree is cleared, so the same
                        // calendar can be reselected by name during the rebuild.
                        Owner ownerSelected = SelectedCalendar;

                        this.ultraTreeCalendars.Nodes.Clear();
                        m_leftImagesInfo.Clear();

                        // Read before the combo is cleared; if it is null, the saved calendar name
                        // or the first combo item is used instead.
                        Owner selected = DefaultCalendar;

                        this.ultraComboEditorActiveCalendar.Items.Clear();
                        foreach (Owner calendar in m_calendarInfo.Owners)
                        {
                            // The combo offers only named, unlocked calendars the current user
                            // owns or contributes to and whose Tag is SerializableCalendarData.
                            if ((calendar != m_calendarInfo.Owners.UnassignedOwner) && (calendar != null) && calendar.Name.Length > 0 && !calendar.Locked)
                            {
                                if (Database.Instance.IsOwnerOrContributor(calendar))
                                {
                                    if (calendar.Tag is SerializableCalendarData)
                                    {
                                        this.ultraComboEditorActiveCalendar.Items.Add(calendar, calendar.Name);
                                        // The saved name is used only when DefaultCalendar gave
                                        // nothing; the first matching name wins.
                                        if (selected == null && calendar.Name == ProgramSettings.SelectedCalendarName) { selected = calendar; }
                                    }
                                }
                            }
                        }

                        // Fallback when neither DefaultCalendar nor the saved name produced a
                        // calendar.
                        if (selected == null && this.ultraComboEditorActiveCalendar.Items.Count > 0) { selected = this.ultraComboEditorActiveCalendar.Items[0].DataValue as Owner; }

                        SelectDefaultCalendar(selected);

                        // A second fallback if SelectDefaultCalendar left the combo without a
                        // value, for example when the chosen owner is not among its items.
                        if (this.ultraComboEditorActiveCalendar.Value == null && this.ultraComboEditorActiveCalendar.Items.Count > 0)
                        {
                            selected = this.ultraComboEditorActiveCalendar.Items[0].DataValue as Owner;
                            SelectDefaultCalendar(selected);
                        }

                        // Exactly one of the LOCKED and UNLOCKED buttons is shown, following
                        // SelectedCalendarLock. The buttons are only touched when the wanted one
                        // is hidden.
                        if (ProgramSettings.SelectedCalendarLock && !this.ultraComboEditorActiveCalendar.ButtonsRight[LOCKED].Visible)
                        {
                            this.ultraComboEditorActiveCalendar.ButtonsRight[LOCKED].Visible = true;
                            this.ultraComboEditorActiveCalendar.ButtonsRight[UNLOCKED].Visible = false;
                        }
                        else if (!ProgramSettings.SelectedCalendarLock && !this.ultraComboEditorActiveCalendar.ButtonsRight[UNLOCKED].Visible)
                        {
                            this.ultraComboEditorActiveCalendar.ButtonsRight[LOCKED].Visible = false;
                            this.ultraComboEditorActiveCalendar.ButtonsRight[UNLOCKED].Visible = true;
                        }

                        // The tree was cleared above, so this always holds. Any rebuild, including
                        // one caused only by orphan nodes, therefore repopulates the tree.
                        if (this.ultraTreeCalendars.Nodes.Count == 0)
                        {
                            updateNeeded = true;
                        }

                        if (updateNeeded)
                        {
                            foreach (Owner calendar in m_calendarInfo.Owners)
                            {
                                // Each owner is handled in its own try with an empty catch. An
                                // owner whose data cannot be read is skipped and the others are
                                // still added.
                                try
                                {
                                    if ((calendar != m_calendarInfo.Owners.UnassignedOwner) && (calendar != null) && (calendar.Name.Length > 0))
                                    {
                                        string owner = SR.GetString("MY_CALENDARS");
                                        string id = "";
                                        if (calendar.Tag is SerializableTaskCalendarData)
                                        {
                                            // Task and note calendars never appear in the tree,
                                            // matching the exemption in the comparison pass.
                                            continue;
                                        }
                                        if (calendar.Tag is SerializableNoteCalendarData)
                                        {
                                            continue;
                                        }
                                        {
                                            // The group name and id both come from the calendar
                                            // data. The group name becomes the parent node's key
                                            // and text, and the id becomes the child node's key
                                            // and Tag.
                                            CalendarData data = Utilities.GetCalendarData(calendar);
                                            owner = data.GroupName;
                                            id = data.CalendarID;
                                        }

                                        UltraTreeNode parentNode = null;
                                        // One parent node per group name, created on first use.
                                        if (this.ultraTreeCalendars.Nodes.Exists(owner))
                                        {
                                            parentNode = this.ultraTreeCalendars.Nodes[owner];
                                        }
                                        else
                                        {
                                            parentNode = this.ultraTreeCalendars.Nodes.Add(owner, owner);
                                            // Group nodes cannot be edited or selected, so only
                                            // calendar nodes can become the selection.
                                            parentNode.AllowCellEdit = AllowCellEdit.Disabled;
                                            parentNode.Override.SelectionType = SelectType.None;
                                        }
                                        // If two owners share an id, only the first gets a node.
                                        if (!parentNode.Nodes.Exists(id))
                                        {
                                            UltraTreeNode node = parentNode.Nodes.Add(id, calendar.Name);
                                            node.Tag = id;
                                            UpdateCalendarNodeAppearance(node);
                                            if (calendar.Visible)
                                            {
                                                node.CheckedState = CheckState.Checked;
                                            }
                                            else
                                            {
                                                node.CheckedState = CheckState.Unchecked;
                                            }
                                            // && binds tighter than ||. With no prior selection,
                                            // the node whose name equals the saved
                                            // SelectedCalendarName is selected; otherwise the node
                                            // with the previously selected calendar's name is.
                                            // Matching is by name, so each same-named node is
                                            // marked selected and the last one becomes active.
                                            if (ownerSelected == null && calendar.Name.Equals(ProgramSettings.SelectedCalendarName) || (ownerSelected != null && calendar.Name.Equals(ownerSelected.Name)))
                                            {
                                                node.Selected = true;
                                                ultraTreeCalendars.ActiveNode = node;
                                            }
                                        }
                                    }
                                }
                                catch (Exception)
                                {
                                }
                            }
                        }

                        // Add with only a text creates a childless group node for each empty group
                        // the rebuild did not recreate.
                        foreach (string emptyNodeName in emptyNodes)
                        {
                            if (!this.ultraTreeCalendars.Nodes.Exists(emptyNodeName))
                            {
                                this.ultraTreeCalendars.Nodes.Add(emptyNodeName);
                            }
                        }

                    }

                    if (m_calendarInfo.Owners.Count <= 2)
                    {
                        // Trying to re-size the calendar scrolls to the top even when updates are suspended so we'll use this kludge:
                        Owner owner = null;
                        // First remove this item if it already exists (this shouldn't be possible, but it's just to be safe):
                        if (m_calendarInfo.Owners.Exists("kludge"))
                        {
                            owner = m_calendarInfo.Owners["kludge"];
                            m_calendarInfo.Owners.Remove(owner);
                        }
                        // Events are switched off while a throwaway owner is added and removed, so
                        // no owner-added or owner-removed handlers run for it. They are switched
                        // back on straight after. Example: unassigned owner plus one calendar
                        // gives Count 2, so the step runs.
                        m_calendarInfo.EventManager.AllEventsEnabled = false;
                        owner = m_calendarInfo.Owners.Add("kludge");
                        m_calendarInfo.Owners.Remove(owner);
                        m_calendarInfo.EventManager.AllEventsEnabled = true;
                    }

                    // Checkbox states are synced after any rebuild, and also when nothing was
                    // rebuilt; the filter summary follows them.
                    UpdateCalendarCheckboxes();
                    UpdateFilterLabel();

                    // Groups named in CollapsedGroupNames are collapsed and all others expanded;
                    // UpdateCollapsedNodes writes that setting.
                    foreach (UltraTreeNode node in this.ultraTreeCalendars.Nodes)
                    {
                        node.Expanded = !ProgramSettings.CollapsedGroupNames.Contains(node.Text);
                    }

                    // The marker is removed on success and again in the catch below; there is no
                    // finally block here.
                    RemoveCurrentProcessing(MethodInfo.GetCurrentMethod());
                }
            }
            catch (Exception err)
            {
                RemoveCurrentProcessing(MethodInfo.GetCurrentMethod());
                // Any exception from the whole update is shown to the user rather than rethrown.
                ErrorHandler.DisplayError(err);
            }
        }

        /// <summary>
        /// Rebuilds the category list from m_categories with one item per distinct name, and bolds
        /// the Categories tab when any category is hidden.
        /// </summary>
        public void UpdateCategories()
        {
            try
            {
                AddCurrentProcessing(MethodInfo.GetCurrentMethod());
                foreach (UltraListViewItemBase item in this.ultraListViewCategories.Items)
                {
                    // A Value that is not a Category makes this cast throw; the catch below then
                    // displays the error and the list is not rebuilt.
                    Category category = (Category)item.Value;
                    // Each old item's Value is cleared before the list is emptied, so the removed
                    // items no longer reference their categories.
                    item.Value = null;
                }

                this.ultraListViewCategories.Items.Clear();
                List<string> categoryNames = new List<string>();
                List<UltraListViewItem> newItems = new List<UltraListViewItem>();

                bool deletedItem = false;
                // Duplicates are dropped by name, so the first category with a given name gets the
                // item. Items are collected first and added in one AddRange.
                foreach (var category in m_categories.CategoryValues)
                {
                    if (!categoryNames.Contains(category.Name))
                    {
                        categoryNames.Add(category.Name);
                        var item = new UltraListViewItem(category.Name) { Value = category };
                        // Visible categories are checked. Hidden ones are unchecked and set
                        // deletedItem. Example: three categories with one hidden gives two checked
                        // items, one unchecked, and a bold tab.
                        if (category.Visible)
                        {
                            if (item.CheckState != CheckState.Checked)
                            {
                                item.CheckState = CheckState.Checked;
                            }
                        }
                        else
                        {
                            if (item.CheckState != CheckState.Unchecked)
                            {
                                item.CheckState = CheckState.Unchecked;
                            }
                            deletedItem = true;
                        }
                        UpdateCategoryAppearance(item, category);
                        newItems.Add(item);
                    }
                }

                this.ultraListViewCategories.Items.AddRange(newItems.ToArray());
                UpdateFilterLabel();

                // A bold tab shows that at least one entry in that list is filtered out.
                if (deletedItem)
                {
                    ultraTabControl.Tabs["Categories"].Appearance.FontData.Bold = DefaultableBoolean.True;
                }
                else
                {
                    ultraTabControl.Tabs["Categories"].Appearance.FontData.Bold = DefaultableBoolean.False;
                }
            }
            catch (Exception error)
            {
                // The finally below removes the processing marker whether or not an error
                // occurred.
                ErrorHandler.DisplayError(error);
            }
            finally { RemoveCurrentProcessing(MethodInfo.GetCurrentMethod()); }
        }

        /// <summary>
        /// Same pattern as UpdateCategories, but priorities are keyed and deduplicated by ID string
        /// rather than name, and each item is added straight to the list.
        /// </summary>
        public void UpdatePriorities()
        {
            try
            {
                AddCurrentProcessing(MethodInfo.GetCurrentMethod());
                foreach (UltraListViewItemBase item in this.ultraListViewPriorities.Items)
                {
                    Priority p = (Priority)item.Value;
                    item.Value = null;
                }
                this.ultraListViewPriorities.Items.Clear();
                bool deletedItem = false;
                foreach (var p in m_priorities.PriorityValues)
                {
                    // Exists checks the item key, which is the ID string, so two priorities with
                    // the same name but different IDs both appear.
                    if (!this.ultraListViewPriorities.Items.Exists(p.ID.ToString()))
                    {
                        UltraListViewItem item = this.ultraListViewPriorities.Items.Add(p.ID.ToString(), p);
                        if (p.Visible)
                        {
                            item.CheckState = CheckState.Checked;
                        }
                        else
                        {
                            item.CheckState = CheckState.Unchecked;
                            deletedItem = true;
                        }
                        UpdatePriorityAppearance(item, p);
                    }
                }
                UpdateFilterLabel();

                if (deletedItem)
                {
                    this.ultraTabControl.Tabs["Priorities"].Appearance.FontData.Bold = DefaultableBoolean.True;
                }
                else
                {
                    this.ultraTabControl.Tabs["Priorities"].Appearance.FontData.Bold = DefaultableBoolean.False;
                }
            }
            catch (Exception error) { ErrorHandler.DisplayError(error); }
            finally { RemoveCurrentProcessing(MethodInfo.GetCurrentMethod()); }
        }

        /// <summary>
        /// Same pattern as UpdateCategories: one item per distinct location name, checked when the
        /// location is visible, with the Locations tab bolded when any location is hidden.
        /// </summary>
        public void UpdateLocations()
        {
            try
            {
                AddCurrentProcessing(MethodInfo.GetCurrentMethod());
                foreach (UltraListViewItemBase item in this.ultraListViewLocations.Items)
                {
                    EventLocation location = (EventLocation)item.Value;
                    item.Value = null;
                }
                this.ultraListViewLocations.Items.Clear();
                bool deletedItem = false;
                List<string> locationNames = new List<string>();
                List<UltraListViewItem> newItems = new List<UltraListViewItem>();
                foreach (var location in m_locations.LocationValues)
                {
                    // The first location with a given name wins; later ones with that name get no
                    // item.
                    if (!locationNames.Contains(location.Name))
                    {
                        locationNames.Add(location.Name);
                        var item = new UltraListViewItem(location.Name) { Value = location };
                        if (location.Visible)
                        {
                            item.CheckState = CheckState.Checked;
                        }
                        else
                        {
                            item.CheckState = CheckState.Unchecked;
                            deletedItem = true;
                        }
                        UpdateLocationAppearance(item, location);
                        newItems.Add(item);
                    }
                }
                this.ultraListViewLocations.Items.AddRange(newItems.ToArray());
                UpdateFilterLabel();

                if (deletedItem)
                {
                    this.ultraTabControl.Tabs["Locations"].Appearance.FontData.Bold = DefaultableBoolean.True;
                }
                else
                {
                    this.ultraTabControl.Tabs["Locations"].Appearance.FontData.Bold = DefaultableBoolean.False;
                }
            }
            catch (Exception error) { ErrorHandler.DisplayError(error); }
            finally { RemoveCurrentProcessing(MethodInfo.GetCurrentMethod()); }
         }

        #endregion

        #region Private methods

        /// <summary>
        /// Restyles the first item that either holds this category or shows its name, then raises
        /// ViewTypeChanged with null args so listeners refresh. Errors are recorded with StackError
        /// and rethrown to whoever raised the event.
        /// </summary>
        private void categories_CategoryAppearanceModified(object sender, CategoryEventArgs e)
        {
            try
            {
                Category category = e.Category;
                foreach (UltraListViewItem item in this.ultraListViewCategories.Items)
                {
                    if (item.Value == category || item.Text == category.Name)
                    {
                        UpdateCategoryAppearance(item, category);
                        break;
                    }
                }
                if (this.ViewTypeChanged != null)
                {
                    this.ViewTypeChanged(this, null);
                }
            }
            catch (Exception exception)
            {
                ErrorHandler.StackError(exception);
                throw;
            }
        }

        /// <summary>
        /// Same handling as for categories, matching location items by reference or by name.
        /// </summary>
        private void locations_LocationAppearanceModified(object sender, LocationEventArgs e)
        {
            try
            {
                EventLocation location = e.Location;
                foreach (UltraListViewItem item in this.ultraListViewLocations.Items)
                {
                    if (item.Value == location || item.Text == location.Name)
                    {
                        UpdateLocationAppearance(item, location);
                        break;
                    }
                }
                if (this.ViewTypeChanged != null)
                {
                    this.ViewTypeChanged(this, null);
                }
            }
            catch (Exception exception)
            {
                ErrorHandler.StackError(exception);
                throw;
            }
        }

        /// <summary>
        /// Same handling as for categories, matching priority items by reference or by the item
        /// text against the priority's name.
        /// </summary>
        private void priorities_PriorityAppearanceModified(object sender, PriorityEventArgs e)
        {
            try
            {
                Priority priority = e.Priority;
                foreach (UltraListViewItem item in this.ultraListViewPriorities.Items)
                {
                    if (item.Value == priority || item.Text == priority.Name)
                    {
                        UpdatePriorityAppearance(item, priority);
                        break;
                    }
                }
                if (this.ViewTypeChanged != null)
                {
                    this.ViewTypeChanged(this, null);
                }
            }
            catch (Exception exception)
            {
                ErrorHandler.StackError(exception);
                throw;
            }
        }

        /// <summary>
        /// Does nothing when the calendar has no node in the tree.
        /// </summary>
        public void UpdateCalendarAppearance(Owner calendar)
        {
            try
            {
                UltraTreeNode node = GetCalendarNode(calendar);
                if (node != null)
                {
                    UpdateCalendarNodeAppearance(node);
                }
            }
            catch (Exception exception)
            {
                ErrorHandler.StackError(exception);
                throw;
            }
        }

        /// <summary>
        /// Places the combo 2 px right of its label and stretches it to leave an 8 px right margin.
        /// Example: label Right 60 and panel width 200 give Left 62 and Width 200 - 62 - 8 = 130.
        /// </summary>
        public void UpdateSelectedCalendarLocation()
        {
            ultraComboEditorActiveCalendar.Left = this.ultraLabelCalendar.Right + 2;
            ultraComboEditorActiveCalendar.Width = ultraPanelActiveCalendar.Width - ultraComboEditorActiveCalendar.Left - 8;
        }

        public void UpdateSelectedCalendarAppearance()
        {
            try
            {
                // With several nodes selected, only the first is restyled.
                if (this.ultraTreeCalendars.SelectedNodes.Count > 0)
                {
                    UpdateCalendarNodeAppearance(ultraTreeCalendars.SelectedNodes[0]);
                }
            }
            catch (Exception exception)
            {
                ErrorHandler.StackError(exception);
                throw;
            }
        }

        /// <summary>
        /// Replaces CollapsedGroupNames with the text of every currently collapsed group node;
        /// UpdateCalendars reads it back when setting Expanded.
        /// </summary>
        private void UpdateCollapsedNodes()
        {
            try
            {
                // Does nothing while ProcessEvents is false, leaving the saved setting unchanged.
                if (ProcessEvents)
                {
                    System.Collections.Specialized.StringCollection s = new System.Collections.Specialized.StringCollection();
                    foreach (UltraTreeNode p in ultraTreeCalendars.Nodes)
                    {
                        if (!p.Expanded)
                        {
                            s.Add(p.Text);
                        }
                    }
                    ProgramSettings.CollapsedGroupNames = s;
                }
            }
            catch (Exception exception)
            {
                ErrorHandler.StackError(exception);
                throw;
            }
        }

        #endregion
    }
}
