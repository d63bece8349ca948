/*
 * Lets the user pick the spell checker's dictionary: either the built-in English one or a .dic
 * file whose path is kept in ProgramSettings.DictionaryFile. The constructor loads the saved
 * choice into the option set and the path box. The option and path handlers keep the file controls
 * and OK enabled or disabled to match that choice. Only the OK handler writes the setting back, so
 * Cancel, Escape or closing the window leave it as it was. Each event handler catches its own
 * exceptions and passes them to ErrorHandler.DisplayError, so a failure shows a message instead of
 * escaping the handler.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;

namespace Pribedex.Applications.Selmezo
{
    /// <summary>
    /// Captions are localized by the InitializeStrings override, which the constructor calls right
    /// after the designer setup.
    /// </summary>
    public class FormSpellCheckerDictionary : LocalizableForm
    {
        public FormSpellCheckerDictionary()
        {
            InitializeComponent();
            // InitializeStrings must run after InitializeComponent because it overwrites the
            // designer's English captions on controls that must already exist.
            InitializeStrings();

            // An empty DictionaryFile means the built-in English dictionary; the OK handler writes
            // an empty string for that same choice.
            if (ProgramSettings.DictionaryFile.Length == 0)
            {
                ultraOptionSetLanguage.CheckedIndex = 0;                
            }
            else
            {
                // The file text is set before the option index so that the option handler finds a
                // non-empty path and does not show the download prompt when the dialog opens.
                ultraTextEditorFile.Text = ProgramSettings.DictionaryFile;
                ultraOptionSetLanguage.CheckedIndex = 1;
            }
        }

        protected override void InitializeStrings()
        {
            // When SR is not initialized, the English captions set in InitializeComponent stay in
            // place.
            if (SR.IsInitialized)
            {
                ultraButtonOK.Text = SR.GetString("OK");
                ultraButtonCancel.Text = SR.GetString("CANCEL");

                // Item 0 and item 1 follow the order of the AddRange call in InitializeComponent,
                // which is also what CheckedIndex 0 and 1 mean everywhere in this form.
                ultraOptionSetLanguage.Items[0].DisplayText = SR.GetString("USE_ENGLISH");
                ultraOptionSetLanguage.Items[1].DisplayText = SR.GetString("USE_OTHER_LANGUAGE");
                ultraButtonDownload.Text = SR.GetString("DOWNLOAD");
                ultraLabelFile.Text = SR.GetString("DICTIONARY_FILE_LABEL");

                Text = SR.GetString("SPELL_CHECKER___LANGUAGE");
            }
        }

        private void ultraOptionSetLanguage_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                // The prompt appears only on a switch to another language with no file chosen yet.
                // Choosing Cancel sets the index back to 0, which runs this handler again with
                // index 0, so it does not prompt a second time.
                if (ultraOptionSetLanguage.CheckedIndex == 1 && ultraTextEditorFile.Text.Length == 0)
                {
                    DialogResult result = FormMessageBox.Show(this, SR.GetString("ADDITIONAL_LANGUAGE_DICTIONARY_FILES_ARE_AVAILABLE_ONLINE") + "\n\n" + SR.GetString("WOULD_YOU_LIKE_TO_DOWNLOAD_A_LANGUAGE_FILE_NOW"), SR.GetString("LANGUAGE_DICTIONARY_FILES_ARE_AVAILABLE_ONLINE"), MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);

                    if (result == DialogResult.Cancel)
                    {
                        ultraOptionSetLanguage.CheckedIndex = 0;
                    }
                    else if (result == DialogResult.Yes)
                    {
                        // After Yes the selection stays at index 1 with an empty path, so OK stays
                        // disabled until a file is chosen; No behaves the same without opening the
                        // page.
                        Utilities.OpenWebPage("http://www.dictionaries.example/redirect_dictionary.php");
                    }
                }

                // The label, file box and Download button are enabled only while "other language"
                // is selected.
                ultraLabelFile.Enabled = ultraOptionSetLanguage.CheckedIndex == 1;
                ultraTextEditorFile.Enabled = ultraOptionSetLanguage.CheckedIndex == 1;
                ultraButtonDownload.Enabled = ultraOptionSetLanguage.CheckedIndex == 1;
                // OK needs either English, or a non-empty path to an existing file. For example,
                // choosing "other language" with an empty box, or with a path whose file was
                // deleted, leaves OK disabled.
                ultraButtonOK.Enabled = ultraOptionSetLanguage.CheckedIndex == 0 || (ultraTextEditorFile.Text.Length > 0 && System.IO.File.Exists(ultraTextEditorFile.Text));
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }

        private void ultraTextEditorFile_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                // OK stays disabled until the text names a file that exists, so a typed or stale
                // path cannot be confirmed.
                ultraButtonOK.Enabled = ultraTextEditorFile.Text.Length > 0 && System.IO.File.Exists(ultraTextEditorFile.Text);
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }

        private void ultraTextEditorFile_EditorButtonClick(object sender, EditorButtonEventArgs e)
        {
            try
            {
                OpenFileDialog dlg = new OpenFileDialog();
                dlg.CheckFileExists = true;
                dlg.CheckPathExists = true;
                dlg.Multiselect = false;
                // The filter lists only files with the .dic extension, under a localized
                // description.
                dlg.Filter = SR.GetString("DICTIONARY_FILE") + "|*.dic";
                dlg.Title = SR.GetString("SELECT_A_FILE");

                // The existence check is repeated even though CheckFileExists is set; the path is
                // stored only if the file is still there.
                if (dlg.ShowDialog() == DialogResult.OK && new System.IO.FileInfo(dlg.FileName).Exists)
                {
                    // Whether OK is enabled for this path is decided by
                    // ultraTextEditorFile_ValueChanged, not here.
                    ultraTextEditorFile.Text = dlg.FileName;
                }

                // The dialog is disposed here, but only when ShowDialog returns normally; if an
                // exception is thrown it is not.
                dlg.Dispose();
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }

        private void ultraButtonDownload_Click(object sender, EventArgs e)
        {
            try
            {
                Utilities.OpenWebPage("http://www.dictionaries.example/redirect_dictionary.php");
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }

        private void ultraButtonOK_Click(object sender, EventArgs e)
        {
            try
            {
                // File existence is checked again at click time because the file may have been
                // removed after OK became enabled. If neither branch applies, the saved setting is
                // left unchanged.
                if (ultraOptionSetLanguage.CheckedIndex == 0)
                {
                    ProgramSettings.DictionaryFile = "";
                }
                else if (ultraTextEditorFile.Text.Length > 0 && System.IO.File.Exists(ultraTextEditorFile.Text))
                {
                    ProgramSettings.DictionaryFile = ultraTextEditorFile.Text;
                }
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }

        private void FormSpellCheckerDictionary_Load(object sender, EventArgs e)
        {
            try
            {
                // The label is AutoSize, so its width depends on the localized text. The editor is
                // placed after it and sized to fill the space up to the Download button. For
                // example, a label ending at 115 puts the editor at 119, and a button at 470 gives
                // a width of 470 - 119 - 6 = 345.
                ultraTextEditorFile.Left = ultraLabelFile.Right + 4;
                ultraTextEditorFile.Width = ultraButtonDownload.Left - ultraTextEditorFile.Left - 6;
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }

        private void FormSpellCheckerDictionary_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is true, so the form gets Escape before the focused control does.
            if (e.KeyCode == Keys.Escape)
            {
                // The designer sets AcceptButton but no CancelButton, so this handler is what
                // makes Escape cancel. DialogResult is set before Close so the caller sees Cancel.
                this.DialogResult = DialogResult.Cancel;
                this.Close();
            }
        }

        protected override void Dispose(bool disposing)
        {
            try
            {
                // Handlers are detached before the components are disposed. Any failure here is
                // ignored so that disposal still happens.
                ultraButtonOK.Click -= ultraButtonOK_Click;
                ultraOptionSetLanguage.ValueChanged -= ultraOptionSetLanguage_ValueChanged;
                ultraButtonDownload.Click -= ultraButtonDownload_Click;
                ultraTextEditorFile.ValueChanged -= ultraTextEditorFile_ValueChanged;
                ultraTextEditorFile.EditorButtonClick -= ultraTextEditorFile_EditorButtonClick;
                Load -= FormSpellCheckerDictionary_Load;                
            }
            catch
            {
            }

            // Managed components are disposed only when disposing is true; the base class is
            // called in both cases.
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: both buttons are anchored bottom-right, and the option set and editor
        /// stretch with the form's width. The label, editor and Download button start disabled to
        /// match the English default at index 0. The handlers subscribed here are the same ones
        /// removed in Dispose.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton3 = new Infragistics.Win.UltraWinEditors.EditorButton();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormSpellCheckerDictionary));
            this.ultraGroupBoxMain = new Infragistics.Win.Misc.UltraGroupBox();
            this.ultraButtonOK = new Infragistics.Win.Misc.UltraButton();
            this.ultraButtonCancel = new Infragistics.Win.Misc.UltraButton();
            this.ultraOptionSetLanguage = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
            this.ultraButtonDownload = new Infragistics.Win.Misc.UltraButton();
            this.ultraLabelFile = new Infragistics.Win.Misc.UltraLabel();
            this.ultraTextEditorFile = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBoxMain)).BeginInit();
            this.ultraGroupBoxMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraOptionSetLanguage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditorFile)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraGroupBoxMain
            // 
            this.ultraGroupBoxMain.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.RectangularSolid;
            this.ultraGroupBoxMain.Controls.Add(this.ultraButtonOK);
            this.ultraGroupBoxMain.Controls.Add(this.ultraButtonCancel);
            this.ultraGroupBoxMain.Controls.Add(this.ultraOptionSetLanguage);
            this.ultraGroupBoxMain.Controls.Add(this.ultraButtonDownload);
            this.ultraGroupBoxMain.Controls.Add(this.ultraLabelFile);
            this.ultraGroupBoxMain.Controls.Add(this.ultraTextEditorFile);
            this.ultraGroupBoxMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraGroupBoxMain.Location = new System.Drawing.Point(0, 0);
            this.ultraGroupBoxMain.Name = "ultraGroupBoxMain";
            this.ultraGroupBoxMain.Size = new System.Drawing.Size(583, 171);
            this.ultraGroupBoxMain.TabIndex = 0;
            // 
            // ultraButtonOK
            // 
            this.ultraButtonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ultraButtonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.ultraButtonOK.Location = new System.Drawing.Point(395, 135);
            this.ultraButtonOK.Name = "ultraButtonOK";
            this.ultraButtonOK.Size = new System.Drawing.Size(85, 24);
            this.ultraButtonOK.TabIndex = 1;
            this.ultraButtonOK.Text = "OK";
            this.ultraButtonOK.Click += this.ultraButtonOK_Click;
            // 
            // ultraButtonCancel
            // 
            this.ultraButtonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ultraButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.ultraButtonCancel.Location = new System.Drawing.Point(486, 135);
            this.ultraButtonCancel.Name = "ultraButtonCancel";
            this.ultraButtonCancel.Size = new System.Drawing.Size(85, 24);
            this.ultraButtonCancel.TabIndex = 2;
            this.ultraButtonCancel.Text = "Cancel";
            // 
            // ultraOptionSetLanguage
            // 
            this.ultraOptionSetLanguage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.ultraOptionSetLanguage.BackColor = System.Drawing.Color.Transparent;
            this.ultraOptionSetLanguage.BackColorInternal = System.Drawing.Color.Transparent;
            this.ultraOptionSetLanguage.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.ultraOptionSetLanguage.CheckedIndex = 0;
            valueListItem1.DataValue = "Use English";
            valueListItem2.DataValue = "Use other language...";
            this.ultraOptionSetLanguage.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2});
            this.ultraOptionSetLanguage.ItemSpacingVertical = 12;
            this.ultraOptionSetLanguage.Location = new System.Drawing.Point(12, 16);
            this.ultraOptionSetLanguage.Name = "ultraOptionSetLanguage";
            this.ultraOptionSetLanguage.Size = new System.Drawing.Size(195, 48);
            this.ultraOptionSetLanguage.TabIndex = 15;
            this.ultraOptionSetLanguage.Text = "Use English";
            this.ultraOptionSetLanguage.ValueChanged += this.ultraOptionSetLanguage_ValueChanged;
            // 
            // ultraButtonDownload
            // 
            this.ultraButtonDownload.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ultraButtonDownload.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.ultraButtonDownload.Enabled = false;
            this.ultraButtonDownload.Location = new System.Drawing.Point(470, 70);
            this.ultraButtonDownload.Name = "ultraButtonDownload";
            this.ultraButtonDownload.Size = new System.Drawing.Size(100, 24);
            this.ultraButtonDownload.TabIndex = 14;
            this.ultraButtonDownload.Text = "Download";
            this.ultraButtonDownload.Click += this.ultraButtonDownload_Click;
            // 
            // ultraLabelFile
            // 
            appearance1.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabelFile.Appearance = appearance1;
            this.ultraLabelFile.AutoSize = true;
            this.ultraLabelFile.Enabled = false;
            this.ultraLabelFile.Location = new System.Drawing.Point(40, 76);
            this.ultraLabelFile.Name = "ultraLabelFile";
            this.ultraLabelFile.Size = new System.Drawing.Size(75, 14);
            this.ultraLabelFile.TabIndex = 13;
            this.ultraLabelFile.Text = "Dictionary file:";
            // 
            // ultraTextEditorFile
            // 
            this.ultraTextEditorFile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            appearance3.TextHAlignAsString = "Center";
            editorButton3.Appearance = appearance3;
            editorButton3.Text = "•••";
            this.ultraTextEditorFile.ButtonsRight.Add(editorButton3);
            this.ultraTextEditorFile.Enabled = false;
            this.ultraTextEditorFile.Location = new System.Drawing.Point(121, 72);
            this.ultraTextEditorFile.Name = "ultraTextEditorFile";
            this.ultraTextEditorFile.Size = new System.Drawing.Size(343, 21);
            this.ultraTextEditorFile.TabIndex = 1;
            this.ultraTextEditorFile.TextRenderingMode = Infragistics.Win.TextRenderingMode.GDI;
            this.ultraTextEditorFile.ValueChanged += this.ultraTextEditorFile_ValueChanged;
            this.ultraTextEditorFile.EditorButtonClick += this.ultraTextEditorFile_EditorButtonClick;
            // 
            // FormSpellCheckerDictionary
            // 
            this.AcceptButton = this.ultraButtonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(583, 171);
            this.Controls.Add(this.ultraGroupBoxMain);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(599, 209);
            this.Name = "FormSpellCheckerDictionary";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Spell Checker - Language";
            this.Load += this.FormSpellCheckerDictionary_Load;
            this.KeyDown += this.FormSpellCheckerDictionary_KeyDown;
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBoxMain)).EndInit();
            this.ultraGroupBoxMain.ResumeLayout(false);
            this.ultraGroupBoxMain.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraOptionSetLanguage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditorFile)).EndInit();
            this.ResumeLayout(false);

        }
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBoxMain;
        private Infragistics.Win.Misc.UltraButton ultraButtonOK;
        private Infragistics.Win.Misc.UltraButton ultraButtonCancel;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor ultraTextEditorFile;
        private Infragistics.Win.Misc.UltraButton ultraButtonDownload;
        private Infragistics.Win.Misc.UltraLabel ultraLabelFile;
        private Infragistics.Win.UltraWinEditors.UltraOptionSet ultraOptionSetLanguage;

        private IContainer components;
    }
}
