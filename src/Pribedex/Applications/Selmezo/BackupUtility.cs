/*
 * Runs a background loop that zips the program's data folder once the configured interval has
 * passed, and deletes backups older than a configured number of days. It keeps a newest-first list
 * of backups, stored with protobuf. Backup zips the data, records the entry and saves the list
 * with SaveBackupList; setting BackupListFilename calls LoadBackupList while the in-memory list is
 * empty. Restore unpacks a chosen zip over the data folder, reloads settings and raises
 * DataRestored, and RestoreInProgress is true while it runs. All state is static and is shared by
 * the loop and by callers on the UI thread.
 */
using System;
using System.IO;
using System.Windows.Forms;
using ICSharpCode.SharpZipLib.Zip;

namespace Pribedex.Applications.Selmezo
{
    public class BackupUtility
    {
        public static event EventHandler DataRestored;

        private delegate void BackupNowDelegate();
        /// <summary>
        /// Entries are kept newest first: Backup inserts at index 0, and Run treats index 0 as the
        /// last backup made.
        /// </summary>
        private static BackupInfoList m_backupList = new BackupInfoList();
        private static string m_backupListFilename = "";
        private static bool m_restoreInProgress = false;

        public static BackupInfoList BackupList
        {
            get { return m_backupList; }
        }

        public static bool RestoreInProgress
        {
            get { return m_restoreInProgress; }
        }

        public static void Run()
        {
            try
            {
                while (true)
                {
                    Utilities.Wait(100);

                    try
                    {
                        // Automatic Backup
                        if (ProgramSettings.AutoBackupFlag)
                        {
                            bool backupNow = false;

                            // Four hours is the interval used unless StringToTimespan, which takes
                            // it by ref, replaces it from the AutoBackupInterval setting.
                            TimeSpan currentTimeSpan = new TimeSpan(4, 0, 0);
                            Utilities.StringToTimespan(DateTime.Now, ProgramSettings.AutoBackupInterval, ref currentTimeSpan, false);

                            if (m_backupList.Backups.Count > 0)
                            {
                                BackupInfo info = m_backupList.Backups[0];
                                DateTime lastBackup = new DateTime(info.DateAndTimeTicks);
                                // Example: a last backup at 08:00 with a 4-hour interval makes a
                                // backup due after 12:00; an empty list makes one due at once.
                                if (DateTime.Now > (lastBackup + currentTimeSpan))
                                {
                                    backupNow = true;
                                }
                            }
                            else
                            {
                                backupNow = true;
                            }

                            if (backupNow)
                            {
                                DirectoryInfo backupDir = new DirectoryInfo(ProgramSettings.AutoBackupLocation);
                                if (!backupDir.Exists)
                                    System.IO.Directory.CreateDirectory(backupDir.FullName);

                                // Any file in the folder written within the last interval cancels
                                // the backup, even a file that is not in the list.
                                foreach (FileInfo finfo in backupDir.GetFiles())
                                {
                                    if (finfo.LastWriteTime > (DateTime.Now - currentTimeSpan))
                                    {
                                        backupNow = false;
                                        break;
                                    }
                                }

                                if (backupNow)
                                {
                                    try
                                    {
                                        // BackupNow runs through Invoke on the main form's thread
                                        // because it reads MainForm.Contacts and saves form data;
                                        // Invoke waits until it finishes.
                                        Utilities.MainForm.Invoke(new BackupNowDelegate(BackupNow));
                                    }
                                    catch (Exception) { }
                                }

                            }
                        }

                        // Automatic Cleaning of old backups
                        if (ProgramSettings.AutoBackupCleanFlag)
                        {
                            // Walks from the end so that RemoveAt does not shift entries not yet
                            // visited. Example: with AutoBackupCleanOlder at 30, a backup made on
                            // the 1st is removed from the 31st on. The list entry is removed even
                            // if the file is gone or cannot be deleted.
                            for (int i = m_backupList.Backups.Count - 1; i >= 0; i--)
                            {
                                BackupInfo info = m_backupList.Backups[i];
                                DateTime lastBackup = new DateTime(info.DateAndTimeTicks);
                                if (DateTime.Now >= lastBackup.AddDays((double)ProgramSettings.AutoBackupCleanOlder))
                                {
                                    if (File.Exists(info.Location))
                                    {
                                        try
                                        {
                                            File.Delete(info.Location);
                                        }
                                        catch (Exception) 
                                        { /* So what if can't delete */ }
                                    }
                                    m_backupList.Backups.RemoveAt(i);
                                }
                            }
                        }
                    }
                    catch (System.Threading.ThreadAbortException)
                    {
                    }
                    catch (Exception ex)
                    {
                        // Other errors are reported, and the loop goes on to its next pass.
                        ErrorHandler.DisplayError(ex);
                    }

                    try
                    {
                        // Pause between passes; together with the wait at the top of the loop, it
                        // sets how often the checks run.
                        Utilities.Wait(120012);
                    }
                    catch { }
                }
            }
            catch { }
        }

        /// <summary>
        /// The file name is built from the version string and a yyyyMMdd_HHmmss timestamp, so two
        /// backups in the same second share a path; Backup then drops the older entry with that
        /// path.
        /// </summary>
        private static void BackupNow()
        {
            string filename = Path.Combine(ProgramSettings.AutoBackupLocation, String.Format("SelmeZo{0}_{1}.vbackup", Utilities.GetCurrentVersionString(), DateTime.Now.ToString("yyyyMMdd_HHmmss")));
            BackupInfo info = new BackupInfo();
            info.BackupType = "Auto";
            info.DateAndTimeTicks = DateTime.Now.Ticks;
            info.Description = String.Format(SR.GetString("N_EVENTS_N_CONTACTS"), Utilities.GetTotalNumberOfEvents(), Utilities.MainForm.Contacts.Count);
            info.Location = filename;
            Backup(info);
        }

        public static string BackupListFilename
        {
            set
            {
                if (m_backupListFilename != value)
                {
                    m_backupListFilename = value;
                }

                // The list is loaded only while it is empty, so setting the name again after
                // backups exist keeps the in-memory list.
                if (m_backupList.Backups.Count == 0  )
                {
                    LoadBackupList();
                }
            }
        }

        public static void SaveBackupList()
        {
            try
            {
                if (m_backupListFilename.Length > 0)
                {
                    // FileMode.Create truncates any existing file; an empty filename means nothing
                    // is written.
                    using (FileStream sw = new FileStream(m_backupListFilename, FileMode.Create))
                    {
                        if (sw != null)
                        {
                            ProtoBuf.Serializer.Serialize(sw, m_backupList);
                            sw.Flush();
                            sw.Close();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorHandler.StackError(ex);
                throw ex;
            }
        }

        public static void LoadBackupList()
        {
            try
            {
                if (File.Exists(m_backupListFilename))
                {
                    using (StreamReader sr = new StreamReader(m_backupListFilename))
                    {
                        if (sr != null)
                        {
                            // Replaces the whole list; a missing file leaves the current list as
                            // it is.
                            m_backupList = ProtoBuf.Serializer.Deserialize<BackupInfoList>(sr.BaseStream);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorHandler.StackError(ex);
                throw ex;
            }
        }

        public static void Backup(BackupInfo info)
        {
            try
            {
                // Save all information
                Utilities.MainForm.SaveSettingsAndData();

                // Zip the settings folder
                FastZip zip = new FastZip();
                // Saving first makes the zip hold current data. Only .bin and .xml files directly
                // in the data folder are added, since recursion is off.
                zip.CreateZip(info.Location, ProgramSettings.SaveDataLocation, false, @".*\.(bin|xml)$");

                // Add this entry to our list of backups
                m_backupList.Backups.Insert(0, info);

                // The loop stops at index 1 so the new entry at 0 survives; older entries with the
                // same path are dropped, leaving one entry per file.
                for (int n = m_backupList.Backups.Count - 1; n > 0; n--)
                {
                    if (m_backupList.Backups[n].Location == info.Location)
                        m_backupList.Backups.RemoveAt(n);
                }

                // Save the list of backups
                SaveBackupList();
            }
            catch (Exception ex)
            {
                ErrorHandler.StackError(ex);
                throw ex;
            }
        }

        public static bool Restore( string filename)
        {
            string appdir = "";
            bool res = false;

            try
            {
                // Set before any file is touched and cleared in finally, so RestoreInProgress
                // stays true for the whole restore, whether it succeeds or fails.
                m_restoreInProgress = true;

                // Save the directory because the zip info doesn't have it
                appdir = ProgramSettings.SaveDataLocation;

                // Delete the autosave file, so it doesn't restore itself
                string autosave = ProgramSettings.SaveDataLocation + System.IO.Path.DirectorySeparatorChar + "CalendarInfo.autosave";
                if (File.Exists(autosave))
                {
                    File.Delete(autosave);
                }

                // Unzip, overwriting settings
                FastZip zip = new FastZip();
                // Extracts over the data folder, always replacing existing files and restoring the
                // stored file times.
                zip.ExtractZip(filename, ProgramSettings.SaveDataLocation, FastZip.Overwrite.Always, null, null, null, true);

                // Set as soon as extraction succeeds, so Restore returns true even if reloading
                // settings later throws and a message is shown.
                res = true;

                // Reload settings, but retain original folder
                ProgramSettings.Load("");
                ProgramSettings.SaveDataLocation = appdir;

                // Save settings back to file
                ProgramSettings.SaveNow();

                if (DataRestored != null)
                {
                    // Listeners receive null for both sender and arguments.
                    DataRestored(null, null);
                }
            }

            catch (Exception ex)
            {
                // Errors are shown to the user instead of being rethrown, and the method still
                // returns res.
                FormMessageBox.Show(ex.Message, SR.GetString("ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            finally
            {
                m_restoreInProgress = false;
            }

            return res;
        }
    }

}
