namespace Pribedex.Applications.Selmezo
{
    partial class ControlEventActionTextMessage
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            try
            {
            // Unhook our event handlers
            //
                controlRecipients.Changed			        -= new System.EventHandler(this.controlRecipients_Changed);
                controlReminderList.Changed			        -= new System.EventHandler(this.controlReminderList_Changed);
                ultraButtonSendTextMsg.Click		        -= new System.EventHandler(this.ultraButtonSendTextMsg_Click);
                ultraButtonTo.Click			                -= new System.EventHandler(this.ultraButtonTo_Click);
                controlRecipients.Changed			        -= new System.EventHandler(this.controlRecipients_Changed);
            }
            catch
            {
            }

            if( disposing && (components != null) )
            {
                components.Dispose();
            }

            base.Dispose( disposing );
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance79 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ControlEventActionTextMessage));
            Infragistics.Win.Appearance appearance81 = new Infragistics.Win.Appearance();
            this.ultraGroupBoxTextMessage = new Infragistics.Win.Misc.UltraGroupBox();
            this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.ultraCheckEditorIncludeDescription = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.panelButtons = new System.Windows.Forms.Panel();
            this.ultraCheckEditorTextMe = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraButtonTo = new Infragistics.Win.Misc.UltraButton();
            this.ultraButtonSendTextMsg = new Infragistics.Win.Misc.UltraButton();
            this.controlRecipients = new Pribedex.Applications.Selmezo.ControlRecipients();
            this.panel1 = new System.Windows.Forms.Panel();
            this.controlReminderList = new Pribedex.Applications.Selmezo.ControlReminderList();
            this.panel2 = new System.Windows.Forms.Panel();
            this.ultraLabelTextMessageStatus = new Infragistics.Win.Misc.UltraLabel();
            this.panel5 = new System.Windows.Forms.Panel();
            this._FormEvent_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._FormEvent_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._FormEvent_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._FormEvent_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._ControlEventActionEmailReminder_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._ControlEventActionEmailReminder_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._ControlEventActionEmailReminder_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._ControlEventActionEmailReminder_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBoxTextMessage)).BeginInit();
            this.ultraGroupBoxTextMessage.SuspendLayout();
            this.tableLayoutPanel.SuspendLayout();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraCheckEditorIncludeDescription)).BeginInit();
            this.panelButtons.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraCheckEditorTextMe)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // ultraGroupBoxTextMessage
            // 
            appearance7.BackColor = System.Drawing.Color.Transparent;
            this.ultraGroupBoxTextMessage.Appearance = appearance7;
            this.ultraGroupBoxTextMessage.Controls.Add(this.tableLayoutPanel);
            this.ultraGroupBoxTextMessage.Controls.Add(this.panel5);
            this.ultraGroupBoxTextMessage.Controls.Add(this._FormEvent_Toolbars_Dock_Area_Top);
            this.ultraGroupBoxTextMessage.Controls.Add(this._FormEvent_Toolbars_Dock_Area_Bottom);
            this.ultraGroupBoxTextMessage.Controls.Add(this._FormEvent_Toolbars_Dock_Area_Left);
            this.ultraGroupBoxTextMessage.Controls.Add(this._FormEvent_Toolbars_Dock_Area_Right);
            this.ultraGroupBoxTextMessage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraGroupBoxTextMessage.Location = new System.Drawing.Point(0, 0);
            this.ultraGroupBoxTextMessage.Name = "ultraGroupBoxTextMessage";
            this.ultraGroupBoxTextMessage.Size = new System.Drawing.Size(502, 399);
            this.ultraGroupBoxTextMessage.TabIndex = 0;
            this.ultraGroupBoxTextMessage.Text = "Send Text Message Reminder(s)";
            // 
            // tableLayoutPanel
            // 
            this.tableLayoutPanel.ColumnCount = 1;
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel.Controls.Add(this.panel3, 0, 2);
            this.tableLayoutPanel.Controls.Add(this.panelButtons, 0, 0);
            this.tableLayoutPanel.Controls.Add(this.panel1, 0, 1);
            this.tableLayoutPanel.Controls.Add(this.ultraLabelTextMessageStatus, 0, 3);
            this.tableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel.Location = new System.Drawing.Point(12, 16);
            this.tableLayoutPanel.Name = "tableLayoutPanel";
            this.tableLayoutPanel.RowCount = 4;
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 60F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.tableLayoutPanel.Size = new System.Drawing.Size(487, 380);
            this.tableLayoutPanel.TabIndex = 12;
            // 
            // panel3
            // 
            this.panel3.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel3.Controls.Add(this.panel4);
            this.panel3.Controls.Add(this.ultraCheckEditorIncludeDescription);
            this.panel3.Location = new System.Drawing.Point(0, 333);
            this.panel3.Margin = new System.Windows.Forms.Padding(0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(487, 23);
            this.panel3.TabIndex = 16;
            // 
            // panel4
            // 
            this.panel4.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel4.Location = new System.Drawing.Point(0, 0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(120, 23);
            this.panel4.TabIndex = 0;
            // 
            // ultraCheckEditorIncludeDescription
            // 
            this.ultraCheckEditorIncludeDescription.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            appearance79.BackColor = System.Drawing.Color.Transparent;
            this.ultraCheckEditorIncludeDescription.Appearance = appearance79;
            this.ultraCheckEditorIncludeDescription.AutoSize = true;
            this.ultraCheckEditorIncludeDescription.BackColor = System.Drawing.Color.Transparent;
            this.ultraCheckEditorIncludeDescription.BackColorInternal = System.Drawing.Color.Transparent;
            this.ultraCheckEditorIncludeDescription.Location = new System.Drawing.Point(123, 3);
            this.ultraCheckEditorIncludeDescription.Name = "ultraCheckEditorIncludeDescription";
            this.ultraCheckEditorIncludeDescription.Size = new System.Drawing.Size(266, 17);
            this.ultraCheckEditorIncludeDescription.TabIndex = 1;
            this.ultraCheckEditorIncludeDescription.Text = "Send only the text entered on the Description tab";
            // 
            // panelButtons
            // 
            this.panelButtons.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelButtons.Controls.Add(this.ultraCheckEditorTextMe);
            this.panelButtons.Controls.Add(this.ultraButtonTo);
            this.panelButtons.Controls.Add(this.ultraButtonSendTextMsg);
            this.panelButtons.Controls.Add(this.controlRecipients);
            this.panelButtons.Location = new System.Drawing.Point(0, 0);
            this.panelButtons.Margin = new System.Windows.Forms.Padding(0);
            this.panelButtons.MinimumSize = new System.Drawing.Size(200, 86);
            this.panelButtons.Name = "panelButtons";
            this.panelButtons.Size = new System.Drawing.Size(487, 133);
            this.panelButtons.TabIndex = 0;
            // 
            // ultraCheckEditorTextMe
            // 
            appearance8.BackColor = System.Drawing.Color.Transparent;
            this.ultraCheckEditorTextMe.Appearance = appearance8;
            this.ultraCheckEditorTextMe.AutoSize = true;
            this.ultraCheckEditorTextMe.BackColor = System.Drawing.Color.Transparent;
            this.ultraCheckEditorTextMe.BackColorInternal = System.Drawing.Color.Transparent;
            this.ultraCheckEditorTextMe.Location = new System.Drawing.Point(123, 6);
            this.ultraCheckEditorTextMe.Name = "ultraCheckEditorTextMe";
            this.ultraCheckEditorTextMe.Size = new System.Drawing.Size(96, 17);
            this.ultraCheckEditorTextMe.TabIndex = 0;
            this.ultraCheckEditorTextMe.Text = "Send to myself";
            this.ultraCheckEditorTextMe.CheckedChanged += new System.EventHandler(this.ultraCheckEditorTextMe_CheckedChanged);
            // 
            // ultraButtonTo
            // 
            this.ultraButtonTo.Location = new System.Drawing.Point(3, 29);
            this.ultraButtonTo.Name = "ultraButtonTo";
            this.ultraButtonTo.Size = new System.Drawing.Size(114, 26);
            this.ultraButtonTo.TabIndex = 1;
            this.ultraButtonTo.Text = "To...";
            this.ultraButtonTo.Click += new System.EventHandler(this.ultraButtonTo_Click);
            // 
            // ultraButtonSendTextMsg
            // 
            this.ultraButtonSendTextMsg.Location = new System.Drawing.Point(3, 59);
            this.ultraButtonSendTextMsg.Name = "ultraButtonSendTextMsg";
            this.ultraButtonSendTextMsg.Size = new System.Drawing.Size(114, 26);
            this.ultraButtonSendTextMsg.TabIndex = 3;
            this.ultraButtonSendTextMsg.Text = "Send Now";
            this.ultraButtonSendTextMsg.Click += new System.EventHandler(this.ultraButtonSendTextMsg_Click);
            // 
            // controlRecipients
            // 
            this.controlRecipients.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.controlRecipients.BackColor = System.Drawing.Color.Transparent;
            this.controlRecipients.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.controlRecipients.Location = new System.Drawing.Point(123, 29);
            this.controlRecipients.Mode = Pribedex.Applications.Selmezo.RecipientModeType.SMSOnly;
            this.controlRecipients.Name = "controlRecipients";
            this.controlRecipients.NullText = "Click to add a recipient or distribution list";
            this.controlRecipients.Recipients = ((System.Collections.Generic.List<object>)(resources.GetObject("controlRecipients.Recipients")));
            this.controlRecipients.Size = new System.Drawing.Size(361, 101);
            this.controlRecipients.TabIndex = 2;
            this.controlRecipients.Changed += new System.EventHandler(this.controlRecipients_Changed);
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.Controls.Add(this.controlReminderList);
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Location = new System.Drawing.Point(3, 136);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(481, 194);
            this.panel1.TabIndex = 13;
            // 
            // controlReminderList
            // 
            this.controlReminderList.ActionTimes = ((System.Collections.Specialized.StringCollection)(resources.GetObject("controlReminderList.ActionTimes")));
            this.controlReminderList.BackColor = System.Drawing.Color.Transparent;
            this.controlReminderList.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.controlReminderList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.controlReminderList.Location = new System.Drawing.Point(120, 0);
            this.controlReminderList.Name = "controlReminderList";
            this.controlReminderList.Size = new System.Drawing.Size(361, 194);
            this.controlReminderList.TabIndex = 1;
            this.controlReminderList.Changed += new System.EventHandler(this.controlReminderList_Changed);
            // 
            // panel2
            // 
            this.panel2.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(120, 194);
            this.panel2.TabIndex = 0;
            // 
            // ultraLabelTextMessageStatus
            // 
            appearance81.BackColor = System.Drawing.Color.Transparent;
            appearance81.ImageVAlign = Infragistics.Win.VAlign.Middle;
            appearance81.TextVAlignAsString = "Middle";
            this.ultraLabelTextMessageStatus.Appearance = appearance81;
            this.ultraLabelTextMessageStatus.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.None;
            this.ultraLabelTextMessageStatus.Location = new System.Drawing.Point(3, 359);
            this.ultraLabelTextMessageStatus.Name = "ultraLabelTextMessageStatus";
            this.ultraLabelTextMessageStatus.Padding = new System.Drawing.Size(5, 0);
            this.ultraLabelTextMessageStatus.Size = new System.Drawing.Size(481, 17);
            this.ultraLabelTextMessageStatus.TabIndex = 1;
            this.ultraLabelTextMessageStatus.Text = "Failed. Check settings.";
            this.ultraLabelTextMessageStatus.Visible = false;
            // 
            // panel5
            // 
            this.panel5.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel5.Location = new System.Drawing.Point(3, 16);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(9, 380);
            this.panel5.TabIndex = 20;
            // 
            // _FormEvent_Toolbars_Dock_Area_Top
            // 
            this._FormEvent_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._FormEvent_Toolbars_Dock_Area_Top.BackColor = System.Drawing.SystemColors.Control;
            this._FormEvent_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._FormEvent_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._FormEvent_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(3, 16);
            this._FormEvent_Toolbars_Dock_Area_Top.Name = "_FormEvent_Toolbars_Dock_Area_Top";
            this._FormEvent_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(496, 0);
            // 
            // _FormEvent_Toolbars_Dock_Area_Bottom
            // 
            this._FormEvent_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._FormEvent_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.SystemColors.Control;
            this._FormEvent_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._FormEvent_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._FormEvent_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(3, 396);
            this._FormEvent_Toolbars_Dock_Area_Bottom.Name = "_FormEvent_Toolbars_Dock_Area_Bottom";
            this._FormEvent_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(496, 0);
            // 
            // _FormEvent_Toolbars_Dock_Area_Left
            // 
            this._FormEvent_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._FormEvent_Toolbars_Dock_Area_Left.BackColor = System.Drawing.SystemColors.Control;
            this._FormEvent_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._FormEvent_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._FormEvent_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(3, 16);
            this._FormEvent_Toolbars_Dock_Area_Left.Name = "_FormEvent_Toolbars_Dock_Area_Left";
            this._FormEvent_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 380);
            // 
            // _FormEvent_Toolbars_Dock_Area_Right
            // 
            this._FormEvent_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._FormEvent_Toolbars_Dock_Area_Right.BackColor = System.Drawing.SystemColors.Control;
            this._FormEvent_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._FormEvent_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._FormEvent_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(499, 16);
            this._FormEvent_Toolbars_Dock_Area_Right.Name = "_FormEvent_Toolbars_Dock_Area_Right";
            this._FormEvent_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 380);
            // 
            // _ControlEventActionEmailReminder_Toolbars_Dock_Area_Left
            // 
            this._ControlEventActionEmailReminder_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._ControlEventActionEmailReminder_Toolbars_Dock_Area_Left.BackColor = System.Drawing.SystemColors.Control;
            this._ControlEventActionEmailReminder_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._ControlEventActionEmailReminder_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ControlEventActionEmailReminder_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 0);
            this._ControlEventActionEmailReminder_Toolbars_Dock_Area_Left.Name = "_ControlEventActionEmailReminder_Toolbars_Dock_Area_Left";
            this._ControlEventActionEmailReminder_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 399);
            // 
            // _ControlEventActionEmailReminder_Toolbars_Dock_Area_Right
            // 
            this._ControlEventActionEmailReminder_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._ControlEventActionEmailReminder_Toolbars_Dock_Area_Right.BackColor = System.Drawing.SystemColors.Control;
            this._ControlEventActionEmailReminder_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._ControlEventActionEmailReminder_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ControlEventActionEmailReminder_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(502, 0);
            this._ControlEventActionEmailReminder_Toolbars_Dock_Area_Right.Name = "_ControlEventActionEmailReminder_Toolbars_Dock_Area_Right";
            this._ControlEventActionEmailReminder_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 399);
            // 
            // _ControlEventActionEmailReminder_Toolbars_Dock_Area_Top
            // 
            this._ControlEventActionEmailReminder_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._ControlEventActionEmailReminder_Toolbars_Dock_Area_Top.BackColor = System.Drawing.SystemColors.Control;
            this._ControlEventActionEmailReminder_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._ControlEventActionEmailReminder_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ControlEventActionEmailReminder_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._ControlEventActionEmailReminder_Toolbars_Dock_Area_Top.Name = "_ControlEventActionEmailReminder_Toolbars_Dock_Area_Top";
            this._ControlEventActionEmailReminder_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(502, 0);
            // 
            // _ControlEventActionEmailReminder_Toolbars_Dock_Area_Bottom
            // 
            this._ControlEventActionEmailReminder_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._ControlEventActionEmailReminder_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.SystemColors.Control;
            this._ControlEventActionEmailReminder_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._ControlEventActionEmailReminder_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ControlEventActionEmailReminder_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 399);
            this._ControlEventActionEmailReminder_Toolbars_Dock_Area_Bottom.Name = "_ControlEventActionEmailReminder_Toolbars_Dock_Area_Bottom";
            this._ControlEventActionEmailReminder_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(502, 0);
            // 
            // ControlEventActionTextMessage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.ultraGroupBoxTextMessage);
            this.Controls.Add(this._ControlEventActionEmailReminder_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._ControlEventActionEmailReminder_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._ControlEventActionEmailReminder_Toolbars_Dock_Area_Top);
            this.Controls.Add(this._ControlEventActionEmailReminder_Toolbars_Dock_Area_Bottom);
            this.Name = "ControlEventActionTextMessage";
            this.Size = new System.Drawing.Size(502, 399);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBoxTextMessage)).EndInit();
            this.ultraGroupBoxTextMessage.ResumeLayout(false);
            this.tableLayoutPanel.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraCheckEditorIncludeDescription)).EndInit();
            this.panelButtons.ResumeLayout(false);
            this.panelButtons.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraCheckEditorTextMe)).EndInit();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBoxTextMessage;
        private Infragistics.Win.Misc.UltraLabel ultraLabelTextMessageStatus;
        private Infragistics.Win.Misc.UltraButton ultraButtonSendTextMsg;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _FormEvent_Toolbars_Dock_Area_Top;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _FormEvent_Toolbars_Dock_Area_Bottom;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _FormEvent_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _FormEvent_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _ControlEventActionEmailReminder_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _ControlEventActionEmailReminder_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _ControlEventActionEmailReminder_Toolbars_Dock_Area_Top;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _ControlEventActionEmailReminder_Toolbars_Dock_Area_Bottom;
        private ControlReminderList controlReminderList;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel;
        private System.Windows.Forms.Panel panelButtons;
        private Infragistics.Win.Misc.UltraButton ultraButtonTo;
        private ControlRecipients controlRecipients;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ultraCheckEditorTextMe;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ultraCheckEditorIncludeDescription;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Panel panel5;

    }
}
