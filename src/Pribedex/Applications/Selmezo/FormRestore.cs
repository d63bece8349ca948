/*
 * Lets the user restore data from a backup chosen either in the embedded backup list or through a
 * file dialog. Picking an item in the list enables the Restore button, which passes the selected
 * file to Restore; that method checks the file exists, asks for confirmation and calls
 * BackupUtility.Restore. From the dialog, ".vbackup" files take the same path, while the three
 * accepted CalendarInfo file names go to the main form's RestoreData, which takes a folder. On
 * success either path sets DialogResult.OK and closes the form; on failure it shows an error box
 * and keeps the form open.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.IO;

namespace Pribedex.Applications.Selmezo
{
	public class FormRestore : LocalizableForm
	{
		private IContainer components;
		private Infragistics.Win.Misc.UltraGroupBox ultraGroupBoxMain;
		private Infragistics.Win.Misc.UltraButton ultraButtonRestore;
		private Infragistics.Win.Misc.UltraButton ultraButtonHelp;
		private Infragistics.Win.Misc.UltraButton ultraButtonCancel;
		private Infragistics.Win.Misc.UltraLabel ultraLabelInfo;
		private Infragistics.Win.Misc.UltraButton ultraButtonBrowse;
		/// <summary>
		/// Filled by RefreshList in the constructor; its SelectedBackupFilename is what the Restore
		/// button passes to Restore.
		/// </summary>
		ControlBackupList controlBackupList;

		#region Constructor

		public FormRestore()
		{
			InitializeComponent();

			// Runs after InitializeComponent because it writes to the controls created there;
			// while SR is not initialized the designer's texts stay in place.
			InitializeStrings();

			controlBackupList.RefreshList();
		}

		protected override void InitializeStrings()
		{
			if (SR.IsInitialized)
			{
				// Buttons
				this.ultraButtonBrowse.Text = SR.GetString("BROWSE_DDD");
				this.ultraButtonRestore.Text = SR.GetString("RESTORE");

				// Labels
				this.ultraLabelInfo.Text = SR.GetString("SELECT_A_BACKUP_TO_RESTORE");

				// Main buttons
				this.ultraButtonHelp.Text = SR.GetString("HELP");
				this.ultraButtonCancel.Text = SR.GetString("CANCEL");

				// Window title
				this.Text = SR.GetString("RESTORE");
			}
		}

		#endregion Constructor

		#region RestoreBackup

		/// <summary>
		/// A missing file shows a message and returns without asking; answering No does nothing and
		/// leaves the form open. Exceptions are logged with StackError and rethrown, so the calling
		/// click handler displays them, and the finally block always resets the cursor.
		/// </summary>
		void Restore(string filename)
		{
			try
			{
				if (!File.Exists(filename))
				{
					FormMessageBox.Show(this, String.Format(SR.GetString("UNABLE_TO_LOCATE_THE_BACKUP_AT_X"), filename) + "\n\n" +
						SR.GetString("IF_THE_BACKUP_IS_ON_A_REMOVABLE_DRIVE_CONNECT_IT"), SR.GetString("UNABLE_TO_FIND_BACKUP"), MessageBoxButtons.OK);

					return;
				}
				else
				{
					if (FormMessageBox.Show(this, SR.GetString("YOU_ARE_ABOUT_TO_RESTORE_PREVIOUS_DATA") + "\n\n" + 
						SR.GetString("CLICK_YES_TO_CONTINUE_OR_NO_TO_CANCEL"), 
						SR.GetString("CONFIRM_RESTORE"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
					{
						// The wait cursor covers only the restore call; each branch resets it
						// before its message box so the box is not shown with a busy cursor.
						Cursor.Current = Cursors.WaitCursor;

						// Restore data
						if (BackupUtility.Restore(filename))
						{
							Cursor.Current = Cursors.Default;
							FormMessageBox.Show(this, SR.GetString("YOUR_DATA_WAS_SUCCESSFULLY_RESTORED"), 
								SR.GetString("DATA_RESTORE_SUCCESSFUL"), MessageBoxButtons.OK, MessageBoxIcon.Information);

							// Setting DialogResult before Close tells the code that opened this
							// form that data was replaced.
							DialogResult = DialogResult.OK;
							Close();
						}
						else
						{
							Cursor.Current = Cursors.Default;
							FormMessageBox.Show(this, SR.GetString("AN_ERROR_OCCURRED_WHILE_RESTORING_DATA"),
								SR.GetString("DATA_RESTORE_FAILED"), MessageBoxButtons.OK, MessageBoxIcon.Error);
						}
					}
				}
			}
			catch (Exception exc)
			{
				ErrorHandler.StackError(exc);
				throw exc;
			}
			finally
			{
				Cursor.Current = Cursors.Default;
			}
		}

		#endregion RestoreBackup

		#region Events

		private void controlBackupList_BackupSelected(object sender, EventArgs e)
		{
			try
			{
				// Restore is enabled only for a non-empty filename, so a selection that yields ""
				// disables it again.
				ultraButtonRestore.Enabled = controlBackupList.SelectedBackupFilename.Length > 0;
			}
			catch (Exception exc)
			{
				ErrorHandler.DisplayError(exc);
			}
		}

		private void ultraButtonRestore_Click(object sender, EventArgs e)
		{
			try
			{
				Restore(this.controlBackupList.SelectedBackupFilename);
			}
			catch (Exception exc)
			{
				Cursor.Current = Cursors.Default;
				ErrorHandler.DisplayError(exc);
			}
		}

		private void ultraButtonCancel_Click(object sender, EventArgs e)
		{
			Close();
		}

		private void ultraButtonHelp_Click(object sender, EventArgs e)
		{
			Utilities.ShowHelp(this, "restore.html");
		}

		/// <summary>
		/// The designer sets KeyPreview, so the form sees F1 and Escape before the focused child
		/// control does.
		/// </summary>
		private void FormRestore_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.F1)
			{
				ultraButtonHelp_Click(sender, e);
				return;
			}

			// Close on escape
			if (e.KeyCode == Keys.Escape)
			{
				Close();
			}
		}

		private void ultraButtonBrowse_Click(object sender, EventArgs e)
		{
			try
			{
				OpenFileDialog ofd = new OpenFileDialog();

				ofd.AddExtension = true;
				ofd.CheckFileExists = true;
				ofd.CheckPathExists = true;
				ofd.DefaultExt = "vbackup";
				// The filter admits all three extensions; the branch below decides which of them
				// can actually be restored.
				ofd.Filter = SR.GetString("SELMEZO_BACKUP_FILES") + " (*.vbackup;*.backup;*.bin)|*.vbackup;*.backup;*.bin";
				ofd.InitialDirectory = ProgramSettings.AutoBackupLocation;
				ofd.Multiselect = false;
				ofd.RestoreDirectory = false;
				ofd.Title = SR.GetString("RESTORE");

				if (ofd.ShowDialog() == DialogResult.OK)
				{
					// Get the file name to restore from
					string filename = ofd.FileName;

					// EndsWith is case-sensitive, so "data.VBACKUP" falls into the else branch,
					// fails the name check there and is reported as invalid.
					if (filename.EndsWith(".vbackup"))
					{
						Restore(filename);
					}
					else
					{
						// Only CalendarInfo.bin, CalendarInfo1.backup and CalendarInfo2.backup are valid files to restore
						string tempPath = null;
						try
						{
							FileInfo fi = new FileInfo(filename);
							string backupPath = fi.DirectoryName;

							// Exact, case-sensitive name match; any other file, even with an
							// allowed extension, gets the invalid-backup message.
							if (fi.Name == "CalendarInfo.bin" ||
								fi.Name == "CalendarInfo1.backup" ||
								fi.Name == "CalendarInfo2.backup")
							{
								if (FormMessageBox.Show(this, SR.GetString("YOU_ARE_ABOUT_TO_RESTORE_PREVIOUS_DATA") + "\n\n" +
									SR.GetString("CLICK_YES_TO_CONTINUE_OR_NO_TO_CANCEL"),
									SR.GetString("CONFIRM_RESTORE"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
								{
									// We need to do some pre-processing since we'll copy the restored file to a different file name
									// that is required by the RestoreData method below
									if (fi.Name != "CalendarInfo.bin")
									{
										string source = fi.FullName;
										// RestoreData looks for a file with this exact name in the
										// folder, so the chosen backup is copied under that name into
										// a temporary folder. The chosen folder is left untouched.
										tempPath = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
										Directory.CreateDirectory(tempPath);
										// RestoreData now reads the temporary folder; when
										// CalendarInfo.bin itself was chosen, backupPath stays its
										// own folder and nothing is copied.
										backupPath = tempPath;
										// Overwrite is allowed, though the freshly created random
										// folder is empty at this point.
										File.Copy(source, tempPath + Path.DirectorySeparatorChar + "CalendarInfo.bin", true);
									}

									Cursor.Current = Cursors.WaitCursor;

									// RestoreData receives a folder, not a file, which is why the
									// copy above is needed for the two .backup names.
									if (Utilities.MainForm.RestoreData(backupPath))
									{
										Cursor.Current = Cursors.Default;
										FormMessageBox.Show(this, SR.GetString("YOUR_DATA_WAS_SUCCESSFULLY_RESTORED"), 
											SR.GetString("DATA_RESTORE_SUCCESSFUL"), MessageBoxButtons.OK, MessageBoxIcon.Information);
										DialogResult = DialogResult.OK;
										Close();
									}
									else
									{
										Cursor.Current = Cursors.Default;
										FormMessageBox.Show(this, SR.GetString("AN_ERROR_OCCURRED_WHILE_RESTORING_DATA"),
											SR.GetString("DATA_RESTORE_FAILED"), MessageBoxButtons.OK, MessageBoxIcon.Error);
									}
								}
							}
							else
							{
								FormMessageBox.Show(this, SR.GetString("THE_SELECTED_FILE_IS_NOT_A_VALID_BACKUP"), 
									SR.GetString("INVALID_BACKUP_FILE"), MessageBoxButtons.OK, MessageBoxIcon.Information);
							}
						}
						catch (Exception exc)
						{
							Cursor.Current = Cursors.Default;
							ErrorHandler.DisplayError(exc);
						}
						finally
						{
							// Removes the temporary folder recursively; any deletion error is
							// swallowed so cleanup cannot replace the message already shown.
							Cursor.Current = Cursors.Default;
							try
							{
								if (tempPath != null && Directory.Exists(tempPath))
									Directory.Delete(tempPath, true);
							}
							catch { }
						}
					}
				}
				ofd.Dispose();
			}
			catch (Exception exc)
			{
				ErrorHandler.DisplayError(exc);
			}
		}

		#endregion Events

		#region Dispose

		/// <summary>
		/// Unhooks the handlers wired in InitializeComponent, ignoring any error, before disposing
		/// the designer components and the base form.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			try
			{
				this.ultraButtonRestore.Click -= new EventHandler(ultraButtonRestore_Click);
				this.ultraButtonHelp.Click -= new EventHandler(ultraButtonHelp_Click);
				this.ultraButtonCancel.Click -= new EventHandler(ultraButtonCancel_Click);
				this.ultraButtonBrowse.Click -= new EventHandler(ultraButtonBrowse_Click);
				this.controlBackupList.BackupSelected -= new EventHandler(controlBackupList_BackupSelected);
				this.KeyDown -= new KeyEventHandler(FormRestore_KeyDown);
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

		#endregion Dispose

		#region Designer

		/// <summary>
		/// The Restore button starts disabled and is the AcceptButton, so Enter triggers it only
		/// after a backup is selected; Cancel carries DialogResult.Cancel.
		/// </summary>
		private void InitializeComponent()
		{
            this.ultraGroupBoxMain = new Infragistics.Win.Misc.UltraGroupBox();
            this.controlBackupList = new Pribedex.Applications.Selmezo.ControlBackupList();
            this.ultraButtonBrowse = new Infragistics.Win.Misc.UltraButton();
            this.ultraButtonRestore = new Infragistics.Win.Misc.UltraButton();
            this.ultraButtonHelp = new Infragistics.Win.Misc.UltraButton();
            this.ultraButtonCancel = new Infragistics.Win.Misc.UltraButton();
            this.ultraLabelInfo = new Infragistics.Win.Misc.UltraLabel();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBoxMain)).BeginInit();
            this.ultraGroupBoxMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // ultraGroupBoxMain
            // 
            this.ultraGroupBoxMain.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.Etched;
            this.ultraGroupBoxMain.Controls.Add(this.controlBackupList);
            this.ultraGroupBoxMain.Controls.Add(this.ultraButtonBrowse);
            this.ultraGroupBoxMain.Controls.Add(this.ultraButtonRestore);
            this.ultraGroupBoxMain.Controls.Add(this.ultraButtonHelp);
            this.ultraGroupBoxMain.Controls.Add(this.ultraButtonCancel);
            this.ultraGroupBoxMain.Controls.Add(this.ultraLabelInfo);
            this.ultraGroupBoxMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraGroupBoxMain.Location = new System.Drawing.Point(0, 0);
            this.ultraGroupBoxMain.Name = "ultraGroupBoxMain";
            this.ultraGroupBoxMain.Size = new System.Drawing.Size(844, 452);
            this.ultraGroupBoxMain.TabIndex = 4;
            // 
            // controlBackupList
            // 
            this.controlBackupList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.controlBackupList.Location = new System.Drawing.Point(12, 41);
            this.controlBackupList.Name = "controlBackupList";
            this.controlBackupList.Size = new System.Drawing.Size(820, 368);
            this.controlBackupList.TabIndex = 5;
            this.controlBackupList.BackupSelected += new System.EventHandler(this.controlBackupList_BackupSelected);
            // 
            // ultraButtonBrowse
            // 
            this.ultraButtonBrowse.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ultraButtonBrowse.Location = new System.Drawing.Point(535, 414);
            this.ultraButtonBrowse.Name = "ultraButtonBrowse";
            this.ultraButtonBrowse.Size = new System.Drawing.Size(100, 26);
            this.ultraButtonBrowse.TabIndex = 6;
            this.ultraButtonBrowse.Text = "Browse...";
            this.ultraButtonBrowse.Click += new System.EventHandler(this.ultraButtonBrowse_Click);
            // 
            // ultraButtonRestore
            // 
            this.ultraButtonRestore.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ultraButtonRestore.Enabled = false;
            this.ultraButtonRestore.Location = new System.Drawing.Point(641, 414);
            this.ultraButtonRestore.Name = "ultraButtonRestore";
            this.ultraButtonRestore.Size = new System.Drawing.Size(100, 26);
            this.ultraButtonRestore.TabIndex = 1;
            this.ultraButtonRestore.Text = "Restore";
            this.ultraButtonRestore.Click += new System.EventHandler(this.ultraButtonRestore_Click);
            // 
            // ultraButtonHelp
            // 
            this.ultraButtonHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.ultraButtonHelp.Location = new System.Drawing.Point(13, 414);
            this.ultraButtonHelp.Name = "ultraButtonHelp";
            this.ultraButtonHelp.Size = new System.Drawing.Size(85, 26);
            this.ultraButtonHelp.TabIndex = 0;
            this.ultraButtonHelp.Text = "Help";
            this.ultraButtonHelp.Click += new System.EventHandler(this.ultraButtonHelp_Click);
            // 
            // ultraButtonCancel
            // 
            this.ultraButtonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ultraButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.ultraButtonCancel.Location = new System.Drawing.Point(747, 414);
            this.ultraButtonCancel.Name = "ultraButtonCancel";
            this.ultraButtonCancel.Size = new System.Drawing.Size(85, 26);
            this.ultraButtonCancel.TabIndex = 2;
            this.ultraButtonCancel.Text = "Cancel";
            this.ultraButtonCancel.Click += new System.EventHandler(this.ultraButtonCancel_Click);
            // 
            // ultraLabelInfo
            // 
            this.ultraLabelInfo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ultraLabelInfo.Location = new System.Drawing.Point(12, 12);
            this.ultraLabelInfo.Name = "ultraLabelInfo";
            this.ultraLabelInfo.Size = new System.Drawing.Size(820, 27);
            this.ultraLabelInfo.TabIndex = 7;
            this.ultraLabelInfo.Text = "Select a backup to restore from the list below and then click the Restore button." +
                " Click the Browse button if the list is empty.";
            // 
            // FormRestore
            // 
            this.AcceptButton = this.ultraButtonRestore;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(844, 452);
            this.Controls.Add(this.ultraGroupBoxMain);
            this.KeyPreview = true;
            this.Name = "FormRestore";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "Restore";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormRestore_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBoxMain)).EndInit();
            this.ultraGroupBoxMain.ResumeLayout(false);
            this.ResumeLayout(false);

		}

		#endregion Designer
	}
}
