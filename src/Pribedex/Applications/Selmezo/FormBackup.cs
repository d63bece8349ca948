/*
 * Makes a manual backup on request. The constructor proposes a file in the automatic backup
 * folder, or in Documents when that setting is empty. The name carries the program version and a
 * yyyyMMdd_HHmmss timestamp. Browse can replace the path. OK packs the path, description, type
 * "Manual" and the current ticks into a BackupInfo, makes sure the target folder exists, and
 * passes it to BackupUtility.Backup. Success closes with OK. Any exception is shown and the window
 * stays open. Cancel closes through CancelButton.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace Pribedex.Applications.Selmezo
{
    /// <summary>
    /// Makes a backup of the data now: asks for the backup file and a description, then writes
    /// the backup through <see cref="BackupUtility"/>.
    /// </summary>
    public class FormBackup : LocalizableForm
    {
        private Label labelLocation;
        private TextBox textBoxLocation;
        private Button buttonBrowse;
        private Label labelDescription;
        private TextBox textBoxDescription;
        private Button buttonOK;
        private Button buttonCancel;

        /// <summary>
        /// Initializes the window with a backup file named by the date in the backup folder.
        /// </summary>
        public FormBackup()
        {
            InitializeComponent();
            InitializeStrings();
            // A null or empty setting falls back to the user's Documents folder.
            string folder = string.IsNullOrEmpty(ProgramSettings.AutoBackupLocation) ? Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments) : ProgramSettings.AutoBackupLocation;
            this.textBoxLocation.Text = Path.Combine(folder, String.Format("SelmeZo{0}_{1}.vbackup", Utilities.GetCurrentVersionString(), DateTime.Now.ToString("yyyyMMdd_HHmmss")));
        }

        /// <summary>
        /// Sets the translated texts.
        /// </summary>
        protected override void InitializeStrings()
        {
            if (SR.IsInitialized)
            {
                this.Text = SR.GetString("BACKUP_DATA_TITLE");
                this.labelLocation.Text = SR.GetString("LOCATION");
                this.labelDescription.Text = SR.GetString("DESCRIPTION");
                this.buttonBrowse.Text = SR.GetString("BROWSE_DDD");
                this.buttonOK.Text = SR.GetString("OK");
                this.buttonCancel.Text = SR.GetString("CANCEL");
            }
        }

        /// <summary>
        /// Picks the backup file.
        /// </summary>
        private void buttonBrowse_Click(object sender, EventArgs e)
        {
            using (SaveFileDialog dialog = new SaveFileDialog())
            {
                // A name typed without an extension gets .vbackup added.
                dialog.DefaultExt = "vbackup";
                dialog.Filter = SR.GetString("SELMEZO_BACKUP_FILES") + " (*.vbackup)|*.vbackup";
                dialog.FileName = this.textBoxLocation.Text;
                // On cancel the proposed path is kept.
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    this.textBoxLocation.Text = dialog.FileName;
                }
            }
        }

        /// <summary>
        /// Writes the backup and closes the window; an error is shown and the window stays open.
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            try
            {
                // The finally block restores the cursor on success and on failure.
                Cursor.Current = Cursors.WaitCursor;
                BackupInfo info = new BackupInfo();
                info.Location = this.textBoxLocation.Text;
                info.Description = this.textBoxDescription.Text;
                info.BackupType = "Manual";
                info.DateAndTimeTicks = DateTime.Now.Ticks;
                // The backup folder (beside the program) is made on the first backup, as the automatic backups do.
                Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(info.Location)));
                BackupUtility.Backup(info);
                // Set before Close so the caller's ShowDialog returns OK. On error it stays unset
                // and the window remains open.
                this.DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        private void InitializeComponent()
        {
            this.labelLocation = new Label { Text = "Location", Location = new System.Drawing.Point(12, 15), AutoSize = true };
            this.textBoxLocation = new TextBox { Location = new System.Drawing.Point(100, 12), Width = 300 };
            this.buttonBrowse = new Button { Text = "Browse...", Location = new System.Drawing.Point(406, 10), Width = 80 };
            this.labelDescription = new Label { Text = "Description", Location = new System.Drawing.Point(12, 45), AutoSize = true };
            this.textBoxDescription = new TextBox { Location = new System.Drawing.Point(100, 42), Width = 386 };
            this.buttonOK = new Button { Text = "OK", Location = new System.Drawing.Point(326, 80), Width = 75 };
            this.buttonCancel = new Button { Text = "Cancel", Location = new System.Drawing.Point(411, 80), Width = 75, DialogResult = DialogResult.Cancel };
            this.buttonBrowse.Click += new EventHandler(this.buttonBrowse_Click);
            this.buttonOK.Click += new EventHandler(this.buttonOK_Click);
            this.ClientSize = new System.Drawing.Size(500, 118);
            this.Controls.AddRange(new Control[] { this.labelLocation, this.textBoxLocation, this.buttonBrowse, this.labelDescription, this.textBoxDescription, this.buttonOK, this.buttonCancel });
            this.AcceptButton = this.buttonOK;
            this.CancelButton = this.buttonCancel;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Backup";
        }
    }
}
