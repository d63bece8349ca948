/*
 * Event handlers for the calendar items control that keep its list views, toolbar and calendar
 * picker in step with user actions and with add events from the priority and location collections.
 * The two add handlers move themselves onto the UI thread with BeginInvoke. They do work only when
 * FormMain.AllowLocalProcessing and ProcessEvents are both true, and they bracket that work with
 * AddCurrentProcessing and RemoveCurrentProcessing. Toolbar clicks are routed by tool key to
 * category, priority and location actions, and tool state and captions are refreshed from the
 * current selections just before a toolbar dropdown opens. Every non-empty handler catches any
 * exception and passes it to ErrorHandler.DisplayError instead of letting it escape into the
 * WinForms event loop.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.SupportDialogs;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win.UltraWinSchedule;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinToolbars;

namespace Pribedex.Applications.Selmezo
{
    public partial class ControlCalendarItems : LocalizableControl
    {
        /// <summary>
        /// Rebuilds the whole priority list view from m_priorities.PriorityValues rather than
        /// adding only the new entry, then activates and selects the item for e.Priority so the
        /// newly added type is highlighted.
        /// </summary>
        private void priorities_PriorityAddedEvent(object sender, PriorityEventArgs e)
        {
            try
            {
                // The check is made against the main form, but the call is queued on this control;
                // both are expected to live on the UI thread.
                if (Utilities.MainForm.InvokeRequired)
                {
                    // BeginInvoke queues the same handler with the same arguments and returns at
                    // once; the early return stops the body from touching controls on the raising
                    // thread.
                    BeginInvoke(new priorities_PriorityAddedEventDelegate(priorities_PriorityAddedEvent), new object[] { sender, e });
                    return;
                }
                // When either flag is false the event is dropped entirely, so the list view keeps
                // its old contents until some other refresh runs.
                if (FormMain.AllowLocalProcessing && ProcessEvents)
                {
                    // Registers this method as in progress; it is removed again on the normal path
                    // below and also in the catch block, so a failure does not leave it
                    // registered.
                    AddCurrentProcessing(MethodBase.GetCurrentMethod());

                    // Detaches the Priority object from every existing item before the collection
                    // is cleared.
                    foreach (UltraListViewItemBase currItem in ultraListViewPriorities.Items)
                    {
                        Priority priority = (Priority) currItem.Value;
                        currItem.Value = null;
                    }

                    ultraListViewPriorities.Items.Clear();

                    // Items are keyed by the priority ID as a string, so the Exists test keeps
                    // only the first priority for each ID, e.g. IDs 1, 2, 2 yield two items.
                    foreach (Priority priority in m_priorities.PriorityValues)
                    {
                        if (!ultraListViewPriorities.Items.Exists(priority.ID.ToString()))
                        {
                            UltraListViewItem currItem = ultraListViewPriorities.Items.Add(priority.ID.ToString(),
                                                                                           priority);
                            // Every rebuilt item starts checked, whatever check state it had
                            // before the rebuild.
                            currItem.CheckState = CheckState.Checked;
                            // Colours are stored as separate R, G, B bytes and combined with alpha
                            // 255, so the item colour is always fully opaque before
                            // GetFriendlyColor adjusts it.
                            currItem.Appearance.BackColor =
                                Utilities.GetFriendlyColor(Color.FromArgb(255, priority.BackColorR, priority.BackColorG,
                                                                          priority.BackColorB));
                            currItem.Appearance.BackColor2 =
                                Utilities.GetFriendlyColor(Color.FromArgb(255, priority.BackColorR2,
                                                                          priority.BackColorG2, priority.BackColorB2));
                            currItem.Appearance.ForeColor =
                                Utilities.GetFriendlyColor(Color.FromArgb(255, priority.ForeColorR, priority.ForeColorG,
                                                                          priority.ForeColorB));
                            // The stored gradient value is cast straight to the Infragistics
                            // GradientStyle enum, so it must hold a valid member number of that
                            // enum.
                            currItem.Appearance.BackGradientStyle = (GradientStyle) priority.GradientStyle;
                            currItem.Appearance.FontData.Name = priority.FontName;
                            currItem.Appearance.FontData.SizeInPoints = priority.FontSize;
                            // Bold, italic and underline are first reset to False so that each
                            // flag ends up explicit, and only the flags set on the priority are
                            // switched to True below.
                            currItem.Appearance.FontData.Bold = DefaultableBoolean.False;
                            currItem.Appearance.FontData.Italic = DefaultableBoolean.False;
                            currItem.Appearance.FontData.Underline = DefaultableBoolean.False;

                            if (priority.FontBold)
                            {
                                currItem.Appearance.FontData.Bold = DefaultableBoolean.True;
                            }
                            if (priority.FontItalic)
                            {
                                currItem.Appearance.FontData.Italic = DefaultableBoolean.True;
                            }
                            if (priority.FontUnderline)
                            {
                                currItem.Appearance.FontData.Underline = DefaultableBoolean.True;
                            }
                            // Only the first true flag among left, center and right is applied,
                            // e.g. TextLeft and TextRight both true gives Left; with none set,
                            // TextHAlign keeps the appearance default.
                            if (priority.TextLeft)
                            {
                                currItem.Appearance.TextHAlign = HAlign.Left;
                            }
                            else if (priority.TextCenter)
                            {
                                currItem.Appearance.TextHAlign = HAlign.Center;
                            }
                            else if (priority.TextRight)
                            {
                                currItem.Appearance.TextHAlign = HAlign.Right;
                            }

                            // Marks the item for the priority that raised the event as active and
                            // adds it to the selection, without clearing any items that are
                            // already selected.
                            if (priority == e.Priority)
                            {
                                currItem.Activate();
                                ultraListViewPriorities.SelectedItems.Add(currItem);
                            }
                        }
                    }

                    // Runs only on the success path; on an exception the catch block performs the
                    // same removal before showing the error.
                    RemoveCurrentProcessing(MethodBase.GetCurrentMethod());
                }
            }
            catch (Exception error)
            {
                RemoveCurrentProcessing(MethodBase.GetCurrentMethod());
                ErrorHandler.DisplayError(error);
            }
        }

        /// <summary>
        /// Unlike the priority handler, this adds only the location carried by the event and leaves
        /// the existing items untouched.
        /// </summary>
        private void locations_LocationAddedEvent(object sender, LocationEventArgs e)
        {
            try
            {
                // Same UI thread marshalling as the priority handler: re-queue via BeginInvoke and
                // return so the body never runs off the UI thread.
                if (Utilities.MainForm.InvokeRequired)
                {
                    BeginInvoke(new locations_LocationAddedEventDelegate(locations_LocationAddedEvent),
                                new object[] { sender, e });
                    return;
                }
                if (FormMain.AllowLocalProcessing && ProcessEvents)
                {
                    AddCurrentProcessing(MethodBase.GetCurrentMethod());

                    var location = e.Location;

                    // Location items are keyed by Name, so a location whose name is already listed
                    // is skipped, and no item is styled or selected for it.
                    if (!ultraListViewLocations.Items.Exists(location.Name))
                    {
                        var currItem =
                            ultraListViewLocations.Items.Add(location.Name, location);
                        currItem.CheckState = CheckState.Checked;
                        // Styling follows the same rules as the priority items: opaque RGB
                        // colours, a gradient cast from the stored number, font flags reset then
                        // set, and the first true alignment flag wins.
                        currItem.Appearance.BackColor =
                            Utilities.GetFriendlyColor(Color.FromArgb(255, location.BackColorR, location.BackColorG,
                                                                      location.BackColorB));
                        currItem.Appearance.BackColor2 =
                            Utilities.GetFriendlyColor(Color.FromArgb(255, location.BackColorR2,
                                                                      location.BackColorG2, location.BackColorB2));
                        currItem.Appearance.ForeColor =
                            Utilities.GetFriendlyColor(Color.FromArgb(255, location.ForeColorR, location.ForeColorG,
                                                                      location.ForeColorB));
                        currItem.Appearance.BackGradientStyle = (GradientStyle) location.GradientStyle;
                        currItem.Appearance.FontData.Name = location.FontName;
                        currItem.Appearance.FontData.SizeInPoints = location.FontSize;
                        currItem.Appearance.FontData.Bold = DefaultableBoolean.False;
                        currItem.Appearance.FontData.Italic = DefaultableBoolean.False;
                        currItem.Appearance.FontData.Underline = DefaultableBoolean.False;

                        if (location.FontBold)
                        {
                            currItem.Appearance.FontData.Bold = DefaultableBoolean.True;
                        }
                        if (location.FontItalic)
                        {
                            currItem.Appearance.FontData.Italic = DefaultableBoolean.True;
                        }
                        if (location.FontUnderline)
                        {
                            currItem.Appearance.FontData.Underline = DefaultableBoolean.True;
                        }
                        if (location.TextLeft)
                        {
                            currItem.Appearance.TextHAlign = HAlign.Left;
                        }
                        else if (location.TextCenter)
                        {
                            currItem.Appearance.TextHAlign = HAlign.Center;
                        }
                        else if (location.TextRight)
                        {
                            currItem.Appearance.TextHAlign = HAlign.Right;
                        }

                        // Activates the new item and adds it to the current selection.
                        if (location == e.Location)
                        {
                            currItem.Activate();
                            ultraListViewLocations.SelectedItems.Add(currItem);
                        }
                    }

                    RemoveCurrentProcessing(MethodBase.GetCurrentMethod());
                }
            }
            catch (Exception error)
            {
                RemoveCurrentProcessing(MethodBase.GetCurrentMethod());
                ErrorHandler.DisplayError(error);
            }
        }

        /// <summary>
        /// Dispatches by the tool's Key string, so each case label must match the key defined on
        /// the toolbar tool exactly; an unknown key falls through the switch and does nothing.
        /// </summary>
        private void ultraToolbarsManager_ToolClick(object sender, ToolClickEventArgs e)
        {
            try
            {
                switch (e.Tool.Key)
                {
                    case "New Category":
                        CreateNewCategory();

                        break;
                    case "Delete Category":
                        DeleteSelectedCategory();
                        break;
                    case "Hide Selected Categories":
                        HideSelectedCategories();
                        break;
                    case "Hide All Categories":
                        HideAllCategories();
                        break;
                    case "Show Selected Categories":
                        ShowSelectedCategories();
                        break;
                    case "Show Only the Selected Category":
                        ShowOnlySelectedCategories();
                        break;
                    case "Show All Categories":
                        ShowAllCategories();
                        break;
                    // The properties tools raise this control's own DoubleClick events, passing
                    // along the toolbar's sender and ToolClickEventArgs; the null check skips the
                    // call when nobody has subscribed.
                    case "Category Properties":
                        if (DoubleClickCategory != null)
                        {
                            DoubleClickCategory(sender, e);
                        }
                        break;
                    case "New Priority Type":
                        CreateNewPriority();
                        break;
                    case "Delete Priority Type":
                        DeleteSelectedPriority();
                        break;
                    case "Hide Selected Priority Types":
                        HideSelectedPriorities();
                        break;
                    case "Hide All Priority Types":
                        HideAllPriorities();
                        break;
                    case "Show Selected Priority Types":
                        ShowSelectedPriorities();
                        break;
                    case "Show Only the Selected Priority":
                        ShowOnlySelectedPriorities();
                        break;
                    case "Show All Priority Types":
                        ShowAllPriorities();
                        break;
                    case "Priority Type Properties":
                        if (DoubleClickPriority != null)
                        {
                            DoubleClickPriority(sender, e);
                        }
                        break;
                    case "New Location":
                        CreateNewLocation();
                        break;
                    case "Delete Location":
                        DeleteSelectedLocation();
                        break;
                    case "Hide Selected Locations":
                        HideSelectedLocations();
                        break;
                    case "Hide All Locations":
                        HideAllLocations();
                        break;
                    case "Show Selected Locations":
                        ShowSelectedLocations();
                        break;
                    case "Show Only the Selected Location":
                        ShowOnlySelectedLocations();
                        break;
                    case "Show All Locations":
                        ShowAllLocations();
                        break;
                    case "Location Properties":
                        if (DoubleClickLocation != null)
                        {
                            DoubleClickLocation(sender, e);
                        }
                        break;
                }
            }
            catch (Exception error)
            {
                ErrorHandler.DisplayError(error);
            }
        }

        /// <summary>
        /// Only the Delete key acts, by deleting the selected categories; any other key is ignored
        /// here and left to the list view.
        /// </summary>
        private void ultraListViewCategories_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Delete)
                {
                    DeleteSelectedCategory();
                }
            }
            catch (Exception error)
            {
                ErrorHandler.DisplayError(error);
            }
        }

        /// <summary>
        /// Delete removes the selected priority types through the same method the toolbar's Delete
        /// Priority Type tool uses.
        /// </summary>
        private void ultraListViewPriorities_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Delete)
                {
                    DeleteSelectedPriority();
                }
            }
            catch (Exception error)
            {
                ErrorHandler.DisplayError(error);
            }
        }

        /// <summary>
        /// Delete removes the selected locations through the same method the toolbar's Delete
        /// Location tool uses.
        /// </summary>
        private void ultraListViewLocations_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Delete)
                {
                    DeleteSelectedLocation();
                }
            }
            catch (Exception error)
            {
                ErrorHandler.DisplayError(error);
            }
        }

        /// <summary>
        /// Runs before a toolbar dropdown opens, so the enabled state and the singular or plural
        /// captions match the selections in the three list views at that moment.
        /// </summary>
        private void ultraToolbarsManager_BeforeToolDropdown(object sender, BeforeToolDropdownEventArgs e)
        {
            try
            {
                // With no category selected, only the Delete tool is disabled and the Show and
                // Hide captions keep whatever text they last had.
                if (ultraListViewCategories.SelectedItems.Count > 0)
                {
                    ultraToolbarsManager.Tools["Delete Category"].SharedProps.Enabled = true;

                    // One selected item gets singular captions and two or more get plural ones,
                    // looked up from localized resources through SR.GetString.
                    if (ultraListViewCategories.SelectedItems.Count == 1)
                    {
                        ultraToolbarsManager.Tools["Delete Category"].SharedProps.Caption =
                            SR.GetString("DELETE_CATEGORY");
                        ultraToolbarsManager.Tools["Show Selected Categories"].SharedProps.Caption =
                            SR.GetString("SHOW_SELECTED_CATEGORY");
                        ultraToolbarsManager.Tools["Hide Selected Categories"].SharedProps.Caption =
                            SR.GetString("HIDE_SELECTED_CATEGORY");
                    }
                    else
                    {
                        ultraToolbarsManager.Tools["Delete Category"].SharedProps.Caption =
                            SR.GetString("DELETE_CATEGORIES");
                        ultraToolbarsManager.Tools["Show Selected Categories"].SharedProps.Caption =
                            SR.GetString("SHOW_SELECTED_CATEGORIES");
                        ultraToolbarsManager.Tools["Hide Selected Categories"].SharedProps.Caption =
                            SR.GetString("HIDE_SELECTED_CATEGORIES");
                    }
                }
                else
                {
                    ultraToolbarsManager.Tools["Delete Category"].SharedProps.Enabled = false;
                }

                if (ultraListViewPriorities.SelectedItems.Count > 0)
                {
                    // Only the first selected priority is checked, e.g. with IDs 10 and 3 selected
                    // and 10 first the Delete tool is disabled, but with 3 first it is enabled.
                    var priority = (Priority) ultraListViewPriorities.SelectedItems[0].Value;
                    ultraToolbarsManager.Tools["Delete Priority Type"].SharedProps.Enabled = priority.ID != 10;
                    if (ultraListViewPriorities.SelectedItems.Count == 1)
                    {
                        ultraToolbarsManager.Tools["Delete Priority Type"].SharedProps.Caption =
                            SR.GetString("DELETE_PRIORITY_TYPE");
                        ultraToolbarsManager.Tools["Show Selected Priority Types"].SharedProps.Caption =
                            SR.GetString("SHOW_SELECTED_PRIORITY_TYPE");
                        ultraToolbarsManager.Tools["Hide Selected Priority Types"].SharedProps.Caption =
                            SR.GetString("HIDE_SELECTED_PRIORITY_TYPE");
                    }
                    else
                    {
                        ultraToolbarsManager.Tools["Delete Priority Type"].SharedProps.Caption =
                            SR.GetString("DELETE_PRIORITY_TYPES");
                        ultraToolbarsManager.Tools["Show Selected Priority Types"].SharedProps.Caption =
                            SR.GetString("SHOW_SELECTED_PRIORITY_TYPES");
                        ultraToolbarsManager.Tools["Hide Selected Priority Types"].SharedProps.Caption =
                            SR.GetString("HIDE_SELECTED_PRIORITY_TYPES");
                    }
                }
                else
                {
                    ultraToolbarsManager.Tools["Delete Priority Type"].SharedProps.Enabled = false;
                }

                if (ultraListViewLocations.SelectedItems.Count > 0)
                {
                    // Only the first selected location decides: Delete is enabled when its Name
                    // has a length greater than zero, whatever the other selected locations hold.
                    var location = (EventLocation) ultraListViewLocations.SelectedItems[0].Value;
                    ultraToolbarsManager.Tools["Delete Location"].SharedProps.Enabled = location.Name.Length > 0;
                    if (ultraListViewLocations.SelectedItems.Count == 1)
                    {
                        ultraToolbarsManager.Tools["Delete Location"].SharedProps.Caption =
                            SR.GetString("DELETE_LOCATION");
                        ultraToolbarsManager.Tools["Show Selected Locations"].SharedProps.Caption =
                            SR.GetString("SHOW_SELECTED_LOCATION");
                        ultraToolbarsManager.Tools["Hide Selected Locations"].SharedProps.Caption =
                            SR.GetString("HIDE_SELECTED_LOCATION");
                    }
                    else
                    {
                        ultraToolbarsManager.Tools["Delete Location"].SharedProps.Caption =
                            SR.GetString("DELETE_LOCATIONS");
                        ultraToolbarsManager.Tools["Show Selected Locations"].SharedProps.Caption =
                            SR.GetString("SHOW_SELECTED_LOCATIONS");
                        ultraToolbarsManager.Tools["Hide Selected Locations"].SharedProps.Caption =
                            SR.GetString("HIDE_SELECTED_LOCATIONS");
                    }
                }
                else
                {
                    ultraToolbarsManager.Tools["Delete Location"].SharedProps.Enabled = false;
                }
            }
            catch (Exception error)
            {
                ErrorHandler.DisplayError(error);
            }
        }

        /// <summary>
        /// Resets every filter by showing all calendars, categories, priorities and locations, in
        /// that order.
        /// </summary>
        private void ultraButtonClearFilter_Click(object sender, EventArgs e)
        {
            try
            {
                ShowAllCalendars();
                ShowAllCategories();
                ShowAllPriorities();
                ShowAllLocations();
            }
            catch (Exception error)
            {
                ErrorHandler.DisplayError(error);
            }
        }

        /// <summary>
        /// Expanding and collapsing both go through the same refresh, so the record of collapsed
        /// nodes is updated after each change.
        /// </summary>
        private void ultraTreeCalendars_AfterExpand(object sender, Infragistics.Win.UltraWinTree.NodeEventArgs e)
        {
            try
            {
                UpdateCollapsedNodes();
            }
            catch (Exception error)
            {
                ErrorHandler.DisplayError(error);
            }
        }

        private void ultraTreeCalendars_AfterCollapse(object sender, Infragistics.Win.UltraWinTree.NodeEventArgs e)
        {
            try
            {
                UpdateCollapsedNodes();
            }
            catch (Exception error)
            {
                ErrorHandler.DisplayError(error);
            }
        }

        /// <summary>
        /// Toggles the calendar lock: clicking the UNLOCKED button swaps it for the LOCKED button
        /// and sets SelectedCalendarLock to true.
        /// </summary>
        private void ultraComboEditorActiveCalendar_EditorButtonClick(object sender, EditorButtonEventArgs e)
        {
            try
            {
                if (e.Button.Key == UNLOCKED)
                {
                    (ultraComboEditorActiveCalendar.ButtonsRight)[LOCKED].Visible = true;
                    (ultraComboEditorActiveCalendar.ButtonsRight)[UNLOCKED].Visible = false;
                    ProgramSettings.SelectedCalendarLock = true;
                }
                else
                {
                    (ultraComboEditorActiveCalendar.ButtonsRight)[LOCKED].Visible = false;
                    (ultraComboEditorActiveCalendar.ButtonsRight)[UNLOCKED].Visible = true;
                    ProgramSettings.SelectedCalendarLock = false;
                }
            }
            catch (Exception error)
            {
                ErrorHandler.DisplayError(error);
            }
        }

        private void ultraComboEditorActiveCalendar_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                // The as cast gives null when the value is empty or not an Owner, and in that case
                // the stored calendar name keeps its previous value.
                var currCalendar = ultraComboEditorActiveCalendar.Value as Owner;
                if (currCalendar != null)
                {
                    ProgramSettings.SelectedCalendarName = currCalendar.Name;
                }
            }
            catch (Exception error)
            {
                ErrorHandler.DisplayError(error);
            }
        }

        /// <summary>
        /// Places the selected-calendar display first, then restores the tab saved in
        /// ProgramSettings.CalendarItemsTab, setting both the active and the selected tab so focus
        /// and the displayed page agree.
        /// </summary>
        private void ControlCalendarItems_Load(object sender, EventArgs e)
        {
            try
            {
                UpdateSelectedCalendarLocation();

                // The Tabs indexer throws if the saved value matches no tab; the catch block then
                // shows the error and the default tab stays in place.
                ultraTabControl.ActiveTab = ultraTabControl.Tabs[ProgramSettings.CalendarItemsTab];
                ultraTabControl.SelectedTab = ultraTabControl.Tabs[ProgramSettings.CalendarItemsTab];
            }
            catch (Exception error)
            {
                ErrorHandler.DisplayError(error);
            }
        }

        /// <summary>
        /// Repeats the placement done on load so the selected-calendar display follows every change
        /// of control size.
        /// </summary>
        private void ControlCalendarItems_Resize(object sender, EventArgs e)
        {
            try
            {
                UpdateSelectedCalendarLocation();
            }
            catch (Exception error)
            {
                ErrorHandler.DisplayError(error);
            }
        }

        private void ultraTreeCalendars_BeforeLabelEdit(object sender,
                                                        Infragistics.Win.UltraWinTree.CancelableNodeEventArgs e)
        {

        }

        private void ultraTreeCalendars_BeforeCellExitEditMode(object sender,
                                                               Infragistics.Win.UltraWinTree.
                                                                   BeforeCellExitEditModeEventArgs e)
        {

        }

    }
}
