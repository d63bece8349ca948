namespace Pribedex.Applications.Selmezo
{
    partial class ControlFormattedTextEditor
    {
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ControlFormattedTextEditor));
            Infragistics.Win.UltraWinToolbars.OptionSet optionSet1 = new Infragistics.Win.UltraWinToolbars.OptionSet("TextMode");
            Infragistics.Win.UltraWinToolbars.OptionSet optionSet2 = new Infragistics.Win.UltraWinToolbars.OptionSet("ListType");
            Infragistics.Win.UltraWinToolbars.OptionSet optionSet3 = new Infragistics.Win.UltraWinToolbars.OptionSet("Text Alignment");
            Infragistics.Win.UltraWinToolbars.OptionSet optionSet4 = new Infragistics.Win.UltraWinToolbars.OptionSet("DisplayMode");
            Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar1 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("Formatted Text");
            Infragistics.Win.UltraWinToolbars.FontListTool fontListTool1 = new Infragistics.Win.UltraWinToolbars.FontListTool("Font");
            Infragistics.Win.UltraWinToolbars.ComboBoxTool comboBoxTool1 = new Infragistics.Win.UltraWinToolbars.ComboBoxTool("Size");
            Infragistics.Win.UltraWinToolbars.PopupColorPickerTool popupColorPickerTool1 = new Infragistics.Win.UltraWinToolbars.PopupColorPickerTool("Background Color");
            Infragistics.Win.UltraWinToolbars.PopupColorPickerTool popupColorPickerTool2 = new Infragistics.Win.UltraWinToolbars.PopupColorPickerTool("Text Color");
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool1 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Bold", "");
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool2 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Italic", "");
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool3 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Underline", "");
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool4 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Strikethrough", "");
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool5 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Superscript", "");
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool6 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Subscript", "");
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool7 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Left", "Text Alignment");
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool8 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Center", "Text Alignment");
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool9 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Right", "Text Alignment");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool26 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Cut");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool27 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Copy");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool28 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Paste");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool41 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Paste Plain Text");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool42 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Paste From Word");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool29 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Undo");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool30 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Redo");
            Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar2 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("Edit");
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool10 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Bullet List", "ListType");
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool11 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Numbered List", "ListType");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool32 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Decrease Indent");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool33 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Increase Indent");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool44 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Insert Date and Time");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool45 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Insert Horizontal Line");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool23 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Insert Symbols");
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool12 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Table", "");
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool13 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Hyperlink", "");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool24 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Insert Link to File");
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool14 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Insert Picture", "");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool1 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("Insert Thumbnail");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool25 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Find");
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool15 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Show Spelling Errors", "");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool31 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Run Spell Checker");
            Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar3 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("Toolbar 3");
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool16 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Formatted Text", "DisplayMode");
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool17 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Plain Text", "DisplayMode");
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool18 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Preview Mode", "DisplayMode");
            Infragistics.Win.UltraWinToolbars.FontListTool fontListTool2 = new Infragistics.Win.UltraWinToolbars.FontListTool("Font");
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ComboBoxTool comboBoxTool2 = new Infragistics.Win.UltraWinToolbars.ComboBoxTool("Size");
            Infragistics.Win.ValueList valueList1 = new Infragistics.Win.ValueList(0);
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
            Infragistics.Win.ValueListItem valueListItem17 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem18 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.UltraWinToolbars.StateButtonTool buttonTool1 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Bold", "");
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.StateButtonTool buttonTool2 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Italic", "");
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.StateButtonTool buttonTool3 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Underline", "");
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.StateButtonTool buttonTool4 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Left", "Text Alignment");
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.StateButtonTool buttonTool5 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Center", "Text Alignment");
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.StateButtonTool buttonTool6 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Right", "Text Alignment");
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.PopupColorPickerTool buttonTool7 = new Infragistics.Win.UltraWinToolbars.PopupColorPickerTool("Background Color");
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.PopupColorPickerTool buttonTool8 = new Infragistics.Win.UltraWinToolbars.PopupColorPickerTool("Text Color");
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool9 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Insert Horizontal Line");
            Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool10 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Cut");
            Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool11 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Copy");
            Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool12 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Paste");
            Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool13 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Undo");
            Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool14 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Redo");
            Infragistics.Win.Appearance appearance26 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool15 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Insert Link to File");
            Infragistics.Win.Appearance appearance27 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.PopupMenuTool buttonTool16 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("Insert Thumbnail");
            Infragistics.Win.Appearance appearance28 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool17 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Tiny");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool18 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Small");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool19 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Medium");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool20 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Large");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool21 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Small");
            Infragistics.Win.Appearance appearance29 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool22 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Medium");
            Infragistics.Win.Appearance appearance30 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool46 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Large");
            Infragistics.Win.Appearance appearance31 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool47 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Tiny");
            Infragistics.Win.Appearance appearance32 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.PopupMenuTool buttonTool36 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("Align");
            Infragistics.Win.Appearance appearance33 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance34 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool37 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Run Spell Checker");
            Infragistics.Win.Appearance appearance35 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.StateButtonTool buttonTool38 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Show Spelling Errors", "");
            Infragistics.Win.Appearance appearance36 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool39 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Paste From Word");
            Infragistics.Win.Appearance appearance37 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool40 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Find");
            Infragistics.Win.Appearance appearance38 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.StateButtonTool buttonTool48 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Table", "");
            Infragistics.Win.Appearance appearance39 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.StateButtonTool buttonTool49 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Insert Picture", "");
            Infragistics.Win.Appearance appearance40 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.StateButtonTool buttonTool50 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Hyperlink", "");
            Infragistics.Win.Appearance appearance41 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool51 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Insert Symbols");
            Infragistics.Win.Appearance appearance42 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.StateButtonTool buttonTool52 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Numbered List", "ListType");
            Infragistics.Win.Appearance appearance43 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.StateButtonTool buttonTool53 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Bullet List", "ListType");
            Infragistics.Win.Appearance appearance44 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool54 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Decrease Indent");
            Infragistics.Win.Appearance appearance45 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool55 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Increase Indent");
            Infragistics.Win.Appearance appearance46 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.StateButtonTool buttonTool56 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Strikethrough", "");
            Infragistics.Win.Appearance appearance47 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.StateButtonTool buttonTool57 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Superscript", "");
            Infragistics.Win.Appearance appearance48 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.StateButtonTool buttonTool58 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Subscript", "");
            Infragistics.Win.Appearance appearance49 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.StateButtonTool buttonTool59 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Formatted Text", "DisplayMode");
            Infragistics.Win.Appearance appearance50 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.StateButtonTool buttonTool60 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Plain Text", "DisplayMode");
            Infragistics.Win.Appearance appearance51 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool61 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Paste Plain Text");
            Infragistics.Win.Appearance appearance54 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.StateButtonTool buttonTool62 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Preview Mode", "DisplayMode");
            Infragistics.Win.Appearance appearance52 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool43 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Insert Date and Time");
            Infragistics.Win.Appearance appearance53 = new Infragistics.Win.Appearance();
            this.timerRefreshToolbar = new System.Windows.Forms.Timer(this.components);
            this.ContextMenuStripCustom = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.contextMenuItem_imageProperties = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuItem_linkProperties = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuItem_cellProperties = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuItem_tableProperties = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1Context = new System.Windows.Forms.ToolStripSeparator();
            this.contextMenuItem_alignment = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2Context = new System.Windows.Forms.ToolStripSeparator();
            this.contextMenuItem_cut = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuItem_copy = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuItem_paste = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuItem_delete = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparatorContectMenuStrip1 = new System.Windows.Forms.ToolStripSeparator();
            this.contextMenuItem_selectAll = new System.Windows.Forms.ToolStripMenuItem();
            this.tablePropertiesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.insertRowToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteRowToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.insertColumnToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteColumnToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuItem_align_left = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuItem_align_center = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuItem_align_right = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.contextMenuItem_align_remove = new System.Windows.Forms.ToolStripMenuItem();
            this.ControlFormattedTextEditor_Fill_Panel = new System.Windows.Forms.Panel();
            this.ultraPanel = new Infragistics.Win.Misc.UltraPanel();
            this.ultraTextEditor = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.panel1 = new System.Windows.Forms.Panel();
            this.winFormHtmlEditor = new SpiceLogic.WinHTMLEditor.WinForm.WinFormHtmlEditor();
            this._ControlFormattedTextEditor_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.ultraToolbarsManager = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this._ControlFormattedTextEditor_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._ControlFormattedTextEditor_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._ControlFormattedTextEditor_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.ultraToolTipManager = new Infragistics.Win.UltraWinToolTip.UltraToolTipManager(this.components);
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.ContextMenuStripCustom.SuspendLayout();
            this.ControlFormattedTextEditor_Fill_Panel.SuspendLayout();
            this.ultraPanel.ClientArea.SuspendLayout();
            this.ultraPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditor)).BeginInit();
            this.panel1.SuspendLayout();
            this.winFormHtmlEditor.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager)).BeginInit();
            this.SuspendLayout();
            // 
            // timerRefreshToolbar
            // 
            this.timerRefreshToolbar.Enabled = true;
            this.timerRefreshToolbar.Tick += new System.EventHandler(this.timerRefreshToolbar_Tick);
            // 
            // ContextMenuStripCustom
            // 
            this.ContextMenuStripCustom.Font = new System.Drawing.Font("Tahoma", 8F);
            this.ContextMenuStripCustom.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ContextMenuStripCustom.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.contextMenuItem_imageProperties,
            this.contextMenuItem_linkProperties,
            this.contextMenuItem_cellProperties,
            this.contextMenuItem_tableProperties,
            this.toolStripSeparator1Context,
            this.contextMenuItem_alignment,
            this.toolStripSeparator2Context,
            this.contextMenuItem_cut,
            this.contextMenuItem_copy,
            this.contextMenuItem_paste,
            this.contextMenuItem_delete,
            this.toolStripSeparatorContectMenuStrip1,
            this.contextMenuItem_selectAll});
            this.ContextMenuStripCustom.Name = "contextMenuStrip1";
            this.ContextMenuStripCustom.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            this.ContextMenuStripCustom.Size = new System.Drawing.Size(68, 242);
            // 
            // contextMenuItem_imageProperties
            // 
            this.contextMenuItem_imageProperties.Name = "contextMenuItem_imageProperties";
            this.contextMenuItem_imageProperties.Size = new System.Drawing.Size(67, 22);
            // 
            // contextMenuItem_linkProperties
            // 
            this.contextMenuItem_linkProperties.Name = "contextMenuItem_linkProperties";
            this.contextMenuItem_linkProperties.Size = new System.Drawing.Size(67, 22);
            // 
            // contextMenuItem_cellProperties
            // 
            this.contextMenuItem_cellProperties.Name = "contextMenuItem_cellProperties";
            this.contextMenuItem_cellProperties.Size = new System.Drawing.Size(67, 22);
            // 
            // contextMenuItem_tableProperties
            // 
            this.contextMenuItem_tableProperties.Name = "contextMenuItem_tableProperties";
            this.contextMenuItem_tableProperties.Size = new System.Drawing.Size(67, 22);
            // 
            // toolStripSeparator1Context
            // 
            this.toolStripSeparator1Context.Name = "toolStripSeparator1Context";
            this.toolStripSeparator1Context.Size = new System.Drawing.Size(64, 6);
            // 
            // contextMenuItem_alignment
            // 
            this.contextMenuItem_alignment.Name = "contextMenuItem_alignment";
            this.contextMenuItem_alignment.Size = new System.Drawing.Size(67, 22);
            // 
            // toolStripSeparator2Context
            // 
            this.toolStripSeparator2Context.Name = "toolStripSeparator2Context";
            this.toolStripSeparator2Context.Size = new System.Drawing.Size(64, 6);
            // 
            // contextMenuItem_cut
            // 
            this.contextMenuItem_cut.Name = "contextMenuItem_cut";
            this.contextMenuItem_cut.Size = new System.Drawing.Size(67, 22);
            // 
            // contextMenuItem_copy
            // 
            this.contextMenuItem_copy.Name = "contextMenuItem_copy";
            this.contextMenuItem_copy.Size = new System.Drawing.Size(67, 22);
            // 
            // contextMenuItem_paste
            // 
            this.contextMenuItem_paste.Name = "contextMenuItem_paste";
            this.contextMenuItem_paste.Size = new System.Drawing.Size(67, 22);
            // 
            // contextMenuItem_delete
            // 
            this.contextMenuItem_delete.Name = "contextMenuItem_delete";
            this.contextMenuItem_delete.Size = new System.Drawing.Size(67, 22);
            // 
            // toolStripSeparatorContectMenuStrip1
            // 
            this.toolStripSeparatorContectMenuStrip1.Name = "toolStripSeparatorContectMenuStrip1";
            this.toolStripSeparatorContectMenuStrip1.Size = new System.Drawing.Size(64, 6);
            // 
            // contextMenuItem_selectAll
            // 
            this.contextMenuItem_selectAll.Name = "contextMenuItem_selectAll";
            this.contextMenuItem_selectAll.Size = new System.Drawing.Size(67, 22);
            // 
            // tablePropertiesToolStripMenuItem
            // 
            this.tablePropertiesToolStripMenuItem.Name = "tablePropertiesToolStripMenuItem";
            this.tablePropertiesToolStripMenuItem.Size = new System.Drawing.Size(32, 19);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 6);
            // 
            // insertRowToolStripMenuItem
            // 
            this.insertRowToolStripMenuItem.Name = "insertRowToolStripMenuItem";
            this.insertRowToolStripMenuItem.Size = new System.Drawing.Size(32, 19);
            // 
            // deleteRowToolStripMenuItem
            // 
            this.deleteRowToolStripMenuItem.Name = "deleteRowToolStripMenuItem";
            this.deleteRowToolStripMenuItem.Size = new System.Drawing.Size(32, 19);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 6);
            // 
            // insertColumnToolStripMenuItem
            // 
            this.insertColumnToolStripMenuItem.Name = "insertColumnToolStripMenuItem";
            this.insertColumnToolStripMenuItem.Size = new System.Drawing.Size(32, 19);
            // 
            // deleteColumnToolStripMenuItem
            // 
            this.deleteColumnToolStripMenuItem.Name = "deleteColumnToolStripMenuItem";
            this.deleteColumnToolStripMenuItem.Size = new System.Drawing.Size(32, 19);
            // 
            // contextMenuItem_align_left
            // 
            this.contextMenuItem_align_left.Name = "contextMenuItem_align_left";
            this.contextMenuItem_align_left.Size = new System.Drawing.Size(32, 19);
            // 
            // contextMenuItem_align_center
            // 
            this.contextMenuItem_align_center.Name = "contextMenuItem_align_center";
            this.contextMenuItem_align_center.Size = new System.Drawing.Size(32, 19);
            // 
            // contextMenuItem_align_right
            // 
            this.contextMenuItem_align_right.Name = "contextMenuItem_align_right";
            this.contextMenuItem_align_right.Size = new System.Drawing.Size(32, 19);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 6);
            // 
            // contextMenuItem_align_remove
            // 
            this.contextMenuItem_align_remove.Name = "contextMenuItem_align_remove";
            this.contextMenuItem_align_remove.Size = new System.Drawing.Size(32, 19);
            // 
            // ControlFormattedTextEditor_Fill_Panel
            // 
            this.ControlFormattedTextEditor_Fill_Panel.BackColor = System.Drawing.Color.Transparent;
            this.ControlFormattedTextEditor_Fill_Panel.Controls.Add(this.ultraPanel);
            this.ControlFormattedTextEditor_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
            this.ControlFormattedTextEditor_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ControlFormattedTextEditor_Fill_Panel.Location = new System.Drawing.Point(0, 87);
            this.ControlFormattedTextEditor_Fill_Panel.Name = "ControlFormattedTextEditor_Fill_Panel";
            this.ControlFormattedTextEditor_Fill_Panel.Padding = new System.Windows.Forms.Padding(6);
            this.ControlFormattedTextEditor_Fill_Panel.Size = new System.Drawing.Size(1075, 212);
            this.ControlFormattedTextEditor_Fill_Panel.TabIndex = 0;
            // 
            // ultraPanel.ClientArea
            // 
            this.ultraPanel.ClientArea.Controls.Add(this.ultraTextEditor);
            this.ultraPanel.ClientArea.Controls.Add(this.panel1);
            this.ultraPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraPanel.Location = new System.Drawing.Point(6, 6);
            this.ultraPanel.Name = "ultraPanel";
            this.ultraPanel.Size = new System.Drawing.Size(1063, 200);
            this.ultraPanel.TabIndex = 65;
            // 
            // ultraTextEditor
            // 
            this.ultraTextEditor.AutoSize = false;
            this.ultraTextEditor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraTextEditor.Location = new System.Drawing.Point(0, 0);
            this.ultraTextEditor.Multiline = true;
            this.ultraTextEditor.Name = "ultraTextEditor";
            this.ultraTextEditor.Size = new System.Drawing.Size(1063, 200);
            this.ultraTextEditor.TabIndex = 2;
            this.ultraTextEditor.TextRenderingMode = Infragistics.Win.TextRenderingMode.GDI;
            this.ultraTextEditor.Visible = false;
            this.ultraTextEditor.ValueChanged += new System.EventHandler(this.ultraTextEditor_ValueChanged);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.winFormHtmlEditor);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Padding = new System.Windows.Forms.Padding(1);
            this.panel1.Size = new System.Drawing.Size(1063, 200);
            this.panel1.TabIndex = 1;
            // 
            // winFormHtmlEditor
            // 
            this.winFormHtmlEditor.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.winFormHtmlEditor.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.winFormHtmlEditor.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.winFormHtmlEditor.BackgroundImagePath = "";
            this.winFormHtmlEditor.BaseUrl = "";
            this.winFormHtmlEditor.BodyColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.winFormHtmlEditor.BodyHtml = "";
            this.winFormHtmlEditor.BodyStyle = "OVERFLOW: auto; FONT-FAMILY: Calibri; COLOR: black; BACKGROUND-COLOR: white";
            this.winFormHtmlEditor.Charset = "unicode";
            this.winFormHtmlEditor.DefaultFontFamily = "Calibri";
            this.winFormHtmlEditor.DefaultForeColor = System.Drawing.Color.Black;
            this.winFormHtmlEditor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.winFormHtmlEditor.DocumentCSSFilePath = "";
            this.winFormHtmlEditor.DocumentHtml = resources.GetString("winFormHtmlEditor.DocumentHtml");
            this.winFormHtmlEditor.DocumentTitle = "";
            this.winFormHtmlEditor.EditorContextMenuStrip = this.ContextMenuStripCustom;
            this.winFormHtmlEditor.Location = new System.Drawing.Point(1, 1);
            this.winFormHtmlEditor.Name = "winFormHtmlEditor";
            this.winFormHtmlEditor.Options.DefaultHtmlType = SpiceLogic.HtmlEditorControl.Domain.BOs.HtmlContentTypes.Fragment;
            this.winFormHtmlEditor.Options.EnterKeyResponse = SpiceLogic.HtmlEditorControl.Domain.BOs.EnteryKeyResponses.Paragraph;
            this.winFormHtmlEditor.Options.FooterTagNavigatorFont = null;
            this.winFormHtmlEditor.Options.FooterTagNavigatorTextColor = System.Drawing.Color.Teal;
            this.winFormHtmlEditor.Options.FTPSettingsForRemoteResources.Host = null;
            this.winFormHtmlEditor.Options.FTPSettingsForRemoteResources.Password = null;
            this.winFormHtmlEditor.Options.FTPSettingsForRemoteResources.RemoteFolderPath = null;
            this.winFormHtmlEditor.Options.FTPSettingsForRemoteResources.UrlOfTheRemoteFolderPath = null;
            this.winFormHtmlEditor.Options.FTPSettingsForRemoteResources.UserName = null;
            this.winFormHtmlEditor.Options.YouTubeVideoIFrameDefaultCSS = "border:1px;border-style:solid;border-color:gray;";
            this.winFormHtmlEditor.ScrollBarSetting = SpiceLogic.HtmlEditorControl.Domain.BOs.ScrollBarVisibility.Auto;
            this.winFormHtmlEditor.Size = new System.Drawing.Size(1061, 198);
            this.winFormHtmlEditor.SpellCheckOptions.AlertComplete = false;
            this.winFormHtmlEditor.SpellCheckOptions.DictionaryFilePath = null;
            this.winFormHtmlEditor.SpellCheckOptions.SuggestionMode = SpiceLogic.HtmlEditorControl.FrameworkExtensions.SpellCheck.NetSpell.Spelling.SuggestionEnum.PhoneticNearMiss;
            this.winFormHtmlEditor.SpellCheckOptions.WaitAlertMessage = "Searching for the next misspelled word..... (please wait)";
            this.winFormHtmlEditor.TabIndex = 0;
            // 
            // winFormHtmlEditor.Toolbar1
            // 
            this.winFormHtmlEditor.Toolbar1.Location = new System.Drawing.Point(0, 0);
            this.winFormHtmlEditor.Toolbar1.Name = "WinFormHtmlEditor_Toolbar1";
            this.winFormHtmlEditor.Toolbar1.Size = new System.Drawing.Size(1075, 29);
            this.winFormHtmlEditor.Toolbar1.TabIndex = 0;
            this.winFormHtmlEditor.Toolbar1.Visible = false;
            // 
            // winFormHtmlEditor.Toolbar2
            // 
            this.winFormHtmlEditor.Toolbar2.Location = new System.Drawing.Point(0, 0);
            this.winFormHtmlEditor.Toolbar2.Name = "WinFormHtmlEditor_Toolbar2";
            this.winFormHtmlEditor.Toolbar2.Size = new System.Drawing.Size(1075, 29);
            this.winFormHtmlEditor.Toolbar2.TabIndex = 0;
            this.winFormHtmlEditor.Toolbar2.Visible = false;
            this.winFormHtmlEditor.ToolbarContextMenuStrip = null;
            this.winFormHtmlEditor.ToolbarFooter.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.winFormHtmlEditor.ToolbarFooter.Location = new System.Drawing.Point(0, 220);
            this.winFormHtmlEditor.ToolbarFooter.Name = "WinFormHtmlEditor_ToolbarFooter";
            this.winFormHtmlEditor.ToolbarFooter.Size = new System.Drawing.Size(1075, 25);
            this.winFormHtmlEditor.ToolbarFooter.TabIndex = 7;
            this.winFormHtmlEditor.ToolbarFooter.Visible = false;
            this.winFormHtmlEditor.z__ignore = true;
            this.winFormHtmlEditor.ContextMenuShowing += new System.EventHandler<SpiceLogic.HtmlEditorControl.Domain.BOs.EditorEventArgs.ContextMenuShowingEventArgs>(this.winFormHtmlEditor_ContextMenuShowing);
            this.winFormHtmlEditor.HtmlChanged += new System.EventHandler<System.EventArgs>(this.winFormHtmlEditor_HtmlChanged);
            this.winFormHtmlEditor.SelectionChanged += new System.EventHandler<System.EventArgs>(this.winFormHtmlEditor_SelectionChanged);
            this.winFormHtmlEditor.DoubleClick += new System.EventHandler<SpiceLogic.HtmlEditorControl.Domain.BOs.EditorEventArgs.EditorMouseEventArgs>(this.winFormHtmlEditor_DoubleClick);
            this.winFormHtmlEditor.KeyDown += new System.EventHandler<SpiceLogic.HtmlEditorControl.Domain.BOs.EditorEventArgs.EditorKeyEventArgs>(this.winFormHtmlEditor_KeyDown);
            this.winFormHtmlEditor.SpellCheckCompleted += new System.EventHandler<SpiceLogic.HtmlEditorControl.FrameworkExtensions.SpellCheck.SpellCheckCompletedEventArgs>(this.winFormHtmlEditor_SpellCheckCompleted);
            this.winFormHtmlEditor.Pasting += new System.EventHandler<SpiceLogic.HtmlEditorControl.Domain.BOs.EditorEventArgs.PastingHtmlEventArgs>(this.winFormHtmlEditor_Pasting);
            // 
            // _ControlFormattedTextEditor_Toolbars_Dock_Area_Left
            // 
            this._ControlFormattedTextEditor_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._ControlFormattedTextEditor_Toolbars_Dock_Area_Left.BackColor = System.Drawing.SystemColors.Control;
            this._ControlFormattedTextEditor_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._ControlFormattedTextEditor_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ControlFormattedTextEditor_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 87);
            this._ControlFormattedTextEditor_Toolbars_Dock_Area_Left.Name = "_ControlFormattedTextEditor_Toolbars_Dock_Area_Left";
            this._ControlFormattedTextEditor_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 212);
            this._ControlFormattedTextEditor_Toolbars_Dock_Area_Left.ToolbarsManager = this.ultraToolbarsManager;
            this._ControlFormattedTextEditor_Toolbars_Dock_Area_Left.UseAppStyling = false;
            // 
            // ultraToolbarsManager
            // 
            appearance12.Image = resources.GetObject("appearance12.Image");
            this.ultraToolbarsManager.DesignerFlags = 1;
            this.ultraToolbarsManager.DockWithinContainer = this;
            this.ultraToolbarsManager.ImageSizeLarge = new System.Drawing.Size(24, 24);
            this.ultraToolbarsManager.LockToolbars = true;
            optionSet3.AllowAllUp = false;
            optionSet4.AllowAllUp = false;
            this.ultraToolbarsManager.OptionSets.Add(optionSet1);
            this.ultraToolbarsManager.OptionSets.Add(optionSet2);
            this.ultraToolbarsManager.OptionSets.Add(optionSet3);
            this.ultraToolbarsManager.OptionSets.Add(optionSet4);
            this.ultraToolbarsManager.RuntimeCustomizationOptions = Infragistics.Win.UltraWinToolbars.RuntimeCustomizationOptions.None;
            this.ultraToolbarsManager.ShowFullMenusDelay = 500;
            this.ultraToolbarsManager.ShowQuickCustomizeButton = false;
            ultraToolbar1.DockedColumn = 0;
            ultraToolbar1.DockedRow = 0;
            ultraToolbar1.FloatingLocation = new System.Drawing.Point(713, 158);
            ultraToolbar1.FloatingSize = new System.Drawing.Size(420, 52);
            comboBoxTool1.InstanceProps.Width = 61;
            popupColorPickerTool1.InstanceProps.IsFirstInGroup = true;
            stateButtonTool1.InstanceProps.IsFirstInGroup = true;
            stateButtonTool4.InstanceProps.IsFirstInGroup = true;
            stateButtonTool7.Checked = true;
            stateButtonTool7.InstanceProps.IsFirstInGroup = true;
            buttonTool26.InstanceProps.IsFirstInGroup = true;
            buttonTool29.InstanceProps.IsFirstInGroup = true;
            ultraToolbar1.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            fontListTool1,
            comboBoxTool1,
            popupColorPickerTool1,
            popupColorPickerTool2,
            stateButtonTool1,
            stateButtonTool2,
            stateButtonTool3,
            stateButtonTool4,
            stateButtonTool5,
            stateButtonTool6,
            stateButtonTool7,
            stateButtonTool8,
            stateButtonTool9,
            buttonTool26,
            buttonTool27,
            buttonTool28,
            buttonTool41,
            buttonTool42,
            buttonTool29,
            buttonTool30});
            ultraToolbar1.Settings.AllowCustomize = Infragistics.Win.DefaultableBoolean.False;
            ultraToolbar1.Settings.FillEntireRow = Infragistics.Win.DefaultableBoolean.True;
            ultraToolbar1.Settings.PaddingLeft = 8;
            ultraToolbar1.Settings.PaddingRight = 8;
            ultraToolbar1.Settings.PaddingTop = 8;
            ultraToolbar1.Text = "Toolbar 1";
            ultraToolbar2.DockedColumn = 0;
            ultraToolbar2.DockedRow = 1;
            ultraToolbar2.FloatingSize = new System.Drawing.Size(243, 26);
            stateButtonTool10.InstanceProps.IsFirstInGroup = true;
            buttonTool32.InstanceProps.IsFirstInGroup = true;
            buttonTool44.InstanceProps.IsFirstInGroup = true;
            stateButtonTool13.InstanceProps.IsFirstInGroup = true;
            buttonTool25.InstanceProps.IsFirstInGroup = true;
            stateButtonTool15.InstanceProps.IsFirstInGroup = true;
            ultraToolbar2.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            stateButtonTool10,
            stateButtonTool11,
            buttonTool32,
            buttonTool33,
            buttonTool44,
            buttonTool45,
            buttonTool23,
            stateButtonTool12,
            stateButtonTool13,
            buttonTool24,
            stateButtonTool14,
            popupMenuTool1,
            buttonTool25,
            stateButtonTool15,
            buttonTool31});
            ultraToolbar2.Settings.AllowCustomize = Infragistics.Win.DefaultableBoolean.False;
            ultraToolbar2.Settings.FillEntireRow = Infragistics.Win.DefaultableBoolean.True;
            ultraToolbar2.Settings.PaddingLeft = 8;
            ultraToolbar2.Settings.PaddingRight = 8;
            ultraToolbar2.Text = "Toolbar 2";
            ultraToolbar3.DockedColumn = 0;
            ultraToolbar3.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            ultraToolbar3.DockedRow = 0;
            stateButtonTool16.Checked = true;
            ultraToolbar3.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            stateButtonTool16,
            stateButtonTool17,
            stateButtonTool18});
            ultraToolbar3.Settings.AllowCustomize = Infragistics.Win.DefaultableBoolean.False;
            ultraToolbar3.Settings.FillEntireRow = Infragistics.Win.DefaultableBoolean.True;
            ultraToolbar3.Settings.PaddingBottom = 8;
            ultraToolbar3.Settings.PaddingLeft = 8;
            ultraToolbar3.Settings.PaddingRight = 8;
            ultraToolbar3.Settings.UseLargeImages = Infragistics.Win.DefaultableBoolean.True;
            ultraToolbar3.Text = "Toolbar 3";
            this.ultraToolbarsManager.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            ultraToolbar1,
            ultraToolbar2,
            ultraToolbar3});
            this.ultraToolbarsManager.ToolbarSettings.AllowCustomize = Infragistics.Win.DefaultableBoolean.False;
            this.ultraToolbarsManager.ToolbarSettings.AllowFloating = Infragistics.Win.DefaultableBoolean.False;
            this.ultraToolbarsManager.ToolbarSettings.AllowHiding = Infragistics.Win.DefaultableBoolean.False;
            fontListTool2.SharedPropsInternal.AppearancesSmall.Appearance = appearance12;
            fontListTool2.SharedPropsInternal.ToolTipText = "Change the font face.";
            fontListTool2.SharedPropsInternal.ToolTipTitle = "Font";
            fontListTool2.Text = "Arial";
            comboBoxTool2.DropDownStyle = Infragistics.Win.DropDownStyle.Default;
            comboBoxTool2.SharedPropsInternal.Caption = "Size";
            comboBoxTool2.SharedPropsInternal.ToolTipText = "Change the font size.";
            comboBoxTool2.SharedPropsInternal.ToolTipTitle = "Font Size";
            comboBoxTool2.Text = "10";
            valueListItem1.DataValue = "6";
            valueListItem2.DataValue = "7";
            valueListItem3.DataValue = "8";
            valueListItem4.DataValue = "9";
            valueListItem5.DataValue = "10";
            valueListItem6.DataValue = "11";
            valueListItem7.DataValue = "12";
            valueListItem8.DataValue = "14";
            valueListItem9.DataValue = "16";
            valueListItem10.DataValue = "18";
            valueListItem11.DataValue = "20";
            valueListItem12.DataValue = "22";
            valueListItem13.DataValue = "24";
            valueListItem14.DataValue = "26";
            valueListItem15.DataValue = "28";
            valueListItem16.DataValue = "36";
            valueListItem17.DataValue = "48";
            valueListItem18.DataValue = "72";
            valueList1.MaxDropDownItems = 12;
            valueList1.ValueListItems.AddRange(new Infragistics.Win.ValueListItem[] {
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
            valueListItem16,
            valueListItem17,
            valueListItem18});
            comboBoxTool2.ValueList = valueList1;
            appearance13.Image = ((object)(Pribedex.Applications.Selmezo.Properties.Resources.bold));
            buttonTool1.SharedPropsInternal.AppearancesSmall.Appearance = appearance13;
            buttonTool1.SharedPropsInternal.Caption = "Bold";
            buttonTool1.SharedPropsInternal.Shortcut = System.Windows.Forms.Shortcut.CtrlB;
            buttonTool1.SharedPropsInternal.ToolTipText = "Make the selected text bold.";
            buttonTool1.SharedPropsInternal.ToolTipTitle = "Bold (Ctrl+B)";
            appearance14.Image = ((object)(Pribedex.Applications.Selmezo.Properties.Resources.italic));
            buttonTool2.SharedPropsInternal.AppearancesSmall.Appearance = appearance14;
            buttonTool2.SharedPropsInternal.Caption = "Italic";
            buttonTool2.SharedPropsInternal.Shortcut = System.Windows.Forms.Shortcut.CtrlI;
            buttonTool2.SharedPropsInternal.ToolTipText = "Italicize the selected text.";
            buttonTool2.SharedPropsInternal.ToolTipTitle = "Italic (Ctrl+I)";
            appearance15.Image = ((object)(Pribedex.Applications.Selmezo.Properties.Resources.underline));
            buttonTool3.SharedPropsInternal.AppearancesSmall.Appearance = appearance15;
            buttonTool3.SharedPropsInternal.Caption = "Underline";
            buttonTool3.SharedPropsInternal.Shortcut = System.Windows.Forms.Shortcut.CtrlU;
            buttonTool3.SharedPropsInternal.ToolTipText = "Underline the selected text.";
            buttonTool3.SharedPropsInternal.ToolTipTitle = "Underline (Ctrl+U)";
            buttonTool4.Checked = true;
            buttonTool4.OptionSetKey = "Text Alignment";
            appearance16.Image = ((object)(Pribedex.Applications.Selmezo.Properties.Resources.alignleft16));
            buttonTool4.SharedPropsInternal.AppearancesSmall.Appearance = appearance16;
            buttonTool4.SharedPropsInternal.Caption = "Left";
            buttonTool4.SharedPropsInternal.Shortcut = System.Windows.Forms.Shortcut.CtrlL;
            buttonTool4.SharedPropsInternal.ToolTipText = "Align text to the left.";
            buttonTool4.SharedPropsInternal.ToolTipTitle = "Align Text Left (Ctrl+L)";
            buttonTool5.OptionSetKey = "Text Alignment";
            appearance17.Image = ((object)(Pribedex.Applications.Selmezo.Properties.Resources.aligncenter16));
            buttonTool5.SharedPropsInternal.AppearancesSmall.Appearance = appearance17;
            buttonTool5.SharedPropsInternal.Caption = "Center";
            buttonTool5.SharedPropsInternal.ToolTipText = "Center text.";
            buttonTool5.SharedPropsInternal.ToolTipTitle = "Center (Ctrl+E)";
            buttonTool6.OptionSetKey = "Text Alignment";
            appearance18.Image = ((object)(Pribedex.Applications.Selmezo.Properties.Resources.alignright16));
            buttonTool6.SharedPropsInternal.AppearancesSmall.Appearance = appearance18;
            buttonTool6.SharedPropsInternal.Caption = "Right";
            buttonTool6.SharedPropsInternal.Shortcut = System.Windows.Forms.Shortcut.CtrlR;
            buttonTool6.SharedPropsInternal.ToolTipText = "Align text to the right.";
            buttonTool6.SharedPropsInternal.ToolTipTitle = "Align Text Right (Ctrl+R)";
            buttonTool7.ReplaceableColor = System.Drawing.Color.Yellow;
            buttonTool7.SelectedColor = System.Drawing.Color.Yellow;
            appearance19.Image = ((object)(Pribedex.Applications.Selmezo.Properties.Resources.texteditor_highlight));
            buttonTool7.SharedPropsInternal.AppearancesSmall.Appearance = appearance19;
            buttonTool7.SharedPropsInternal.Caption = "Background Color";
            buttonTool7.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            buttonTool7.SharedPropsInternal.ToolTipText = "Make the text appear highlighted.";
            buttonTool7.SharedPropsInternal.ToolTipTitle = "Text Highlight Color";
            buttonTool7.ShowAutomaticColor = false;
            buttonTool7.ShowTransparentColor = true;
            buttonTool8.SelectedColor = System.Drawing.Color.Magenta;
            appearance20.Image = ((object)(Pribedex.Applications.Selmezo.Properties.Resources.texteditor_fontcolor));
            buttonTool8.SharedPropsInternal.AppearancesSmall.Appearance = appearance20;
            buttonTool8.SharedPropsInternal.Caption = "Text Color";
            buttonTool8.SharedPropsInternal.ToolTipText = "Change the text color.";
            buttonTool8.SharedPropsInternal.ToolTipTitle = "Font Color";
            buttonTool8.ShowAutomaticColor = false;
            appearance21.Image = ((object)(Pribedex.Applications.Selmezo.Properties.Resources.texteditor_horizontal_line));
            buttonTool9.SharedPropsInternal.AppearancesSmall.Appearance = appearance21;
            buttonTool9.SharedPropsInternal.Caption = "Insert Horizontal Line";
            buttonTool9.SharedPropsInternal.ToolTipText = "Insert a horizontal line.";
            buttonTool9.SharedPropsInternal.ToolTipTitle = "Insert Line";
            appearance22.Image = ((object)(Pribedex.Applications.Selmezo.Properties.Resources.texteditor_cut));
            buttonTool10.SharedPropsInternal.AppearancesSmall.Appearance = appearance22;
            buttonTool10.SharedPropsInternal.Caption = "Cut";
            buttonTool10.SharedPropsInternal.ToolTipText = "Cut the selected text and place it in the clipboard.";
            buttonTool10.SharedPropsInternal.ToolTipTitle = "Cut (Ctrl+X)";
            appearance23.Image = ((object)(Pribedex.Applications.Selmezo.Properties.Resources.texteditor_copy));
            buttonTool11.SharedPropsInternal.AppearancesSmall.Appearance = appearance23;
            buttonTool11.SharedPropsInternal.Caption = "Copy";
            buttonTool11.SharedPropsInternal.ToolTipText = "Copy the selected text to the clipboard.";
            buttonTool11.SharedPropsInternal.ToolTipTitle = "Copy (Ctrl+C)";
            appearance24.Image = ((object)(Pribedex.Applications.Selmezo.Properties.Resources.texteditor_paste));
            buttonTool12.SharedPropsInternal.AppearancesSmall.Appearance = appearance24;
            buttonTool12.SharedPropsInternal.Caption = "Paste";
            buttonTool12.SharedPropsInternal.ToolTipText = "Paste text from the clipboard into the currently selected position.";
            buttonTool12.SharedPropsInternal.ToolTipTitle = "Paste (Ctrl+V)";
            appearance25.Image = ((object)(Pribedex.Applications.Selmezo.Properties.Resources.undo16));
            buttonTool13.SharedPropsInternal.AppearancesSmall.Appearance = appearance25;
            buttonTool13.SharedPropsInternal.Caption = "Undo";
            buttonTool13.SharedPropsInternal.ToolTipText = "Undo the last change.";
            buttonTool13.SharedPropsInternal.ToolTipTitle = "Undo (Ctrl+Z)";
            appearance26.Image = ((object)(Pribedex.Applications.Selmezo.Properties.Resources.redo16));
            buttonTool14.SharedPropsInternal.AppearancesSmall.Appearance = appearance26;
            buttonTool14.SharedPropsInternal.Caption = "Redo";
            buttonTool14.SharedPropsInternal.ToolTipText = "Redo a change that was previously undone.";
            buttonTool14.SharedPropsInternal.ToolTipTitle = "Redo (Ctrl+Y)";
            appearance27.Image = ((object)(Pribedex.Applications.Selmezo.Properties.Resources.texteditor_insert_link));
            buttonTool15.SharedPropsInternal.AppearancesSmall.Appearance = appearance27;
            buttonTool15.SharedPropsInternal.Caption = "Insert Link to File";
            buttonTool15.SharedPropsInternal.ToolTipTitle = "Insert Link to File";
            appearance28.Image = ((object)(Pribedex.Applications.Selmezo.Properties.Resources.InsertThumbnail));
            buttonTool16.SharedPropsInternal.AppearancesSmall.Appearance = appearance28;
            buttonTool16.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageOnlyOnLargeToolbars;
            buttonTool16.SharedPropsInternal.ToolTipText = "Insert a thumbnail of a picture. After inserting, the thumbnail can be opened by " +
    "holding the Ctrl key while clicking.";
            buttonTool16.SharedPropsInternal.ToolTipTitle = "Insert Thumbnail";
            buttonTool16.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool17,
            buttonTool18,
            buttonTool19,
            buttonTool20});
            appearance29.Image = ((object)(Pribedex.Applications.Selmezo.Properties.Resources.InsertThumbnail_Small));
            buttonTool21.SharedPropsInternal.AppearancesSmall.Appearance = appearance29;
            buttonTool21.SharedPropsInternal.Caption = "Small";
            buttonTool21.SharedPropsInternal.ToolTipText = "Insert a small thumbnail. The thumbnail will be resized no larger than 128 x 128 " +
    "pixels.";
            buttonTool21.SharedPropsInternal.ToolTipTitle = "Insert Small-Sized Thumbnail";
            appearance30.Image = ((object)(Pribedex.Applications.Selmezo.Properties.Resources.InsertThumbnail_Medium));
            buttonTool22.SharedPropsInternal.AppearancesSmall.Appearance = appearance30;
            buttonTool22.SharedPropsInternal.Caption = "Medium";
            buttonTool22.SharedPropsInternal.ToolTipText = "Insert a medium thumbnail. The thumbnail will be resized no larger than 256 x 256" +
    " pixels.";
            buttonTool22.SharedPropsInternal.ToolTipTitle = "Insert Medium-Sized Thumbnail";
            appearance31.Image = ((object)(Pribedex.Applications.Selmezo.Properties.Resources.InsertPictureHS));
            buttonTool46.SharedPropsInternal.AppearancesSmall.Appearance = appearance31;
            buttonTool46.SharedPropsInternal.Caption = "Large";
            buttonTool46.SharedPropsInternal.ToolTipText = "Insert a large thumbnail. The thumbnail will be resized to no larger than 512 x " +
    "512 pixels.";
            buttonTool46.SharedPropsInternal.ToolTipTitle = "Insert Large-Sized Thumbnail";
            appearance32.Image = ((object)(Pribedex.Applications.Selmezo.Properties.Resources.InsertThumbnail_Tiny));
            buttonTool47.SharedPropsInternal.AppearancesSmall.Appearance = appearance32;
            buttonTool47.SharedPropsInternal.Caption = "Tiny";
            buttonTool47.SharedPropsInternal.ToolTipText = "Insert a tiny thumbnail. The thumbnail will be resized to no larger than 64 x 64 " +
    "pixels.";
            buttonTool47.SharedPropsInternal.ToolTipTitle = "Insert Tiny-Sized Thumbnail";
            buttonTool36.Settings.ToolDisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.TextOnlyAlways;
            appearance33.Image = ((object)(Pribedex.Applications.Selmezo.Properties.Resources.alignleft));
            buttonTool36.SharedPropsInternal.AppearancesLarge.Appearance = appearance33;
            appearance34.Image = ((object)(Pribedex.Applications.Selmezo.Properties.Resources.alignleft));
            buttonTool36.SharedPropsInternal.AppearancesSmall.Appearance = appearance34;
            buttonTool36.SharedPropsInternal.Caption = "Align";
            buttonTool36.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.TextOnlyAlways;
            appearance35.Image = ((object)(Pribedex.Applications.Selmezo.Properties.Resources.spell_check_16));
            buttonTool37.SharedPropsInternal.AppearancesSmall.Appearance = appearance35;
            buttonTool37.SharedPropsInternal.Caption = "Spell Checker";
            buttonTool37.SharedPropsInternal.Shortcut = System.Windows.Forms.Shortcut.F7;
            buttonTool37.SharedPropsInternal.ToolTipText = "Run a spell check on the current text.";
            buttonTool37.SharedPropsInternal.ToolTipTitle = "Spell Check (F7)";
            appearance36.Image = ((object)(Pribedex.Applications.Selmezo.Properties.Resources.auto_check_spelling));
            buttonTool38.SharedPropsInternal.AppearancesSmall.Appearance = appearance36;
            buttonTool38.SharedPropsInternal.Caption = "Show Spelling Errors";
            buttonTool38.SharedPropsInternal.ToolTipText = "Show spelling errors. Misspelled words will be colored red and underlined. Right-" +
    "click a misspelled word to fix it.";
            buttonTool38.SharedPropsInternal.ToolTipTitle = "Show Spelling Errors";
            buttonTool38.SharedPropsInternal.Visible = false;
            appearance37.Image = ((object)(Pribedex.Applications.Selmezo.Properties.Resources.PasteWord));
            buttonTool39.SharedPropsInternal.AppearancesSmall.Appearance = appearance37;
            buttonTool39.SharedPropsInternal.Caption = "Paste From Word";
            buttonTool39.SharedPropsInternal.Shortcut = System.Windows.Forms.Shortcut.CtrlShiftV;
            buttonTool39.SharedPropsInternal.ToolTipText = "Paste text copied from Microsoft Word into the currently selected position.";
            buttonTool39.SharedPropsInternal.ToolTipTitle = "Paste From Microsoft Word (Ctrl+Shift+V)";
            appearance38.Image = ((object)(Pribedex.Applications.Selmezo.Properties.Resources.FindHS));
            buttonTool40.SharedPropsInternal.AppearancesSmall.Appearance = appearance38;
            buttonTool40.SharedPropsInternal.Caption = "Find";
            buttonTool40.SharedPropsInternal.Shortcut = System.Windows.Forms.Shortcut.CtrlF;
            buttonTool40.SharedPropsInternal.ToolTipText = "Find text in the current description.";
            buttonTool40.SharedPropsInternal.ToolTipTitle = "Find (Ctrl+F)";
            appearance39.Image = ((object)(Pribedex.Applications.Selmezo.Properties.Resources.table));
            buttonTool48.SharedPropsInternal.AppearancesSmall.Appearance = appearance39;
            buttonTool48.SharedPropsInternal.Caption = "Table";
            buttonTool48.SharedPropsInternal.ToolTipText = "Insert or edit a table.";
            buttonTool48.SharedPropsInternal.ToolTipTitle = "Table";
            appearance40.Image = ((object)(Pribedex.Applications.Selmezo.Properties.Resources.InsertPictureHS));
            buttonTool49.SharedPropsInternal.AppearancesSmall.Appearance = appearance40;
            buttonTool49.SharedPropsInternal.Caption = "Insert Picture";
            buttonTool49.SharedPropsInternal.ToolTipText = "Insert or edit a picture.";
            buttonTool49.SharedPropsInternal.ToolTipTitle = "Picture";
            appearance41.Image = ((object)(Pribedex.Applications.Selmezo.Properties.Resources.texteditor_insert_url));
            buttonTool50.SharedPropsInternal.AppearancesSmall.Appearance = appearance41;
            buttonTool50.SharedPropsInternal.Caption = "Hyperlink";
            buttonTool50.SharedPropsInternal.Shortcut = System.Windows.Forms.Shortcut.CtrlK;
            buttonTool50.SharedPropsInternal.ToolTipText = "Insert or edit a hyperlink to a webpage or file. The link can be opened from the" +
    " editor by holding the Ctrl key while clicking the link.";
            buttonTool50.SharedPropsInternal.ToolTipTitle = "Hyperlink (Ctrl+K)";
            appearance42.Image = ((object)(Pribedex.Applications.Selmezo.Properties.Resources.SymbolHS));
            buttonTool51.SharedPropsInternal.AppearancesSmall.Appearance = appearance42;
            buttonTool51.SharedPropsInternal.Caption = "Insert Symbols";
            buttonTool51.SharedPropsInternal.ToolTipText = "Insert symbols that are not on your keyboard.";
            buttonTool51.SharedPropsInternal.ToolTipTitle = "Insert Symbols";
            buttonTool52.OptionSetKey = "ListType";
            appearance43.Image = ((object)(Pribedex.Applications.Selmezo.Properties.Resources.List_NumberedHS));
            buttonTool52.SharedPropsInternal.AppearancesSmall.Appearance = appearance43;
            buttonTool52.SharedPropsInternal.Caption = "Numbered List";
            buttonTool52.SharedPropsInternal.ToolTipText = "Start a numbered list.";
            buttonTool52.SharedPropsInternal.ToolTipTitle = "Numbered List";
            buttonTool53.OptionSetKey = "ListType";
            appearance44.Image = ((object)(Pribedex.Applications.Selmezo.Properties.Resources.List_BulletsHS));
            buttonTool53.SharedPropsInternal.AppearancesSmall.Appearance = appearance44;
            buttonTool53.SharedPropsInternal.Caption = "Bullet List";
            buttonTool53.SharedPropsInternal.ToolTipText = "Start a bullet list.";
            buttonTool53.SharedPropsInternal.ToolTipTitle = "Bullet List";
            appearance45.Image = ((object)(Pribedex.Applications.Selmezo.Properties.Resources.OutdentHS));
            buttonTool54.SharedPropsInternal.AppearancesSmall.Appearance = appearance45;
            buttonTool54.SharedPropsInternal.Caption = "Decrease Indent";
            buttonTool54.SharedPropsInternal.ToolTipTitle = "Decrease Indent";
            appearance46.Image = ((object)(Pribedex.Applications.Selmezo.Properties.Resources.IndentHS));
            buttonTool55.SharedPropsInternal.AppearancesSmall.Appearance = appearance46;
            buttonTool55.SharedPropsInternal.Caption = "Increase Intent";
            buttonTool55.SharedPropsInternal.ToolTipTitle = "Increase Indent";
            appearance47.Image = ((object)(Pribedex.Applications.Selmezo.Properties.Resources.strikethrough));
            buttonTool56.SharedPropsInternal.AppearancesSmall.Appearance = appearance47;
            buttonTool56.SharedPropsInternal.Caption = "Strikethrough";
            buttonTool56.SharedPropsInternal.ToolTipText = "Draw a line through the middle of the selected text.";
            buttonTool56.SharedPropsInternal.ToolTipTitle = "Strikethrough";
            appearance48.Image = ((object)(Pribedex.Applications.Selmezo.Properties.Resources.superscript));
            buttonTool57.SharedPropsInternal.AppearancesSmall.Appearance = appearance48;
            buttonTool57.SharedPropsInternal.Caption = "Superscript";
            buttonTool57.SharedPropsInternal.ToolTipText = "Create small letters above the line of text.";
            buttonTool57.SharedPropsInternal.ToolTipTitle = "Superscript";
            appearance49.Image = ((object)(Pribedex.Applications.Selmezo.Properties.Resources.subscript));
            buttonTool58.SharedPropsInternal.AppearancesSmall.Appearance = appearance49;
            buttonTool58.SharedPropsInternal.Caption = "Subscript";
            buttonTool58.SharedPropsInternal.ToolTipText = "Create small letters below the line of text.";
            buttonTool58.SharedPropsInternal.ToolTipTitle = "Subscript";
            buttonTool59.Checked = true;
            buttonTool59.OptionSetKey = "DisplayMode";
            appearance50.Image = ((object)(Pribedex.Applications.Selmezo.Properties.Resources.formatted_text));
            buttonTool59.SharedPropsInternal.AppearancesSmall.Appearance = appearance50;
            buttonTool59.SharedPropsInternal.Caption = "Formatted Text";
            buttonTool60.OptionSetKey = "DisplayMode";
            appearance51.Image = ((object)(Pribedex.Applications.Selmezo.Properties.Resources.plain_text));
            buttonTool60.SharedPropsInternal.AppearancesSmall.Appearance = appearance51;
            buttonTool60.SharedPropsInternal.Caption = "Plain Text";
            buttonTool60.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            appearance54.Image = ((object)(Pribedex.Applications.Selmezo.Properties.Resources.PastePlain));
            buttonTool61.SharedPropsInternal.AppearancesSmall.Appearance = appearance54;
            buttonTool61.SharedPropsInternal.Caption = "Paste Plain Text";
            buttonTool62.OptionSetKey = "DisplayMode";
            appearance52.Image = ((object)(Pribedex.Applications.Selmezo.Properties.Resources.preview_mode));
            buttonTool62.SharedPropsInternal.AppearancesSmall.Appearance = appearance52;
            buttonTool62.SharedPropsInternal.Caption = "Preview Mode";
            appearance53.Image = ((object)(Pribedex.Applications.Selmezo.Properties.Resources.date_time));
            buttonTool43.SharedPropsInternal.AppearancesSmall.Appearance = appearance53;
            buttonTool43.SharedPropsInternal.Caption = "Insert Date and Time";
            this.ultraToolbarsManager.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            fontListTool2,
            comboBoxTool2,
            buttonTool1,
            buttonTool2,
            buttonTool3,
            buttonTool4,
            buttonTool5,
            buttonTool6,
            buttonTool7,
            buttonTool8,
            buttonTool9,
            buttonTool10,
            buttonTool11,
            buttonTool12,
            buttonTool13,
            buttonTool14,
            buttonTool15,
            buttonTool16,
            buttonTool21,
            buttonTool22,
            buttonTool46,
            buttonTool47,
            buttonTool36,
            buttonTool37,
            buttonTool38,
            buttonTool39,
            buttonTool40,
            buttonTool48,
            buttonTool49,
            buttonTool50,
            buttonTool51,
            buttonTool52,
            buttonTool53,
            buttonTool54,
            buttonTool55,
            buttonTool56,
            buttonTool57,
            buttonTool58,
            buttonTool59,
            buttonTool60,
            buttonTool61,
            buttonTool62,
            buttonTool43});
            this.ultraToolbarsManager.UseAppStyling = false;
            this.ultraToolbarsManager.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.ultraToolbarsManager_ToolClick);
            this.ultraToolbarsManager.ToolValueChanged += new Infragistics.Win.UltraWinToolbars.ToolEventHandler(this.ultraToolbarsManager_ToolValueChanged);
            // 
            // _ControlFormattedTextEditor_Toolbars_Dock_Area_Right
            // 
            this._ControlFormattedTextEditor_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._ControlFormattedTextEditor_Toolbars_Dock_Area_Right.BackColor = System.Drawing.SystemColors.Control;
            this._ControlFormattedTextEditor_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._ControlFormattedTextEditor_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ControlFormattedTextEditor_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(1075, 87);
            this._ControlFormattedTextEditor_Toolbars_Dock_Area_Right.Name = "_ControlFormattedTextEditor_Toolbars_Dock_Area_Right";
            this._ControlFormattedTextEditor_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 212);
            this._ControlFormattedTextEditor_Toolbars_Dock_Area_Right.ToolbarsManager = this.ultraToolbarsManager;
            this._ControlFormattedTextEditor_Toolbars_Dock_Area_Right.UseAppStyling = false;
            // 
            // _ControlFormattedTextEditor_Toolbars_Dock_Area_Top
            // 
            this._ControlFormattedTextEditor_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._ControlFormattedTextEditor_Toolbars_Dock_Area_Top.BackColor = System.Drawing.SystemColors.Control;
            this._ControlFormattedTextEditor_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._ControlFormattedTextEditor_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ControlFormattedTextEditor_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._ControlFormattedTextEditor_Toolbars_Dock_Area_Top.Name = "_ControlFormattedTextEditor_Toolbars_Dock_Area_Top";
            this._ControlFormattedTextEditor_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(1075, 87);
            this._ControlFormattedTextEditor_Toolbars_Dock_Area_Top.ToolbarsManager = this.ultraToolbarsManager;
            this._ControlFormattedTextEditor_Toolbars_Dock_Area_Top.UseAppStyling = false;
            // 
            // _ControlFormattedTextEditor_Toolbars_Dock_Area_Bottom
            // 
            this._ControlFormattedTextEditor_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._ControlFormattedTextEditor_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.SystemColors.Control;
            this._ControlFormattedTextEditor_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._ControlFormattedTextEditor_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ControlFormattedTextEditor_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 299);
            this._ControlFormattedTextEditor_Toolbars_Dock_Area_Bottom.Name = "_ControlFormattedTextEditor_Toolbars_Dock_Area_Bottom";
            this._ControlFormattedTextEditor_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(1075, 43);
            this._ControlFormattedTextEditor_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.ultraToolbarsManager;
            this._ControlFormattedTextEditor_Toolbars_Dock_Area_Bottom.UseAppStyling = false;
            // 
            // ultraToolTipManager
            // 
            this.ultraToolTipManager.ContainingControl = this;
            // 
            // ControlFormattedTextEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.ControlFormattedTextEditor_Fill_Panel);
            this.Controls.Add(this._ControlFormattedTextEditor_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._ControlFormattedTextEditor_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._ControlFormattedTextEditor_Toolbars_Dock_Area_Top);
            this.Controls.Add(this._ControlFormattedTextEditor_Toolbars_Dock_Area_Bottom);
            this.Name = "ControlFormattedTextEditor";
            this.Size = new System.Drawing.Size(1075, 342);
            this.ContextMenuStripCustom.ResumeLayout(false);
            this.ControlFormattedTextEditor_Fill_Panel.ResumeLayout(false);
            this.ultraPanel.ClientArea.ResumeLayout(false);
            this.ultraPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditor)).EndInit();
            this.panel1.ResumeLayout(false);
            this.winFormHtmlEditor.ResumeLayout(false);
            this.winFormHtmlEditor.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
