namespace Pribedex.Applications.Selmezo
{
    partial class ControlTasks
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.UltraWinEditors.EditorButton buttonEdit = new Infragistics.Win.UltraWinEditors.EditorButton();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn53 = new Infragistics.Win.UltraWinGrid.UltraGridColumn(COL_COMPLETED);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn54 = new Infragistics.Win.UltraWinGrid.UltraGridColumn(COL_TASK);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn55 = new Infragistics.Win.UltraWinGrid.UltraGridColumn(COL_DUE, -1, null, 1, Infragistics.Win.UltraWinGrid.SortIndicator.Ascending, false);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn56 = new Infragistics.Win.UltraWinGrid.UltraGridColumn(COL_STATUS, -1, null, 0, Infragistics.Win.UltraWinGrid.SortIndicator.Ascending, true);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn33 = new Infragistics.Win.UltraWinGrid.UltraGridColumn(COL_OBJECT);
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn73 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn(COL_COMPLETED);
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn74 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn(COL_TASK);
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn75 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn(COL_DUE);
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn76 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn(COL_STATUS);
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn77 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn(COL_OBJECT);
            this.ultraCheckEditorCompleted = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraTextEditorTask = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraDateTimeEditor = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.ultraGridTasks = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.ultraDataSourceTasks = new Infragistics.Win.UltraWinDataSource.UltraDataSource(this.components);
            this.ultraToolTipManager = new Infragistics.Win.UltraWinToolTip.UltraToolTipManager(this.components);
            this.timerRefresh = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.ultraCheckEditorCompleted)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditorTask)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDateTimeEditor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGridTasks)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDataSourceTasks)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraCheckEditorCompleted
            // 
            this.ultraCheckEditorCompleted.Location = new System.Drawing.Point(182, 205);
            this.ultraCheckEditorCompleted.Name = "ultraCheckEditorCompleted";
            this.ultraCheckEditorCompleted.Size = new System.Drawing.Size(120, 20);
            this.ultraCheckEditorCompleted.TabIndex = 1;
            this.ultraCheckEditorCompleted.TextRenderingMode = Infragistics.Win.TextRenderingMode.GDIPlus;
            this.ultraCheckEditorCompleted.Visible = false;
            // 
            // ultraTextEditorTask
            // 
            appearance4.TextHAlignAsString = "Center";
            buttonEdit.Appearance = appearance4;
            buttonEdit.Text = "•••";
            this.ultraTextEditorTask.ButtonsRight.Add(buttonEdit);
            this.ultraTextEditorTask.Location = new System.Drawing.Point(198, 274);
            this.ultraTextEditorTask.Name = "ultraTextEditorTask";
            this.ultraTextEditorTask.Size = new System.Drawing.Size(132, 21);
            this.ultraTextEditorTask.TabIndex = 2;
            this.ultraTextEditorTask.Visible = false;
            this.ultraTextEditorTask.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.ultraTextEditorTask_EditorButtonClick);
            // 
            // ultraDateTimeEditor
            // 
            this.ultraDateTimeEditor.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Never;
            this.ultraDateTimeEditor.FormatString = "";
            this.ultraDateTimeEditor.Location = new System.Drawing.Point(119, 165);
            this.ultraDateTimeEditor.Name = "ultraDateTimeEditor";
            this.ultraDateTimeEditor.PromptChar = ' ';
            this.ultraDateTimeEditor.Size = new System.Drawing.Size(144, 21);
            this.ultraDateTimeEditor.TabIndex = 3;
            this.ultraDateTimeEditor.Visible = false;
            // 
            // ultraGridTasks
            // 
            this.ultraGridTasks.DataSource = this.ultraDataSourceTasks;
            this.ultraGridTasks.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            ultraGridBand1.ColHeadersVisible = false;
            ultraGridColumn53.EditorComponent = this.ultraCheckEditorCompleted;
            ultraGridColumn53.Header.Caption = "";
            ultraGridColumn53.Header.VisiblePosition = 0;
            ultraGridColumn53.MaxWidth = 22;
            ultraGridColumn53.MinWidth = 22;
            ultraGridColumn53.Width = 22;
            ultraGridColumn54.EditorComponent = this.ultraTextEditorTask;
            ultraGridColumn54.Header.VisiblePosition = 1;
            ultraGridColumn54.Width = 283;
            ultraGridColumn55.CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
            ultraGridColumn55.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            ultraGridColumn55.EditorComponent = this.ultraDateTimeEditor;
            ultraGridColumn55.Header.VisiblePosition = 2;
            ultraGridColumn55.MaskInput = "{date}";
            ultraGridColumn55.MaxWidth = 82;
            ultraGridColumn55.MinWidth = 82;
            ultraGridColumn55.PromptChar = ' ';
            ultraGridColumn55.Width = 82;
            ultraGridColumn56.Header.VisiblePosition = 3;
            ultraGridColumn56.Width = 113;
            ultraGridColumn33.ExcludeFromColumnChooser = Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.True;
            ultraGridColumn33.Header.VisiblePosition = 4;
            ultraGridColumn33.Hidden = true;
            ultraGridColumn33.Width = 80;
            ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn53,
            ultraGridColumn54,
            ultraGridColumn55,
            ultraGridColumn56,
            ultraGridColumn33});
            this.ultraGridTasks.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.ultraGridTasks.DisplayLayout.GroupByBox.Hidden = true;
            this.ultraGridTasks.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.FixedAddRowOnBottom;
            this.ultraGridTasks.DisplayLayout.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.NotAllowed;
            this.ultraGridTasks.DisplayLayout.Override.AllowColSwapping = Infragistics.Win.UltraWinGrid.AllowColSwapping.NotAllowed;
            this.ultraGridTasks.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.True;
            this.ultraGridTasks.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.True;
            this.ultraGridTasks.DisplayLayout.Override.ExpansionIndicator = Infragistics.Win.UltraWinGrid.ShowExpansionIndicator.CheckOnExpand;
            this.ultraGridTasks.DisplayLayout.Override.GroupByRowDescriptionMask = "[value]";
            this.ultraGridTasks.DisplayLayout.Override.GroupByRowInitialExpansionState = Infragistics.Win.UltraWinGrid.GroupByRowInitialExpansionState.Expanded;
            this.ultraGridTasks.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.ultraGridTasks.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.ultraGridTasks.DisplayLayout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.AutoFree;
            this.ultraGridTasks.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.ultraGridTasks.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.ultraGridTasks.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.ultraGridTasks.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.ultraGridTasks.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraGridTasks.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.ultraGridTasks.Location = new System.Drawing.Point(0, 0);
            this.ultraGridTasks.Name = "ultraGridTasks";
            this.ultraGridTasks.Size = new System.Drawing.Size(418, 406);
            this.ultraGridTasks.TabIndex = 0;
            this.ultraGridTasks.AfterCellActivate += new System.EventHandler(this.ultraGridTasks_AfterCellActivate);
            this.ultraGridTasks.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.ultraGridTasks_InitializeLayout);
            this.ultraGridTasks.CellChange += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.ultraGridTasks_CellChange);
            this.ultraGridTasks.MouseEnterElement += new Infragistics.Win.UIElementEventHandler(this.ultraGridTasks_MouseEnterElement);
            this.ultraGridTasks.MouseLeaveElement += new Infragistics.Win.UIElementEventHandler(this.ultraGridTasks_MouseLeaveElement);
            this.ultraGridTasks.DoubleClick += new System.EventHandler(this.ultraGridTasks_DoubleClick);
            // 
            // ultraDataSourceTasks
            // 
            ultraDataColumn73.DataType = typeof(bool);
            ultraDataColumn75.DataType = typeof(System.DateTime);
            ultraDataColumn76.DataType = typeof(object);
            ultraDataColumn77.DataType = typeof(object);
            this.ultraDataSourceTasks.Band.Columns.AddRange(new object[] {
            ultraDataColumn73,
            ultraDataColumn74,
            ultraDataColumn75,
            ultraDataColumn76,
            ultraDataColumn77});
            // 
            // ultraToolTipManager
            // 
            this.ultraToolTipManager.ContainingControl = this;
            // 
            // timerRefresh
            // 
            this.timerRefresh.Interval = 1000;
            this.timerRefresh.Tick += new System.EventHandler(this.timerRefresh_Tick);
            // 
            // ControlTasks
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.ultraDateTimeEditor);
            this.Controls.Add(this.ultraTextEditorTask);
            this.Controls.Add(this.ultraCheckEditorCompleted);
            this.Controls.Add(this.ultraGridTasks);
            this.Name = "ControlTasks";
            this.Size = new System.Drawing.Size(418, 406);
            this.Resize += new System.EventHandler(this.ControlTasks_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.ultraCheckEditorCompleted)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditorTask)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDateTimeEditor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGridTasks)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDataSourceTasks)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Infragistics.Win.UltraWinGrid.UltraGrid ultraGridTasks;
        private Infragistics.Win.UltraWinDataSource.UltraDataSource ultraDataSourceTasks;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ultraCheckEditorCompleted;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor ultraTextEditorTask;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor ultraDateTimeEditor;
        private Infragistics.Win.UltraWinToolTip.UltraToolTipManager ultraToolTipManager;
        private System.Windows.Forms.Timer timerRefresh;
    }
}
