namespace Pribedex.Applications.Selmezo
{
	partial class ControlEventActionEmailReminder
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		#region Component Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ControlEventActionEmailReminder));
			Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
			Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
			this.ultraGroupBoxEmailReminder = new Infragistics.Win.Misc.UltraGroupBox();
			this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
			this.panel1 = new System.Windows.Forms.Panel();
			this.controlReminderList = new ControlReminderList();
			this.panel2 = new System.Windows.Forms.Panel();
			this.ultraLabelEmailStatus = new Infragistics.Win.Misc.UltraLabel();
			this.panelBottom = new System.Windows.Forms.Panel();
			this.ultraCheckEditorSendAsMeetingRequest = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.ultraComboEditorFormat = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
			this.ultraLabelFormat = new Infragistics.Win.Misc.UltraLabel();
			this.ultraCheckEditorIncludeFiles = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.ultraCheckEditorIncludeSummary = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.ultraCheckEditorBCC = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.ultraCheckEditorIncludeDescription = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.panelButtons = new System.Windows.Forms.Panel();
			this.ultraButtonSendEmail = new Infragistics.Win.Misc.UltraButton();
			this.ultraButtonTo = new Infragistics.Win.Misc.UltraButton();
			this.controlRecipients = new ControlRecipients();
			this.panel3 = new System.Windows.Forms.Panel();
			this._FormEvent_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this._FormEvent_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this._FormEvent_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this._FormEvent_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			((System.ComponentModel.ISupportInitialize)(this.ultraGroupBoxEmailReminder)).BeginInit();
			this.ultraGroupBoxEmailReminder.SuspendLayout();
			this.tableLayoutPanel.SuspendLayout();
			this.panel1.SuspendLayout();
			this.panelBottom.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ultraCheckEditorSendAsMeetingRequest)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraComboEditorFormat)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraCheckEditorIncludeFiles)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraCheckEditorIncludeSummary)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraCheckEditorBCC)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraCheckEditorIncludeDescription)).BeginInit();
			this.panelButtons.SuspendLayout();
			this.SuspendLayout();
			// 
			// ultraGroupBoxEmailReminder
			// 
			appearance1.BackColor = System.Drawing.Color.Transparent;
			this.ultraGroupBoxEmailReminder.Appearance = appearance1;
			this.ultraGroupBoxEmailReminder.Controls.Add(this.tableLayoutPanel);
			this.ultraGroupBoxEmailReminder.Controls.Add(this.panel3);
			this.ultraGroupBoxEmailReminder.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ultraGroupBoxEmailReminder.Location = new System.Drawing.Point(0, 0);
			this.ultraGroupBoxEmailReminder.Name = "ultraGroupBoxEmailReminder";
			this.ultraGroupBoxEmailReminder.Size = new System.Drawing.Size(606, 517);
			this.ultraGroupBoxEmailReminder.TabIndex = 0;
			this.ultraGroupBoxEmailReminder.Text = "Send Email Reminder(s)";
			// 
			// tableLayoutPanel
			// 
			this.tableLayoutPanel.AutoScroll = true;
			this.tableLayoutPanel.ColumnCount = 1;
			this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel.Controls.Add(this.panel1, 0, 1);
			this.tableLayoutPanel.Controls.Add(this.ultraLabelEmailStatus, 0, 3);
			this.tableLayoutPanel.Controls.Add(this.panelBottom, 0, 2);
			this.tableLayoutPanel.Controls.Add(this.panelButtons, 0, 0);
			this.tableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel.Location = new System.Drawing.Point(12, 16);
			this.tableLayoutPanel.MinimumSize = new System.Drawing.Size(400, 300);
			this.tableLayoutPanel.Name = "tableLayoutPanel";
			this.tableLayoutPanel.RowCount = 4;
			this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 40F));
			this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 60F));
			this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 130F));
			this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
			this.tableLayoutPanel.Size = new System.Drawing.Size(591, 498);
			this.tableLayoutPanel.TabIndex = 11;
			// 
			// panel1
			// 
			this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.panel1.Controls.Add(this.controlReminderList);
			this.panel1.Controls.Add(this.panel2);
			this.panel1.Location = new System.Drawing.Point(3, 141);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(585, 201);
			this.panel1.TabIndex = 4;
			// 
			// controlReminderList
			// 
			this.controlReminderList.ActionTimes = ((System.Collections.Specialized.StringCollection)(resources.GetObject("controlReminderList.ActionTimes")));
			this.controlReminderList.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.controlReminderList.Dock = System.Windows.Forms.DockStyle.Fill;
			this.controlReminderList.Location = new System.Drawing.Point(120, 0);
			this.controlReminderList.MinimumSize = new System.Drawing.Size(4, 25);
			this.controlReminderList.Name = "controlReminderList";
			this.controlReminderList.Size = new System.Drawing.Size(465, 201);
			this.controlReminderList.TabIndex = 4;
			this.controlReminderList.Changed += new System.EventHandler(this.controlReminderList_Changed);
			// 
			// panel2
			// 
			this.panel2.Dock = System.Windows.Forms.DockStyle.Left;
			this.panel2.Location = new System.Drawing.Point(0, 0);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(120, 201);
			this.panel2.TabIndex = 5;
			// 
			// ultraLabelEmailStatus
			// 
			appearance2.BackColor = System.Drawing.Color.Transparent;
			appearance2.ImageVAlign = Infragistics.Win.VAlign.Middle;
			appearance2.TextVAlignAsString = "Middle";
			this.ultraLabelEmailStatus.Appearance = appearance2;
			this.ultraLabelEmailStatus.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.None;
			this.ultraLabelEmailStatus.Location = new System.Drawing.Point(3, 478);
			this.ultraLabelEmailStatus.Name = "ultraLabelEmailStatus";
			this.ultraLabelEmailStatus.Padding = new System.Drawing.Size(5, 0);
			this.ultraLabelEmailStatus.Size = new System.Drawing.Size(540, 17);
			this.ultraLabelEmailStatus.TabIndex = 11;
			this.ultraLabelEmailStatus.Text = "Failed. Check settings.";
			this.ultraLabelEmailStatus.Visible = false;
			// 
			// panelBottom
			// 
			this.panelBottom.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.panelBottom.Controls.Add(this.ultraCheckEditorSendAsMeetingRequest);
			this.panelBottom.Controls.Add(this.ultraComboEditorFormat);
			this.panelBottom.Controls.Add(this.ultraLabelFormat);
			this.panelBottom.Controls.Add(this.ultraCheckEditorIncludeFiles);
			this.panelBottom.Controls.Add(this.ultraCheckEditorIncludeSummary);
			this.panelBottom.Controls.Add(this.ultraCheckEditorBCC);
			this.panelBottom.Controls.Add(this.ultraCheckEditorIncludeDescription);
			this.panelBottom.Location = new System.Drawing.Point(3, 348);
			this.panelBottom.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
			this.panelBottom.Name = "panelBottom";
			this.panelBottom.Size = new System.Drawing.Size(585, 127);
			this.panelBottom.TabIndex = 13;
			// 
			// ultraCheckEditorSendAsMeetingRequest
			// 
			appearance3.BackColor = System.Drawing.Color.Transparent;
			this.ultraCheckEditorSendAsMeetingRequest.Appearance = appearance3;
			this.ultraCheckEditorSendAsMeetingRequest.AutoSize = true;
			this.ultraCheckEditorSendAsMeetingRequest.BackColor = System.Drawing.Color.Transparent;
			this.ultraCheckEditorSendAsMeetingRequest.BackColorInternal = System.Drawing.Color.Transparent;
			this.ultraCheckEditorSendAsMeetingRequest.Location = new System.Drawing.Point(120, 105);
			this.ultraCheckEditorSendAsMeetingRequest.Name = "ultraCheckEditorSendAsMeetingRequest";
			this.ultraCheckEditorSendAsMeetingRequest.Size = new System.Drawing.Size(156, 17);
			this.ultraCheckEditorSendAsMeetingRequest.TabIndex = 11;
			this.ultraCheckEditorSendAsMeetingRequest.Text = "Send as a meeting request";
			this.ultraCheckEditorSendAsMeetingRequest.CheckedChanged += new System.EventHandler(this.ultraCheckEditorSendAsMeetingRequest_CheckedChanged);
			// 
			// ultraComboEditorFormat
			// 
			this.ultraComboEditorFormat.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
			valueListItem1.DataValue = "HTML";
			valueListItem1.DisplayText = "HTML";
			valueListItem2.DataValue = "Plain Text";
			valueListItem2.DisplayText = "Plain Text";
			valueListItem3.DataValue = "Auto Detect";
			valueListItem3.DisplayText = "Auto Detect";
			this.ultraComboEditorFormat.Items.AddRange(new Infragistics.Win.ValueListItem[] {
			valueListItem1,
			valueListItem2,
			valueListItem3});
			this.ultraComboEditorFormat.Location = new System.Drawing.Point(214, 3);
			this.ultraComboEditorFormat.MaxDropDownItems = 26;
			this.ultraComboEditorFormat.Name = "ultraComboEditorFormat";
			this.ultraComboEditorFormat.Size = new System.Drawing.Size(157, 21);
			this.ultraComboEditorFormat.TabIndex = 6;
			this.ultraComboEditorFormat.TextRenderingMode = Infragistics.Win.TextRenderingMode.GDIPlus;
			this.ultraComboEditorFormat.ValueChanged += new System.EventHandler(this.ultraComboEditorFormat_ValueChanged);
			// 
			// ultraLabelFormat
			// 
			appearance4.BackColor = System.Drawing.Color.Transparent;
			this.ultraLabelFormat.Appearance = appearance4;
			this.ultraLabelFormat.AutoSize = true;
			this.ultraLabelFormat.Location = new System.Drawing.Point(120, 7);
			this.ultraLabelFormat.Name = "ultraLabelFormat";
			this.ultraLabelFormat.Size = new System.Drawing.Size(88, 14);
			this.ultraLabelFormat.TabIndex = 5;
			this.ultraLabelFormat.Text = "Format email as:";
			// 
			// ultraCheckEditorIncludeFiles
			// 
			appearance5.BackColor = System.Drawing.Color.Transparent;
			this.ultraCheckEditorIncludeFiles.Appearance = appearance5;
			this.ultraCheckEditorIncludeFiles.AutoSize = true;
			this.ultraCheckEditorIncludeFiles.BackColor = System.Drawing.Color.Transparent;
			this.ultraCheckEditorIncludeFiles.BackColorInternal = System.Drawing.Color.Transparent;
			this.ultraCheckEditorIncludeFiles.Checked = true;
			this.ultraCheckEditorIncludeFiles.CheckState = System.Windows.Forms.CheckState.Checked;
			this.ultraCheckEditorIncludeFiles.Location = new System.Drawing.Point(120, 67);
			this.ultraCheckEditorIncludeFiles.Name = "ultraCheckEditorIncludeFiles";
			this.ultraCheckEditorIncludeFiles.Size = new System.Drawing.Size(205, 17);
			this.ultraCheckEditorIncludeFiles.TabIndex = 9;
			this.ultraCheckEditorIncludeFiles.Text = "Attach files specified on the Files tab";
			this.ultraCheckEditorIncludeFiles.CheckedChanged += new System.EventHandler(this.ultraCheckEditorIncludeFiles_CheckedChanged);
			// 
			// ultraCheckEditorIncludeSummary
			// 
			appearance6.BackColor = System.Drawing.Color.Transparent;
			this.ultraCheckEditorIncludeSummary.Appearance = appearance6;
			this.ultraCheckEditorIncludeSummary.AutoSize = true;
			this.ultraCheckEditorIncludeSummary.BackColor = System.Drawing.Color.Transparent;
			this.ultraCheckEditorIncludeSummary.BackColorInternal = System.Drawing.Color.Transparent;
			this.ultraCheckEditorIncludeSummary.Checked = true;
			this.ultraCheckEditorIncludeSummary.CheckState = System.Windows.Forms.CheckState.Checked;
			this.ultraCheckEditorIncludeSummary.Location = new System.Drawing.Point(120, 29);
			this.ultraCheckEditorIncludeSummary.Name = "ultraCheckEditorIncludeSummary";
			this.ultraCheckEditorIncludeSummary.Size = new System.Drawing.Size(329, 17);
			this.ultraCheckEditorIncludeSummary.TabIndex = 7;
			this.ultraCheckEditorIncludeSummary.Text = "Include basic information (starting time, priority, location, etc.)";
			this.ultraCheckEditorIncludeSummary.CheckedChanged += new System.EventHandler(this.ultraCheckEditorIncludeSummary_CheckedChanged);
			// 
			// ultraCheckEditorBCC
			// 
			appearance7.BackColor = System.Drawing.Color.Transparent;
			this.ultraCheckEditorBCC.Appearance = appearance7;
			this.ultraCheckEditorBCC.AutoSize = true;
			this.ultraCheckEditorBCC.BackColor = System.Drawing.Color.Transparent;
			this.ultraCheckEditorBCC.BackColorInternal = System.Drawing.Color.Transparent;
			this.ultraCheckEditorBCC.Location = new System.Drawing.Point(120, 86);
			this.ultraCheckEditorBCC.Name = "ultraCheckEditorBCC";
			this.ultraCheckEditorBCC.Size = new System.Drawing.Size(376, 17);
			this.ultraCheckEditorBCC.TabIndex = 10;
			this.ultraCheckEditorBCC.Text = "Use blind carbon copy (BCC) to keep recipient email addresses private";
			this.ultraCheckEditorBCC.CheckedChanged += new System.EventHandler(this.ultraCheckEditorBCC_CheckedChanged);
			// 
			// ultraCheckEditorIncludeDescription
			// 
			appearance8.BackColor = System.Drawing.Color.Transparent;
			this.ultraCheckEditorIncludeDescription.Appearance = appearance8;
			this.ultraCheckEditorIncludeDescription.AutoSize = true;
			this.ultraCheckEditorIncludeDescription.BackColor = System.Drawing.Color.Transparent;
			this.ultraCheckEditorIncludeDescription.BackColorInternal = System.Drawing.Color.Transparent;
			this.ultraCheckEditorIncludeDescription.Checked = true;
			this.ultraCheckEditorIncludeDescription.CheckState = System.Windows.Forms.CheckState.Checked;
			this.ultraCheckEditorIncludeDescription.Location = new System.Drawing.Point(120, 48);
			this.ultraCheckEditorIncludeDescription.Name = "ultraCheckEditorIncludeDescription";
			this.ultraCheckEditorIncludeDescription.Size = new System.Drawing.Size(327, 17);
			this.ultraCheckEditorIncludeDescription.TabIndex = 8;
			this.ultraCheckEditorIncludeDescription.Text = "Include the event description (entered on the Description tab)";
			this.ultraCheckEditorIncludeDescription.CheckedChanged += new System.EventHandler(this.ultraCheckEditorIncludeDescription_CheckedChanged);
			// 
			// panelButtons
			// 
			this.panelButtons.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.panelButtons.Controls.Add(this.ultraButtonSendEmail);
			this.panelButtons.Controls.Add(this.ultraButtonTo);
			this.panelButtons.Controls.Add(this.controlRecipients);
			this.panelButtons.Location = new System.Drawing.Point(0, 0);
			this.panelButtons.Margin = new System.Windows.Forms.Padding(0);
			this.panelButtons.MinimumSize = new System.Drawing.Size(200, 60);
			this.panelButtons.Name = "panelButtons";
			this.panelButtons.Size = new System.Drawing.Size(591, 138);
			this.panelButtons.TabIndex = 12;
			// 
			// ultraButtonSendEmail
			// 
			this.ultraButtonSendEmail.Location = new System.Drawing.Point(3, 33);
			this.ultraButtonSendEmail.Name = "ultraButtonSendEmail";
			this.ultraButtonSendEmail.Size = new System.Drawing.Size(114, 26);
			this.ultraButtonSendEmail.TabIndex = 3;
			this.ultraButtonSendEmail.Text = "Send Now";
			this.ultraButtonSendEmail.Click += new System.EventHandler(this.ultraButtonSendEmail_Click);
			// 
			// ultraButtonTo
			// 
			this.ultraButtonTo.Location = new System.Drawing.Point(3, 3);
			this.ultraButtonTo.Name = "ultraButtonTo";
			this.ultraButtonTo.Size = new System.Drawing.Size(114, 26);
			this.ultraButtonTo.TabIndex = 0;
			this.ultraButtonTo.Text = "To...";
			this.ultraButtonTo.Click += new System.EventHandler(this.ultraButtonTo_Click);
			// 
			// controlRecipients
			// 
			this.controlRecipients.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.controlRecipients.BackColor = System.Drawing.Color.Transparent;
			this.controlRecipients.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.controlRecipients.Location = new System.Drawing.Point(123, 3);
			this.controlRecipients.Mode = RecipientModeType.EmailAndDistributionLists;
			this.controlRecipients.Name = "controlRecipients";
			this.controlRecipients.NullText = "Click to add a recipient or distribution list";
			this.controlRecipients.Recipients = ((System.Collections.Generic.List<object>)(resources.GetObject("controlRecipients.Recipients")));
			this.controlRecipients.Size = new System.Drawing.Size(465, 133);
			this.controlRecipients.TabIndex = 1;
			this.controlRecipients.Changed += new System.EventHandler(this.controlRecipients_Changed);
			this.controlRecipients.Load += new System.EventHandler(this.controlRecipients_Load);
			// 
			// panel3
			// 
			this.panel3.Dock = System.Windows.Forms.DockStyle.Left;
			this.panel3.Location = new System.Drawing.Point(3, 16);
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(9, 498);
			this.panel3.TabIndex = 20;
			// 
			// _FormEvent_Toolbars_Dock_Area_Left
			// 
			this._FormEvent_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._FormEvent_Toolbars_Dock_Area_Left.BackColor = System.Drawing.SystemColors.Control;
			this._FormEvent_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
			this._FormEvent_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
			this._FormEvent_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 0);
			this._FormEvent_Toolbars_Dock_Area_Left.Name = "_FormEvent_Toolbars_Dock_Area_Left";
			this._FormEvent_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 517);
			// 
			// _FormEvent_Toolbars_Dock_Area_Right
			// 
			this._FormEvent_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._FormEvent_Toolbars_Dock_Area_Right.BackColor = System.Drawing.SystemColors.Control;
			this._FormEvent_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
			this._FormEvent_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
			this._FormEvent_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(606, 0);
			this._FormEvent_Toolbars_Dock_Area_Right.Name = "_FormEvent_Toolbars_Dock_Area_Right";
			this._FormEvent_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 517);
			// 
			// _FormEvent_Toolbars_Dock_Area_Top
			// 
			this._FormEvent_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._FormEvent_Toolbars_Dock_Area_Top.BackColor = System.Drawing.SystemColors.Control;
			this._FormEvent_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
			this._FormEvent_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
			this._FormEvent_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
			this._FormEvent_Toolbars_Dock_Area_Top.Name = "_FormEvent_Toolbars_Dock_Area_Top";
			this._FormEvent_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(606, 0);
			// 
			// _FormEvent_Toolbars_Dock_Area_Bottom
			// 
			this._FormEvent_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._FormEvent_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.SystemColors.Control;
			this._FormEvent_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
			this._FormEvent_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
			this._FormEvent_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 517);
			this._FormEvent_Toolbars_Dock_Area_Bottom.Name = "_FormEvent_Toolbars_Dock_Area_Bottom";
			this._FormEvent_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(606, 0);
			// 
			// ControlEventActionEmailReminder
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.AutoScroll = true;
			this.BackColor = System.Drawing.Color.Transparent;
			this.Controls.Add(this.ultraGroupBoxEmailReminder);
			this.Controls.Add(this._FormEvent_Toolbars_Dock_Area_Left);
			this.Controls.Add(this._FormEvent_Toolbars_Dock_Area_Right);
			this.Controls.Add(this._FormEvent_Toolbars_Dock_Area_Top);
			this.Controls.Add(this._FormEvent_Toolbars_Dock_Area_Bottom);
			this.Name = "ControlEventActionEmailReminder";
			this.Size = new System.Drawing.Size(606, 517);
			((System.ComponentModel.ISupportInitialize)(this.ultraGroupBoxEmailReminder)).EndInit();
			this.ultraGroupBoxEmailReminder.ResumeLayout(false);
			this.tableLayoutPanel.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			this.panelBottom.ResumeLayout(false);
			this.panelBottom.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.ultraCheckEditorSendAsMeetingRequest)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraComboEditorFormat)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraCheckEditorIncludeFiles)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraCheckEditorIncludeSummary)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraCheckEditorBCC)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraCheckEditorIncludeDescription)).EndInit();
			this.panelButtons.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		#endregion

		private Infragistics.Win.Misc.UltraGroupBox ultraGroupBoxEmailReminder;
		private Infragistics.Win.Misc.UltraLabel ultraLabelEmailStatus;
		private Infragistics.Win.Misc.UltraButton ultraButtonSendEmail;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _FormEvent_Toolbars_Dock_Area_Left;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _FormEvent_Toolbars_Dock_Area_Right;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _FormEvent_Toolbars_Dock_Area_Top;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _FormEvent_Toolbars_Dock_Area_Bottom;
		private Infragistics.Win.UltraWinEditors.UltraComboEditor ultraComboEditorFormat;
		private Infragistics.Win.Misc.UltraLabel ultraLabelFormat;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor ultraCheckEditorBCC;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor ultraCheckEditorIncludeSummary;
		private ControlReminderList controlReminderList;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor ultraCheckEditorIncludeDescription;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor ultraCheckEditorIncludeFiles;
		private ControlRecipients controlRecipients;
		private Infragistics.Win.Misc.UltraButton ultraButtonTo;
		private System.Windows.Forms.Panel panelBottom;
		private System.Windows.Forms.Panel panelButtons;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Panel panel2;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor ultraCheckEditorSendAsMeetingRequest;
		private System.Windows.Forms.Panel panel3;
	}
}
