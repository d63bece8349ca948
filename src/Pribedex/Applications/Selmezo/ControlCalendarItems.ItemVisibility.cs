/*
 * Keeps the check boxes in the category, priority and location list views in step with the Visible
 * flag of the object each item holds as its Value. Show methods count how many items they actually
 * change. Only when at least one changed do they save the matching collection, refresh the filter
 * label, raise the matching visibility event and clear the tab's bold font. Hide methods do the
 * same follow-up steps unconditionally and set the tab bold instead. Every method registers itself
 * with AddCurrentProcessing and removes that entry on both the normal and the exception path. On
 * an exception it also hands the error to ErrorHandler.StackError and rethrows it.
 */
using System;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win.UltraWinTabControl;
using Pribedex.Applications.Selmezo.Data;
using System.Reflection;

namespace Pribedex.Applications.Selmezo
{
public partial class ControlCalendarItems : LocalizableControl
{
    #region public functions

    /// <summary>
    /// Checks every selected category item that is not yet checked and makes its Category visible.
    /// Unselected items keep whatever state they had.
    /// </summary>
    public void ShowSelectedCategories()
    {
        try
        {
            // The MethodBase of this method is the key of the registration.
            // RemoveCurrentProcessing is called with the same key at the end of the try block and
            // again in the catch block, so the entry is cleared whichever way the method exits.
            AddCurrentProcessing(System.Reflection.MethodBase.GetCurrentMethod());

                // Set only when an item's check state really changes, so that saving and notifying
                // happen at most once, and not at all for a no-op.
                bool bChanged = false;

                foreach(UltraListViewItem itemSelected in ultraListViewCategories.SelectedItems)
                {
                    // An item that is already checked is skipped and does not count as a change.
                    if (itemSelected.CheckState != CheckState.Checked)
                    {
                        bChanged = true;
                        itemSelected.CheckState = CheckState.Checked;
                        // The item's Value is cast directly. A Value of another type throws here,
                        // and the exception goes through the catch block below.
                        Category category = (Category)itemSelected.Value;
                        // An item with a null Value is still checked in the list, but there is no
                        // object to mark visible.
                        if (category != null)
                        {
                            category.Visible = true;
                        }
                    }
                }

                // Example: if both selected items were already checked, bChanged stays false, so
                // nothing is saved, no event is raised and the tab font is left alone.
                if (bChanged == true)
                {
                    // The whole collection is saved once, after the loop, rather than once per
                    // item.
                    m_categories.Save();
                    UpdateFilterLabel();

                    // The event field is null when no handler is attached, hence the check.
                    // Handlers receive null instead of an EventArgs instance.
                    if (this.CategoryVisibilityChanged != null)
                    {
                        this.CategoryVisibilityChanged(this, null);
                    }


                    // Show methods turn the tab's bold font off, and the Hide methods turn it on.
                    ultraTabControl.Tabs["Categories"].Appearance.FontData.Bold = Infragistics.Win.DefaultableBoolean.False;
                }
            RemoveCurrentProcessing(System.Reflection.MethodBase.GetCurrentMethod());
        }
        catch(Exception error)
        {
            // Clears the processing entry before the error is recorded and rethrown.
            RemoveCurrentProcessing(System.Reflection.MethodBase.GetCurrentMethod());
            ErrorHandler.StackError(error);
            // A bare throw rethrows the same exception with its original stack trace, so callers
            // still see the failure.
            throw;
        }
    }

    /// <summary>
    /// Makes the checked set equal the selected set: selected items become checked and visible, and
    /// unselected checked items become unchecked and hidden.
    /// </summary>
    public void ShowOnlySelectedCategories()
    {
        try
        {
            AddCurrentProcessing(System.Reflection.MethodBase.GetCurrentMethod());

            bool bChanged = false;

            foreach(UltraListViewItem itemCategory in ultraListViewCategories.Items)
            {
                // Example: A is checked and selected, B is checked and not selected, C is
                // unchecked and selected. A is left alone, B is unchecked and hidden, C is checked
                // and shown, and one save follows.
                if (ultraListViewCategories.SelectedItems.Contains(itemCategory) == true)
                {
                    if (itemCategory.CheckState != CheckState.Checked)
                    {
                        bChanged = true;
                        itemCategory.CheckState = CheckState.Checked;
                        Category category = (Category)itemCategory.Value;
                        if (category != null)
                        {
                            category.Visible = true;
                        }
                    }
                }
                else if (itemCategory.CheckState == CheckState.Checked)
                {
                    // Only an unselected item that was checked counts as a change. Unselected
                    // items that are already unchecked are not touched.
                    bChanged = true;
                    itemCategory.CheckState = CheckState.Unchecked;
                    Category category = (Category)itemCategory.Value;
                    if (category != null)
                    {
                        category.Visible = false;
                    }
                }
            }



            // If the selection already matched the checked items, nothing was changed and no save
            // or event follows.
            if (bChanged == true)
            {
                m_categories.Save();
                UpdateFilterLabel();

                if (this.CategoryVisibilityChanged != null)
                {
                    this.CategoryVisibilityChanged(this, null);
                }

                ultraTabControl.Tabs["Categories"].Appearance.FontData.Bold = Infragistics.Win.DefaultableBoolean.False;
            }
            RemoveCurrentProcessing(System.Reflection.MethodBase.GetCurrentMethod());
        }
        catch (Exception error)
        {
            RemoveCurrentProcessing(System.Reflection.MethodBase.GetCurrentMethod());
            ErrorHandler.StackError(error);
            throw;
        }
    }
    /// <summary>
    /// Checks every category item regardless of selection and marks each held Category visible.
    /// </summary>
    public void ShowAllCategories()
    {
        try
        {
            AddCurrentProcessing(System.Reflection.MethodBase.GetCurrentMethod());

            bool bChanged = false;

            foreach(UltraListViewItem itemCategory in ultraListViewCategories.Items)
            {
                // Items already checked are skipped, so calling this when everything is visible
                // causes no save and no event.
                if (itemCategory.CheckState != CheckState.Checked)
                {
                    bChanged = true;
                    itemCategory.CheckState = CheckState.Checked;
                    Category category = (Category)itemCategory.Value;
                    if (category != null)
                    {
                        category.Visible = true;
                    }
                }
            }

            // Save, label refresh, event and tab font follow the same pattern as the other Show
            // methods for categories.
            if (bChanged == true)
            {
                m_categories.Save();
                UpdateFilterLabel();

                if (this.CategoryVisibilityChanged != null)
                {
                    this.CategoryVisibilityChanged(this, null);
                }

                ultraTabControl.Tabs["Categories"].Appearance.FontData.Bold = Infragistics.Win.DefaultableBoolean.False;
            }
            RemoveCurrentProcessing(System.Reflection.MethodBase.GetCurrentMethod());
        }
        catch (Exception error)
        {
            RemoveCurrentProcessing(System.Reflection.MethodBase.GetCurrentMethod());
            ErrorHandler.StackError(error);
            throw;
        }
    }
    /// <summary>
    /// Same steps as ShowSelectedCategories, applied to the priority list, with m_priorities saved,
    /// PriorityVisibilityChanged raised and the Priorities tab updated.
    /// </summary>
    public void ShowSelectedPriorities()
    {
        try
        {
            AddCurrentProcessing(System.Reflection.MethodBase.GetCurrentMethod());

                bool bChanged = false;

                foreach(UltraListViewItem itemSelected in ultraListViewPriorities.SelectedItems)
                {
                    if (itemSelected.CheckState != CheckState.Checked)
                    {
                        bChanged = true;
                        itemSelected.CheckState = CheckState.Checked;
                        // The Value is cast to Priority, and a null Value only skips the Visible
                        // update.
                        Priority priority = (Priority)itemSelected.Value;
                        if (priority != null)
                        {
                            priority.Visible = true;
                        }
                    }
                }


                // With no changed item, the priority collection is not saved and listeners are not
                // notified.
                if (bChanged == true)
                {
                    m_priorities.Save();
                    UpdateFilterLabel();

                    if (this.PriorityVisibilityChanged != null)
                    {
                        this.PriorityVisibilityChanged(this, null);
                    }

                    ultraTabControl.Tabs["Priorities"].Appearance.FontData.Bold = Infragistics.Win.DefaultableBoolean.False;
                }
            RemoveCurrentProcessing(System.Reflection.MethodBase.GetCurrentMethod());
        }
        catch (Exception error)
        {
            RemoveCurrentProcessing(System.Reflection.MethodBase.GetCurrentMethod());
            ErrorHandler.StackError(error);
            throw;
        }
    }
    /// <summary>
    /// Makes the checked priorities match the selection, showing selected ones and hiding checked
    /// ones that are not selected.
    /// </summary>
    public void ShowOnlySelectedPriorities()
    {
        try
        {
            AddCurrentProcessing(System.Reflection.MethodBase.GetCurrentMethod());

            bool bChanged = false;

            foreach (UltraListViewItem itemPriority in ultraListViewPriorities.Items)
            {
                // SelectedItems.Contains is evaluated for each item, so every item in the list is
                // compared against the current selection.
                if (ultraListViewPriorities.SelectedItems.Contains(itemPriority) == true)
                {
                    if (itemPriority.CheckState != CheckState.Checked)
                    {
                        bChanged = true;
                        itemPriority.CheckState = CheckState.Checked;
                        Priority priority = (Priority)itemPriority.Value;
                        if (priority != null)
                        {
                            priority.Visible = true;
                        }
                    }
                }
                else if (itemPriority.CheckState == CheckState.Checked)
                {
                    // An unchecked item that is not selected stays as it is and does not set
                    // bChanged.
                    bChanged = true;
                    itemPriority.CheckState = CheckState.Unchecked;
                    Priority priority = (Priority)itemPriority.Value;
                    if (priority != null)
                    {
                        priority.Visible = false;
                    }
                }
            }


            // Runs only if at least one priority was checked or unchecked by the loop.
            if (bChanged == true)
            {
                m_priorities.Save();
                UpdateFilterLabel();

                if (this.PriorityVisibilityChanged != null)
                {
                    this.PriorityVisibilityChanged(this, null);
                }

                ultraTabControl.Tabs["Priorities"].Appearance.FontData.Bold = Infragistics.Win.DefaultableBoolean.False;
            }
            RemoveCurrentProcessing(System.Reflection.MethodBase.GetCurrentMethod());
        }
        catch (Exception error)
        {
            RemoveCurrentProcessing(System.Reflection.MethodBase.GetCurrentMethod());
            ErrorHandler.StackError(error);
            throw;
        }
    }
    /// <summary>
    /// Checks every priority item and marks each held Priority visible.
    /// </summary>
    public void ShowAllPriorities()
    {
        try
        {
            AddCurrentProcessing(System.Reflection.MethodBase.GetCurrentMethod());

                bool bChanged = false;

                foreach(UltraListViewItem itemPriority in ultraListViewPriorities.Items)
                {
                    if (itemPriority.CheckState != CheckState.Checked)
                    {
                        bChanged = true;
                        itemPriority.CheckState = CheckState.Checked;
                        Priority priority = (Priority)itemPriority.Value;
                        if (priority != null)
                        {
                            priority.Visible = true;
                        }
                    }
                }

                // Skips saving and notification when every priority was already checked.
                if (bChanged == true)
                {
                    m_priorities.Save();
                    UpdateFilterLabel();

                    if (this.PriorityVisibilityChanged != null)
                    {
                        this.PriorityVisibilityChanged(this, null);
                    }

                    ultraTabControl.Tabs["Priorities"].Appearance.FontData.Bold = Infragistics.Win.DefaultableBoolean.False;
                }
            RemoveCurrentProcessing(System.Reflection.MethodBase.GetCurrentMethod());
        }
        catch (Exception error)
        {
            RemoveCurrentProcessing(System.Reflection.MethodBase.GetCurrentMethod());
            ErrorHandler.StackError(error);
            throw;
        }
    }
    /// <summary>
    /// Same steps as ShowSelectedCategories for the location list, working on EventLocation
    /// objects, saving m_locations and raising LocationVisibilityChanged.
    /// </summary>
    public void ShowSelectedLocations()
    {
        try
        {
            AddCurrentProcessing(System.Reflection.MethodBase.GetCurrentMethod());

                bool bChanged = false;

                foreach(UltraListViewItem itemSelected in ultraListViewLocations.SelectedItems)
                {
                    if (itemSelected.CheckState != CheckState.Checked)
                    {
                        bChanged = true;
                        itemSelected.CheckState = CheckState.Checked;
                        // The Value is cast to EventLocation. Any other type throws and is handled
                        // by the catch block.
                        EventLocation location = (EventLocation)itemSelected.Value;
                        if (location != null)
                        {
                            location.Visible = true;
                        }
                    }
                }

                // Saves and notifies only when a location was newly checked.
                if (bChanged == true)
                {
                    m_locations.Save();

                    UpdateFilterLabel();

                    if (this.LocationVisibilityChanged != null)
                    {
                        this.LocationVisibilityChanged(this, null);
                    }

                    ultraTabControl.Tabs["Locations"].Appearance.FontData.Bold = Infragistics.Win.DefaultableBoolean.False;
                }
            RemoveCurrentProcessing(System.Reflection.MethodBase.GetCurrentMethod());
        }
        catch (Exception error)
        {
            RemoveCurrentProcessing(System.Reflection.MethodBase.GetCurrentMethod());
            ErrorHandler.StackError(error);
            throw;
        }
    }
    /// <summary>
    /// Makes the checked locations equal the selected ones, updating each EventLocation's Visible
    /// flag to match.
    /// </summary>
    public void ShowOnlySelectedLocations()
    {
        try
        {
            AddCurrentProcessing(System.Reflection.MethodBase.GetCurrentMethod());

            bool bChanged = false;

            foreach(UltraListViewItem itemLocation in ultraListViewLocations.Items)
            {
                if (ultraListViewLocations.SelectedItems.Contains(itemLocation) == true)
                {
                    if (itemLocation.CheckState != CheckState.Checked)
                    {
                        bChanged = true;
                        itemLocation.CheckState = CheckState.Checked;
                        EventLocation location = (EventLocation)itemLocation.Value;
                        if (location != null)
                        {
                            location.Visible = true;
                        }
                    }
                }
                else if (itemLocation.CheckState == CheckState.Checked)
                {
                    // A checked location outside the selection is unchecked and hidden.
                    bChanged = true;
                    itemLocation.CheckState = CheckState.Unchecked;
                    EventLocation location = (EventLocation)itemLocation.Value;
                    if (location != null)
                    {
                        location.Visible = false;
                    }
                }
            }


            // No save or event when the check states already matched the selection.
            if (bChanged == true)
            {
                m_locations.Save();

                UpdateFilterLabel();

                if (this.LocationVisibilityChanged != null)
                {
                    this.LocationVisibilityChanged(this, null);
                }

                ultraTabControl.Tabs["Locations"].Appearance.FontData.Bold = Infragistics.Win.DefaultableBoolean.False;
            }
            RemoveCurrentProcessing(System.Reflection.MethodBase.GetCurrentMethod());
        }
        catch (Exception error)
        {
            RemoveCurrentProcessing(System.Reflection.MethodBase.GetCurrentMethod());
            ErrorHandler.StackError(error);
            throw;
        }
    }
    /// <summary>
    /// Checks every location item and marks each held EventLocation visible.
    /// </summary>
    public void ShowAllLocations()
    {
        try
        {
            AddCurrentProcessing(System.Reflection.MethodBase.GetCurrentMethod());

            bool bChanged = false;

            foreach(UltraListViewItem itemLocation in ultraListViewLocations.Items)
            {
                if (itemLocation.CheckState != CheckState.Checked)
                {
                    bChanged = true;
                    itemLocation.CheckState = CheckState.Checked;
                    EventLocation location = (EventLocation)itemLocation.Value;
                    if (location != null)
                    {
                        location.Visible = true;
                    }
                }
            }

            // Saving and notifying are skipped when every location was already checked.
            if (bChanged == true)
            {
                m_locations.Save();

                UpdateFilterLabel();

                if (this.LocationVisibilityChanged != null)
                {
                    this.LocationVisibilityChanged(this, null);
                }

                ultraTabControl.Tabs["Locations"].Appearance.FontData.Bold = Infragistics.Win.DefaultableBoolean.False;
            }
            RemoveCurrentProcessing(System.Reflection.MethodBase.GetCurrentMethod());
        }
        catch (Exception error)
        {
            RemoveCurrentProcessing(System.Reflection.MethodBase.GetCurrentMethod());
            ErrorHandler.StackError(error);
            throw;
        }
    }

    /// <summary>
    /// Unchecks every selected category and hides its Category. Unlike the Show methods, no change
    /// is tracked.
    /// </summary>
    public void HideSelectedCategories()
    {
        try
        {
            AddCurrentProcessing(System.Reflection.MethodBase.GetCurrentMethod());

            foreach(UltraListViewItem itemSelected in ultraListViewCategories.SelectedItems)
            {
                // The state is set even when the item is already unchecked. Setting it again
                // leaves the outcome the same.
                itemSelected.CheckState = CheckState.Unchecked;
                Category category = (Category)itemSelected.Value;
                if (category != null)
                {
                    category.Visible = false;
                }
            }

            // Runs even with an empty selection, so the collection is saved, the label refreshed
            // and the event raised every time.
            m_categories.Save();
            UpdateFilterLabel();

            if (this.CategoryVisibilityChanged != null)
            {
                this.CategoryVisibilityChanged(this, null);
            }

            // Bold on the Categories tab is set here, and the Show methods clear it.
            ultraTabControl.Tabs["Categories"].Appearance.FontData.Bold = Infragistics.Win.DefaultableBoolean.True;
            RemoveCurrentProcessing(System.Reflection.MethodBase.GetCurrentMethod());
        }
        catch (Exception error)
        {
            RemoveCurrentProcessing(System.Reflection.MethodBase.GetCurrentMethod());
            ErrorHandler.StackError(error);
            throw;
        }
    }

    /// <summary>
    /// Unchecks every category item and hides each held Category.
    /// </summary>
    public void HideAllCategories()
    {
        try
        {
            AddCurrentProcessing(System.Reflection.MethodBase.GetCurrentMethod());

            foreach(UltraListViewItem itemCategory in ultraListViewCategories.Items)
            {
                itemCategory.CheckState = CheckState.Unchecked;
                Category category = (Category)itemCategory.Value;
                if (category != null)
                {
                    category.Visible = false;
                }
            }


            // Saved and announced unconditionally, even if every category was already hidden.
            m_categories.Save();
            UpdateFilterLabel();

            if (this.CategoryVisibilityChanged != null)
            {
                this.CategoryVisibilityChanged(this, null);
            }

            // The tab is set bold on each call.
            ultraTabControl.Tabs["Categories"].Appearance.FontData.Bold = Infragistics.Win.DefaultableBoolean.True;
            RemoveCurrentProcessing(System.Reflection.MethodBase.GetCurrentMethod());
        }
        catch (Exception error)
        {
            RemoveCurrentProcessing(System.Reflection.MethodBase.GetCurrentMethod());
            ErrorHandler.StackError(error);
            throw;
        }
    }
    /// <summary>
    /// Unchecks the selected priorities and hides each held Priority, then always saves, refreshes
    /// and notifies.
    /// </summary>
    public void HideSelectedPriorities()
    {
        try
        {
            AddCurrentProcessing(System.Reflection.MethodBase.GetCurrentMethod());


            foreach(UltraListViewItem itemSelected in ultraListViewPriorities.SelectedItems)
            {
                itemSelected.CheckState = CheckState.Unchecked;
                Priority priority = (Priority)itemSelected.Value;
                if (priority != null)
                {
                    priority.Visible = false;
                }
            }



            // Saved even when no priority was selected.
            m_priorities.Save();
            UpdateFilterLabel();

            if (this.PriorityVisibilityChanged != null)
            {
                this.PriorityVisibilityChanged(this, null);
            }

            // Sets the Priorities tab bold, and the Show methods clear it again.
            ultraTabControl.Tabs["Priorities"].Appearance.FontData.Bold = Infragistics.Win.DefaultableBoolean.True;
            RemoveCurrentProcessing(System.Reflection.MethodBase.GetCurrentMethod());
        }
        catch (Exception error)
        {
            RemoveCurrentProcessing(System.Reflection.MethodBase.GetCurrentMethod());
            ErrorHandler.StackError(error);
            throw;
        }
    }
    /// <summary>
    /// Unchecks every priority item and hides each held Priority.
    /// </summary>
    public void HideAllPriorities()
    {
        try
        {
            AddCurrentProcessing(System.Reflection.MethodBase.GetCurrentMethod());

            foreach(UltraListViewItem itemPriority in ultraListViewPriorities.Items)
            {
                itemPriority.CheckState = CheckState.Unchecked;
                Priority priority = (Priority)itemPriority.Value;
                if (priority != null)
                {
                    priority.Visible = false;
                }
            }

            // Runs whether or not any priority changed, so listeners are notified on every call.
            m_priorities.Save();
            UpdateFilterLabel();

            if (this.PriorityVisibilityChanged != null)
            {
                this.PriorityVisibilityChanged(this, null);
            }

            // Marks the Priorities tab bold.
            ultraTabControl.Tabs["Priorities"].Appearance.FontData.Bold = Infragistics.Win.DefaultableBoolean.True;
            RemoveCurrentProcessing(System.Reflection.MethodBase.GetCurrentMethod());
        }
        catch (Exception error)
        {
            RemoveCurrentProcessing(System.Reflection.MethodBase.GetCurrentMethod());
            ErrorHandler.StackError(error);
            throw;
        }
    }
    /// <summary>
    /// Unchecks the selected locations and hides each held EventLocation, then always saves and
    /// notifies.
    /// </summary>
    public void HideSelectedLocations()
    {
        try
        {
            AddCurrentProcessing(System.Reflection.MethodBase.GetCurrentMethod());


            foreach(UltraListViewItem itemSelected in ultraListViewLocations.SelectedItems)
            {
                itemSelected.CheckState = CheckState.Unchecked;
                // The same cast and null rules apply as in the Show methods: a wrong type throws,
                // and a null Value only skips the Visible update.
                EventLocation location = (EventLocation)itemSelected.Value;
                if (location != null)
                {
                    location.Visible = false;
                }
            }




            // Saved even when the selection was empty.
            m_locations.Save();
            UpdateFilterLabel();

            if (this.LocationVisibilityChanged != null)
            {
                this.LocationVisibilityChanged(this, null);
            }

            // Sets the Locations tab bold, and the Show methods clear it.
            ultraTabControl.Tabs["Locations"].Appearance.FontData.Bold = Infragistics.Win.DefaultableBoolean.True;
            RemoveCurrentProcessing(System.Reflection.MethodBase.GetCurrentMethod());
        }
        catch (Exception error)
        {
            RemoveCurrentProcessing(System.Reflection.MethodBase.GetCurrentMethod());
            ErrorHandler.StackError(error);
            throw;
        }
    }
    /// <summary>
    /// Unchecks every location item and hides each held EventLocation.
    /// </summary>
    public void HideAllLocations()
    {
        try
        {
            AddCurrentProcessing(System.Reflection.MethodBase.GetCurrentMethod());

            foreach(UltraListViewItem itemLocation in ultraListViewLocations.Items)
            {
                itemLocation.CheckState = CheckState.Unchecked;
                EventLocation location = (EventLocation)itemLocation.Value;
                if (location != null)
                {
                    location.Visible = false;
                }
            }

            // Saved, refreshed and announced unconditionally after the loop.
            m_locations.Save();
            UpdateFilterLabel();

            if (this.LocationVisibilityChanged != null)
            {
                this.LocationVisibilityChanged(this, null);
            }

            // Marks the Locations tab bold on each call.
            ultraTabControl.Tabs["Locations"].Appearance.FontData.Bold = Infragistics.Win.DefaultableBoolean.True;
            RemoveCurrentProcessing(System.Reflection.MethodBase.GetCurrentMethod());
        }
        catch (Exception error)
        {
            RemoveCurrentProcessing(System.Reflection.MethodBase.GetCurrentMethod());
            ErrorHandler.StackError(error);
            throw;
        }
    }

    #endregion
}

}
