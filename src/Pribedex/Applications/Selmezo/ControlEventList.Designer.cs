namespace Pribedex.Applications.Selmezo
{
    public partial class ControlEventList : LocalizableControl
    {
        void InitializeComponent()
        {
            components = new System.ComponentModel.Container();

            Infragistics.Win.UltraWinDataSource.UltraDataColumn column1 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn(COL_OBJECT);

            Infragistics.Win.UltraWinDataSource.UltraDataColumn column2 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn(COL_TYPE);

            Infragistics.Win.UltraWinDataSource.UltraDataColumn column3 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn(COL_COMPLETED);

            Infragistics.Win.UltraWinDataSource.UltraDataColumn column4 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn(COL_TITLE);

            Infragistics.Win.UltraWinDataSource.UltraDataColumn column5 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn(COL_LOCATION);

            Infragistics.Win.UltraWinDataSource.UltraDataColumn column6 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn(COL_CALENDAR);

            Infragistics.Win.UltraWinDataSource.UltraDataColumn column7 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn(COL_START);

            Infragistics.Win.UltraWinDataSource.UltraDataColumn column8 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn(COL_END);

            Infragistics.Win.UltraWinDataSource.UltraDataColumn column9 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Duration");

            Infragistics.Win.UltraWinDataSource.UltraDataColumn column10 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn(COL_RECURRENCE);

            Infragistics.Win.UltraWinDataSource.UltraDataColumn column11 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn(COL_REMINDER);

            Infragistics.Win.UltraWinDataSource.UltraDataColumn column12 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn(COL_CATEGORY);

            Infragistics.Win.UltraWinDataSource.UltraDataColumn column13 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn(COL_PRIORITY);

            Infragistics.Win.UltraWinDataSource.UltraDataColumn column14 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn(COL_DESCRIPTION);

            Infragistics.Win.UltraWinDataSource.UltraDataColumn column15 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn(COL_SORTABLE_DATE);

            Infragistics.Win.UltraWinDataSource.UltraDataColumn column16 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn(COL_REMINDER_SUMMARY);

            Infragistics.Win.UltraWinDataSource.UltraDataColumn column17 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn(COL_RECURRENCE_SUMMARY);

            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ControlEventList));
            Infragistics.Win.Appearance appearance239 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance246 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance176 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);

            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn159 = new Infragistics.Win.UltraWinGrid.UltraGridColumn(COL_OBJECT);

            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn160 = new Infragistics.Win.UltraWinGrid.UltraGridColumn(COL_TYPE);

            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn161 = new Infragistics.Win.UltraWinGrid.UltraGridColumn(COL_COMPLETED);

            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn162 = new Infragistics.Win.UltraWinGrid.UltraGridColumn(COL_TITLE);

            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn163 = new Infragistics.Win.UltraWinGrid.UltraGridColumn(COL_LOCATION);

            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn164 = new Infragistics.Win.UltraWinGrid.UltraGridColumn(COL_CALENDAR);

            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn185 = new Infragistics.Win.UltraWinGrid.UltraGridColumn(COL_START);

            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn186 = new Infragistics.Win.UltraWinGrid.UltraGridColumn(COL_END);

            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn187 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Duration");

            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn188 = new Infragistics.Win.UltraWinGrid.UltraGridColumn(COL_RECURRENCE);

            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn189 = new Infragistics.Win.UltraWinGrid.UltraGridColumn(COL_REMINDER);

            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn190 = new Infragistics.Win.UltraWinGrid.UltraGridColumn(COL_CATEGORY);

            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn191 = new Infragistics.Win.UltraWinGrid.UltraGridColumn(COL_PRIORITY);

            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn192 = new Infragistics.Win.UltraWinGrid.UltraGridColumn(COL_DESCRIPTION);

            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn193 = new Infragistics.Win.UltraWinGrid.UltraGridColumn(COL_SORTABLE_DATE, -1, null, 0, Infragistics.Win.UltraWinGrid.SortIndicator.Ascending, false);

            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn194 = new Infragistics.Win.UltraWinGrid.UltraGridColumn(COL_REMINDER_SUMMARY);

            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn195 = new Infragistics.Win.UltraWinGrid.UltraGridColumn(COL_RECURRENCE_SUMMARY);

            Infragistics.Win.UltraWinGrid.SummarySettings summarySettings1 = new Infragistics.Win.UltraWinGrid.SummarySettings("", Infragistics.Win.UltraWinGrid.SummaryType.Count, null, "Duration", 8, true, "Band 0", 0, Infragistics.Win.UltraWinGrid.SummaryPosition.UseSummaryPositionColumn, "Duration", 8, true);
            Infragistics.Win.Appearance appearance240 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance247 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance248 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance249 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance250 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance251 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance252 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance253 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance254 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance255 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance256 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance257 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem291 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem293 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem295 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem297 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem299 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem301 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem303 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem305 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem306 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem307 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem308 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem309 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem310 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem311 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem312 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem313 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem314 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance258 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton dateButton40 = new Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton();
            Infragistics.Win.Appearance appearance259 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinEditors.EditorButton _SearchResultsEvents_Toolbars_Dock_Area_Left_ComboTextSearch_ButtonClearRight_editorButton_7 = new Infragistics.Win.UltraWinEditors.EditorButton();
            Infragistics.Win.Appearance appearance177 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance178 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo2 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("Type a word or phrase to search for and then press the Enter key. Events fall" +
                    "ing within the specified date range will be searched.", Infragistics.Win.ToolTipImage.Default, null, Infragistics.Win.DefaultableBoolean.Default);
            Infragistics.Win.Appearance appearance88 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool _SearchResultsEvents_Toolbars_Dock_Area_Left_Tools_ButtonTool2 = new Infragistics.Win.UltraWinToolbars.ButtonTool(MENU_SAVE_CURRENT_FILTER);
            Infragistics.Win.Appearance appearance89 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool _SearchResultsEvents_Toolbars_Dock_Area_Left_Tools_ButtonTool3 = new Infragistics.Win.UltraWinToolbars.ButtonTool(MENU_LOAD_FILTER);
            Infragistics.Win.UltraWinToolbars.PopupMenuTool _SearchResultsEvents_Toolbars_Dock_Area_Left_Tools_PopupMenuTool = new Infragistics.Win.UltraWinToolbars.PopupMenuTool(MENU_FILTER);
            Infragistics.Win.UltraWinToolbars.ButtonTool _SearchResultsEvents_Toolbars_Dock_Area_Left_Tools_ButtonTool4 = new Infragistics.Win.UltraWinToolbars.ButtonTool(MENU_SAVE_CURRENT_FILTER);
            Infragistics.Win.UltraWinToolbars.ButtonTool _SearchResultsEvents_Toolbars_Dock_Area_Left_Tools_ButtonTool5 = new Infragistics.Win.UltraWinToolbars.ButtonTool(MENU_LOAD_FILTER);
            Infragistics.Win.UltraWinToolbars.ButtonTool _SearchResultsEvents_Toolbars_Dock_Area_Left_Tools_ButtonTool6 = new Infragistics.Win.UltraWinToolbars.ButtonTool(MENU_RESET_FILTER);
            Infragistics.Win.UltraWinToolbars.ButtonTool _SearchResultsEvents_Toolbars_Dock_Area_Left_Tools_ButtonTool16 = new Infragistics.Win.UltraWinToolbars.ButtonTool(MENU_RESET_FILTER);
            Infragistics.Win.UltraWinToolbars.StateButtonTool _SearchResultsEvents_Toolbars_Dock_Area_Left_Tools_StateButtonTool = new Infragistics.Win.UltraWinToolbars.StateButtonTool(MENU_SHOW_GROUP_BY_BOX, "");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool _SearchResultsEvents_Toolbars_Dock_Area_Left_Tools_PopupMenuTool1 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("ContextMenuEvents");
            Infragistics.Win.UltraWinToolbars.ButtonTool _SearchResultsEvents_Toolbars_Dock_Area_Left_Tools_ButtonTool17 = new Infragistics.Win.UltraWinToolbars.ButtonTool(MENU_NEW_EVENT);
            Infragistics.Win.UltraWinToolbars.PopupMenuTool _SearchResultsEvents_Toolbars_Dock_Area_Left_Tools_PopupMenuTool2 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool(MENU_FILTER);
            Infragistics.Win.UltraWinToolbars.ButtonTool _SearchResultsEvents_Toolbars_Dock_Area_Left_Tools_ButtonTool18 = new Infragistics.Win.UltraWinToolbars.ButtonTool(MENU_RESET_FILTER);
            Infragistics.Win.UltraWinToolbars.ButtonTool _SearchResultsEvents_Toolbars_Dock_Area_Left_Tools_ButtonTool19 = new Infragistics.Win.UltraWinToolbars.ButtonTool(MENU_COLUMN_CHOOSER);
            Infragistics.Win.UltraWinToolbars.StateButtonTool _SearchResultsEvents_Toolbars_Dock_Area_Left_Tools_StateButtonTool1 = new Infragistics.Win.UltraWinToolbars.StateButtonTool(MENU_SHOW_GROUP_BY_BOX, "");
            Infragistics.Win.UltraWinToolbars.ButtonTool _SearchResultsEvents_Toolbars_Dock_Area_Left_Tools_ButtonTool20 = new Infragistics.Win.UltraWinToolbars.ButtonTool(MENU_REFRESH_EVENT_LIST);
            Infragistics.Win.UltraWinToolbars.ButtonTool _SearchResultsEvents_Toolbars_Dock_Area_Left_Tools_ButtonTool21 = new Infragistics.Win.UltraWinToolbars.ButtonTool(MENU_EXPORT_TO_EXCEL);
            Infragistics.Win.UltraWinToolbars.ButtonTool _SearchResultsEvents_Toolbars_Dock_Area_Left_Tools_ButtonTool22 = new Infragistics.Win.UltraWinToolbars.ButtonTool(MENU_EXPORT_TO_EXCEL);
            Infragistics.Win.Appearance appearance179 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool _SearchResultsEvents_Toolbars_Dock_Area_Left_Tools_ButtonTool23 = new Infragistics.Win.UltraWinToolbars.ButtonTool(MENU_NEW_EVENT);
            Infragistics.Win.Appearance appearance180 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool _SearchResultsEvents_Toolbars_Dock_Area_Left_Tools_ButtonTool24 = new Infragistics.Win.UltraWinToolbars.ButtonTool(MENU_REFRESH_EVENT_LIST);
            Infragistics.Win.Appearance appearance181 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool _SearchResultsEvents_Toolbars_Dock_Area_Left_Tools_ButtonTool25 = new Infragistics.Win.UltraWinToolbars.ButtonTool(MENU_COLUMN_CHOOSER);
            Infragistics.Win.Appearance appearance182 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.PopupMenuTool _SearchResultsEvents_Toolbars_Dock_Area_Left_Tools_PopupMenuTool3 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("ContextMenuColumnHeader");
            Infragistics.Win.UltraWinToolbars.ButtonTool _SearchResultsEvents_Toolbars_Dock_Area_Left_Tools_ButtonTool26 = new Infragistics.Win.UltraWinToolbars.ButtonTool(MENU_COLUMN_CHOOSER);
            Infragistics.Win.UltraWinToolbars.StateButtonTool _SearchResultsEvents_Toolbars_Dock_Area_Left_Tools_StateButtonTool2 = new Infragistics.Win.UltraWinToolbars.StateButtonTool(MENU_SHOW_GROUP_BY_BOX, "");
            Infragistics.Win.UltraWinToolbars.ButtonTool _SearchResultsEvents_Toolbars_Dock_Area_Left_Tools_ButtonTool27 = new Infragistics.Win.UltraWinToolbars.ButtonTool(MENU_RESET_FILTER);
            Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton dateButton41 = new Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton();
            Infragistics.Win.Appearance appearance183 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinStatusBar.UltraStatusPanel status_panel_1 = new Infragistics.Win.UltraWinStatusBar.UltraStatusPanel();
            Infragistics.Win.UltraWinStatusBar.UltraStatusPanel panel_duration = new Infragistics.Win.UltraWinStatusBar.UltraStatusPanel();



            this.ultraDataSourceEvents = new Infragistics.Win.UltraWinDataSource.UltraDataSource(this.components);

            this.ultraGridFilterUIProvider = new Infragistics.Win.SupportDialogs.FilterUIProvider.UltraGridFilterUIProvider(this.components);

            this.imageList = new System.Windows.Forms.ImageList(this.components);

            this.ultraGridExcelExporter = new Infragistics.Win.UltraWinGrid.ExcelExport.UltraGridExcelExporter(this.components);

            this.ultraTabSharedControlsPage3 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();

            this.timerRefresh = new System.Windows.Forms.Timer(this.components);

            this.timerTooltip = new System.Windows.Forms.Timer(this.components);

            this.ultraTabStripControlSearchResultsEvents = new Infragistics.Win.UltraWinTabControl.UltraTabStripControl();

            this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();

            this.ultraGridEvents = new ControlGrid();

            this.panelEventsTop = new System.Windows.Forms.Panel();

            this.panelEvents = new System.Windows.Forms.Panel();

            this.ultraGroupBox = new Infragistics.Win.Misc.UltraGroupBox();

            this.ultraComboEditorShowRangeEvents = new Infragistics.Win.UltraWinEditors.UltraComboEditor();

            this.ultraLabelDateRangeEvents = new Infragistics.Win.Misc.UltraLabel();

            this.ultraCalendarComboStartDateEvents = new ControlCalendarCombo();

            this.ultraComboEditorTextSearchEvents = new Infragistics.Win.UltraWinEditors.UltraComboEditor();

            this.ultraDropDownButtonColumnsEvents = new Infragistics.Win.Misc.UltraDropDownButton();

            this.ultraToolbarsManager = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);

            this.ultraCalendarComboEndDateEvents = new ControlCalendarCombo();

            this.ultraLabelToEvents = new Infragistics.Win.Misc.UltraLabel();

            this._ControlEventListView_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();

            this._ControlEventListView_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();

            this._ControlEventListView_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();

            this._ControlEventListView_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();

            this.ultraStatusBar = new Infragistics.Win.UltraWinStatusBar.UltraStatusBar();

            this.ultraToolTipManager = new Infragistics.Win.UltraWinToolTip.UltraToolTipManager(this.components);

            this.ultraGridPrintDocument = new GridPrintDocument(this.components);




            ((System.ComponentModel.ISupportInitialize)(this.ultraDataSourceEvents)).BeginInit();

            ((System.ComponentModel.ISupportInitialize)(this.ultraTabStripControlSearchResultsEvents)).BeginInit();
            this.ultraTabStripControlSearchResultsEvents.SuspendLayout();

            this.ultraTabSharedControlsPage1.SuspendLayout();

            ((System.ComponentModel.ISupportInitialize)(this.ultraGridEvents)).BeginInit();

            this.panelEventsTop.SuspendLayout();

            this.panelEvents.SuspendLayout();

            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox)).BeginInit();
            this.ultraGroupBox.SuspendLayout();

            ((System.ComponentModel.ISupportInitialize)(this.ultraComboEditorShowRangeEvents)).BeginInit();

            ((System.ComponentModel.ISupportInitialize)(this.ultraCalendarComboStartDateEvents)).BeginInit();

            ((System.ComponentModel.ISupportInitialize)(this.ultraComboEditorTextSearchEvents)).BeginInit();

            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager)).BeginInit();

            ((System.ComponentModel.ISupportInitialize)(this.ultraCalendarComboEndDateEvents)).BeginInit();
            this.SuspendLayout();


            this.ultraDataSourceEvents.Band.Columns.AddRange(new object[] {
            column1,
            column2,
            column3,
            column4,
            column5,
            column6,
            column7,
            column8,
            column9,
            column10,
            column11,
            column12,
            column13,
            column14,
            column15,
            column16,
            column17});


            this.ultraDataSourceEvents.Band.Columns[0].AllowDBNull = Infragistics.Win.DefaultableBoolean.False;

            this.ultraDataSourceEvents.Band.Columns[0].DataType = typeof(object);

            this.ultraDataSourceEvents.Band.Columns[2].DataType = typeof(bool);

            this.ultraDataSourceEvents.Band.Columns[6].DataType = typeof(object);

            this.ultraDataSourceEvents.Band.Columns[7].DataType = typeof(object);

            this.ultraDataSourceEvents.Band.Columns[8].DataType = typeof(object);

            this.ultraDataSourceEvents.Band.Columns[9].ReadOnly = Infragistics.Win.DefaultableBoolean.True;

            this.ultraDataSourceEvents.Band.Columns[12].DataType = typeof(object);

            this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
            this.imageList.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList.Images.SetKeyName(0, "Event");
            this.imageList.Images.SetKeyName(1, "Task");
            this.imageList.Images.SetKeyName(2, "Note");
            this.imageList.Images.SetKeyName(3, "Event_Selected");
            this.imageList.Images.SetKeyName(4, "Task_Selected");
            this.imageList.Images.SetKeyName(5, "Note_Selected");


            this.ultraTabSharedControlsPage3.Location = new System.Drawing.Point(1, 1);

            this.ultraTabSharedControlsPage3.Name = "ultraTabSharedControlsPage3";

            this.ultraTabSharedControlsPage3.Size = new System.Drawing.Size(977, 347);





            this.timerRefresh.Interval = 1000;
            this.timerRefresh.Tick += new System.EventHandler(this.timerRefresh_Tick);



            this.timerTooltip.Interval = 3000;
            this.timerTooltip.Tick += new System.EventHandler(this.timerTooltip_Tick);




            this.ultraTabStripControlSearchResultsEvents.AllowTabMoving = true;
            appearance239.BorderAlpha = Infragistics.Win.Alpha.Transparent;
            this.ultraTabStripControlSearchResultsEvents.Appearance = appearance239;

            this.ultraTabStripControlSearchResultsEvents.CloseButtonLocation = Infragistics.Win.UltraWinTabs.TabCloseButtonLocation.Tab;

            this.ultraTabStripControlSearchResultsEvents.Controls.Add(this.ultraTabSharedControlsPage1);
            this.ultraTabStripControlSearchResultsEvents.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraTabStripControlSearchResultsEvents.Location = new System.Drawing.Point(0, 0);
            this.ultraTabStripControlSearchResultsEvents.MaxVisibleTabRows = 1;
            this.ultraTabStripControlSearchResultsEvents.Name = "ultraTabStripControlSearchResultsEvents";
            this.ultraTabStripControlSearchResultsEvents.SharedControls.AddRange(new System.Windows.Forms.Control[] {
            this.ultraGridEvents,
            this.panelEventsTop});
            this.ultraTabStripControlSearchResultsEvents.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this.ultraTabStripControlSearchResultsEvents.Size = new System.Drawing.Size(985, 383);

            this.ultraTabStripControlSearchResultsEvents.TabCloseButtonAlignment = Infragistics.Win.UltraWinTabs.TabCloseButtonAlignment.AfterContent;

            this.ultraTabStripControlSearchResultsEvents.TabCloseButtonVisibility = Infragistics.Win.UltraWinTabs.TabCloseButtonVisibility.Always;
            this.ultraTabStripControlSearchResultsEvents.TabIndex = 7;
            appearance246.Image = Pribedex.Applications.Selmezo.Properties.Resources.ZoomHS;
            this.ultraTabStripControlSearchResultsEvents.TabListButtonAppearance = appearance246;

            this.ultraTabStripControlSearchResultsEvents.TabOrientation = Infragistics.Win.UltraWinTabs.TabOrientation.BottomLeft;
            this.ultraTabStripControlSearchResultsEvents.TabsPerRow = 2;
            this.ultraTabStripControlSearchResultsEvents.SelectedTabChanged += new Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventHandler(this.ultraTabStripControlSearchResultsEvents_SelectedTabChanged);
            this.ultraTabStripControlSearchResultsEvents.TabClosed += new Infragistics.Win.UltraWinTabControl.TabClosedEventHandler(this.ultraTabStripControlSearchResultsEvents_TabClosed);


            this.ultraTabSharedControlsPage1.Controls.Add(this.ultraGridEvents);
            this.ultraTabSharedControlsPage1.Controls.Add(this.panelEventsTop);
            this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(1, 1);
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(981, 360);



            this.ultraGridEvents.AllowDrop = true;

            this.ultraGridEvents.DataSource = this.ultraDataSourceEvents;

            appearance176.BackColor = System.Drawing.SystemColors.Window;
            appearance176.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.ultraGridEvents.DisplayLayout.Appearance = appearance176;
            this.ultraGridEvents.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ExtendLastColumn;


            ultraGridColumn159.ExcludeFromColumnChooser = Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.True;

            ultraGridColumn159.Header.VisiblePosition = 0;
            ultraGridColumn159.Hidden = true;

            ultraGridColumn160.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.False;
            ultraGridColumn160.ExcludeFromColumnChooser = Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.True;
            ultraGridColumn160.Header.Caption = "";
            ultraGridColumn160.Header.VisiblePosition = 1;
            ultraGridColumn160.MaxWidth = 20;
            ultraGridColumn160.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn160.TabStop = false;
            ultraGridColumn160.Width = 20;

            ultraGridColumn161.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.False;
            ultraGridColumn161.Header.Caption = "";
            ultraGridColumn161.Header.VisiblePosition = 2;
            ultraGridColumn161.MaxWidth = 20;
            ultraGridColumn161.MinWidth = 20;
            ultraGridColumn161.Width = 20;

            ultraGridColumn162.Header.VisiblePosition = 3;
            ultraGridColumn162.Width = 259;

            ultraGridColumn163.Header.VisiblePosition = 4;
            ultraGridColumn163.Width = 149;

            ultraGridColumn164.Header.VisiblePosition = 5;
            ultraGridColumn164.Width = 170;

            ultraGridColumn185.Header.VisiblePosition = 6;
            ultraGridColumn185.Width = 181;

            ultraGridColumn186.Header.VisiblePosition = 7;
            ultraGridColumn186.Hidden = true;

            ultraGridColumn187.Header.VisiblePosition = 8;

            ultraGridColumn188.Header.VisiblePosition = 9;
            ultraGridColumn188.Hidden = true;

            ultraGridColumn189.Header.VisiblePosition = 10;
            ultraGridColumn189.Hidden = true;

            ultraGridColumn190.Header.VisiblePosition = 11;

            ultraGridColumn191.Header.VisiblePosition = 12;
            ultraGridColumn191.Hidden = true;

            ultraGridColumn192.Header.VisiblePosition = 13;
            ultraGridColumn192.Hidden = true;

            ultraGridColumn193.ExcludeFromColumnChooser = Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.True;

            ultraGridColumn193.Header.VisiblePosition = 14;
            ultraGridColumn193.Hidden = true;

            ultraGridColumn194.Header.VisiblePosition = 15;
            ultraGridColumn194.Width = 105;

            ultraGridColumn195.Header.VisiblePosition = 16;
            ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn159,
            ultraGridColumn160,
            ultraGridColumn161,
            ultraGridColumn162,
            ultraGridColumn163,
            ultraGridColumn164,
            ultraGridColumn185,
            ultraGridColumn186,
            ultraGridColumn187,
            ultraGridColumn188,
            ultraGridColumn189,
            ultraGridColumn190,
            ultraGridColumn191,
            ultraGridColumn192,
            ultraGridColumn193,
            ultraGridColumn194,
            ultraGridColumn195});

            summarySettings1.GroupBySummaryValueAppearance = appearance240;
            ultraGridBand1.Summaries.AddRange(new Infragistics.Win.UltraWinGrid.SummarySettings[] {
            summarySettings1});
            this.ultraGridEvents.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.ultraGridEvents.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ultraGridEvents.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.ultraGridEvents.DisplayLayout.EmptyRowSettings.Style = Infragistics.Win.UltraWinGrid.EmptyRowStyle.AlignWithDataRows;
            appearance247.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance247.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance247.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance247.BorderColor = System.Drawing.SystemColors.Window;
            this.ultraGridEvents.DisplayLayout.GroupByBox.Appearance = appearance247;
            appearance248.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ultraGridEvents.DisplayLayout.GroupByBox.BandLabelAppearance = appearance248;
            this.ultraGridEvents.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.ultraGridEvents.DisplayLayout.GroupByBox.Hidden = true;
            appearance249.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance249.BackColor2 = System.Drawing.SystemColors.Control;
            appearance249.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance249.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ultraGridEvents.DisplayLayout.GroupByBox.PromptAppearance = appearance249;
            this.ultraGridEvents.DisplayLayout.GroupByBox.Style = Infragistics.Win.UltraWinGrid.GroupByBoxStyle.Compact;
            this.ultraGridEvents.DisplayLayout.MaxColScrollRegions = 1;
            this.ultraGridEvents.DisplayLayout.MaxRowScrollRegions = 1;
            appearance250.BackColor = System.Drawing.SystemColors.Window;
            appearance250.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ultraGridEvents.DisplayLayout.Override.ActiveCellAppearance = appearance250;
            appearance251.BackColor = System.Drawing.SystemColors.Highlight;
            appearance251.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.ultraGridEvents.DisplayLayout.Override.ActiveRowAppearance = appearance251;
            this.ultraGridEvents.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.ultraGridEvents.DisplayLayout.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.WithinGroup;
            this.ultraGridEvents.DisplayLayout.Override.AllowColSizing = Infragistics.Win.UltraWinGrid.AllowColSizing.Free;
            this.ultraGridEvents.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.True;
            this.ultraGridEvents.DisplayLayout.Override.AllowGroupBy = Infragistics.Win.DefaultableBoolean.True;
            this.ultraGridEvents.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            this.ultraGridEvents.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.True;
            this.ultraGridEvents.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.ultraGridEvents.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance252.BackColor = System.Drawing.SystemColors.Window;
            this.ultraGridEvents.DisplayLayout.Override.CardAreaAppearance = appearance252;
            appearance253.BorderColor = System.Drawing.Color.Transparent;
            appearance253.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.ultraGridEvents.DisplayLayout.Override.CellAppearance = appearance253;
            this.ultraGridEvents.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.ultraGridEvents.DisplayLayout.Override.CellPadding = 0;
            appearance254.BackColor = System.Drawing.SystemColors.Control;
            appearance254.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance254.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance254.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance254.BorderColor = System.Drawing.SystemColors.Window;
            this.ultraGridEvents.DisplayLayout.Override.GroupByRowAppearance = appearance254;
            appearance255.TextHAlignAsString = "Left";
            this.ultraGridEvents.DisplayLayout.Override.HeaderAppearance = appearance255;
            this.ultraGridEvents.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.ultraGridEvents.DisplayLayout.Override.MergedCellStyle = Infragistics.Win.UltraWinGrid.MergedCellStyle.Always;
            appearance256.BackColor = System.Drawing.SystemColors.Window;
            appearance256.BorderColor = System.Drawing.Color.Transparent;
            this.ultraGridEvents.DisplayLayout.Override.RowAppearance = appearance256;
            this.ultraGridEvents.DisplayLayout.Override.RowSelectorHeaderStyle = Infragistics.Win.UltraWinGrid.RowSelectorHeaderStyle.ColumnChooserButton;
            this.ultraGridEvents.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            this.ultraGridEvents.DisplayLayout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.AutoFixed;
            this.ultraGridEvents.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.ultraGridEvents.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.ultraGridEvents.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Extended;
            this.ultraGridEvents.DisplayLayout.Override.SummaryDisplayArea = Infragistics.Win.UltraWinGrid.SummaryDisplayAreas.None;
            appearance257.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ultraGridEvents.DisplayLayout.Override.TemplateAddRowAppearance = appearance257;
            this.ultraGridEvents.DisplayLayout.Override.TipStyleCell = Infragistics.Win.UltraWinGrid.TipStyle.Hide;
            this.ultraGridEvents.DisplayLayout.RowSelectorImages.ActiveRowImage = Pribedex.Applications.Selmezo.Properties.Resources.arrow_selected;
            this.ultraGridEvents.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.ultraGridEvents.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.ultraGridEvents.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.ultraGridEvents.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraGridEvents.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.ultraGridEvents.Location = new System.Drawing.Point(0, 29);
            this.ultraGridEvents.Name = "ultraGridEvents";
            this.ultraGridEvents.Size = new System.Drawing.Size(981, 331);
            this.ultraGridEvents.TabIndex = 1;
            this.ultraGridEvents.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.ultraGridEvents_InitializeLayout);
            this.ultraGridEvents.AfterRowActivate += new System.EventHandler(this.ultraGridEvents_AfterRowActivate);
            this.ultraGridEvents.CellChange += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.ultraGridEvents_CellChange);
            this.ultraGridEvents.AfterSelectChange += new Infragistics.Win.UltraWinGrid.AfterSelectChangeEventHandler(this.ultraGridEvents_AfterSelectChange);
            this.ultraGridEvents.SelectionDrag += new System.ComponentModel.CancelEventHandler(this.ultraGridEvents_SelectionDrag);
            this.ultraGridEvents.BeforeRowsDeleted += new Infragistics.Win.UltraWinGrid.BeforeRowsDeletedEventHandler(this.ultraGridEvents_BeforeRowsDeleted);
            this.ultraGridEvents.DoubleClickRow += new Infragistics.Win.UltraWinGrid.DoubleClickRowEventHandler(this.ultraGridEvents_DoubleClickRow);
            this.ultraGridEvents.BeforeSortChange += new Infragistics.Win.UltraWinGrid.BeforeSortChangeEventHandler(this.ultraGridEvents_BeforeSortChange);
            this.ultraGridEvents.AfterSortChange += new Infragistics.Win.UltraWinGrid.BandEventHandler(this.ultraGridEvents_AfterSortChange);
            this.ultraGridEvents.AfterRowFilterChanged += new Infragistics.Win.UltraWinGrid.AfterRowFilterChangedEventHandler(this.ultraGridEvents_AfterRowFilterChanged);
            this.ultraGridEvents.MouseEnterElement += new Infragistics.Win.UIElementEventHandler(this.ultraGridEvents_MouseEnterElement);
            this.ultraGridEvents.MouseLeaveElement += new Infragistics.Win.UIElementEventHandler(this.ultraGridEvents_MouseLeaveElement);
            this.ultraGridEvents.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ultraGridEvents_KeyDown);
            this.ultraGridEvents.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ultraGridEvents_MouseDown);

            this.panelEventsTop.BackColor = System.Drawing.Color.Transparent;
            this.panelEventsTop.Controls.Add(this.panelEvents);
            this.panelEventsTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEventsTop.Location = new System.Drawing.Point(0, 0);
            this.panelEventsTop.Name = "panelEventsTop";
            this.panelEventsTop.Size = new System.Drawing.Size(981, 29);
            this.panelEventsTop.TabIndex = 2;



            this.panelEvents.BackColor = System.Drawing.Color.Transparent;
            this.panelEvents.Controls.Add(this.ultraGroupBox);
            this.panelEvents.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEvents.Location = new System.Drawing.Point(0, 0);
            this.panelEvents.Name = "panelEvents";
            this.panelEvents.Size = new System.Drawing.Size(981, 29);
            this.panelEvents.TabIndex = 11;



            this.ultraGroupBox.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.RectangularSolid;
            this.ultraGroupBox.Controls.Add(this.ultraComboEditorShowRangeEvents);
            this.ultraGroupBox.Controls.Add(this.ultraLabelDateRangeEvents);
            this.ultraGroupBox.Controls.Add(this.ultraCalendarComboStartDateEvents);
            this.ultraGroupBox.Controls.Add(this.ultraComboEditorTextSearchEvents);
            this.ultraGroupBox.Controls.Add(this.ultraDropDownButtonColumnsEvents);
            this.ultraGroupBox.Controls.Add(this.ultraCalendarComboEndDateEvents);
            this.ultraGroupBox.Controls.Add(this.ultraLabelToEvents);
            this.ultraGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraGroupBox.Location = new System.Drawing.Point(0, 0);
            this.ultraGroupBox.Name = "ultraGroupBox";
            this.ultraGroupBox.Size = new System.Drawing.Size(981, 29);
            this.ultraGroupBox.TabIndex = 0;



            this.ultraComboEditorShowRangeEvents.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;


            valueListItem291.DataValue = "Today";
            valueListItem293.DataValue = "Tomorrow";
            valueListItem295.DataValue = "This week";
            valueListItem297.DataValue = "The next 7 days";
            valueListItem299.DataValue = "The next 14 days";
            valueListItem301.DataValue = "The next 31 days";
            valueListItem303.DataValue = "The next 90 days";
            valueListItem305.DataValue = "The next 180 days";
            valueListItem306.DataValue = "The next 365 days";
            valueListItem307.DataValue = "Previous month";
            valueListItem308.DataValue = "This calendar month";
            valueListItem309.DataValue = "This month and the next";
            valueListItem310.DataValue = "Next month";
            valueListItem311.DataValue = "This calendar year";
            valueListItem312.DataValue = "A range of dates";
            valueListItem313.DataValue = "The selected dates";
            valueListItem314.DataValue = "All dates";
            this.ultraComboEditorShowRangeEvents.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem291,
            valueListItem293,
            valueListItem295,
            valueListItem297,
            valueListItem299,
            valueListItem301,
            valueListItem303,
            valueListItem305,
            valueListItem306,
            valueListItem307,
            valueListItem308,
            valueListItem309,
            valueListItem310,
            valueListItem311,
            valueListItem312,
            valueListItem313,
            valueListItem314});
            this.ultraComboEditorShowRangeEvents.Location = new System.Drawing.Point(96, 5);
            this.ultraComboEditorShowRangeEvents.MaxDropDownItems = 17;
            this.ultraComboEditorShowRangeEvents.Name = "ultraComboEditorShowRangeEvents";
            this.ultraComboEditorShowRangeEvents.Size = new System.Drawing.Size(145, 21);
            this.ultraComboEditorShowRangeEvents.TabIndex = 3;

            this.ultraComboEditorShowRangeEvents.TextRenderingMode = Infragistics.Win.TextRenderingMode.GDI;

            this.ultraComboEditorShowRangeEvents.ValueChanged += new System.EventHandler(this.ultraComboEditorShowRangeEvents_ValueChanged);

            appearance258.BackColor = System.Drawing.Color.Transparent;
            appearance258.TextVAlignAsString = "Middle";
            this.ultraLabelDateRangeEvents.Appearance = appearance258;
            this.ultraLabelDateRangeEvents.AutoSize = true;
            this.ultraLabelDateRangeEvents.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ultraLabelDateRangeEvents.Location = new System.Drawing.Point(4, 9);
            this.ultraLabelDateRangeEvents.Name = "ultraLabelDateRangeEvents";
            this.ultraLabelDateRangeEvents.Size = new System.Drawing.Size(63, 14);
            this.ultraLabelDateRangeEvents.TabIndex = 4;
            this.ultraLabelDateRangeEvents.Text = "Date range:";


            this.ultraCalendarComboStartDateEvents.DateButtons.Add(dateButton40);
            this.ultraCalendarComboStartDateEvents.Location = new System.Drawing.Point(247, 5);
            this.ultraCalendarComboStartDateEvents.MaximumSize = new System.Drawing.Size(89, 21);
            this.ultraCalendarComboStartDateEvents.Name = "ultraCalendarComboStartDateEvents";
            this.ultraCalendarComboStartDateEvents.NonAutoSizeHeight = 21;
            this.ultraCalendarComboStartDateEvents.Size = new System.Drawing.Size(80, 21);
            this.ultraCalendarComboStartDateEvents.TabIndex = 5;

            this.ultraCalendarComboStartDateEvents.TextRenderingMode = Infragistics.Win.TextRenderingMode.GDI;
            this.ultraCalendarComboStartDateEvents.Value = "";
            this.ultraCalendarComboStartDateEvents.ValueChanged += new System.EventHandler(this.ultraCalendarComboStartDateEvents_ValueChanged);


            this.ultraComboEditorTextSearchEvents.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            appearance259.ImageHAlign = Infragistics.Win.HAlign.Right;
            this.ultraComboEditorTextSearchEvents.Appearance = appearance259;
            this.ultraComboEditorTextSearchEvents.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
            appearance177.Image = Pribedex.Applications.Selmezo.Properties.Resources.ZoomHS;
            appearance177.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance177.ImageVAlign = Infragistics.Win.VAlign.Middle;
            _SearchResultsEvents_Toolbars_Dock_Area_Left_ComboTextSearch_ButtonClearRight_editorButton_7.Appearance = appearance177;
            this.ultraComboEditorTextSearchEvents.ButtonsRight.Add(_SearchResultsEvents_Toolbars_Dock_Area_Left_ComboTextSearch_ButtonClearRight_editorButton_7);
            this.ultraComboEditorTextSearchEvents.Location = new System.Drawing.Point(756, 5);
            this.ultraComboEditorTextSearchEvents.MaxDropDownItems = 16;
            this.ultraComboEditorTextSearchEvents.Name = "ultraComboEditorTextSearchEvents";

            this.ultraComboEditorTextSearchEvents.NullText = "Search...";
            appearance178.FontData.BoldAsString = "False";
            appearance178.FontData.ItalicAsString = "True";
            appearance178.ForeColor = System.Drawing.Color.DarkGray;
            appearance178.ImageHAlign = Infragistics.Win.HAlign.Right;
            this.ultraComboEditorTextSearchEvents.NullTextAppearance = appearance178;
            this.ultraComboEditorTextSearchEvents.Size = new System.Drawing.Size(177, 21);
            this.ultraComboEditorTextSearchEvents.SortStyle = Infragistics.Win.ValueListSortStyle.Ascending;
            this.ultraComboEditorTextSearchEvents.TabIndex = 11;

            this.ultraComboEditorTextSearchEvents.TextRenderingMode = Infragistics.Win.TextRenderingMode.GDI;
            ultraToolTipInfo2.ToolTipText = "Type a word or phrase to search for and then press the Enter key. Events falling" +
                " within the specified date range will be searched.";
            this.ultraToolTipManager.SetUltraToolTip(this.ultraComboEditorTextSearchEvents, ultraToolTipInfo2);
            this.ultraComboEditorTextSearchEvents.AfterCloseUp += new System.EventHandler(this.ultraComboEditorTextSearchEvents_AfterCloseUp);
            this.ultraComboEditorTextSearchEvents.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.ultraComboEditorTextSearchEvents_EditorButtonClick);
            this.ultraComboEditorTextSearchEvents.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ultraComboEditorTextSearchEvents_KeyDown);
            this.ultraComboEditorTextSearchEvents.Leave += new System.EventHandler(this.ultraComboEditorTextSearchEvents_Leave);


            this.ultraDropDownButtonColumnsEvents.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            appearance88.Image = Pribedex.Applications.Selmezo.Properties.Resources.settings16;
            this.ultraDropDownButtonColumnsEvents.Appearance = appearance88;
            this.ultraDropDownButtonColumnsEvents.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ultraDropDownButtonColumnsEvents.Location = new System.Drawing.Point(939, 2);
            this.ultraDropDownButtonColumnsEvents.Name = "ultraDropDownButtonColumnsEvents";
            this.ultraDropDownButtonColumnsEvents.PopupItemKey = "ContextMenuEvents";
            this.ultraDropDownButtonColumnsEvents.PopupItemProvider = this.ultraToolbarsManager;
            this.ultraDropDownButtonColumnsEvents.Size = new System.Drawing.Size(38, 25);
            this.ultraDropDownButtonColumnsEvents.Style = Infragistics.Win.Misc.SplitButtonDisplayStyle.DropDownButtonOnly;
            this.ultraDropDownButtonColumnsEvents.TabIndex = 9;





            this.ultraToolbarsManager.DesignerFlags = 1;
            this.ultraToolbarsManager.DockWithinContainer = this;
            this.ultraToolbarsManager.ImageSizeSmall = new System.Drawing.Size(24, 24);
            this.ultraToolbarsManager.RuntimeCustomizationOptions = ((Infragistics.Win.UltraWinToolbars.RuntimeCustomizationOptions)((Infragistics.Win.UltraWinToolbars.RuntimeCustomizationOptions.AllowCustomizeMenus | Infragistics.Win.UltraWinToolbars.RuntimeCustomizationOptions.AllowHiding)));
            this.ultraToolbarsManager.ShowFullMenusDelay = 500;
            appearance89.Image = Pribedex.Applications.Selmezo.Properties.Resources.Filter2HS;
            _SearchResultsEvents_Toolbars_Dock_Area_Left_Tools_ButtonTool2.SharedPropsInternal.AppearancesSmall.Appearance = appearance89;
            _SearchResultsEvents_Toolbars_Dock_Area_Left_Tools_ButtonTool2.SharedPropsInternal.Caption = "Save Current Filter";
            _SearchResultsEvents_Toolbars_Dock_Area_Left_Tools_ButtonTool2.SharedPropsInternal.CustomizerCaption = MENU_SAVE_CURRENT_FILTER;
            _SearchResultsEvents_Toolbars_Dock_Area_Left_Tools_ButtonTool2.SharedPropsInternal.Visible = false;
            _SearchResultsEvents_Toolbars_Dock_Area_Left_Tools_ButtonTool3.SharedPropsInternal.Caption = "Load Filter";
            _SearchResultsEvents_Toolbars_Dock_Area_Left_Tools_ButtonTool3.SharedPropsInternal.CustomizerCaption = MENU_LOAD_FILTER;
            _SearchResultsEvents_Toolbars_Dock_Area_Left_Tools_ButtonTool3.SharedPropsInternal.Visible = false;
            _SearchResultsEvents_Toolbars_Dock_Area_Left_Tools_PopupMenuTool.SharedPropsInternal.Caption = "Filter";
            _SearchResultsEvents_Toolbars_Dock_Area_Left_Tools_PopupMenuTool.SharedPropsInternal.CustomizerCaption = MENU_FILTER;
            _SearchResultsEvents_Toolbars_Dock_Area_Left_Tools_PopupMenuTool.SharedPropsInternal.Visible = false;
            _SearchResultsEvents_Toolbars_Dock_Area_Left_Tools_ButtonTool6.InstanceProps.IsFirstInGroup = true;
            _SearchResultsEvents_Toolbars_Dock_Area_Left_Tools_PopupMenuTool.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            _SearchResultsEvents_Toolbars_Dock_Area_Left_Tools_ButtonTool4,
            _SearchResultsEvents_Toolbars_Dock_Area_Left_Tools_ButtonTool5,
            _SearchResultsEvents_Toolbars_Dock_Area_Left_Tools_ButtonTool6});
            _SearchResultsEvents_Toolbars_Dock_Area_Left_Tools_ButtonTool16.SharedPropsInternal.Caption = "&Reset Filter";
            _SearchResultsEvents_Toolbars_Dock_Area_Left_Tools_ButtonTool16.SharedPropsInternal.CustomizerCaption = MENU_RESET_FILTER;
            _SearchResultsEvents_Toolbars_Dock_Area_Left_Tools_StateButtonTool.MenuDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonMenuDisplayStyle.DisplayCheckmark;
            _SearchResultsEvents_Toolbars_Dock_Area_Left_Tools_StateButtonTool.SharedPropsInternal.Caption = "Show Group &By Box";
            _SearchResultsEvents_Toolbars_Dock_Area_Left_Tools_StateButtonTool.SharedPropsInternal.CustomizerCaption = MENU_SHOW_GROUP_BY_BOX;
            _SearchResultsEvents_Toolbars_Dock_Area_Left_Tools_PopupMenuTool1.SharedPropsInternal.Caption = "ContextMenuEvents";
            _SearchResultsEvents_Toolbars_Dock_Area_Left_Tools_ButtonTool19.InstanceProps.IsFirstInGroup = true;
            _SearchResultsEvents_Toolbars_Dock_Area_Left_Tools_StateButtonTool1.MenuDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonMenuDisplayStyle.DisplayCheckmark;
            _SearchResultsEvents_Toolbars_Dock_Area_Left_Tools_ButtonTool20.InstanceProps.IsFirstInGroup = true;
            _SearchResultsEvents_Toolbars_Dock_Area_Left_Tools_PopupMenuTool1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            _SearchResultsEvents_Toolbars_Dock_Area_Left_Tools_ButtonTool17,
            _SearchResultsEvents_Toolbars_Dock_Area_Left_Tools_PopupMenuTool2,
            _SearchResultsEvents_Toolbars_Dock_Area_Left_Tools_ButtonTool18,
            _SearchResultsEvents_Toolbars_Dock_Area_Left_Tools_ButtonTool19,
            _SearchResultsEvents_Toolbars_Dock_Area_Left_Tools_StateButtonTool1,
            _SearchResultsEvents_Toolbars_Dock_Area_Left_Tools_ButtonTool20,
            _SearchResultsEvents_Toolbars_Dock_Area_Left_Tools_ButtonTool21});
            appearance179.Image = Pribedex.Applications.Selmezo.Properties.Resources.excel;
            _SearchResultsEvents_Toolbars_Dock_Area_Left_Tools_ButtonTool22.SharedPropsInternal.AppearancesSmall.Appearance = appearance179;
            _SearchResultsEvents_Toolbars_Dock_Area_Left_Tools_ButtonTool22.SharedPropsInternal.Caption = "&Export to Excel";
            _SearchResultsEvents_Toolbars_Dock_Area_Left_Tools_ButtonTool22.SharedPropsInternal.CustomizerCaption = MENU_EXPORT_TO_EXCEL;
            appearance180.Image = Pribedex.Applications.Selmezo.Properties.Resources.newevent_16x16_2;
            _SearchResultsEvents_Toolbars_Dock_Area_Left_Tools_ButtonTool23.SharedPropsInternal.AppearancesSmall.Appearance = appearance180;
            _SearchResultsEvents_Toolbars_Dock_Area_Left_Tools_ButtonTool23.SharedPropsInternal.Caption = MENU_NEW_EVENT;
            appearance181.Image = Pribedex.Applications.Selmezo.Properties.Resources.RefreshArrow_Green_16x16_72;
            _SearchResultsEvents_Toolbars_Dock_Area_Left_Tools_ButtonTool24.SharedPropsInternal.AppearancesSmall.Appearance = appearance181;
            _SearchResultsEvents_Toolbars_Dock_Area_Left_Tools_ButtonTool24.SharedPropsInternal.Caption = "Refresh List";
            _SearchResultsEvents_Toolbars_Dock_Area_Left_Tools_ButtonTool24.SharedPropsInternal.CustomizerCaption = MENU_REFRESH_EVENT_LIST;
            appearance182.Image = Pribedex.Applications.Selmezo.Properties.Resources.Columns;
            _SearchResultsEvents_Toolbars_Dock_Area_Left_Tools_ButtonTool25.SharedPropsInternal.AppearancesSmall.Appearance = appearance182;
            _SearchResultsEvents_Toolbars_Dock_Area_Left_Tools_ButtonTool25.SharedPropsInternal.Caption = MENU_COLUMN_CHOOSER;
            _SearchResultsEvents_Toolbars_Dock_Area_Left_Tools_PopupMenuTool3.SharedPropsInternal.Caption = "ContextMenuColumnHeader";
            _SearchResultsEvents_Toolbars_Dock_Area_Left_Tools_StateButtonTool2.MenuDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonMenuDisplayStyle.DisplayCheckmark;
            _SearchResultsEvents_Toolbars_Dock_Area_Left_Tools_PopupMenuTool3.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            _SearchResultsEvents_Toolbars_Dock_Area_Left_Tools_ButtonTool26,
            _SearchResultsEvents_Toolbars_Dock_Area_Left_Tools_StateButtonTool2,
            _SearchResultsEvents_Toolbars_Dock_Area_Left_Tools_ButtonTool27});
            this.ultraToolbarsManager.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            _SearchResultsEvents_Toolbars_Dock_Area_Left_Tools_ButtonTool2,
            _SearchResultsEvents_Toolbars_Dock_Area_Left_Tools_ButtonTool3,
            _SearchResultsEvents_Toolbars_Dock_Area_Left_Tools_PopupMenuTool,
            _SearchResultsEvents_Toolbars_Dock_Area_Left_Tools_ButtonTool16,
            _SearchResultsEvents_Toolbars_Dock_Area_Left_Tools_StateButtonTool,
            _SearchResultsEvents_Toolbars_Dock_Area_Left_Tools_PopupMenuTool1,
            _SearchResultsEvents_Toolbars_Dock_Area_Left_Tools_ButtonTool22,
            _SearchResultsEvents_Toolbars_Dock_Area_Left_Tools_ButtonTool23,
            _SearchResultsEvents_Toolbars_Dock_Area_Left_Tools_ButtonTool24,
            _SearchResultsEvents_Toolbars_Dock_Area_Left_Tools_ButtonTool25,
            _SearchResultsEvents_Toolbars_Dock_Area_Left_Tools_PopupMenuTool3});
            this.ultraToolbarsManager.BeforeToolDropdown += new Infragistics.Win.UltraWinToolbars.BeforeToolDropdownEventHandler(this.ultraToolbarsManager_BeforeToolDropdown);
            this.ultraToolbarsManager.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.ultraToolbarsManager_ToolClick);


            this.ultraCalendarComboEndDateEvents.DateButtons.Add(dateButton41);
            this.ultraCalendarComboEndDateEvents.Location = new System.Drawing.Point(358, 5);
            this.ultraCalendarComboEndDateEvents.MaximumSize = new System.Drawing.Size(89, 21);
            this.ultraCalendarComboEndDateEvents.Name = "ultraCalendarComboEndDateEvents";
            this.ultraCalendarComboEndDateEvents.NonAutoSizeHeight = 21;
            this.ultraCalendarComboEndDateEvents.Size = new System.Drawing.Size(80, 21);
            this.ultraCalendarComboEndDateEvents.TabIndex = 7;

            this.ultraCalendarComboEndDateEvents.TextRenderingMode = Infragistics.Win.TextRenderingMode.GDI;
            this.ultraCalendarComboEndDateEvents.Value = "";
            this.ultraCalendarComboEndDateEvents.ValueChanged += new System.EventHandler(this.ultraCalendarComboEndDateEvents_ValueChanged);


            appearance183.BackColor = System.Drawing.Color.Transparent;
            appearance183.TextVAlignAsString = "Middle";
            this.ultraLabelToEvents.Appearance = appearance183;
            this.ultraLabelToEvents.AutoSize = true;
            this.ultraLabelToEvents.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ultraLabelToEvents.Location = new System.Drawing.Point(330, 9);
            this.ultraLabelToEvents.Name = "ultraLabelToEvents";
            this.ultraLabelToEvents.Size = new System.Drawing.Size(14, 14);
            this.ultraLabelToEvents.TabIndex = 6;
            this.ultraLabelToEvents.Text = "to";

            this._ControlEventListView_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._ControlEventListView_Toolbars_Dock_Area_Left.BackColor = System.Drawing.Color.Transparent;
            this._ControlEventListView_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._ControlEventListView_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ControlEventListView_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 0);
            this._ControlEventListView_Toolbars_Dock_Area_Left.Name = "_ControlEventListView_Toolbars_Dock_Area_Left";
            this._ControlEventListView_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 383);
            this._ControlEventListView_Toolbars_Dock_Area_Left.ToolbarsManager = this.ultraToolbarsManager;

            this._ControlEventListView_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._ControlEventListView_Toolbars_Dock_Area_Right.BackColor = System.Drawing.Color.Transparent;
            this._ControlEventListView_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._ControlEventListView_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ControlEventListView_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(985, 0);
            this._ControlEventListView_Toolbars_Dock_Area_Right.Name = "_ControlEventListView_Toolbars_Dock_Area_Right";
            this._ControlEventListView_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 383);
            this._ControlEventListView_Toolbars_Dock_Area_Right.ToolbarsManager = this.ultraToolbarsManager;

            this._ControlEventListView_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._ControlEventListView_Toolbars_Dock_Area_Top.BackColor = System.Drawing.Color.Transparent;
            this._ControlEventListView_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._ControlEventListView_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ControlEventListView_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._ControlEventListView_Toolbars_Dock_Area_Top.Name = "_ControlEventListView_Toolbars_Dock_Area_Top";
            this._ControlEventListView_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(985, 0);
            this._ControlEventListView_Toolbars_Dock_Area_Top.ToolbarsManager = this.ultraToolbarsManager;

            this._ControlEventListView_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._ControlEventListView_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.Color.Transparent;
            this._ControlEventListView_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._ControlEventListView_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ControlEventListView_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 383);
            this._ControlEventListView_Toolbars_Dock_Area_Bottom.Name = "_ControlEventListView_Toolbars_Dock_Area_Bottom";
            this._ControlEventListView_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(985, 0);
            this._ControlEventListView_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.ultraToolbarsManager;

            this.ultraStatusBar.Location = new System.Drawing.Point(0, 383);
            this.ultraStatusBar.Name = "ultraStatusBar";
            status_panel_1.Key = STATUS_SELECTED;
            status_panel_1.Text = "0 events selected";
            status_panel_1.Width = 200;
            panel_duration.Key = "Duration";
            panel_duration.SizingMode = Infragistics.Win.UltraWinStatusBar.PanelSizingMode.Spring;
            panel_duration.Text = "Total duration: 0 minutes";
            this.ultraStatusBar.Panels.AddRange(new Infragistics.Win.UltraWinStatusBar.UltraStatusPanel[] {
            status_panel_1,
            panel_duration});
            this.ultraStatusBar.Size = new System.Drawing.Size(985, 23);
            this.ultraStatusBar.TabIndex = 12;
            this.ultraStatusBar.Visible = false;



            this.ultraToolTipManager.ContainingControl = this;



            this.ultraGridPrintDocument.DocumentName = "SelmeZo";
            this.ultraGridPrintDocument.FitWidthToPages = 1;
            this.ultraGridPrintDocument.Grid = this.ultraGridEvents;
            this.ultraGridPrintDocument.SaveSettings = true;
            this.ultraGridPrintDocument.SettingsKey = "ListView.ultraGridPrintDocument";


            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.Transparent;

            this.Controls.Add(this.ultraTabStripControlSearchResultsEvents);
            this.Controls.Add(this._ControlEventListView_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._ControlEventListView_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._ControlEventListView_Toolbars_Dock_Area_Top);
            this.Controls.Add(this._ControlEventListView_Toolbars_Dock_Area_Bottom);
            this.Controls.Add(this.ultraStatusBar);
            this.Name = "ControlEventList";
            this.Size = new System.Drawing.Size(985, 406);
            this.Load += new System.EventHandler(this.ControlEventList_Load);
            this.Enter += new System.EventHandler(this.ControlEventList_Enter);
            this.Resize += new System.EventHandler(this.ControlEventList_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.ultraDataSourceEvents)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTabStripControlSearchResultsEvents)).EndInit();
            this.ultraTabStripControlSearchResultsEvents.ResumeLayout(false);
            this.ultraTabSharedControlsPage1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGridEvents)).EndInit();
            this.panelEventsTop.ResumeLayout(false);
            this.panelEvents.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox)).EndInit();
            this.ultraGroupBox.ResumeLayout(false);
            this.ultraGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraComboEditorShowRangeEvents)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraCalendarComboStartDateEvents)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraComboEditorTextSearchEvents)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraCalendarComboEndDateEvents)).EndInit();
            ((System.Configuration.IPersistComponentSettings)(this.ultraGridPrintDocument)).LoadComponentSettings();
            this.ResumeLayout(false);

        }
    }
}
