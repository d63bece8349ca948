namespace Pribedex.Applications.Selmezo
{
    partial class ControlEventActionRunProgram
    {
        private System.ComponentModel.IContainer components = null;

        #region Component Designer generated code

        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton1 = new Infragistics.Win.UltraWinEditors.EditorButton();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
            this.ultraGroupBoxRunProgram = new Infragistics.Win.Misc.UltraGroupBox();
            this.ultraTextEditorRunProgramParams = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraComboEditorRunProgramName = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ultraLabelProgram = new Infragistics.Win.Misc.UltraLabel();
            this.ultraButtonActionPreview = new Infragistics.Win.Misc.UltraButton();
            this.ultraLabelParameters = new Infragistics.Win.Misc.UltraLabel();
            this.ultraOptionSet = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
            this.openFileDialogProgram = new System.Windows.Forms.OpenFileDialog();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBoxRunProgram)).BeginInit();
            this.ultraGroupBoxRunProgram.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditorRunProgramParams)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraComboEditorRunProgramName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraOptionSet)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraGroupBoxRunProgram
            // 
            appearance1.BackColor = System.Drawing.Color.Transparent;
            this.ultraGroupBoxRunProgram.Appearance = appearance1;
            this.ultraGroupBoxRunProgram.Controls.Add(this.ultraTextEditorRunProgramParams);
            this.ultraGroupBoxRunProgram.Controls.Add(this.ultraComboEditorRunProgramName);
            this.ultraGroupBoxRunProgram.Controls.Add(this.ultraLabelProgram);
            this.ultraGroupBoxRunProgram.Controls.Add(this.ultraButtonActionPreview);
            this.ultraGroupBoxRunProgram.Controls.Add(this.ultraLabelParameters);
            this.ultraGroupBoxRunProgram.Controls.Add(this.ultraOptionSet);
            this.ultraGroupBoxRunProgram.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraGroupBoxRunProgram.Location = new System.Drawing.Point(0, 0);
            this.ultraGroupBoxRunProgram.Name = "ultraGroupBoxRunProgram";
            this.ultraGroupBoxRunProgram.Size = new System.Drawing.Size(416, 238);
            this.ultraGroupBoxRunProgram.TabIndex = 0;
            this.ultraGroupBoxRunProgram.Text = "Open a Program, File, or URL";
            // 
            // ultraTextEditorRunProgramParams
            // 
            this.ultraTextEditorRunProgramParams.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.ultraTextEditorRunProgramParams.Location = new System.Drawing.Point(121, 114);
            this.ultraTextEditorRunProgramParams.Name = "ultraTextEditorRunProgramParams";
            this.ultraTextEditorRunProgramParams.Size = new System.Drawing.Size(289, 21);
            this.ultraTextEditorRunProgramParams.TabIndex = 5;
            this.ultraTextEditorRunProgramParams.TextRenderingMode = Infragistics.Win.TextRenderingMode.GDI;
            this.ultraTextEditorRunProgramParams.ValueChanged += new System.EventHandler(this.ultraTextEditorRunProgramParams_ValueChanged);
            // 
            // ultraComboEditorRunProgramName
            // 
            this.ultraComboEditorRunProgramName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.ultraComboEditorRunProgramName.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            appearance2.TextHAlignAsString = "Center";
            editorButton1.Appearance = appearance2;
            editorButton1.Text = "•••";
            this.ultraComboEditorRunProgramName.ButtonsRight.Add(editorButton1);
            this.ultraComboEditorRunProgramName.Location = new System.Drawing.Point(121, 91);
            this.ultraComboEditorRunProgramName.MaxDropDownItems = 16;
            this.ultraComboEditorRunProgramName.MaxMRUItems = 10;
            this.ultraComboEditorRunProgramName.Name = "ultraComboEditorRunProgramName";
            this.ultraComboEditorRunProgramName.Size = new System.Drawing.Size(289, 21);
            this.ultraComboEditorRunProgramName.TabIndex = 3;
            this.ultraComboEditorRunProgramName.TextRenderingMode = Infragistics.Win.TextRenderingMode.GDI;
            this.ultraComboEditorRunProgramName.ValueChanged += new System.EventHandler(this.ultraComboEditorRunProgramName_ValueChanged);
            this.ultraComboEditorRunProgramName.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.ultraComboEditorRunProgramName_EditorButtonClick);
            this.ultraComboEditorRunProgramName.TextChanged += new System.EventHandler(this.ultraComboEditorRunProgramName_TextChanged);
            // 
            // ultraLabelProgram
            // 
            appearance3.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabelProgram.Appearance = appearance3;
            this.ultraLabelProgram.AutoSize = true;
            this.ultraLabelProgram.Location = new System.Drawing.Point(12, 95);
            this.ultraLabelProgram.Name = "ultraLabelProgram";
            this.ultraLabelProgram.Size = new System.Drawing.Size(63, 14);
            this.ultraLabelProgram.TabIndex = 2;
            this.ultraLabelProgram.Text = "Executable:";
            // 
            // ultraButtonActionPreview
            // 
            this.ultraButtonActionPreview.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ultraButtonActionPreview.Enabled = false;
            this.ultraButtonActionPreview.Location = new System.Drawing.Point(286, 141);
            this.ultraButtonActionPreview.Name = "ultraButtonActionPreview";
            this.ultraButtonActionPreview.Size = new System.Drawing.Size(124, 26);
            this.ultraButtonActionPreview.TabIndex = 1;
            this.ultraButtonActionPreview.Text = "Run Now";
            this.ultraButtonActionPreview.Click += new System.EventHandler(this.ultraButtonActionPreview_Click);
            // 
            // ultraLabelParameters
            // 
            appearance4.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabelParameters.Appearance = appearance4;
            this.ultraLabelParameters.AutoSize = true;
            this.ultraLabelParameters.Location = new System.Drawing.Point(12, 118);
            this.ultraLabelParameters.Name = "ultraLabelParameters";
            this.ultraLabelParameters.Size = new System.Drawing.Size(66, 14);
            this.ultraLabelParameters.TabIndex = 4;
            this.ultraLabelParameters.Text = "Parameters:";
            // 
            // ultraOptionSet
            // 
            this.ultraOptionSet.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)));
            this.ultraOptionSet.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.ultraOptionSet.CheckedIndex = 0;
            valueListItem1.DataValue = "Run a program";
            valueListItem2.DataValue = "Open a file or document";
            valueListItem3.DataValue = "Open a web page URL";
            this.ultraOptionSet.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2,
            valueListItem3});
            this.ultraOptionSet.ItemSpacingVertical = 6;
            this.ultraOptionSet.Location = new System.Drawing.Point(12, 25);
            this.ultraOptionSet.Name = "ultraOptionSet";
            this.ultraOptionSet.Size = new System.Drawing.Size(393, 199);
            this.ultraOptionSet.TabIndex = 0;
            this.ultraOptionSet.Text = "Run a program";
            this.ultraOptionSet.ValueChanged += new System.EventHandler(this.ultraOptionSet_ValueChanged);
            // 
            // openFileDialogProgram
            // 
            this.openFileDialogProgram.InitialDirectory = "ProgramFiles";
            this.openFileDialogProgram.RestoreDirectory = true;
            this.openFileDialogProgram.Title = "Select a Program to Run at Event's Starting Time";
            // 
            // ControlEventActionRunProgram
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.ultraGroupBoxRunProgram);
            this.Name = "ControlEventActionRunProgram";
            this.Size = new System.Drawing.Size(416, 238);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBoxRunProgram)).EndInit();
            this.ultraGroupBoxRunProgram.ResumeLayout(false);
            this.ultraGroupBoxRunProgram.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditorRunProgramParams)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraComboEditorRunProgramName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraOptionSet)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBoxRunProgram;
        private Infragistics.Win.Misc.UltraLabel ultraLabelProgram;
        private Infragistics.Win.Misc.UltraButton ultraButtonActionPreview;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor ultraTextEditorRunProgramParams;
        private Infragistics.Win.Misc.UltraLabel ultraLabelParameters;
        private System.Windows.Forms.OpenFileDialog openFileDialogProgram;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor ultraComboEditorRunProgramName;
        private Infragistics.Win.UltraWinEditors.UltraOptionSet ultraOptionSet;
    }
}
