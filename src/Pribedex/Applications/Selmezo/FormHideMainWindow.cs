/*
 * Shows a modal confirmation about the main SelmeZo window, with OK, Cancel and a "don't show me
 * this again" check box. The constructor builds the controls, applies localized strings, then
 * loads the icon image. OK stores the inverse of the check box in
 * ProgramSettings.EnableHideMainWindowMessage, while Cancel or Escape close without changing it.
 * The buttons return DialogResult.OK or Cancel to the caller.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using Infragistics.Win;
using Infragistics.Win.Printing;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.Misc;

// *********** Code Automatically added to port forms to Localizable Forms ***********
// If you change a Control's Name, Data type, add or remove Controls you may have
// to modify this code using the instructions given at the end of this code block.
namespace Pribedex.Applications.Selmezo
{
    /// <summary>
    /// Summary description for FormHideMainWindow.
    /// </summary>
    public class FormHideMainWindow : LocalizableForm
    {

		protected override void InitializeStrings()
		{

			if(true == SR.IsInitialized) 
			{
				this.ultraButtonCancel.Text = SR.GetString("CANCEL");
				this.ultraButtonOK.Text = SR.GetString("OK");
				this.ultraCheckEditorDontShow.Text = SR.GetString("DONT_SHOW_ME_THIS_AGAIN");
				// The two localized messages are joined with "\n\n", so the label shows the first
				// message, an empty line, then the redisplay hint.
				this.ultraLabel.Text = SR.GetString("THE_SELMEZO_WINDOW_WILL_BE_MINIMIZED")+"\n\n"+SR.GetString("TO_REDISPLAY_THE_WINDOW");

				this.Text = SR.GetString("CLOSE_SELMEZO");
			}
		}
		
        private System.ComponentModel.IContainer components;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBoxMain;
        private Infragistics.Win.Misc.UltraButton ultraButtonOK;
        private Infragistics.Win.Misc.UltraButton ultraButtonCancel;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ultraCheckEditorDontShow;
        private Infragistics.Win.UltraWinEditors.UltraPictureBox ultraPictureBoxIcon;
        private Infragistics.Win.Misc.UltraLabel ultraLabel;

        public FormHideMainWindow()
        {
            InitializeComponent();
            InitializeStrings();
            // InitializeComponent gives the picture box no image, so it is filled from the project
            // resources here, after the control exists.
            ultraPictureBoxIcon.Image = Properties.Resources.icon64_lite;
        }

        private void ultraButtonOK_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Inverted on purpose: a checked box saves false, turning this message off.
                ProgramSettings.EnableHideMainWindowMessage = !ultraCheckEditorDontShow.Checked;
            }
            catch (Exception ex)
            {
                // A failure to save is shown to the user rather than thrown out of the click
                // handler.
                ErrorHandler.DisplayError(ex);
            }
        }

        private void FormHideMainWindow_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // This only fires because KeyPreview is true; with ControlBox false, Escape and Cancel
            // are the ways to dismiss the form.
            if (e.KeyCode == Keys.Escape)
                Close();
        }

        protected override void Dispose( bool disposing )
        {
            try
            {
                // Any exception from detaching is swallowed so the component and base disposal
                // still run.
                ultraButtonOK.Click -= new EventHandler(ultraButtonOK_Click);
            }
            catch
            { }

            if(disposing
               && components != null
              )
                components.Dispose();

            base.Dispose(disposing);
        }
        #region Code Automatically added by the LocalizableForm Class.
		// This Code is REQUIRED for Visual Inheritance
		// If you change a Control's Name, Data type, add or remove Controls
		// You will have to make the Corresponding Change Below.
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new ComponentResourceManager(typeof(FormHideMainWindow));
            this.ultraButtonOK = new Infragistics.Win.Misc.UltraButton();
            this.ultraGroupBoxMain = new Infragistics.Win.Misc.UltraGroupBox();
            this.ultraButtonCancel = new Infragistics.Win.Misc.UltraButton();
            this.ultraCheckEditorDontShow = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraPictureBoxIcon = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
            this.ultraLabel = new Infragistics.Win.Misc.UltraLabel();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBoxMain)).BeginInit();
            this.ultraGroupBoxMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraCheckEditorDontShow)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraButtonOK
            // 
            this.ultraButtonOK.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
            this.ultraButtonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.ultraButtonOK.Location = new System.Drawing.Point(264, 110);
            this.ultraButtonOK.Name = "ultraButtonOK";
            this.ultraButtonOK.Size = new System.Drawing.Size(85, 26);
            this.ultraButtonOK.TabIndex = 0;
            this.ultraButtonOK.Text = "OK";
            this.ultraButtonOK.Click += new System.EventHandler(this.ultraButtonOK_Click);
            // 
            // ultraGroupBoxMain
            // 
            this.ultraGroupBoxMain.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.RaisedInner;
            this.ultraGroupBoxMain.Controls.Add(this.ultraButtonOK);
            this.ultraGroupBoxMain.Controls.Add(this.ultraButtonCancel);
            this.ultraGroupBoxMain.Controls.Add(this.ultraCheckEditorDontShow);
            this.ultraGroupBoxMain.Controls.Add(this.ultraPictureBoxIcon);
            this.ultraGroupBoxMain.Controls.Add(this.ultraLabel);
            this.ultraGroupBoxMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraGroupBoxMain.Location = new System.Drawing.Point(0, 0);
            this.ultraGroupBoxMain.Name = "ultraGroupBoxMain";
            this.ultraGroupBoxMain.Size = new System.Drawing.Size(452, 148);
            this.ultraGroupBoxMain.TabIndex = 2;
            // 
            // ultraButtonCancel
            // 
            this.ultraButtonCancel.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
            this.ultraButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.ultraButtonCancel.Location = new System.Drawing.Point(355, 110);
            this.ultraButtonCancel.Name = "ultraButtonCancel";
            this.ultraButtonCancel.Size = new System.Drawing.Size(85, 26);
            this.ultraButtonCancel.TabIndex = 1;
            this.ultraButtonCancel.Text = "Cancel";
            // 
            // ultraCheckEditorDontShow
            // 
            this.ultraCheckEditorDontShow.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
            appearance4.BackColor = System.Drawing.Color.Transparent;
            this.ultraCheckEditorDontShow.Appearance = appearance4;
            this.ultraCheckEditorDontShow.AutoSize = true;
            this.ultraCheckEditorDontShow.BackColor = System.Drawing.Color.Transparent;
            this.ultraCheckEditorDontShow.BackColorInternal = System.Drawing.Color.Transparent;
            this.ultraCheckEditorDontShow.Location = new System.Drawing.Point(12, 115);
            this.ultraCheckEditorDontShow.Name = "ultraCheckEditorDontShow";
            this.ultraCheckEditorDontShow.Size = new System.Drawing.Size(158, 17);
            this.ultraCheckEditorDontShow.TabIndex = 5;
            this.ultraCheckEditorDontShow.Text = "&Don\'t show me this again.";
            this.ultraCheckEditorDontShow.UseMnemonics = true;
            // 
            // ultraPictureBoxIcon
            // 
            this.ultraPictureBoxIcon.BackColor = System.Drawing.Color.Transparent;
            this.ultraPictureBoxIcon.BorderShadowColor = System.Drawing.Color.Empty;
            this.ultraPictureBoxIcon.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.ultraPictureBoxIcon.Location = new System.Drawing.Point(12, 12);
            this.ultraPictureBoxIcon.Name = "ultraPictureBoxIcon";
            this.ultraPictureBoxIcon.Size = new System.Drawing.Size(64, 64);
            this.ultraPictureBoxIcon.TabIndex = 2;
            // 
            // ultraLabel
            // 
            this.ultraLabel.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right;
            appearance10.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel.Appearance = appearance10;
            this.ultraLabel.Location = new System.Drawing.Point(90, 12);
            this.ultraLabel.Name = "ultraLabel";
            this.ultraLabel.Size = new System.Drawing.Size(350, 95);
            this.ultraLabel.TabIndex = 3;
            this.ultraLabel.Text = resources.GetString("ultraLabel.Text");
            // 
            // FormHideMainWindow
            // 
            this.AcceptButton = this.ultraButtonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(452, 148);
            this.ControlBox = false;
            this.Controls.Add(this.ultraGroupBoxMain);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.Name = "FormHideMainWindow";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "Close SelmeZo";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormHideMainWindow_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBoxMain)).EndInit();
            this.ultraGroupBoxMain.ResumeLayout(false);
            this.ultraGroupBoxMain.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraCheckEditorDontShow)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
