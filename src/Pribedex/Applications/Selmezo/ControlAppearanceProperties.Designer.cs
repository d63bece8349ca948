using Pribedex.Applications.Selmezo.Properties;
namespace Pribedex.Applications.Selmezo
{
	partial class ControlAppearanceProperties
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private Infragistics.Win.UltraWinEditors.UltraComboEditor ultraComboEditorGradientStyle;
		private Infragistics.Win.Misc.UltraLabel ultraLabelBackgroundColor;
		private Infragistics.Win.Misc.UltraLabel ultraLabelFontColor;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor ultraCheckEditorUnderline;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor ultraCheckEditorItalic;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor ultraCheckEditorBold;
		private Infragistics.Win.Misc.UltraLabel ultraLabelFont;
		private Infragistics.Win.UltraWinEditors.UltraComboEditor ultraComboEditorFontSize;
		private Infragistics.Win.UltraWinEditors.UltraFontNameEditor ultraFontNameEditor;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _ControlEventListView_Toolbars_Dock_Area_Top;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _ControlEventListView_Toolbars_Dock_Area_Bottom;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _ControlEventListView_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _ControlEventListView_Toolbars_Dock_Area_Right;
        private System.Windows.Forms.Panel ControlAppearanceProperties_Fill_Panel;
		private Infragistics.Win.Misc.UltraButton ultraButtonRandom;
		private ControlColorPicker controlColorPickerText;
		private ControlColorPicker controlColorPickerBack2;
		private ControlColorPicker controlColorPickerBack1;
		private Infragistics.Win.UltraWinToolTip.UltraToolTipManager ultraToolTipManager;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor ultraCheckEditorRight;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor ultraCheckEditorCenter;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor ultraCheckEditorLeft;
		private Infragistics.Win.Misc.UltraLabel ultraLabelTextAlignment;
        private System.Windows.Forms.Panel panelControls;
        
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
            try
            {
                this.ultraComboEditorGradientStyle.ValueChanged -= new System.EventHandler(this.ultraComboEditorGradientStyle_ValueChanged);
                this.ultraCheckEditorUnderline.CheckedChanged -= new System.EventHandler(this.ultraCheckEditorUnderline_CheckedChanged);
                this.ultraCheckEditorItalic.CheckedChanged -= new System.EventHandler(this.ultraCheckEditorItalic_CheckedChanged);
                this.ultraCheckEditorBold.CheckedChanged -= new System.EventHandler(this.ultraCheckEditorBold_CheckedChanged);
                this.ultraComboEditorFontSize.ValueChanged -= new System.EventHandler(this.ultraComboEditorFontSize_ValueChanged);
                this.ultraFontNameEditor.ValueChanged -= new System.EventHandler(this.ultraFontNameEditor_ValueChanged);
                this.ultraButtonRandom.Click -= new System.EventHandler(this.ultraButtonRandom_Click);
                this.ultraCheckEditorRight.BeforeCheckStateChanged -= new Infragistics.Win.CheckEditor.BeforeCheckStateChangedHandler(this.ultraCheckEditorRight_BeforeCheckStateChanged);
                this.ultraCheckEditorRight.CheckedChanged -= new System.EventHandler(this.ultraCheckEditorRight_CheckedChanged);
                this.ultraCheckEditorCenter.BeforeCheckStateChanged -= new Infragistics.Win.CheckEditor.BeforeCheckStateChangedHandler(this.ultraCheckEditorCenter_BeforeCheckStateChanged);
                this.ultraCheckEditorCenter.CheckedChanged -= new System.EventHandler(this.ultraCheckEditorCenter_CheckedChanged);
                this.ultraCheckEditorLeft.BeforeCheckStateChanged -= new Infragistics.Win.CheckEditor.BeforeCheckStateChangedHandler(this.ultraCheckEditorLeft_BeforeCheckStateChanged);
                this.ultraCheckEditorLeft.CheckedChanged -= new System.EventHandler(this.ultraCheckEditorLeft_CheckedChanged);
                this.controlColorPickerBack2.ColorChanged -= new System.EventHandler(this.controlColorPickerBack2_ColorChanged);
                this.controlColorPickerBack1.ColorChanged -= new System.EventHandler(this.controlColorPickerBack1_ColorChanged);
                this.controlColorPickerText.ColorChanged -= new System.EventHandler(this.controlColorPickerText_ColorChanged);
                Load -= ControlAppearanceProperties_Load;
                Resize -= ControlAppearanceProperties_Resize;
            }
            catch { }

            if (m_appearance != null)
            {
                m_appearance.Dispose();
            }

            if (disposing && (components != null))
            {
                components.Dispose();
            }

			base.Dispose(disposing);
		}

		#region Component Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem4 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem5 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem6 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem7 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem8 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance26 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem9 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance29 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem10 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance31 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem11 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance32 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem12 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance33 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem13 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance34 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem14 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance35 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem15 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance36 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem16 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance37 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem17 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance38 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem33 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance46 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance39 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance40 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance41 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance42 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance43 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance44 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem18 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem19 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem20 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem21 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem22 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem23 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem24 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem25 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem26 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem27 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem28 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem29 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem30 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem31 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem32 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo1 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("Click this button to generate a random appearance.", Infragistics.Win.ToolTipImage.Default, null, Infragistics.Win.DefaultableBoolean.Default);
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance17_1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance45 = new Infragistics.Win.Appearance();
            this.ultraComboEditorGradientStyle = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ultraLabelBackgroundColor = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabelFontColor = new Infragistics.Win.Misc.UltraLabel();
            this.ultraCheckEditorUnderline = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraCheckEditorItalic = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraCheckEditorBold = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraLabelFont = new Infragistics.Win.Misc.UltraLabel();
            this.ultraComboEditorFontSize = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ultraFontNameEditor = new Infragistics.Win.UltraWinEditors.UltraFontNameEditor();
            this.ultraButtonRandom = new Infragistics.Win.Misc.UltraButton();
            this._ControlEventListView_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._ControlEventListView_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._ControlEventListView_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._ControlEventListView_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.ControlAppearanceProperties_Fill_Panel = new System.Windows.Forms.Panel();
            this.panelControls = new System.Windows.Forms.Panel();
            this.ultraCheckEditorRight = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraCheckEditorCenter = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraCheckEditorLeft = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.controlColorPickerBack2 = new Pribedex.Applications.Selmezo.ControlColorPicker();
            this.controlColorPickerBack1 = new Pribedex.Applications.Selmezo.ControlColorPicker();
            this.controlColorPickerText = new Pribedex.Applications.Selmezo.ControlColorPicker();
            this.ultraLabelTextAlignment = new Infragistics.Win.Misc.UltraLabel();
            this.ultraToolTipManager = new Infragistics.Win.UltraWinToolTip.UltraToolTipManager(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.ultraComboEditorGradientStyle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraCheckEditorUnderline)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraCheckEditorItalic)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraCheckEditorBold)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraComboEditorFontSize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraFontNameEditor)).BeginInit();
            this.ControlAppearanceProperties_Fill_Panel.SuspendLayout();
            this.panelControls.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraCheckEditorRight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraCheckEditorCenter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraCheckEditorLeft)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraComboEditorGradientStyle
            // 
            this.ultraComboEditorGradientStyle.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            appearance5.BackGradientStyle = Infragistics.Win.GradientStyle.None;
            valueListItem1.Appearance = appearance5;
            valueListItem1.DataValue = "None";
            valueListItem1.DisplayText = "No Gradient";
            appearance8.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            valueListItem2.Appearance = appearance8;
            valueListItem2.DataValue = "Vertical";
            appearance11.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            valueListItem3.Appearance = appearance11;
            valueListItem3.DataValue = "Horizontal";
            appearance14.BackGradientStyle = Infragistics.Win.GradientStyle.BackwardDiagonal;
            valueListItem4.Appearance = appearance14;
            valueListItem4.DataValue = "Backward Diagonal";
            appearance17.BackGradientStyle = Infragistics.Win.GradientStyle.ForwardDiagonal;
            valueListItem5.Appearance = appearance17;
            valueListItem5.DataValue = "Forward Diagonal";
            appearance20.BackGradientStyle = Infragistics.Win.GradientStyle.HorizontalBump;
            valueListItem6.Appearance = appearance20;
            valueListItem6.DataValue = "Horizontal Bump";
            appearance23.BackGradientStyle = Infragistics.Win.GradientStyle.VerticalBump;
            valueListItem7.Appearance = appearance23;
            valueListItem7.DataValue = "Vertical Bump";
            appearance26.BackGradientStyle = Infragistics.Win.GradientStyle.Circular;
            valueListItem8.Appearance = appearance26;
            valueListItem8.DataValue = "Circular";
            appearance29.BackGradientStyle = Infragistics.Win.GradientStyle.Rectangular;
            valueListItem9.Appearance = appearance29;
            valueListItem9.DataValue = "Rectangular";
            appearance31.BackGradientStyle = Infragistics.Win.GradientStyle.Elliptical;
            valueListItem10.Appearance = appearance31;
            valueListItem10.DataValue = "Elliptical";
            appearance32.BackGradientStyle = Infragistics.Win.GradientStyle.GlassTop37;
            valueListItem11.Appearance = appearance32;
            valueListItem11.DataValue = "Glass Top";
            appearance33.BackGradientStyle = Infragistics.Win.GradientStyle.GlassBottom37;
            valueListItem12.Appearance = appearance33;
            valueListItem12.DataValue = "Glass Bottom";
            appearance34.BackGradientStyle = Infragistics.Win.GradientStyle.GlassLeft37;
            valueListItem13.Appearance = appearance34;
            valueListItem13.DataValue = "Glass Left";
            appearance35.BackGradientStyle = Infragistics.Win.GradientStyle.GlassRight37;
            valueListItem14.Appearance = appearance35;
            valueListItem14.DataValue = "Glass Right";
            appearance36.BackGradientStyle = (Infragistics.Win.GradientStyle)35;
            valueListItem15.Appearance = appearance36;
            valueListItem15.DataValue = "Horizontal Glass Top";
            appearance37.BackGradientStyle = (Infragistics.Win.GradientStyle)37;
            valueListItem16.Appearance = appearance37;
            valueListItem16.DataValue = "Horizontal Glass Bottom";
            appearance38.BackGradientStyle = (Infragistics.Win.GradientStyle)38;
            valueListItem17.Appearance = appearance38;
            valueListItem17.DataValue = "Vertical Glass Left";
            appearance46.BackGradientStyle = (Infragistics.Win.GradientStyle)36;
            valueListItem33.Appearance = appearance46;
            valueListItem33.DataValue = "Vertical Glass Right";
            this.ultraComboEditorGradientStyle.Items.AddRange(new Infragistics.Win.ValueListItem[] {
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
            valueListItem33});
            this.ultraComboEditorGradientStyle.Location = new System.Drawing.Point(137, 81);
            this.ultraComboEditorGradientStyle.MaxDropDownItems = 20;
            this.ultraComboEditorGradientStyle.Name = "ultraComboEditorGradientStyle";
            this.ultraComboEditorGradientStyle.Size = new System.Drawing.Size(161, 21);
            this.ultraComboEditorGradientStyle.TabIndex = 12;
            this.ultraComboEditorGradientStyle.TextRenderingMode = Infragistics.Win.TextRenderingMode.GDIPlus;
            this.ultraComboEditorGradientStyle.ValueChanged += new System.EventHandler(this.ultraComboEditorGradientStyle_ValueChanged);
            // 
            // ultraLabelBackgroundColor
            // 
            appearance39.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabelBackgroundColor.Appearance = appearance39;
            this.ultraLabelBackgroundColor.AutoSize = true;
            this.ultraLabelBackgroundColor.Location = new System.Drawing.Point(0, 85);
            this.ultraLabelBackgroundColor.Name = "ultraLabelBackgroundColor";
            this.ultraLabelBackgroundColor.Size = new System.Drawing.Size(113, 14);
            this.ultraLabelBackgroundColor.TabIndex = 3;
            this.ultraLabelBackgroundColor.Text = "Fill and border colors:";
            // 
            // ultraLabelFontColor
            // 
            appearance40.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabelFontColor.Appearance = appearance40;
            this.ultraLabelFontColor.AutoSize = true;
            this.ultraLabelFontColor.Location = new System.Drawing.Point(0, 59);
            this.ultraLabelFontColor.Name = "ultraLabelFontColor";
            this.ultraLabelFontColor.Size = new System.Drawing.Size(57, 14);
            this.ultraLabelFontColor.TabIndex = 2;
            this.ultraLabelFontColor.Text = "Text color:";
            // 
            // ultraCheckEditorUnderline
            // 
            appearance41.FontData.BoldAsString = "True";
            appearance41.FontData.ItalicAsString = "False";
            appearance41.FontData.UnderlineAsString = "True";
            appearance41.TextHAlignAsString = "Center";
            this.ultraCheckEditorUnderline.Appearance = appearance41;
            this.ultraCheckEditorUnderline.Location = new System.Drawing.Point(246, 3);
            this.ultraCheckEditorUnderline.Name = "ultraCheckEditorUnderline";
            this.ultraCheckEditorUnderline.Size = new System.Drawing.Size(26, 21);
            this.ultraCheckEditorUnderline.Style = Infragistics.Win.EditCheckStyle.Button;
            this.ultraCheckEditorUnderline.TabIndex = 4;
            this.ultraCheckEditorUnderline.Text = "U";
            this.ultraCheckEditorUnderline.CheckedChanged += new System.EventHandler(this.ultraCheckEditorUnderline_CheckedChanged);
            // 
            // ultraCheckEditorItalic
            // 
            appearance42.FontData.BoldAsString = "True";
            appearance42.FontData.ItalicAsString = "True";
            appearance42.TextHAlignAsString = "Center";
            this.ultraCheckEditorItalic.Appearance = appearance42;
            this.ultraCheckEditorItalic.Location = new System.Drawing.Point(221, 3);
            this.ultraCheckEditorItalic.Name = "ultraCheckEditorItalic";
            this.ultraCheckEditorItalic.Size = new System.Drawing.Size(26, 21);
            this.ultraCheckEditorItalic.Style = Infragistics.Win.EditCheckStyle.Button;
            this.ultraCheckEditorItalic.TabIndex = 3;
            this.ultraCheckEditorItalic.Text = "I";
            this.ultraCheckEditorItalic.CheckedChanged += new System.EventHandler(this.ultraCheckEditorItalic_CheckedChanged);
            // 
            // ultraCheckEditorBold
            // 
            appearance43.FontData.BoldAsString = "True";
            appearance43.TextHAlignAsString = "Center";
            this.ultraCheckEditorBold.Appearance = appearance43;
            this.ultraCheckEditorBold.Location = new System.Drawing.Point(196, 3);
            this.ultraCheckEditorBold.Name = "ultraCheckEditorBold";
            this.ultraCheckEditorBold.Size = new System.Drawing.Size(26, 21);
            this.ultraCheckEditorBold.Style = Infragistics.Win.EditCheckStyle.Button;
            this.ultraCheckEditorBold.TabIndex = 2;
            this.ultraCheckEditorBold.Text = "B";
            this.ultraCheckEditorBold.CheckedChanged += new System.EventHandler(this.ultraCheckEditorBold_CheckedChanged);
            // 
            // ultraLabelFont
            // 
            appearance44.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabelFont.Appearance = appearance44;
            this.ultraLabelFont.AutoSize = true;
            this.ultraLabelFont.Location = new System.Drawing.Point(0, 7);
            this.ultraLabelFont.Name = "ultraLabelFont";
            this.ultraLabelFont.Size = new System.Drawing.Size(88, 14);
            this.ultraLabelFont.TabIndex = 0;
            this.ultraLabelFont.Text = "Font name/style:";
            // 
            // ultraComboEditorFontSize
            // 
            this.ultraComboEditorFontSize.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            valueListItem18.DataValue = "5";
            valueListItem19.DataValue = "6";
            valueListItem20.DataValue = "7";
            valueListItem21.DataValue = "8";
            valueListItem22.DataValue = "9";
            valueListItem23.DataValue = "10";
            valueListItem24.DataValue = "11";
            valueListItem25.DataValue = "12";
            valueListItem26.DataValue = "14";
            valueListItem27.DataValue = "16";
            valueListItem28.DataValue = "18";
            valueListItem29.DataValue = "20";
            valueListItem30.DataValue = "22";
            valueListItem31.DataValue = "26";
            valueListItem32.DataValue = "30";
            this.ultraComboEditorFontSize.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem18,
            valueListItem19,
            valueListItem20,
            valueListItem21,
            valueListItem22,
            valueListItem23,
            valueListItem24,
            valueListItem25,
            valueListItem26,
            valueListItem27,
            valueListItem28,
            valueListItem29,
            valueListItem30,
            valueListItem31,
            valueListItem32});
            this.ultraComboEditorFontSize.Location = new System.Drawing.Point(137, 3);
            this.ultraComboEditorFontSize.MaxDropDownItems = 16;
            this.ultraComboEditorFontSize.Name = "ultraComboEditorFontSize";
            this.ultraComboEditorFontSize.Size = new System.Drawing.Size(49, 21);
            this.ultraComboEditorFontSize.TabIndex = 1;
            this.ultraComboEditorFontSize.TextRenderingMode = Infragistics.Win.TextRenderingMode.GDIPlus;
            this.ultraComboEditorFontSize.ValueChanged += new System.EventHandler(this.ultraComboEditorFontSize_ValueChanged);
            // 
            // ultraFontNameEditor
            // 
            this.ultraFontNameEditor.Location = new System.Drawing.Point(6, 3);
            this.ultraFontNameEditor.MaxDropDownItems = 16;
            this.ultraFontNameEditor.Name = "ultraFontNameEditor";
            this.ultraFontNameEditor.Size = new System.Drawing.Size(129, 21);
            this.ultraFontNameEditor.TabIndex = 0;
            this.ultraFontNameEditor.TextRenderingMode = Infragistics.Win.TextRenderingMode.GDIPlus;
            this.ultraFontNameEditor.ValueChanged += new System.EventHandler(this.ultraFontNameEditor_ValueChanged);
            // 
            // ultraButtonRandom
            // 
            this.ultraButtonRandom.AutoSize = true;
            this.ultraButtonRandom.Location = new System.Drawing.Point(137, 55);
            this.ultraButtonRandom.Name = "ultraButtonRandom";
            this.ultraButtonRandom.Size = new System.Drawing.Size(49, 24);
            this.ultraButtonRandom.TabIndex = 9;
            this.ultraButtonRandom.Text = "Splash";
            ultraToolTipInfo1.ToolTipText = "Click this button to generate a random appearance.";
            this.ultraToolTipManager.SetUltraToolTip(this.ultraButtonRandom, ultraToolTipInfo1);
            this.ultraButtonRandom.Click += new System.EventHandler(this.ultraButtonRandom_Click);
            // 
            // _ControlEventListView_Toolbars_Dock_Area_Top
            // 
            this._ControlEventListView_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._ControlEventListView_Toolbars_Dock_Area_Top.BackColor = System.Drawing.SystemColors.Control;
            this._ControlEventListView_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._ControlEventListView_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ControlEventListView_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(6, 0);
            this._ControlEventListView_Toolbars_Dock_Area_Top.Name = "_ControlEventListView_Toolbars_Dock_Area_Top";
            this._ControlEventListView_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(503, 0);
            // 
            // _ControlEventListView_Toolbars_Dock_Area_Bottom
            // 
            this._ControlEventListView_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._ControlEventListView_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.SystemColors.Control;
            this._ControlEventListView_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._ControlEventListView_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ControlEventListView_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(6, 109);
            this._ControlEventListView_Toolbars_Dock_Area_Bottom.Name = "_ControlEventListView_Toolbars_Dock_Area_Bottom";
            this._ControlEventListView_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(503, 0);
            // 
            // _ControlEventListView_Toolbars_Dock_Area_Left
            // 
            this._ControlEventListView_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._ControlEventListView_Toolbars_Dock_Area_Left.BackColor = System.Drawing.SystemColors.Control;
            this._ControlEventListView_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._ControlEventListView_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ControlEventListView_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(6, 0);
            this._ControlEventListView_Toolbars_Dock_Area_Left.Name = "_ControlEventListView_Toolbars_Dock_Area_Left";
            this._ControlEventListView_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 109);
            // 
            // _ControlEventListView_Toolbars_Dock_Area_Right
            // 
            this._ControlEventListView_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._ControlEventListView_Toolbars_Dock_Area_Right.BackColor = System.Drawing.SystemColors.Control;
            this._ControlEventListView_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._ControlEventListView_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ControlEventListView_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(509, 0);
            this._ControlEventListView_Toolbars_Dock_Area_Right.Name = "_ControlEventListView_Toolbars_Dock_Area_Right";
            this._ControlEventListView_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 109);
            // 
            // ControlAppearanceProperties_Fill_Panel
            // 
            this.ControlAppearanceProperties_Fill_Panel.Controls.Add(this.panelControls);
            this.ControlAppearanceProperties_Fill_Panel.Controls.Add(this.ultraLabelTextAlignment);
            this.ControlAppearanceProperties_Fill_Panel.Controls.Add(this.ultraLabelFontColor);
            this.ControlAppearanceProperties_Fill_Panel.Controls.Add(this.ultraLabelFont);
            this.ControlAppearanceProperties_Fill_Panel.Controls.Add(this.ultraLabelBackgroundColor);
            this.ControlAppearanceProperties_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
            this.ControlAppearanceProperties_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ControlAppearanceProperties_Fill_Panel.Location = new System.Drawing.Point(6, 0);
            this.ControlAppearanceProperties_Fill_Panel.MinimumSize = new System.Drawing.Size(460, 77);
            this.ControlAppearanceProperties_Fill_Panel.Name = "ControlAppearanceProperties_Fill_Panel";
            this.ControlAppearanceProperties_Fill_Panel.Size = new System.Drawing.Size(503, 109);
            this.ControlAppearanceProperties_Fill_Panel.TabIndex = 0;
            // 
            // panelControls
            // 
            this.panelControls.Controls.Add(this.ultraFontNameEditor);
            this.panelControls.Controls.Add(this.ultraComboEditorFontSize);
            this.panelControls.Controls.Add(this.ultraCheckEditorRight);
            this.panelControls.Controls.Add(this.ultraCheckEditorBold);
            this.panelControls.Controls.Add(this.ultraCheckEditorCenter);
            this.panelControls.Controls.Add(this.ultraCheckEditorItalic);
            this.panelControls.Controls.Add(this.ultraCheckEditorLeft);
            this.panelControls.Controls.Add(this.ultraCheckEditorUnderline);
            this.panelControls.Controls.Add(this.controlColorPickerBack2);
            this.panelControls.Controls.Add(this.ultraComboEditorGradientStyle);
            this.panelControls.Controls.Add(this.controlColorPickerBack1);
            this.panelControls.Controls.Add(this.ultraButtonRandom);
            this.panelControls.Controls.Add(this.controlColorPickerText);
            this.panelControls.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelControls.Location = new System.Drawing.Point(113, 0);
            this.panelControls.Name = "panelControls";
            this.panelControls.Size = new System.Drawing.Size(390, 109);
            this.panelControls.TabIndex = 4;
            // 
            // ultraCheckEditorRight
            // 
            appearance2.Image = global::Pribedex.Applications.Selmezo.Properties.Resources.alignright16;
            appearance2.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance2.ImageVAlign = Infragistics.Win.VAlign.Middle;
            appearance2.TextHAlignAsString = "Center";
            this.ultraCheckEditorRight.Appearance = appearance2;
            this.ultraCheckEditorRight.Location = new System.Drawing.Point(92, 29);
            this.ultraCheckEditorRight.Name = "ultraCheckEditorRight";
            this.ultraCheckEditorRight.Size = new System.Drawing.Size(43, 21);
            this.ultraCheckEditorRight.Style = Infragistics.Win.EditCheckStyle.Button;
            this.ultraCheckEditorRight.TabIndex = 7;
            this.ultraCheckEditorRight.BeforeCheckStateChanged += new Infragistics.Win.CheckEditor.BeforeCheckStateChangedHandler(this.ultraCheckEditorRight_BeforeCheckStateChanged);
            this.ultraCheckEditorRight.CheckedChanged += new System.EventHandler(this.ultraCheckEditorRight_CheckedChanged);
            // 
            // ultraCheckEditorCenter
            // 
            appearance17_1.Image = global::Pribedex.Applications.Selmezo.Properties.Resources.aligncenter16;
            appearance17_1.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance17_1.ImageVAlign = Infragistics.Win.VAlign.Middle;
            appearance17_1.TextHAlignAsString = "Center";
            this.ultraCheckEditorCenter.Appearance = appearance17_1;
            this.ultraCheckEditorCenter.Location = new System.Drawing.Point(49, 29);
            this.ultraCheckEditorCenter.Name = "ultraCheckEditorCenter";
            this.ultraCheckEditorCenter.Size = new System.Drawing.Size(43, 21);
            this.ultraCheckEditorCenter.Style = Infragistics.Win.EditCheckStyle.Button;
            this.ultraCheckEditorCenter.TabIndex = 6;
            this.ultraCheckEditorCenter.BeforeCheckStateChanged += new Infragistics.Win.CheckEditor.BeforeCheckStateChangedHandler(this.ultraCheckEditorCenter_BeforeCheckStateChanged);
            this.ultraCheckEditorCenter.CheckedChanged += new System.EventHandler(this.ultraCheckEditorCenter_CheckedChanged);
            // 
            // ultraCheckEditorLeft
            // 
            appearance3.Image = global::Pribedex.Applications.Selmezo.Properties.Resources.alignleft16;
            appearance3.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance3.ImageVAlign = Infragistics.Win.VAlign.Middle;
            appearance3.TextHAlignAsString = "Center";
            this.ultraCheckEditorLeft.Appearance = appearance3;
            this.ultraCheckEditorLeft.Checked = true;
            this.ultraCheckEditorLeft.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ultraCheckEditorLeft.Location = new System.Drawing.Point(6, 29);
            this.ultraCheckEditorLeft.Name = "ultraCheckEditorLeft";
            this.ultraCheckEditorLeft.Size = new System.Drawing.Size(43, 21);
            this.ultraCheckEditorLeft.Style = Infragistics.Win.EditCheckStyle.Button;
            this.ultraCheckEditorLeft.TabIndex = 5;
            this.ultraCheckEditorLeft.BeforeCheckStateChanged += new Infragistics.Win.CheckEditor.BeforeCheckStateChangedHandler(this.ultraCheckEditorLeft_BeforeCheckStateChanged);
            this.ultraCheckEditorLeft.CheckedChanged += new System.EventHandler(this.ultraCheckEditorLeft_CheckedChanged);
            // 
            // controlColorPickerBack2
            // 
            this.controlColorPickerBack2.CurrentColor = System.Drawing.Color.FromArgb(((int)(((byte)(57)))), ((int)(((byte)(136)))), ((int)(((byte)(170)))));
            this.controlColorPickerBack2.Location = new System.Drawing.Point(74, 81);
            this.controlColorPickerBack2.MinimumSize = new System.Drawing.Size(44, 21);
            this.controlColorPickerBack2.Name = "controlColorPickerBack2";
            this.controlColorPickerBack2.ShowTransparentColor = true;
            this.controlColorPickerBack2.Size = new System.Drawing.Size(61, 21);
            this.controlColorPickerBack2.TabIndex = 11;
            this.controlColorPickerBack2.ColorChanged += new System.EventHandler(this.controlColorPickerBack2_ColorChanged);
            // 
            // controlColorPickerBack1
            // 
            this.controlColorPickerBack1.CurrentColor = System.Drawing.Color.FromArgb(((int)(((byte)(91)))), ((int)(((byte)(167)))), ((int)(((byte)(200)))));
            this.controlColorPickerBack1.Location = new System.Drawing.Point(6, 81);
            this.controlColorPickerBack1.MinimumSize = new System.Drawing.Size(44, 21);
            this.controlColorPickerBack1.Name = "controlColorPickerBack1";
            this.controlColorPickerBack1.ShowTransparentColor = true;
            this.controlColorPickerBack1.Size = new System.Drawing.Size(62, 21);
            this.controlColorPickerBack1.TabIndex = 10;
            this.controlColorPickerBack1.ColorChanged += new System.EventHandler(this.controlColorPickerBack1_ColorChanged);
            // 
            // controlColorPickerText
            // 
            this.controlColorPickerText.CurrentColor = System.Drawing.Color.Black;
            this.controlColorPickerText.Location = new System.Drawing.Point(6, 55);
            this.controlColorPickerText.MinimumSize = new System.Drawing.Size(44, 21);
            this.controlColorPickerText.Name = "controlColorPickerText";
            this.controlColorPickerText.ShowTransparentColor = true;
            this.controlColorPickerText.Size = new System.Drawing.Size(62, 21);
            this.controlColorPickerText.TabIndex = 8;
            this.controlColorPickerText.ColorChanged += new System.EventHandler(this.controlColorPickerText_ColorChanged);
            // 
            // ultraLabelTextAlignment
            // 
            appearance45.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabelTextAlignment.Appearance = appearance45;
            this.ultraLabelTextAlignment.AutoSize = true;
            this.ultraLabelTextAlignment.Location = new System.Drawing.Point(0, 33);
            this.ultraLabelTextAlignment.Name = "ultraLabelTextAlignment";
            this.ultraLabelTextAlignment.Size = new System.Drawing.Size(82, 14);
            this.ultraLabelTextAlignment.TabIndex = 1;
            this.ultraLabelTextAlignment.Text = "Text alignment:";
            // 
            // ultraToolTipManager
            // 
            this.ultraToolTipManager.ContainingControl = this;
            // 
            // ControlAppearanceProperties
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.ControlAppearanceProperties_Fill_Panel);
            this.Controls.Add(this._ControlEventListView_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._ControlEventListView_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._ControlEventListView_Toolbars_Dock_Area_Top);
            this.Controls.Add(this._ControlEventListView_Toolbars_Dock_Area_Bottom);
            this.MinimumSize = new System.Drawing.Size(420, 77);
            this.Name = "ControlAppearanceProperties";
            this.Padding = new System.Windows.Forms.Padding(6, 0, 0, 0);
            this.Size = new System.Drawing.Size(509, 109);
            this.Load += new System.EventHandler(this.ControlAppearanceProperties_Load);
            this.Resize += new System.EventHandler(this.ControlAppearanceProperties_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.ultraComboEditorGradientStyle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraCheckEditorUnderline)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraCheckEditorItalic)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraCheckEditorBold)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraComboEditorFontSize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraFontNameEditor)).EndInit();
            this.ControlAppearanceProperties_Fill_Panel.ResumeLayout(false);
            this.ControlAppearanceProperties_Fill_Panel.PerformLayout();
            this.panelControls.ResumeLayout(false);
            this.panelControls.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraCheckEditorRight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraCheckEditorCenter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraCheckEditorLeft)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion
	}
}
