namespace Pribedex.Applications.Selmezo
{
    partial class FormRemoveDuplicates
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            try { this.KeyDown -= new System.Windows.Forms.KeyEventHandler(FormRemoveDuplicates_KeyDown); }
            catch { }

            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn ultraListViewSubItemColumn1 = new Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn("Date");
            Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn ultraListViewSubItemColumn2 = new Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn("Recurrence");
            this.ultraButtonRemove = new Infragistics.Win.Misc.UltraButton();
            this.ultraGroupBoxMain = new Infragistics.Win.Misc.UltraGroupBox();
            this.ultraButtonSelectAll = new Infragistics.Win.Misc.UltraButton();
            this.ultraLabelSelectDuplicates = new Infragistics.Win.Misc.UltraLabel();
            this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.ultraLabelSearchForDuplicates = new Infragistics.Win.Misc.UltraLabel();
            this.ultraComboEditorCalendar = new ControlComboEditor();
            this.ultraListViewDuplicates = new Infragistics.Win.UltraWinListView.UltraListView();
            this.ultraButtonHelp = new Infragistics.Win.Misc.UltraButton();
            this.ultraButtonClose = new Infragistics.Win.Misc.UltraButton();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBoxMain)).BeginInit();
            this.ultraGroupBoxMain.SuspendLayout();
            this.tableLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraComboEditorCalendar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraListViewDuplicates)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraButtonRemove
            // 
            this.ultraButtonRemove.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ultraButtonRemove.Location = new System.Drawing.Point(459, 377);
            this.ultraButtonRemove.MinimumSize = new System.Drawing.Size(0, 26);
            this.ultraButtonRemove.Name = "ultraButtonRemove";
            this.ultraButtonRemove.Size = new System.Drawing.Size(150, 26);
            this.ultraButtonRemove.TabIndex = 5;
            this.ultraButtonRemove.Text = "Remove Duplicates";
            this.ultraButtonRemove.Click += new System.EventHandler(this.ultraButtonRemove_Click);
            // 
            // ultraGroupBoxMain
            // 
            this.ultraGroupBoxMain.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.Rounded4;
            this.ultraGroupBoxMain.Controls.Add(this.ultraButtonSelectAll);
            this.ultraGroupBoxMain.Controls.Add(this.ultraLabelSelectDuplicates);
            this.ultraGroupBoxMain.Controls.Add(this.tableLayoutPanel);
            this.ultraGroupBoxMain.Controls.Add(this.ultraListViewDuplicates);
            this.ultraGroupBoxMain.Controls.Add(this.ultraButtonHelp);
            this.ultraGroupBoxMain.Controls.Add(this.ultraButtonRemove);
            this.ultraGroupBoxMain.Controls.Add(this.ultraButtonClose);
            this.ultraGroupBoxMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraGroupBoxMain.Location = new System.Drawing.Point(0, 0);
            this.ultraGroupBoxMain.Name = "ultraGroupBoxMain";
            this.ultraGroupBoxMain.Size = new System.Drawing.Size(712, 415);
            this.ultraGroupBoxMain.TabIndex = 0;
            // 
            // ultraButtonSelectAll
            // 
            this.ultraButtonSelectAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ultraButtonSelectAll.Location = new System.Drawing.Point(303, 377);
            this.ultraButtonSelectAll.MinimumSize = new System.Drawing.Size(0, 26);
            this.ultraButtonSelectAll.Name = "ultraButtonSelectAll";
            this.ultraButtonSelectAll.Size = new System.Drawing.Size(150, 26);
            this.ultraButtonSelectAll.TabIndex = 4;
            this.ultraButtonSelectAll.Text = "Select All";
            this.ultraButtonSelectAll.Click += new System.EventHandler(this.ultraButtonSelectAll_Click);
            // 
            // ultraLabelSelectDuplicates
            // 
            appearance1.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabelSelectDuplicates.Appearance = appearance1;
            this.ultraLabelSelectDuplicates.AutoSize = true;
            this.ultraLabelSelectDuplicates.Location = new System.Drawing.Point(15, 59);
            this.ultraLabelSelectDuplicates.Name = "ultraLabelSelectDuplicates";
            this.ultraLabelSelectDuplicates.Size = new System.Drawing.Size(165, 14);
            this.ultraLabelSelectDuplicates.TabIndex = 1;
            this.ultraLabelSelectDuplicates.Text = "Select the duplicates to remove:";
            this.ultraLabelSelectDuplicates.Visible = false;
            // 
            // tableLayoutPanel
            // 
            this.tableLayoutPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanel.ColumnCount = 2;
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel.Controls.Add(this.ultraLabelSearchForDuplicates, 0, 0);
            this.tableLayoutPanel.Controls.Add(this.ultraComboEditorCalendar, 1, 0);
            this.tableLayoutPanel.Location = new System.Drawing.Point(12, 12);
            this.tableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel.Name = "tableLayoutPanel";
            this.tableLayoutPanel.RowCount = 1;
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableLayoutPanel.Size = new System.Drawing.Size(688, 26);
            this.tableLayoutPanel.TabIndex = 0;
            // 
            // ultraLabelSearchForDuplicates
            // 
            this.ultraLabelSearchForDuplicates.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            appearance2.BackColor = System.Drawing.Color.Transparent;
            appearance2.TextVAlignAsString = "Middle";
            this.ultraLabelSearchForDuplicates.Appearance = appearance2;
            this.ultraLabelSearchForDuplicates.AutoSize = true;
            this.ultraLabelSearchForDuplicates.Location = new System.Drawing.Point(3, 3);
            this.ultraLabelSearchForDuplicates.Name = "ultraLabelSearchForDuplicates";
            this.ultraLabelSearchForDuplicates.Size = new System.Drawing.Size(192, 20);
            this.ultraLabelSearchForDuplicates.TabIndex = 0;
            this.ultraLabelSearchForDuplicates.Text = "Search for duplicates within calendar:";
            //
            // ultraComboEditorCalendar
            //
            this.ultraComboEditorCalendar.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
            this.ultraComboEditorCalendar.AutoDropDown = false;
            this.ultraComboEditorCalendar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraComboEditorCalendar.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.ultraComboEditorCalendar.Location = new System.Drawing.Point(201, 3);
            this.ultraComboEditorCalendar.MaxDropDownItems = 16;
            this.ultraComboEditorCalendar.Name = "ultraComboEditorCalendar";
            this.ultraComboEditorCalendar.Size = new System.Drawing.Size(484, 21);
            this.ultraComboEditorCalendar.TabIndex = 1;
            this.ultraComboEditorCalendar.TextRenderingMode = Infragistics.Win.TextRenderingMode.GDIPlus;
            this.ultraComboEditorCalendar.ValueChanged += new System.EventHandler(this.ultraComboEditorCalendar_ValueChanged);
            // 
            // ultraListViewDuplicates
            // 
            this.ultraListViewDuplicates.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.ultraListViewDuplicates.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ultraListViewDuplicates.ItemSettings.AllowEdit = Infragistics.Win.DefaultableBoolean.False;
            this.ultraListViewDuplicates.ItemSettings.HideSelection = false;
            this.ultraListViewDuplicates.ItemSettings.SelectionType = Infragistics.Win.UltraWinListView.SelectionType.Single;
            this.ultraListViewDuplicates.Location = new System.Drawing.Point(15, 79);
            this.ultraListViewDuplicates.MainColumn.Key = "Title";
            this.ultraListViewDuplicates.MainColumn.VisiblePositionInDetailsView = 0;
            this.ultraListViewDuplicates.Name = "ultraListViewDuplicates";
            this.ultraListViewDuplicates.Size = new System.Drawing.Size(685, 292);
            ultraListViewSubItemColumn1.Key = "Date";
            ultraListViewSubItemColumn2.Key = "Recurrence";
            this.ultraListViewDuplicates.SubItemColumns.AddRange(new Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn[] {
            ultraListViewSubItemColumn1,
            ultraListViewSubItemColumn2});
            this.ultraListViewDuplicates.TabIndex = 2;
            this.ultraListViewDuplicates.View = Infragistics.Win.UltraWinListView.UltraListViewStyle.Details;
            this.ultraListViewDuplicates.ViewSettingsDetails.AutoFitColumns = Infragistics.Win.UltraWinListView.AutoFitColumns.ResizeAllColumns;
            this.ultraListViewDuplicates.ViewSettingsDetails.CheckBoxStyle = Infragistics.Win.UltraWinListView.CheckBoxStyle.CheckBox;
            this.ultraListViewDuplicates.ViewSettingsDetails.ColumnHeaderStyle = Infragistics.Win.HeaderStyle.Standard;
            this.ultraListViewDuplicates.ViewSettingsDetails.FullRowSelect = true;
            this.ultraListViewDuplicates.ViewSettingsDetails.ImageSize = new System.Drawing.Size(0, 0);
            this.ultraListViewDuplicates.Visible = false;
            this.ultraListViewDuplicates.ItemCheckStateChanged += new Infragistics.Win.UltraWinListView.ItemCheckStateChangedEventHandler(this.ultraListViewDuplicates_ItemCheckStateChanged);
            this.ultraListViewDuplicates.ItemActivated += new Infragistics.Win.UltraWinListView.ItemActivatedEventHandler(this.ultraListViewDuplicates_ItemActivated);
            // 
            // ultraButtonHelp
            // 
            this.ultraButtonHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.ultraButtonHelp.Location = new System.Drawing.Point(15, 377);
            this.ultraButtonHelp.Name = "ultraButtonHelp";
            this.ultraButtonHelp.Size = new System.Drawing.Size(85, 26);
            this.ultraButtonHelp.TabIndex = 3;
            this.ultraButtonHelp.Text = "Help";
            this.ultraButtonHelp.Click += new System.EventHandler(this.ultraButtonHelp_Click);
			// 
			// ultraButtonClose
			// 
			this.ultraButtonClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.ultraButtonClose.Location = new System.Drawing.Point(615, 377);
			this.ultraButtonClose.Name = "ultraButtonClose";
			this.ultraButtonClose.Size = new System.Drawing.Size(85, 26);
			this.ultraButtonClose.TabIndex = 6;
			this.ultraButtonClose.Text = "Close";
			this.ultraButtonClose.Click += new System.EventHandler(this.ultraButtonClose_Click);
			// 
			// FormRemoveDuplicates
			// 
			this.AcceptButton = this.ultraButtonRemove;
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.ClientSize = new System.Drawing.Size(712, 415);
			this.Controls.Add(this.ultraGroupBoxMain);
			this.KeyPreview = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(531, 300);
			this.Name = "FormRemoveDuplicates";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.Text = "Remove Duplicates";
			this.Load += new System.EventHandler(this.FormRemoveDuplicates_Load);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormRemoveDuplicates_KeyDown);
			((System.ComponentModel.ISupportInitialize)(this.ultraGroupBoxMain)).EndInit();
			this.ultraGroupBoxMain.ResumeLayout(false);
			this.ultraGroupBoxMain.PerformLayout();
			this.tableLayoutPanel.ResumeLayout(false);
			this.tableLayoutPanel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.ultraComboEditorCalendar)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraListViewDuplicates)).EndInit();
			this.ResumeLayout(false);

        }

        #endregion

        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBoxMain;
        private Infragistics.Win.Misc.UltraButton ultraButtonClose;
        private Infragistics.Win.Misc.UltraButton ultraButtonRemove;
        private Infragistics.Win.Misc.UltraButton ultraButtonHelp;
        private Infragistics.Win.UltraWinListView.UltraListView ultraListViewDuplicates;
        private Infragistics.Win.Misc.UltraLabel ultraLabelSearchForDuplicates;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel;
        private Infragistics.Win.Misc.UltraLabel ultraLabelSelectDuplicates;
        private Infragistics.Win.Misc.UltraButton ultraButtonSelectAll;
        private ControlComboEditor ultraComboEditorCalendar;
    }
}
