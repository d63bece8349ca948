namespace Pribedex.Applications.Selmezo
{
    partial class ControlCalendarItems
    {
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            m_categories.CategoryAddedEvent -= new Categories.CategoryAddedEventHandler(this.categories_CategoryAddedEvent);
            m_categories.CategoryRemovedEvent -= new Categories.CategoryRemovedEventHandler(this.categories_CategoryRemovedEvent);
            m_categories.CategoryRenamedEvent -= new Categories.CategoryRenamedEventHandler(this.categories_CategoryRenamedEvent);
            m_priorities.PriorityAddedEvent -= new Priorities.PriorityAddedEventHandler(this.priorities_PriorityAddedEvent);
            m_priorities.PriorityRemovedEvent -= new Priorities.PriorityRemovedEventHandler(this.priorities_PriorityRemovedEvent);
            m_priorities.PriorityRenamedEvent -= new Priorities.PriorityRenamedEventHandler(this.priorities_PriorityRenamedEvent);
            m_locations.LocationAddedEvent -= new EventLocations.LocationAddedEventHandler(this.locations_LocationAddedEvent);
            m_locations.LocationRemovedEvent -= new EventLocations.LocationRemovedEventHandler(this.locations_LocationRemovedEvent);
            m_locations.LocationRenamedEvent -= new EventLocations.LocationRenamedEventHandler(this.locations_LocationRenamedEvent);

            m_treeDrawFilter.Invalidate -= new System.EventHandler(this.DrawFilter_Invalidate);
            m_treeDrawFilter.QueryStateAllowedForNode -= new CalendarTreeDrawFilter.QueryStateAllowedForNodeEventHandler(this.DrawFilter_QueryStateAllowedForNode);
            this.Resize -= new System.EventHandler(this.ControlCalendarItems_Resize);

            // ultraTreeCalendars events
            ultraTreeCalendars.AfterSelect -= new Infragistics.Win.UltraWinTree.AfterNodeSelectEventHandler(this.ultraTreeCalendars_AfterSelect);
            ultraTreeCalendars.SelectionDragStart -= new System.EventHandler(this.ultraTreeCalendars_SelectionDragStart);
            ultraTreeCalendars.DragLeave -= new System.EventHandler(this.ultraTreeCalendars_DragLeave);
            ultraTreeCalendars.AfterLabelEdit -= new Infragistics.Win.UltraWinTree.AfterNodeChangedEventHandler(this.ultraTreeCalendars_AfterLabelEdit);
            ultraTreeCalendars.MouseDown -= new System.Windows.Forms.MouseEventHandler(this.ultraTreeCalendars_MouseDown);
            ultraTreeCalendars.BeforeCheck -= new Infragistics.Win.UltraWinTree.BeforeCheckEventHandler(this.ultraTreeCalendars_BeforeCheck);
            ultraTreeCalendars.KeyDown -= new System.Windows.Forms.KeyEventHandler(this.ultraTreeCalendars_KeyDown);
            ultraTreeCalendars.QueryContinueDrag -= new System.Windows.Forms.QueryContinueDragEventHandler(this.ultraTreeCalendars_QueryContinueDrag);
            ultraTreeCalendars.DragOver -= new System.Windows.Forms.DragEventHandler(this.ultraTreeCalendars_DragOver);
            ultraTreeCalendars.AfterCollapse -= new Infragistics.Win.UltraWinTree.AfterNodeChangedEventHandler(this.ultraTreeCalendars_AfterCollapse);
            ultraTreeCalendars.AfterExpand -= new Infragistics.Win.UltraWinTree.AfterNodeChangedEventHandler(this.ultraTreeCalendars_AfterExpand);
            ultraTreeCalendars.DragDrop -= new System.Windows.Forms.DragEventHandler(this.ultraTreeCalendars_DragDrop);
            ultraTreeCalendars.DoubleClick -= new System.EventHandler(this.ultraTreeCalendars_DoubleClick);
            ultraTreeCalendars.AfterCheck -= new Infragistics.Win.UltraWinTree.AfterNodeChangedEventHandler(this.ultraTreeCalendars_AfterCheck);
            ultraTreeCalendars.MouseEnterElement -= new Infragistics.Win.UIElementEventHandler(this.ultraTreeCalendars_MouseEnterElement);

            // ultraListViewCategories events
            ultraListViewCategories.KeyDown -= new System.Windows.Forms.KeyEventHandler(this.ultraListViewCategories_KeyDown);
            ultraListViewCategories.DoubleClick -= new System.EventHandler(this.ultraListViewCategories_DoubleClick);
            ultraListViewCategories.ItemSelectionChanged -= new Infragistics.Win.UltraWinListView.ItemSelectionChangedEventHandler(this.ultraListViewCategories_ItemSelectionChanged);
            ultraListViewCategories.ItemCheckStateChanged -= new Infragistics.Win.UltraWinListView.ItemCheckStateChangedEventHandler(this.ultraListViewCategories_ItemCheckStateChanged);
            ultraListViewCategories.MouseDown -= new System.Windows.Forms.MouseEventHandler(this.ultraListViewCategories_MouseDown);

            // ultraListViewPriorities events
            ultraListViewPriorities.KeyDown -= new System.Windows.Forms.KeyEventHandler(this.ultraListViewPriorities_KeyDown);
            ultraListViewPriorities.DoubleClick -= new System.EventHandler(this.ultraListViewPriorities_DoubleClick);
            ultraListViewPriorities.ItemSelectionChanged -= new Infragistics.Win.UltraWinListView.ItemSelectionChangedEventHandler(this.ultraListViewPriorities_ItemSelectionChanged);
            ultraListViewPriorities.ItemCheckStateChanged -= new Infragistics.Win.UltraWinListView.ItemCheckStateChangedEventHandler(this.ultraListViewPriorities_ItemCheckStateChanged);
            ultraListViewPriorities.MouseDown -= new System.Windows.Forms.MouseEventHandler(this.ultraListViewPriorities_MouseDown);

            // ultraListViewLocations events
            ultraListViewLocations.KeyDown -= new System.Windows.Forms.KeyEventHandler(this.ultraListViewLocations_KeyDown);
            ultraListViewLocations.DoubleClick -= new System.EventHandler(this.ultraListViewLocations_DoubleClick);
            ultraListViewLocations.ItemSelectionChanged -= new Infragistics.Win.UltraWinListView.ItemSelectionChangedEventHandler(this.ultraListViewLocations_ItemSelectionChanged);
            ultraListViewLocations.ItemCheckStateChanged -= new Infragistics.Win.UltraWinListView.ItemCheckStateChangedEventHandler(this.ultraListViewLocations_ItemCheckStateChanged);
            ultraListViewLocations.MouseDown -= new System.Windows.Forms.MouseEventHandler(this.ultraListViewLocations_MouseDown);

            ultraTabControl.ActiveTabChanged -= new Infragistics.Win.UltraWinTabControl.ActiveTabChangedEventHandler(this.ultraTabControl_ActiveTabChanged);
            ultraTabControl.MouseEnterElement -= new Infragistics.Win.UIElementEventHandler(this.ultraTabControl_MouseEnterElement);
            ultraButtonClearFilter.Click -= new System.EventHandler(this.ultraButtonClearFilter_Click);
            ultraToolbarsManager.ToolClick -= new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.ultraToolbarsManager_ToolClick);
            ultraToolbarsManager.BeforeToolDropdown -= new Infragistics.Win.UltraWinToolbars.BeforeToolDropdownEventHandler(this.ultraToolbarsManager_BeforeToolDropdown);

            m_treeDrawFilter.Dispose();

            base.Dispose(disposing);
        }
    }
}
