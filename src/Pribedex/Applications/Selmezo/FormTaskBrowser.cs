/*
 * Lets the user pick tasks from a ControlTaskList hosted in a dialog, titled for choosing a parent
 * task or, when selectChild is true, subtasks. The constructor wires the list to the main form's
 * synchronizer and calendar info, can leave out the item being edited, and then loads and
 * refreshes the list. OK, Enter (through AcceptButton) or a double-click on a task accept the
 * dialog, while Cancel or Escape dismiss it. The caller reads SelectedTasks once the dialog has
 * closed.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Data;
using Pribedex.Applications.Selmezo.Data;

using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinSchedule;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win.Misc;

namespace Pribedex.Applications.Selmezo {
    public class FormTaskBrowser : LocalizableForm {
        public enum EnumAddType { EVENTS, TASKS, NOTES, CONTACTS }

        private System.ComponentModel.IContainer components = null;

        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBoxMain;
        private System.Windows.Forms.Panel panelMainBottom;
        private Infragistics.Win.Misc.UltraButton ultraButtonHelp;
        private System.Windows.Forms.Panel panelButtonsRight;
        private Infragistics.Win.Misc.UltraButton ultraButtonOK;
        private Infragistics.Win.Misc.UltraButton ultraButtonCancel;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Panel panel6;
        private ControlTaskList controlTaskList;

        public FormTaskBrowser(object currentItem, bool selectChild) {
            InitializeComponent();
            InitializeStrings();

            // The designer creates the list hidden, so it is made visible here before it is set
            // up.
            controlTaskList.Visible = true;
            controlTaskList.MainForm = Utilities.MainForm;
            controlTaskList.Synchronizer = Utilities.MainForm.Synchronizer;
            controlTaskList.CalendarInfo = Utilities.MainForm.CalendarInfo;
            // Opening a task on double-click is turned off; the DoubleClickTask handler attached
            // at the end of the constructor accepts the dialog instead.
            controlTaskList.OpenOnDoubleClick = false;
            controlTaskList.ButtonsVisible = false;
            // Comes after InitializeStrings, which would otherwise overwrite this title with the
            // parent task title.
            if (selectChild) {
                Text = SR.GetString("SELECT_SUBTASKS");
            }
            if (currentItem != null && currentItem is Appointment) {
                // Since we are going to be reparenting the item, we need to exclude it
                // from this list.
                Appointment excludeApp = (Appointment)currentItem;
                // Only appointments whose Tag is SerializableTaskData are excluded; for a null
                // item, any other object, or any other appointment, the list is left unfiltered.
                if (excludeApp.Tag is SerializableTaskData) {
                    controlTaskList.ExcludeTask = excludeApp;
                }

            }
            // The exclusion and the references above are in place before the layout load,
            // Initialize and refresh calls that fill the list.
            controlTaskList.LoadLayoutTasks();
            controlTaskList.Initialize();
            controlTaskList.RefreshTaskList(true);
            controlTaskList.ShowCompletedColumn = false;
            // Replaces the ExtendLastColumn setting made in the designer.
            controlTaskList.AutoFitStyle = AutoFitStyle.ResizeAllColumns;
            controlTaskList.DoubleClickTask += new EventHandler(controlTaskList_DoubleClickTask);
        }

        protected override void InitializeStrings() {
            if (SR.IsInitialized) {
                ultraButtonOK.Text = SR.GetString("OK");
                ultraButtonCancel.Text = SR.GetString("CANCEL");
                ultraButtonHelp.Text = SR.GetString("HELP");
                this.Text = SR.GetString("SELECT_A_PARENT_TASK");
            }
        }

        private void controlTaskList_DoubleClickTask(object sender, EventArgs e) {
            try {
                // Gives the same result as pressing OK, so the caller reads SelectedTasks in
                // either case.
                this.DialogResult = DialogResult.OK;
                Close();
            } catch (Exception ex) {
                ErrorHandler.DisplayError(ex);
            }
        }

        private void ultraButtonHelp_Click(object sender, EventArgs e) {
            try {
                Utilities.ShowHelp(this, "parenttaskbrowser.html");
            } catch (Exception ex) {
                ErrorHandler.DisplayError(ex);
            }
        }

        private void FormParentTaskBrowser_KeyDown(object sender, KeyEventArgs e) {
            try {
                if (e.KeyCode == Keys.F1) {
                    // F1 reuses the Help button handler; KeyPreview lets the form catch the key
                    // before the focused control.
                    ultraButtonHelp_Click(sender, e);
                } else if(e.KeyCode == Keys.Escape) {
                    this.DialogResult = DialogResult.Cancel;
                    Close();
                }
            } catch (Exception ex) {
                ErrorHandler.DisplayError(ex);
            }
        }

        protected override void Dispose(bool disposing) {
            try {
                // Removes the handler added at the end of the constructor; failures are swallowed
                // so that base disposal still runs.
                controlTaskList.DoubleClickTask -= new EventHandler(controlTaskList_DoubleClickTask);
             } catch { }

            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        public List<Appointment> SelectedTasks {
            get {
                // Nothing is copied here; each get returns whatever controlTaskList.SelectedTasks
                // returns at that moment.
                return controlTaskList.SelectedTasks;
            }
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.ultraGroupBoxMain = new Infragistics.Win.Misc.UltraGroupBox();
            this.controlTaskList = new ControlTaskList();
            this.panel4 = new System.Windows.Forms.Panel();
            this.panel5 = new System.Windows.Forms.Panel();
            this.panel6 = new System.Windows.Forms.Panel();
            this.panelMainBottom = new System.Windows.Forms.Panel();
            this.ultraButtonHelp = new Infragistics.Win.Misc.UltraButton();
            this.panelButtonsRight = new System.Windows.Forms.Panel();
            this.ultraButtonOK = new Infragistics.Win.Misc.UltraButton();
            this.ultraButtonCancel = new Infragistics.Win.Misc.UltraButton();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBoxMain)).BeginInit();
            this.ultraGroupBoxMain.SuspendLayout();
            this.panelMainBottom.SuspendLayout();
            this.panelButtonsRight.SuspendLayout();
            this.SuspendLayout();
            // 
            // ultraGroupBoxMain
            // 
            this.ultraGroupBoxMain.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.Rounded4;
            this.ultraGroupBoxMain.Controls.Add(this.controlTaskList);
            this.ultraGroupBoxMain.Controls.Add(this.panel4);
            this.ultraGroupBoxMain.Controls.Add(this.panel5);
            this.ultraGroupBoxMain.Controls.Add(this.panel6);
            this.ultraGroupBoxMain.Controls.Add(this.panelMainBottom);
            this.ultraGroupBoxMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraGroupBoxMain.Location = new System.Drawing.Point(0, 0);
            this.ultraGroupBoxMain.Name = "ultraGroupBoxMain";
            this.ultraGroupBoxMain.Size = new System.Drawing.Size(903, 518);
            this.ultraGroupBoxMain.TabIndex = 17;
            // 
            // controlTaskList
            // 
            this.controlTaskList.AllowDrop = true;
            this.controlTaskList.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ExtendLastColumn;
            this.controlTaskList.BackColor = System.Drawing.Color.Transparent;
            this.controlTaskList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.controlTaskList.Location = new System.Drawing.Point(9, 6);
            this.controlTaskList.Name = "controlTaskList";
            this.controlTaskList.ProcessEvents = true;
            this.controlTaskList.RefreshWhileHidden = false;
            this.controlTaskList.ShowRowFilters = true;
            this.controlTaskList.Size = new System.Drawing.Size(885, 470);
            this.controlTaskList.TabIndex = 5;
            this.controlTaskList.Visible = false;
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.Color.Transparent;
            this.panel4.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel4.Location = new System.Drawing.Point(9, 0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(885, 6);
            this.panel4.TabIndex = 0;
            // 
            // panel5
            // 
            this.panel5.BackColor = System.Drawing.Color.Transparent;
            this.panel5.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel5.Location = new System.Drawing.Point(1, 0);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(8, 476);
            this.panel5.TabIndex = 1;
            // 
            // panel6
            // 
            this.panel6.BackColor = System.Drawing.Color.Transparent;
            this.panel6.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel6.Location = new System.Drawing.Point(894, 0);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(8, 476);
            this.panel6.TabIndex = 19;
            // 
            // panelMainBottom
            // 
            this.panelMainBottom.BackColor = System.Drawing.Color.Transparent;
            this.panelMainBottom.Controls.Add(this.ultraButtonHelp);
            this.panelMainBottom.Controls.Add(this.panelButtonsRight);
            this.panelMainBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelMainBottom.Location = new System.Drawing.Point(1, 476);
            this.panelMainBottom.Name = "panelMainBottom";
            this.panelMainBottom.Size = new System.Drawing.Size(901, 41);
            this.panelMainBottom.TabIndex = 4;
            // 
            // ultraButtonHelp
            // 
            this.ultraButtonHelp.Location = new System.Drawing.Point(11, 4);
            this.ultraButtonHelp.Name = "ultraButtonHelp";
            this.ultraButtonHelp.Size = new System.Drawing.Size(85, 26);
            this.ultraButtonHelp.TabIndex = 0;
            this.ultraButtonHelp.Text = "Help";
            this.ultraButtonHelp.Click += new System.EventHandler(this.ultraButtonHelp_Click);
            // 
            // panelButtonsRight
            // 
            this.panelButtonsRight.Controls.Add(this.ultraButtonOK);
            this.panelButtonsRight.Controls.Add(this.ultraButtonCancel);
            this.panelButtonsRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelButtonsRight.Location = new System.Drawing.Point(648, 0);
            this.panelButtonsRight.Name = "panelButtonsRight";
            this.panelButtonsRight.Size = new System.Drawing.Size(253, 41);
            this.panelButtonsRight.TabIndex = 1;
            // 
            // ultraButtonOK
            // 
            this.ultraButtonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.ultraButtonOK.Location = new System.Drawing.Point(66, 4);
            this.ultraButtonOK.Name = "ultraButtonOK";
            this.ultraButtonOK.Size = new System.Drawing.Size(85, 26);
            this.ultraButtonOK.TabIndex = 0;
            this.ultraButtonOK.Text = "OK";
            // 
            // ultraButtonCancel
            // 
            this.ultraButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.ultraButtonCancel.Location = new System.Drawing.Point(157, 4);
            this.ultraButtonCancel.Name = "ultraButtonCancel";
            this.ultraButtonCancel.Size = new System.Drawing.Size(85, 26);
            this.ultraButtonCancel.TabIndex = 1;
            this.ultraButtonCancel.Text = "Cancel";
            // 
            // FormTaskBrowser
            // 
            this.AcceptButton = this.ultraButtonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(903, 518);
            this.Controls.Add(this.ultraGroupBoxMain);
            this.KeyPreview = true;
            this.Name = "FormTaskBrowser";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "Select a Parent Task...";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormParentTaskBrowser_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBoxMain)).EndInit();
            this.ultraGroupBoxMain.ResumeLayout(false);
            this.panelMainBottom.ResumeLayout(false);
            this.panelButtonsRight.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
