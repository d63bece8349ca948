/*
 * Provides a dialog where the user picks which columns are visible and in what order. The
 * constructor adds one checkable list item per ColumnVisibilityInfo, checked when IsVisible is
 * true. Changing the selection turns the Move Up and Move Down buttons on or off, and those
 * buttons shift the selected item by one slot. Changing a check box enables OK only while at least
 * one item is checked. On OK the caller's own list is rewritten in display order with the new
 * visibility, while Cancel leaves the info objects and the list untouched.
 */
using Infragistics.Win.UltraWinListView;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Pribedex.Applications.Selmezo
{
	public class FormShowColumns : LocalizableForm
	{
		#region Member Variables

		private System.ComponentModel.IContainer components;
		private Infragistics.Win.Misc.UltraButton ultraButtonOK;
		private Infragistics.Win.Misc.UltraButton ultraButtonCancel;
		private Infragistics.Win.Misc.UltraGroupBox ultraGroupBoxMain;
		private Infragistics.Win.UltraWinListView.UltraListView ultraListViewColumns;
		private Infragistics.Win.Misc.UltraLabel ultraLabelInfo;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel;
		private System.Windows.Forms.Panel panelOkCancel;
		private Infragistics.Win.Misc.UltraButton ultraButtonMoveDown;
		private Infragistics.Win.Misc.UltraButton ultraButtonMoveUp;

		#endregion

		/// <summary>
		/// Holds the same list instance passed to the constructor, so the OK handler changes the
		/// caller's list in place.
		/// </summary>
		public List<ColumnVisibilityInfo> Columns { get; }

		public FormShowColumns(List<ColumnVisibilityInfo> columns)
		{
			InitializeComponent();
			InitializeStrings();

			Columns = columns;

			foreach (ColumnVisibilityInfo info in columns)
			{
				// The item's Value keeps the info object itself, which the OK handler reads back
				// by casting.
				UltraListViewItem item = ultraListViewColumns.Items.Add(info.ColumnKey, info);

				if (info.IsVisible)
					item.CheckState = System.Windows.Forms.CheckState.Checked;
				else
					item.CheckState = System.Windows.Forms.CheckState.Unchecked;
			}
		}

		/// <summary>
		/// Localized text replaces the designer's English defaults only when SR is initialized;
		/// otherwise those defaults stay.
		/// </summary>
		protected override void InitializeStrings()
		{
			if (SR.IsInitialized)
			{
				this.Text = SR.GetString("COLUMN_CHOOSER");
				ultraLabelInfo.Text = SR.GetString("USE_THE_CHECK_BOXES_TO_SELECT_THE_VISIBLE_COLUMNS");
				ultraButtonMoveUp.Text = SR.GetString("MOVE_UP");
				ultraButtonMoveDown.Text = SR.GetString("MOVE_DOWN");
				ultraButtonCancel.Text = SR.GetString("CANCEL");
				ultraButtonOK.Text = SR.GetString("OK");
			}
		}

        /// <summary>
        /// Only the first selected item counts, even with extended selection. Up is off for the
        /// first item, Down for the last, and both are off with no selection or fewer than two
        /// items; with three items and index 2 selected, only Up is enabled.
        /// </summary>
        private void EnableMoveUpDown()
        {
            UltraListViewItem selected = ultraListViewColumns.SelectedItems.First;

            bool enableUp = false;
            bool enableDown = false;

            if (selected != null && ultraListViewColumns.Items.Count > 1)
            {
                if (selected != ultraListViewColumns.Items[0])
                    enableUp = true;
    
                if (selected != ultraListViewColumns.Items.All.Cast<object>().ToArray().Last())
                    enableDown = true;
            }

            ultraButtonMoveUp.Enabled = enableUp;
            ultraButtonMoveDown.Enabled = enableDown;
        }

        private void ultraListViewColumns_ItemSelectionChanged(object sender, ItemSelectionChangedEventArgs e)
        {
            try
            {
                EnableMoveUpDown();
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }

        /// <summary>
        /// Depends on EnableMoveUpDown disabling this button for the first item, so nIndex - 1 is
        /// never below zero here.
        /// </summary>
        private void ultraButtonMoveUp_Click(object sender, EventArgs e)
        {
            try
            {
                UltraListViewItem current = ultraListViewColumns.SelectedItems.First;
                if (current != null)
                {
                    int nIndex = current.Index;
                    ultraListViewColumns.Items.RemoveAt(nIndex);
                    ultraListViewColumns.Items.Insert(nIndex - 1, current);
                    // Selecting the moved item again keeps it selected, so repeated clicks keep
                    // moving the same column.
                    ultraListViewColumns.SelectedItems.Clear();
                    ultraListViewColumns.SelectedItems.Add(current);
                }
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }

        private void ultraButtonMoveDown_Click(object sender, EventArgs e)
        {
            try
            {
                UltraListViewItem current = ultraListViewColumns.SelectedItems.First;
                if (current != null)
                {
                    int nIndex = current.Index;
                    ultraListViewColumns.Items.RemoveAt(nIndex);
                    // The index counts positions after the removal: with A, B, C and B at 1,
                    // removing leaves A, C, and inserting at 2 gives A, C, B.
                    ultraListViewColumns.Items.Insert(nIndex + 1, current);
                    ultraListViewColumns.SelectedItems.Clear();
                    ultraListViewColumns.SelectedItems.Add(current);
                }
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }

        /// <summary>
        /// Runs on the OK click, and the button's DialogResult of OK then closes the dialog; the
        /// list is rebuilt in on-screen order, so item order becomes column order.
        /// </summary>
        private void ultraButtonOK_Click(object sender, EventArgs e)
        {
            try
            {
                // Update the field's order and visiblity, by order of display.
                Columns.Clear();
                foreach (UltraListViewItem fli in ultraListViewColumns.Items)
                {
                    ColumnVisibilityInfo c = (ColumnVisibilityInfo)fli.Value;
                    // Visibility is copied back only here, so cancelling never changes IsVisible.
                    c.IsVisible = fli.CheckState == CheckState.Checked;
                    Columns.Add(c);
                }
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }

        private void ultraListViewColumns_ItemCheckStateChanged(object sender, ItemCheckStateChangedEventArgs e)
        {
            try
            {
                // Must have at least one visible. This button is disabled until there
                // is some visible.
                ultraButtonOK.Enabled = ultraListViewColumns.CheckedItems.Count > 0;
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }

        #region Windows Form Designer generated code

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The move buttons sit in rows 2 and 3 between two 50 percent rows, which centres them
        /// vertically beside the list spanning rows 1 to 4.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormShowColumns));
            this.ultraButtonOK = new Infragistics.Win.Misc.UltraButton();
            this.ultraGroupBoxMain = new Infragistics.Win.Misc.UltraGroupBox();
            this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.panelOkCancel = new System.Windows.Forms.Panel();
            this.ultraButtonCancel = new Infragistics.Win.Misc.UltraButton();
            this.ultraButtonMoveDown = new Infragistics.Win.Misc.UltraButton();
            this.ultraLabelInfo = new Infragistics.Win.Misc.UltraLabel();
            this.ultraListViewColumns = new Infragistics.Win.UltraWinListView.UltraListView();
            this.ultraButtonMoveUp = new Infragistics.Win.Misc.UltraButton();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBoxMain)).BeginInit();
            this.ultraGroupBoxMain.SuspendLayout();
            this.tableLayoutPanel.SuspendLayout();
            this.panelOkCancel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraListViewColumns)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraButtonOK
            // 
            this.ultraButtonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ultraButtonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.ultraButtonOK.Location = new System.Drawing.Point(229, 17);
            this.ultraButtonOK.Name = "ultraButtonOK";
            this.ultraButtonOK.Size = new System.Drawing.Size(85, 26);
            this.ultraButtonOK.TabIndex = 6;
            this.ultraButtonOK.Text = "OK";
            this.ultraButtonOK.Click += new System.EventHandler(this.ultraButtonOK_Click);
            // 
            // ultraGroupBoxMain
            // 
            this.ultraGroupBoxMain.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.Etched;
            this.ultraGroupBoxMain.Controls.Add(this.tableLayoutPanel);
            this.ultraGroupBoxMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraGroupBoxMain.Location = new System.Drawing.Point(0, 0);
            this.ultraGroupBoxMain.Name = "ultraGroupBoxMain";
            this.ultraGroupBoxMain.Size = new System.Drawing.Size(421, 505);
            this.ultraGroupBoxMain.TabIndex = 2;
            // 
            // tableLayoutPanel
            // 
            this.tableLayoutPanel.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanel.ColumnCount = 2;
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel.Controls.Add(this.panelOkCancel, 0, 5);
            this.tableLayoutPanel.Controls.Add(this.ultraButtonMoveDown, 1, 3);
            this.tableLayoutPanel.Controls.Add(this.ultraLabelInfo, 0, 0);
            this.tableLayoutPanel.Controls.Add(this.ultraListViewColumns, 0, 1);
            this.tableLayoutPanel.Controls.Add(this.ultraButtonMoveUp, 1, 2);
            this.tableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel.Location = new System.Drawing.Point(1, 0);
            this.tableLayoutPanel.Name = "tableLayoutPanel";
            this.tableLayoutPanel.RowCount = 6;
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel.Size = new System.Drawing.Size(419, 504);
            this.tableLayoutPanel.TabIndex = 0;
            // 
            // panelOkCancel
            // 
            this.panelOkCancel.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanel.SetColumnSpan(this.panelOkCancel, 2);
            this.panelOkCancel.Controls.Add(this.ultraButtonOK);
            this.panelOkCancel.Controls.Add(this.ultraButtonCancel);
            this.panelOkCancel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelOkCancel.Location = new System.Drawing.Point(3, 450);
            this.panelOkCancel.Name = "panelOkCancel";
            this.panelOkCancel.Size = new System.Drawing.Size(413, 51);
            this.panelOkCancel.TabIndex = 5;
            // 
            // ultraButtonCancel
            // 
            this.ultraButtonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ultraButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.ultraButtonCancel.Location = new System.Drawing.Point(320, 17);
            this.ultraButtonCancel.Name = "ultraButtonCancel";
            this.ultraButtonCancel.Size = new System.Drawing.Size(85, 26);
            this.ultraButtonCancel.TabIndex = 7;
            this.ultraButtonCancel.Text = "Cancel";
            // 
            // ultraButtonMoveDown
            // 
            appearance1.Image = global::Pribedex.Applications.Selmezo.Properties.Resources.move_down;
            this.ultraButtonMoveDown.Appearance = appearance1;
            this.ultraButtonMoveDown.AutoSize = true;
            this.ultraButtonMoveDown.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraButtonMoveDown.Enabled = false;
            this.ultraButtonMoveDown.Location = new System.Drawing.Point(321, 245);
            this.ultraButtonMoveDown.Margin = new System.Windows.Forms.Padding(8, 3, 8, 3);
            this.ultraButtonMoveDown.Name = "ultraButtonMoveDown";
            this.ultraButtonMoveDown.Size = new System.Drawing.Size(90, 26);
            this.ultraButtonMoveDown.TabIndex = 4;
            this.ultraButtonMoveDown.Text = "Move D&own";
            this.ultraButtonMoveDown.Click += new System.EventHandler(this.ultraButtonMoveDown_Click);
            // 
            // ultraLabelInfo
            // 
            appearance2.BackColor = System.Drawing.Color.Transparent;
            appearance2.TextVAlignAsString = "Bottom";
            this.ultraLabelInfo.Appearance = appearance2;
            this.tableLayoutPanel.SetColumnSpan(this.ultraLabelInfo, 2);
            this.ultraLabelInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraLabelInfo.Location = new System.Drawing.Point(12, 3);
            this.ultraLabelInfo.Margin = new System.Windows.Forms.Padding(12, 3, 3, 3);
            this.ultraLabelInfo.Name = "ultraLabelInfo";
            this.ultraLabelInfo.Size = new System.Drawing.Size(404, 31);
            this.ultraLabelInfo.TabIndex = 1;
            this.ultraLabelInfo.Text = "Use the check boxes to select the visible columns.";
            // 
            // ultraListViewColumns
            // 
            this.ultraListViewColumns.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ultraListViewColumns.ItemSettings.AllowEdit = Infragistics.Win.DefaultableBoolean.False;
            this.ultraListViewColumns.ItemSettings.HideSelection = false;
            this.ultraListViewColumns.ItemSettings.SelectionType = Infragistics.Win.UltraWinListView.SelectionType.Extended;
            this.ultraListViewColumns.Location = new System.Drawing.Point(12, 40);
            this.ultraListViewColumns.Margin = new System.Windows.Forms.Padding(12, 3, 3, 3);
            this.ultraListViewColumns.Name = "ultraListViewColumns";
            this.tableLayoutPanel.SetRowSpan(this.ultraListViewColumns, 4);
            this.ultraListViewColumns.Size = new System.Drawing.Size(298, 404);
            this.ultraListViewColumns.TabIndex = 2;
            this.ultraListViewColumns.View = Infragistics.Win.UltraWinListView.UltraListViewStyle.List;
            this.ultraListViewColumns.ViewSettingsDetails.AllowColumnMoving = false;
            this.ultraListViewColumns.ViewSettingsDetails.AllowColumnSizing = false;
            this.ultraListViewColumns.ViewSettingsDetails.AllowColumnSorting = false;
            this.ultraListViewColumns.ViewSettingsDetails.AutoFitColumns = Infragistics.Win.UltraWinListView.AutoFitColumns.ResizeAllColumns;
            this.ultraListViewColumns.ViewSettingsDetails.CheckBoxStyle = Infragistics.Win.UltraWinListView.CheckBoxStyle.CheckBox;
            this.ultraListViewColumns.ViewSettingsList.CheckBoxStyle = Infragistics.Win.UltraWinListView.CheckBoxStyle.CheckBox;
            this.ultraListViewColumns.ViewSettingsList.ImageSize = new System.Drawing.Size(0, 0);
            this.ultraListViewColumns.ViewSettingsList.MultiColumn = false;
            this.ultraListViewColumns.ItemCheckStateChanged += new Infragistics.Win.UltraWinListView.ItemCheckStateChangedEventHandler(this.ultraListViewColumns_ItemCheckStateChanged);
            this.ultraListViewColumns.ItemSelectionChanged += new Infragistics.Win.UltraWinListView.ItemSelectionChangedEventHandler(this.ultraListViewColumns_ItemSelectionChanged);
            // 
            // ultraButtonMoveUp
            // 
            appearance3.Image = global::Pribedex.Applications.Selmezo.Properties.Resources.move_up;
            this.ultraButtonMoveUp.Appearance = appearance3;
            this.ultraButtonMoveUp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraButtonMoveUp.Enabled = false;
            this.ultraButtonMoveUp.Location = new System.Drawing.Point(321, 213);
            this.ultraButtonMoveUp.Margin = new System.Windows.Forms.Padding(8, 3, 8, 3);
            this.ultraButtonMoveUp.Name = "ultraButtonMoveUp";
            this.ultraButtonMoveUp.Size = new System.Drawing.Size(90, 26);
            this.ultraButtonMoveUp.TabIndex = 3;
            this.ultraButtonMoveUp.Text = "Move &Up";
            this.ultraButtonMoveUp.Click += new System.EventHandler(this.ultraButtonMoveUp_Click);
            // 
            // FormShowColumns
            // 
            this.AcceptButton = this.ultraButtonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(421, 505);
            this.Controls.Add(this.ultraGroupBoxMain);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FormShowColumns";
            this.Text = "Column Chooser";
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBoxMain)).EndInit();
            this.ultraGroupBoxMain.ResumeLayout(false);
            this.tableLayoutPanel.ResumeLayout(false);
            this.tableLayoutPanel.PerformLayout();
            this.panelOkCancel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraListViewColumns)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }

    /// <summary>
    /// Mutable record of one column; the dialog reorders these objects and rewrites IsVisible on
    /// OK.
    /// </summary>
    public class ColumnVisibilityInfo
    {
        public string ColumnKey { get; set; }
        public string ColumnName { get; set; }
        public bool IsVisible { get; set; }

        public ColumnVisibilityInfo(string key, string name, bool isVisible)
        {
            ColumnKey = key;
            ColumnName = name;
            IsVisible = isVisible;
        }

        /// <summary>
        /// Returns the display name rather than the key.
        /// </summary>
        public override string ToString()
        {
            return ColumnName;
        }
    }
}
