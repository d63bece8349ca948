namespace Pribedex.Applications.Selmezo {
 public partial class ControlCalendarItems : LocalizableControl {
  /// <summary> 
  /// Required designer variable.
  /// </summary>
  private System.ComponentModel.IContainer components = null;

  #region Component Designer generated code

  /// <summary> 
  /// Required method for Designer support - do not modify 
  /// the contents of this method with the code editor.
  /// </summary>
  private void InitializeComponent() {
   this.components = new System.ComponentModel.Container();
   Infragistics.Win.Appearance appearance = new Infragistics.Win.Appearance();
   Infragistics.Win.UltraWinTree.Override ultraTreeCalendarsOverride = new Infragistics.Win.UltraWinTree.Override();
   Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
   Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
   Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
   Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
   Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
   System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ControlCalendarItems));
   Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
   Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
   Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
   Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
   Infragistics.Win.UltraWinTabControl.UltraTab ultraTab = new Infragistics.Win.UltraWinTabControl.UltraTab();
   Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
   Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
   Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
   Infragistics.Win.UltraWinTabControl.UltraTab ultraTab3 = new Infragistics.Win.UltraWinTabControl.UltraTab();
   Infragistics.Win.Appearance appearance26 = new Infragistics.Win.Appearance();
   Infragistics.Win.UltraWinTabControl.UltraTab ultraTab4 = new Infragistics.Win.UltraWinTabControl.UltraTab();
   Infragistics.Win.Appearance appearance27 = new Infragistics.Win.Appearance();
   Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraTabControlToolTipInfo = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("Select a tab to switch display modes to the selected type.", Infragistics.Win.ToolTipImage.Default, null, Infragistics.Win.DefaultableBoolean.True);
   Infragistics.Win.Appearance appearance33 = new Infragistics.Win.Appearance();
   Infragistics.Win.Appearance appearance34 = new Infragistics.Win.Appearance();
   Infragistics.Win.Appearance buttonAppearance2 = new Infragistics.Win.Appearance();
   Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraTabPageControl1ToolTipInfo2 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("Clear the filter. All items will become visible.", Infragistics.Win.ToolTipImage.Default, null, Infragistics.Win.DefaultableBoolean.Default);
   Infragistics.Win.UltraWinEditors.EditorButton editorButtonLogo = new Infragistics.Win.UltraWinEditors.EditorButton(LOCKED);
   Infragistics.Win.Appearance appearance35 = new Infragistics.Win.Appearance();
   Infragistics.Win.UltraWinEditors.EditorButton editorButtonEdit = new Infragistics.Win.UltraWinEditors.EditorButton(UNLOCKED);
   Infragistics.Win.Appearance appearance38 = new Infragistics.Win.Appearance();
   Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo1 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("This is the default calendar for new items. Press the lock button to toggle automatic selection of the default calendar.", Infragistics.Win.ToolTipImage.Default, null, Infragistics.Win.DefaultableBoolean.Default);
   Infragistics.Win.Appearance appearance31 = new Infragistics.Win.Appearance();
   Infragistics.Win.UltraWinToolbars.PopupMenuTool contextMenuTool1 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("ContextMenuCategories");
   Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolCategoriesNew = new Infragistics.Win.UltraWinToolbars.ButtonTool("New Category");
   Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolCategoriesDelete = new Infragistics.Win.UltraWinToolbars.ButtonTool("Delete Category");
   Infragistics.Win.UltraWinToolbars.ButtonTool buttonCategoriesShowSelected = new Infragistics.Win.UltraWinToolbars.ButtonTool("Show Selected Categories");
   Infragistics.Win.UltraWinToolbars.ButtonTool buttonCategoriesShowSelectedOnly = new Infragistics.Win.UltraWinToolbars.ButtonTool("Show Only the Selected Category");
   Infragistics.Win.UltraWinToolbars.ButtonTool buttonCategoriesHideSelected = new Infragistics.Win.UltraWinToolbars.ButtonTool("Hide Selected Categories");
   Infragistics.Win.UltraWinToolbars.ButtonTool buttonCategoriesShowAll = new Infragistics.Win.UltraWinToolbars.ButtonTool("Show All Categories");
   Infragistics.Win.UltraWinToolbars.ButtonTool buttonCategoriesHideAll = new Infragistics.Win.UltraWinToolbars.ButtonTool("Hide All Categories");
   Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolCategoriesProperties = new Infragistics.Win.UltraWinToolbars.ButtonTool("Category Properties");
   Infragistics.Win.UltraWinToolbars.ButtonTool ButtonTool36 = new Infragistics.Win.UltraWinToolbars.ButtonTool("New Category");
   Infragistics.Win.Appearance appearance32 = new Infragistics.Win.Appearance();
   Infragistics.Win.UltraWinToolbars.ButtonTool ButtonTool37 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Delete Category");
   Infragistics.Win.Appearance appearance37 = new Infragistics.Win.Appearance();
   Infragistics.Win.UltraWinToolbars.ButtonTool ButtonTool38 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Category Properties");
   Infragistics.Win.Appearance appearance29 = new Infragistics.Win.Appearance();
   Infragistics.Win.UltraWinToolbars.ButtonTool ButtonTool39 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Show All Categories");
   Infragistics.Win.UltraWinToolbars.ButtonTool ButtonTool40 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Hide All Categories");
   Infragistics.Win.UltraWinToolbars.PopupMenuTool contextMenuTool2 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("ContextMenuPriorities");
   Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolPrioritiesNew = new Infragistics.Win.UltraWinToolbars.ButtonTool("New Priority Type");
   Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolPrioritiesDelete = new Infragistics.Win.UltraWinToolbars.ButtonTool("Delete Priority Type");
   Infragistics.Win.UltraWinToolbars.ButtonTool buttonPrioritiesShowSelected = new Infragistics.Win.UltraWinToolbars.ButtonTool("Show Selected Priority Types");
   Infragistics.Win.UltraWinToolbars.ButtonTool buttonPrioritiesShowSelectedOnly = new Infragistics.Win.UltraWinToolbars.ButtonTool("Show Only the Selected Priority");
   Infragistics.Win.UltraWinToolbars.ButtonTool buttonPrioritiesHideSelected = new Infragistics.Win.UltraWinToolbars.ButtonTool("Hide Selected Priority Types");
   Infragistics.Win.UltraWinToolbars.ButtonTool buttonPrioritiesShowAll = new Infragistics.Win.UltraWinToolbars.ButtonTool("Show All Priority Types");
   Infragistics.Win.UltraWinToolbars.ButtonTool buttonPrioritiesHideAll = new Infragistics.Win.UltraWinToolbars.ButtonTool("Hide All Priority Types");
   Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolPrioritiesProperties = new Infragistics.Win.UltraWinToolbars.ButtonTool("Priority Type Properties");
   Infragistics.Win.UltraWinToolbars.ButtonTool ButtonTool58 = new Infragistics.Win.UltraWinToolbars.ButtonTool("New Priority Type");
   Infragistics.Win.Appearance appearance41 = new Infragistics.Win.Appearance();
   Infragistics.Win.UltraWinToolbars.ButtonTool ButtonTool59 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Delete Priority Type");
   Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
   Infragistics.Win.UltraWinToolbars.ButtonTool ButtonTool60 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Priority Type Properties");
   Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
   Infragistics.Win.UltraWinToolbars.ButtonTool ButtonTool61 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Show All Priority Types");
   Infragistics.Win.UltraWinToolbars.ButtonTool ButtonTool62 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Hide All Priority Types");
   Infragistics.Win.UltraWinToolbars.PopupMenuTool contextMenuTool3 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("ContextMenuLocations");
   Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolLocationsNew = new Infragistics.Win.UltraWinToolbars.ButtonTool("New Location");
   Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolLocationsDelete = new Infragistics.Win.UltraWinToolbars.ButtonTool("Delete Location");
   Infragistics.Win.UltraWinToolbars.ButtonTool buttonLocationsShowSelected = new Infragistics.Win.UltraWinToolbars.ButtonTool("Show Selected Locations");
   Infragistics.Win.UltraWinToolbars.ButtonTool buttonLocationsShowSelectedOnly = new Infragistics.Win.UltraWinToolbars.ButtonTool("Show Only the Selected Location");
   Infragistics.Win.UltraWinToolbars.ButtonTool buttonLocationsHideSelected = new Infragistics.Win.UltraWinToolbars.ButtonTool("Hide Selected Locations");
   Infragistics.Win.UltraWinToolbars.ButtonTool buttonLocationsShowAll = new Infragistics.Win.UltraWinToolbars.ButtonTool("Show All Locations");
   Infragistics.Win.UltraWinToolbars.ButtonTool buttonLocationsHideAll = new Infragistics.Win.UltraWinToolbars.ButtonTool("Hide All Locations");
   Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolLocationsProperties = new Infragistics.Win.UltraWinToolbars.ButtonTool("Location Properties");
   Infragistics.Win.UltraWinToolbars.ButtonTool ButtonTool77 = new Infragistics.Win.UltraWinToolbars.ButtonTool("New Location");
   Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
   Infragistics.Win.UltraWinToolbars.ButtonTool ButtonTool78 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Delete Location");
   Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
   Infragistics.Win.UltraWinToolbars.ButtonTool ButtonTool79 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Location Properties");
   Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
   Infragistics.Win.UltraWinToolbars.ButtonTool ButtonTool80 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Show All Locations");
   Infragistics.Win.UltraWinToolbars.ButtonTool ButtonTool81 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Hide All Locations");
   Infragistics.Win.UltraWinToolbars.ButtonTool ButtonTool82 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Show Selected Categories");
   Infragistics.Win.UltraWinToolbars.ButtonTool ButtonTool83 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Hide Selected Categories");
   Infragistics.Win.UltraWinToolbars.ButtonTool ButtonTool84 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Show Selected Locations");
   Infragistics.Win.UltraWinToolbars.ButtonTool ButtonTool85 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Hide Selected Locations");
   Infragistics.Win.UltraWinToolbars.ButtonTool ButtonTool86 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Show Selected Priority Types");
   Infragistics.Win.UltraWinToolbars.ButtonTool ButtonTool87 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Hide Selected Priority Types");
   Infragistics.Win.UltraWinToolbars.ButtonTool ButtonTool88 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Show Only the Selected Category");
   Infragistics.Win.UltraWinToolbars.ButtonTool ButtonTool89 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Show Only the Selected Location");
   Infragistics.Win.UltraWinToolbars.ButtonTool ButtonTool90 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Show Only the Selected Priority");
   ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
   this.ultraTreeCalendars = new Infragistics.Win.UltraWinTree.UltraTree();
   ultraTabPageControl2 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
   this.ultraListViewCategories = new Infragistics.Win.UltraWinListView.UltraListView();
   ultraTabPageControl3 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
   this.ultraListViewPriorities = new Infragistics.Win.UltraWinListView.UltraListView();
   ultraTabPageControl4 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
   this.ultraListViewLocations = new Infragistics.Win.UltraWinListView.UltraListView();
   this.ultraTabControl = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
   this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
   this.ultraPanelFilter = new Infragistics.Win.Misc.UltraPanel();
   this.ultraLabelFilter = new Infragistics.Win.Misc.UltraLabel();
   this.panel1 = new System.Windows.Forms.Panel();
   this.ultraButtonClearFilter = new Infragistics.Win.Misc.UltraButton();
   this.ultraPanelActiveCalendar = new Infragistics.Win.Misc.UltraPanel();
   this.ultraComboEditorActiveCalendar = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
   this.ultraLabelCalendar = new Infragistics.Win.Misc.UltraLabel();
   this._ControlCalendarItems_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
   this.ultraToolbarsManager = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
   this._ControlCalendarItems_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
   this._ControlCalendarItems_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
   this._ControlCalendarItems_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
   this.ultraToolTipManager = new Infragistics.Win.UltraWinToolTip.UltraToolTipManager(this.components);
   ultraTabPageControl1.SuspendLayout();
   ((System.ComponentModel.ISupportInitialize)(this.ultraTreeCalendars)).BeginInit();
   ultraTabPageControl2.SuspendLayout();
   ((System.ComponentModel.ISupportInitialize)(this.ultraListViewCategories)).BeginInit();
   ultraTabPageControl3.SuspendLayout();
   ((System.ComponentModel.ISupportInitialize)(this.ultraListViewPriorities)).BeginInit();
   ultraTabPageControl4.SuspendLayout();
   ((System.ComponentModel.ISupportInitialize)(this.ultraListViewLocations)).BeginInit();
   ((System.ComponentModel.ISupportInitialize)(this.ultraTabControl)).BeginInit();
   this.ultraTabControl.SuspendLayout();
   this.ultraPanelFilter.ClientArea.SuspendLayout();
   this.ultraPanelFilter.SuspendLayout();
   this.panel1.SuspendLayout();
   this.ultraPanelActiveCalendar.ClientArea.SuspendLayout();
   this.ultraPanelActiveCalendar.SuspendLayout();
   ((System.ComponentModel.ISupportInitialize)(this.ultraComboEditorActiveCalendar)).BeginInit();
   ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager)).BeginInit();
   this.SuspendLayout();
   // 
   // ultraTabPageControl1
   // 
   ultraTabPageControl1.Controls.Add(this.ultraTreeCalendars);
   ultraTabPageControl1.Location = new System.Drawing.Point(1, 37);
   ultraTabPageControl1.Name = "ultraTabPageControl1";
   ultraTabPageControl1.Size = new System.Drawing.Size(350, 237);
   // 
   // ultraTreeCalendars
   // 
   this.ultraTreeCalendars.AllowDrop = true;
   this.ultraTreeCalendars.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
   this.ultraTreeCalendars.ColumnSettings.AutoFitColumns = Infragistics.Win.UltraWinTree.AutoFitColumns.ResizeAllColumns;
   appearance2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
   this.ultraTreeCalendars.ColumnSettings.CellAppearance = appearance2;
   this.ultraTreeCalendars.DisplayStyle = Infragistics.Win.UltraWinTree.UltraTreeDisplayStyle.WindowsVista;
   this.ultraTreeCalendars.Dock = System.Windows.Forms.DockStyle.Fill;
   this.ultraTreeCalendars.FullRowSelect = true;
   this.ultraTreeCalendars.HideExpansionIndicators = Infragistics.Win.UltraWinTree.HideExpansionIndicators.Always;
   this.ultraTreeCalendars.ImageTransparentColor = System.Drawing.Color.Transparent;
   this.ultraTreeCalendars.LeftImagesSize = new System.Drawing.Size(24, 24);
   this.ultraTreeCalendars.Location = new System.Drawing.Point(0, 0);
   this.ultraTreeCalendars.Name = "ultraTreeCalendars";
   this.ultraTreeCalendars.NodeConnectorColor = System.Drawing.SystemColors.ControlDark;
   this.ultraTreeCalendars.NodeConnectorStyle = Infragistics.Win.UltraWinTree.NodeConnectorStyle.None;
   ultraTreeCalendarsOverride.NodeStyle = Infragistics.Win.UltraWinTree.NodeStyle.Standard;
   ultraTreeCalendarsOverride.TipStyleNode = Infragistics.Win.UltraWinTree.TipStyleNode.Hide;
   this.ultraTreeCalendars.Override = ultraTreeCalendarsOverride;
   this.ultraTreeCalendars.RightImagesSize = new System.Drawing.Size(24, 24);
   this.ultraTreeCalendars.Size = new System.Drawing.Size(350, 237);
   this.ultraTreeCalendars.TabIndex = 0;
   this.ultraTreeCalendars.AfterCheck += new Infragistics.Win.UltraWinTree.AfterNodeChangedEventHandler(this.ultraTreeCalendars_AfterCheck);
   this.ultraTreeCalendars.AfterCollapse += new Infragistics.Win.UltraWinTree.AfterNodeChangedEventHandler(this.ultraTreeCalendars_AfterCollapse);
   this.ultraTreeCalendars.AfterExpand += new Infragistics.Win.UltraWinTree.AfterNodeChangedEventHandler(this.ultraTreeCalendars_AfterExpand);
   this.ultraTreeCalendars.AfterLabelEdit += new Infragistics.Win.UltraWinTree.AfterNodeChangedEventHandler(this.ultraTreeCalendars_AfterLabelEdit);
   this.ultraTreeCalendars.AfterSelect += new Infragistics.Win.UltraWinTree.AfterNodeSelectEventHandler(this.ultraTreeCalendars_AfterSelect);
   this.ultraTreeCalendars.BeforeCheck += new Infragistics.Win.UltraWinTree.BeforeCheckEventHandler(this.ultraTreeCalendars_BeforeCheck);
   this.ultraTreeCalendars.SelectionDragStart += new System.EventHandler(this.ultraTreeCalendars_SelectionDragStart);
   this.ultraTreeCalendars.BeforeCellExitEditMode += new Infragistics.Win.UltraWinTree.BeforeCellExitEditModeEventHandler(this.ultraTreeCalendars_BeforeCellExitEditMode);
   this.ultraTreeCalendars.MouseEnterElement += new Infragistics.Win.UIElementEventHandler(this.ultraTreeCalendars_MouseEnterElement);
   this.ultraTreeCalendars.DragDrop += new System.Windows.Forms.DragEventHandler(this.ultraTreeCalendars_DragDrop);
   this.ultraTreeCalendars.DragOver += new System.Windows.Forms.DragEventHandler(this.ultraTreeCalendars_DragOver);
   this.ultraTreeCalendars.DragLeave += new System.EventHandler(this.ultraTreeCalendars_DragLeave);
   this.ultraTreeCalendars.QueryContinueDrag += new System.Windows.Forms.QueryContinueDragEventHandler(this.ultraTreeCalendars_QueryContinueDrag);
   this.ultraTreeCalendars.DoubleClick += new System.EventHandler(this.ultraTreeCalendars_DoubleClick);
   this.ultraTreeCalendars.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ultraTreeCalendars_KeyDown);
   this.ultraTreeCalendars.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ultraTreeCalendars_MouseDown);
   // 
   // ultraTabPageControl2
   // 
   ultraTabPageControl2.Controls.Add(this.ultraListViewCategories);
   ultraTabPageControl2.Location = new System.Drawing.Point(-10000, -10000);
   ultraTabPageControl2.Name = "ultraTabPageControl2";
   ultraTabPageControl2.Size = new System.Drawing.Size(350, 237);
   // 
   // ultraListViewCategories
   // 
   this.ultraListViewCategories.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
   this.ultraToolbarsManager.SetContextMenuUltra(this.ultraListViewCategories, "ContextMenuCategories");
   this.ultraListViewCategories.Dock = System.Windows.Forms.DockStyle.Fill;
   appearance9.BackColor = System.Drawing.Color.Transparent;
   appearance9.BackColor2 = System.Drawing.Color.Transparent;
   this.ultraListViewCategories.ItemSettings.ActiveAppearance = appearance9;
   this.ultraListViewCategories.ItemSettings.AllowEdit = Infragistics.Win.DefaultableBoolean.False;
   appearance20.Image = ((object)(resources.GetObject("appearance22.Image")));
   this.ultraListViewCategories.ItemSettings.Appearance = appearance20;
   this.ultraListViewCategories.ItemSettings.HideSelection = false;
   appearance21.BackColor = System.Drawing.Color.Transparent;
   appearance21.BackColor2 = System.Drawing.Color.Transparent;
   appearance21.Image = global::Pribedex.Applications.Selmezo.Properties.Resources.arrow_selected;
   this.ultraListViewCategories.ItemSettings.SelectedAppearance = appearance21;
   this.ultraListViewCategories.Location = new System.Drawing.Point(0, 0);
   this.ultraListViewCategories.MainColumn.AllowSorting = Infragistics.Win.DefaultableBoolean.True;
   this.ultraListViewCategories.MainColumn.DataType = typeof(string);
   this.ultraListViewCategories.MainColumn.Sorting = Infragistics.Win.UltraWinListView.Sorting.Ascending;
   this.ultraListViewCategories.MainColumn.Text = "Category List";
   this.ultraListViewCategories.Name = "ultraListViewCategories";
   this.ultraListViewCategories.Size = new System.Drawing.Size(350, 237);
   this.ultraListViewCategories.TabIndex = 1;
   this.ultraListViewCategories.View = Infragistics.Win.UltraWinListView.UltraListViewStyle.Details;
   this.ultraListViewCategories.ViewSettingsDetails.AutoFitColumns = Infragistics.Win.UltraWinListView.AutoFitColumns.ResizeAllColumns;
   this.ultraListViewCategories.ViewSettingsDetails.CheckBoxStyle = Infragistics.Win.UltraWinListView.CheckBoxStyle.CheckBox;
   this.ultraListViewCategories.ViewSettingsDetails.FullRowSelect = true;
   this.ultraListViewCategories.ViewSettingsList.CheckBoxStyle = Infragistics.Win.UltraWinListView.CheckBoxStyle.CheckBox;
   this.ultraListViewCategories.ItemCheckStateChanged += new Infragistics.Win.UltraWinListView.ItemCheckStateChangedEventHandler(this.ultraListViewCategories_ItemCheckStateChanged);
   this.ultraListViewCategories.ItemSelectionChanged += new Infragistics.Win.UltraWinListView.ItemSelectionChangedEventHandler(this.ultraListViewCategories_ItemSelectionChanged);
   this.ultraListViewCategories.DoubleClick += new System.EventHandler(this.ultraListViewCategories_DoubleClick);
   this.ultraListViewCategories.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ultraListViewCategories_KeyDown);
   this.ultraListViewCategories.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ultraListViewCategories_MouseDown);
   // 
   // ultraTabPageControl3
   // 
   ultraTabPageControl3.Controls.Add(this.ultraListViewPriorities);
   ultraTabPageControl3.Location = new System.Drawing.Point(-10000, -10000);
   ultraTabPageControl3.Name = "ultraTabPageControl3";
   ultraTabPageControl3.Size = new System.Drawing.Size(350, 237);
   // 
   // ultraListViewPriorities
   // 
   this.ultraListViewPriorities.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
   this.ultraToolbarsManager.SetContextMenuUltra(this.ultraListViewPriorities, "ContextMenuPriorities");
   this.ultraListViewPriorities.Dock = System.Windows.Forms.DockStyle.Fill;
   appearance23.BackColor = System.Drawing.Color.Transparent;
   appearance23.BackColor2 = System.Drawing.Color.Transparent;
   this.ultraListViewPriorities.ItemSettings.ActiveAppearance = appearance23;
   this.ultraListViewPriorities.ItemSettings.AllowEdit = Infragistics.Win.DefaultableBoolean.False;
   appearance3.Image = ((object)(resources.GetObject("appearance3.Image")));
   this.ultraListViewPriorities.ItemSettings.Appearance = appearance3;
   this.ultraListViewPriorities.ItemSettings.HideSelection = false;
   appearance8.BackColor = System.Drawing.Color.Transparent;
   appearance8.BackColor2 = System.Drawing.Color.Transparent;
   appearance8.Image = global::Pribedex.Applications.Selmezo.Properties.Resources.arrow_selected;
   this.ultraListViewPriorities.ItemSettings.SelectedAppearance = appearance8;
   this.ultraListViewPriorities.Location = new System.Drawing.Point(0, 0);
   this.ultraListViewPriorities.MainColumn.AllowSorting = Infragistics.Win.DefaultableBoolean.False;
   this.ultraListViewPriorities.MainColumn.DataType = typeof(string);
   this.ultraListViewPriorities.MainColumn.Text = "Priority Types";
   this.ultraListViewPriorities.Name = "ultraListViewPriorities";
   this.ultraListViewPriorities.Size = new System.Drawing.Size(350, 237);
   this.ultraListViewPriorities.TabIndex = 2;
   this.ultraListViewPriorities.View = Infragistics.Win.UltraWinListView.UltraListViewStyle.Details;
   this.ultraListViewPriorities.ViewSettingsDetails.AutoFitColumns = Infragistics.Win.UltraWinListView.AutoFitColumns.ResizeAllColumns;
   this.ultraListViewPriorities.ViewSettingsDetails.CheckBoxStyle = Infragistics.Win.UltraWinListView.CheckBoxStyle.CheckBox;
   this.ultraListViewPriorities.ViewSettingsDetails.FullRowSelect = true;
   this.ultraListViewPriorities.ViewSettingsList.CheckBoxStyle = Infragistics.Win.UltraWinListView.CheckBoxStyle.CheckBox;
   this.ultraListViewPriorities.ItemCheckStateChanged += new Infragistics.Win.UltraWinListView.ItemCheckStateChangedEventHandler(this.ultraListViewPriorities_ItemCheckStateChanged);
   this.ultraListViewPriorities.ItemSelectionChanged += new Infragistics.Win.UltraWinListView.ItemSelectionChangedEventHandler(this.ultraListViewPriorities_ItemSelectionChanged);
   this.ultraListViewPriorities.DoubleClick += new System.EventHandler(this.ultraListViewPriorities_DoubleClick);
   this.ultraListViewPriorities.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ultraListViewPriorities_KeyDown);
   this.ultraListViewPriorities.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ultraListViewPriorities_MouseDown);
   // 
   // ultraTabPageControl4
   // 
   ultraTabPageControl4.Controls.Add(this.ultraListViewLocations);
   ultraTabPageControl4.Location = new System.Drawing.Point(-10000, -10000);
   ultraTabPageControl4.Name = "ultraTabPageControl4";
   ultraTabPageControl4.Size = new System.Drawing.Size(350, 237);
   // 
   // ultraListViewLocations
   // 
   this.ultraListViewLocations.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
   this.ultraToolbarsManager.SetContextMenuUltra(this.ultraListViewLocations, "ContextMenuLocations");
   this.ultraListViewLocations.Dock = System.Windows.Forms.DockStyle.Fill;
   appearance4.BackColor = System.Drawing.Color.Transparent;
   appearance4.BackColor2 = System.Drawing.Color.Transparent;
   this.ultraListViewLocations.ItemSettings.ActiveAppearance = appearance4;
   this.ultraListViewLocations.ItemSettings.AllowEdit = Infragistics.Win.DefaultableBoolean.False;
   appearance5.Image = ((object)(resources.GetObject("appearance6.Image")));
   this.ultraListViewLocations.ItemSettings.Appearance = appearance5;
   this.ultraListViewLocations.ItemSettings.HideSelection = false;
   appearance.BackColor = System.Drawing.Color.Transparent;
   appearance.BackColor2 = System.Drawing.Color.Transparent;
   appearance.Image = global::Pribedex.Applications.Selmezo.Properties.Resources.arrow_selected;
   this.ultraListViewLocations.ItemSettings.SelectedAppearance = appearance;
   this.ultraListViewLocations.Location = new System.Drawing.Point(0, 0);
   this.ultraListViewLocations.MainColumn.AllowSorting = Infragistics.Win.DefaultableBoolean.True;
   this.ultraListViewLocations.MainColumn.DataType = typeof(string);
   this.ultraListViewLocations.MainColumn.Sorting = Infragistics.Win.UltraWinListView.Sorting.Ascending;
   this.ultraListViewLocations.MainColumn.Text = "Locations";
   this.ultraListViewLocations.Name = "ultraListViewLocations";
   this.ultraListViewLocations.Size = new System.Drawing.Size(350, 237);
   this.ultraListViewLocations.TabIndex = 2;
   this.ultraListViewLocations.View = Infragistics.Win.UltraWinListView.UltraListViewStyle.Details;
   this.ultraListViewLocations.ViewSettingsDetails.AutoFitColumns = Infragistics.Win.UltraWinListView.AutoFitColumns.ResizeAllColumns;
   this.ultraListViewLocations.ViewSettingsDetails.CheckBoxStyle = Infragistics.Win.UltraWinListView.CheckBoxStyle.CheckBox;
   this.ultraListViewLocations.ViewSettingsDetails.FullRowSelect = true;
   this.ultraListViewLocations.ViewSettingsList.CheckBoxStyle = Infragistics.Win.UltraWinListView.CheckBoxStyle.CheckBox;
   this.ultraListViewLocations.ItemCheckStateChanged += new Infragistics.Win.UltraWinListView.ItemCheckStateChangedEventHandler(this.ultraListViewLocations_ItemCheckStateChanged);
   this.ultraListViewLocations.ItemSelectionChanged += new Infragistics.Win.UltraWinListView.ItemSelectionChangedEventHandler(this.ultraListViewLocations_ItemSelectionChanged);
   this.ultraListViewLocations.DoubleClick += new System.EventHandler(this.ultraListViewLocations_DoubleClick);
   this.ultraListViewLocations.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ultraListViewLocations_KeyDown);
   this.ultraListViewLocations.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ultraListViewLocations_MouseDown);
   // 
   // ultraTabControl
   // 
   this.ultraTabControl.Controls.Add(this.ultraTabSharedControlsPage1);
   this.ultraTabControl.Controls.Add(ultraTabPageControl1);
   this.ultraTabControl.Controls.Add(ultraTabPageControl2);
   this.ultraTabControl.Controls.Add(ultraTabPageControl3);
   this.ultraTabControl.Controls.Add(ultraTabPageControl4);
   this.ultraTabControl.Dock = System.Windows.Forms.DockStyle.Fill;
   this.ultraTabControl.ImageSize = new System.Drawing.Size(24, 24);
   this.ultraTabControl.Location = new System.Drawing.Point(0, 0);
   this.ultraTabControl.MaxVisibleTabRows = 4;
   this.ultraTabControl.Name = "ultraTabControl";
   this.ultraTabControl.ScrollButtonStyle = Infragistics.Win.UIElementButtonStyle.Borderless;
   this.ultraTabControl.SharedControlsPage = this.ultraTabSharedControlsPage1;
   this.ultraTabControl.Size = new System.Drawing.Size(354, 277);
   this.ultraTabControl.TabIndex = 0;
   this.ultraTabControl.TabLayoutStyle = Infragistics.Win.UltraWinTabs.TabLayoutStyle.SingleRowFixed;
   this.ultraTabControl.TabPadding = new System.Drawing.Size(4, 4);
   appearance24.Image = global::Pribedex.Applications.Selmezo.Properties.Resources.calendar_16x16;
   appearance24.TextHAlignAsString = "Left";
   ultraTab.Appearance = appearance24;
   ultraTab.Key = "Calendars";
   ultraTab.TabPage = ultraTabPageControl1;
   ultraTab.Text = " Calendars";
   appearance25.Image = global::Pribedex.Applications.Selmezo.Properties.Resources.categories2;
   appearance25.TextHAlignAsString = "Left";
   ultraTab2.Appearance = appearance25;
   ultraTab2.Key = "Categories";
   ultraTab2.TabPage = ultraTabPageControl2;
   ultraTab2.Text = " Categories";
   appearance26.Image = global::Pribedex.Applications.Selmezo.Properties.Resources.priority;
   appearance26.TextHAlignAsString = "Left";
   ultraTab3.Appearance = appearance26;
   ultraTab3.Key = "Priorities";
   ultraTab3.TabPage = ultraTabPageControl3;
   ultraTab3.Text = " Priorities";
   appearance27.Image = global::Pribedex.Applications.Selmezo.Properties.Resources.location;
   appearance27.TextHAlignAsString = "Left";
   ultraTab4.Appearance = appearance27;
   ultraTab4.Key = "Locations";
   ultraTab4.TabPage = ultraTabPageControl4;
   ultraTab4.Text = " Locations";
   this.ultraTabControl.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab,
            ultraTab2,
            ultraTab3,
            ultraTab4});
   ultraTabControlToolTipInfo.Enabled = Infragistics.Win.DefaultableBoolean.True;
   ultraTabControlToolTipInfo.ToolTipText = "Select a tab to switch display modes to the selected type.";
   this.ultraToolTipManager.SetUltraToolTip(this.ultraTabControl, ultraTabControlToolTipInfo);
   this.ultraTabControl.ActiveTabChanged += new Infragistics.Win.UltraWinTabControl.ActiveTabChangedEventHandler(this.ultraTabControl_ActiveTabChanged);
   this.ultraTabControl.MouseEnterElement += new Infragistics.Win.UIElementEventHandler(this.ultraTabControl_MouseEnterElement);
   // 
   // ultraTabSharedControlsPage1
   // 
   this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
   this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
   this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(350, 237);
   // 
   // ultraPanelFilter
   // 
   // 
   // ultraPanelFilter.ClientArea
   // 
   this.ultraPanelFilter.ClientArea.Controls.Add(this.ultraLabelFilter);
   this.ultraPanelFilter.ClientArea.Controls.Add(this.panel1);
   this.ultraPanelFilter.Dock = System.Windows.Forms.DockStyle.Bottom;
   this.ultraPanelFilter.Location = new System.Drawing.Point(0, 277);
   this.ultraPanelFilter.Name = "ultraPanelFilter";
   this.ultraPanelFilter.Size = new System.Drawing.Size(354, 31);
   this.ultraPanelFilter.TabIndex = 14;
   appearance33.BackColor = System.Drawing.Color.Transparent;
   appearance33.TextVAlignAsString = "Middle";
   this.ultraLabelFilter.Appearance = appearance33;
   this.ultraLabelFilter.Dock = System.Windows.Forms.DockStyle.Fill;
   this.ultraLabelFilter.Location = new System.Drawing.Point(34, 0);
   this.ultraLabelFilter.Name = "ultraLabelFilter";
   this.ultraLabelFilter.Size = new System.Drawing.Size(320, 31);
   this.ultraLabelFilter.TabIndex = 12;
   // 
   // panel1
   // 
   this.panel1.BackColor = System.Drawing.Color.Transparent;
   this.panel1.Controls.Add(this.ultraButtonClearFilter);
   this.panel1.Dock = System.Windows.Forms.DockStyle.Left;
   this.panel1.Location = new System.Drawing.Point(0, 0);
   this.panel1.Name = "panel1";
   this.panel1.Size = new System.Drawing.Size(34, 31);
   this.panel1.TabIndex = 3;
   // 
   // ultraButtonClearFilter
   // 
   buttonAppearance2.Image = global::Pribedex.Applications.Selmezo.Properties.Resources.remove_filter;
   buttonAppearance2.ImageHAlign = Infragistics.Win.HAlign.Center;
   this.ultraButtonClearFilter.Appearance = buttonAppearance2;
   this.ultraButtonClearFilter.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Flat;
   appearance34.Image = global::Pribedex.Applications.Selmezo.Properties.Resources.remove_filter_hover;
   this.ultraButtonClearFilter.HotTrackAppearance = appearance34;
   this.ultraButtonClearFilter.ImageSize = new System.Drawing.Size(24, 24);
   this.ultraButtonClearFilter.Location = new System.Drawing.Point(3, 3);
   this.ultraButtonClearFilter.Name = "ultraButtonClearFilter";
   this.ultraButtonClearFilter.ShowFocusRect = false;
   this.ultraButtonClearFilter.ShowOutline = false;
   this.ultraButtonClearFilter.Size = new System.Drawing.Size(24, 24);
   this.ultraButtonClearFilter.TabIndex = 13;
   ultraTabPageControl1ToolTipInfo2.ToolTipText = "Clear the filter. All items will become visible.";
   this.ultraToolTipManager.SetUltraToolTip(this.ultraButtonClearFilter, ultraTabPageControl1ToolTipInfo2);
   this.ultraButtonClearFilter.Click += new System.EventHandler(this.ultraButtonClearFilter_Click);
   // 
   // ultraPanelActiveCalendar
   // 
   // 
   // ultraPanelActiveCalendar.ClientArea
   // 
   this.ultraPanelActiveCalendar.ClientArea.Controls.Add(this.ultraComboEditorActiveCalendar);
   this.ultraPanelActiveCalendar.ClientArea.Controls.Add(this.ultraLabelCalendar);
   this.ultraPanelActiveCalendar.Dock = System.Windows.Forms.DockStyle.Bottom;
   this.ultraPanelActiveCalendar.Location = new System.Drawing.Point(0, 308);
   this.ultraPanelActiveCalendar.Name = "ultraPanelActiveCalendar";
   this.ultraPanelActiveCalendar.Size = new System.Drawing.Size(354, 30);
   this.ultraPanelActiveCalendar.TabIndex = 19;
   appearance35.BackColor = System.Drawing.Color.Transparent;
   appearance35.BorderAlpha = Infragistics.Win.Alpha.UseAlphaLevel;
   appearance35.Image = global::Pribedex.Applications.Selmezo.Properties.Resources.locked;
   editorButtonLogo.Appearance = appearance35;
   editorButtonLogo.Key = LOCKED;
   editorButtonLogo.Visible = false;
   appearance38.BackColor = System.Drawing.Color.Transparent;
   appearance38.BorderColor = System.Drawing.Color.Transparent;
   appearance38.Image = global::Pribedex.Applications.Selmezo.Properties.Resources.unlocked;
   editorButtonEdit.Appearance = appearance38;
   editorButtonEdit.Key = UNLOCKED;
   this.ultraComboEditorActiveCalendar.ButtonsRight.Add(editorButtonLogo);
   this.ultraComboEditorActiveCalendar.ButtonsRight.Add(editorButtonEdit);
   this.ultraComboEditorActiveCalendar.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
   this.ultraComboEditorActiveCalendar.Location = new System.Drawing.Point(95, 5);
   this.ultraComboEditorActiveCalendar.Name = "ultraComboEditorActiveCalendar";
   this.ultraComboEditorActiveCalendar.Size = new System.Drawing.Size(256, 21);
   this.ultraComboEditorActiveCalendar.TabIndex = 2;
   this.ultraComboEditorActiveCalendar.TextRenderingMode = Infragistics.Win.TextRenderingMode.GDI;
   ultraToolTipInfo1.ToolTipText = "This is the default calendar for new items. Press the lock button to toggle automa" +
    "tic selection of the default calendar.";
   this.ultraToolTipManager.SetUltraToolTip(this.ultraComboEditorActiveCalendar, ultraToolTipInfo1);
   this.ultraComboEditorActiveCalendar.ValueChanged += new System.EventHandler(this.ultraComboEditorActiveCalendar_ValueChanged);
   this.ultraComboEditorActiveCalendar.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.ultraComboEditorActiveCalendar_EditorButtonClick);
   // 
   // ultraLabelCalendar
   // 
   appearance31.BackColor = System.Drawing.Color.Transparent;
   this.ultraLabelCalendar.Appearance = appearance31;
   this.ultraLabelCalendar.AutoSize = true;
   this.ultraLabelCalendar.Location = new System.Drawing.Point(4, 10);
   this.ultraLabelCalendar.Name = "ultraLabelCalendar";
   this.ultraLabelCalendar.Size = new System.Drawing.Size(90, 14);
   this.ultraLabelCalendar.TabIndex = 1;
   this.ultraLabelCalendar.Text = "Default calendar:";
   // 
   // _ControlCalendarItems_Toolbars_Dock_Area_Left
   // 
   this._ControlCalendarItems_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
   this._ControlCalendarItems_Toolbars_Dock_Area_Left.BackColor = System.Drawing.SystemColors.Control;
   this._ControlCalendarItems_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
   this._ControlCalendarItems_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
   this._ControlCalendarItems_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 0);
   this._ControlCalendarItems_Toolbars_Dock_Area_Left.Name = "_ControlCalendarItems_Toolbars_Dock_Area_Left";
   this._ControlCalendarItems_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 338);
   this._ControlCalendarItems_Toolbars_Dock_Area_Left.ToolbarsManager = this.ultraToolbarsManager;
   // 
   // ultraToolbarsManager
   // 
   this.ultraToolbarsManager.DesignerFlags = 1;
   this.ultraToolbarsManager.DockWithinContainer = this;
   this.ultraToolbarsManager.ImageSizeSmall = new System.Drawing.Size(24, 24);
   this.ultraToolbarsManager.ShowFullMenusDelay = 500;
   contextMenuTool1.SharedPropsInternal.Caption = "ContextMenuCategories";
   buttonCategoriesShowSelected.InstanceProps.IsFirstInGroup = true;
   buttonCategoriesShowAll.InstanceProps.IsFirstInGroup = true;
   buttonToolCategoriesProperties.InstanceProps.IsFirstInGroup = true;
   contextMenuTool1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonToolCategoriesNew,
            buttonToolCategoriesDelete,
            buttonCategoriesShowSelected,
            buttonCategoriesShowSelectedOnly,
            buttonCategoriesHideSelected,
            buttonCategoriesShowAll,
            buttonCategoriesHideAll,
            buttonToolCategoriesProperties});
   appearance32.Image = global::Pribedex.Applications.Selmezo.Properties.Resources.categories_new;
   ButtonTool36.SharedPropsInternal.AppearancesSmall.Appearance = appearance32;
   ButtonTool36.SharedPropsInternal.Caption = "&New Category";
   appearance37.Image = global::Pribedex.Applications.Selmezo.Properties.Resources.categories_delete;
   ButtonTool37.SharedPropsInternal.AppearancesSmall.Appearance = appearance37;
   ButtonTool37.SharedPropsInternal.Caption = "&Delete Category";
   appearance29.Image = global::Pribedex.Applications.Selmezo.Properties.Resources.edit24;
   ButtonTool38.SharedPropsInternal.AppearancesSmall.Appearance = appearance29;
   ButtonTool38.SharedPropsInternal.Caption = "&Category Properties";
   ButtonTool39.SharedPropsInternal.Caption = "&Show All Categories";
   ButtonTool40.SharedPropsInternal.Caption = "&Hide All Categories";
   contextMenuTool2.SharedPropsInternal.Caption = "ContextMenuPriorities";
   buttonPrioritiesShowSelected.InstanceProps.IsFirstInGroup = true;
   buttonPrioritiesShowAll.InstanceProps.IsFirstInGroup = true;
   buttonToolPrioritiesProperties.InstanceProps.IsFirstInGroup = true;
   contextMenuTool2.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonToolPrioritiesNew,
            buttonToolPrioritiesDelete,
            buttonPrioritiesShowSelected,
            buttonPrioritiesShowSelectedOnly,
            buttonPrioritiesHideSelected,
            buttonPrioritiesShowAll,
            buttonPrioritiesHideAll,
            buttonToolPrioritiesProperties});
   appearance41.Image = global::Pribedex.Applications.Selmezo.Properties.Resources.priority_add;
   ButtonTool58.SharedPropsInternal.AppearancesSmall.Appearance = appearance41;
   ButtonTool58.SharedPropsInternal.Caption = "New Priority Type";
   appearance1.Image = global::Pribedex.Applications.Selmezo.Properties.Resources.priority_delete;
   ButtonTool59.SharedPropsInternal.AppearancesSmall.Appearance = appearance1;
   ButtonTool59.SharedPropsInternal.Caption = "Delete Priority Type";
   appearance22.Image = global::Pribedex.Applications.Selmezo.Properties.Resources.edit24;
   ButtonTool60.SharedPropsInternal.AppearancesSmall.Appearance = appearance22;
   ButtonTool60.SharedPropsInternal.Caption = "Priority Type Properties";
   ButtonTool61.SharedPropsInternal.Caption = "Show All Priority Types";
   ButtonTool62.SharedPropsInternal.Caption = "Hide All Priority Types";
   contextMenuTool3.SharedPropsInternal.Caption = "ContextMenuLocations";
   buttonLocationsShowSelected.InstanceProps.IsFirstInGroup = true;
   buttonLocationsShowAll.InstanceProps.IsFirstInGroup = true;
   buttonToolLocationsProperties.InstanceProps.IsFirstInGroup = true;
   contextMenuTool3.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonToolLocationsNew,
            buttonToolLocationsDelete,
            buttonLocationsShowSelected,
            buttonLocationsShowSelectedOnly,
            buttonLocationsHideSelected,
            buttonLocationsShowAll,
            buttonLocationsHideAll,
            buttonToolLocationsProperties});
   appearance14.Image = global::Pribedex.Applications.Selmezo.Properties.Resources.location;
   ButtonTool77.SharedPropsInternal.AppearancesSmall.Appearance = appearance14;
   ButtonTool77.SharedPropsInternal.Caption = "New Location";
   appearance15.Image = global::Pribedex.Applications.Selmezo.Properties.Resources.delete_16;
   ButtonTool78.SharedPropsInternal.AppearancesSmall.Appearance = appearance15;
   ButtonTool78.SharedPropsInternal.Caption = "Delete Location";
   appearance16.Image = global::Pribedex.Applications.Selmezo.Properties.Resources.edit24;
   ButtonTool79.SharedPropsInternal.AppearancesSmall.Appearance = appearance16;
   ButtonTool79.SharedPropsInternal.Caption = "Location Properties";
   ButtonTool80.SharedPropsInternal.Caption = "Show All Locations";
   ButtonTool81.SharedPropsInternal.Caption = "Hide All Locations";
   ButtonTool82.SharedPropsInternal.Caption = "Show Selected Categories";
   ButtonTool83.SharedPropsInternal.Caption = "Hide Selected Categories";
   ButtonTool84.SharedPropsInternal.Caption = "Show Selected Locations";
   ButtonTool85.SharedPropsInternal.Caption = "Hide Selected Locations";
   ButtonTool86.SharedPropsInternal.Caption = "Show Selected Priority Types";
   ButtonTool87.SharedPropsInternal.Caption = "Hide Selected Priority Types";
   ButtonTool88.SharedPropsInternal.Caption = "Show Only the Selected Category";
   ButtonTool89.SharedPropsInternal.Caption = "Show Only the Selected Location";
   ButtonTool90.SharedPropsInternal.Caption = "Show Only the Selected Priority";
   this.ultraToolbarsManager.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            contextMenuTool1,
            ButtonTool36,
            ButtonTool37,
            ButtonTool38,
            ButtonTool39,
            ButtonTool40,
            contextMenuTool2,
            ButtonTool58,
            ButtonTool59,
            ButtonTool60,
            ButtonTool61,
            ButtonTool62,
            contextMenuTool3,
            ButtonTool77,
            ButtonTool78,
            ButtonTool79,
            ButtonTool80,
            ButtonTool81,
            ButtonTool82,
            ButtonTool83,
            ButtonTool84,
            ButtonTool85,
            ButtonTool86,
            ButtonTool87,
            ButtonTool88,
            ButtonTool89,
            ButtonTool90});
   this.ultraToolbarsManager.BeforeToolDropdown += new Infragistics.Win.UltraWinToolbars.BeforeToolDropdownEventHandler(this.ultraToolbarsManager_BeforeToolDropdown);
   this.ultraToolbarsManager.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.ultraToolbarsManager_ToolClick);
   // 
   // _ControlCalendarItems_Toolbars_Dock_Area_Right
   // 
   this._ControlCalendarItems_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
   this._ControlCalendarItems_Toolbars_Dock_Area_Right.BackColor = System.Drawing.SystemColors.Control;
   this._ControlCalendarItems_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
   this._ControlCalendarItems_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
   this._ControlCalendarItems_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(354, 0);
   this._ControlCalendarItems_Toolbars_Dock_Area_Right.Name = "_ControlCalendarItems_Toolbars_Dock_Area_Right";
   this._ControlCalendarItems_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 338);
   this._ControlCalendarItems_Toolbars_Dock_Area_Right.ToolbarsManager = this.ultraToolbarsManager;
   // 
   // _ControlCalendarItems_Toolbars_Dock_Area_Top
   // 
   this._ControlCalendarItems_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
   this._ControlCalendarItems_Toolbars_Dock_Area_Top.BackColor = System.Drawing.SystemColors.Control;
   this._ControlCalendarItems_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
   this._ControlCalendarItems_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
   this._ControlCalendarItems_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
   this._ControlCalendarItems_Toolbars_Dock_Area_Top.Name = "_ControlCalendarItems_Toolbars_Dock_Area_Top";
   this._ControlCalendarItems_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(354, 0);
   this._ControlCalendarItems_Toolbars_Dock_Area_Top.ToolbarsManager = this.ultraToolbarsManager;
   // 
   // _ControlCalendarItems_Toolbars_Dock_Area_Bottom
   // 
   this._ControlCalendarItems_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
   this._ControlCalendarItems_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.SystemColors.Control;
   this._ControlCalendarItems_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
   this._ControlCalendarItems_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
   this._ControlCalendarItems_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 338);
   this._ControlCalendarItems_Toolbars_Dock_Area_Bottom.Name = "_ControlCalendarItems_Toolbars_Dock_Area_Bottom";
   this._ControlCalendarItems_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(354, 0);
   this._ControlCalendarItems_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.ultraToolbarsManager;
   // 
   // ultraToolTipManager
   // 
   this.ultraToolTipManager.ContainingControl = this;
   // 
   // ControlCalendarItems
   // 
   this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
   this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
   this.Controls.Add(this.ultraTabControl);
   this.Controls.Add(this.ultraPanelFilter);
   this.Controls.Add(this.ultraPanelActiveCalendar);
   this.Controls.Add(this._ControlCalendarItems_Toolbars_Dock_Area_Left);
   this.Controls.Add(this._ControlCalendarItems_Toolbars_Dock_Area_Right);
   this.Controls.Add(this._ControlCalendarItems_Toolbars_Dock_Area_Top);
   this.Controls.Add(this._ControlCalendarItems_Toolbars_Dock_Area_Bottom);
   this.Name = "ControlCalendarItems";
   this.Size = new System.Drawing.Size(354, 338);
   this.Load += new System.EventHandler(this.ControlCalendarItems_Load);
   this.Resize += new System.EventHandler(this.ControlCalendarItems_Resize);
   ultraTabPageControl1.ResumeLayout(false);
   ((System.ComponentModel.ISupportInitialize)(this.ultraTreeCalendars)).EndInit();
   ultraTabPageControl2.ResumeLayout(false);
   ((System.ComponentModel.ISupportInitialize)(this.ultraListViewCategories)).EndInit();
   ultraTabPageControl3.ResumeLayout(false);
   ((System.ComponentModel.ISupportInitialize)(this.ultraListViewPriorities)).EndInit();
   ultraTabPageControl4.ResumeLayout(false);
   ((System.ComponentModel.ISupportInitialize)(this.ultraListViewLocations)).EndInit();
   ((System.ComponentModel.ISupportInitialize)(this.ultraTabControl)).EndInit();
   this.ultraTabControl.ResumeLayout(false);
   this.ultraPanelFilter.ClientArea.ResumeLayout(false);
   this.ultraPanelFilter.ResumeLayout(false);
   this.panel1.ResumeLayout(false);
   this.ultraPanelActiveCalendar.ClientArea.ResumeLayout(false);
   this.ultraPanelActiveCalendar.ClientArea.PerformLayout();
   this.ultraPanelActiveCalendar.ResumeLayout(false);
   ((System.ComponentModel.ISupportInitialize)(this.ultraComboEditorActiveCalendar)).EndInit();
   ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager)).EndInit();
   this.ResumeLayout(false);

  }

  #endregion
 }
}
