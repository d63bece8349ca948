using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Pribedex.Applications.Selmezo
{
	public partial class ControlNoteList : LocalizableControl
	{
		/// <summary>
		/// Builds the notes grid, filter bar, context menus and status bar; tool keys must match
		/// ToolClick handling.
		/// </summary>
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool4 = new Infragistics.Win.UltraWinToolbars.ButtonTool(MENU_SAVE_CURRENT_FILTER);
			Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuToolNotes = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("ContextMenuNotes");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool1 = new Infragistics.Win.UltraWinToolbars.ButtonTool(MENU_NEW_NOTE);
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool6 = new Infragistics.Win.UltraWinToolbars.ButtonTool(MENU_RESET_FILTER);
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool7 = new Infragistics.Win.UltraWinToolbars.ButtonTool(MENU_COLUMN_CHOOSER);
			Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool13 = new Infragistics.Win.UltraWinToolbars.StateButtonTool(MENU_SHOW_GROUP_BY_BOX, "");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool2 = new Infragistics.Win.UltraWinToolbars.ButtonTool(MENU_REFRESH_NOTE_LIST);
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool3 = new Infragistics.Win.UltraWinToolbars.ButtonTool(MENU_EXPORT_TO_EXCEL);
			Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuToolFilterNotes = new Infragistics.Win.UltraWinToolbars.PopupMenuTool(MENU_FILTER);
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool43 = new Infragistics.Win.UltraWinToolbars.ButtonTool(MENU_SAVE_CURRENT_FILTER);
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool1Notes = new Infragistics.Win.UltraWinToolbars.ButtonTool(MENU_LOAD_FILTER);
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool2Notes = new Infragistics.Win.UltraWinToolbars.ButtonTool(MENU_RESET_FILTER);
			Infragistics.Win.UltraWinToolbars.ButtonTool MENU_LOAD_FILTERNotes = new Infragistics.Win.UltraWinToolbars.ButtonTool(MENU_LOAD_FILTER);
			Infragistics.Win.UltraWinToolbars.ButtonTool MENU_RESET_FILTERNotes = new Infragistics.Win.UltraWinToolbars.ButtonTool(MENU_RESET_FILTER);
			Infragistics.Win.UltraWinToolbars.StateButtonTool MENU_SHOW_GROUP_BY_BOXNotes = new Infragistics.Win.UltraWinToolbars.StateButtonTool(MENU_SHOW_GROUP_BY_BOX, "");
			Infragistics.Win.UltraWinToolbars.ButtonTool MENU_EXPORT_TO_EXCELNotes = new Infragistics.Win.UltraWinToolbars.ButtonTool(MENU_EXPORT_TO_EXCEL);
			Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolOpenNote = new Infragistics.Win.UltraWinToolbars.ButtonTool(MENU_OPEN_NOTE);
			Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolDeleteNote = new Infragistics.Win.UltraWinToolbars.ButtonTool(MENU_DELETE_NOTE);
			Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.PopupMenuTool ContextMenuNoteWithoutDate = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("ContextMenuNoteWithoutDate");
			Infragistics.Win.UltraWinToolbars.ButtonTool MENU_OPEN_NOTE2 = new Infragistics.Win.UltraWinToolbars.ButtonTool(MENU_OPEN_NOTE);
			Infragistics.Win.UltraWinToolbars.ButtonTool MENU_NEW_NOTE2 = new Infragistics.Win.UltraWinToolbars.ButtonTool(MENU_NEW_NOTE);
			Infragistics.Win.UltraWinToolbars.ButtonTool MENU_DELETE_NOTE3 = new Infragistics.Win.UltraWinToolbars.ButtonTool(MENU_DELETE_NOTE);
			Infragistics.Win.UltraWinToolbars.ButtonTool MENU_NEW_NOTE4 = new Infragistics.Win.UltraWinToolbars.ButtonTool(MENU_NEW_NOTE);
			Infragistics.Win.Appearance appearance26 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolRefreshNoteList = new Infragistics.Win.UltraWinToolbars.ButtonTool(MENU_REFRESH_NOTE_LIST);
			Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuToolColHeadNotes = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("ContextMenuColumnHeader");
			Infragistics.Win.UltraWinToolbars.ButtonTool MENU_COLUMN_CHOOSERNoyes = new Infragistics.Win.UltraWinToolbars.ButtonTool(MENU_COLUMN_CHOOSER);
			Infragistics.Win.UltraWinToolbars.StateButtonTool MENU_SHOW_GROUP_BY_BOXNoyesNo1 = new Infragistics.Win.UltraWinToolbars.StateButtonTool(MENU_SHOW_GROUP_BY_BOX, "");
			Infragistics.Win.UltraWinToolbars.ButtonTool MENU_RESET_FILTERNotesNoyes = new Infragistics.Win.UltraWinToolbars.ButtonTool(MENU_RESET_FILTER);
			Infragistics.Win.UltraWinToolbars.ButtonTool MENU_COLUMN_CHOOSERNo2 = new Infragistics.Win.UltraWinToolbars.ButtonTool(MENU_COLUMN_CHOOSER);
			Infragistics.Win.Appearance appearance36 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn1 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn(COL_OBJECT);
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn2 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn(COL_TYPE);
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn3 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Date");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn4 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Note");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn5 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Calendar");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn6 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Category");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn7 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn(COL_SORTABLE_DATE);

			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ControlNoteList));
			Infragistics.Win.Appearance appearance37 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance38 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn(COL_OBJECT);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn(COL_TYPE);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Date");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Note");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn5 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Calendar");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn6 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Category");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn7 = new Infragistics.Win.UltraWinGrid.UltraGridColumn(COL_SORTABLE_DATE);
			Infragistics.Win.Appearance appearance88 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance89 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance90 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance91 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance92 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance93 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance94 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance95 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance96 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance97 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance98 = new Infragistics.Win.Appearance();
			Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem4 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem5 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem6 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem7 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem13 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem14 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem15 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem16 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem17 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem18 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem19 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem20 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem21 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem22 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.Appearance appearance99 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton DateButtonNotes = new Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton();
			Infragistics.Win.Appearance appearance27 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance34 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinEditors.EditorButton NotesEditorButton = new Infragistics.Win.UltraWinEditors.EditorButton();
			Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfoNotes = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("Type a word or phrase to search for and then press the Enter key. Notes falling within the specified date range will be searched.", Infragistics.Win.ToolTipImage.Default, null, Infragistics.Win.DefaultableBoolean.Default);
			Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton DateButton1Notes = new Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton();
			Infragistics.Win.UltraWinStatusBar.UltraStatusPanel SELECTED = new Infragistics.Win.UltraWinStatusBar.UltraStatusPanel();

			this.ultraDropDownButton1 = new Infragistics.Win.Misc.UltraDropDownButton();
			this.ultraToolbarsManager = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
			this.ultraDropDownButton2 = new Infragistics.Win.Misc.UltraDropDownButton();
			this.ultraDataSourceNotes = new Infragistics.Win.UltraWinDataSource.UltraDataSource(this.components);
			this.timerRefresh = new System.Windows.Forms.Timer(this.components);
			this.ultraGridFilterUIProvider = new Infragistics.Win.SupportDialogs.FilterUIProvider.UltraGridFilterUIProvider(this.components);
			this.imageList = new System.Windows.Forms.ImageList(this.components);
			this.ultraGridExcelExporter = new Infragistics.Win.UltraWinGrid.ExcelExport.UltraGridExcelExporter(this.components);
			this.ultraTabSharedControlsPage3 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
			this.timerTooltip = new System.Windows.Forms.Timer(this.components);
			this.ultraTabStripControlSearchResultsNotes = new Infragistics.Win.UltraWinTabControl.UltraTabStripControl();
			this.ultraTabSharedControlsPage5 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
			this.ultraGridNotes = new ControlGrid();
			this.panelNotesTop = new System.Windows.Forms.Panel();
			this.ultraGroupBox = new Infragistics.Win.Misc.UltraGroupBox();
			this.ultraComboEditorShowRangeNotes = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
			this.ultraLabelDateRangeNotes = new Infragistics.Win.Misc.UltraLabel();
			this.ultraCalendarComboStartDateNotes = new ControlCalendarCombo();
			this.ultraLabelToNotes = new Infragistics.Win.Misc.UltraLabel();
			this.ultraComboEditorTextSearchNotes = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
			this.ultraDropDownButtonColumnsNotes = new Infragistics.Win.Misc.UltraDropDownButton();
			this.ultraCalendarComboEndDateNotes = new ControlCalendarCombo();
			this._ControlEventListView_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this._ControlEventListView_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this._ControlEventListView_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this._ControlEventListView_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this.ultraToolTipManager = new Infragistics.Win.UltraWinToolTip.UltraToolTipManager(this.components);
			this.ultraGridPrintDocument = new GridPrintDocument(this.components);
			this.ultraStatusBar = new Infragistics.Win.UltraWinStatusBar.UltraStatusBar();
			((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraDataSourceNotes)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraTabStripControlSearchResultsNotes)).BeginInit();
			this.ultraTabStripControlSearchResultsNotes.SuspendLayout();
			this.ultraTabSharedControlsPage5.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ultraGridNotes)).BeginInit();
			this.panelNotesTop.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox)).BeginInit();
			this.ultraGroupBox.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ultraComboEditorShowRangeNotes)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraCalendarComboStartDateNotes)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraComboEditorTextSearchNotes)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraCalendarComboEndDateNotes)).BeginInit();
			this.SuspendLayout();
			//
			// ultraDropDownButton1
			//
			this.ultraDropDownButton1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.ultraToolbarsManager.SetContextMenuUltra(this.ultraDropDownButton1, "ContextMenuColumns");
			this.ultraDropDownButton1.ImeMode = ImeMode.NoControl;
			this.ultraDropDownButton1.Location = new System.Drawing.Point(827, 5);
			this.ultraDropDownButton1.Name = "ultraDropDownButton1";
			this.ultraDropDownButton1.PopupItemKey = "ContextMenuColumns";
			this.ultraDropDownButton1.PopupItemProvider = this.ultraToolbarsManager;
			this.ultraDropDownButton1.Size = new Size(50, 22);
			this.ultraDropDownButton1.Style = Infragistics.Win.Misc.SplitButtonDisplayStyle.DropDownButtonOnly;
			this.ultraDropDownButton1.TabIndex = 9;
			this.ultraDropDownButton1.Text = "Cols";
			//
			// ultraToolbarsManager
			//
			this.ultraToolbarsManager.DesignerFlags = 1;
			this.ultraToolbarsManager.DockWithinContainer = this;
			this.ultraToolbarsManager.ImageSizeSmall = new Size(24, 24);
			this.ultraToolbarsManager.RuntimeCustomizationOptions = ((Infragistics.Win.UltraWinToolbars.RuntimeCustomizationOptions)((Infragistics.Win.UltraWinToolbars.RuntimeCustomizationOptions.AllowSave | Infragistics.Win.UltraWinToolbars.RuntimeCustomizationOptions.AllowAddRemove)));
			this.ultraToolbarsManager.ShowFullMenusDelay = 500;
			appearance22.Image = Properties.Resources.Filter2HS;
			buttonTool4.SharedPropsInternal.AppearancesSmall.Appearance = appearance22;
			buttonTool4.SharedPropsInternal.Caption = "Save Current Filter";
			buttonTool4.SharedPropsInternal.CustomizerCaption = MENU_SAVE_CURRENT_FILTER;

			popupMenuToolNotes.SharedPropsInternal.Caption = "ContextMenuNotes";
			buttonTool7.InstanceProps.IsFirstInGroup = true;
			stateButtonTool13.MenuDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonMenuDisplayStyle.DisplayToolImage;
			buttonTool2.InstanceProps.IsFirstInGroup = true;
			popupMenuToolNotes.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool1,
            buttonTool6,
			buttonTool7,
            stateButtonTool13,
            buttonTool2,
            buttonTool3});

			popupMenuToolFilterNotes.SharedPropsInternal.Caption = "Filter";
			popupMenuToolFilterNotes.SharedPropsInternal.CustomizerCaption = MENU_FILTER;
			buttonTool2Notes.InstanceProps.IsFirstInGroup = true;
			popupMenuToolFilterNotes.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool43,
            buttonTool1Notes,
            buttonTool2Notes});

			MENU_LOAD_FILTERNotes.SharedPropsInternal.Caption = "Load Filter";
			MENU_LOAD_FILTERNotes.SharedPropsInternal.CustomizerCaption = MENU_LOAD_FILTER;
			MENU_RESET_FILTERNotes.SharedPropsInternal.Caption = "&Reset Filter";
			MENU_RESET_FILTERNotes.SharedPropsInternal.CustomizerCaption = MENU_RESET_FILTER;

			MENU_SHOW_GROUP_BY_BOXNotes.MenuDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonMenuDisplayStyle.DisplayToolImage;
			MENU_SHOW_GROUP_BY_BOXNotes.SharedPropsInternal.Caption = "Show Group &By Box";
			MENU_SHOW_GROUP_BY_BOXNotes.SharedPropsInternal.CustomizerCaption = MENU_SHOW_GROUP_BY_BOX;
			appearance14.Image = Properties.Resources.excel;
			MENU_EXPORT_TO_EXCELNotes.SharedPropsInternal.AppearancesSmall.Appearance = appearance14;
			MENU_EXPORT_TO_EXCELNotes.SharedPropsInternal.Caption = "&Export to Excel";
			MENU_EXPORT_TO_EXCELNotes.SharedPropsInternal.CustomizerCaption = MENU_EXPORT_TO_EXCEL;
			appearance17.Image = Properties.Resources.edit24;
			buttonToolOpenNote.SharedPropsInternal.AppearancesSmall.Appearance = appearance17;
			buttonToolOpenNote.SharedPropsInternal.Caption = "&Open Note";
			appearance24.Image = Properties.Resources.note_delete;
			buttonToolDeleteNote.SharedPropsInternal.AppearancesSmall.Appearance = appearance24;
			buttonToolDeleteNote.SharedPropsInternal.Caption = "&Delete Note";
			ContextMenuNoteWithoutDate.SharedPropsInternal.Caption = "ContextMenuNoteWithoutDate";
			ContextMenuNoteWithoutDate.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            MENU_OPEN_NOTE2,
            MENU_NEW_NOTE2,
            MENU_DELETE_NOTE3});
			appearance26.Image = Properties.Resources.note_add;
			MENU_NEW_NOTE4.SharedPropsInternal.AppearancesSmall.Appearance = appearance26;
			MENU_NEW_NOTE4.SharedPropsInternal.Caption = MENU_NEW_NOTE;
			appearance16.Image = Properties.Resources.RefreshArrow_Green_16x16_72;
			buttonToolRefreshNoteList.SharedPropsInternal.AppearancesSmall.Appearance = appearance16;
			buttonToolRefreshNoteList.SharedPropsInternal.Caption = "Refresh List";
			buttonToolRefreshNoteList.SharedPropsInternal.CustomizerCaption = MENU_REFRESH_NOTE_LIST;
			popupMenuToolColHeadNotes.SharedPropsInternal.Caption = "ContextMenuColumnHeader";
			MENU_SHOW_GROUP_BY_BOXNoyesNo1.MenuDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonMenuDisplayStyle.DisplayToolImage;
			popupMenuToolColHeadNotes.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            MENU_COLUMN_CHOOSERNoyes,
            MENU_SHOW_GROUP_BY_BOXNoyesNo1,
            MENU_RESET_FILTERNotesNoyes});
			appearance36.Image = Properties.Resources.Columns;
			MENU_COLUMN_CHOOSERNo2.SharedPropsInternal.AppearancesSmall.Appearance = appearance36;
			MENU_COLUMN_CHOOSERNo2.SharedPropsInternal.Caption = MENU_COLUMN_CHOOSER;
			this.ultraToolbarsManager.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool4,
            popupMenuToolNotes,
            popupMenuToolFilterNotes,
            MENU_LOAD_FILTERNotes,
            MENU_RESET_FILTERNotes,
            MENU_SHOW_GROUP_BY_BOXNotes,
            MENU_EXPORT_TO_EXCELNotes,
            buttonToolOpenNote,
            buttonToolDeleteNote,
            ContextMenuNoteWithoutDate,
            MENU_NEW_NOTE4,
            buttonToolRefreshNoteList,
            popupMenuToolColHeadNotes,
            MENU_COLUMN_CHOOSERNo2});
			this.ultraToolbarsManager.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.ultraToolbarsManager_ToolClick);
			//
			// ultraDropDownButton2
			//
			this.ultraDropDownButton2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.ultraToolbarsManager.SetContextMenuUltra(this.ultraDropDownButton2, "ContextMenuColumns");
			this.ultraDropDownButton2.ImeMode = ImeMode.NoControl;
			this.ultraDropDownButton2.Location = new System.Drawing.Point(879, 5);
			this.ultraDropDownButton2.Name = "ultraDropDownButton2";
			this.ultraDropDownButton2.PopupItemKey = "ContextMenuFilter";
			this.ultraDropDownButton2.PopupItemProvider = this.ultraToolbarsManager;
			this.ultraDropDownButton2.Size = new Size(50, 22);
			this.ultraDropDownButton2.Style = Infragistics.Win.Misc.SplitButtonDisplayStyle.DropDownButtonOnly;
			this.ultraDropDownButton2.TabIndex = 10;
			this.ultraDropDownButton2.Text = "Filter";
			//
			// ultraDataSourceNotes
			//
			this.ultraDataSourceNotes.Band.Columns.AddRange(new object[] {
            ultraDataColumn1,
           ultraDataColumn2,
            ultraDataColumn3,
            ultraDataColumn4,
            ultraDataColumn5,
            ultraDataColumn6,
            ultraDataColumn7});
			ultraDataColumn1.AllowDBNull = Infragistics.Win.DefaultableBoolean.False;
			ultraDataColumn1.DataType = typeof(object);
			ultraDataColumn3.DataType = typeof(object);
			//
			// timerRefresh
			//
			this.timerRefresh.Interval = 1000;
			this.timerRefresh.Tick += new System.EventHandler(this.timerRefresh_Tick);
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
			// timerTooltip
			//
			this.timerTooltip.Interval = 3000;
			this.timerTooltip.Tick += new System.EventHandler(this.timerTooltip_Tick);
			//
			// ultraTabStripControlSearchResultsNotes
			//
			this.ultraTabStripControlSearchResultsNotes.AllowTabMoving = true;
			appearance37.BorderAlpha = Infragistics.Win.Alpha.Transparent;
			this.ultraTabStripControlSearchResultsNotes.Appearance = appearance37;
			this.ultraTabStripControlSearchResultsNotes.CloseButtonLocation = Infragistics.Win.UltraWinTabs.TabCloseButtonLocation.Tab;
			this.ultraTabStripControlSearchResultsNotes.Controls.Add(this.ultraTabSharedControlsPage5);
			this.ultraTabStripControlSearchResultsNotes.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ultraTabStripControlSearchResultsNotes.Location = new System.Drawing.Point(0, 0);
			this.ultraTabStripControlSearchResultsNotes.MaxVisibleTabRows = 1;
			this.ultraTabStripControlSearchResultsNotes.Name = "ultraTabStripControlSearchResultsNotes";
			this.ultraTabStripControlSearchResultsNotes.SharedControls.AddRange(new System.Windows.Forms.Control[] {
            this.ultraGridNotes,
            this.panelNotesTop});
			this.ultraTabStripControlSearchResultsNotes.SharedControlsPage = this.ultraTabSharedControlsPage5;
			this.ultraTabStripControlSearchResultsNotes.Size = new System.Drawing.Size(985, 383);
			this.ultraTabStripControlSearchResultsNotes.TabCloseButtonAlignment = Infragistics.Win.UltraWinTabs.TabCloseButtonAlignment.AfterContent;
			this.ultraTabStripControlSearchResultsNotes.TabCloseButtonVisibility = Infragistics.Win.UltraWinTabs.TabCloseButtonVisibility.Always;
			this.ultraTabStripControlSearchResultsNotes.TabIndex = 12;
			this.ultraTabStripControlSearchResultsNotes.TabOrientation = Infragistics.Win.UltraWinTabs.TabOrientation.BottomLeft;
			this.ultraTabStripControlSearchResultsNotes.TabsPerRow = 2;
			this.ultraTabStripControlSearchResultsNotes.SelectedTabChanged += new Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventHandler(this.ultraTabStripControlSearchResultsNotes_SelectedTabChanged);
			this.ultraTabStripControlSearchResultsNotes.TabClosed += new Infragistics.Win.UltraWinTabControl.TabClosedEventHandler(this.ultraTabStripControlSearchResultsNotes_TabClosed);

			//
			// ultraTabSharedControlsPage5
			//
			this.ultraTabSharedControlsPage5.Controls.Add(this.ultraGridNotes);
			this.ultraTabSharedControlsPage5.Controls.Add(this.panelNotesTop);
			this.ultraTabSharedControlsPage5.Location = new System.Drawing.Point(1, 1);
			this.ultraTabSharedControlsPage5.Name = "ultraTabSharedControlsPage5";
			this.ultraTabSharedControlsPage5.Size = new System.Drawing.Size(981, 360);
			//
			// ultraGridNotes
			//
			this.ultraGridNotes.AllowDrop = true;
			this.ultraGridNotes.DataSource = this.ultraDataSourceNotes;
			appearance88.BackColor = System.Drawing.SystemColors.Window;
			appearance88.BorderColor = System.Drawing.SystemColors.InactiveCaption;
			this.ultraGridNotes.DisplayLayout.Appearance = appearance88;
			this.ultraGridNotes.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ExtendLastColumn;
			ultraGridColumn1.Header.VisiblePosition = 0;
			ultraGridColumn1.Hidden = true;
			ultraGridColumn2.Header.VisiblePosition = 1;
			ultraGridColumn3.Header.VisiblePosition = 2;
			ultraGridColumn3.Width = 169;
			ultraGridColumn4.Header.VisiblePosition = 5;
			ultraGridColumn5.Header.VisiblePosition = 3;
			ultraGridColumn5.Width = 184;
			ultraGridColumn6.Header.VisiblePosition = 4;
			ultraGridColumn7.Header.VisiblePosition = 6;
			ultraGridColumn7.Hidden = true;
			ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn1,
            ultraGridColumn2,
            ultraGridColumn3,
            ultraGridColumn4,
            ultraGridColumn5,
		    ultraGridColumn6,
            ultraGridColumn7});
			this.ultraGridNotes.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
			this.ultraGridNotes.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			this.ultraGridNotes.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
			this.ultraGridNotes.DisplayLayout.EmptyRowSettings.ShowEmptyRows = true;
			this.ultraGridNotes.DisplayLayout.EmptyRowSettings.Style = Infragistics.Win.UltraWinGrid.EmptyRowStyle.AlignWithDataRows;
			appearance89.BackColor = System.Drawing.SystemColors.ActiveBorder;
			appearance89.BackColor2 = System.Drawing.SystemColors.ControlDark;
			appearance89.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
			appearance89.BorderColor = System.Drawing.SystemColors.Window;
			this.ultraGridNotes.DisplayLayout.GroupByBox.Appearance = appearance89;
			appearance90.ForeColor = System.Drawing.SystemColors.GrayText;
			this.ultraGridNotes.DisplayLayout.GroupByBox.BandLabelAppearance = appearance90;
			this.ultraGridNotes.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			this.ultraGridNotes.DisplayLayout.GroupByBox.Hidden = true;
			appearance91.BackColor = System.Drawing.SystemColors.ControlLightLight;
			appearance91.BackColor2 = System.Drawing.SystemColors.Control;
			appearance91.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
			appearance91.ForeColor = System.Drawing.SystemColors.GrayText;
			this.ultraGridNotes.DisplayLayout.GroupByBox.PromptAppearance = appearance91;
			this.ultraGridNotes.DisplayLayout.GroupByBox.Style = Infragistics.Win.UltraWinGrid.GroupByBoxStyle.Compact;
			this.ultraGridNotes.DisplayLayout.MaxColScrollRegions = 1;
			this.ultraGridNotes.DisplayLayout.MaxRowScrollRegions = 1;
			appearance92.BackColor = System.Drawing.SystemColors.Window;
			appearance92.ForeColor = System.Drawing.SystemColors.ControlText;
			this.ultraGridNotes.DisplayLayout.Override.ActiveCellAppearance = appearance92;
			appearance93.BackColor = System.Drawing.SystemColors.Highlight;
			appearance93.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.ultraGridNotes.DisplayLayout.Override.ActiveRowAppearance = appearance93;
			this.ultraGridNotes.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
			this.ultraGridNotes.DisplayLayout.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.WithinGroup;
			this.ultraGridNotes.DisplayLayout.Override.AllowColSizing = Infragistics.Win.UltraWinGrid.AllowColSizing.Free;
			this.ultraGridNotes.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.True;
			this.ultraGridNotes.DisplayLayout.Override.AllowGroupBy = Infragistics.Win.DefaultableBoolean.True;
			this.ultraGridNotes.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
			this.ultraGridNotes.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.True;
			this.ultraGridNotes.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
			this.ultraGridNotes.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
			appearance94.BackColor = System.Drawing.SystemColors.Window;
			this.ultraGridNotes.DisplayLayout.Override.CardAreaAppearance = appearance94;
			appearance95.BorderColor = System.Drawing.Color.Transparent;
			appearance95.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
			this.ultraGridNotes.DisplayLayout.Override.CellAppearance = appearance95;
			this.ultraGridNotes.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
			this.ultraGridNotes.DisplayLayout.Override.CellPadding = 0;
			appearance96.BackColor = System.Drawing.SystemColors.Control;
			appearance96.BackColor2 = System.Drawing.SystemColors.ControlDark;
			appearance96.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
			appearance96.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
			appearance96.BorderColor = System.Drawing.SystemColors.Window;
			this.ultraGridNotes.DisplayLayout.Override.GroupByRowAppearance = appearance96;
			appearance97.TextHAlignAsString = "Left";
			this.ultraGridNotes.DisplayLayout.Override.HeaderAppearance = appearance97;
			this.ultraGridNotes.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortSingle;
			this.ultraGridNotes.DisplayLayout.Override.MergedCellStyle = Infragistics.Win.UltraWinGrid.MergedCellStyle.Always;
			appearance98.BackColor = System.Drawing.SystemColors.Window;
			appearance98.BorderColor = System.Drawing.Color.Transparent;
			this.ultraGridNotes.DisplayLayout.Override.RowAppearance = appearance98;
			this.ultraGridNotes.DisplayLayout.Override.RowSelectorHeaderStyle = Infragistics.Win.UltraWinGrid.RowSelectorHeaderStyle.ColumnChooserButton;
			this.ultraGridNotes.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
			this.ultraGridNotes.DisplayLayout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.AutoFixed;
			this.ultraGridNotes.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.Single;
			this.ultraGridNotes.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.None;
			this.ultraGridNotes.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Extended;
			this.ultraGridNotes.DisplayLayout.Override.SummaryDisplayArea = Infragistics.Win.UltraWinGrid.SummaryDisplayAreas.None;
			appearance38.BackColor = System.Drawing.SystemColors.ControlLight;
			this.ultraGridNotes.DisplayLayout.Override.TemplateAddRowAppearance = appearance38;
			this.ultraGridNotes.DisplayLayout.Override.TipStyleCell = Infragistics.Win.UltraWinGrid.TipStyle.Hide;
			this.ultraGridNotes.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToLastItem;
			this.ultraGridNotes.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
			this.ultraGridNotes.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
			this.ultraGridNotes.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ultraGridNotes.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.ultraGridNotes.Location = new System.Drawing.Point(0, 29);
			this.ultraGridNotes.Name = "ultraGridNotes";
			this.ultraGridNotes.Size = new System.Drawing.Size(981, 331);
			this.ultraGridNotes.TabIndex = 1;
			this.ultraGridNotes.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.ultraGridNotes_InitializeLayout);
			this.ultraGridNotes.AfterRowActivate += new System.EventHandler(this.ultraGridNotes_AfterRowActivate);
			this.ultraGridNotes.AfterSelectChange += new Infragistics.Win.UltraWinGrid.AfterSelectChangeEventHandler(this.ultraGridNotes_AfterSelectChange);
			this.ultraGridNotes.SelectionDrag += new System.ComponentModel.CancelEventHandler(this.ultraGridNotes_SelectionDrag);
			this.ultraGridNotes.BeforeRowsDeleted += new Infragistics.Win.UltraWinGrid.BeforeRowsDeletedEventHandler(this.ultraGridNotes_BeforeRowsDeleted);
			this.ultraGridNotes.DoubleClickRow += new Infragistics.Win.UltraWinGrid.DoubleClickRowEventHandler(this.ultraGridNotes_DoubleClickRow);
			this.ultraGridNotes.AfterRowFilterChanged += new Infragistics.Win.UltraWinGrid.AfterRowFilterChangedEventHandler(this.ultraGridNotes_AfterRowFilterChanged);
			this.ultraGridNotes.MouseEnterElement += new Infragistics.Win.UIElementEventHandler(this.ultraGridNotes_MouseEnterElement);
			this.ultraGridNotes.MouseLeaveElement += new Infragistics.Win.UIElementEventHandler(this.ultraGridNotes_MouseLeaveElement);

			this.ultraGridNotes.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ultraGridNotes_KeyDown);
			this.ultraGridNotes.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ultraGridNotes_MouseDown);


			//
			// panelNotesTop
			//
			this.panelNotesTop.BackColor = System.Drawing.Color.Transparent;
			this.panelNotesTop.Controls.Add(this.ultraGroupBox);
			this.panelNotesTop.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelNotesTop.Location = new System.Drawing.Point(0, 0);
			this.panelNotesTop.Name = "panelNotesTop";
			this.panelNotesTop.Size = new System.Drawing.Size(981, 29);
			this.panelNotesTop.TabIndex = 11;
			//
			// ultraGroupBox
			//
			this.ultraGroupBox.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.Rounded;
			this.ultraGroupBox.Controls.Add(this.ultraComboEditorShowRangeNotes);
			this.ultraGroupBox.Controls.Add(this.ultraLabelDateRangeNotes);
			this.ultraGroupBox.Controls.Add(this.ultraCalendarComboStartDateNotes);
			this.ultraGroupBox.Controls.Add(this.ultraLabelToNotes);
			this.ultraGroupBox.Controls.Add(this.ultraComboEditorTextSearchNotes);
			this.ultraGroupBox.Controls.Add(this.ultraDropDownButtonColumnsNotes);
			this.ultraGroupBox.Controls.Add(this.ultraCalendarComboEndDateNotes);
			this.ultraGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ultraGroupBox.Location = new System.Drawing.Point(0, 0);
			this.ultraGroupBox.Name = "ultraGroupBox";
			this.ultraGroupBox.Size = new System.Drawing.Size(981, 29);
			this.ultraGroupBox.TabIndex = 0;
			//
			// ultraComboEditorShowRangeNotes
			//
			this.ultraComboEditorShowRangeNotes.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
			valueListItem1.DataValue = "Today";
			valueListItem2.DataValue = "Tomorrow";
			valueListItem3.DataValue = "This week";
			valueListItem4.DataValue = "The next 7 days";
			valueListItem5.DataValue = "The next 14 days";
			valueListItem6.DataValue = "The next 31 days";
			valueListItem7.DataValue = "The next 90 days";
			valueListItem13.DataValue = "The next 180 days";
			valueListItem14.DataValue = "The next 365 days";
			valueListItem15.DataValue = "Previous month";
			valueListItem16.DataValue = "This calendar month";
			valueListItem17.DataValue = "This month and the next";
			valueListItem18.DataValue = "Next month";
			valueListItem19.DataValue = "This calendar year";
			valueListItem20.DataValue = "A range of dates";
			valueListItem21.DataValue = "The selected dates";
			valueListItem22.DataValue = "All dates";
			this.ultraComboEditorShowRangeNotes.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2,
            valueListItem3,
            valueListItem4,
            valueListItem5,
            valueListItem6,
            valueListItem7,
            valueListItem13,
            valueListItem14,
            valueListItem15,
            valueListItem16,
            valueListItem17,
            valueListItem18,
            valueListItem19,
            valueListItem20,
            valueListItem21,
            valueListItem22});
			this.ultraComboEditorShowRangeNotes.Location = new System.Drawing.Point(96, 5);
			this.ultraComboEditorShowRangeNotes.MaxDropDownItems = 17;
			this.ultraComboEditorShowRangeNotes.Name = "ultraComboEditorShowRangeNotes";
			this.ultraComboEditorShowRangeNotes.Size = new System.Drawing.Size(145, 21);
			this.ultraComboEditorShowRangeNotes.TabIndex = 3;
			this.ultraComboEditorShowRangeNotes.TextRenderingMode = Infragistics.Win.TextRenderingMode.GDIPlus;
			this.ultraComboEditorShowRangeNotes.ValueChanged += new System.EventHandler(this.ultraComboEditorShowRangeNotes_ValueChanged);
			//
			// ultraLabelDateRangeNotes
			//
			appearance99.BackColor = System.Drawing.Color.Transparent;
			appearance99.TextVAlignAsString = "Middle";
			this.ultraLabelDateRangeNotes.Appearance = appearance99;
			this.ultraLabelDateRangeNotes.AutoSize = true;
			this.ultraLabelDateRangeNotes.ImeMode = ImeMode.NoControl;
			this.ultraLabelDateRangeNotes.Location = new System.Drawing.Point(4, 9);
			this.ultraLabelDateRangeNotes.Name = "ultraLabelDateRangeNotes";
			this.ultraLabelDateRangeNotes.Size = new System.Drawing.Size(63, 14);
			this.ultraLabelDateRangeNotes.TabIndex = 4;
			this.ultraLabelDateRangeNotes.Text = "Date range:";
			//
			// ultraCalendarComboStartDateNotes
			//
			this.ultraCalendarComboStartDateNotes.DateButtons.Add(DateButtonNotes);
			this.ultraCalendarComboStartDateNotes.Location = new System.Drawing.Point(247, 5);
			this.ultraCalendarComboStartDateNotes.MaximumSize = new System.Drawing.Size(89, 21);
			this.ultraCalendarComboStartDateNotes.Name = "ultraCalendarComboStartDateNotes";
			this.ultraCalendarComboStartDateNotes.NonAutoSizeHeight = 21;
			this.ultraCalendarComboStartDateNotes.Size = new System.Drawing.Size(80, 21);
			this.ultraCalendarComboStartDateNotes.TabIndex = 5;
			this.ultraCalendarComboStartDateNotes.TextRenderingMode = Infragistics.Win.TextRenderingMode.GDIPlus;
			this.ultraCalendarComboStartDateNotes.Value = "";
			this.ultraCalendarComboStartDateNotes.ValueChanged += new System.EventHandler(this.ultraCalendarComboStartDateNotes_ValueChanged);
			//
			// ultraLabelToNotes
			//
			appearance27.BackColor = System.Drawing.Color.Transparent;
			appearance27.TextVAlignAsString = "Middle";
			this.ultraLabelToNotes.Appearance = appearance27;
			this.ultraLabelToNotes.AutoSize = true;
			this.ultraLabelToNotes.ImeMode = ImeMode.NoControl;
			this.ultraLabelToNotes.Location = new System.Drawing.Point(329, 9);
			this.ultraLabelToNotes.Name = "ultraLabelToNotes";
			this.ultraLabelToNotes.Size = new System.Drawing.Size(14, 14);
			this.ultraLabelToNotes.TabIndex = 6;
			this.ultraLabelToNotes.Text = "to";
			//
			// ultraComboEditorTextSearchNotes
			//
			this.ultraComboEditorTextSearchNotes.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			appearance34.ImageHAlign = Infragistics.Win.HAlign.Right;
			this.ultraComboEditorTextSearchNotes.Appearance = appearance34;
			this.ultraComboEditorTextSearchNotes.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
			appearance8.Image = Properties.Resources.ZoomHS;
			appearance8.ImageHAlign = Infragistics.Win.HAlign.Center;
			appearance8.ImageVAlign = Infragistics.Win.VAlign.Middle;
			NotesEditorButton.Appearance = appearance8;
			this.ultraComboEditorTextSearchNotes.ButtonsRight.Add(NotesEditorButton);
			this.ultraComboEditorTextSearchNotes.Location = new System.Drawing.Point(756, 5);
			this.ultraComboEditorTextSearchNotes.MaxDropDownItems = 16;
			this.ultraComboEditorTextSearchNotes.Name = "ultraComboEditorTextSearchNotes";
			this.ultraComboEditorTextSearchNotes.NullText = "Search...";
			appearance18.FontData.BoldAsString = "False";
			appearance18.FontData.ItalicAsString = "True";
			appearance18.ForeColor = System.Drawing.Color.DarkGray;
			appearance18.ImageHAlign = Infragistics.Win.HAlign.Right;
			this.ultraComboEditorTextSearchNotes.NullTextAppearance = appearance18;
			this.ultraComboEditorTextSearchNotes.Size = new System.Drawing.Size(177, 21);
			this.ultraComboEditorTextSearchNotes.SortStyle = Infragistics.Win.ValueListSortStyle.Ascending;
			this.ultraComboEditorTextSearchNotes.TabIndex = 11;
			this.ultraComboEditorTextSearchNotes.TextRenderingMode = Infragistics.Win.TextRenderingMode.GDIPlus;
			ultraToolTipInfoNotes.ToolTipText = "Type a word or phrase to search for and then press the Enter key. Notes falling within the specified date range will be searched.";
			this.ultraToolTipManager.SetUltraToolTip(this.ultraComboEditorTextSearchNotes, ultraToolTipInfoNotes);
			this.ultraComboEditorTextSearchNotes.AfterCloseUp += new System.EventHandler(this.ultraComboEditorTextSearchNotes_AfterCloseUp);
			this.ultraComboEditorTextSearchNotes.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.ultraComboEditorTextSearchNotes_EditorButtonClick);
			this.ultraComboEditorTextSearchNotes.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ultraComboEditorTextSearchNotes_KeyDown);
			this.ultraComboEditorTextSearchNotes.Leave += new System.EventHandler(this.ultraComboEditorTextSearchNotes_Leave);

			//
			// ultraDropDownButtonColumnsNotes
			//
			this.ultraDropDownButtonColumnsNotes.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			appearance23.Image = Properties.Resources.settings16;
			this.ultraDropDownButtonColumnsNotes.Appearance = appearance23;
			this.ultraDropDownButtonColumnsNotes.ImeMode = ImeMode.NoControl;
			this.ultraDropDownButtonColumnsNotes.Location = new System.Drawing.Point(939, 5);
			this.ultraDropDownButtonColumnsNotes.Name = "ultraDropDownButtonColumnsNotes";
			this.ultraDropDownButtonColumnsNotes.PopupItemKey = "ContextMenuNotes";
			this.ultraDropDownButtonColumnsNotes.PopupItemProvider = this.ultraToolbarsManager;
			this.ultraDropDownButtonColumnsNotes.Size = new System.Drawing.Size(38, 23);
			this.ultraDropDownButtonColumnsNotes.Style = Infragistics.Win.Misc.SplitButtonDisplayStyle.DropDownButtonOnly;
			this.ultraDropDownButtonColumnsNotes.TabIndex = 9;
			//
			// ultraCalendarComboEndDateNotes
			//
			this.ultraCalendarComboEndDateNotes.DateButtons.Add(DateButton1Notes);
			this.ultraCalendarComboEndDateNotes.Location = new System.Drawing.Point(358, 5);
			this.ultraCalendarComboEndDateNotes.MaximumSize = new System.Drawing.Size(89, 21);
			this.ultraCalendarComboEndDateNotes.Name = "ultraCalendarComboEndDateNotes";
			this.ultraCalendarComboEndDateNotes.NonAutoSizeHeight = 21;
			this.ultraCalendarComboEndDateNotes.Size = new System.Drawing.Size(80, 21);
			this.ultraCalendarComboEndDateNotes.TabIndex = 7;
			this.ultraCalendarComboEndDateNotes.TextRenderingMode = Infragistics.Win.TextRenderingMode.GDIPlus;
			this.ultraCalendarComboEndDateNotes.Value = "";
			this.ultraCalendarComboEndDateNotes.ValueChanged += new System.EventHandler(this.ultraCalendarComboEndDateNotes_ValueChanged);
			//
			// _ControlEventListView_Toolbars_Dock_Area_Left
			//
			this._ControlEventListView_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._ControlEventListView_Toolbars_Dock_Area_Left.BackColor = System.Drawing.Color.Transparent;
			this._ControlEventListView_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
			this._ControlEventListView_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
			this._ControlEventListView_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 0);
			this._ControlEventListView_Toolbars_Dock_Area_Left.Name = "_ControlEventListView_Toolbars_Dock_Area_Left";
			this._ControlEventListView_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 383);
			this._ControlEventListView_Toolbars_Dock_Area_Left.ToolbarsManager = this.ultraToolbarsManager;
			//
			// _ControlEventListView_Toolbars_Dock_Area_Right
			//
			this._ControlEventListView_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._ControlEventListView_Toolbars_Dock_Area_Right.BackColor = System.Drawing.Color.Transparent;
			this._ControlEventListView_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
			this._ControlEventListView_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
			this._ControlEventListView_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(985, 0);
			this._ControlEventListView_Toolbars_Dock_Area_Right.Name = "_ControlEventListView_Toolbars_Dock_Area_Right";
			this._ControlEventListView_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 383);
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
			this._ControlEventListView_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(985, 0);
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
			// ultraGridPrintDocument
			//
			this.ultraGridPrintDocument.DocumentName = "SelmeZo";
			this.ultraGridPrintDocument.FitWidthToPages = 1;
			this.ultraGridPrintDocument.SaveSettings = true;
			this.ultraGridPrintDocument.SettingsKey = "ListView.ultraGridPrintDocument";
			//
			// ultraStatusBar
			//
			this.ultraStatusBar.Location = new System.Drawing.Point(0, 383);
			this.ultraStatusBar.Name = "ultraStatusBar";
			SELECTED.Key = STATUS_SELECTED;
			SELECTED.SizingMode = Infragistics.Win.UltraWinStatusBar.PanelSizingMode.Spring;
			SELECTED.Text = "0 notes selected";
			SELECTED.Width = 200;
			this.ultraStatusBar.Panels.AddRange(new Infragistics.Win.UltraWinStatusBar.UltraStatusPanel[] {
            SELECTED});
			this.ultraStatusBar.Size = new System.Drawing.Size(985, 23);
			this.ultraStatusBar.TabIndex = 17;
			this.ultraStatusBar.Visible = false;

			//
			// ControlNoteList
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.BackColor = Color.Transparent;

			this.Controls.Add(this.ultraTabStripControlSearchResultsNotes);
			this.Controls.Add(this._ControlEventListView_Toolbars_Dock_Area_Left);
			this.Controls.Add(this._ControlEventListView_Toolbars_Dock_Area_Right);
			this.Controls.Add(this._ControlEventListView_Toolbars_Dock_Area_Top);
			this.Controls.Add(this._ControlEventListView_Toolbars_Dock_Area_Bottom);
			this.Controls.Add(this.ultraStatusBar);
			this.Name = "ControlNoteList";
			this.Size = new System.Drawing.Size(985, 406);
			this.Load += new System.EventHandler(this.ControlNoteList_Load);
			this.Enter += new System.EventHandler(this.ControlNoteList_Enter);
			this.Resize += new System.EventHandler(this.ControlNoteList_Resize);


			((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraDataSourceNotes)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraTabStripControlSearchResultsNotes)).EndInit();
			this.ultraTabStripControlSearchResultsNotes.ResumeLayout(false);
			this.ultraTabSharedControlsPage5.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ultraGridNotes)).EndInit();
			this.panelNotesTop.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox)).EndInit();
			this.ultraGroupBox.ResumeLayout(false);
			this.ultraGroupBox.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.ultraComboEditorShowRangeNotes)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraCalendarComboStartDateNotes)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraComboEditorTextSearchNotes)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraCalendarComboEndDateNotes)).EndInit();
			((System.Configuration.IPersistComponentSettings)(this.ultraGridPrintDocument)).LoadComponentSettings();
			this.ResumeLayout(false);
		}
	}
}
