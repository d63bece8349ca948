/*
 * Lists the recorded backups in a details-style list view with date-time, type, description and
 * path columns, and tells its owner when the selection changes. RefreshList rebuilds the rows from
 * BackupUtility.BackupList. BackupSelected is raised on each selection change, and the owner then
 * reads SelectedBackupFilename to get the path. Column headers are localized through
 * InitializeStrings, which runs at construction and again when the string resources finish
 * initializing.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Pribedex.Applications.Selmezo
{
    public partial class ControlBackupList : LocalizableControl
    {
        private IContainer components;

        /// <summary>
        /// Raised when the user selects an item in the backup list.
        /// </summary>
        public event EventHandler BackupSelected;

        /// <summary>
        /// The path to the selected backup file.
        /// </summary>
        public string SelectedBackupFilename
        {
            get
            {
                // An empty string, not null, is returned when nothing is selected; with several
                // items selected only the first item's Path column is read.
                string path = "";
                if (ultraListViewBackups.SelectedItems.Count > 0)
                {
                    path = ultraListViewBackups.SelectedItems[0].SubItems["Path"].Value.ToString();
                }
                return path;
            }
        }

        /// <summary>
        /// Initializes a new ControlBackupList
        /// </summary>
        public ControlBackupList()
        {
            InitializeComponent();
            InitializeStrings();
        }

        protected override void InitializeStrings()
        {
            // Until the string resources are ready the designer's English headers stay, and the
            // base class calls this again on SR.Initialized. The keys used here must match the
            // column keys set in the designer.
            if (SR.IsInitialized)
            {
                this.ultraListViewBackups.MainColumn.Text = SR.GetString("DATE_AND_TIME");
                this.ultraListViewBackups.SubItemColumns["Type"].Text = SR.GetString("TYPE");
                this.ultraListViewBackups.SubItemColumns["Description"].Text = SR.GetString("DESCRIPTION");
                this.ultraListViewBackups.SubItemColumns["Path"].Text = SR.GetString("PATH");
            }
        }

        /// <summary>
        /// Refreshes the backup list with the information in the backup list file.
        /// </summary>
        public void RefreshList()
        {
            try
            {
                // The list is rebuilt from scratch, so existing rows and the current selection are
                // dropped.
                ultraListViewBackups.Items.Clear();
                foreach (BackupInfo backup in BackupUtility.BackupList.Backups)
                {
                    // A failure on one entry is swallowed so the remaining backups still load.
                    try
                    {
                        //Naming each with the date/time prevents duplicates.
                        DateTime date = new DateTime(backup.DateAndTimeTicks);
                        String text = date.ToShortDateString() + " " + Utilities.GetShortTimeString(date);
                        // The formatted date and time doubles as the item key, so a backup whose
                        // text matches an earlier one is skipped and only the first in list order
                        // appears.
                        if (ultraListViewBackups.Items.Exists(text)==false)
                        {
                            Infragistics.Win.UltraWinListView.UltraListViewItem item = ultraListViewBackups.Items.Add(text, text);
                            item.SubItems["Type"].Value = backup.BackupType;
                            item.SubItems["Description"].Value = backup.Description;
                            item.SubItems["Path"].Value = backup.Location;
                        }
                    }
                    catch (Exception) { }
                }
            }
            catch (Exception ex)
            {
                // Errors outside a single entry are recorded and then passed on to the caller.
                ErrorHandler.StackError(ex);
                throw ex;
            }
        }

        private void ultraListViewBackups_ItemSelectionChanged(object sender, Infragistics.Win.UltraWinListView.ItemSelectionChangedEventArgs e)
        {
            try
            {
                // EventArgs is null, so handlers should read SelectedBackupFilename instead, which
                // may be empty if the change left nothing selected.
                if (BackupSelected != null) BackupSelected(this, null);
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }

            // The handler is detached whether or not disposing is true, before the base class
            // drops its SR.Initialized subscription.
            ultraListViewBackups.ItemSelectionChanged -= new Infragistics.Win.UltraWinListView.ItemSelectionChangedEventHandler(ultraListViewBackups_ItemSelectionChanged);
            base.Dispose(disposing);
        }
    }
}
