using Pribedex.Applications.Selmezo;
namespace Pribedex.Applications.Selmezo
{
    partial class FormAddLink
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        /// <summary>
        /// This method is required for Windows Forms designer support.
        /// Do not change the method contents inside the source code editor. The Forms designer might
        /// not be able to load this method if it was changed manually.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormAddLink));
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            this.ultraGroupBoxMain = new Infragistics.Win.Misc.UltraGroupBox();
            this.ultraGroupBoxItems = new Infragistics.Win.Misc.UltraGroupBox();
            this.controlContactList = new Pribedex.Applications.Selmezo.ControlContactList();
            this.controlEventList = new Pribedex.Applications.Selmezo.ControlEventList();
            this.controlTaskList = new Pribedex.Applications.Selmezo.ControlTaskList();
            this.controlNoteList = new Pribedex.Applications.Selmezo.ControlNoteList();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.panel5 = new System.Windows.Forms.Panel();
            this.panel6 = new System.Windows.Forms.Panel();
            this.ultraLabelCount = new Infragistics.Win.Misc.UltraLabel();
            this.panelMainBottom = new System.Windows.Forms.Panel();
            this.ultraButtonHelp = new Infragistics.Win.Misc.UltraButton();
            this.panelButtonsRight = new System.Windows.Forms.Panel();
            this.ultraButtonOK = new Infragistics.Win.Misc.UltraButton();
            this.ultraButtonCancel = new Infragistics.Win.Misc.UltraButton();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBoxMain)).BeginInit();
            this.ultraGroupBoxMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBoxItems)).BeginInit();
            this.ultraGroupBoxItems.SuspendLayout();
            this.panelMainBottom.SuspendLayout();
            this.panelButtonsRight.SuspendLayout();
            this.SuspendLayout();
            // 
            // ultraGroupBoxMain
            // 
            this.ultraGroupBoxMain.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.Rounded4;
            this.ultraGroupBoxMain.Controls.Add(this.ultraGroupBoxItems);
            this.ultraGroupBoxMain.Controls.Add(this.panel4);
            this.ultraGroupBoxMain.Controls.Add(this.panel5);
            this.ultraGroupBoxMain.Controls.Add(this.panel6);
            this.ultraGroupBoxMain.Controls.Add(this.ultraLabelCount);
            this.ultraGroupBoxMain.Controls.Add(this.panelMainBottom);
            this.ultraGroupBoxMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraGroupBoxMain.Location = new System.Drawing.Point(0, 0);
            this.ultraGroupBoxMain.Name = "ultraGroupBoxMain";
            this.ultraGroupBoxMain.Size = new System.Drawing.Size(903, 518);
            this.ultraGroupBoxMain.TabIndex = 17;
            // 
            // ultraGroupBoxItems
            // 
            this.ultraGroupBoxItems.Controls.Add(this.controlContactList);
            this.ultraGroupBoxItems.Controls.Add(this.controlEventList);
            this.ultraGroupBoxItems.Controls.Add(this.controlTaskList);
            this.ultraGroupBoxItems.Controls.Add(this.controlNoteList);
            this.ultraGroupBoxItems.Controls.Add(this.panel1);
            this.ultraGroupBoxItems.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraGroupBoxItems.Location = new System.Drawing.Point(9, 6);
            this.ultraGroupBoxItems.Name = "ultraGroupBoxItems";
            this.ultraGroupBoxItems.Size = new System.Drawing.Size(885, 444);
            this.ultraGroupBoxItems.TabIndex = 2;
            this.ultraGroupBoxItems.Text = "Select the event(s) to be linked.";
            // 
            // controlContactList
            // 
            this.controlContactList.BackColor = System.Drawing.Color.Transparent;
            this.controlContactList.ColumnButtonVisible = true;
            this.controlContactList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.controlContactList.Location = new System.Drawing.Point(12, 16);
            this.controlContactList.Name = "controlContactList";
            this.controlContactList.ProcessEvents = true;
            this.controlContactList.SelectedContacts = ((System.Collections.Generic.List<Pribedex.Applications.Selmezo.Data.ContactData>)(resources.GetObject("controlContactList.SelectedContacts")));
            this.controlContactList.Size = new System.Drawing.Size(870, 425);
            this.controlContactList.TabIndex = 4;
            this.controlContactList.Visible = false;
            // 
            // controlEventList
            // 
            this.controlEventList.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ExtendLastColumn;
            this.controlEventList.BackColor = System.Drawing.Color.Transparent;
            this.controlEventList.ColumnButtonVisible = true;
            this.controlEventList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.controlEventList.Location = new System.Drawing.Point(12, 16);
            this.controlEventList.Name = "controlEventList";
            this.controlEventList.ProcessEvents = true;
            this.controlEventList.RefreshWhileHidden = false;
            this.controlEventList.ShowRowFilters = true;
            this.controlEventList.Size = new System.Drawing.Size(870, 425);
            this.controlEventList.TabIndex = 3;
            // 
            // controlTaskList
            // 
            this.controlTaskList.AllowDrop = true;
            this.controlTaskList.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ExtendLastColumn;
            this.controlTaskList.BackColor = System.Drawing.Color.Transparent;
            this.controlTaskList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.controlTaskList.Location = new System.Drawing.Point(12, 16);
            this.controlTaskList.Name = "controlTaskList";
            this.controlTaskList.ProcessEvents = true;
            this.controlTaskList.RefreshWhileHidden = false;
            this.controlTaskList.ShowRowFilters = true;
            this.controlTaskList.Size = new System.Drawing.Size(870, 425);
            this.controlTaskList.TabIndex = 5;
            this.controlTaskList.Visible = false;
            // 
            // controlNoteList
            // 
            this.controlNoteList.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ExtendLastColumn;
            this.controlNoteList.BackColor = System.Drawing.Color.Transparent;
            this.controlNoteList.ColumnButtonVisible = true;
            this.controlNoteList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.controlNoteList.Location = new System.Drawing.Point(12, 16);
            this.controlNoteList.Name = "controlNoteList";
            this.controlNoteList.ProcessEvents = true;
            this.controlNoteList.RefreshWhileHidden = false;
            this.controlNoteList.ShowRowFilters = true;
            this.controlNoteList.Size = new System.Drawing.Size(870, 425);
            this.controlNoteList.TabIndex = 0;
            this.controlNoteList.Visible = false;
            // 
            // panel1
            // 
            this.panel1.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel1.Location = new System.Drawing.Point(3, 16);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(9, 425);
            this.panel1.TabIndex = 20;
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
            this.panel5.Size = new System.Drawing.Size(8, 450);
            this.panel5.TabIndex = 1;
            // 
            // panel6
            // 
            this.panel6.BackColor = System.Drawing.Color.Transparent;
            this.panel6.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel6.Location = new System.Drawing.Point(894, 0);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(8, 450);
            this.panel6.TabIndex = 19;
            // 
            // ultraLabelCount
            // 
            appearance4.BackColor = System.Drawing.Color.Transparent;
            appearance4.TextHAlignAsString = "Right";
            appearance4.TextVAlignAsString = "Top";
            this.ultraLabelCount.Appearance = appearance4;
            this.ultraLabelCount.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ultraLabelCount.Location = new System.Drawing.Point(1, 450);
            this.ultraLabelCount.Name = "ultraLabelCount";
            this.ultraLabelCount.Padding = new System.Drawing.Size(12, 0);
            this.ultraLabelCount.Size = new System.Drawing.Size(901, 26);
            this.ultraLabelCount.TabIndex = 3;
            this.ultraLabelCount.Text = "0 events selected to be linked.";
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
            // FormAddLink
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(903, 518);
            this.Controls.Add(this.ultraGroupBoxMain);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "FormAddLink";
            this.Text = "Add a Link";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormAddLink_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBoxMain)).EndInit();
            this.ultraGroupBoxMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBoxItems)).EndInit();
            this.ultraGroupBoxItems.ResumeLayout(false);
            this.panelMainBottom.ResumeLayout(false);
            this.panelButtonsRight.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBoxMain;
        private ControlEventList controlEventList;
        private System.Windows.Forms.Panel panelMainBottom;
        private Infragistics.Win.Misc.UltraButton ultraButtonHelp;
        private System.Windows.Forms.Panel panelButtonsRight;
        private Infragistics.Win.Misc.UltraButton ultraButtonOK;
        private Infragistics.Win.Misc.UltraButton ultraButtonCancel;
        private Infragistics.Win.Misc.UltraLabel ultraLabelCount;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBoxItems;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Panel panel6;
        private ControlContactList controlContactList;
        private ControlNoteList controlNoteList;
        private ControlTaskList controlTaskList;
        private System.Windows.Forms.Panel panel1;
    }
}
