using System;
using System.ComponentModel;
using System.Drawing;
using System.Collections.Generic;
using System.Windows.Forms;
using Infragistics.Win.UltraWinStatusBar;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinDataSource;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinSchedule;

namespace Pribedex.Applications.Selmezo
{
    public partial class ControlBackupList : LocalizableControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private Infragistics.Win.UltraWinListView.UltraListView ultraListViewBackups;

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn Type = new Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn("Type");
            Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn Description = new Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn("Description");
            Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn Path = new Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn("Path");
            this.ultraListViewBackups = new Infragistics.Win.UltraWinListView.UltraListView();
            ((System.ComponentModel.ISupportInitialize)(this.ultraListViewBackups)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraListViewBackups
            // 
            this.ultraListViewBackups.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraListViewBackups.Location = new System.Drawing.Point(0, 0);
            this.ultraListViewBackups.MainColumn.Text = "Date and Time";
            this.ultraListViewBackups.MainColumn.Width = 150;
            this.ultraListViewBackups.Name = "ultraListViewBackups";
            this.ultraListViewBackups.Size = new System.Drawing.Size(837, 370);
            Type.Key = "Type";
            Type.Text = "Type";
            Type.Width = 75;
            Description.Key = "Description";
            Description.Text = "Description";
            Description.Width = 250;
            Path.Key = "Path";
            Path.Text = "Path";
            Path.Width = 700;
            this.ultraListViewBackups.SubItemColumns.AddRange(new Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn[] {
            Type,
            Description,
            Path});
            this.ultraListViewBackups.TabIndex = 0;
            this.ultraListViewBackups.View = Infragistics.Win.UltraWinListView.UltraListViewStyle.Details;
            this.ultraListViewBackups.ViewSettingsDetails.ColumnAutoSizeMode = Infragistics.Win.UltraWinListView.ColumnAutoSizeMode.LastColumn;
            this.ultraListViewBackups.ViewSettingsDetails.FullRowSelect = true;
            this.ultraListViewBackups.ViewSettingsDetails.ImageSize = new System.Drawing.Size(0, 0);
            this.ultraListViewBackups.ViewSettingsList.ColumnWidth = -1;
            this.ultraListViewBackups.ItemSelectionChanged += new Infragistics.Win.UltraWinListView.ItemSelectionChangedEventHandler(this.ultraListViewBackups_ItemSelectionChanged);
            // 
            // ControlBackupList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.ultraListViewBackups);
            this.Name = "ControlBackupList";
            this.Size = new System.Drawing.Size(837, 370);
            ((System.ComponentModel.ISupportInitialize)(this.ultraListViewBackups)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
