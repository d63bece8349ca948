namespace Pribedex.Applications.Selmezo
{
    public partial class FormDesktopCalendar : FormBorderlessBase
    {
    private void InitializeComponent() {
        components = new System.ComponentModel.Container();
        Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
        Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
        Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
        Infragistics.Win.UltraWinGrid.UltraGridColumn Object = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Object");
        Infragistics.Win.UltraWinGrid.UltraGridColumn Title = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Title");
        Infragistics.Win.UltraWinGrid.UltraGridColumn Date = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Date", -1, null, 0, Infragistics.Win.UltraWinGrid.SortIndicator.Ascending, true);
        Infragistics.Win.UltraWinGrid.UltraGridColumn SortableDateTime = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SortableDateTime", -1, null, 1, Infragistics.Win.UltraWinGrid.SortIndicator.Ascending, false);
        Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
        Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
        Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
        Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
        Infragistics.Win.Appearance appearance29 = new Infragistics.Win.Appearance();
        Infragistics.Win.Appearance appearance30 = new Infragistics.Win.Appearance();
        Infragistics.Win.Appearance appearance32 = new Infragistics.Win.Appearance();
        Infragistics.Win.Appearance appearance34 = new Infragistics.Win.Appearance();
        Infragistics.Win.Appearance appearance36 = new Infragistics.Win.Appearance();
        Infragistics.Win.Appearance appearance38 = new Infragistics.Win.Appearance();
        Infragistics.Win.Appearance appearance39 = new Infragistics.Win.Appearance();
        Infragistics.Win.Appearance appearance40 = new Infragistics.Win.Appearance();
        Infragistics.Win.Appearance appearance42 = new Infragistics.Win.Appearance();
        Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn1 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Object");
        Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn2 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Title");
        Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn3 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Date");
        Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn4 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("SortableDateTime");
        Infragistics.Win.Appearance appearance49 = new Infragistics.Win.Appearance();
        Infragistics.Win.Appearance appearance50 = new Infragistics.Win.Appearance();
        Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar1 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("Main Toolbar");
        Infragistics.Win.UltraWinToolbars.ButtonTool ultraToolbarSelmeZo = new Infragistics.Win.UltraWinToolbars.ButtonTool("SelmeZo");
        Infragistics.Win.UltraWinToolbars.StateButtonTool StateButtonShowToolTips = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Show Tooltips", "");
        Infragistics.Win.UltraWinToolbars.ButtonTool ultraToolbarSearch = new Infragistics.Win.UltraWinToolbars.ButtonTool("Search");
        Infragistics.Win.UltraWinToolbars.ButtonTool ultraToolbarPrint = new Infragistics.Win.UltraWinToolbars.ButtonTool("Print");
        Infragistics.Win.UltraWinToolbars.ButtonTool ultraToolbarContacts = new Infragistics.Win.UltraWinToolbars.ButtonTool("Contacts");
        Infragistics.Win.UltraWinToolbars.ButtonTool ultraToolbarSync = new Infragistics.Win.UltraWinToolbars.ButtonTool("Sync");
        Infragistics.Win.UltraWinToolbars.ButtonTool ultraToolbarNewEvent = new Infragistics.Win.UltraWinToolbars.ButtonTool("New Event");
        Infragistics.Win.UltraWinToolbars.ButtonTool ultraToolbarNewTask = new Infragistics.Win.UltraWinToolbars.ButtonTool("New Task");
        Infragistics.Win.UltraWinToolbars.ButtonTool ultraToolbarNewNote = new Infragistics.Win.UltraWinToolbars.ButtonTool("New Note");
        Infragistics.Win.UltraWinToolbars.ButtonTool ultraToolbarDelete = new Infragistics.Win.UltraWinToolbars.ButtonTool("Delete");
        Infragistics.Win.UltraWinToolbars.ButtonTool ultraToolbarOpen = new Infragistics.Win.UltraWinToolbars.ButtonTool("Open");
        Infragistics.Win.UltraWinToolbars.ButtonTool ultraToolbarUndo = new Infragistics.Win.UltraWinToolbars.ButtonTool("Undo");
        Infragistics.Win.UltraWinToolbars.ButtonTool ultraToolbarHelp = new Infragistics.Win.UltraWinToolbars.ButtonTool("Help");
        Infragistics.Win.UltraWinToolbars.LabelTool ultraToolbarSpring = new Infragistics.Win.UltraWinToolbars.LabelTool("Spring");
        Infragistics.Win.UltraWinToolbars.StateButtonTool StateButtonMoveResize = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Move/Resize", "");
        Infragistics.Win.UltraWinToolbars.ButtonTool ButtonTheme = new Infragistics.Win.UltraWinToolbars.ButtonTool("Select Appearance Theme");
        Infragistics.Win.UltraWinToolbars.ControlContainerTool ultraTrackBarOpacityContainerTool = new Infragistics.Win.UltraWinToolbars.ControlContainerTool("Opacity");
        Infragistics.Win.UltraWinToolbars.ButtonTool ButtonMiniCalendar = new Infragistics.Win.UltraWinToolbars.ButtonTool("Switch to Mini Calendar");
        Infragistics.Win.UltraWinToolbars.ButtonTool ButtonMaxRestore = new Infragistics.Win.UltraWinToolbars.ButtonTool("MaxRestore");
        Infragistics.Win.UltraWinToolbars.ButtonTool ButtonHide = new Infragistics.Win.UltraWinToolbars.ButtonTool("Hide");
        Infragistics.Win.UltraWinToolbars.StateButtonTool StateButtonMoveResize2 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Move/Resize", "");
        Infragistics.Win.Appearance appearance47 = new Infragistics.Win.Appearance();
        Infragistics.Win.UltraWinToolbars.ButtonTool ButtonToday = new Infragistics.Win.UltraWinToolbars.ButtonTool("Today");
        Infragistics.Win.Appearance appearance48 = new Infragistics.Win.Appearance();
        Infragistics.Win.UltraWinToolbars.ButtonTool ButtonGoToDate = new Infragistics.Win.UltraWinToolbars.ButtonTool("Go To Date");
        Infragistics.Win.Appearance appearance51 = new Infragistics.Win.Appearance();
        Infragistics.Win.UltraWinToolbars.ButtonTool ButtonSelmezoeMail = new Infragistics.Win.UltraWinToolbars.ButtonTool("SelmeZo");
        Infragistics.Win.Appearance appearance52 = new Infragistics.Win.Appearance();
        Infragistics.Win.UltraWinToolbars.ControlContainerTool ultraTrackBarOpacityContainerTool1 = new Infragistics.Win.UltraWinToolbars.ControlContainerTool("Opacity");
        Infragistics.Win.Appearance appearance53 = new Infragistics.Win.Appearance();
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormDesktopCalendar));
        Infragistics.Win.UltraWinToolbars.ButtonTool ultraToolbarHelp2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Help");
        Infragistics.Win.Appearance appearance54 = new Infragistics.Win.Appearance();
        Infragistics.Win.UltraWinToolbars.ButtonTool ultraToolbarHideWindow = new Infragistics.Win.UltraWinToolbars.ButtonTool("Hide");
        Infragistics.Win.Appearance appearance55 = new Infragistics.Win.Appearance();
        Infragistics.Win.UltraWinToolbars.ButtonTool ultraToolbarNewEvent2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("New Event");
        Infragistics.Win.Appearance appearance56 = new Infragistics.Win.Appearance();
        Infragistics.Win.UltraWinToolbars.ButtonTool ultraToolbarNewEvent1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("New Task");
        Infragistics.Win.Appearance appearance57 = new Infragistics.Win.Appearance();
        Infragistics.Win.UltraWinToolbars.ButtonTool ultraToolbarOpen1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Open");
        Infragistics.Win.Appearance appearance58 = new Infragistics.Win.Appearance();
        Infragistics.Win.UltraWinToolbars.ButtonTool ultraToolbarDelete1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Delete");
        Infragistics.Win.Appearance appearance59 = new Infragistics.Win.Appearance();
        Infragistics.Win.UltraWinToolbars.ButtonTool ultraToolbarNewNote2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("New Note");
        Infragistics.Win.Appearance appearance60 = new Infragistics.Win.Appearance();
        Infragistics.Win.UltraWinToolbars.ButtonTool ultraToolbarSync2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Sync");
        Infragistics.Win.Appearance appearance61 = new Infragistics.Win.Appearance();
        Infragistics.Win.UltraWinToolbars.ButtonTool ButtonTheme2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Select Appearance Theme");
        Infragistics.Win.Appearance appearance62 = new Infragistics.Win.Appearance();
        Infragistics.Win.UltraWinToolbars.ButtonTool ButtonMiniCalendar2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Switch to Mini Calendar");
        Infragistics.Win.Appearance appearance63 = new Infragistics.Win.Appearance();
        Infragistics.Win.UltraWinToolbars.ButtonTool ultraToolbarPrint2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Print");
        Infragistics.Win.Appearance appearance64 = new Infragistics.Win.Appearance();
        Infragistics.Win.UltraWinToolbars.ButtonTool ultraToolbarUndo2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Undo");
        Infragistics.Win.Appearance appearance65 = new Infragistics.Win.Appearance();
        Infragistics.Win.UltraWinToolbars.ButtonTool ButtonMaxRestore2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("MaxRestore");
        Infragistics.Win.Appearance appearance66 = new Infragistics.Win.Appearance();
        Infragistics.Win.UltraWinToolbars.ButtonTool ultraToolbarSearch2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Search");
        Infragistics.Win.Appearance appearance67 = new Infragistics.Win.Appearance();
        Infragistics.Win.UltraWinToolbars.StateButtonTool StateButtonShowToolTips2 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Show Tooltips", "");
        Infragistics.Win.Appearance appearance68 = new Infragistics.Win.Appearance();
        Infragistics.Win.UltraWinToolbars.ButtonTool ultraToolbarContacts2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Contacts");
        Infragistics.Win.Appearance appearance69 = new Infragistics.Win.Appearance();
        Infragistics.Win.UltraWinToolbars.LabelTool ultraToolbarSpring2 = new Infragistics.Win.UltraWinToolbars.LabelTool("Spring");
        Infragistics.Win.UltraWinDock.DockAreaPane dockableWindow1DockArea = new Infragistics.Win.UltraWinDock.DockAreaPane(Infragistics.Win.UltraWinDock.DockedLocation.DockedLeft, new System.Guid("d770d280-430f-4419-bc25-382067dbfb32"));
        Infragistics.Win.UltraWinDock.DockableControlPane dockableWindow2 = new Infragistics.Win.UltraWinDock.DockableControlPane(new System.Guid("08cab9f1-9b7d-4423-8747-2dd9985f9cca"), new System.Guid("00000000-0000-0000-0000-000000000000"), -1, new System.Guid("d770d280-430f-4419-bc25-382067dbfb32"), -1);
        Infragistics.Win.UltraWinDock.DockAreaPane dockableWindow3DockArea = new Infragistics.Win.UltraWinDock.DockAreaPane(Infragistics.Win.UltraWinDock.DockedLocation.DockedRight, new System.Guid("ad21dcee-283a-432c-836d-1e560b95b20a"));
        Infragistics.Win.UltraWinDock.DockableControlPane dockableWindow1 = new Infragistics.Win.UltraWinDock.DockableControlPane(new System.Guid("89e3db69-353d-4a70-8cf5-b7a481650b4f"), new System.Guid("00000000-0000-0000-0000-000000000000"), -1, new System.Guid("ad21dcee-283a-432c-836d-1e560b95b20a"), -1);
        Infragistics.Win.UltraWinDock.DockableControlPane dockableWindow3 = new Infragistics.Win.UltraWinDock.DockableControlPane(new System.Guid("c4a4c7e3-181c-49ff-a965-3728d105ba54"), new System.Guid("00000000-0000-0000-0000-000000000000"), -1, new System.Guid("ad21dcee-283a-432c-836d-1e560b95b20a"), -1);
        Infragistics.Win.UltraWinStatusBar.UltraStatusPanel ultraStatusPanel1 = new Infragistics.Win.UltraWinStatusBar.UltraStatusPanel();
        Infragistics.Win.UltraWinStatusBar.UltraStatusPanel ultraStatusPanel2 = new Infragistics.Win.UltraWinStatusBar.UltraStatusPanel();
        Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
        Infragistics.Win.UltraWinStatusBar.UltraStatusPanel ultraStatusPanel3 = new Infragistics.Win.UltraWinStatusBar.UltraStatusPanel();
        Infragistics.Win.UltraWinStatusBar.UltraStatusPanel ultraStatusPanel4 = new Infragistics.Win.UltraWinStatusBar.UltraStatusPanel();
        Infragistics.Win.UltraWinStatusBar.UltraStatusPanel ultraStatusPanel5 = new Infragistics.Win.UltraWinStatusBar.UltraStatusPanel();
        Infragistics.Win.UltraWinStatusBar.UltraStatusPanel ultraStatusPanel6 = new Infragistics.Win.UltraWinStatusBar.UltraStatusPanel();
        Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
        this.ultraGroupBoxMultiMonth = new Infragistics.Win.Misc.UltraGroupBox();
        this.ultraMonthViewMulti = new Infragistics.Win.UltraWinSchedule.UltraMonthViewMulti();
        this.ultraGridEvents = new Pribedex.Applications.Selmezo.ControlGrid();
        this.ultraDataSourceEvents = new Infragistics.Win.UltraWinDataSource.UltraDataSource(this.components);
        this.controlTasks = new Pribedex.Applications.Selmezo.ControlTasks();
        this.ultraFormattedLinkLabel = new Infragistics.Win.FormattedLinkLabel.UltraFormattedLinkLabel();
        this.ultraTrackBarOpacity = new Infragistics.Win.UltraWinEditors.UltraTrackBar();
        this._FormDesktopCalendar_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
        this.ultraToolbarsManager = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
        this._FormDesktopCalendar_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
        this._FormDesktopCalendar_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
        this._FormDesktopCalendar_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
        this.ultraDockManager = new Infragistics.Win.UltraWinDock.UltraDockManager(this.components);
        this._FormDesktopCalendarUnpinnedTabAreaLeft = new Infragistics.Win.UltraWinDock.UnpinnedTabArea();
        this._FormDesktopCalendarUnpinnedTabAreaRight = new Infragistics.Win.UltraWinDock.UnpinnedTabArea();
        this._FormDesktopCalendarUnpinnedTabAreaTop = new Infragistics.Win.UltraWinDock.UnpinnedTabArea();
        this._FormDesktopCalendarUnpinnedTabAreaBottom = new Infragistics.Win.UltraWinDock.UnpinnedTabArea();
        this._FormDesktopCalendarAutoHideControl = new Infragistics.Win.UltraWinDock.AutoHideControl();
        this.dockableWindow2 = new Infragistics.Win.UltraWinDock.DockableWindow();
        this.windowDockingArea2 = new Infragistics.Win.UltraWinDock.WindowDockingArea();
        this.dockableWindow1 = new Infragistics.Win.UltraWinDock.DockableWindow();
        this.dockableWindow3 = new Infragistics.Win.UltraWinDock.DockableWindow();
        this.ultraStatusBar = new Infragistics.Win.UltraWinStatusBar.UltraStatusBar();
        this.windowDockingArea1 = new Infragistics.Win.UltraWinDock.WindowDockingArea();
        this.ultraTabbedMdiManager = new Infragistics.Win.UltraWinTabbedMdi.UltraTabbedMdiManager(this.components);
        this.timerRefresh = new System.Windows.Forms.Timer(this.components);
        this.timerWindowState = new System.Windows.Forms.Timer(this.components);
        this.timerTooltip = new System.Windows.Forms.Timer(this.components);
        this.timerDateTooltip = new System.Windows.Forms.Timer(this.components);
        this.timerRefreshList = new System.Windows.Forms.Timer(this.components);
        ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBoxMultiMonth)).BeginInit();
        this.ultraGroupBoxMultiMonth.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.ultraMonthViewMulti)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.ultraGridEvents)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.ultraDataSourceEvents)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.ultraTrackBarOpacity)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.ultraDockManager)).BeginInit();
        this.dockableWindow2.SuspendLayout();
        this.windowDockingArea2.SuspendLayout();
        this.dockableWindow1.SuspendLayout();
        this.dockableWindow3.SuspendLayout();
        this.ultraStatusBar.SuspendLayout();
        this.windowDockingArea1.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.ultraTabbedMdiManager)).BeginInit();
        this.SuspendLayout();
        // 
        // ultraGroupBoxMultiMonth
        // 
        this.ultraGroupBoxMultiMonth.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.RoundedCorners;
        this.ultraGroupBoxMultiMonth.Controls.Add(this.ultraMonthViewMulti);
        this.ultraGroupBoxMultiMonth.Location = new System.Drawing.Point(5, 18);
        this.ultraGroupBoxMultiMonth.Name = "ultraGroupBoxMultiMonth";
        this.ultraGroupBoxMultiMonth.Size = new System.Drawing.Size(181, 519);
        this.ultraGroupBoxMultiMonth.StyleLibraryName = "Midnight";
        this.ultraGroupBoxMultiMonth.TabIndex = 0;
        // 
        // ultraMonthViewMulti
        // 
        appearance6.FontData.SizeInPoints = 10F;
        this.ultraMonthViewMulti.Appearance = appearance6;
        this.ultraMonthViewMulti.CalendarAlign = System.Drawing.ContentAlignment.TopLeft;
        this.ultraToolbarsManager.SetContextMenuUltra(this.ultraMonthViewMulti, "ContextMenuMonthMulti");
        this.ultraMonthViewMulti.Dock = System.Windows.Forms.DockStyle.Fill;
        this.ultraMonthViewMulti.Location = new System.Drawing.Point(1, 0);
        this.ultraMonthViewMulti.MonthDimensions = new System.Drawing.Size(1, 3);
        this.ultraMonthViewMulti.Name = "ultraMonthViewMulti";
        this.ultraMonthViewMulti.Size = new System.Drawing.Size(178, 460);
        this.ultraMonthViewMulti.StyleLibraryName = "Midnight";
        this.ultraMonthViewMulti.TabIndex = 0;
        this.ultraMonthViewMulti.WeekNumbersVisible = true;
        this.ultraMonthViewMulti.MouseEnterElement += new Infragistics.Win.UIElementEventHandler(this.ultraMonthViewMulti_MouseEnterElement);
        this.ultraMonthViewMulti.MouseLeaveElement += new Infragistics.Win.UIElementEventHandler(this.ultraMonthViewMulti_MouseLeaveElement);
        this.ultraMonthViewMulti.MouseMove += new System.Windows.Forms.MouseEventHandler(this.ultraMonthViewMulti_MouseMove);
        // 
        // ultraGridEvents
        // 
        this.ultraGridEvents.DataSource = this.ultraDataSourceEvents;
        appearance16.BorderColor = System.Drawing.SystemColors.InactiveCaption;
        this.ultraGridEvents.DisplayLayout.Appearance = appearance16;
        this.ultraGridEvents.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
        ultraGridBand1.ColHeadersVisible = false;
        Object.CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
        Object.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.Edit;
        Object.Header.VisiblePosition = 2;
        Object.Hidden = true;
        Title.CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
        Title.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.Edit;
        Title.Header.VisiblePosition = 0;
        Date.CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
        Date.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.Edit;
        Date.Header.VisiblePosition = 1;
        SortableDateTime.ExcludeFromColumnChooser = Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.True;
        SortableDateTime.Header.VisiblePosition = 3;
        SortableDateTime.Hidden = true;
        ultraGridBand1.Columns.AddRange(new object[] {
            Object,
            Title,
            Date,
            SortableDateTime});
        this.ultraGridEvents.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
        this.ultraGridEvents.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
        this.ultraGridEvents.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
        appearance17.BackColor = System.Drawing.SystemColors.ActiveBorder;
        appearance17.BackColor2 = System.Drawing.SystemColors.ControlDark;
        appearance17.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
        appearance17.BorderColor = System.Drawing.Color.Black;
        this.ultraGridEvents.DisplayLayout.GroupByBox.Appearance = appearance17;
        appearance18.BorderAlpha = Infragistics.Win.Alpha.Transparent;
        appearance18.ForeColor = System.Drawing.SystemColors.GrayText;
        this.ultraGridEvents.DisplayLayout.GroupByBox.BandLabelAppearance = appearance18;
        this.ultraGridEvents.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
        this.ultraGridEvents.DisplayLayout.GroupByBox.Hidden = true;
        appearance21.BackColor = System.Drawing.SystemColors.ControlLightLight;
        appearance21.BackColor2 = System.Drawing.SystemColors.Control;
        appearance21.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
        appearance21.ForeColor = System.Drawing.SystemColors.GrayText;
        this.ultraGridEvents.DisplayLayout.GroupByBox.PromptAppearance = appearance21;
        this.ultraGridEvents.DisplayLayout.MaxColScrollRegions = 1;
        this.ultraGridEvents.DisplayLayout.MaxRowScrollRegions = 1;
        appearance22.BackColor = System.Drawing.SystemColors.Window;
        appearance22.ForeColor = System.Drawing.SystemColors.ControlText;
        this.ultraGridEvents.DisplayLayout.Override.ActiveCellAppearance = appearance22;
        appearance29.BackColor = System.Drawing.SystemColors.Highlight;
        appearance29.ForeColor = System.Drawing.SystemColors.HighlightText;
        this.ultraGridEvents.DisplayLayout.Override.ActiveRowAppearance = appearance29;
        this.ultraGridEvents.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
        this.ultraGridEvents.DisplayLayout.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.NotAllowed;
        this.ultraGridEvents.DisplayLayout.Override.AllowColSizing = Infragistics.Win.UltraWinGrid.AllowColSizing.None;
        this.ultraGridEvents.DisplayLayout.Override.AllowColSwapping = Infragistics.Win.UltraWinGrid.AllowColSwapping.NotAllowed;
        this.ultraGridEvents.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
        this.ultraGridEvents.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.False;
        this.ultraGridEvents.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
        this.ultraGridEvents.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
        this.ultraGridEvents.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
        appearance30.BackColor = System.Drawing.SystemColors.Window;
        this.ultraGridEvents.DisplayLayout.Override.CardAreaAppearance = appearance30;
        appearance32.BorderColor = System.Drawing.Color.Silver;
        appearance32.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
        this.ultraGridEvents.DisplayLayout.Override.CellAppearance = appearance32;
        this.ultraGridEvents.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
        this.ultraGridEvents.DisplayLayout.Override.CellPadding = 0;
        this.ultraGridEvents.DisplayLayout.Override.FixedRowIndicator = Infragistics.Win.UltraWinGrid.FixedRowIndicator.Button;
        appearance34.BackColor = System.Drawing.SystemColors.Control;
        appearance34.BackColor2 = System.Drawing.SystemColors.ControlDark;
        appearance34.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
        appearance34.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
        appearance34.BorderColor = System.Drawing.SystemColors.Window;
        this.ultraGridEvents.DisplayLayout.Override.GroupByRowAppearance = appearance34;
        appearance36.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
        appearance36.BackColor2 = System.Drawing.Color.DarkGray;
        this.ultraGridEvents.DisplayLayout.Override.GroupByRowConnectorAppearance = appearance36;
        this.ultraGridEvents.DisplayLayout.Override.GroupByRowDescriptionMask = "[value]";
        this.ultraGridEvents.DisplayLayout.Override.GroupByRowExpansionStyle = Infragistics.Win.UltraWinGrid.GroupByRowExpansionStyle.YesButtonsAlwaysVisible;
        this.ultraGridEvents.DisplayLayout.Override.GroupByRowInitialExpansionState = Infragistics.Win.UltraWinGrid.GroupByRowInitialExpansionState.Collapsed;
        appearance38.BackColor = System.Drawing.Color.Black;
        appearance38.BorderColor = System.Drawing.Color.Black;
        this.ultraGridEvents.DisplayLayout.Override.GroupBySummaryValueAppearance = appearance38;
        appearance39.TextHAlignAsString = "Left";
        this.ultraGridEvents.DisplayLayout.Override.HeaderAppearance = appearance39;
        this.ultraGridEvents.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
        this.ultraGridEvents.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
        appearance40.BackColor = System.Drawing.SystemColors.Window;
        appearance40.BorderColor = System.Drawing.Color.Silver;
        this.ultraGridEvents.DisplayLayout.Override.RowAppearance = appearance40;
        this.ultraGridEvents.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
        this.ultraGridEvents.DisplayLayout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.Free;
        this.ultraGridEvents.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.None;
        this.ultraGridEvents.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.None;
        this.ultraGridEvents.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
        appearance42.BackColor = System.Drawing.SystemColors.ControlLight;
        this.ultraGridEvents.DisplayLayout.Override.TemplateAddRowAppearance = appearance42;
        this.ultraGridEvents.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
        this.ultraGridEvents.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
        this.ultraGridEvents.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
        this.ultraGridEvents.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.ultraGridEvents.Location = new System.Drawing.Point(0, 18);
        this.ultraGridEvents.Margin = new System.Windows.Forms.Padding(0);
        this.ultraGridEvents.Name = "ultraGridEvents";
        this.ultraGridEvents.Size = new System.Drawing.Size(219, 339);
        this.ultraGridEvents.StyleLibraryName = "Midnight";
        this.ultraGridEvents.TabIndex = 0;
        this.ultraGridEvents.DoubleClickRow += new Infragistics.Win.UltraWinGrid.DoubleClickRowEventHandler(this.ultraGridEvents_DoubleClickRow);
        this.ultraGridEvents.MouseEnterElement += new Infragistics.Win.UIElementEventHandler(this.ultraGridEvents_MouseEnterElement);
        this.ultraGridEvents.MouseLeaveElement += new Infragistics.Win.UIElementEventHandler(this.ultraGridEvents_MouseLeaveElement);
        this.ultraGridEvents.Layout += new System.Windows.Forms.LayoutEventHandler(this.ultraGridEvents_Layout);
        // 
        // ultraDataSourceEvents
        // 
        ultraDataColumn1.DataType = typeof(object);
        ultraDataColumn3.DataType = typeof(object);
        ultraDataColumn4.DataType = typeof(System.DateTime);
        this.ultraDataSourceEvents.Band.Columns.AddRange(new object[] {
            ultraDataColumn1,
            ultraDataColumn2,
            ultraDataColumn3,
            ultraDataColumn4});
        // 
        // controlTasks
        // 
        this.controlTasks.BackColor = System.Drawing.Color.Transparent;
        this.controlTasks.Location = new System.Drawing.Point(0, 18);
        this.controlTasks.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
        this.controlTasks.Name = "controlTasks";
        this.controlTasks.RootTask = null;
        this.controlTasks.Size = new System.Drawing.Size(219, 157);
        this.controlTasks.TabIndex = 2;
        this.controlTasks.WhiteIsTransparent = false;
        this.controlTasks.Enter += new System.EventHandler(this.controlTasks_Enter);
        // 
        // ultraFormattedLinkLabel
        // 
        appearance49.BorderColor = System.Drawing.Color.Black;
        appearance49.BorderColor2 = System.Drawing.Color.Black;
        appearance49.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
        appearance49.TextHAlignAsString = "Right";
        appearance49.TextVAlignAsString = "Middle";
        this.ultraFormattedLinkLabel.Appearance = appearance49;
        this.ultraFormattedLinkLabel.Location = new System.Drawing.Point(493, 3);
        this.ultraFormattedLinkLabel.Name = "ultraFormattedLinkLabel";
        this.ultraFormattedLinkLabel.Size = new System.Drawing.Size(158, 14);
        this.ultraFormattedLinkLabel.StyleLibraryName = "Midnight";
        this.ultraFormattedLinkLabel.TabIndex = 1;
        this.ultraFormattedLinkLabel.TabStop = true;
        this.ultraFormattedLinkLabel.TreatValueAs = Infragistics.Win.FormattedLinkLabel.TreatValueAs.FormattedText;
        this.ultraFormattedLinkLabel.Value = "http://www.calendar-product.example";
        // 
        // ultraTrackBarOpacity
        // 
        this.ultraTrackBarOpacity.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
        appearance50.BackColor = System.Drawing.Color.Transparent;
        appearance50.BackColor2 = System.Drawing.Color.Transparent;
        appearance50.BorderColor = System.Drawing.Color.Silver;
        appearance50.BorderColor2 = System.Drawing.Color.Silver;
        this.ultraTrackBarOpacity.Appearance = appearance50;
        this.ultraTrackBarOpacity.BackColor = System.Drawing.Color.Transparent;
        this.ultraTrackBarOpacity.BackColorInternal = System.Drawing.Color.Transparent;
        this.ultraTrackBarOpacity.ButtonSettings.ShowIncrementButtons = Infragistics.Win.DefaultableBoolean.False;
        this.ultraTrackBarOpacity.ButtonSettings.ShowMinMaxButtons = Infragistics.Win.DefaultableBoolean.False;
        this.ultraTrackBarOpacity.Location = new System.Drawing.Point(0, 0);
        this.ultraTrackBarOpacity.MaxValue = 100;
        this.ultraTrackBarOpacity.MinValue = 25;
        this.ultraTrackBarOpacity.Name = "ultraTrackBarOpacity";
        this.ultraTrackBarOpacity.Padding = new System.Drawing.Size(8, 8);
        this.ultraTrackBarOpacity.Size = new System.Drawing.Size(142, 35);
        this.ultraTrackBarOpacity.StyleLibraryName = "Midnight";
        this.ultraTrackBarOpacity.TabIndex = 2;
        this.ultraTrackBarOpacity.TickmarkSettingsMajor.Visible = Infragistics.Win.DefaultableBoolean.False;
        this.ultraTrackBarOpacity.TickmarkSettingsMinor.Visible = Infragistics.Win.DefaultableBoolean.False;
        this.ultraTrackBarOpacity.Value = 63;
        this.ultraTrackBarOpacity.ValueObject = 63;
        this.ultraTrackBarOpacity.Visible = false;
        this.ultraTrackBarOpacity.ValueChanged += new System.EventHandler(this.ultraTrackBarOpacity_ValueChanged);
        this.ultraTrackBarOpacity.MouseEnter += new System.EventHandler(this.ultraTrackBarOpacity_MouseEnter);
        this.ultraTrackBarOpacity.MouseLeave += new System.EventHandler(this.ultraTrackBarOpacity_MouseLeave);
        // 
        // _FormDesktopCalendar_Toolbars_Dock_Area_Left
        // 
        this._FormDesktopCalendar_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
        this._FormDesktopCalendar_Toolbars_Dock_Area_Left.BackColor = System.Drawing.SystemColors.Control;
        this._FormDesktopCalendar_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
        this._FormDesktopCalendar_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
        this._FormDesktopCalendar_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 40);
        this._FormDesktopCalendar_Toolbars_Dock_Area_Left.Name = "_FormDesktopCalendar_Toolbars_Dock_Area_Left";
        this._FormDesktopCalendar_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 537);
        this._FormDesktopCalendar_Toolbars_Dock_Area_Left.StyleLibraryName = "Midnight";
        this._FormDesktopCalendar_Toolbars_Dock_Area_Left.ToolbarsManager = this.ultraToolbarsManager;
        // 
        // ultraToolbarsManager
        // 
        this.ultraToolbarsManager.AlwaysShowMenusExpanded = Infragistics.Win.DefaultableBoolean.True;
        this.ultraToolbarsManager.DesignerFlags = 1;
        this.ultraToolbarsManager.DockWithinContainer = this;
        this.ultraToolbarsManager.DockWithinContainerBaseType = typeof(System.Windows.Forms.Form);
        this.ultraToolbarsManager.ImageSizeSmall = new System.Drawing.Size(24, 24);
        this.ultraToolbarsManager.LockToolbars = true;
        this.ultraToolbarsManager.RuntimeCustomizationOptions = Infragistics.Win.UltraWinToolbars.RuntimeCustomizationOptions.None;
        this.ultraToolbarsManager.ShowFullMenusDelay = 500;
        this.ultraToolbarsManager.ShowQuickCustomizeButton = false;
        this.ultraToolbarsManager.StyleLibraryName = "Midnight";
        ultraToolbar1.DockedColumn = 0;
        ultraToolbar1.DockedRow = 0;
        ultraToolbar1.FloatingLocation = new System.Drawing.Point(385, 206);
        ultraToolbar1.FloatingSize = new System.Drawing.Size(222, 95);
        StateButtonShowToolTips.InstanceProps.IsFirstInGroup = true;
        ultraToolbarSync.InstanceProps.IsFirstInGroup = true;
        ultraToolbarNewEvent.InstanceProps.IsFirstInGroup = true;
        ultraToolbarDelete.InstanceProps.IsFirstInGroup = true;
        ultraToolbarOpen.InstanceProps.IsFirstInGroup = true;
        ultraToolbarUndo.InstanceProps.IsFirstInGroup = true;
        ultraTrackBarOpacityContainerTool.ControlName = "ultraTrackBarOpacity";
        ultraTrackBarOpacityContainerTool.InstanceProps.Width = 142;
        ultraToolbar1.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            ultraToolbarSelmeZo,
            StateButtonShowToolTips,
            ultraToolbarSearch,
            ultraToolbarPrint,
            ultraToolbarContacts,
            ultraToolbarSync,
            ultraToolbarNewEvent,
            ultraToolbarNewTask,
            ultraToolbarNewNote,
            ultraToolbarDelete,
            ultraToolbarOpen,
            ultraToolbarUndo,
            ultraToolbarHelp,
            ultraToolbarSpring,
            StateButtonMoveResize,
            ButtonTheme,
            ultraTrackBarOpacityContainerTool,
            ButtonMiniCalendar,
            ButtonMaxRestore,
            ButtonHide});
        ultraToolbar1.Settings.AllowCustomize = Infragistics.Win.DefaultableBoolean.False;
        ultraToolbar1.Settings.AllowHiding = Infragistics.Win.DefaultableBoolean.False;
        ultraToolbar1.Settings.BorderStyleDocked = Infragistics.Win.UIElementBorderStyle.None;
        ultraToolbar1.Settings.FillEntireRow = Infragistics.Win.DefaultableBoolean.True;
        ultraToolbar1.Settings.GrabHandleStyle = Infragistics.Win.UltraWinToolbars.GrabHandleStyle.Hidden;
        ultraToolbar1.Settings.PaddingBottom = 2;
        ultraToolbar1.Settings.PaddingTop = 2;
        ultraToolbar1.Settings.ToolSpacing = 0;
        ultraToolbar1.Text = "Main Toolbar";
        this.ultraToolbarsManager.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            ultraToolbar1});
        this.ultraToolbarsManager.ToolbarSettings.AllowCustomize = Infragistics.Win.DefaultableBoolean.False;
        this.ultraToolbarsManager.ToolbarSettings.AllowHiding = Infragistics.Win.DefaultableBoolean.False;
        appearance47.Image = global::Pribedex.Applications.Selmezo.Properties.Resources.move_resize;
        StateButtonMoveResize2.SharedPropsInternal.AppearancesSmall.Appearance = appearance47;
        StateButtonMoveResize2.SharedPropsInternal.Caption = "Move/Resize";
        StateButtonMoveResize2.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
        StateButtonMoveResize2.SharedPropsInternal.Spring = true;
        appearance48.Image = global::Pribedex.Applications.Selmezo.Properties.Resources.today_16x16_2;
        ButtonToday.SharedPropsInternal.AppearancesSmall.Appearance = appearance48;
        ButtonToday.SharedPropsInternal.Caption = "Today";
        ButtonToday.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.TextOnlyAlways;
        appearance51.Image = global::Pribedex.Applications.Selmezo.Properties.Resources.go_to_date;
        ButtonGoToDate.SharedPropsInternal.AppearancesSmall.Appearance = appearance51;
        ButtonGoToDate.SharedPropsInternal.Caption = "Go To Date";
        ButtonGoToDate.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.TextOnlyAlways;
        ButtonGoToDate.SharedPropsInternal.Shortcut = System.Windows.Forms.Shortcut.CtrlG;
        appearance52.Image = global::Pribedex.Applications.Selmezo.Properties.Resources.selmezo_00;
        ButtonSelmezoeMail.SharedPropsInternal.AppearancesSmall.Appearance = appearance52;
        ButtonSelmezoeMail.SharedPropsInternal.Caption = "SelmeZo";
        ButtonSelmezoeMail.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.TextOnlyAlways;
        ultraTrackBarOpacityContainerTool1.ControlName = "ultraTrackBarOpacity";
        ultraTrackBarOpacityContainerTool1.SharedPropsInternal.AllowMultipleInstances = true;
        appearance53.Image = ((object)(resources.GetObject("appearance16.Image")));
        ultraTrackBarOpacityContainerTool1.SharedPropsInternal.AppearancesSmall.Appearance = appearance53;
        ultraTrackBarOpacityContainerTool1.SharedPropsInternal.Caption = "Opacity:";
        ultraTrackBarOpacityContainerTool1.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
        ultraTrackBarOpacityContainerTool1.SharedPropsInternal.Width = 142;
        appearance54.Image = global::Pribedex.Applications.Selmezo.Properties.Resources.Help;
        ultraToolbarHelp2.SharedPropsInternal.AppearancesSmall.Appearance = appearance54;
        ultraToolbarHelp2.SharedPropsInternal.Caption = "Help";
        appearance55.Image = global::Pribedex.Applications.Selmezo.Properties.Resources.close;
        ultraToolbarHideWindow.SharedPropsInternal.AppearancesSmall.Appearance = appearance55;
        ultraToolbarHideWindow.SharedPropsInternal.Caption = "Hide";
        appearance56.Image = global::Pribedex.Applications.Selmezo.Properties.Resources.newevent_16x16_2;
        ultraToolbarNewEvent2.SharedPropsInternal.AppearancesSmall.Appearance = appearance56;
        ultraToolbarNewEvent2.SharedPropsInternal.Caption = "New Event";
        appearance57.Image = global::Pribedex.Applications.Selmezo.Properties.Resources.newtask;
        ultraToolbarNewEvent1.SharedPropsInternal.AppearancesSmall.Appearance = appearance57;
        ultraToolbarNewEvent1.SharedPropsInternal.Caption = "New Task";
        appearance58.Image = global::Pribedex.Applications.Selmezo.Properties.Resources.openHS;
        ultraToolbarOpen1.SharedPropsInternal.AppearancesSmall.Appearance = appearance58;
        ultraToolbarOpen1.SharedPropsInternal.Caption = "Open Selected Item";
        ultraToolbarOpen1.SharedPropsInternal.Visible = false;
        appearance59.Image = global::Pribedex.Applications.Selmezo.Properties.Resources.delete_16;
        ultraToolbarDelete1.SharedPropsInternal.AppearancesSmall.Appearance = appearance59;
        ultraToolbarDelete1.SharedPropsInternal.Caption = "&Delete";
        ultraToolbarDelete1.SharedPropsInternal.Visible = false;
        appearance60.Image = global::Pribedex.Applications.Selmezo.Properties.Resources.note_add;
        ultraToolbarNewNote2.SharedPropsInternal.AppearancesSmall.Appearance = appearance60;
        ultraToolbarNewNote2.SharedPropsInternal.Caption = "New Note";
        appearance61.Image = global::Pribedex.Applications.Selmezo.Properties.Resources.sync;
        ultraToolbarSync2.SharedPropsInternal.AppearancesSmall.Appearance = appearance61;
        ultraToolbarSync2.SharedPropsInternal.Caption = "Sync";
        ultraToolbarSync2.SharedPropsInternal.ToolTipText = "Sync Calendars";
        appearance62.Image = global::Pribedex.Applications.Selmezo.Properties.Resources.ColorHS;
        ButtonTheme2.SharedPropsInternal.AppearancesSmall.Appearance = appearance62;
        ButtonTheme2.SharedPropsInternal.Caption = "Select Appearance Theme";
        appearance63.Image = global::Pribedex.Applications.Selmezo.Properties.Resources.desktop_calendar_mini;
        ButtonMiniCalendar2.SharedPropsInternal.AppearancesSmall.Appearance = appearance63;
        ButtonMiniCalendar2.SharedPropsInternal.Caption = "Switch to Mini Calendar";
        appearance64.Image = global::Pribedex.Applications.Selmezo.Properties.Resources.PrintHS;
        ultraToolbarPrint2.SharedPropsInternal.AppearancesSmall.Appearance = appearance64;
        ultraToolbarPrint2.SharedPropsInternal.Caption = "&Print";
        appearance65.Image = global::Pribedex.Applications.Selmezo.Properties.Resources.Edit_UndoHS;
        ultraToolbarUndo2.SharedPropsInternal.AppearancesSmall.Appearance = appearance65;
        ultraToolbarUndo2.SharedPropsInternal.Caption = "Undo";
        ultraToolbarUndo2.SharedPropsInternal.Enabled = false;
        ultraToolbarUndo2.SharedPropsInternal.Visible = false;
        appearance66.Image = global::Pribedex.Applications.Selmezo.Properties.Resources.desktop_calendar_maximize;
        ButtonMaxRestore2.SharedPropsInternal.AppearancesSmall.Appearance = appearance66;
        ButtonMaxRestore2.SharedPropsInternal.Caption = "Maximize";
        appearance67.Image = global::Pribedex.Applications.Selmezo.Properties.Resources.ZoomHS;
        ultraToolbarSearch2.SharedPropsInternal.AppearancesSmall.Appearance = appearance67;
        ultraToolbarSearch2.SharedPropsInternal.Caption = "Search";
        appearance68.Image = global::Pribedex.Applications.Selmezo.Properties.Resources.tooltip;
        StateButtonShowToolTips2.SharedPropsInternal.AppearancesSmall.Appearance = appearance68;
        StateButtonShowToolTips2.SharedPropsInternal.Caption = "Show Tooltips";
        appearance69.Image = global::Pribedex.Applications.Selmezo.Properties.Resources.contacts;
        ultraToolbarContacts2.SharedPropsInternal.AppearancesSmall.Appearance = appearance69;
        ultraToolbarContacts2.SharedPropsInternal.Caption = "Contacts";
        ultraToolbarContacts2.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
        ultraToolbarContacts2.SharedPropsInternal.Visible = false;
        ultraToolbarSpring2.SharedPropsInternal.Spring = true;
        this.ultraToolbarsManager.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            StateButtonMoveResize2,
            ButtonToday,
            ButtonGoToDate,
            ButtonSelmezoeMail,
            ultraTrackBarOpacityContainerTool1,
            ultraToolbarHelp2,
            ultraToolbarHideWindow,
            ultraToolbarNewEvent2,
            ultraToolbarNewEvent1,
            ultraToolbarOpen1,
            ultraToolbarDelete1,
            ultraToolbarNewNote2,
            ultraToolbarSync2,
            ButtonTheme2,
            ButtonMiniCalendar2,
            ultraToolbarPrint2,
            ultraToolbarUndo2,
            ButtonMaxRestore2,
            ultraToolbarSearch2,
            StateButtonShowToolTips2,
            ultraToolbarContacts2,
            ultraToolbarSpring2});
        this.ultraToolbarsManager.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
        this.ultraToolbarsManager.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.ultraToolbarsManager_ToolClick);
        // 
        // _FormDesktopCalendar_Toolbars_Dock_Area_Right
        // 
        this._FormDesktopCalendar_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
        this._FormDesktopCalendar_Toolbars_Dock_Area_Right.BackColor = System.Drawing.SystemColors.Control;
        this._FormDesktopCalendar_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
        this._FormDesktopCalendar_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
        this._FormDesktopCalendar_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(652, 40);
        this._FormDesktopCalendar_Toolbars_Dock_Area_Right.Name = "_FormDesktopCalendar_Toolbars_Dock_Area_Right";
        this._FormDesktopCalendar_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 537);
        this._FormDesktopCalendar_Toolbars_Dock_Area_Right.StyleLibraryName = "Midnight";
        this._FormDesktopCalendar_Toolbars_Dock_Area_Right.ToolbarsManager = this.ultraToolbarsManager;
        // 
        // _FormDesktopCalendar_Toolbars_Dock_Area_Top
        // 
        this._FormDesktopCalendar_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
        this._FormDesktopCalendar_Toolbars_Dock_Area_Top.BackColor = System.Drawing.SystemColors.Control;
        this._FormDesktopCalendar_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
        this._FormDesktopCalendar_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
        this._FormDesktopCalendar_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
        this._FormDesktopCalendar_Toolbars_Dock_Area_Top.Name = "_FormDesktopCalendar_Toolbars_Dock_Area_Top";
        this._FormDesktopCalendar_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(652, 40);
        this._FormDesktopCalendar_Toolbars_Dock_Area_Top.StyleLibraryName = "Midnight";
        this._FormDesktopCalendar_Toolbars_Dock_Area_Top.ToolbarsManager = this.ultraToolbarsManager;
        // 
        // _FormDesktopCalendar_Toolbars_Dock_Area_Bottom
        // 
        this._FormDesktopCalendar_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
        this._FormDesktopCalendar_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.SystemColors.Control;
        this._FormDesktopCalendar_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
        this._FormDesktopCalendar_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
        this._FormDesktopCalendar_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 577);
        this._FormDesktopCalendar_Toolbars_Dock_Area_Bottom.Name = "_FormDesktopCalendar_Toolbars_Dock_Area_Bottom";
        this._FormDesktopCalendar_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(652, 0);
        this._FormDesktopCalendar_Toolbars_Dock_Area_Bottom.StyleLibraryName = "Midnight";
        this._FormDesktopCalendar_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.ultraToolbarsManager;
        // 
        // ultraDockManager
        // 
        this.ultraDockManager.CompressUnpinnedTabs = false;
        this.ultraDockManager.DefaultPaneSettings.AllowClose = Infragistics.Win.DefaultableBoolean.False;
        this.ultraDockManager.DefaultPaneSettings.AllowMinimize = Infragistics.Win.DefaultableBoolean.False;
        dockableWindow1DockArea.DockedBefore = new System.Guid("ad21dcee-283a-432c-836d-1e560b95b20a");
        dockableWindow2.Control = this.ultraGroupBoxMultiMonth;
        dockableWindow2.Key = "Navigation Pane";
        dockableWindow2.OriginalControlBounds = new System.Drawing.Rectangle(133, 29, 128, 363);
        dockableWindow2.Settings.PaddingLeft = 5;
        dockableWindow2.Size = new System.Drawing.Size(100, 100);
        dockableWindow2.Text = "Navigation Pane";
        dockableWindow1DockArea.Panes.AddRange(new Infragistics.Win.UltraWinDock.DockablePaneBase[] {
            dockableWindow2});
        dockableWindow1DockArea.Size = new System.Drawing.Size(186, 537);
        dockableWindow1.Control = this.ultraGridEvents;
        dockableWindow1.Key = "Events";
        dockableWindow1.OriginalControlBounds = new System.Drawing.Rectangle(373, 6, 200, 360);
        dockableWindow1.Settings.PaddingRight = 5;
        dockableWindow1.Size = new System.Drawing.Size(100, 134);
        dockableWindow1.Text = "Upcoming Events";
        dockableWindow3.Control = this.controlTasks;
        dockableWindow3.Key = "Tasks";
        dockableWindow3.OriginalControlBounds = new System.Drawing.Rectangle(158, 309, 200, 167);
        dockableWindow3.Settings.PaddingRight = 5;
        dockableWindow3.Size = new System.Drawing.Size(100, 66);
        dockableWindow3.Text = "Tasks";
        dockableWindow3DockArea.Panes.AddRange(new Infragistics.Win.UltraWinDock.DockablePaneBase[] {
            dockableWindow1,
            dockableWindow3});
        dockableWindow3DockArea.Size = new System.Drawing.Size(224, 537);
        this.ultraDockManager.DockAreas.AddRange(new Infragistics.Win.UltraWinDock.DockAreaPane[] {
            dockableWindow1DockArea,
            dockableWindow3DockArea});
        this.ultraDockManager.DragIndicatorStyle = Infragistics.Win.UltraWinDock.DragIndicatorStyle.RectangularOutlines;
        this.ultraDockManager.DragWindowStyle = Infragistics.Win.UltraWinDock.DragWindowStyle.Custom;
        this.ultraDockManager.HostControl = this;
        this.ultraDockManager.ShowCloseButton = false;
        this.ultraDockManager.ShowDisabledButtons = false;
        this.ultraDockManager.ShowMenuButton = Infragistics.Win.DefaultableBoolean.False;
        this.ultraDockManager.StyleLibraryName = "Midnight";
        this.ultraDockManager.AfterDockChange += new Infragistics.Win.UltraWinDock.PaneEventHandler(this.ultraDockManager_AfterDockChange);
        // 
        // _FormDesktopCalendarUnpinnedTabAreaLeft
        // 
        this._FormDesktopCalendarUnpinnedTabAreaLeft.Dock = System.Windows.Forms.DockStyle.Left;
        this._FormDesktopCalendarUnpinnedTabAreaLeft.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this._FormDesktopCalendarUnpinnedTabAreaLeft.Location = new System.Drawing.Point(0, 40);
        this._FormDesktopCalendarUnpinnedTabAreaLeft.Name = "_FormDesktopCalendarUnpinnedTabAreaLeft";
        this._FormDesktopCalendarUnpinnedTabAreaLeft.Owner = this.ultraDockManager;
        this._FormDesktopCalendarUnpinnedTabAreaLeft.Size = new System.Drawing.Size(0, 537);
        this._FormDesktopCalendarUnpinnedTabAreaLeft.TabIndex = 21;
        // 
        // _FormDesktopCalendarUnpinnedTabAreaRight
        // 
        this._FormDesktopCalendarUnpinnedTabAreaRight.Dock = System.Windows.Forms.DockStyle.Right;
        this._FormDesktopCalendarUnpinnedTabAreaRight.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this._FormDesktopCalendarUnpinnedTabAreaRight.Location = new System.Drawing.Point(652, 40);
        this._FormDesktopCalendarUnpinnedTabAreaRight.Name = "_FormDesktopCalendarUnpinnedTabAreaRight";
        this._FormDesktopCalendarUnpinnedTabAreaRight.Owner = this.ultraDockManager;
        this._FormDesktopCalendarUnpinnedTabAreaRight.Size = new System.Drawing.Size(0, 537);
        this._FormDesktopCalendarUnpinnedTabAreaRight.TabIndex = 22;
        // 
        // _FormDesktopCalendarUnpinnedTabAreaTop
        // 
        this._FormDesktopCalendarUnpinnedTabAreaTop.Dock = System.Windows.Forms.DockStyle.Top;
        this._FormDesktopCalendarUnpinnedTabAreaTop.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this._FormDesktopCalendarUnpinnedTabAreaTop.Location = new System.Drawing.Point(0, 40);
        this._FormDesktopCalendarUnpinnedTabAreaTop.Name = "_FormDesktopCalendarUnpinnedTabAreaTop";
        this._FormDesktopCalendarUnpinnedTabAreaTop.Owner = this.ultraDockManager;
        this._FormDesktopCalendarUnpinnedTabAreaTop.Size = new System.Drawing.Size(652, 0);
        this._FormDesktopCalendarUnpinnedTabAreaTop.TabIndex = 23;
        // 
        // _FormDesktopCalendarUnpinnedTabAreaBottom
        // 
        this._FormDesktopCalendarUnpinnedTabAreaBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
        this._FormDesktopCalendarUnpinnedTabAreaBottom.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this._FormDesktopCalendarUnpinnedTabAreaBottom.Location = new System.Drawing.Point(0, 577);
        this._FormDesktopCalendarUnpinnedTabAreaBottom.Name = "_FormDesktopCalendarUnpinnedTabAreaBottom";
        this._FormDesktopCalendarUnpinnedTabAreaBottom.Owner = this.ultraDockManager;
        this._FormDesktopCalendarUnpinnedTabAreaBottom.Size = new System.Drawing.Size(652, 0);
        this._FormDesktopCalendarUnpinnedTabAreaBottom.TabIndex = 24;
        // 
        // _FormDesktopCalendarAutoHideControl
        // 
        this._FormDesktopCalendarAutoHideControl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this._FormDesktopCalendarAutoHideControl.Location = new System.Drawing.Point(5, 32);
        this._FormDesktopCalendarAutoHideControl.Name = "_FormDesktopCalendarAutoHideControl";
        this._FormDesktopCalendarAutoHideControl.Owner = this.ultraDockManager;
        this._FormDesktopCalendarAutoHideControl.Size = new System.Drawing.Size(0, 563);
        this._FormDesktopCalendarAutoHideControl.TabIndex = 25;
        // 
        // dockableWindow2
        // 
        this.dockableWindow2.Controls.Add(this.ultraGroupBoxMultiMonth);
        this.dockableWindow2.Location = new System.Drawing.Point(0, 0);
        this.dockableWindow2.Name = "dockableWindow2";
        this.dockableWindow2.Owner = this.ultraDockManager;
        this.dockableWindow2.Size = new System.Drawing.Size(186, 537);
        this.dockableWindow2.TabIndex = 44;
        // 
        // windowDockingArea2
        // 
        this.windowDockingArea2.Controls.Add(this.dockableWindow2);
        this.windowDockingArea2.Dock = System.Windows.Forms.DockStyle.Left;
        this.windowDockingArea2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.windowDockingArea2.Location = new System.Drawing.Point(0, 40);
        this.windowDockingArea2.Name = "windowDockingArea2";
        this.windowDockingArea2.Owner = this.ultraDockManager;
        this.windowDockingArea2.Size = new System.Drawing.Size(191, 537);
        this.windowDockingArea2.TabIndex = 27;
        // 
        // dockableWindow1
        // 
        this.dockableWindow1.Controls.Add(this.ultraGridEvents);
        this.dockableWindow1.Location = new System.Drawing.Point(5, 0);
        this.dockableWindow1.Name = "dockableWindow1";
        this.dockableWindow1.Owner = this.ultraDockManager;
        this.dockableWindow1.Size = new System.Drawing.Size(224, 357);
        this.dockableWindow1.TabIndex = 45;
        // 
        // dockableWindow3
        // 
        this.dockableWindow3.Controls.Add(this.controlTasks);
        this.dockableWindow3.Location = new System.Drawing.Point(5, 362);
        this.dockableWindow3.Name = "dockableWindow3";
        this.dockableWindow3.Owner = this.ultraDockManager;
        this.dockableWindow3.Size = new System.Drawing.Size(224, 175);
        this.dockableWindow3.TabIndex = 46;
        // 
        // ultraStatusBar
        // 
        this.ultraStatusBar.Controls.Add(this.ultraFormattedLinkLabel);
        this.ultraStatusBar.Location = new System.Drawing.Point(0, 577);
        this.ultraStatusBar.Name = "ultraStatusBar";
        this.ultraStatusBar.Padding = new Infragistics.Win.UltraWinStatusBar.UIElementMargins(0, 2, 0, 5);
        ultraStatusPanel1.Key = "Current Status";
        ultraStatusPanel1.SizingMode = Infragistics.Win.UltraWinStatusBar.PanelSizingMode.Spring;
        ultraStatusPanel1.Text = "Ready";
        ultraStatusPanel1.Width = 300;
        appearance12.TextHAlignAsString = "Right";
        ultraStatusPanel2.Appearance = appearance12;
        ultraStatusPanel2.Key = "Calendar";
        ultraStatusPanel2.SizingMode = Infragistics.Win.UltraWinStatusBar.PanelSizingMode.Automatic;
        ultraStatusPanel2.Text = "Active Calendar: [Calendar Name]";
        ultraStatusPanel3.Key = "Event Count";
        ultraStatusPanel3.SizingMode = Infragistics.Win.UltraWinStatusBar.PanelSizingMode.Spring;
        ultraStatusPanel3.Text = "[N] Events";
        ultraStatusPanel4.Key = "Last Published";
        ultraStatusPanel4.SizingMode = Infragistics.Win.UltraWinStatusBar.PanelSizingMode.Spring;
        ultraStatusPanel5.Key = "Last Subscribed";
        ultraStatusPanel5.SizingMode = Infragistics.Win.UltraWinStatusBar.PanelSizingMode.Spring;
        appearance1.TextHAlignAsString = "Right";
        ultraStatusPanel6.Appearance = appearance1;
        ultraStatusPanel6.Control = this.ultraFormattedLinkLabel;
        ultraStatusPanel6.Style = Infragistics.Win.UltraWinStatusBar.PanelStyle.Control;
        ultraStatusPanel6.Width = 160;
        this.ultraStatusBar.Panels.AddRange(new Infragistics.Win.UltraWinStatusBar.UltraStatusPanel[] {
            ultraStatusPanel1,
            ultraStatusPanel2,
            ultraStatusPanel3,
            ultraStatusPanel4,
            ultraStatusPanel5,
            ultraStatusPanel6});
        this.ultraStatusBar.Size = new System.Drawing.Size(652, 23);
        this.ultraStatusBar.SizeGripVisible = Infragistics.Win.DefaultableBoolean.False;
        this.ultraStatusBar.StyleLibraryName = "Midnight";
        this.ultraStatusBar.TabIndex = 37;
        // 
        // windowDockingArea1
        // 
        this.windowDockingArea1.Controls.Add(this.dockableWindow3);
        this.windowDockingArea1.Controls.Add(this.dockableWindow1);
        this.windowDockingArea1.Dock = System.Windows.Forms.DockStyle.Right;
        this.windowDockingArea1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.windowDockingArea1.Location = new System.Drawing.Point(423, 40);
        this.windowDockingArea1.Name = "windowDockingArea1";
        this.windowDockingArea1.Owner = this.ultraDockManager;
        this.windowDockingArea1.Size = new System.Drawing.Size(229, 537);
        this.windowDockingArea1.TabIndex = 38;
        // 
        // ultraTabbedMdiManager
        // 
        this.ultraTabbedMdiManager.BorderStyle = Infragistics.Win.UltraWinTabbedMdi.MdiClientBorderStyle.Single;
        this.ultraTabbedMdiManager.ImageSize = new System.Drawing.Size(24, 24);
        this.ultraTabbedMdiManager.MdiParent = this;
        this.ultraTabbedMdiManager.TabGroupSettings.CloseButtonLocation = Infragistics.Win.UltraWinTabs.TabCloseButtonLocation.Right;
        this.ultraTabbedMdiManager.TabSettings.AllowClose = Infragistics.Win.DefaultableBoolean.False;
        this.ultraTabbedMdiManager.TabSettings.AllowDrag = Infragistics.Win.UltraWinTabbedMdi.MdiTabDragStyle.WithinGroups;
        this.ultraTabbedMdiManager.TabSettings.CloseButtonVisibility = Infragistics.Win.UltraWinTabs.TabCloseButtonVisibility.HotTrack;
        this.ultraTabbedMdiManager.TabSettings.DisplayFormIcon = Infragistics.Win.DefaultableBoolean.True;
        this.ultraTabbedMdiManager.TabActivated += new Infragistics.Win.UltraWinTabbedMdi.MdiTabEventHandler(this.ultraTabbedMdiManager_TabActivated);
        // 
        // timerRefresh
        // 
        this.timerRefresh.Interval = 1000;
        this.timerRefresh.Tick += new System.EventHandler(this.timerRefresh_Tick);
        // 
        // timerWindowState
        // 
        this.timerWindowState.Interval = 500;
        this.timerWindowState.Tick += new System.EventHandler(this.timerWindowState_Tick);
        // 
        // timerTooltip
        // 
        this.timerTooltip.Interval = 1000;
        this.timerTooltip.Tick += new System.EventHandler(this.timerTooltip_Tick);
        // 
        // timerDateTooltip
        // 
        this.timerDateTooltip.Interval = 1000;
        this.timerDateTooltip.Tick += new System.EventHandler(this.timerDateTooltip_Tick);
        // 
        // timerRefreshList
        // 
        this.timerRefreshList.Enabled = true;
        this.timerRefreshList.Interval = 60000;
        this.timerRefreshList.Tick += new System.EventHandler(this.timerRefreshList_Tick);
        // 
        // FormDesktopCalendar
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
        this.ClientSize = new System.Drawing.Size(652, 600);
        this.ControlBox = false;
        this.Controls.Add(this._FormDesktopCalendarAutoHideControl);
        this.Controls.Add(this.ultraTrackBarOpacity);
        this.Controls.Add(this.windowDockingArea1);
        this.Controls.Add(this.windowDockingArea2);
        this.Controls.Add(this._FormDesktopCalendarUnpinnedTabAreaTop);
        this.Controls.Add(this._FormDesktopCalendarUnpinnedTabAreaBottom);
        this.Controls.Add(this._FormDesktopCalendarUnpinnedTabAreaLeft);
        this.Controls.Add(this._FormDesktopCalendarUnpinnedTabAreaRight);
        this.Controls.Add(this._FormDesktopCalendar_Toolbars_Dock_Area_Left);
        this.Controls.Add(this._FormDesktopCalendar_Toolbars_Dock_Area_Right);
        this.Controls.Add(this._FormDesktopCalendar_Toolbars_Dock_Area_Top);
        this.Controls.Add(this._FormDesktopCalendar_Toolbars_Dock_Area_Bottom);
        this.Controls.Add(this.ultraStatusBar);
        this.DoubleBuffered = true;
        this.IsMdiContainer = true;
        this.KeyPreview = true;
        this.Location = new System.Drawing.Point(200, 50);
        this.Name = "FormDesktopCalendar";
        this.Opacity = 0.55D;
        this.ShowIcon = false;
        this.ShowInTaskbar = false;
        this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
        this.Text = "Desktop Calendar";
        this.Activated += new System.EventHandler(this.FormDesktopCalendar_Activated);
        this.Deactivate += new System.EventHandler(this.FormDesktopCalendar_Deactivate);
        this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormDesktopCalendar_FormClosing);
        this.Load += new System.EventHandler(this.FormDesktopCalendar_Load);
        this.Shown += new System.EventHandler(this.FormDesktopCalendar_Shown);
        this.VisibleChanged += new System.EventHandler(this.FormDesktopCalendar_VisibleChanged);
        this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormDesktopCalendar_KeyDown);
        this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.FormDesktopCalendar_MouseMove);
        this.Move += new System.EventHandler(this.FormDesktopCalendar_Move);
        this.Resize += new System.EventHandler(this.FormDesktopCalendar_Resize);
        ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBoxMultiMonth)).EndInit();
        this.ultraGroupBoxMultiMonth.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.ultraMonthViewMulti)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.ultraGridEvents)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.ultraDataSourceEvents)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.ultraTrackBarOpacity)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.ultraDockManager)).EndInit();
        this.dockableWindow2.ResumeLayout(false);
        this.windowDockingArea2.ResumeLayout(false);
        this.dockableWindow1.ResumeLayout(false);
        this.dockableWindow3.ResumeLayout(false);
        this.ultraStatusBar.ResumeLayout(false);
        this.windowDockingArea1.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.ultraTabbedMdiManager)).EndInit();
        this.ResumeLayout(false);
        this.PerformLayout();
        }
    }
}
