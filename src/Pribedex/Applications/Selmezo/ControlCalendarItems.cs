/*
 * A user control that shows calendars as a two-level tree of groups and calendar nodes, and shows
 * categories, priorities and locations in three checkable list views, each on its own tab. Host
 * code passes in the schedule data, the main form and the category, priority and location
 * collections through write-only properties, then reads selection and visibility back through
 * getters. The setters of the three collections subscribe this control to their add, remove,
 * rename and appearance events. Calendar nodes carry the calendar id as a string Tag, which is how
 * the code tells them from group nodes. The visibility getters also set Visible on the model
 * object of every checked entry that was hidden.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Infragistics.Win.UltraWinTree;
using Pribedex.Applications.Selmezo.Data;
using Infragistics.Shared;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win.UltraWinToolTip;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.Misc;
using System.Xml.Serialization;
using Infragistics.Win;

namespace Pribedex.Applications.Selmezo
{
    public partial class ControlCalendarItems : LocalizableControl
    {
        private UltraTreeNode m_lastToolTipNode = null;
        private UltraTab m_lastToolTipTab = null;

        /// <summary>
        /// Notifications the control offers its host; the two right-click events carry mouse data,
        /// all others plain EventArgs.
        /// </summary>
        public event EventHandler ViewTypeChanged;
        public event EventHandler SelectedCalendarChanged;
        public event EventHandler SelectedCategoryChanged;
        public event EventHandler SelectedPriorityChanged;
        public event EventHandler SelectedLocationChanged;
        public event EventHandler DoubleClickCalendar;
        public event EventHandler DoubleClickCategory;
        public event EventHandler DoubleClickPriority;
        public event EventHandler DoubleClickLocation;
        public event EventHandler DeleteCommanded;
        public event EventHandler CalendarVisibilityChanged;
        public event EventHandler CategoryVisibilityChanged;
        public event EventHandler PriorityVisibilityChanged;
        public event EventHandler LocationVisibilityChanged;
        public event MouseEventHandler RightClickCalendarGroup;
        public event MouseEventHandler RightClickCalendarName;

        /// <summary>
        /// True only while the m_processingInProgress collection holds no entries; any entry turns
        /// it false.
        /// </summary>
        public bool ProcessEvents { get { return m_processingInProgress.Count == 0; } }

        private int m_calendarsChecked = 0;
        private int m_calendarsUnchecked = 0;
        /// <summary>
        /// These two flags back the read-only TaskCalendarCheckedInProgress and
        /// NoteCalendarCheckedInProgress properties.
        /// </summary>
        private bool m_taskCalendarCheckedInProgress = false;
        private bool m_noteCalendarCheckedInProgress = false;
        /// <summary>
        /// UNLOCKED is used as the key of a right-hand button on ultraComboEditorActiveCalendar;
        /// the SelectedCalendar setter reads that button's Visible flag.
        /// </summary>
        private const string LOCKED = "Locked";
        private const string UNLOCKED = "Unlocked";
        private const string IMAGE_SHARED = "Shared";
        private const string IMAGE_SUBSCRIBED_AND_PUBLISHED = "Subscribed_Published";
        private const string IMAGE_PUBLISHED = "Published";
        private const string IMAGE_SUBSCRIBED = "Subscribed";
        private const string IMAGE_OUTLOOK = "Outlook";
        private const string IMAGE_EXCHANGE = "Exchange";
        private const string IMAGE_GOOGLE = "Google";
        private const string IMAGE_GOOGLE_TASKS = "Google_Tasks";
        private const string IMAGE_SHARED_TASKS = "Shared_Tasks";
        private const string IMAGE_SHARED_NOTES = "Shared_Notes";
        private const string IMAGE_NORMAL = "Normal";
        private const string IMAGE_ACTIVE = "Active";
        private const string IMAGE_INACTIVE = "Inactive";

        // private System.ComponentModel.IContainer components;  // declared in ControlCalendarItems.InitializeComponent.Designer.cs
        private UltraTabControl ultraTabControl;
        private UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private UltraTabPageControl ultraTabPageControl1;
        private UltraTabPageControl ultraTabPageControl2;
        private UltraTabPageControl ultraTabPageControl3;
        private UltraTabPageControl ultraTabPageControl4;
        private UltraTree ultraTreeCalendars;
        private UltraListView ultraListViewCategories;
        private UltraToolTipManager ultraToolTipManager;
        private UltraToolbarsDockArea _ControlCalendarItems_Toolbars_Dock_Area_Left;
        private UltraToolbarsManager ultraToolbarsManager;
        private UltraToolbarsDockArea _ControlCalendarItems_Toolbars_Dock_Area_Right;
        private UltraToolbarsDockArea _ControlCalendarItems_Toolbars_Dock_Area_Top;
        private UltraToolbarsDockArea _ControlCalendarItems_Toolbars_Dock_Area_Bottom;
        private UltraListView ultraListViewPriorities;
        private UltraListView ultraListViewLocations;
        private UltraButton ultraButtonClearFilter;
        private UltraPanel ultraPanelFilter;
        private UltraLabel ultraLabelFilter;
        private System.Windows.Forms.Panel panel1;
        private UltraPanel ultraPanelActiveCalendar;
        private UltraComboEditor ultraComboEditorActiveCalendar;
        private UltraLabel ultraLabelCalendar;

        /// <summary>
        /// The constructor attaches the tree filter to the calendar tree, and one
        /// ListViewDrawFilter instance is shared by all three list views.
        /// </summary>
        private CalendarTreeDrawFilter m_treeDrawFilter = new CalendarTreeDrawFilter();
        private ListViewDrawFilter m_listViewDrawFilter = new ListViewDrawFilter();
        private Dictionary<String, String> m_leftImagesInfo = new Dictionary<String, String>();

        /// <summary>
        /// Write-only; every lookup from a node's id string to an Owner goes through this value, so
        /// it must be set before SelectedCalendar or VisibleCalendars is used.
        /// </summary>
        public Infragistics.Win.UltraWinSchedule.UltraCalendarInfo CalendarInfo
        {
            set { m_calendarInfo = value; }
        }

        /// <summary>
        /// Static, so one form is shared by every instance; the SelectedCalendar setter reads its
        /// IsInitialized flag and its two month views.
        /// </summary>
        public static FormMain MainForm
        {
            set { m_mainForm = value; }
        }

        /// <summary>
        /// Besides storing the collection, the setter subscribes four handlers, so later changes to
        /// the collection reach this control.
        /// </summary>
        public Categories Categories
        {
            set
            {
                m_categories = value;
                m_categories.CategoryAddedEvent += new Categories.CategoryAddedEventHandler(categories_CategoryAddedEvent);
                m_categories.CategoryRemovedEvent += new Categories.CategoryRemovedEventHandler(categories_CategoryRemovedEvent);
                m_categories.CategoryRenamedEvent += new Categories.CategoryRenamedEventHandler(categories_CategoryRenamedEvent);
                m_categories.CategoryAppearanceModified += new Categories.CategoryAppearanceModifiedEventHandler(categories_CategoryAppearanceModified);
            }
        }
        /// <summary>
        /// Same pattern as Categories: store the collection, then subscribe the four change
        /// handlers.
        /// </summary>
        public Priorities Priorities
        {
            set
            {
                m_priorities = value;
                m_priorities.PriorityAddedEvent += new Priorities.PriorityAddedEventHandler(priorities_PriorityAddedEvent);
                m_priorities.PriorityRemovedEvent += new Priorities.PriorityRemovedEventHandler(priorities_PriorityRemovedEvent);
                m_priorities.PriorityRenamedEvent += new Priorities.PriorityRenamedEventHandler(priorities_PriorityRenamedEvent);
                m_priorities.PriorityAppearanceModified += new Priorities.PriorityAppearanceModifiedEventHandler(priorities_PriorityAppearanceModified);
            }
        }
        /// <summary>
        /// Same pattern again, for the event locations.
        /// </summary>
        public EventLocations Locations
        {
            set
            {
                m_locations = value;
                m_locations.LocationAddedEvent += new EventLocations.LocationAddedEventHandler(locations_LocationAddedEvent);
                m_locations.LocationRemovedEvent += new EventLocations.LocationRemovedEventHandler(locations_LocationRemovedEvent);
                m_locations.LocationRenamedEvent += new EventLocations.LocationRenamedEventHandler(locations_LocationRenamedEvent);
                m_locations.LocationAppearanceModified += new EventLocations.LocationAppearanceModifiedEventHandler(locations_LocationAppearanceModified);
            }
        }

        /// <summary>
        /// Reads the combo editor rather than the tree; null when no item is selected or when the
        /// item's DataValue is not an Owner.
        /// </summary>
        public Infragistics.Win.UltraWinSchedule.Owner DefaultCalendar
        {
            get
            {
                Infragistics.Win.UltraWinSchedule.Owner selectedCalendar = null;
                if (ultraComboEditorActiveCalendar.SelectedItem != null)
                {
                    selectedCalendar = ultraComboEditorActiveCalendar.SelectedItem.DataValue as Infragistics.Win.UltraWinSchedule.Owner;
                }
                return selectedCalendar;
            }
        }
        /// <summary>
        /// Returns the calendar of the first selected node whose Tag is a string; group nodes are
        /// skipped. Null when only groups are selected, nothing is selected, or the id has no match
        /// in m_calendarInfo.
        /// </summary>
        public Infragistics.Win.UltraWinSchedule.Owner SelectedCalendar
        {
            get
            {
                Infragistics.Win.UltraWinSchedule.Owner selectedCalendar = null;
                foreach (UltraTreeNode node in ultraTreeCalendars.SelectedNodes)
                {
                    if (node.Tag is string)
                    {
                        string calendarId = node.Tag.ToString();
                        selectedCalendar = Utilities.GetCalendar(m_calendarInfo, calendarId);
                        break;
                    }
                }
                return selectedCalendar;
            }
            // A null value does nothing. Otherwise every calendar node in every group is visited:
            // the match becomes the selected and active node with the arrow image, and every other
            // node has its text refreshed from its calendar and its arrow slot cleared.
            set
            {
                if (value != null)
                {
                    string calendarId = Utilities.GetCalendarId(value);
                    foreach (UltraTreeNode node in ultraTreeCalendars.Nodes)
                    {
                        foreach (UltraTreeNode subnode in node.Nodes)
                        {
                            if (subnode.Tag.ToString() == calendarId)
                            {
                                // Selecting and activating the node may change its group's
                                // expansion, so the state is saved here and put back afterwards.
                                bool expanded = node.Expanded;
                                // A node already selected (a click, or a re-entry from
                                // AfterSelect) keeps the selection as it is.
                                if (!subnode.Selected)
                                {
                                    ultraTreeCalendars.SelectedNodes.Clear();
                                }
                                subnode.Selected = true;
                                ultraTreeCalendars.ActiveNode = subnode;
                                node.Expanded = expanded;
                                // The text is refreshed from the Owner so a renamed calendar shows
                                // its current name.
                                subnode.Text = value.Name;
                                // Slot 1 of LeftImages holds the selection arrow; the other branch
                                // puts the empty image there, so at most the matching nodes show
                                // an arrow.
                                subnode.LeftImages[1] = Properties.Resources.arrow_selected24;

                                // The default-calendar combo follows the tree selection only while
                                // the UNLOCKED button is showing.
                                if (ultraComboEditorActiveCalendar.ButtonsRight[UNLOCKED].Visible)
                                {
                                    SelectDefaultCalendar(value);
                                }
                            }
                            else
                            {
                                // For non-matching nodes the name is refreshed too, but only when
                                // it differs, and nothing changes if the id no longer resolves.
                                string s_calendarId = subnode.Tag.ToString();
                                Infragistics.Win.UltraWinSchedule.Owner c = Utilities.GetCalendar(m_calendarInfo, s_calendarId);
                                if (c != null)
                                {
                                    if (subnode.Text != c.Name)
                                    {
                                        subnode.Text = c.Name;
                                    }
                                }
                                subnode.LeftImages[1] = Properties.Resources.empty24;
                            }
                        }
                    }

                    // Brings the calendar into view in both month views, but only when it is
                    // visible, the main form is initialized, and that view shows owners
                    // separately. Any exception thrown here is discarded, so the selection above
                    // stands either way.
                    try
                    {
                        if (value.Visible && m_mainForm.IsInitialized)
                        {
                            if (m_mainForm.MonthView.MonthView.OwnerDisplayStyle == Infragistics.Win.UltraWinSchedule.OwnerDisplayStyle.Separate)
                            {
                                m_mainForm.MonthView.MonthView.EnsureOwnerInView(value, false);
                            }
                            if (m_mainForm.DesktopCalendar.MonthView.MonthView.OwnerDisplayStyle == Infragistics.Win.UltraWinSchedule.OwnerDisplayStyle.Separate)
                            {
                                m_mainForm.DesktopCalendar.MonthView.MonthView.EnsureOwnerInView(value, false);
                            }
                        }
                    }
                    catch { }
                }
            }
        }

        /// <summary>
        /// Compares DataValue by reference with the given owner and selects the first match; with
        /// no match the combo keeps its current item.
        /// </summary>
        private void SelectDefaultCalendar(Infragistics.Win.UltraWinSchedule.Owner value)
        {
            foreach (ValueListItem item in ultraComboEditorActiveCalendar.Items)
            {
                if (item.DataValue == value)
                {
                    ultraComboEditorActiveCalendar.SelectedItem = item;
                    return;
                }
            }
        }

        /// <summary>
        /// Getter: text of the first selected node whose Tag is not a string, or "" when none is.
        /// Setter: selects and activates the first top-level node whose text equals the value,
        /// without clearing other selected nodes.
        /// </summary>
        public string SelectedGroupName
        {
            get
            {
                string selectedGroupName = "";
                foreach (UltraTreeNode node in ultraTreeCalendars.SelectedNodes)
                {
                    if (!(node.Tag is string))
                    {
                        selectedGroupName = node.Text;
                        break;
                    }
                }
                return selectedGroupName;
            }
            set
            {
                foreach (UltraTreeNode node in ultraTreeCalendars.Nodes)
                {
                    if (node.Text.Equals(value))
                    {
                        node.Selected = true;
                        ultraTreeCalendars.ActiveNode = node;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// An item counts when it is selected or merely active, so the focused item is included
        /// even if not selected. Items whose Value is not a Category are skipped, and the result
        /// keeps list order.
        /// </summary>
        public List<Category> SelectedCategories
        {
            get
            {
                List<Category> selectedCategories = new List<Category>();
                foreach (UltraListViewItem item in ultraListViewCategories.Items)
                {
                    if (item.Value is Category)
                    {
                        if (item.IsSelected || item.IsActive)
                        {
                            selectedCategories.Add((Category)item.Value);
                        }
                    }
                }
                return selectedCategories;
            }
        }
        /// <summary>
        /// Finds the item by reference, activates it and makes it the only selected item; an
        /// unknown value leaves the list as it was.
        /// </summary>
        public Category SelectedCategory
        {
            set
            {
                foreach (UltraListViewItem item in ultraListViewCategories.Items)
                {
                    if (item.Value == value)
                    {
                        item.Activate();
                        ultraListViewCategories.SelectedItems.Clear();
                        ultraListViewCategories.SelectedItems.Add(item);
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Same rule as SelectedCategories: selected or active items holding a Priority, in list
        /// order.
        /// </summary>
        public List<Priority> SelectedPriorities
        {
            get
            {
                List<Priority> selectedPriorities = new List<Priority>();
                foreach (UltraListViewItem item in ultraListViewPriorities.Items)
                {
                    if (item.Value is Priority)
                    {
                        if (item.IsSelected || item.IsActive)
                        {
                            selectedPriorities.Add((Priority)item.Value);
                        }
                    }
                }
                return selectedPriorities;
            }
        }
        /// <summary>
        /// Same as SelectedCategory: activate the matching item and make it the sole selection.
        /// </summary>
        public Priority SelectedPriority
        {
            set
            {
                foreach (UltraListViewItem item in ultraListViewPriorities.Items)
                {
                    if (item.Value == value)
                    {
                        item.Activate();
                        ultraListViewPriorities.SelectedItems.Clear();
                        ultraListViewPriorities.SelectedItems.Add(item);
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Same rule as SelectedCategories, for EventLocation items.
        /// </summary>
        public List<EventLocation> SelectedLocations
        {
            get
            {
                List<EventLocation> selectedLocations = new List<EventLocation>();
                foreach (UltraListViewItem item in ultraListViewLocations.Items)
                {
                    if (item.Value is EventLocation)
                    {
                        if (item.IsSelected || item.IsActive)
                        {
                            selectedLocations.Add((EventLocation)item.Value);
                        }
                    }
                }
                return selectedLocations;
            }
        }
        /// <summary>
        /// Same as SelectedCategory, for the locations list.
        /// </summary>
        public EventLocation SelectedLocation
        {
            set
            {
                foreach (UltraListViewItem item in ultraListViewLocations.Items)
                {
                    if (item.Value == value)
                    {
                        item.Activate();
                        ultraListViewLocations.SelectedItems.Clear();
                        ultraListViewLocations.SelectedItems.Add(item);
                        break;
                    }
                }
            }
        }

        public bool TaskCalendarCheckedInProgress { get { return m_taskCalendarCheckedInProgress; } }
        public bool NoteCalendarCheckedInProgress { get { return m_noteCalendarCheckedInProgress; } }

        /// <summary>
        /// Counts second-level nodes only; group nodes themselves are not counted. For example,
        /// groups with 3 and 2 calendars give 5.
        /// </summary>
        public int CalendarNodeCount
        {
            get
            {
                int nodeCount = 0;
                foreach (UltraTreeNode node in ultraTreeCalendars.Nodes)
                {
                    nodeCount += node.Nodes.Count;
                }
                return nodeCount;
            }
        }

        /// <summary>
        /// Values start at 1; the DisplayType getter and setter map each one to a tab key.
        /// </summary>
        public enum CalendarItemViewType { CALENDARS = 1, CATEGORIES = 2, PRIORITIES = 3, LOCATIONS = 4 }

        /// <summary>
        /// Getter maps the active tab's key to the enum; with no active tab or an unknown key it
        /// falls back to CALENDARS. Setter selects the tab with the matching key, and a value
        /// outside the four cases changes nothing.
        /// </summary>
        public CalendarItemViewType DisplayType
        {
            get
            {
                CalendarItemViewType type = CalendarItemViewType.CALENDARS;
                if (ultraTabControl.ActiveTab != null)
                {
                    switch (ultraTabControl.ActiveTab.Key)
                    {
                        case "Calendars": type = CalendarItemViewType.CALENDARS; break;
                        case "Categories": type = CalendarItemViewType.CATEGORIES; break;
                        case "Priorities": type = CalendarItemViewType.PRIORITIES; break;
                        case "Locations": type = CalendarItemViewType.LOCATIONS; break;
                    }
                }
                return type;
            }
            set
            {
                switch (value)
                {
                    case CalendarItemViewType.CALENDARS: ultraTabControl.SelectedTab = ultraTabControl.Tabs["Calendars"]; break;
                    case CalendarItemViewType.CATEGORIES: ultraTabControl.SelectedTab = ultraTabControl.Tabs["Categories"]; break;
                    case CalendarItemViewType.PRIORITIES: ultraTabControl.SelectedTab = ultraTabControl.Tabs["Priorities"]; break;
                    case CalendarItemViewType.LOCATIONS: ultraTabControl.SelectedTab = ultraTabControl.Tabs["Locations"]; break;
                }
            }
        }
        /// <summary>
        /// Collects the calendars of checked calendar nodes in tree order. As a side effect, each
        /// hidden one is made visible so the model matches the checkbox.
        /// </summary>
        public List<Infragistics.Win.UltraWinSchedule.Owner> VisibleCalendars
        {
            get
            {
                List<Infragistics.Win.UltraWinSchedule.Owner> visibleCalendars = new List<Infragistics.Win.UltraWinSchedule.Owner>();
                foreach (UltraTreeNode root in ultraTreeCalendars.Nodes)
                {
                    foreach (UltraTreeNode node in root.Nodes)
                    {
                        if (node.CheckedState == System.Windows.Forms.CheckState.Checked && node.Tag is string)
                        {
                            string calendarId = node.Tag.ToString();
                            Infragistics.Win.UltraWinSchedule.Owner c = Utilities.GetCalendar(m_calendarInfo, calendarId);
                            // For ordinary calendars the flag in their stored data is set too;
                            // task and note calendars only have the Owner's flag set.
                            if (c != null && !c.Visible)
                            {
                                if (c.Tag is Pribedex.Applications.Selmezo.Data.SerializableCalendarData)
                                {
                                    Utilities.GetCalendarData(c).Visible = true;
                                    c.Visible = true;
                                }
                                else if (c.Tag is Pribedex.Applications.Selmezo.Data.SerializableTaskCalendarData)
                                {   //Always show
                                    c.Visible = true;
                                }
                                else if (c.Tag is Pribedex.Applications.Selmezo.Data.SerializableNoteCalendarData)
                                {   //Always show
                                    c.Visible = true;
                                }
                            }
                            // Added even when the lookup returned null, so the list has one entry
                            // per checked calendar node.
                            visibleCalendars.Add(c);
                        }
                    }
                }
                return visibleCalendars;
            }
        }
        /// <summary>
        /// Checked items holding a Category, in list order; any that were hidden have Visible set
        /// to true so the model agrees with the checkbox.
        /// </summary>
        public List<Category> VisibleCategories
        {
            get
            {
                List<Category> visibleCategories = new List<Category>();
                foreach (UltraListViewItem item in ultraListViewCategories.Items)
                {
                    if (item.CheckState == System.Windows.Forms.CheckState.Checked && item.Value is Category)
                    {
                        Category c = (Category)item.Value;
                        visibleCategories.Add(c);
                        if (!c.Visible)
                        {
                            c.Visible = true;
                        }
                    }
                }
                return visibleCategories;
            }
        }
        /// <summary>
        /// Same as VisibleCategories, for priorities.
        /// </summary>
        public List<Priority> VisiblePriorities
        {
            get
            {
                List<Priority> visiblePriorities = new List<Priority>();
                foreach (UltraListViewItem item in ultraListViewPriorities.Items)
                {
                    if (item.CheckState == System.Windows.Forms.CheckState.Checked && item.Value is Priority)
                    {
                        Priority p = (Priority)item.Value;
                        visiblePriorities.Add(p);
                        if (!p.Visible)
                        {
                            p.Visible = true;
                        }
                    }
                }
                return visiblePriorities;
            }
        }
        /// <summary>
        /// Same as VisibleCategories, for event locations.
        /// </summary>
        public List<EventLocation> VisibleLocations
        {
            get
            {
                List<EventLocation> visibleLocations = new List<EventLocation>();
                foreach (UltraListViewItem item in ultraListViewLocations.Items)
                {
                    if (item.CheckState == System.Windows.Forms.CheckState.Checked && item.Value is EventLocation)
                    {
                        EventLocation loc = (EventLocation)item.Value;
                        visibleLocations.Add(loc);
                        if (!loc.Visible)
                        {
                            loc.Visible = true;
                        }
                    }
                }
                return visibleLocations;
            }
        }

        /// <summary>
        /// InitializeComponent must run first because it creates the controls the following lines
        /// configure. Extended selection lets several tree nodes be selected, which is why the
        /// selection getters loop over SelectedNodes. InitializeStrings runs last, once all
        /// controls exist.
        /// </summary>
        public ControlCalendarItems()
        {
            InitializeComponent();
            this.ultraTabControl.Style = UltraTabControlStyle.VisualStudio2005Dock;
            m_treeDrawFilter.Invalidate += new EventHandler(DrawFilter_Invalidate);
            m_treeDrawFilter.QueryStateAllowedForNode += new CalendarTreeDrawFilter.QueryStateAllowedForNodeEventHandler(DrawFilter_QueryStateAllowedForNode);
            this.ultraTreeCalendars.Override.SelectionType = SelectType.Extended;
            this.ultraTreeCalendars.DrawFilter = m_treeDrawFilter;
            this.ultraListViewCategories.DrawFilter = m_listViewDrawFilter;
            this.ultraListViewPriorities.DrawFilter = m_listViewDrawFilter;
            this.ultraListViewLocations.DrawFilter = m_listViewDrawFilter;
            InitializeStrings();
        }
    }
}
