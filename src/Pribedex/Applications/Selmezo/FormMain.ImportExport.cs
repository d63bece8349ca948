using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Infragistics.Win.UltraWinSchedule;
using Pribedex.Applications.Selmezo.Data;

namespace Pribedex.Applications.Selmezo
{
    /// <summary>
    /// The main window's File menu commands that move data in and out: calendar import and
    /// export (iCalendar and CSV files), note and contact export, backup and restore (with the
    /// automatic backups), archiving old data and the transfer to the USB edition.
    /// </summary>
    public partial class FormMain
    {
        #region Constants

        /// <summary>File of the list of backups made, in the data folder (never backed up or transferred itself).</summary>
        public const string BACKUP_LIST_FILE = "Backups.dat";

        private const string TOOL_IMPORT_CALENDAR = "Import Calendar...";
        private const string TOOL_EXPORT_CALENDAR = "Export Calendar...";
        private const string TOOL_EXPORT_NOTES = "Export Notes...";
        private const string TOOL_EXPORT_CONTACTS = "Export Contacts...";
        private const string TOOL_BACKUP = "Backup...";
        private const string TOOL_RESTORE = "Restore...";
        private const string TOOL_ARCHIVE = "Archive Old Data...";
        private const string TOOL_TRANSFER = "Transfer Data...";

        #endregion

        #region Fields

        /// <summary>The thread of the automatic backups (<see cref="BackupUtility.Run"/>), started once the window is shown.</summary>
        private static Thread m_backupThread = null;

        #endregion

        #region Joining pieces

        /// <summary>
        /// Adds the import, export, backup and archive commands to the File menu, names the file
        /// of the backup list, reloads the data after a restore and starts the automatic backups
        /// once the window is shown.
        /// </summary>
        partial void InitializeDataCommands()
        {
            AddMenuCommands("File", TOOL_IMPORT_CALENDAR, TOOL_EXPORT_CALENDAR, TOOL_EXPORT_NOTES, TOOL_EXPORT_CONTACTS,
                TOOL_BACKUP, TOOL_RESTORE, TOOL_ARCHIVE, TOOL_TRANSFER);
            try
            {
                BackupUtility.BackupListFilename = Path.Combine(this.DataFolder, BACKUP_LIST_FILE);
            }
            catch (Exception ex)
            {
                ErrorHandler.StackError(ex);
            }
            BackupUtility.DataRestored += BackupUtility_DataRestored;
            this.Disposed += delegate { BackupUtility.DataRestored -= BackupUtility_DataRestored; };
            this.Shown += delegate { StartAutomaticBackups(); };
        }

        /// <summary>
        /// Answers the import, export, backup and archive commands of the File menu.
        /// </summary>
        /// <param name="key">The key of the clicked tool.</param>
        partial void ProcessDataToolClick(string key)
        {
            switch (key)
            {
                case TOOL_IMPORT_CALENDAR:
                    ImportCalendar();
                    break;
                case TOOL_EXPORT_CALENDAR:
                    ExportCalendar();
                    break;
                case TOOL_EXPORT_NOTES:
                    string noteCalendarName = string.Empty;
                    foreach (Owner owner in m_calendarInfo.Owners)
                    {
                        if (owner.Tag is SerializableNoteCalendarData)
                        {
                            noteCalendarName = owner.Name;
                            break;
                        }
                    }
                    ShowItemScreen(new FormNoteExport(noteCalendarName));
                    break;
                case TOOL_EXPORT_CONTACTS:
                    // The contact export (as in the contact editor) is a feature of the Pro edition.
                    using (FormContactExport form = new FormContactExport())
                    {
                        if (form.ShowDialog(this) == DialogResult.OK)
                            ShowUpgradeToProForm(this);
                    }
                    break;
                case TOOL_BACKUP:
                    ShowItemScreen(new FormBackup());
                    break;
                case TOOL_RESTORE:
                    ShowItemScreen(new FormRestore());
                    break;
                case TOOL_ARCHIVE:
                    ShowItemScreen(new FormArchiveOldData());
                    break;
                case TOOL_TRANSFER:
                    ShowItemScreen(new FormTransferData());
                    break;
            }
        }

        #endregion

        #region Import and export

        /// <summary>
        /// Asks for an iCalendar or CSV file and imports its events into a new calendar.
        /// </summary>
        private void ImportCalendar()
        {
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                dialog.Filter = "iCalendar (*.ics)|*.ics|CSV (*.csv)|*.csv";
                dialog.CheckFileExists = true;
                dialog.Title = SR.GetString("IMPORT");
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    ImportCalendarFile(dialog.FileName, true);
                }
            }
        }

        /// <summary>
        /// Imports the events of an iCalendar (.ics) or CSV (.csv, first line the field names)
        /// file into a new calendar named after the file. A file that can't be read is reported
        /// in the error window for iCalendar files and leaves no calendar behind.
        /// </summary>
        /// <param name="filename">The file to import.</param>
        /// <param name="showResults">True to show what was imported.</param>
        /// <returns>The new calendar, or null when the file could not be imported.</returns>
        public Owner ImportCalendarFile(string filename, bool showResults)
        {
            Owner calendar = CreateNewCalendar(Path.GetFileNameWithoutExtension(filename), string.Empty, false, false, false);
            string result;
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                if (string.Equals(Path.GetExtension(filename), ".csv", StringComparison.OrdinalIgnoreCase))
                {
                    result = CalendarImportExport.ImportFromCsv(filename, CalendarImportExport.GetCsvFieldNames(filename),
                        calendar, false, true, false, 0);
                }
                else
                {
                    result = CalendarImportExport.ImportICalendar(m_calendarInfo, calendar, new List<Appointment>(), filename,
                        true, true, true, true, false, true, 0, false).Result;
                }
            }
            catch (Exception ex)
            {
                ErrorHandler.StackError(ex);
                DeleteCalendar(calendar, false, false);
                if (showResults && !FormErrorImporting.IsDisplayed)
                {
                    using (FormErrorImporting form = new FormErrorImporting(ex.Message))
                        form.ShowDialog(this);
                }
                return null;
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }

            UpdateCalendarList();
            UpdateVisibleAppointments(true);
            if (showResults)
            {
                FormMessageBox.Show(this, result, SR.GetString("IMPORT"), MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            return calendar;
        }

        /// <summary>
        /// Asks for an iCalendar file and exports the selected calendar (else the default one) into it.
        /// </summary>
        private async void ExportCalendar()
        {
            try
            {
                Owner calendar = m_controlCalendarItems.SelectedCalendar;
                if (calendar == null || !(calendar.Tag is SerializableCalendarData))
                    calendar = this.DefaultCalendar;
                if (calendar == null)
                    return;
                using (SaveFileDialog dialog = new SaveFileDialog())
                {
                    dialog.Filter = "iCalendar (*.ics)|*.ics";
                    dialog.DefaultExt = "ics";
                    dialog.FileName = calendar.Name + ".ics";
                    if (dialog.ShowDialog(this) == DialogResult.OK)
                    {
                        string result = await CalendarImportExport.ExportAsIcalAsync(m_calendarInfo, calendar, dialog.FileName, true, true, 0, false);
                        FormMessageBox.Show(this, result, SR.GetString("EXPORT"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }

        #endregion

        #region Backup and restore

        /// <summary>
        /// Takes in the data a restore put back into the data folder: the categories, priorities,
        /// locations, contacts and calendars are read again and shown.
        /// </summary>
        private void BackupUtility_DataRestored(object sender, EventArgs e)
        {
            if (Utilities.MainForm != this || this.IsDisposed)
                return;
            string folder = this.DataFolder;
            m_locations.Load(Path.Combine(folder, LOCATIONS_FILE));
            LoadProgramData(folder);
            LoadContacts(folder);
            RestoreData(folder);
        }

        /// <summary>
        /// Starts the automatic backups and the cleaning of old backups (as the options set them)
        /// on a worker thread, once for the program.
        /// </summary>
        private void StartAutomaticBackups()
        {
            if (m_backupThread != null)
                return;
            m_backupThread = new Thread(BackupUtility.Run);
            m_backupThread.IsBackground = true;
            m_backupThread.Name = "Backups";
            m_backupThread.Start();
        }

        #endregion
    }
}
