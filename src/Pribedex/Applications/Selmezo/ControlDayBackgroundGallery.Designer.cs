namespace Pribedex.Applications.Selmezo
{
    partial class ControlDayBackgroundGallery
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private Infragistics.Win.UltraWinEditors.UltraPictureBox ultraPictureBoxPreview;
        private System.Windows.Forms.SplitContainer splitContainer;
        private Infragistics.Win.Misc.UltraLabel ultraLabelCopyright;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor ultraTextEditorURL;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            System.Drawing.Image imgPreview = this.ultraPictureBoxPreview.Image as System.Drawing.Image;
            if (imgPreview != null)
            {
                imgPreview.Dispose();
                this.ultraPictureBoxPreview.Image = null;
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
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ControlDayBackgroundGallery));
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            this.splitContainer = new System.Windows.Forms.SplitContainer();
            this.ultraPictureBoxPreview = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
            this.ultraLabelCopyright = new Infragistics.Win.Misc.UltraLabel();
            this.ultraTextEditorURL = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).BeginInit();
            this.splitContainer.Panel1.SuspendLayout();
            this.splitContainer.Panel2.SuspendLayout();
            this.splitContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditorURL)).BeginInit();
            this.SuspendLayout();
            // 
            // splitContainer
            // 
            this.splitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer.Location = new System.Drawing.Point(0, 0);
            this.splitContainer.Name = "splitContainer";
            // 
            // splitContainer.Panel1
            // 
            this.splitContainer.Panel1.Controls.Add(this.ultraTextEditorURL);
            this.splitContainer.Panel1.Controls.Add(this.ultraLabelCopyright);
            this.splitContainer.Panel1.Padding = new System.Windows.Forms.Padding(8);
            this.splitContainer.Panel1MinSize = 340;
            // 
            // splitContainer.Panel2
            // 
            this.splitContainer.Panel2.Controls.Add(this.ultraPictureBoxPreview);
            this.splitContainer.Panel2.Padding = new System.Windows.Forms.Padding(8);
            this.splitContainer.Size = new System.Drawing.Size(780, 214);
            this.splitContainer.SplitterDistance = 572;
            this.splitContainer.TabIndex = 0;
            // 
            // ultraPictureBoxPreview
            // 
            appearance3.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance3.ImageVAlign = Infragistics.Win.VAlign.Top;
            this.ultraPictureBoxPreview.Appearance = appearance3;
            this.ultraPictureBoxPreview.BackColor = System.Drawing.Color.Transparent;
            this.ultraPictureBoxPreview.BorderShadowColor = System.Drawing.Color.Empty;
            this.ultraPictureBoxPreview.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.ultraPictureBoxPreview.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraPictureBoxPreview.Image = ((object)(resources.GetObject("ultraPictureBoxPreview.Image")));
            this.ultraPictureBoxPreview.Location = new System.Drawing.Point(8, 8);
            this.ultraPictureBoxPreview.Name = "ultraPictureBoxPreview";
            this.ultraPictureBoxPreview.ScaleImage = Infragistics.Win.ScaleImage.OnlyWhenNeeded;
            this.ultraPictureBoxPreview.Size = new System.Drawing.Size(188, 198);
            this.ultraPictureBoxPreview.TabIndex = 0;
            // 
            // ultraLabelCopyright
            // 
            appearance1.TextVAlignAsString = "Bottom";
            this.ultraLabelCopyright.Appearance = appearance1;
            this.ultraLabelCopyright.Dock = System.Windows.Forms.DockStyle.Top;
            this.ultraLabelCopyright.Location = new System.Drawing.Point(8, 8);
            this.ultraLabelCopyright.Name = "ultraLabelCopyright";
            this.ultraLabelCopyright.Padding = new System.Drawing.Size(0, 4);
            this.ultraLabelCopyright.Size = new System.Drawing.Size(556, 38);
            this.ultraLabelCopyright.TabIndex = 7;
            this.ultraLabelCopyright.Text = "Copy an image URL using your web browser. After copying the URL, paste it below:" +
                "";
            this.ultraLabelCopyright.UseAppStyling = false;
            // 
            // ultraTextEditorURL
            // 
            this.ultraTextEditorURL.Dock = System.Windows.Forms.DockStyle.Top;
            this.ultraTextEditorURL.Location = new System.Drawing.Point(8, 46);
            this.ultraTextEditorURL.Name = "ultraTextEditorURL";
            this.ultraTextEditorURL.Size = new System.Drawing.Size(556, 21);
            this.ultraTextEditorURL.TabIndex = 8;
            this.ultraTextEditorURL.TextRenderingMode = Infragistics.Win.TextRenderingMode.GDI;
            this.ultraTextEditorURL.ValueChanged += new System.EventHandler(this.ultraTextEditorURL_ValueChanged);
            // 
            // ControlDayBackgroundGallery
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.splitContainer);
            this.Name = "ControlDayBackgroundGallery";
            this.Size = new System.Drawing.Size(780, 214);
            this.splitContainer.Panel1.ResumeLayout(false);
            this.splitContainer.Panel1.PerformLayout();
            this.splitContainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).EndInit();
            this.splitContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditorURL)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
