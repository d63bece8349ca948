namespace Pribedex.Applications.Selmezo
{
    public partial class ControlTaskList : Pribedex.Applications.Selmezo.LocalizableControl
    {
        //NOTE: The following procedure is required by the Component Designer
        //It can be modified using the Component Designer.  
        //Do not modify it using the code editor.
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
   Infragistics.Win.UltraWinDataSource.UltraDataColumn COL_OBJECT1 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn(COL_OBJECT);
   Infragistics.Win.UltraWinDataSource.UltraDataColumn COL_TYPE1 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn(COL_TYPE);
   Infragistics.Win.UltraWinDataSource.UltraDataColumn COL_COMPLETED1 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn(COL_COMPLETED);
   Infragistics.Win.UltraWinDataSource.UltraDataColumn Task = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Task");
   Infragistics.Win.UltraWinDataSource.UltraDataColumn COL_CALENDAR1 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn(COL_CALENDAR);
   Infragistics.Win.UltraWinDataSource.UltraDataColumn Start = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Start");
   Infragistics.Win.UltraWinDataSource.UltraDataColumn Due = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Due");
   Infragistics.Win.UltraWinDataSource.UltraDataColumn COL_DURATION1 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn(COL_DURATION);
   Infragistics.Win.UltraWinDataSource.UltraDataColumn COL_REPEAT1 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn(COL_REPEAT);
   Infragistics.Win.UltraWinDataSource.UltraDataColumn COL_REMINDER1 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn(COL_REMINDER);
   Infragistics.Win.UltraWinDataSource.UltraDataColumn COL_STATUS1 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn(COL_STATUS);
   Infragistics.Win.UltraWinDataSource.UltraDataColumn PercentComplete = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Percent Complete");
   Infragistics.Win.UltraWinDataSource.UltraDataColumn Category = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Category");
   Infragistics.Win.UltraWinDataSource.UltraDataColumn COL_PRIORITY1 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn(COL_PRIORITY);
   Infragistics.Win.UltraWinDataSource.UltraDataColumn COL_DETAILS1 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn(COL_DETAILS);
   Infragistics.Win.UltraWinDataSource.UltraDataColumn COL_SORTABLEDATE1 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn(COL_SORTABLEDATE);
   Infragistics.Win.UltraWinDataSource.UltraDataColumn COL_REMINDER_SUMMARY1 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn(COL_REMINDER_SUMMARY);
   System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ControlTaskList));
   Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
   Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
   Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
   Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
   Infragistics.Win.ValueListItem valueListItem4 = new Infragistics.Win.ValueListItem();
   Infragistics.Win.ValueListItem valueListItem5 = new Infragistics.Win.ValueListItem();
   Infragistics.Win.ValueListItem valueListItem6 = new Infragistics.Win.ValueListItem();
   Infragistics.Win.ValueListItem valueListItem7 = new Infragistics.Win.ValueListItem();
   Infragistics.Win.ValueListItem valueListItem8 = new Infragistics.Win.ValueListItem();
   Infragistics.Win.ValueListItem valueListItem9 = new Infragistics.Win.ValueListItem();
   Infragistics.Win.ValueListItem valueListItem10 = new Infragistics.Win.ValueListItem();
   Infragistics.Win.ValueListItem valueListItem11 = new Infragistics.Win.ValueListItem();
   Infragistics.Win.ValueListItem valueListItem12 = new Infragistics.Win.ValueListItem();
   Infragistics.Win.ValueListItem valueListItem13 = new Infragistics.Win.ValueListItem();
   Infragistics.Win.ValueListItem valueListItem14 = new Infragistics.Win.ValueListItem();
   Infragistics.Win.ValueListItem valueListItem15 = new Infragistics.Win.ValueListItem();
   Infragistics.Win.ValueListItem valueListItem16 = new Infragistics.Win.ValueListItem();
   Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
   Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
   Infragistics.Win.UltraWinEditors.EditorButton editorButton1 = new Infragistics.Win.UltraWinEditors.EditorButton();
   Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
   Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
   Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo1 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("Type a word or phrase to search for and then press the Enter key. Tasks within the" +
           " specified date range will be searched.", Infragistics.Win.ToolTipImage.Default, null, Infragistics.Win.DefaultableBoolean.Default);
   Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
   Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
   Infragistics.Win.UltraWinGrid.UltraGridColumn COL_OBJECT2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn(COL_OBJECT);
   Infragistics.Win.UltraWinGrid.UltraGridColumn COL_TYPE2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn(COL_TYPE);
   Infragistics.Win.UltraWinGrid.UltraGridColumn COL_COMPLETED2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn(COL_COMPLETED);
   Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumnTask = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Task");
   Infragistics.Win.UltraWinGrid.UltraGridColumn COL_CALENDAR2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn(COL_CALENDAR);
   Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumnStart = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Start");
   Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumnDue = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Due");
   Infragistics.Win.UltraWinGrid.UltraGridColumn COL_DURATION2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn(COL_DURATION);
   Infragistics.Win.UltraWinGrid.UltraGridColumn COL_REPEAT2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn(COL_REPEAT);
   Infragistics.Win.UltraWinGrid.UltraGridColumn COL_REMINDER2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn(COL_REMINDER);
   Infragistics.Win.UltraWinGrid.UltraGridColumn COL_STATUS2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn(COL_STATUS, -1, null, 0, Infragistics.Win.UltraWinGrid.SortIndicator.Ascending, true);
   Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumnPercentComplete = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Percent Complete");
   Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumnCategory = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Category");
   Infragistics.Win.UltraWinGrid.UltraGridColumn COL_PRIORITY2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn(COL_PRIORITY);
   Infragistics.Win.UltraWinGrid.UltraGridColumn COL_DETAILS2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn(COL_DETAILS);
   Infragistics.Win.UltraWinGrid.UltraGridColumn COL_SORTABLEDATE2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn(COL_SORTABLEDATE);
   Infragistics.Win.UltraWinGrid.UltraGridColumn COL_REMINDER_SUMMARY2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn(COL_REMINDER_SUMMARY);
   Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
   Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
   Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
   Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
   Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
   Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
   Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
   Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
   Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
   Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
   Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
   Infragistics.Win.UltraWinToolbars.UltraToolbar ToolbarMain = new Infragistics.Win.UltraWinToolbars.UltraToolbar("ToolbarMain");
   Infragistics.Win.UltraWinToolbars.ControlContainerTool ControlDateRange = new Infragistics.Win.UltraWinToolbars.ControlContainerTool("ControlDateRange");
   Infragistics.Win.UltraWinToolbars.ButtonTool ExpandAll = new Infragistics.Win.UltraWinToolbars.ButtonTool(MENU_EXPAND_ALL);
   Infragistics.Win.UltraWinToolbars.ButtonTool CollapseAll = new Infragistics.Win.UltraWinToolbars.ButtonTool(MENU_COLLAPSE_ALL);
   Infragistics.Win.UltraWinToolbars.ButtonTool RefreshList = new Infragistics.Win.UltraWinToolbars.ButtonTool(MENU_REFRESH_LIST);
   Infragistics.Win.UltraWinToolbars.LabelTool LabelTool1 = new Infragistics.Win.UltraWinToolbars.LabelTool("LabelTool1");
   Infragistics.Win.UltraWinToolbars.ControlContainerTool Search = new Infragistics.Win.UltraWinToolbars.ControlContainerTool("Search");
   Infragistics.Win.UltraWinToolbars.PopupMenuTool Settings_Toolbar1 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("Settings");
   Infragistics.Win.UltraWinToolbars.PopupMenuTool Filter = new Infragistics.Win.UltraWinToolbars.PopupMenuTool(MENU_FILTER);
   Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
   Infragistics.Win.UltraWinToolbars.ButtonTool alter5Minutes = new Infragistics.Win.UltraWinToolbars.ButtonTool(MENU_SAVE_CURRENT_FILTER);
   Infragistics.Win.UltraWinToolbars.ButtonTool LoadFilter_FilterMenu = new Infragistics.Win.UltraWinToolbars.ButtonTool(MENU_LOAD_FILTER);
   Infragistics.Win.UltraWinToolbars.ButtonTool ResetFilter = new Infragistics.Win.UltraWinToolbars.ButtonTool(MENU_RESET_FILTER);
   Infragistics.Win.UltraWinToolbars.ButtonTool LoadFilter_Toolbar = new Infragistics.Win.UltraWinToolbars.ButtonTool(MENU_LOAD_FILTER);
   Infragistics.Win.UltraWinToolbars.ButtonTool ResetFilter_Toolbar = new Infragistics.Win.UltraWinToolbars.ButtonTool(MENU_RESET_FILTER);
   Infragistics.Win.UltraWinToolbars.ButtonTool StoreFilter = new Infragistics.Win.UltraWinToolbars.ButtonTool(MENU_SAVE_CURRENT_FILTER);
   Infragistics.Win.UltraWinToolbars.StateButtonTool Toolbar_ShowGroupByBox = new Infragistics.Win.UltraWinToolbars.StateButtonTool(MENU_SHOW_GROUP_BY_BOX, "");
   Infragistics.Win.UltraWinToolbars.ButtonTool Toolbar_ExportToExcel = new Infragistics.Win.UltraWinToolbars.ButtonTool(MENU_EXPORT_TO_EXCEL);
   Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
   Infragistics.Win.UltraWinToolbars.ButtonTool NewTask_Toolbar = new Infragistics.Win.UltraWinToolbars.ButtonTool(MENU_NEW_TASK);
   Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
   Infragistics.Win.UltraWinToolbars.ButtonTool OpenEditTask_Toolbar = new Infragistics.Win.UltraWinToolbars.ButtonTool(MENU_OPEN_TASK);
   Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
   Infragistics.Win.UltraWinToolbars.ButtonTool DeleteTask_Toolbar = new Infragistics.Win.UltraWinToolbars.ButtonTool(MENU_DELETE_TASK);
   Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
   Infragistics.Win.UltraWinToolbars.PopupMenuTool ContextMenuTaskHidden = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("ContextMenuTaskHidden");
   Infragistics.Win.UltraWinToolbars.ButtonTool OpenEditTask_Context = new Infragistics.Win.UltraWinToolbars.ButtonTool(MENU_OPEN_TASK);
   Infragistics.Win.UltraWinToolbars.ButtonTool NewTask_Context = new Infragistics.Win.UltraWinToolbars.ButtonTool(MENU_NEW_TASK);
   Infragistics.Win.UltraWinToolbars.ButtonTool DeleteTask_Context = new Infragistics.Win.UltraWinToolbars.ButtonTool(MENU_DELETE_TASK);
   Infragistics.Win.UltraWinToolbars.ButtonTool ContextMenuTaskHidden_ExpandAll = new Infragistics.Win.UltraWinToolbars.ButtonTool(MENU_EXPAND_ALL);
   Infragistics.Win.UltraWinToolbars.ButtonTool ContextMenuTaskHidden_CollapseAll = new Infragistics.Win.UltraWinToolbars.ButtonTool(MENU_COLLAPSE_ALL);
   Infragistics.Win.UltraWinToolbars.StateButtonTool Toolbar_ShowReminderSummary = new Infragistics.Win.UltraWinToolbars.StateButtonTool(KEY_REMINDER_SUMMARY, "");
   Infragistics.Win.UltraWinToolbars.ButtonTool RefreshList1 = new Infragistics.Win.UltraWinToolbars.ButtonTool(MENU_REFRESH_LIST);
   Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
   Infragistics.Win.UltraWinToolbars.ButtonTool ExpandAll_Toolbar = new Infragistics.Win.UltraWinToolbars.ButtonTool(MENU_EXPAND_ALL);
   Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
   Infragistics.Win.UltraWinToolbars.ButtonTool CollapseAll_toolbar = new Infragistics.Win.UltraWinToolbars.ButtonTool(MENU_COLLAPSE_ALL);
   Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
   Infragistics.Win.UltraWinToolbars.ControlContainerTool Toolbar_Search = new Infragistics.Win.UltraWinToolbars.ControlContainerTool("Search");
   Infragistics.Win.UltraWinToolbars.LabelTool LabelTool1_1 = new Infragistics.Win.UltraWinToolbars.LabelTool("LabelTool1");
   Infragistics.Win.UltraWinToolbars.PopupMenuTool ContextMenuTasks_Toolbar1 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("ContextMenuTasks");
   Infragistics.Win.UltraWinToolbars.ButtonTool NewTask_Toolbar1 = new Infragistics.Win.UltraWinToolbars.ButtonTool(MENU_NEW_TASK);
   Infragistics.Win.UltraWinToolbars.ButtonTool ResetFilter_Toolbar1 = new Infragistics.Win.UltraWinToolbars.ButtonTool(MENU_RESET_FILTER);
   Infragistics.Win.UltraWinToolbars.ButtonTool Toolbar_ColumnChooser_Toolbar = new Infragistics.Win.UltraWinToolbars.ButtonTool(MENU_COLUMN_CHOOSER);
   Infragistics.Win.UltraWinToolbars.StateButtonTool Toolbar_ShowGroupByBox2 = new Infragistics.Win.UltraWinToolbars.StateButtonTool(MENU_SHOW_GROUP_BY_BOX, "");
   Infragistics.Win.UltraWinToolbars.ButtonTool RefreshList1_Toolbar = new Infragistics.Win.UltraWinToolbars.ButtonTool(MENU_REFRESH_LIST);
   Infragistics.Win.UltraWinToolbars.ButtonTool Toolbar_ExportToExcel1 = new Infragistics.Win.UltraWinToolbars.ButtonTool(MENU_EXPORT_TO_EXCEL);
   Infragistics.Win.UltraWinToolbars.StateButtonTool PercentComplete_Toolbar = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Percent Complete", "");
   Infragistics.Win.UltraWinToolbars.PopupMenuTool Settings_Toolbar = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("Settings");
   Infragistics.Win.Appearance appearance26 = new Infragistics.Win.Appearance();
   Infragistics.Win.UltraWinToolbars.ButtonTool NewTask_Toolbar2 = new Infragistics.Win.UltraWinToolbars.ButtonTool(MENU_NEW_TASK);
   Infragistics.Win.UltraWinToolbars.ButtonTool ResetFilter_Toolbar2 = new Infragistics.Win.UltraWinToolbars.ButtonTool(MENU_RESET_FILTER);
   Infragistics.Win.UltraWinToolbars.ButtonTool Toolbar_ColumnChooser_Toolbar1 = new Infragistics.Win.UltraWinToolbars.ButtonTool(MENU_COLUMN_CHOOSER);
   Infragistics.Win.UltraWinToolbars.StateButtonTool Toolbar_ShowGroupByBox1 = new Infragistics.Win.UltraWinToolbars.StateButtonTool(MENU_SHOW_GROUP_BY_BOX, "");
   Infragistics.Win.UltraWinToolbars.ButtonTool RefreshList2 = new Infragistics.Win.UltraWinToolbars.ButtonTool(MENU_REFRESH_LIST);
   Infragistics.Win.UltraWinToolbars.ButtonTool Toolbar_ExportToExcel2 = new Infragistics.Win.UltraWinToolbars.ButtonTool(MENU_EXPORT_TO_EXCEL);
   Infragistics.Win.UltraWinToolbars.LabelTool LabelToolDateRange = new Infragistics.Win.UltraWinToolbars.LabelTool("Date range:");
   Infragistics.Win.Appearance appearance27 = new Infragistics.Win.Appearance();
   Infragistics.Win.UltraWinToolbars.ControlContainerTool ControlDateRange_1 = new Infragistics.Win.UltraWinToolbars.ControlContainerTool("ControlDateRange");
   Infragistics.Win.UltraWinToolbars.PopupMenuTool CustomToolbar = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("Custom");
   Infragistics.Win.UltraWinToolbars.ButtonTool ColumnChooser_Toolbar = new Infragistics.Win.UltraWinToolbars.ButtonTool(MENU_COLUMN_CHOOSER);
   Infragistics.Win.Appearance appearance28 = new Infragistics.Win.Appearance();
   Infragistics.Win.UltraWinToolbars.PopupMenuTool ContextMenuColumnHeader = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("ContextMenuColumnHeader");
   Infragistics.Win.UltraWinToolbars.ButtonTool ColumnChooser_Header = new Infragistics.Win.UltraWinToolbars.ButtonTool(MENU_COLUMN_CHOOSER);
   Infragistics.Win.UltraWinToolbars.StateButtonTool ShowGroupByBox_Header = new Infragistics.Win.UltraWinToolbars.StateButtonTool(MENU_SHOW_GROUP_BY_BOX, "");
   Infragistics.Win.UltraWinToolbars.ButtonTool ResetFilter_Header = new Infragistics.Win.UltraWinToolbars.ButtonTool(MENU_RESET_FILTER);
   Infragistics.Win.UltraWinStatusBar.UltraStatusPanel ultraStatusPanelTasksSelected = new Infragistics.Win.UltraWinStatusBar.UltraStatusPanel();
   this.ultraDataSourceTasks = new Infragistics.Win.UltraWinDataSource.UltraDataSource(this.components);
   this.ultraGridFilterUIProvider = new Infragistics.Win.SupportDialogs.FilterUIProvider.UltraGridFilterUIProvider(this.components);
   this.imageList = new System.Windows.Forms.ImageList(this.components);
   this.ultraGridExcelExporter = new Infragistics.Win.UltraWinGrid.ExcelExport.UltraGridExcelExporter(this.components);
   this.ultraTabSharedControlsPage3 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
   this.ultraGridPrintDocument = new GridPrintDocument(this.components);
   this.timerRefresh = new System.Windows.Forms.Timer(this.components);
   this.ultraTabStripControlSearchResultsTasks = new Infragistics.Win.UltraWinTabControl.UltraTabStripControl();
   this.ultraTabSharedControlsPage4 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
   this.ultraComboEditorShowRange = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
   this.ultraProgressBar = new Infragistics.Win.UltraWinProgressBar.UltraProgressBar();
   this.ultraComboEditorTextSearchTasks = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
   this.ultraGridTasks = new ControlGrid();
   this._ControlEventListView_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
   this.ultraToolbarsManager = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
   this._ControlEventListView_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
   this._ControlEventListView_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
   this._ControlEventListView_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
   this.ultraToolTipManager = new Infragistics.Win.UltraWinToolTip.UltraToolTipManager(this.components);
   this.timerTooltip = new System.Windows.Forms.Timer(this.components);
   this.ultraStatusBar = new Infragistics.Win.UltraWinStatusBar.UltraStatusBar();
   ((System.ComponentModel.ISupportInitialize)(this.ultraDataSourceTasks)).BeginInit();
   ((System.ComponentModel.ISupportInitialize)(this.ultraTabStripControlSearchResultsTasks)).BeginInit();
   this.ultraTabStripControlSearchResultsTasks.SuspendLayout();
   this.ultraTabSharedControlsPage4.SuspendLayout();
   ((System.ComponentModel.ISupportInitialize)(this.ultraComboEditorShowRange)).BeginInit();
   ((System.ComponentModel.ISupportInitialize)(this.ultraComboEditorTextSearchTasks)).BeginInit();
   ((System.ComponentModel.ISupportInitialize)(this.ultraGridTasks)).BeginInit();
   ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager)).BeginInit();
   this.SuspendLayout();
   // 
   // ultraDataSourceTasks
   // 
   this.ultraDataSourceTasks.Band.Columns.AddRange(new object[] {
            COL_OBJECT1,
            COL_TYPE1,
            COL_COMPLETED1,
            Task,
            COL_CALENDAR1,
            Start,
            Due,
            COL_DURATION1,
            COL_REPEAT1,
            COL_REMINDER1,
            COL_STATUS1,
            PercentComplete,
            Category,
            COL_PRIORITY1,
            COL_DETAILS1,
            COL_SORTABLEDATE1,
            COL_REMINDER_SUMMARY1});
   COL_OBJECT1.AllowDBNull = Infragistics.Win.DefaultableBoolean.False;
   COL_OBJECT1.DataType = typeof(object);
   COL_COMPLETED1.DataType = typeof(bool);
   Start.DataType = typeof(object);
   Due.DataType = typeof(object);
   COL_DURATION1.DataType = typeof(object);
   COL_REPEAT1.ReadOnly = Infragistics.Win.DefaultableBoolean.True;
   PercentComplete.DataType = typeof(double);
   COL_PRIORITY1.DataType = typeof(object);
   // 
   // imageList
   // 
   this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
   this.imageList.TransparentColor = System.Drawing.Color.Transparent;
   this.imageList.Images.SetKeyName(0, "Event");
   this.imageList.Images.SetKeyName(1, "Task");
   this.imageList.Images.SetKeyName(2, "Note");
   this.imageList.Images.SetKeyName(3, "Event_Selected");
   this.imageList.Images.SetKeyName(4, "Task_Selected");
   this.imageList.Images.SetKeyName(5, "Note_Selected");
   // 
   // ultraTabSharedControlsPage3
   // 
   this.ultraTabSharedControlsPage3.Location = new System.Drawing.Point(1, 1);
   this.ultraTabSharedControlsPage3.Name = "ultraTabSharedControlsPage3";
   this.ultraTabSharedControlsPage3.Size = new System.Drawing.Size(977, 347);
   // 
   // ultraGridPrintDocument
   // 
   this.ultraGridPrintDocument.DocumentName = "SelmeZo";
   this.ultraGridPrintDocument.FitWidthToPages = 1;
   this.ultraGridPrintDocument.SaveSettings = true;
   this.ultraGridPrintDocument.SettingsKey = "ListView.ultraGridPrintDocument";
   // 
   // timerRefresh
   // 
   this.timerRefresh.Interval = 1000;
   this.timerRefresh.Tick += new System.EventHandler(this.timerRefresh_Tick);
   // 
   // ultraTabStripControlSearchResultsTasks
   // 
   this.ultraTabStripControlSearchResultsTasks.AllowTabMoving = true;
   appearance1.BorderAlpha = Infragistics.Win.Alpha.UseAlphaLevel;
   this.ultraTabStripControlSearchResultsTasks.Appearance = appearance1;
   this.ultraTabStripControlSearchResultsTasks.CloseButtonLocation = Infragistics.Win.UltraWinTabs.TabCloseButtonLocation.HeaderArea;
   this.ultraTabStripControlSearchResultsTasks.Controls.Add(this.ultraTabSharedControlsPage4);
   this.ultraTabStripControlSearchResultsTasks.Dock = System.Windows.Forms.DockStyle.Fill;
   this.ultraTabStripControlSearchResultsTasks.Location = new System.Drawing.Point(0, 35);
   this.ultraTabStripControlSearchResultsTasks.MaxVisibleTabRows = 1;
   this.ultraTabStripControlSearchResultsTasks.Name = "ultraTabStripControlSearchResultsTasks";
   this.ultraTabStripControlSearchResultsTasks.SharedControls.AddRange(new System.Windows.Forms.Control[] {
            this.ultraComboEditorShowRange,
            this.ultraProgressBar,
            this.ultraComboEditorTextSearchTasks,
            this.ultraGridTasks});
   this.ultraTabStripControlSearchResultsTasks.SharedControlsPage = this.ultraTabSharedControlsPage4;
   this.ultraTabStripControlSearchResultsTasks.Size = new System.Drawing.Size(985, 348);
   this.ultraTabStripControlSearchResultsTasks.TabCloseButtonAlignment = Infragistics.Win.UltraWinTabs.TabCloseButtonAlignment.AfterContent;
   this.ultraTabStripControlSearchResultsTasks.TabCloseButtonVisibility = Infragistics.Win.UltraWinTabs.TabCloseButtonVisibility.Always;
   this.ultraTabStripControlSearchResultsTasks.TabIndex = 8;
   this.ultraTabStripControlSearchResultsTasks.TabOrientation = Infragistics.Win.UltraWinTabs.TabOrientation.BottomLeft;
   this.ultraTabStripControlSearchResultsTasks.TabsPerRow = 2;
   this.ultraTabStripControlSearchResultsTasks.SelectedTabChanged += new Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventHandler(this.ultraTabStripControlSearchResultsTasks_SelectedTabChanged);
   this.ultraTabStripControlSearchResultsTasks.TabClosed += new Infragistics.Win.UltraWinTabControl.TabClosedEventHandler(this.ultraTabStripControlSearchResultsTasks_TabClosed);
   // 
   // ultraTabSharedControlsPage4
   // 
   this.ultraTabSharedControlsPage4.Controls.Add(this.ultraComboEditorShowRange);
   this.ultraTabSharedControlsPage4.Controls.Add(this.ultraProgressBar);
   this.ultraTabSharedControlsPage4.Controls.Add(this.ultraComboEditorTextSearchTasks);
   this.ultraTabSharedControlsPage4.Controls.Add(this.ultraGridTasks);
   this.ultraTabSharedControlsPage4.Location = new System.Drawing.Point(1, 1);
   this.ultraTabSharedControlsPage4.Name = "ultraTabSharedControlsPage4";
   this.ultraTabSharedControlsPage4.Size = new System.Drawing.Size(981, 325);
   // 
   // ultraComboEditorShowRange
   // 
   this.ultraComboEditorShowRange.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
   valueListItem1.DataValue = "Today";
   valueListItem2.DataValue = "Tomorrow";
   valueListItem3.DataValue = "This week";
   valueListItem4.DataValue = "The next 7 days";
   valueListItem5.DataValue = "The next 14 days";
   valueListItem6.DataValue = "The next 31 days";
   valueListItem7.DataValue = "The next 90 days";
   valueListItem8.DataValue = "The next 180 days";
   valueListItem9.DataValue = "The next 365 days";
   valueListItem10.DataValue = "Previous month";
   valueListItem11.DataValue = "This calendar month";
   valueListItem12.DataValue = "This month and the next";
   valueListItem13.DataValue = "Next month";
   valueListItem14.DataValue = "This calendar year";
   valueListItem15.DataValue = "The selected dates";
   valueListItem16.DataValue = "All dates";
   this.ultraComboEditorShowRange.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2,
            valueListItem3,
            valueListItem4,
            valueListItem5,
            valueListItem6,
            valueListItem7,
            valueListItem8,
            valueListItem9,
            valueListItem10,
            valueListItem11,
            valueListItem12,
            valueListItem13,
            valueListItem14,
            valueListItem15,
            valueListItem16});
   this.ultraComboEditorShowRange.Location = new System.Drawing.Point(154, 128);
   this.ultraComboEditorShowRange.MaxDropDownItems = 17;
   this.ultraComboEditorShowRange.Name = "ultraComboEditorShowRange";
   this.ultraComboEditorShowRange.Size = new System.Drawing.Size(158, 21);
   this.ultraComboEditorShowRange.TabIndex = 13;
   this.ultraComboEditorShowRange.TextRenderingMode = Infragistics.Win.TextRenderingMode.GDI;
   this.ultraComboEditorShowRange.ValueChanged += new System.EventHandler(this.ultraComboEditorShowRange_ValueChanged);
   // 
   // ultraProgressBar
   // 
   appearance2.BackColor = System.Drawing.Color.Transparent;
   appearance2.BackColor2 = System.Drawing.Color.Transparent;
   this.ultraProgressBar.Appearance = appearance2;
   this.ultraProgressBar.Location = new System.Drawing.Point(337, 185);
   this.ultraProgressBar.Name = "ultraProgressBar";
   this.ultraProgressBar.Size = new System.Drawing.Size(284, 23);
   this.ultraProgressBar.TabIndex = 12;
   this.ultraProgressBar.Text = "[Formatted]";
   this.ultraProgressBar.Visible = false;
   // 
   // ultraComboEditorTextSearchTasks
   // 
   this.ultraComboEditorTextSearchTasks.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
   appearance3.ImageHAlign = Infragistics.Win.HAlign.Right;
   this.ultraComboEditorTextSearchTasks.Appearance = appearance3;
   this.ultraComboEditorTextSearchTasks.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
   appearance4.Image = global::Pribedex.Applications.Selmezo.Properties.Resources.ZoomHS;
   appearance4.ImageHAlign = Infragistics.Win.HAlign.Center;
   appearance4.ImageVAlign = Infragistics.Win.VAlign.Middle;
   editorButton1.Appearance = appearance4;
   this.ultraComboEditorTextSearchTasks.ButtonsRight.Add(editorButton1);
   this.ultraComboEditorTextSearchTasks.Location = new System.Drawing.Point(433, 128);
   this.ultraComboEditorTextSearchTasks.MaxDropDownItems = 16;
   this.ultraComboEditorTextSearchTasks.Name = "ultraComboEditorTextSearchTasks";
   this.ultraComboEditorTextSearchTasks.NullText = "Search...";
   appearance5.FontData.BoldAsString = "False";
   appearance5.FontData.ItalicAsString = "True";
   appearance5.ForeColor = System.Drawing.Color.DarkGray;
   appearance5.ImageHAlign = Infragistics.Win.HAlign.Right;
   this.ultraComboEditorTextSearchTasks.NullTextAppearance = appearance5;
   this.ultraComboEditorTextSearchTasks.Size = new System.Drawing.Size(238, 21);
   this.ultraComboEditorTextSearchTasks.SortStyle = Infragistics.Win.ValueListSortStyle.Ascending;
   this.ultraComboEditorTextSearchTasks.TabIndex = 11;
   this.ultraComboEditorTextSearchTasks.TextRenderingMode = Infragistics.Win.TextRenderingMode.GDI;
   ultraToolTipInfo1.ToolTipText = "Type a word or phrase to search for and then press the Enter key. Tasks within the" +
       " specified date range will be searched.";
   this.ultraToolTipManager.SetUltraToolTip(this.ultraComboEditorTextSearchTasks, ultraToolTipInfo1);
   this.ultraComboEditorTextSearchTasks.Visible = false;
   this.ultraComboEditorTextSearchTasks.AfterCloseUp += new System.EventHandler(this.ultraComboEditorTextSearchTasks_AfterCloseUp);
   this.ultraComboEditorTextSearchTasks.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.ultraComboEditorTextSearchTasks_EditorButtonClick);
   this.ultraComboEditorTextSearchTasks.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ultraComboEditorTextSearchTasks_KeyDown);
   this.ultraComboEditorTextSearchTasks.Leave += new System.EventHandler(this.ultraComboEditorTextSearchTasks_Leave);
   // 
   // ultraGridTasks
   // 
   this.ultraGridTasks.AllowDrop = true;
   this.ultraGridTasks.DataSource = this.ultraDataSourceTasks;
   appearance6.BackColor = System.Drawing.SystemColors.Window;
   appearance6.BorderColor = System.Drawing.SystemColors.InactiveCaption;
   this.ultraGridTasks.DisplayLayout.Appearance = appearance6;
   this.ultraGridTasks.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ExtendLastColumn;
   COL_OBJECT2.Header.VisiblePosition = 0;
   COL_OBJECT2.Hidden = true;
   COL_TYPE2.Header.VisiblePosition = 1;
   COL_COMPLETED2.Header.VisiblePosition = 2;
   ultraGridColumnTask.Header.VisiblePosition = 3;
   ultraGridColumnTask.Width = 284;
   COL_CALENDAR2.Header.VisiblePosition = 5;
   COL_CALENDAR2.Width = 126;
   ultraGridColumnStart.Header.VisiblePosition = 6;
   ultraGridColumnStart.Width = 144;
   ultraGridColumnDue.Header.VisiblePosition = 7;
   ultraGridColumnDue.Width = 151;
   COL_DURATION2.Header.VisiblePosition = 8;
   COL_REPEAT2.Header.VisiblePosition = 10;
   COL_REMINDER2.Header.VisiblePosition = 11;
   COL_REMINDER2.Hidden = true;
   COL_STATUS2.Header.VisiblePosition = 4;
   ultraGridColumnPercentComplete.Header.VisiblePosition = 9;
   ultraGridColumnCategory.Header.VisiblePosition = 13;
   COL_PRIORITY2.Header.VisiblePosition = 14;
   COL_DETAILS2.Header.VisiblePosition = 15;
   COL_DETAILS2.Width = 369;
   COL_SORTABLEDATE2.Header.VisiblePosition = 16;
   COL_REMINDER_SUMMARY2.Header.VisiblePosition = 12;
   ultraGridBand1.Columns.AddRange(new object[] {
            COL_OBJECT2,
            COL_TYPE2,
            COL_COMPLETED2,
            ultraGridColumnTask,
            COL_CALENDAR2,
            ultraGridColumnStart,
            ultraGridColumnDue,
            COL_DURATION2,
            COL_REPEAT2,
            COL_REMINDER2,
            COL_STATUS2,
            ultraGridColumnPercentComplete,
            ultraGridColumnCategory,
            COL_PRIORITY2,
            COL_DETAILS2,
            COL_SORTABLEDATE2,
            COL_REMINDER_SUMMARY2});
   this.ultraGridTasks.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
   this.ultraGridTasks.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Raised;
   this.ultraGridTasks.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
   this.ultraGridTasks.DisplayLayout.EmptyRowSettings.Style = Infragistics.Win.UltraWinGrid.EmptyRowStyle.AlignWithDataRows;
   appearance7.BackColor = System.Drawing.SystemColors.ActiveBorder;
   appearance7.BackColor2 = System.Drawing.SystemColors.ControlDark;
   appearance7.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
   appearance7.BorderColor = System.Drawing.SystemColors.Window;
   this.ultraGridTasks.DisplayLayout.GroupByBox.Appearance = appearance7;
   appearance8.ForeColor = System.Drawing.SystemColors.GrayText;
   this.ultraGridTasks.DisplayLayout.GroupByBox.BandLabelAppearance = appearance8;
   this.ultraGridTasks.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Raised;
   appearance9.BackColor = System.Drawing.SystemColors.ControlLightLight;
   appearance9.BackColor2 = System.Drawing.SystemColors.Control;
   appearance9.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
   appearance9.ForeColor = System.Drawing.SystemColors.GrayText;
   this.ultraGridTasks.DisplayLayout.GroupByBox.PromptAppearance = appearance9;
   this.ultraGridTasks.DisplayLayout.GroupByBox.Style = Infragistics.Win.UltraWinGrid.GroupByBoxStyle.Compact;
   this.ultraGridTasks.DisplayLayout.MaxColScrollRegions = 1;
   this.ultraGridTasks.DisplayLayout.MaxRowScrollRegions = 1;
   appearance10.BackColor = System.Drawing.SystemColors.Window;
   appearance10.ForeColor = System.Drawing.SystemColors.ControlText;
   this.ultraGridTasks.DisplayLayout.Override.ActiveCellAppearance = appearance10;
   appearance11.BackColor = System.Drawing.SystemColors.Highlight;
   appearance11.ForeColor = System.Drawing.SystemColors.HighlightText;
   this.ultraGridTasks.DisplayLayout.Override.ActiveRowAppearance = appearance11;
   this.ultraGridTasks.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
   this.ultraGridTasks.DisplayLayout.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.WithinGroup;
   this.ultraGridTasks.DisplayLayout.Override.AllowColSizing = Infragistics.Win.UltraWinGrid.AllowColSizing.Free;
   this.ultraGridTasks.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.True;
   this.ultraGridTasks.DisplayLayout.Override.AllowGroupBy = Infragistics.Win.DefaultableBoolean.True;
   this.ultraGridTasks.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
   this.ultraGridTasks.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.True;
   this.ultraGridTasks.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Solid;
   this.ultraGridTasks.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Solid;
   appearance12.BackColor = System.Drawing.SystemColors.Window;
   this.ultraGridTasks.DisplayLayout.Override.CardAreaAppearance = appearance12;
   appearance13.BorderColor = System.Drawing.Color.Transparent;
   appearance13.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
   this.ultraGridTasks.DisplayLayout.Override.CellAppearance = appearance13;
   this.ultraGridTasks.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
   this.ultraGridTasks.DisplayLayout.Override.CellPadding = 0;
   appearance14.BackColor = System.Drawing.SystemColors.Control;
   appearance14.BackColor2 = System.Drawing.SystemColors.ControlDark;
   appearance14.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
   appearance14.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
   appearance14.BorderColor = System.Drawing.SystemColors.Window;
   this.ultraGridTasks.DisplayLayout.Override.GroupByRowAppearance = appearance14;
   appearance15.TextHAlignAsString = "Left";
   this.ultraGridTasks.DisplayLayout.Override.HeaderAppearance = appearance15;
   this.ultraGridTasks.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
   this.ultraGridTasks.DisplayLayout.Override.MergedCellStyle = Infragistics.Win.UltraWinGrid.MergedCellStyle.Always;
   appearance16.BackColor = System.Drawing.SystemColors.Window;
   appearance16.BorderColor = System.Drawing.Color.Transparent;
   this.ultraGridTasks.DisplayLayout.Override.RowAppearance = appearance16;
   this.ultraGridTasks.DisplayLayout.Override.RowSelectorHeaderStyle = Infragistics.Win.UltraWinGrid.RowSelectorHeaderStyle.ColumnChooserButton;
   this.ultraGridTasks.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
   this.ultraGridTasks.DisplayLayout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.AutoFixed;
   this.ultraGridTasks.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.Single;
   this.ultraGridTasks.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.None;
   this.ultraGridTasks.DisplayLayout.Override.SelectTypeGroupByRow = Infragistics.Win.UltraWinGrid.SelectType.Extended;
   this.ultraGridTasks.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Extended;
   this.ultraGridTasks.DisplayLayout.Override.SummaryDisplayArea = Infragistics.Win.UltraWinGrid.SummaryDisplayAreas.None;
   appearance17.BackColor = System.Drawing.SystemColors.ControlLight;
   this.ultraGridTasks.DisplayLayout.Override.TemplateAddRowAppearance = appearance17;
   this.ultraGridTasks.DisplayLayout.Override.TipStyleCell = Infragistics.Win.UltraWinGrid.TipStyle.Hide;
   this.ultraGridTasks.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
   this.ultraGridTasks.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
   this.ultraGridTasks.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
   this.ultraGridTasks.Dock = System.Windows.Forms.DockStyle.Fill;
   this.ultraGridTasks.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
   this.ultraGridTasks.Location = new System.Drawing.Point(0, 0);
   this.ultraGridTasks.Name = "ultraGridTasks";
   this.ultraGridTasks.Size = new System.Drawing.Size(981, 325);
   this.ultraGridTasks.TabIndex = 1;
   this.ultraGridTasks.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.ultraGridTasks_InitializeLayout);
   this.ultraGridTasks.AfterRowActivate += new System.EventHandler(this.ultraGridTasks_AfterRowActivate);
   this.ultraGridTasks.CellChange += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.ultraGridTasks_CellChange);
   this.ultraGridTasks.AfterSelectChange += new Infragistics.Win.UltraWinGrid.AfterSelectChangeEventHandler(this.ultraGridTasks_AfterSelectChange);
   this.ultraGridTasks.SelectionDrag += new System.ComponentModel.CancelEventHandler(this.ultraGridTasks_SelectionDrag);
   this.ultraGridTasks.BeforeRowsDeleted += new Infragistics.Win.UltraWinGrid.BeforeRowsDeletedEventHandler(this.ultraGridTasks_BeforeRowsDeleted);
   this.ultraGridTasks.DoubleClickRow += new Infragistics.Win.UltraWinGrid.DoubleClickRowEventHandler(this.ultraGridTasks_DoubleClickRow);
   this.ultraGridTasks.AfterSortChange += new Infragistics.Win.UltraWinGrid.BandEventHandler(this.ultraGridTasks_AfterSortChange);
   this.ultraGridTasks.AfterColPosChanged += new Infragistics.Win.UltraWinGrid.AfterColPosChangedEventHandler(this.ultraGridTasks_AfterColPosChanged);
   this.ultraGridTasks.AfterRowFilterChanged += new Infragistics.Win.UltraWinGrid.AfterRowFilterChangedEventHandler(this.ultraGridTasks_AfterRowFilterChanged);
   this.ultraGridTasks.MouseEnterElement += new Infragistics.Win.UIElementEventHandler(this.ultraGridTasks_MouseEnterElement);
   this.ultraGridTasks.MouseLeaveElement += new Infragistics.Win.UIElementEventHandler(this.ultraGridTasks_MouseLeaveElement);
   this.ultraGridTasks.DragDrop += new System.Windows.Forms.DragEventHandler(this.ultraGridTasks_DragDrop);
   this.ultraGridTasks.DragEnter += new System.Windows.Forms.DragEventHandler(this.ultraGridTasks_DragEnter);
   this.ultraGridTasks.DragOver += new System.Windows.Forms.DragEventHandler(this.ultraGridTasks_DragOver);
   this.ultraGridTasks.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ultraGridTasks_KeyDown);
   this.ultraGridTasks.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ultraGridTasks_MouseDown);
   // 
   // _ControlEventListView_Toolbars_Dock_Area_Left
   // 
   this._ControlEventListView_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
   this._ControlEventListView_Toolbars_Dock_Area_Left.BackColor = System.Drawing.Color.Transparent;
   this._ControlEventListView_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
   this._ControlEventListView_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
   this._ControlEventListView_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 35);
   this._ControlEventListView_Toolbars_Dock_Area_Left.Name = "_ControlEventListView_Toolbars_Dock_Area_Left";
   this._ControlEventListView_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 348);
   this._ControlEventListView_Toolbars_Dock_Area_Left.ToolbarsManager = this.ultraToolbarsManager;
   // 
   // ultraToolbarsManager
   // 
   this.ultraToolbarsManager.DesignerFlags = 1;
   this.ultraToolbarsManager.DockWithinContainer = this;
   this.ultraToolbarsManager.ImageSizeSmall = new System.Drawing.Size(24, 24);
   this.ultraToolbarsManager.RuntimeCustomizationOptions = ((Infragistics.Win.UltraWinToolbars.RuntimeCustomizationOptions)((Infragistics.Win.UltraWinToolbars.RuntimeCustomizationOptions.DisableQuickCustomize | Infragistics.Win.UltraWinToolbars.RuntimeCustomizationOptions.ReorderTools)));
   this.ultraToolbarsManager.ShowFullMenusDelay = 500;
   this.ultraToolbarsManager.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            ToolbarMain});
   ToolbarMain.DockedColumn = 0;
   ToolbarMain.DockedRow = 0;
   ControlDateRange.ControlName = "ultraComboEditorShowRange";
   ControlDateRange.InstanceProps.IsFirstInGroup = true;
   ControlDateRange.InstanceProps.Width = 230;
   ExpandAll.InstanceProps.IsFirstInGroup = true;
   RefreshList.InstanceProps.IsFirstInGroup = true;
   LabelTool1.InstanceProps.Width = 25;
   Search.ControlName = "ultraComboEditorTextSearchTasks";
   Search.InstanceProps.Width = 238;
   ToolbarMain.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            ControlDateRange,
            ExpandAll,
            CollapseAll,
            RefreshList,
            LabelTool1,
            Search,
            Settings_Toolbar1});
   ToolbarMain.Settings.AllowCustomize = Infragistics.Win.DefaultableBoolean.False;
   ToolbarMain.Settings.AllowDockBottom = Infragistics.Win.DefaultableBoolean.False;
   ToolbarMain.Settings.AllowDockLeft = Infragistics.Win.DefaultableBoolean.False;
   ToolbarMain.Settings.AllowDockRight = Infragistics.Win.DefaultableBoolean.False;
   ToolbarMain.Settings.AllowFloating = Infragistics.Win.DefaultableBoolean.False;
   ToolbarMain.Settings.AllowHiding = Infragistics.Win.DefaultableBoolean.False;
   ToolbarMain.Settings.FillEntireRow = Infragistics.Win.DefaultableBoolean.True;
   ToolbarMain.Settings.GrabHandleStyle = Infragistics.Win.UltraWinToolbars.GrabHandleStyle.Hidden;
   ToolbarMain.Text = "ToolbarMain";
   // 
   // Filter
   // 
   appearance18.Image = global::Pribedex.Applications.Selmezo.Properties.Resources.Filter2HS;
   Filter.SharedPropsInternal.AppearancesSmall.Appearance = appearance18;
   Filter.SharedPropsInternal.Caption = "&Filter";
   Filter.SharedPropsInternal.CustomizerCaption = MENU_FILTER;
   Filter.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
   ResetFilter.InstanceProps.IsFirstInGroup = true;
   Filter.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            alter5Minutes,
            LoadFilter_FilterMenu,
            ResetFilter});
   // 
   // LoadFilter_Toolbar
   // 
   LoadFilter_Toolbar.SharedPropsInternal.Caption = "Load Filter";
   LoadFilter_Toolbar.SharedPropsInternal.CustomizerCaption = MENU_LOAD_FILTER;
   ResetFilter_Toolbar.SharedPropsInternal.Caption = "&Reset Filter";
   ResetFilter_Toolbar.SharedPropsInternal.CustomizerCaption = MENU_RESET_FILTER;
   StoreFilter.SharedPropsInternal.Caption = "Save Current Filter";
   StoreFilter.SharedPropsInternal.CustomizerCaption = MENU_SAVE_CURRENT_FILTER;
   // 
   // Toolbar_ShowGroupByBox
   // 
   Toolbar_ShowGroupByBox.MenuDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonMenuDisplayStyle.DisplayCheckmark;
   Toolbar_ShowGroupByBox.SharedPropsInternal.Caption = "Show Group &By Box";
   Toolbar_ShowGroupByBox.SharedPropsInternal.CustomizerCaption = MENU_SHOW_GROUP_BY_BOX;
   // 
   // Toolbar_ExportToExcel
   // 
   appearance19.Image = global::Pribedex.Applications.Selmezo.Properties.Resources.excel;
   Toolbar_ExportToExcel.SharedPropsInternal.AppearancesSmall.Appearance = appearance19;
   Toolbar_ExportToExcel.SharedPropsInternal.Caption = "&Export to Excel";
   Toolbar_ExportToExcel.SharedPropsInternal.CustomizerCaption = MENU_EXPORT_TO_EXCEL;
   // 
   // NewTask_Toolbar
   // 
   appearance20.Image = global::Pribedex.Applications.Selmezo.Properties.Resources.newtask;
   NewTask_Toolbar.SharedPropsInternal.AppearancesSmall.Appearance = appearance20;
   NewTask_Toolbar.SharedPropsInternal.Caption = MENU_NEW_TASK;
   NewTask_Toolbar.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
   // 
   // OpenEditTask_Toolbar
   // 
   appearance21.Image = global::Pribedex.Applications.Selmezo.Properties.Resources.OpenSelectedItemHS;
   OpenEditTask_Toolbar.SharedPropsInternal.AppearancesSmall.Appearance = appearance21;
   OpenEditTask_Toolbar.SharedPropsInternal.Caption = MENU_OPEN_TASK;
   // 
   // DeleteTask_Toolbar
   // 
   appearance22.Image = global::Pribedex.Applications.Selmezo.Properties.Resources.deletetask;
   DeleteTask_Toolbar.SharedPropsInternal.AppearancesSmall.Appearance = appearance22;
   DeleteTask_Toolbar.SharedPropsInternal.Caption = MENU_DELETE_TASK;
   // 
   // ContextMenuTaskHidden
   // 
   ContextMenuTaskHidden.SharedPropsInternal.Caption = "ContextMenuTaskHidden";
   ContextMenuTaskHidden_ExpandAll.InstanceProps.IsFirstInGroup = true;
   ContextMenuTaskHidden.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            OpenEditTask_Context,
            NewTask_Context,
            DeleteTask_Context,
            ContextMenuTaskHidden_ExpandAll,
            ContextMenuTaskHidden_CollapseAll});
   // 
   // Toolbar_ShowReminderSummary
   // 
   Toolbar_ShowReminderSummary.Checked = true;
   Toolbar_ShowReminderSummary.MenuDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonMenuDisplayStyle.DisplayCheckmark;
   Toolbar_ShowReminderSummary.SharedPropsInternal.Caption = "Reminder &Summary";
   Toolbar_ShowReminderSummary.SharedPropsInternal.CustomizerCaption = KEY_REMINDER_SUMMARY;
   // 
   // RefreshList1
   // 
   appearance23.Image = global::Pribedex.Applications.Selmezo.Properties.Resources.RefreshArrow_Green_16x16_72;
   RefreshList1.SharedPropsInternal.AppearancesSmall.Appearance = appearance23;
   RefreshList1.SharedPropsInternal.Caption = "Refresh List";
   RefreshList1.SharedPropsInternal.CustomizerCaption = MENU_REFRESH_LIST;
   RefreshList1.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageOnlyOnToolbars;
   // 
   // ExpandAll_Toolbar
   // 
   appearance24.Image = global::Pribedex.Applications.Selmezo.Properties.Resources.ExpandAll;
   ExpandAll_Toolbar.SharedPropsInternal.AppearancesSmall.Appearance = appearance24;
   ExpandAll_Toolbar.SharedPropsInternal.Caption = MENU_EXPAND_ALL;
   ExpandAll_Toolbar.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageOnlyOnToolbars;
   // 
   // CollapseAll_toolbar
   // 
   appearance25.Image = global::Pribedex.Applications.Selmezo.Properties.Resources.CollapseAll;
   CollapseAll_toolbar.SharedPropsInternal.AppearancesSmall.Appearance = appearance25;
   CollapseAll_toolbar.SharedPropsInternal.Caption = MENU_COLLAPSE_ALL;
   CollapseAll_toolbar.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageOnlyOnToolbars;
   // 
   // Toolbar_Search
   // 
   Toolbar_Search.ControlName = "ultraComboEditorTextSearchTasks";
   Toolbar_Search.SharedPropsInternal.Width = 238;
   // 
   // LabelTool1_1
   // 
   LabelTool1_1.SharedPropsInternal.Spring = true;
   // 
   // ContextMenuTasks_Toolbar1
   // 
   ContextMenuTasks_Toolbar1.SharedPropsInternal.Caption = "ContextMenuTasks";
   Toolbar_ColumnChooser_Toolbar.InstanceProps.IsFirstInGroup = true;
   Toolbar_ShowGroupByBox2.MenuDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonMenuDisplayStyle.DisplayCheckmark;
   RefreshList1_Toolbar.InstanceProps.IsFirstInGroup = true;
   ContextMenuTasks_Toolbar1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            NewTask_Toolbar1,
            ResetFilter_Toolbar1,
            Toolbar_ColumnChooser_Toolbar,
            Toolbar_ShowGroupByBox2,
            RefreshList1_Toolbar,
            Toolbar_ExportToExcel1});
   // 
   // PercentComplete_Toolbar
   // 
   PercentComplete_Toolbar.Checked = true;
   PercentComplete_Toolbar.MenuDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonMenuDisplayStyle.DisplayCheckmark;
   PercentComplete_Toolbar.SharedPropsInternal.Caption = "Percent Complete";
   PercentComplete_Toolbar.SharedPropsInternal.CustomizerCaption = "Percent Complete";
   // 
   // Settings_Toolbar
   // 
   appearance26.Image = global::Pribedex.Applications.Selmezo.Properties.Resources.settings;
   Settings_Toolbar.SharedPropsInternal.AppearancesSmall.Appearance = appearance26;
   Settings_Toolbar.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
   Toolbar_ColumnChooser_Toolbar1.InstanceProps.IsFirstInGroup = true;
   Toolbar_ShowGroupByBox1.MenuDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonMenuDisplayStyle.DisplayCheckmark;
   RefreshList2.InstanceProps.IsFirstInGroup = true;
   Settings_Toolbar.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            NewTask_Toolbar2,
            ResetFilter_Toolbar2,
            Toolbar_ColumnChooser_Toolbar1,
            Toolbar_ShowGroupByBox1,
            RefreshList2,
            Toolbar_ExportToExcel2});
   // 
   // LabelToolDateRange
   // 
   appearance27.TextHAlignAsString = "Left";
   LabelToolDateRange.SharedPropsInternal.AppearancesSmall.Appearance = appearance27;
   LabelToolDateRange.SharedPropsInternal.Caption = "Date range:";
   // 
   // ControlDateRange_1
   // 
   ControlDateRange_1.ControlName = "ultraComboEditorShowRange";
   ControlDateRange_1.SharedPropsInternal.Caption = "Date range:";
   ControlDateRange_1.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.TextOnlyInMenus;
   ControlDateRange_1.SharedPropsInternal.Width = 230;
   // 
   // CustomToolbar
   // 
   CustomToolbar.SharedPropsInternal.Caption = "Custom";
   // 
   // ColumnChooser_Toolbar
   // 
   appearance28.Image = global::Pribedex.Applications.Selmezo.Properties.Resources.Columns;
   ColumnChooser_Toolbar.SharedPropsInternal.AppearancesSmall.Appearance = appearance28;
   ColumnChooser_Toolbar.SharedPropsInternal.Caption = MENU_COLUMN_CHOOSER;
   // 
   // ContextMenuColumnHeader
   // 
   ContextMenuColumnHeader.SharedPropsInternal.Caption = "ContextMenuColumnHeader";
   ShowGroupByBox_Header.MenuDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonMenuDisplayStyle.DisplayCheckmark;
   ContextMenuColumnHeader.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            ColumnChooser_Header,
            ShowGroupByBox_Header,
            ResetFilter_Header});
   // 
   // ultraToolbarsManager
   // 
   this.ultraToolbarsManager.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            Filter,
            LoadFilter_Toolbar,
            ResetFilter_Toolbar,
            StoreFilter,
            Toolbar_ShowGroupByBox,
            Toolbar_ExportToExcel,
            NewTask_Toolbar,
            OpenEditTask_Toolbar,
            DeleteTask_Toolbar,
            ContextMenuTaskHidden,
            Toolbar_ShowReminderSummary,
            RefreshList1,
            ExpandAll_Toolbar,
            CollapseAll_toolbar,
            Toolbar_Search,
            LabelTool1_1,
            ContextMenuTasks_Toolbar1,
            PercentComplete_Toolbar,
            Settings_Toolbar,
            LabelToolDateRange,
            ControlDateRange_1,
            CustomToolbar,
            ColumnChooser_Toolbar,
            ContextMenuColumnHeader});
   this.ultraToolbarsManager.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
   this.ultraToolbarsManager.BeforeToolDropdown += new Infragistics.Win.UltraWinToolbars.BeforeToolDropdownEventHandler(this.ultraToolbarsManager_BeforeToolDropdown);
   this.ultraToolbarsManager.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.ultraToolbarsManager_ToolClick);
   // 
   // _ControlEventListView_Toolbars_Dock_Area_Right
   // 
   this._ControlEventListView_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
   this._ControlEventListView_Toolbars_Dock_Area_Right.BackColor = System.Drawing.Color.Transparent;
   this._ControlEventListView_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
   this._ControlEventListView_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
   this._ControlEventListView_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(985, 35);
   this._ControlEventListView_Toolbars_Dock_Area_Right.Name = "_ControlEventListView_Toolbars_Dock_Area_Right";
   this._ControlEventListView_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 348);
   this._ControlEventListView_Toolbars_Dock_Area_Right.ToolbarsManager = this.ultraToolbarsManager;
   // 
   // _ControlEventListView_Toolbars_Dock_Area_Top
   // 
   this._ControlEventListView_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
   this._ControlEventListView_Toolbars_Dock_Area_Top.BackColor = System.Drawing.Color.Transparent;
   this._ControlEventListView_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
   this._ControlEventListView_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
   this._ControlEventListView_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
   this._ControlEventListView_Toolbars_Dock_Area_Top.Name = "_ControlEventListView_Toolbars_Dock_Area_Top";
   this._ControlEventListView_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(985, 35);
   this._ControlEventListView_Toolbars_Dock_Area_Top.ToolbarsManager = this.ultraToolbarsManager;
   // 
   // _ControlEventListView_Toolbars_Dock_Area_Bottom
   // 
   this._ControlEventListView_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
   this._ControlEventListView_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.Color.Transparent;
   this._ControlEventListView_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
   this._ControlEventListView_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
   this._ControlEventListView_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 383);
   this._ControlEventListView_Toolbars_Dock_Area_Bottom.Name = "_ControlEventListView_Toolbars_Dock_Area_Bottom";
   this._ControlEventListView_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(985, 0);
   this._ControlEventListView_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.ultraToolbarsManager;
   // 
   // ultraToolTipManager
   // 
   this.ultraToolTipManager.ContainingControl = this;
   // 
   // timerTooltip
   // 
   this.timerTooltip.Interval = 3000;
   this.timerTooltip.Tick += new System.EventHandler(this.timerTooltip_Tick);
   // 
   // ultraStatusBar
   // 
   this.ultraStatusBar.Location = new System.Drawing.Point(0, 383);
   this.ultraStatusBar.Name = "ultraStatusBar";
   ultraStatusPanelTasksSelected.Key = STATUS_SELECTED;
   ultraStatusPanelTasksSelected.SizingMode = Infragistics.Win.UltraWinStatusBar.PanelSizingMode.Spring;
   ultraStatusPanelTasksSelected.Text = "0 tasks selected";
   ultraStatusPanelTasksSelected.Width = 200;
   this.ultraStatusBar.Panels.AddRange(new Infragistics.Win.UltraWinStatusBar.UltraStatusPanel[] {
            ultraStatusPanelTasksSelected});
   this.ultraStatusBar.Size = new System.Drawing.Size(985, 23);
   this.ultraStatusBar.TabIndex = 25;
   this.ultraStatusBar.Visible = false;
   // 
   // ControlTaskList
   // 
   this.AllowDrop = true;
   this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
   this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
   this.BackColor = System.Drawing.Color.Transparent;
   this.Controls.Add(this.ultraTabStripControlSearchResultsTasks);
   this.Controls.Add(this._ControlEventListView_Toolbars_Dock_Area_Left);
   this.Controls.Add(this._ControlEventListView_Toolbars_Dock_Area_Right);
   this.Controls.Add(this._ControlEventListView_Toolbars_Dock_Area_Top);
   this.Controls.Add(this._ControlEventListView_Toolbars_Dock_Area_Bottom);
   this.Controls.Add(this.ultraStatusBar);
   this.Name = "ControlTaskList";
   this.Size = new System.Drawing.Size(985, 406);
   this.Enter += new System.EventHandler(this.ControlTaskList_Enter);
   ((System.ComponentModel.ISupportInitialize)(this.ultraDataSourceTasks)).EndInit();
   ((System.Configuration.IPersistComponentSettings)(this.ultraGridPrintDocument)).LoadComponentSettings();
   ((System.ComponentModel.ISupportInitialize)(this.ultraTabStripControlSearchResultsTasks)).EndInit();
   this.ultraTabStripControlSearchResultsTasks.ResumeLayout(false);
   this.ultraTabSharedControlsPage4.ResumeLayout(false);
   this.ultraTabSharedControlsPage4.PerformLayout();
   ((System.ComponentModel.ISupportInitialize)(this.ultraComboEditorShowRange)).EndInit();
   ((System.ComponentModel.ISupportInitialize)(this.ultraComboEditorTextSearchTasks)).EndInit();
   ((System.ComponentModel.ISupportInitialize)(this.ultraGridTasks)).EndInit();
   ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager)).EndInit();
   this.ResumeLayout(false);
        }
    }
}
