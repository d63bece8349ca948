namespace Pribedex.Applications.Selmezo.GUI_Layer.Controls
{
    public class ControlCategories : System.Windows.Forms.UserControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private Infragistics.Win.UltraWinListView.UltraListView ultraListViewCategories;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor ultraTextEditor;

        public ControlCategories()
        {
            InitializeComponent();
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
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
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ControlCategories));
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton1 = new Infragistics.Win.UltraWinEditors.EditorButton();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinEditors.DropDownEditorButton ultraTextEditorButton1 = new Infragistics.Win.UltraWinEditors.DropDownEditorButton();
            this.ultraListViewCategories = new Infragistics.Win.UltraWinListView.UltraListView();
            this.ultraTextEditor = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            ((System.ComponentModel.ISupportInitialize)(this.ultraListViewCategories)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditor)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraListViewCategories
            // 
            this.ultraListViewCategories.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            appearance2.BackColor = System.Drawing.Color.Transparent;
            appearance2.BackColor2 = System.Drawing.Color.Transparent;
            this.ultraListViewCategories.ItemSettings.ActiveAppearance = appearance2;
            this.ultraListViewCategories.ItemSettings.AllowEdit = Infragistics.Win.DefaultableBoolean.False;
            appearance4.Image = ((object)(resources.GetObject("appearance4.Image")));
            this.ultraListViewCategories.ItemSettings.Appearance = appearance4;
            this.ultraListViewCategories.ItemSettings.HideSelection = false;
            appearance6.BackColor = System.Drawing.Color.Transparent;
            appearance6.BackColor2 = System.Drawing.Color.Transparent;
            appearance6.Image = global::Pribedex.Applications.Selmezo.Properties.Resources.arrow_selected;
            this.ultraListViewCategories.ItemSettings.SelectedAppearance = appearance6;
            this.ultraListViewCategories.ItemSettings.SelectionType = Infragistics.Win.UltraWinListView.SelectionType.Single;
            this.ultraListViewCategories.Location = new System.Drawing.Point(0, 0);
            this.ultraListViewCategories.MainColumn.AllowSorting = Infragistics.Win.DefaultableBoolean.True;
            this.ultraListViewCategories.MainColumn.DataType = typeof(string);
            this.ultraListViewCategories.MainColumn.Sorting = Infragistics.Win.UltraWinListView.Sorting.Ascending;
            this.ultraListViewCategories.MainColumn.Text = "Category List";
            this.ultraListViewCategories.Name = "ultraListViewCategories";
            this.ultraListViewCategories.Size = new System.Drawing.Size(464, 374);
            this.ultraListViewCategories.TabIndex = 1;
            this.ultraListViewCategories.View = Infragistics.Win.UltraWinListView.UltraListViewStyle.Details;
            this.ultraListViewCategories.ViewSettingsDetails.AutoFitColumns = Infragistics.Win.UltraWinListView.AutoFitColumns.ResizeAllColumns;
            this.ultraListViewCategories.ViewSettingsDetails.CheckBoxStyle = Infragistics.Win.UltraWinListView.CheckBoxStyle.CheckBox;
            this.ultraListViewCategories.ViewSettingsDetails.FullRowSelect = true;
            this.ultraListViewCategories.ViewSettingsList.CheckBoxStyle = Infragistics.Win.UltraWinListView.CheckBoxStyle.CheckBox;
            this.ultraListViewCategories.Visible = false;
            // 
            // ultraTextEditor
            // 
            appearance5.TextHAlignAsString = "Center";
            editorButton1.Appearance = appearance5;
            editorButton1.Text = "•••";
            ultraTextEditorButton1.Control = this.ultraListViewCategories;
            this.ultraTextEditor.ButtonsRight.Add(editorButton1);
            this.ultraTextEditor.ButtonsRight.Add(ultraTextEditorButton1);
            this.ultraTextEditor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraTextEditor.Location = new System.Drawing.Point(0, 0);
            this.ultraTextEditor.Name = "ultraTextEditor";
            this.ultraTextEditor.Size = new System.Drawing.Size(464, 21);
            this.ultraTextEditor.TabIndex = 3;
            this.ultraTextEditor.TextRenderingMode = Infragistics.Win.TextRenderingMode.GDI;
            // 
            // ControlCategories
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ultraTextEditor);
            this.Controls.Add(this.ultraListViewCategories);
            this.Name = "ControlCategories";
            this.Size = new System.Drawing.Size(464, 21);
            ((System.ComponentModel.ISupportInitialize)(this.ultraListViewCategories)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditor)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
