/*
 * Shows a modal confirmation that the desktop calendar is about to be hidden, with OK, Cancel and
 * a "don't show me this again" check box. The constructor builds the controls and then swaps in
 * localized strings. OK writes the inverse of the check box into
 * ProgramSettings.EnableHideDesktopMessage, while Cancel or Escape close the dialog without
 * touching that setting. The buttons hand DialogResult.OK or Cancel back to the caller.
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
    /// Summary description for FormHideDesktopCalendar.
    /// </summary>
    public class FormHideDesktopCalendar : LocalizableForm
    {

		protected override void InitializeStrings()
		{

			// When the string table isn't ready, the English text set in InitializeComponent stays
			// on the controls.
			if(true == SR.IsInitialized) 
			{
				this.ultraButtonOK.Text = SR.GetString("OK");
				this.ultraButtonCancel.Text = SR.GetString("CANCEL");
				this.ultraCheckEditorDontShow.Text = SR.GetString("DONT_SHOW_ME_THIS_AGAIN");
				this.ultraLabel.Text = SR.GetString("THE_DESKTOP_CALENDAR_WILL_BE_HIDDEN");

				this.Text = SR.GetString("HIDE_DESKTOP_CALENDAR");
			}
		}
		

        private System.ComponentModel.IContainer components;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBoxMain;
        private Infragistics.Win.Misc.UltraButton ultraButtonOK;
        private Infragistics.Win.Misc.UltraButton ultraButtonCancel;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ultraCheckEditorDontShow;
        private Infragistics.Win.UltraWinEditors.UltraPictureBox ultraPictureBoxQuestion;
        private Infragistics.Win.Misc.UltraLabel ultraLabel;

        public FormHideDesktopCalendar()
        {
			// InitializeComponent must run first, because InitializeStrings writes to the controls
			// it creates and would hit null fields otherwise.
			this.InitializeComponent();
			InitializeStrings();
        }



        private void ultraButtonOK_Click(object sender, System.EventArgs e)
        {
            try
            {
                // The setting is stored inverted: a checked box saves false, so the message is not
                // shown next time.
                ProgramSettings.EnableHideDesktopMessage = !this.ultraCheckEditorDontShow.Checked;
            }
            catch (Exception ex)
            {
                // A failure to save is reported to the user instead of escaping the click handler.
                ErrorHandler.DisplayError(ex);
            }
        }

        private void FormHideDesktopCalendar_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // KeyPreview lets the form see Escape before the focused control does; this matters
            // because ControlBox is false, leaving no title-bar close button.
            if (e.KeyCode == Keys.Escape)
                this.Close();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            try
            {
                // Detaching is wrapped so that an exception here can't stop the component and base
                // disposal below.
                this.ultraButtonOK.Click -= new System.EventHandler(this.ultraButtonOK_Click);
            }
            catch
            {
            }

            if(disposing && components != null)
                components.Dispose();

            base.Dispose(disposing);
        }
        #region Code Automatically added by the LocalizableForm Class.
		// This Code is REQUIRED for Visual Inheritance
		// If you change a Control's Name, Data type, add or remove Controls
		// You will have to make the Corresponding Change Below.
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
			Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormHideDesktopCalendar));
			Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
			this.ultraGroupBoxMain = new Infragistics.Win.Misc.UltraGroupBox();
			this.ultraButtonOK = new Infragistics.Win.Misc.UltraButton();
			this.ultraButtonCancel = new Infragistics.Win.Misc.UltraButton();
			this.ultraCheckEditorDontShow = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.ultraPictureBoxQuestion = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
			this.ultraLabel = new Infragistics.Win.Misc.UltraLabel();
			((System.ComponentModel.ISupportInitialize)(this.ultraGroupBoxMain)).BeginInit();
			this.ultraGroupBoxMain.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ultraCheckEditorDontShow)).BeginInit();
			this.SuspendLayout();
			// 
			// ultraGroupBoxMain
			// 
			this.ultraGroupBoxMain.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.RaisedInner;
			this.ultraGroupBoxMain.Controls.Add(this.ultraButtonOK);
			this.ultraGroupBoxMain.Controls.Add(this.ultraButtonCancel);
			this.ultraGroupBoxMain.Controls.Add(this.ultraCheckEditorDontShow);
			this.ultraGroupBoxMain.Controls.Add(this.ultraPictureBoxQuestion);
			this.ultraGroupBoxMain.Controls.Add(this.ultraLabel);
			this.ultraGroupBoxMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ultraGroupBoxMain.Location = new System.Drawing.Point(0, 0);
			this.ultraGroupBoxMain.Name = "ultraGroupBoxMain";
			this.ultraGroupBoxMain.Size = new System.Drawing.Size(452, 136);
			this.ultraGroupBoxMain.TabIndex = 1;
			// 
			// ultraButtonOK
			// 
			this.ultraButtonOK.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
			this.ultraButtonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.ultraButtonOK.Location = new System.Drawing.Point(264, 98);
			this.ultraButtonOK.Name = "ultraButtonOK";
			this.ultraButtonOK.Size = new System.Drawing.Size(85, 26);
			this.ultraButtonOK.TabIndex = 0;
			this.ultraButtonOK.Text = "OK";
			this.ultraButtonOK.Click += new System.EventHandler(this.ultraButtonOK_Click);
			// 
			// ultraButtonCancel
			// 
			this.ultraButtonCancel.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
			this.ultraButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.ultraButtonCancel.Location = new System.Drawing.Point(355, 98);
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
			this.ultraCheckEditorDontShow.Location = new System.Drawing.Point(12, 103);
			this.ultraCheckEditorDontShow.Name = "ultraCheckEditorDontShow";
			this.ultraCheckEditorDontShow.Size = new System.Drawing.Size(158, 17);
			this.ultraCheckEditorDontShow.TabIndex = 5;
			this.ultraCheckEditorDontShow.Text = "&Don\'t show me this again.";
			this.ultraCheckEditorDontShow.UseMnemonics = true;
			// 
			// ultraPictureBoxQuestion
			// 
			this.ultraPictureBoxQuestion.BackColor = System.Drawing.Color.Transparent;
			this.ultraPictureBoxQuestion.BorderShadowColor = System.Drawing.Color.Empty;
			this.ultraPictureBoxQuestion.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
			this.ultraPictureBoxQuestion.Image = ((object)(resources.GetObject("ultraPictureBoxQuestion.Image")));
			this.ultraPictureBoxQuestion.Location = new System.Drawing.Point(12, 12);
			this.ultraPictureBoxQuestion.Name = "ultraPictureBoxQuestion";
			this.ultraPictureBoxQuestion.Size = new System.Drawing.Size(48, 48);
			this.ultraPictureBoxQuestion.TabIndex = 2;
			// 
			// ultraLabel
			// 
			this.ultraLabel.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right;
			appearance10.BackColor = System.Drawing.Color.Transparent;
			this.ultraLabel.Appearance = appearance10;
			this.ultraLabel.Location = new System.Drawing.Point(74, 12);
			this.ultraLabel.Name = "ultraLabel";
			this.ultraLabel.Size = new System.Drawing.Size(366, 83);
			this.ultraLabel.TabIndex = 3;
			this.ultraLabel.Text = "The Desktop Calendar will be hidden. You can view it again by right-clicking the" +
			" SelmeZo icon in the task tray and selecting the \"Desktop Calendar\" option.";
			// 
			// FormHideDesktopCalendar
			// 
			this.AcceptButton = this.ultraButtonOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.ClientSize = new System.Drawing.Size(452, 136);
			this.ControlBox = false;
			this.Controls.Add(this.ultraGroupBoxMain);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.KeyPreview = true;
			this.Name = "FormHideDesktopCalendar";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.Text = "Hide Desktop Calendar";
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormHideDesktopCalendar_KeyDown);
			((System.ComponentModel.ISupportInitialize)(this.ultraGroupBoxMain)).EndInit();
			this.ultraGroupBoxMain.ResumeLayout(false);
			this.ultraGroupBoxMain.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.ultraCheckEditorDontShow)).EndInit();
			this.ResumeLayout(false);

        }
        #endregion
    }
}
