/*
 * Shows a dialog that lists the main form's contacts that are not marked deleted in a filterable
 * grid, plus distribution lists in email mode, and lets the user move selected rows into a
 * ControlRecipients box. The constructor fixes the mode, seeds the box with the caller's
 * recipients and adjusts column visibility. Load then builds the grid rows for that mode.
 * Double-click or the To button calls AddSelectedRows, and each Changed event from the box
 * recolours the grid rows that are already chosen. The caller reads the result back through
 * Recipients, and AddRecipientGridDrawFilter draws distribution-list rows in bold.
 */
#region Namespace Inclusions
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Infragistics.Win.UltraWinTabbedMdi;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinGrid.ExcelExport;
using Infragistics.Win;
using Infragistics.Win.UltraWinDataSource;

using Pribedex.Applications.Selmezo.Data;
#endregion Namespace Inclusions

namespace Pribedex.Applications.Selmezo
{
	public class FormAddRecipients : LocalizableForm
	{
		#region Data Members

		/// <summary>
		/// Set once in the constructor; it decides which columns show, which rows Load builds, and
		/// which cell AddSelectedRows and UpdateRowColors read.
		/// </summary>
		RecipientModeType m_mode;
		/// <summary>
		/// Stays false until the constructor ends, so a Changed event raised while the box is being
		/// seeded does not recolour an empty grid.
		/// </summary>
		bool m_initialized = false;

		#endregion Data Members


		#region Constructor / Destructor

		public FormAddRecipients(List<object> currentRecipients, RecipientModeType mode)
		{
			m_mode = mode;

			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// Must follow InitializeComponent because it writes to the grid columns and buttons
			// that InitializeComponent creates.
			InitializeStrings();

			ultraGrid.DrawFilter = new AddRecipientGridDrawFilter();

			controlRecipients.Initialize(m_mode, null);
			controlRecipients.Recipients = currentRecipients;

			// The designer hides Phone Number and Phone Type and shows the email columns. SMS
			// shows only the number, voice also shows its type, and email keeps the designer
			// layout.
			if (mode == RecipientModeType.SMSOnly)
			{
				ultraGrid.DisplayLayout.Bands[0].Columns["Email Address"].Hidden = true;
				ultraGrid.DisplayLayout.Bands[0].Columns["Email Address Type"].Hidden = true;
				ultraGrid.DisplayLayout.Bands[0].Columns["Phone Number"].Hidden = false;

				controlRecipients.NullText = SR.GetString("CLICK_TO_ADD_A_RECIPIENT");
			}
			else if (mode == RecipientModeType.VoiceOnly)
			{
				ultraGrid.DisplayLayout.Bands[0].Columns["Email Address"].Hidden = true;
				ultraGrid.DisplayLayout.Bands[0].Columns["Email Address Type"].Hidden = true;
				ultraGrid.DisplayLayout.Bands[0].Columns["Phone Number"].Hidden = false;
				ultraGrid.DisplayLayout.Bands[0].Columns["Phone Type"].Hidden = false;

				controlRecipients.NullText = SR.GetString("CLICK_TO_ADD_A_RECIPIENT");
			}
			else // RecipientModeType.EmailAndDistributionList
			{
				controlRecipients.NullText = SR.GetString("CLICK_TO_ADD_A_RECIPIENT_OR_DISTRIBUTION_LIST");
			}

			m_initialized = true;
		}

		#endregion Constructor / Destructor

		#region Localization Methods

		/// <summary>
		/// Runs only when SR.IsInitialized; otherwise the designer's English texts stay in place.
		/// </summary>
		protected override void InitializeStrings()
		{
			if (SR.IsInitialized)
			{
				Text = SR.GetString("SELECT_RECIPIENTS");

				ultraGrid.DisplayLayout.Bands[0].Columns["Name"].Header.Caption = SR.GetString("NAME");
				ultraGrid.DisplayLayout.Bands[0].Columns["Email Address"].Header.Caption = SR.GetString("EMAIL_ADDRESS");
				ultraGrid.DisplayLayout.Bands[0].Columns["Email Address Type"].Header.Caption = SR.GetString("EMAIL_ADDRESS_TYPE");
				ultraGrid.DisplayLayout.Bands[0].Columns["Phone Number"].Header.Caption = SR.GetString("PHONE_NUMBER");
				ultraGrid.DisplayLayout.Bands[0].Columns["Phone Type"].Header.Caption = SR.GetString("PHONE_TYPE");

				// Swaps the resource's "..." for " →" so the button keeps the arrow form set in
				// the designer.
				ultraButtonTo.Text = SR.GetString("TO_DDD").Replace("...", " →");
				ultraButtonOK.Text = SR.GetString("OK");
				ultraButtonCancel.Text = SR.GetString("CANCEL");
			}
		}

		#endregion Localization Methods

		#region Properties

		/// <summary>
		/// Reads the box's live list, so after the dialog closes it holds the seeded recipients
		/// plus any additions.
		/// </summary>
		public List<object> Recipients
		{
			get { return controlRecipients.Recipients; }
		}

		#endregion Properties

		#region Methods

		/// <summary>
		/// The hidden Object cell decides what is added. In SMS mode the whole contact is added; in
		/// voice and email modes only the number or address in that row is added, so a contact with
		/// several numbers adds just the chosen one. Load builds rows only from ContactData or
		/// DistributionList, so every other row is a list.
		/// </summary>
		private void AddSelectedRows()
		{
			foreach (UltraGridRow row in ultraGrid.Selected.Rows)
			{
				object obj = row.Cells["Object"].Value;
				if (obj is ContactData)
				{
					if (m_mode == RecipientModeType.SMSOnly)
					{
						controlRecipients.AddContact((ContactData)obj);
					}
					else if (m_mode == RecipientModeType.VoiceOnly)
					{
						string phoneNumber = row.Cells["Phone Number"].Text;
						controlRecipients.AddPhoneNumber(phoneNumber);
					}
					else // RecipientModeType.EmailAndDistributionLists
					{
						string emailAddr = row.Cells["Email Address"].Text;
						controlRecipients.AddEmailAddress(emailAddr);
					}
				}
				else // Must be a DistributionList
				{
					DistributionList dlist = (DistributionList)row.Cells["Object"].Value;
					controlRecipients.AddDistributionList(dlist);
				}
			}
		}

		/// <summary>
		/// Collects the string entries of the recipient list as addresses. A row counts as chosen
		/// when its Object is in the list or its address text matches one of those strings.
		/// </summary>
		private void UpdateRowColors()
		{
			List<object> recipients = controlRecipients.Recipients;

			StringCollectionEx addresses = new StringCollectionEx();

			foreach (object o in recipients)
			{
				if (o is string)
				{
					addresses.Add(o.ToString());
				}
			}

			foreach (UltraGridRow row in ultraGrid.Rows)
			{
				object onj = row.GetCellValue("Object");
				string addr = "";
				// Distribution-list rows have no address cells, so they can match only through
				// their Object.
				if (m_mode == RecipientModeType.SMSOnly || m_mode == RecipientModeType.VoiceOnly)
				{
					addr = row.Cells["Phone Number"].Text;
				}
				else // RecipientModeType.EmailAndDistributionLists
				{
					addr = row.Cells["Email Address"].Text;
				}

				if (onj != null)
				{
					// Example: a voice-mode contact has two voice numbers and only one was added
					// as a string. Only that number's row turns blue (0,116,201), unless the
					// contact object itself is in the list.
					if (recipients.Contains(onj) || addresses.Contains(addr))
					{
						row.Appearance.ForeColor = System.Drawing.Color.FromArgb(0, 116, 201);
					}
					else if (row.Appearance.ForeColor.A > 0)
					{
						row.Appearance.ResetForeColor();
					}
				}
			}
		}

		#endregion Methods

		#region Event Handlers

		private void FormAddRecipients_Load(object sender, EventArgs e)
		{
			try
			{
				// Reads from the shared contact store on the main form; any exception here is
				// shown through ErrorHandler and leaves the grid partly filled.
				foreach (ContactData cd in Utilities.MainForm.Contacts.List.Contacts)
				{
					if (cd.Deleted == false)
					{
						if (m_mode == RecipientModeType.SMSOnly)
						{
							// SMS needs a mobile number; contacts whose mobile number is empty get
							// no row.
							string number = ContactDataExtensions.GetPhoneNumber(cd, PhoneType.Mobile);
							if (number.Length > 0)
							{
								UltraDataRow row = ultraDataSource.Rows.Add();
								row.SetCellValue("Name", cd.FileAs);
								row.SetCellValue("Phone Number", number);

								row.SetCellValue("Object", cd);
							}
						}
						else if (m_mode == RecipientModeType.VoiceOnly)
						{
							// Adds one row for each voice-type number, so the same contact can
							// appear several times.
							List<PhoneNumberData> phoneNumbers = ContactDataExtensions.GetPhoneNumbers(cd);
							foreach (PhoneNumberData phone in phoneNumbers)
							{
								if (ContactDataExtensions.IsVoicePhoneType(phone))
								{
									UltraDataRow row = ultraDataSource.Rows.Add();
									row.SetCellValue("Name", cd.FileAs);
									row.SetCellValue("Phone Number", phone.PhoneNumber);
									row.SetCellValue("Phone Type", ContactDataExtensions.GetTranslatedPhoneType(phone));

									row.SetCellValue("Object", cd);
								}
							}
						}
						else // RecipientModeType.EmailAndDistributionLists
						{
							// Adds one row per address. Only when the list is empty does the
							// single EmailAddress field serve as a fallback, labelled OTHER.
							List<EmailAddressData> emails = cd.EmailAddresses;
							if (emails.Count > 0)
							{
								foreach (EmailAddressData email in emails)
								{
									UltraDataRow row = ultraDataSource.Rows.Add();
									row.SetCellValue("Name", cd.FileAs);
									row.SetCellValue("Email Address", email.EmailAddress);
									row.SetCellValue("Email Address Type", ContactDataExtensions.GetTranslatedEmailType(email));

									row.SetCellValue("Object", cd);
								}
							}
							else
							{
								if (cd.EmailAddress.Length > 0)
								{
									UltraDataRow row = ultraDataSource.Rows.Add();
									row.SetCellValue("Name", cd.FileAs);
									row.SetCellValue("Email Address", cd.EmailAddress);
									row.SetCellValue("Email Address Type", SR.GetString("OTHER"));

									row.SetCellValue("Object", cd);
								}
							}
						}
					}
				}

				// Lists are added only in email mode, using their ListId as the name and leaving
				// the address cells empty.
				if (m_mode == RecipientModeType.EmailAndDistributionLists)
				{
					// Add Distribution Lists
					foreach (DistributionList dl in Utilities.MainForm.Contacts.List.DistributionLists)
					{
						UltraDataRow row = ultraDataSource.Rows.Add();

						row.SetCellValue("Name", dl.ListId);
						row.SetCellValue("Object", dl);
					}
				}

				// Marks the recipients passed to the constructor once the rows exist.
				UpdateRowColors();
			}
			catch (Exception ex)
			{
				ErrorHandler.DisplayError(ex);
			}
		}

		/// <summary>
		/// Double-click and the To button share AddSelectedRows, which acts on the whole selection,
		/// not only the clicked row.
		/// </summary>
		private void ultraGrid_DoubleClickRow(object sender, DoubleClickRowEventArgs e)
		{
			try
			{
				AddSelectedRows();
			}
			catch (Exception ex)
			{
				ErrorHandler.DisplayError(ex);
			}
		}

		private void ultraButtonTo_Click(object sender, EventArgs e)
		{
			try
			{
				AddSelectedRows();
			}
			catch (Exception ex)
			{
				ErrorHandler.DisplayError(ex);
			}
		}

		/// <summary>
		/// KeyPreview is set in the designer, so Escape reaches this handler even while a child
		/// control has focus.
		/// </summary>
		private void FormAddRecipients_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Escape)
			{
				this.DialogResult = DialogResult.Cancel;
				this.Close();
			}
		}

		/// <summary>
		/// The button's DialogResult is OK, so the form closes after this handler. Ending the box's
		/// edit mode first lets any edit in progress finish before Recipients is read.
		/// </summary>
		private void ultraButtonOK_Click(object sender, EventArgs e)
		{
			try
			{
				controlRecipients.ExitEditMode();
			}
			catch (Exception ex)
			{
				ErrorHandler.DisplayError(ex);
			}
		}

		/// <summary>
		/// Recolouring runs on every change once construction is done, so rows removed in the box
		/// lose their colour again.
		/// </summary>
		private void controlRecipients_Changed(object sender, EventArgs e)
		{
			try
			{
				if (m_initialized)
				{
					UpdateRowColors();
				}
			}
			catch (Exception ex)
			{
				ErrorHandler.DisplayError(ex);
			}
		}

		/// <summary>
		/// Unhooks the designer's handlers, ignoring any failure, before disposing the components
		/// and the base form.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			try
			{
				ultraButtonTo.Click -= new EventHandler(ultraButtonTo_Click);
				ultraButtonOK.Click -= new EventHandler(ultraButtonOK_Click);
				ultraGrid.DoubleClickRow -= new DoubleClickRowEventHandler(ultraGrid_DoubleClickRow);
				controlRecipients.Changed -= new EventHandler(controlRecipients_Changed);

				Load -= new EventHandler(FormAddRecipients_Load);
				this.KeyDown -= new KeyEventHandler(FormAddRecipients_KeyDown);
			}
			catch { }

			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}

			base.Dispose(disposing);
		}
		#endregion Event Handlers

		#region Designer

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private ControlRecipients controlRecipients;
		private Infragistics.Win.Misc.UltraButton ultraButtonTo;
		private Infragistics.Win.Misc.UltraButton ultraButtonCancel;
		private Infragistics.Win.Misc.UltraButton ultraButtonOK;
		private Infragistics.Win.UltraWinGrid.UltraGrid ultraGrid;
		private Infragistics.Win.UltraWinDataSource.UltraDataSource ultraDataSource;
		private System.Windows.Forms.SplitContainer splitContainer;

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Name", -1, null, 0, Infragistics.Win.UltraWinGrid.SortIndicator.Ascending, false);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Email Address");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Email Address Type");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Phone Number");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn5_1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Phone Type");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn11 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Object");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn1 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Name");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn2 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Email Address");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn3 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Email Address Type");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn4 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Phone Number");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn5 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Phone Type");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn dataColumn1 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Object");
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormAddRecipients));
			this.ultraButtonTo = new Infragistics.Win.Misc.UltraButton();
			this.ultraButtonCancel = new Infragistics.Win.Misc.UltraButton();
			this.ultraButtonOK = new Infragistics.Win.Misc.UltraButton();
			this.ultraGrid = new Infragistics.Win.UltraWinGrid.UltraGrid();
			this.ultraDataSource = new Infragistics.Win.UltraWinDataSource.UltraDataSource(this.components);
			this.splitContainer = new System.Windows.Forms.SplitContainer();
			this.controlRecipients = new Pribedex.Applications.Selmezo.ControlRecipients();
			((System.ComponentModel.ISupportInitialize)(this.ultraGrid)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraDataSource)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.splitContainer)).BeginInit();
			this.splitContainer.Panel1.SuspendLayout();
			this.splitContainer.Panel2.SuspendLayout();
			this.splitContainer.SuspendLayout();
			this.SuspendLayout();
			// 
			// ultraButtonTo
			// 
			this.ultraButtonTo.Location = new System.Drawing.Point(12, 3);
			this.ultraButtonTo.Name = "ultraButtonTo";
			this.ultraButtonTo.Size = new System.Drawing.Size(85, 28);
			this.ultraButtonTo.TabIndex = 1;
			this.ultraButtonTo.Text = "To →";
			this.ultraButtonTo.Click += new System.EventHandler(this.ultraButtonTo_Click);
			// 
			// ultraButtonCancel
			// 
			this.ultraButtonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.ultraButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.ultraButtonCancel.Location = new System.Drawing.Point(757, 81);
			this.ultraButtonCancel.Name = "ultraButtonCancel";
			this.ultraButtonCancel.Size = new System.Drawing.Size(85, 26);
			this.ultraButtonCancel.TabIndex = 1;
			this.ultraButtonCancel.Text = "Cancel";
			// 
			// ultraButtonOK
			// 
			this.ultraButtonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.ultraButtonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.ultraButtonOK.Location = new System.Drawing.Point(666, 81);
			this.ultraButtonOK.Name = "ultraButtonOK";
			this.ultraButtonOK.Size = new System.Drawing.Size(85, 26);
			this.ultraButtonOK.TabIndex = 0;
			this.ultraButtonOK.Text = "OK";
			this.ultraButtonOK.Click += new System.EventHandler(this.ultraButtonOK_Click);
			// 
			// ultraGrid
			// 
			this.ultraGrid.DataSource = this.ultraDataSource;
			this.ultraGrid.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
			ultraGridColumn1.CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
			ultraGridColumn1.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
			ultraGridColumn1.Header.VisiblePosition = 0;
			ultraGridColumn1.Width = 318;
			ultraGridColumn2.CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
			ultraGridColumn2.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
			ultraGridColumn2.Header.VisiblePosition = 1;
			ultraGridColumn2.Width = 331;
			ultraGridColumn3.CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
			ultraGridColumn3.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
			ultraGridColumn3.Header.VisiblePosition = 2;
			ultraGridColumn3.Width = 160;
			ultraGridColumn4.CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
			ultraGridColumn4.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
			ultraGridColumn4.Header.VisiblePosition = 3;
			ultraGridColumn4.Hidden = true;
			ultraGridColumn4.Width = 331;
			ultraGridColumn5_1.CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
			ultraGridColumn5_1.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
			ultraGridColumn5_1.Header.VisiblePosition = 4;
			ultraGridColumn5_1.Hidden = true;
			ultraGridColumn5_1.Width = 160;
			ultraGridColumn11.Header.VisiblePosition = 5;
			ultraGridColumn11.Hidden = true;
			ultraGridColumn11.Width = 89;
			ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn1,
            ultraGridColumn2,
            ultraGridColumn3,
            ultraGridColumn4,
            ultraGridColumn5_1,
            ultraGridColumn11});
			this.ultraGrid.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
			this.ultraGrid.DisplayLayout.GroupByBox.Hidden = true;
			this.ultraGrid.DisplayLayout.MaxColScrollRegions = 1;
			this.ultraGrid.DisplayLayout.MaxRowScrollRegions = 1;
			this.ultraGrid.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
			this.ultraGrid.DisplayLayout.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.NotAllowed;
			this.ultraGrid.DisplayLayout.Override.AllowColSizing = Infragistics.Win.UltraWinGrid.AllowColSizing.Synchronized;
			this.ultraGrid.DisplayLayout.Override.AllowColSwapping = Infragistics.Win.UltraWinGrid.AllowColSwapping.NotAllowed;
			this.ultraGrid.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
			this.ultraGrid.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
			this.ultraGrid.DisplayLayout.Override.AllowRowSummaries = Infragistics.Win.UltraWinGrid.AllowRowSummaries.False;
			this.ultraGrid.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
			this.ultraGrid.DisplayLayout.Override.FilterEvaluationTrigger = Infragistics.Win.UltraWinGrid.FilterEvaluationTrigger.OnCellValueChange;
			this.ultraGrid.DisplayLayout.Override.FilterOperatorDefaultValue = Infragistics.Win.UltraWinGrid.FilterOperatorDefaultValue.Contains;
			this.ultraGrid.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
			this.ultraGrid.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
			this.ultraGrid.DisplayLayout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.Fixed;
			this.ultraGrid.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.None;
			this.ultraGrid.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.None;
			this.ultraGrid.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Extended;
			this.ultraGrid.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ultraGrid.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.ultraGrid.Location = new System.Drawing.Point(12, 12);
			this.ultraGrid.Name = "ultraGrid";
			this.ultraGrid.Size = new System.Drawing.Size(830, 366);
			this.ultraGrid.TabIndex = 2;
			this.ultraGrid.DoubleClickRow += new Infragistics.Win.UltraWinGrid.DoubleClickRowEventHandler(this.ultraGrid_DoubleClickRow);
			// 
			// ultraDataSource
			// 
			dataColumn1.DataType = typeof(object);
			this.ultraDataSource.Band.Columns.AddRange(new object[] {
            ultraDataColumn1,
            ultraDataColumn2,
            ultraDataColumn3,
            ultraDataColumn4,
            ultraDataColumn5,
            dataColumn1});
			// 
			// splitContainer
			// 
			this.splitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitContainer.Location = new System.Drawing.Point(0, 0);
			this.splitContainer.Name = "splitContainer";
			this.splitContainer.Orientation = System.Windows.Forms.Orientation.Horizontal;
			// 
			// splitContainer.Panel1
			// 
			this.splitContainer.Panel1.Controls.Add(this.ultraGrid);
			this.splitContainer.Panel1.Padding = new System.Windows.Forms.Padding(12, 12, 12, 4);
			// 
			// splitContainer.Panel2
			// 
			this.splitContainer.Panel2.Controls.Add(this.ultraButtonCancel);
			this.splitContainer.Panel2.Controls.Add(this.controlRecipients);
			this.splitContainer.Panel2.Controls.Add(this.ultraButtonTo);
			this.splitContainer.Panel2.Controls.Add(this.ultraButtonOK);
			this.splitContainer.Size = new System.Drawing.Size(854, 505);
			this.splitContainer.SplitterDistance = 382;
			this.splitContainer.TabIndex = 3;
			// 
			// controlRecipients
			// 
			this.controlRecipients.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.controlRecipients.BackColor = System.Drawing.Color.Transparent;
			this.controlRecipients.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.controlRecipients.Location = new System.Drawing.Point(103, 3);
			this.controlRecipients.Mode = Pribedex.Applications.Selmezo.RecipientModeType.EmailAndDistributionLists;
			this.controlRecipients.Name = "controlRecipients";
			this.controlRecipients.NullText = "Click to add a recipient or distribution list";
			this.controlRecipients.Recipients = ((System.Collections.Generic.List<object>)(resources.GetObject("controlRecipients.Recipients")));
			this.controlRecipients.Size = new System.Drawing.Size(739, 75);
			this.controlRecipients.TabIndex = 0;
			this.controlRecipients.Changed += new System.EventHandler(this.controlRecipients_Changed);
			// 
			// FormAddRecipients
			// 
			this.AcceptButton = this.ultraButtonOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(854, 505);
			this.Controls.Add(this.splitContainer);
			this.KeyPreview = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormAddRecipients";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.Text = "Select Recipients";
			this.Load += new System.EventHandler(this.FormAddRecipients_Load);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormAddRecipients_KeyDown);
			((System.ComponentModel.ISupportInitialize)(this.ultraGrid)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraDataSource)).EndInit();
			this.splitContainer.Panel1.ResumeLayout(false);
			this.splitContainer.Panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.splitContainer)).EndInit();
			this.splitContainer.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		#endregion Designer
	}


	/// <summary>
	/// Bolds the text of grid rows whose Object is a DistributionList. GetPhasesToFilter asks for
	/// the before-draw phase only for text elements, and DrawElement then changes only the font.
	/// </summary>
	public class AddRecipientGridDrawFilter : IUIElementDrawFilter
	{
		public bool DrawElement(Infragistics.Win.DrawPhase drawPhase, ref Infragistics.Win.UIElementDrawParams drawParams)
		{
			try
			{
				if (drawParams.Element is TextUIElement)
				{
					// Text elements outside a row, such as headers, have no row context and are
					// left alone.
					UltraGridRow row = drawParams.Element.GetContext(typeof(UltraGridRow)) as UltraGridRow;
					if (row != null && row.Cells["Object"].Value is DistributionList)
					{
						drawParams.AppearanceData.FontData.Bold = Infragistics.Win.DefaultableBoolean.True;
					}
				}
			}
			catch (Exception ex)
			{
				ErrorHandler.DisplayError(ex);
			}
			// Returning false lets the grid draw the element itself, using the changed appearance.
			return false;
		}


		public Infragistics.Win.DrawPhase GetPhasesToFilter(ref Infragistics.Win.UIElementDrawParams drawParams)
		{
			try
			{
				if (drawParams.Element is TextUIElement)
				{
					return Infragistics.Win.DrawPhase.BeforeDrawElement;
				}
			}
			catch (Exception ex)
			{
				ErrorHandler.DisplayError(ex);
			}
			// Any other element, or a failure, means the filter is not called for it.
			return Infragistics.Win.DrawPhase.None; 
		}
	}

}
