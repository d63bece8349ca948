/*
 * A dialog that copies the program's current data files into the Data folder of a portable USB
 * install that the user picks. The location text box drives the dialog: each change to its text
 * raises ValueChanged, which checks the folder. The check then switches the dialog between a
 * transfer view, with its labels and an enabled Transfer button, and a download view, with a
 * picture, an information text and a download button. A folder picked with the browse button goes
 * through the same check, but with error messages turned on. Transfer saves settings and data
 * first, then copies the files, and closes the dialog only after every copy has succeeded.
 */
using System;
using System.Windows.Forms;
using System.IO;
using Infragistics.Win.UltraWinGrid;
using System.Web;
using System.Text;
using Infragistics.Win.Misc;
using Infragistics.Win;

namespace Pribedex.Applications.Selmezo {
    /// <summary>
    /// Derives from LocalizableForm and overrides its InitializeStrings, so localized texts replace
    /// the designer texts once the controls exist.
    /// </summary>
    public class FormTransferData : LocalizableForm {
        private System.ComponentModel.IContainer components;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBoxMainBottom;
        private Infragistics.Win.Misc.UltraButton ultraButtonTransfer;
        private Infragistics.Win.Misc.UltraButton ultraButtonCancel;
        private Infragistics.Win.Misc.UltraButton ultraButtonHelp;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBoxMain;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor ultraTextEditorLocalDataLocation;
        private Infragistics.Win.UltraWinEditors.UltraPictureBox ultraPictureBoxPortable;
        private Infragistics.Win.Misc.UltraButton ultraButtonBuyPortable;
        private Infragistics.Win.Misc.UltraLabel ultraLabelDataLocation;
        private Infragistics.Win.Misc.UltraLabel ultraLabelInformation;
        private FolderBrowserDialog folderBrowserDialog;
        private UltraLabel ultraLabelClickTransfer;
        private UltraLabel ultraLabelLastModified;

        /// <summary>
        /// InitializeComponent must run first, because it creates the controls that
        /// InitializeStrings writes to. It also wires up the ValueChanged handler that the
        /// assignment below depends on.
        /// </summary>
        public FormTransferData() {
            InitializeComponent();
            InitializeStrings();
            // Assigning the stored location raises ValueChanged, so an existing folder is
            // validated silently and the dialog opens in the matching state.
            ultraTextEditorLocalDataLocation.Text = ProgramSettings.TransferDataLocation;
        }

        protected override void InitializeStrings() {
            // Without loaded strings, the controls keep their designer text.
            if (!SR.IsInitialized) { return; }
            string name = "";
            // The program name plus " USB" fills the placeholder in several format strings, so
            // every label names the USB edition the same way.
            name = Utilities.GetProgramName() + " USB";
            ultraButtonTransfer.Text = SR.GetString("TRANSFER");
            ultraButtonCancel.Text = SR.GetString("CANCEL");
            ultraButtonHelp.Text = SR.GetString("HELP");
            
            ultraLabelClickTransfer.Text = String.Format(SR.GetString("CLICK_THE_TRANSFER_BUTTON_TO_TRANSFER_DATA_TO_X"), name);
            // The label starts empty. ValidateSelectedFolder fills it only when the chosen folder
            // has a data file.
            ultraLabelLastModified.Text = "";

            ultraButtonBuyPortable.Text = SR.GetString("BUY_USB_VERSION");
            ultraLabelDataLocation.Text = String.Format(SR.GetString("TO_TRANSFER_DATA_TO_X_SELECT_THE_FOLDER"), name);
            folderBrowserDialog.Description = SR.GetString("SELECT_THE_FOLDER_WHERE_THE_USB_VERSION_IS_LOCATED");
            this.Text = string.Format(SR.GetString("TRANSFER_DATA_TO_X"), name);

            ultraLabelInformation.Text = string.Format(SR.GetString("X_CAN_RUN_DIRECTLY_FROM_A_USB_STICK"), name) + "\n\n" + SR.GetString("IF_YOU_NEED_TO_ACCESS_CALENDAR_FROM_OTHER_COMPUTERS") + "\n\n" +
                                SR.GetString("IF_YOU_DONT_HAVE_SELMEZO_LITE_USB_IT_IS_FREE");
            // This replaces the button text set above and removes the cart image set in the
            // designer.
            ultraButtonBuyPortable.Text = SR.GetString("DOWNLOAD_USB_VERSION");
            ultraButtonBuyPortable.Appearance.Image = null;
        }

        /// <summary>
        /// Checks whether a folder holds the USB edition. If it does, the transfer controls are
        /// shown. If not, the download panel is shown instead.
        /// </summary>
        private void ValidateSelectedFolder(string folder, bool showErrors ) {
            // The exception is rethrown so that whichever handler called this method shows it.
            // Those are the browse-button handler and the ValueChanged handler.
            try {

                bool validPath = false;

                string path = folder;

                DirectoryInfo di = new DirectoryInfo(path);

                // Two layouts are accepted: SelmeZo.exe directly in the folder, or a "Start
                // SelmeZo.exe" launcher with a SelmeZo subfolder. In the second case the path
                // moves to that subfolder, and without the subfolder the folder is rejected.
                if (File.Exists(path + "\\SelmeZo.exe" )) {
                    validPath = true;
                }
                else if (File.Exists(path + "\\Start SelmeZo.exe" )){
                    if (Directory.Exists(path + "\\SelmeZo")) {
                        // For example, a folder "E:\USB" that holds only the launcher and the
                        // subfolder becomes "E:\USB" plus that subfolder. Data is then looked up
                        // in the subfolder's Data folder.
                        path += "\\SelmeZo";
                        validPath = true;
                    }
                }
                
                if( validPath ) {

                    // Setting Text raises ValueChanged, which runs this validation again, so the
                    // text is only assigned when it differs.
                    if (ultraTextEditorLocalDataLocation.Text != path) {
                        // This nested ValueChanged run checks the new path without messages.
                        // Whatever state it leaves behind, the lines below set the final state for
                        // this call.
                        ultraTextEditorLocalDataLocation.Text = path;
                    }

                    ultraLabelLastModified.Text = "";
                    // The path is read back from the text box, so the data file is looked for in
                    // the same folder that Transfer later copies into.
                    path = ultraTextEditorLocalDataLocation.Text + "\\Data";
                    // If CalendarInfo.bin is missing, the last-modified label stays empty.
                    FileInfo fi = new FileInfo(Path.Combine(path, "CalendarInfo.bin"));
                    if (fi.Exists) {
                        ultraLabelLastModified.Text = String.Format(SR.GetString("USB_VERSION_DATA_LAST_MODIFIED_AT_X"),
                            Utilities.GetFormattedDateTimeString(fi.LastWriteTime, false, false));
                    }
                    

                    // Transfer view: the explanation and last-modified labels replace the picture,
                    // the information text and the download button.
                    ultraLabelClickTransfer.Visible = true;
                    ultraLabelLastModified.Visible = true;
                    ultraPictureBoxPortable.Visible = false;
                    ultraLabelInformation.Visible = false;
                    ultraButtonBuyPortable.Visible = false;

                    ultraButtonTransfer.Enabled = true;
                } else {
                    
                    // Download view: the last-modified text is cleared, so no old date is left
                    // behind for a later valid folder to show.
                    ultraLabelClickTransfer.Visible = false;
                    ultraLabelLastModified.Visible = false;
                    ultraLabelLastModified.Text = "";
                    ultraPictureBoxPortable.Visible = true;
                    ultraLabelInformation.Visible = true;
                    ultraButtonBuyPortable.Visible = true;

                    ultraButtonTransfer.Enabled = false;
                    // Only the browse path passes true. Typing or loading a stored location never
                    // opens a message box.
                    if (showErrors) {
                        string name = "";
                        name = Utilities.GetProgramName() + " USB";
                        FormMessageBox.Show(this, String.Format(SR.GetString("X_WAS_NOT_DETECTED_IN_THE_SPECIFIED_FOLDER"),
                            name), String.Format(SR.GetString("X_NOT_FOUND"), name), MessageBoxButtons.OK);
                    }
                }
                

            }
            catch (Exception ex) {
                // The error is recorded here and rethrown for the calling handler to display.
                ErrorHandler.StackError(ex);
                throw;
            }


        }

        /// <summary>
        /// Runs when the button at the right of the location text box is clicked. If the folder
        /// browser is cancelled, the text and the view stay unchanged.
        /// </summary>
        private void ultraTextEditorLocalDataLocation_EditorButtonClick(object sender, Infragistics.Win.UltraWinEditors.EditorButtonEventArgs e) {
          
            try {
                if (folderBrowserDialog.ShowDialog() == DialogResult.OK) {

                    // Only a folder picked in the browser reports a failed check to the user.
                    ValidateSelectedFolder(this.folderBrowserDialog.SelectedPath, true);   
                }
            }
            catch (Exception ex) {
                    // This also shows errors that ValidateSelectedFolder recorded and rethrew.
                    ErrorHandler.DisplayError(ex);
            }
        }

        private void ultraButtonBuyPortable_Click(object sender, EventArgs e) {
            try {
                // Opens the download page for the free USB edition in the browser.
                Utilities.OpenWebPage("http://www.calendar-software.example/download/download_lite_usb.php");
            }
            catch (Exception ex) {
                ErrorHandler.DisplayError(ex);
            }
        }

        private void ultraButtonHelp_Click(object sender, EventArgs e) {
            try {
                // Shows the help topic for this dialog. The F1 key reaches this handler as well.
                Utilities.ShowHelp(this, "transferdata.html");
            }
            catch (Exception ex) {
                ErrorHandler.DisplayError(ex);
            }

        }

        private void ultraButtonTransfer_Click(object sender, EventArgs e) {
            try {
                // Nothing is saved or copied unless the user confirms with OK.
                DialogResult dr = FormMessageBox.Show(this,
                    SR.GetString("YOUR_CURRENT_DATA_WILL_BE_TRANSFERRED"),
                    SR.GetString("CONFIRM_DATA_TRANSFER"), MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                bool success = false;
                if (dr == DialogResult.OK) {
                    try {
                        // Order matters. The location is stored before SaveSettingsAndData so it
                        // is saved too, and saving comes before copying so the files on disk hold
                        // the current data.
                        ProgramSettings.TransferDataLocation = ultraTextEditorLocalDataLocation.Text;
                        Utilities.MainForm.SaveSettingsAndData();
                        // The target is the Data folder under the chosen location, the same folder
                        // whose data file ValidateSelectedFolder dates.
                        string path = ultraTextEditorLocalDataLocation.Text + "\\Data";
                        // Files are read from the program's save-data folder, which
                        // SaveSettingsAndData has just written.
                        DirectoryInfo SourceDirectory = new DirectoryInfo(ProgramSettings.SaveDataLocation);
                        // Only files directly in the data folder are listed, not subfolders.
                        FileInfo[] Files = SourceDirectory.GetFiles();
                        if (!Directory.Exists(path)) {
                            // The Data folder is created when it is missing, so a fresh USB
                            // install with no data yet can still receive files.
                            Directory.CreateDirectory((path));
                        }
                        foreach (FileInfo file in Files) {
                            // Names are compared in lower case. Backups.dat and
                            // programsettings.xml are never copied, so any copies already in the
                            // target stay as they are. Other files overwrite existing ones.
                            if (file.Name.ToLower() != "backups.dat" && file.Name.ToLower() != "programsettings.xml") {
                                // For example, a source file named CalendarInfo.bin and a location
                                // "E:\USB" give "E:\USB\Data\CalendarInfo.bin". The third argument
                                // lets the copy overwrite a file already there.
                                System.IO.File.Copy(file.FullName, path + System.IO.Path.DirectorySeparatorChar + file.Name, true);

                            }
                        }
                        // Set only after the loop, so one failed file keeps the dialog open even
                        // though earlier files were already copied.
                        success = true;
                    }
                    catch (Exception ex) {
                        // A failed copy leaves success false, so the dialog stays open with the
                        // same folder.
                        FormMessageBox.Show(this, SR.GetString("AN_ERROR_OCCURRED_WHILE_TRANSFERRING_THE_DATA_LABEL") + "\n" + ex.Message,
                            SR.GetString("ERROR_TRANSFERRING_DATA"), MessageBoxButtons.OK, MessageBoxIcon.Error);

                    }
                 
                }
                // Success stays false when the user cancels the confirmation or the copy fails.
                if (success) {
                    FormMessageBox.Show(this,
                        SR.GetString("YOUR_DATA_HAS_BEEN_SUCCESSFULLY_TRANSFERRED"), SR.GetString("DATA_TRANSFERRED"), MessageBoxButtons.OK);
                    this.Close();
                }
            }
            catch (Exception ex) {
                // Catches failures outside the copy itself, such as those from showing the
                // confirmation box.
                ErrorHandler.DisplayError( ex );
            }
        }

        /// <summary>
        /// Runs on each change of the text, whether the user types it or code assigns it.
        /// </summary>
        private void ultraTextEditorLocalDataLocation_ValueChanged(object sender, EventArgs e) {
            try {
                // Text that does not name an existing folder disables Transfer. An existing folder
                // is checked without message boxes.
                if( Directory.Exists( ultraTextEditorLocalDataLocation.Text )) {
                    ValidateSelectedFolder(ultraTextEditorLocalDataLocation.Text, false );
                } else {
                    // Only the button is disabled here, and the views stay as the last check left
                    // them.
                    ultraButtonTransfer.Enabled = false;
                }
            }
            catch( Exception ex ) {
                ErrorHandler.DisplayError(ex);
            }

        }

        private void FormTransferData_KeyDown(object sender, KeyEventArgs e) {
            // The form sees these keys before its controls do, because KeyPreview is set in
            // InitializeComponent.
            if (e.KeyCode == Keys.F1) { 
                // Null arguments are passed, and the help handler does not read them.
                ultraButtonHelp_Click(sender, null);
            }else if (e.KeyCode == Keys.Escape) {
                // Escape closes the dialog with a Cancel result.
                this.DialogResult = DialogResult.Cancel;
                this.Close();
            }
        }


        protected override void Dispose( bool disposing ) {
            // Releases the components container, if there is one, before the base form disposes
            // itself.
            if( disposing && components != null ) {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        /// <summary>
        /// Sets up the starting layout: Transfer is disabled and the transfer labels are hidden, so
        /// the dialog opens in the download view. The Enter key triggers Transfer as the accept
        /// button. Cancel closes the dialog with a Cancel result. All event handlers are wired up
        /// here.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormTransferData));
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton1 = new Infragistics.Win.UltraWinEditors.EditorButton();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            this.folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
            this.ultraButtonTransfer = new Infragistics.Win.Misc.UltraButton();
            this.ultraGroupBoxMainBottom = new Infragistics.Win.Misc.UltraGroupBox();
            this.ultraButtonCancel = new Infragistics.Win.Misc.UltraButton();
            this.ultraButtonHelp = new Infragistics.Win.Misc.UltraButton();
            this.ultraGroupBoxMain = new Infragistics.Win.Misc.UltraGroupBox();
            this.ultraPictureBoxPortable = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
            this.ultraButtonBuyPortable = new Infragistics.Win.Misc.UltraButton();
            this.ultraLabelLastModified = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabelClickTransfer = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabelInformation = new Infragistics.Win.Misc.UltraLabel();
            this.ultraTextEditorLocalDataLocation = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabelDataLocation = new Infragistics.Win.Misc.UltraLabel();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBoxMainBottom)).BeginInit();
            this.ultraGroupBoxMainBottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBoxMain)).BeginInit();
            this.ultraGroupBoxMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditorLocalDataLocation)).BeginInit();
            this.SuspendLayout();
            // 
            // folderBrowserDialog
            // 
            this.folderBrowserDialog.Description = "Select the folder where the USB version is located...";
            // 
            // ultraButtonTransfer
            // 
            this.ultraButtonTransfer.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ultraButtonTransfer.Enabled = false;
            this.ultraButtonTransfer.Location = new System.Drawing.Point(361, 12);
            this.ultraButtonTransfer.Name = "ultraButtonTransfer";
            this.ultraButtonTransfer.Size = new System.Drawing.Size(85, 26);
            this.ultraButtonTransfer.TabIndex = 0;
            this.ultraButtonTransfer.Text = "&Transfer";
            this.ultraButtonTransfer.Click += new System.EventHandler(this.ultraButtonTransfer_Click);
            // 
            // ultraGroupBoxMainBottom
            // 
            this.ultraGroupBoxMainBottom.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.Rounded4;
            this.ultraGroupBoxMainBottom.Controls.Add(this.ultraButtonTransfer);
            this.ultraGroupBoxMainBottom.Controls.Add(this.ultraButtonCancel);
            this.ultraGroupBoxMainBottom.Controls.Add(this.ultraButtonHelp);
            this.ultraGroupBoxMainBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ultraGroupBoxMainBottom.Location = new System.Drawing.Point(0, 270);
            this.ultraGroupBoxMainBottom.Name = "ultraGroupBoxMainBottom";
            this.ultraGroupBoxMainBottom.Size = new System.Drawing.Size(549, 50);
            this.ultraGroupBoxMainBottom.TabIndex = 0;
            // 
            // ultraButtonCancel
            // 
            this.ultraButtonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ultraButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.ultraButtonCancel.Location = new System.Drawing.Point(452, 12);
            this.ultraButtonCancel.Name = "ultraButtonCancel";
            this.ultraButtonCancel.Size = new System.Drawing.Size(85, 26);
            this.ultraButtonCancel.TabIndex = 1;
            this.ultraButtonCancel.Text = "Cancel";
            // 
            // ultraButtonHelp
            // 
            this.ultraButtonHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.ultraButtonHelp.Location = new System.Drawing.Point(12, 12);
            this.ultraButtonHelp.Name = "ultraButtonHelp";
            this.ultraButtonHelp.Size = new System.Drawing.Size(85, 26);
            this.ultraButtonHelp.TabIndex = 2;
            this.ultraButtonHelp.Text = "Help";
            this.ultraButtonHelp.Click += new System.EventHandler(this.ultraButtonHelp_Click);
            // 
            // ultraGroupBoxMain
            // 
            this.ultraGroupBoxMain.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.Rounded4;
            this.ultraGroupBoxMain.Controls.Add(this.ultraPictureBoxPortable);
            this.ultraGroupBoxMain.Controls.Add(this.ultraButtonBuyPortable);
            this.ultraGroupBoxMain.Controls.Add(this.ultraLabelLastModified);
            this.ultraGroupBoxMain.Controls.Add(this.ultraLabelClickTransfer);
            this.ultraGroupBoxMain.Controls.Add(this.ultraLabelInformation);
            this.ultraGroupBoxMain.Controls.Add(this.ultraTextEditorLocalDataLocation);
            this.ultraGroupBoxMain.Controls.Add(this.ultraLabelDataLocation);
            this.ultraGroupBoxMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraGroupBoxMain.Location = new System.Drawing.Point(0, 0);
            this.ultraGroupBoxMain.Name = "ultraGroupBoxMain";
            this.ultraGroupBoxMain.Size = new System.Drawing.Size(549, 320);
            this.ultraGroupBoxMain.TabIndex = 1;
            // 
            // ultraPictureBoxPortable
            // 
            this.ultraPictureBoxPortable.BorderShadowColor = System.Drawing.Color.Black;
            this.ultraPictureBoxPortable.BorderShadowDepth = ((byte)(6));
            this.ultraPictureBoxPortable.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.ultraPictureBoxPortable.Image = ((object)(resources.GetObject("ultraPictureBoxPortable.Image")));
            this.ultraPictureBoxPortable.Location = new System.Drawing.Point(24, 73);
            this.ultraPictureBoxPortable.Name = "ultraPictureBoxPortable";
            this.ultraPictureBoxPortable.Size = new System.Drawing.Size(200, 128);
            this.ultraPictureBoxPortable.TabIndex = 2;
            this.ultraPictureBoxPortable.UseAppStyling = false;
            // 
            // ultraButtonBuyPortable
            // 
            appearance5.FontData.BoldAsString = "False";
            appearance5.FontData.SizeInPoints = 11F;
            appearance5.Image = global::Pribedex.Applications.Selmezo.Properties.Resources.cart;
            this.ultraButtonBuyPortable.Appearance = appearance5;
            this.ultraButtonBuyPortable.AutoSize = true;
            this.ultraButtonBuyPortable.ImageSize = new System.Drawing.Size(32, 32);
            this.ultraButtonBuyPortable.Location = new System.Drawing.Point(41, 216);
            this.ultraButtonBuyPortable.Name = "ultraButtonBuyPortable";
            this.ultraButtonBuyPortable.Size = new System.Drawing.Size(164, 42);
            this.ultraButtonBuyPortable.TabIndex = 3;
            this.ultraButtonBuyPortable.Text = "&Buy USB Version";
            this.ultraButtonBuyPortable.Click += new System.EventHandler(this.ultraButtonBuyPortable_Click);
            // 
            // ultraLabelLastModified
            // 
            appearance1.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabelLastModified.Appearance = appearance1;
            this.ultraLabelLastModified.Location = new System.Drawing.Point(23, 180);
            this.ultraLabelLastModified.Name = "ultraLabelLastModified";
            this.ultraLabelLastModified.Size = new System.Drawing.Size(502, 59);
            this.ultraLabelLastModified.TabIndex = 6;
            this.ultraLabelLastModified.Text = "The USB version\'s data was last modified at {0}. That data will be overwritten wi" +
    "th your current data.";
            this.ultraLabelLastModified.Visible = false;
            // 
            // ultraLabelClickTransfer
            // 
            appearance2.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabelClickTransfer.Appearance = appearance2;
            this.ultraLabelClickTransfer.Location = new System.Drawing.Point(23, 115);
            this.ultraLabelClickTransfer.Name = "ultraLabelClickTransfer";
            this.ultraLabelClickTransfer.Size = new System.Drawing.Size(502, 59);
            this.ultraLabelClickTransfer.TabIndex = 5;
            this.ultraLabelClickTransfer.Text = "Click the Transfer button to transfer your current data to SelmeZo Pro USB. Th" +
    "e data will be automatically loaded by the USB version the next time it starts." +
    "";
            this.ultraLabelClickTransfer.Visible = false;
            // 
            // ultraLabelInformation
            // 
            this.ultraLabelInformation.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            appearance3.BackColor = System.Drawing.Color.Transparent;
            appearance3.BackColor2 = System.Drawing.Color.Transparent;
            this.ultraLabelInformation.Appearance = appearance3;
            this.ultraLabelInformation.Location = new System.Drawing.Point(230, 83);
            this.ultraLabelInformation.Name = "ultraLabelInformation";
            this.ultraLabelInformation.Size = new System.Drawing.Size(296, 196);
            this.ultraLabelInformation.TabIndex = 4;
            this.ultraLabelInformation.Text = resources.GetString("ultraLabelInformation.Text");
            // 
            // ultraTextEditorLocalDataLocation
            // 
            this.ultraTextEditorLocalDataLocation.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            appearance6.TextHAlignAsString = "Center";
            editorButton1.Appearance = appearance6;
            editorButton1.Text = "•••";
            this.ultraTextEditorLocalDataLocation.ButtonsRight.Add(editorButton1);
            this.ultraTextEditorLocalDataLocation.Location = new System.Drawing.Point(24, 44);
            this.ultraTextEditorLocalDataLocation.Name = "ultraTextEditorLocalDataLocation";
            this.ultraTextEditorLocalDataLocation.Size = new System.Drawing.Size(502, 21);
            this.ultraTextEditorLocalDataLocation.TabIndex = 1;
            this.ultraTextEditorLocalDataLocation.TextRenderingMode = Infragistics.Win.TextRenderingMode.GDIPlus;
            this.ultraTextEditorLocalDataLocation.ValueChanged += new System.EventHandler(this.ultraTextEditorLocalDataLocation_ValueChanged);
            this.ultraTextEditorLocalDataLocation.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.ultraTextEditorLocalDataLocation_EditorButtonClick);
            // 
            // ultraLabelDataLocation
            // 
            appearance4.BackColor = System.Drawing.Color.Transparent;
            appearance4.TextVAlignAsString = "Bottom";
            this.ultraLabelDataLocation.Appearance = appearance4;
            this.ultraLabelDataLocation.Location = new System.Drawing.Point(24, 14);
            this.ultraLabelDataLocation.Name = "ultraLabelDataLocation";
            this.ultraLabelDataLocation.Size = new System.Drawing.Size(501, 28);
            this.ultraLabelDataLocation.TabIndex = 0;
            this.ultraLabelDataLocation.Text = "To transfer data to SelmeZo Pro USB, select the folder where the USB version is" +
    " located.";
            // 
            // FormTransferData
            // 
            this.AcceptButton = this.ultraButtonTransfer;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(549, 320);
            this.Controls.Add(this.ultraGroupBoxMainBottom);
            this.Controls.Add(this.ultraGroupBoxMain);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormTransferData";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "Transfer Data to SelmeZo Pro USB";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormTransferData_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBoxMainBottom)).EndInit();
            this.ultraGroupBoxMainBottom.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBoxMain)).EndInit();
            this.ultraGroupBoxMain.ResumeLayout(false);
            this.ultraGroupBoxMain.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditorLocalDataLocation)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
