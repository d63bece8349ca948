/*
 * Presents find-and-replace inputs but does no searching itself: a host reads FindText,
 * ReplaceWith, MatchCase and MatchWholeWord, subscribes to FindNextCommanded, ReplaceCommanded and
 * ReplaceAllCommanded, and writes any outcome back through Results, which shows it in the bold
 * status label. Each button click raises its event with this form as sender and null event args,
 * so handlers must not rely on the args. The Close button only hides the form, so the host can
 * keep one instance and show it again. Each time it becomes visible, the find box gets focus with
 * its text selected.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using System.ComponentModel;

namespace Pribedex.Applications.Selmezo
{
    /// <summary>
    /// Summary description for FormTranslationSearchReplace.
    /// </summary>
    public class FormTranslationSearchReplace : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBoxMain;
        private Infragistics.Win.Misc.UltraButton ultraButtonReplaceAll;
        private Infragistics.Win.Misc.UltraButton ultraButtonReplace;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor ultraTextEditorReplace;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor ultraTextEditorFind;
        private Infragistics.Win.Misc.UltraButton ultraButtonClose;
        private Infragistics.Win.Misc.UltraButton ultraButtonFindNext;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private Infragistics.Win.Misc.UltraLabel ultraLabelFindWhat;
        private Infragistics.Win.Misc.UltraLabel ultraLabelStatus;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ultraCheckEditorMatchCase;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ultraCheckEditorMatchWholeWord;

        /// <summary>
        /// Raised only when at least one handler is attached; an exception thrown by a handler is
        /// caught in the click method and shown through ErrorHandler instead of propagating.
        /// </summary>
        public event EventHandler ReplaceAllCommanded = null;
        public event EventHandler ReplaceCommanded = null;
        public event EventHandler FindNextCommanded = null;

        /// <summary>
        /// These read and write the controls directly, with no stored copy, so values set by the
        /// host or typed by the user survive a hide and re-show.
        /// </summary>
        public string FindText { get { return ultraTextEditorFind.Text; } set { ultraTextEditorFind.Text = value; } }
        public string ReplaceWith { get { return ultraTextEditorReplace.Text; } set { ultraTextEditorReplace.Text = value; } }
        public bool MatchCase { get { return ultraCheckEditorMatchCase.Checked; } set { ultraCheckEditorMatchCase.Checked = value; } }
        public bool MatchWholeWord { get { return ultraCheckEditorMatchWholeWord.Checked; } set { ultraCheckEditorMatchWholeWord.Checked = value; } }
        public string Results { get { return ultraLabelStatus.Text; } set { ultraLabelStatus.Text = value; } }

        public FormTranslationSearchReplace()
        {
            InitializeComponent();
        }

        private void ultraTextEditorFind_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                // All three action buttons start disabled in the designer and then follow whether
                // the find box holds text; for example, typing "a" enables them and deleting it
                // disables them again, so no event is raised for an empty search string.
                ultraButtonFindNext.Enabled     = ( ultraTextEditorFind.Text.Length > 0 );
                ultraButtonReplace.Enabled      = ( ultraTextEditorFind.Text.Length > 0 );
                ultraButtonReplaceAll.Enabled   = ( ultraTextEditorFind.Text.Length > 0 );                
            }
            catch (Exception Exc)
            {
                ErrorHandler.DisplayError(Exc);
            }
        }

        private void ultraButtonReplaceAll_Click(object sender, EventArgs e)
        {
            try
            {
                if (ReplaceAllCommanded != null) ReplaceAllCommanded(this, null);
            }
            catch (Exception Exc)
            {
                ErrorHandler.DisplayError(Exc);
            }
        }

        private void ultraButtonReplace_Click(object sender, EventArgs e)
        {
            try
            {
                if (ReplaceCommanded != null) ReplaceCommanded(this, null);
            }
            catch (Exception Exc)
            {
                ErrorHandler.DisplayError(Exc);
            }
        }

        private void ultraButtonFindNext_Click(object sender, EventArgs e)
        {
            try
            {
                if (FindNextCommanded != null) FindNextCommanded(this, null);
            }
            catch (Exception Exc)
            {
                ErrorHandler.DisplayError(Exc);
            }
        }

        private void ultraButtonClose_Click(object sender, EventArgs e)
        {
            try
            {
                // Hiding instead of closing keeps the form and the values entered in it alive for
                // the next time the host shows it.
                Hide();
            }
            catch (Exception Exc)
            {
                ErrorHandler.DisplayError(Exc);
            }
        }

        private void FormTranslationSearchReplace_VisibleChanged(object sender, EventArgs e)
        {
            try
            {
                // VisibleChanged fires on both show and hide, so focus moves only when the form is
                // shown; selecting all lets a newly typed term replace the previous one at once.
                if (Visible)
                {
                    ActiveControl = ultraTextEditorFind;
                    ultraTextEditorFind.SelectAll();
                }
            }
            catch (Exception Exc)
            {
                ErrorHandler.DisplayError(Exc);
            }
        }

        private void FormTranslationSearchReplace_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is set, so Escape reaches the form even while a child control has focus;
            // unlike the Close button, this closes the form rather than hiding it.
            if( e.KeyCode == Keys.Escape )
            {
                DialogResult = DialogResult.Cancel;
                Close();
            }
            
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            try
            {
                // Detaches the handlers attached in InitializeComponent before the controls are
                // disposed; any exception here is swallowed so that disposal of components and the
                // base form still runs.
                ultraButtonReplaceAll.Click -= new System.EventHandler(this.ultraButtonReplaceAll_Click);
                ultraButtonReplace.Click -= new System.EventHandler(this.ultraButtonReplace_Click);
                ultraTextEditorFind.ValueChanged -= new System.EventHandler(this.ultraTextEditorFind_ValueChanged);
                ultraButtonClose.Click -= new System.EventHandler(this.ultraButtonClose_Click);
                ultraButtonFindNext.Click -= new System.EventHandler(this.ultraButtonFindNext_Click);
                this.VisibleChanged -= new System.EventHandler(this.FormTranslationSearchReplace_VisibleChanged);
            }
            catch { }

            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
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
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            this.ultraGroupBoxMain = new Infragistics.Win.Misc.UltraGroupBox();
            this.ultraCheckEditorMatchWholeWord = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraCheckEditorMatchCase = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraLabelStatus = new Infragistics.Win.Misc.UltraLabel();
            this.ultraButtonReplaceAll = new Infragistics.Win.Misc.UltraButton();
            this.ultraButtonReplace = new Infragistics.Win.Misc.UltraButton();
            this.ultraTextEditorReplace = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraTextEditorFind = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraButtonClose = new Infragistics.Win.Misc.UltraButton();
            this.ultraButtonFindNext = new Infragistics.Win.Misc.UltraButton();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabelFindWhat = new Infragistics.Win.Misc.UltraLabel();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBoxMain)).BeginInit();
            this.ultraGroupBoxMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraCheckEditorMatchWholeWord)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraCheckEditorMatchCase)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditorReplace)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditorFind)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraGroupBoxMain
            // 
            this.ultraGroupBoxMain.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.Etched;
            this.ultraGroupBoxMain.Controls.Add(this.ultraCheckEditorMatchWholeWord);
            this.ultraGroupBoxMain.Controls.Add(this.ultraCheckEditorMatchCase);
            this.ultraGroupBoxMain.Controls.Add(this.ultraLabelStatus);
            this.ultraGroupBoxMain.Controls.Add(this.ultraButtonReplaceAll);
            this.ultraGroupBoxMain.Controls.Add(this.ultraButtonReplace);
            this.ultraGroupBoxMain.Controls.Add(this.ultraTextEditorReplace);
            this.ultraGroupBoxMain.Controls.Add(this.ultraTextEditorFind);
            this.ultraGroupBoxMain.Controls.Add(this.ultraButtonClose);
            this.ultraGroupBoxMain.Controls.Add(this.ultraButtonFindNext);
            this.ultraGroupBoxMain.Controls.Add(this.ultraLabel2);
            this.ultraGroupBoxMain.Controls.Add(this.ultraLabelFindWhat);
            this.ultraGroupBoxMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraGroupBoxMain.Location = new System.Drawing.Point(0, 0);
            this.ultraGroupBoxMain.Name = "ultraGroupBoxMain";
            this.ultraGroupBoxMain.Size = new System.Drawing.Size(473, 213);
            this.ultraGroupBoxMain.TabIndex = 0;
            // 
            // ultraCheckEditorMatchWholeWord
            // 
            this.ultraCheckEditorMatchWholeWord.AutoSize = true;
            this.ultraCheckEditorMatchWholeWord.BackColor = System.Drawing.Color.Transparent;
            this.ultraCheckEditorMatchWholeWord.BackColorInternal = System.Drawing.Color.Transparent;
            this.ultraCheckEditorMatchWholeWord.Location = new System.Drawing.Point(104, 92);
            this.ultraCheckEditorMatchWholeWord.Name = "ultraCheckEditorMatchWholeWord";
            this.ultraCheckEditorMatchWholeWord.Size = new System.Drawing.Size(112, 17);
            this.ultraCheckEditorMatchWholeWord.TabIndex = 5;
            this.ultraCheckEditorMatchWholeWord.Text = "Match whole word";
            // 
            // ultraCheckEditorMatchCase
            // 
            this.ultraCheckEditorMatchCase.AutoSize = true;
            this.ultraCheckEditorMatchCase.BackColor = System.Drawing.Color.Transparent;
            this.ultraCheckEditorMatchCase.BackColorInternal = System.Drawing.Color.Transparent;
            this.ultraCheckEditorMatchCase.Location = new System.Drawing.Point(104, 69);
            this.ultraCheckEditorMatchCase.Name = "ultraCheckEditorMatchCase";
            this.ultraCheckEditorMatchCase.Size = new System.Drawing.Size(79, 17);
            this.ultraCheckEditorMatchCase.TabIndex = 4;
            this.ultraCheckEditorMatchCase.Text = "Match case";
            // 
            // ultraLabelStatus
            // 
            this.ultraLabelStatus.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            appearance1.BackColor = System.Drawing.Color.Transparent;
            appearance1.FontData.BoldAsString = "True";
            appearance1.TextVAlignAsString = "Middle";
            this.ultraLabelStatus.Appearance = appearance1;
            this.ultraLabelStatus.Location = new System.Drawing.Point(104, 115);
            this.ultraLabelStatus.Name = "ultraLabelStatus";
            this.ultraLabelStatus.Size = new System.Drawing.Size(357, 57);
            this.ultraLabelStatus.TabIndex = 6;
            // 
            // ultraButtonReplaceAll
            // 
            this.ultraButtonReplaceAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ultraButtonReplaceAll.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.ultraButtonReplaceAll.Enabled = false;
            this.ultraButtonReplaceAll.Location = new System.Drawing.Point(103, 175);
            this.ultraButtonReplaceAll.Name = "ultraButtonReplaceAll";
            this.ultraButtonReplaceAll.Size = new System.Drawing.Size(85, 26);
            this.ultraButtonReplaceAll.TabIndex = 7;
            this.ultraButtonReplaceAll.Text = "Replace &All";
            this.ultraButtonReplaceAll.Click += new System.EventHandler(this.ultraButtonReplaceAll_Click);
            // 
            // ultraButtonReplace
            // 
            this.ultraButtonReplace.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ultraButtonReplace.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.ultraButtonReplace.Enabled = false;
            this.ultraButtonReplace.Location = new System.Drawing.Point(194, 175);
            this.ultraButtonReplace.Name = "ultraButtonReplace";
            this.ultraButtonReplace.Size = new System.Drawing.Size(85, 26);
            this.ultraButtonReplace.TabIndex = 8;
            this.ultraButtonReplace.Text = "&Replace";
            this.ultraButtonReplace.Click += new System.EventHandler(this.ultraButtonReplace_Click);
            // 
            // ultraTextEditorReplace
            // 
            this.ultraTextEditorReplace.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ultraTextEditorReplace.Location = new System.Drawing.Point(104, 42);
            this.ultraTextEditorReplace.Name = "ultraTextEditorReplace";
            this.ultraTextEditorReplace.Size = new System.Drawing.Size(357, 21);
            this.ultraTextEditorReplace.TabIndex = 3;
            this.ultraTextEditorReplace.TextRenderingMode = Infragistics.Win.TextRenderingMode.GdiPlus;
            // 
            // ultraTextEditorFind
            // 
            this.ultraTextEditorFind.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ultraTextEditorFind.Location = new System.Drawing.Point(104, 15);
            this.ultraTextEditorFind.Name = "ultraTextEditorFind";
            this.ultraTextEditorFind.Size = new System.Drawing.Size(357, 21);
            this.ultraTextEditorFind.TabIndex = 1;
            this.ultraTextEditorFind.TextRenderingMode = Infragistics.Win.TextRenderingMode.GdiPlus;
            this.ultraTextEditorFind.ValueChanged += new System.EventHandler(this.ultraTextEditorFind_ValueChanged);
            // 
            // ultraButtonClose
            // 
            this.ultraButtonClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ultraButtonClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.ultraButtonClose.Location = new System.Drawing.Point(376, 175);
            this.ultraButtonClose.Name = "ultraButtonClose";
            this.ultraButtonClose.Size = new System.Drawing.Size(85, 26);
            this.ultraButtonClose.TabIndex = 10;
            this.ultraButtonClose.Text = "Close";
            this.ultraButtonClose.Click += new System.EventHandler(this.ultraButtonClose_Click);
            // 
            // ultraButtonFindNext
            // 
            this.ultraButtonFindNext.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ultraButtonFindNext.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.ultraButtonFindNext.Enabled = false;
            this.ultraButtonFindNext.Location = new System.Drawing.Point(285, 175);
            this.ultraButtonFindNext.Name = "ultraButtonFindNext";
            this.ultraButtonFindNext.Size = new System.Drawing.Size(85, 26);
            this.ultraButtonFindNext.TabIndex = 9;
            this.ultraButtonFindNext.Text = "&Find Next";
            this.ultraButtonFindNext.Click += new System.EventHandler(this.ultraButtonFindNext_Click);
            // 
            // ultraLabel2
            // 
            this.ultraLabel2.AutoSize = true;
            appearance3.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel2.Appearance = appearance3;
            this.ultraLabel2.Location = new System.Drawing.Point(12, 46);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(72, 14);
            this.ultraLabel2.TabIndex = 2;
            this.ultraLabel2.Text = "Replace with:";
            // 
            // ultraLabelFindWhat
            // 
            this.ultraLabelFindWhat.AutoSize = true;
            appearance2.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabelFindWhat.Appearance = appearance2;
            this.ultraLabelFindWhat.Location = new System.Drawing.Point(12, 19);
            this.ultraLabelFindWhat.Name = "ultraLabelFindWhat";
            this.ultraLabelFindWhat.Size = new System.Drawing.Size(56, 14);
            this.ultraLabelFindWhat.TabIndex = 0;
            this.ultraLabelFindWhat.Text = "Find what:";
            // 
            // FormTranslationSearchReplace
            // 
            this.AcceptButton = this.ultraButtonReplace;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(473, 213);
            this.Controls.Add(this.ultraGroupBoxMain);
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(489, 251);
            this.Name = "FormTranslationSearchReplace";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "Find and Replace";
            this.TopMost = true;
            this.VisibleChanged += new System.EventHandler(this.FormTranslationSearchReplace_VisibleChanged);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormTranslationSearchReplace_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBoxMain)).EndInit();
            this.ultraGroupBoxMain.ResumeLayout(false);
            this.ultraGroupBoxMain.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraCheckEditorMatchWholeWord)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraCheckEditorMatchCase)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditorReplace)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditorFind)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion


    }
}
