/*
 * Shows the running version beside the newest entry of a supplied version list, builds a
 * per-release change history, and lets the user choose whether and when to check for updates
 * automatically. Clicking Update first checks the license status, then PerformUpdate may offer a
 * backup, asks where to save the installer and starts an asynchronous WebClient download. The
 * progress and completion handlers on that WebClient drive the rest: on completion the downloaded
 * file is started and the main form is told to exit and unload, or else the dialog returns to its
 * idle layout. Whether the progress bar is visible is the shared signal for a download in
 * progress, and the Cancel button and Escape key both depend on it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Net;
using System.Runtime;
using System.Text;

namespace Pribedex.Applications.Selmezo {
	public partial class FormCheckForUpdates : LocalizableForm {
        /// <summary>
        /// Static, so every instance shares it and the most recently constructed dialog's main form
        /// wins; the completion handler calls ExitAndUnload on it.
        /// </summary>
        private static FormMain m_mainForm;
        /// <summary>
        /// Read as newest-first: index 0 supplies the latest version label, and the first history
        /// group is the only one expanded.
        /// </summary>
        private List<VersionData> m_versions;
        private string m_currentVersion = "";
        /// <summary>
        /// One client per dialog; its two events are wired once in the constructor, so repeated
        /// downloads reuse the same handlers.
        /// </summary>
        private WebClient m_webClient = new WebClient();
        /// <summary>
        /// Set from the save dialog in PerformUpdate and read by the completion handler to start
        /// the downloaded file.
        /// </summary>
        private string m_downloadFilename = "";

        // Windows Designer
		private Infragistics.Win.Misc.UltraGroupBox ultraGroupBoxMain;
        private Infragistics.Win.Misc.UltraButton ultraButtonCancel;
        private Infragistics.Win.Misc.UltraButton ultraButtonUpdate;
        private Infragistics.Win.Misc.UltraButton ultraButtonHelp;
        private Infragistics.Win.Misc.UltraLabel ultraLabelUpdateAvailable;
        private Infragistics.Win.Misc.UltraLabel ultraLabelLatest;
        private Infragistics.Win.Misc.UltraLabel ultraLabelCurrent;
        private Infragistics.Win.Misc.UltraLabel ultraLabelLatestVersion;
        private Infragistics.Win.Misc.UltraLabel ultraLabelCurrentVersion;
		private Infragistics.Win.UltraWinProgressBar.UltraProgressBar ultraProgressBarDownload;
		private Infragistics.Win.Misc.UltraLabel ultraLabelDownloading;
		private Infragistics.Win.Misc.UltraLabel ultraLabelReceived;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBoxHistory;
        private Infragistics.Win.UltraWinExplorerBar.UltraExplorerBar ultraExplorerBarHistory;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor ultraComboEditorAutoUpdate;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ultraCheckEditorAutoCheck;
        private Infragistics.Win.FormattedLinkLabel.UltraFormattedLinkLabel ultraFormattedLinkLabelReleaseNotes;
        private Panel panel2;
        private Panel panel1;
        
        public FormCheckForUpdates(FormMain mainForm, List<VersionData> versionList) {
            InitializeComponent();
            Icon = Properties.Resources.icon_lite;

            // The list must be assigned before InitializeStrings runs, because that method
            // enumerates it to build the history.
            m_versions = versionList;
            m_mainForm = mainForm;

			InitializeStrings();
            ultraCheckEditorAutoCheck.Checked = ProgramSettings.CheckForUpdates;
            ultraComboEditorAutoUpdate.Value = ProgramSettings.CheckForUpdatesWhen;
            m_webClient.DownloadFileCompleted += new AsyncCompletedEventHandler(webClient_DownloadFileCompleted);
			m_webClient.DownloadProgressChanged += new DownloadProgressChangedEventHandler(webClient_DownloadProgressChanged);

            // If no schedule was saved, a fixed untranslated value is used as the default
            // selection.
            if (ultraComboEditorAutoUpdate.Value == null) {
                ultraComboEditorAutoUpdate.Value = "When SelmeZo starts";
            }

            m_currentVersion = Utilities.GetCurrentVersionString();

            // InitializeStrings has just set both version labels to the unknown text, so these
            // assignments must come after it; with an empty list the latest label keeps that text.
            if (m_versions.Count > 0) {
                ultraLabelLatest.Text = m_versions[0].Release;
            }
            ultraLabelCurrent.Text = m_currentVersion;
        }
		protected override void InitializeStrings () {
			// When this is false nothing on the form is relabelled and the history placeholder is
			// neither cleared nor replaced.
			if (SR.IsInitialized) {
                ultraComboEditorAutoUpdate.Items[0].DisplayText = SR.GetString("WHEN_SELMEZO_STARTS");
                ultraComboEditorAutoUpdate.Items[1].DisplayText = SR.GetString("DAILY");
                ultraComboEditorAutoUpdate.Items[2].DisplayText = SR.GetString("WEEKLY");
                ultraComboEditorAutoUpdate.Items[3].DisplayText = SR.GetString("MONTHLY");
                ultraComboEditorAutoUpdate.Text = SR.GetString("WHEN_SELMEZO_STARTS");

                ultraCheckEditorAutoCheck.Text = SR.GetString("CHECK_FOR_UPDATES_DDD");
                ultraGroupBoxHistory.Text = SR.GetString("WHATS_NEW");
                ultraLabelReceived.Text =  SR.GetString("PREPARING_TO_DOWNLOAD");
                ultraLabelDownloading.Text = SR.GetString("DOWNLOADING_THE_LATEST_VERSION");
                ultraLabelLatest.Text = SR.GetString("UNKNOWN");
                ultraLabelCurrent.Text = SR.GetString("UNKNOWN");
                ultraLabelLatestVersion.Text = SR.GetString("LATEST_VERSION_LABEL");
                ultraLabelCurrentVersion.Text = SR.GetString("CURRENT_VERSION_LABEL");
                ultraButtonCancel.Text = SR.GetString("DONT_UPDATE");
                ultraButtonUpdate.Text = SR.GetString("UPDATE");
                ultraButtonHelp.Text = SR.GetString("HELP");
                Text =  SR.GetString("SELMEZO_UPDATER");


                ultraExplorerBarHistory.Groups.Clear(); // Remove placeholder
                bool first = true;
                foreach (VersionData vd in m_versions) {

                    // Produces a group title from the format "<VERSION text> <Release> (<Date>)".
                    string version = SR.GetString("VERSION") + " " + vd.Release + " (" + vd.Date + ")";
                    Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup ebg = ultraExplorerBarHistory.Groups.Add();

                    ebg.Text = version;
                    // Only the first release, which is the newest, starts expanded; the others
                    // show just their titles.
                    ebg.Expanded = first;
                    first = false;

                    foreach (string change in vd.Changes) {
                        // Items are added disabled so each change line is displayed as text only.
                        ebg.ItemSettings.Enabled = Infragistics.Win.DefaultableBoolean.False;
                        ebg.Items.Add().Text = change;
                    }
                }
                ultraLabelUpdateAvailable.Text = string.Format(SR.GetString("NEW_VERSION_OF_X_IS_AVAILABLE"), Utilities.GetProgramName());
                ultraFormattedLinkLabelReleaseNotes.Value = string.Format(SR.GetString("CLICK_HERE_X_TO_READ_RELEASE_NOTES"), "http://www.calendar-maker.example/index.php?page=version-history-2");
                
                
            }
		}

        private void ultraButtonUpdate_Click(object sender, EventArgs e) {
            try {
                // Two license states block the update and offer a way to fix it, while every other
                // status goes straight to PerformUpdate; exceptions from either path, including
                // those PerformUpdate rethrows, are shown here.
                if ( Utilities.GetLicenseStatus() ==  LicenseStatusEnum.LICENSE_REGISTERED_EXPIRED_CONTRACT) {
                    if (FormMessageBox.Show(this, string.Format(SR.GetString("UPDATE_PROTECTION_EXPIRED_X_CANT_BE_UPDATED"), Utilities.GetProgramName()),
                        SR.GetString("EXPIRED_UPDATE_PROTECTION"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                       Utilities.OpenWebPage ("http://www.calendar-maker.example/purchase/renew/redirect_renew.php");
                   }

                }
                else if (Utilities.GetLicenseStatus() ==  LicenseStatusEnum.LICENSE_REGISTERED_MISSING_CONTRACT) {
                    if (FormMessageBox.Show(this, string.Format ( SR.GetString ("UPDATE_PROTECTION_CODE_NEEDED_BEFORE_X_CAN_BE_UPDATED"), Utilities.GetProgramName()),
                        SR.GetString("UPDATE_PROTECTION_CODE_IS_MISSING"), MessageBoxButtons.OKCancel, MessageBoxIcon.Information) == DialogResult.OK) 
                    {
                        // The constructor argument is false, and the modal dialog is disposed as
                        // soon as it closes.
                        FormAboutPortable dlg = new FormAboutPortable(false);
                        dlg.ShowDialog(this);
                        dlg.Dispose();
                    }
                }
                else {
                    PerformUpdate();
                }
            }
            catch (Exception ex) {
                ErrorHandler.DisplayError(ex);
            }
        }
        /// <summary>
        /// Does nothing when no versions are known. It may offer a backup, switches the form into
        /// its download layout, and then starts the download without waiting; the result is
        /// delivered later to webClient_DownloadFileCompleted.
        /// </summary>
        private void PerformUpdate() {
		    try {
		        if (m_versions.Count > 0) {
		            // The backup offer only appears when there are appointments and automatic
		            // backup is turned off.
		            if (m_mainForm.CalendarInfo.Appointments.Count > 0 && ProgramSettings.AutoBackupFlag == false) {
		                if (FormMessageBox.Show(this, SR.GetString("BEFORE_UPDATING_BACKUP_MESSAGE"), SR.GetString("BACKUP_DATA_TITLE"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes) {
		                    FormBackup dlg = new FormBackup();
		                    dlg.ShowDialog(this);
		                    dlg.Dispose();
		                }
		            }
		            try {
		                ultraButtonUpdate.Enabled = false;
		                ultraButtonCancel.Text = "Cancel";
		                // Hiding the history and showing the progress bar marks a download as in
		                // progress; ultraButtonCancel_Click checks that visibility to decide
		                // whether to confirm.
		                ultraGroupBoxHistory.Visible = false;
		                ultraLabelDownloading.Visible = true;
		                ultraProgressBarDownload.Visible = true;
		                ultraLabelReceived.Visible = true;

		                // .Net 3.5 included proxy authentication, but version 2 doesn't look like it does
		                m_webClient.Proxy = System.Net.WebRequest.DefaultWebProxy;
		                string file = "";

		                // The same name is used as the default save name and as the last segment
		                // of the download address.
		                file = "SelmeZoLiteUSB.exe";

						SaveFileDialog dlgSaveAs = new SaveFileDialog ();
						dlgSaveAs.FileName = file;
						dlgSaveAs.InitialDirectory = "MyDocuments";
						// With this off, choosing an existing file replaces it without asking.
						dlgSaveAs.OverwritePrompt = false;
						dlgSaveAs.RestoreDirectory = true;
						dlgSaveAs.Title = SR.GetString ("SAVE_AS");
						if (dlgSaveAs.ShowDialog() == DialogResult.OK) {
							m_downloadFilename = dlgSaveAs.FileName;

							// Returns at once. Errors raised while starting the download are
							// caught just below, and the outcome of the transfer itself arrives
							// through the WebClient events.
							m_webClient.DownloadFileAsync(
                                new Uri("https://www.calendar-maker.example/download/" + file),
                                m_downloadFilename);
						}
						dlgSaveAs.Dispose();
					}
		            catch (Exception ex) {
					    FormMessageBox.Show (this, 
							SR.GetString ("AN_ERROR_OCCURRED_WHILE_ATTEMPTING_TO_DOWNLOAD_THE_LATEST_VERSION") + "\n" + ex.Message, 
							SR.GetString ("ERROR_DOWNLOADING_LATEST_VERSION"), 
							MessageBoxButtons.OK, MessageBoxIcon.Error);

		            }
		        }
		    }
		    catch (Exception ex) {
		        // The error is recorded and then rethrown, so ultraButtonUpdate_Click displays it.
		        ErrorHandler.StackError(ex);
		        throw ex;
		    }
		}
		private void webClient_DownloadProgressChanged(object sender, DownloadProgressChangedEventArgs e) {
            ultraProgressBarDownload.Value = e.ProgressPercentage;
            
			// Byte counts are shown in whole kilobytes using integer division, e.g. 1,500,000
			// bytes shows as 1464; when the server sends no total length, TotalBytesToReceive is
			// -1, and -1 / 1024 shows as 0.
			ultraLabelReceived.Text = string.Format(SR.GetString("RECEIVED_X_OF_Y"), e.BytesReceived / 1024, e.TotalBytesToReceive / 1024);

			// The window title also carries the percentage while the download runs.
			Text = string.Format (SR.GetString ("N_PERCENT_DOWNLOADED"), e.ProgressPercentage);
		}
		private void webClient_DownloadFileCompleted(object sender, AsyncCompletedEventArgs e) {
		    // Success is judged only by the progress bar having reached 100. A cancelled or failed
		    // transfer that stopped short of that takes the else branch.
		    if (ultraProgressBarDownload.Value == 100) {
                FormMessageBox.Show(this, SR.GetString("SELMEZO_WILL_NOW_BE_CLOSED_AND_UPDATED") + "\n\n" + SR.GetString("CLICK_OK_TO_CONTINUE"), SR.GetString("DOWNLOAD_COMPLETED"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                // The downloaded installer is started before the main form is asked to exit and
                // unload, so the running program does not remain open while it updates.
                System.Diagnostics.Process.Start(m_downloadFilename);
		        m_mainForm.ExitAndUnload();
		    }
            else  {
                // Reverses the layout changes made in PerformUpdate so the user can retry.
                ultraProgressBarDownload.Visible = false;
                ultraLabelReceived.Visible = false;
                ultraLabelDownloading.Visible = false;
                ultraButtonUpdate.Enabled = true;
                ultraGroupBoxHistory.Visible = true;

                ultraButtonCancel.Text = SR.GetString("DONT_UPDATE");

            }
		}

        private void ultraCheckEditorAutoCheck_CheckedChanged(object sender, EventArgs e) {
            // The schedule can only be changed while automatic checking is on, and the choice is
            // saved to settings immediately.
            ultraComboEditorAutoUpdate.Enabled = ultraCheckEditorAutoCheck.Checked;
            ProgramSettings.CheckForUpdates = ultraCheckEditorAutoCheck.Checked;
        }

        private void ultraComboEditorAutoUpdate_ValueChanged(object sender, EventArgs e) {
            // A cleared selection leaves the saved schedule unchanged.
            if (ultraComboEditorAutoUpdate.Value != null) {
				ProgramSettings.CheckForUpdatesWhen = ultraComboEditorAutoUpdate.Value.ToString(); 
			}
        }

        private void ultraButtonCancel_Click(object sender, EventArgs e) {
			try {
				// While a download is running the user must confirm; the transfer is cancelled
				// before the dialog closes.
				if (ultraProgressBarDownload.Visible == true) {
					if (FormMessageBox.Show (this, SR.GetString ("UPDATE_IS_BEING_DOWNLOADED_CANCEL"), 
						SR.GetString ("CANCEL_SELMEZO_UPDATE"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes) {
						m_webClient.CancelAsync();
						Close();
					}
				}
				else {
                    Close();
				}
			}
			catch (Exception ex) {
				ErrorHandler.DisplayError (ex);
			}
        }

        private void FormCheckForUpdates_KeyDown(object sender, KeyEventArgs e) {
            if (e.KeyCode == Keys.F1) {
                // Both handlers ignore their EventArgs, so passing null is harmless.
                ultraButtonHelp_Click(sender, null);
            }
            else if (e.KeyCode == Keys.Escape) {
                ultraButtonCancel_Click(this, null);
            }
        }
        private void ultraButtonHelp_Click(object sender, EventArgs e) {
            Utilities.ShowHelp(this, "checkforupdates.html");
        }
        private void FormCheckForUpdates_Shown(object sender, EventArgs e) {
            // This doesn't work on some systems if called from the constructor (MS BUG).
            // Setting TopMost = true/false here will set focus to the current dlg
            // (but still avoids topmost issues with password dialog)
            TopMost = true;
            TopMost = false;
        }
	}
}
