/*
 * Keeps the contact editor's derived fields and layout in step with what the user types, and
 * copies the edited values back into a ContactData. The Update helpers rebuild computed displays
 * (full name, file-as choices, address summary, SMS send-to address, privacy checkbox) from the
 * input controls, and the event handlers call them as values change. UpdateContact reads every
 * control, including the repeating-data lists for dates, addresses, phones, e-mails and URLs, and
 * writes the values into the contact inside an undo edit. The shared m_processEvents flag is
 * cleared while code changes controls itself, so that handlers checking it skip work that this
 * change would trigger. m_contact and m_contactList must be set before the name, file-as and group
 * helpers run.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;

using Infragistics.Win;

using Infragistics.Win.UltraWinEditors;

using Pribedex.Applications.Selmezo.Data;

namespace Pribedex.Applications.Selmezo.GUI_Layer.Controls
{
	public partial class ControlContactEditor : LocalizableControl
	{
		#region Methods
		/// <summary>
		/// Rebuilds the group drop-down from m_contactList.Groups. Old items are disposed before
		/// the list is cleared. The new items are gathered first and added with one AddRange call.
		/// </summary>
		private void InitializeGroupNames()
		{
			foreach (var item in this.ultraComboEditorGroup.Items)
			{
				item.Dispose();
			}
			this.ultraComboEditorGroup.Items.Clear();

			var groupItems = new List<ValueListItem>();
			foreach (string cachedGroup in m_contactList.Groups)
			{
				groupItems.Add(new ValueListItem(cachedGroup));
			}
			this.ultraComboEditorGroup.Items.AddRange(groupItems.ToArray());
		}
		public void UpdateEditorWithCustomFields()
		{
		}
		/// <summary>
		/// Shows the Private checkbox when contacts are shared with a named database server or
		/// synced with Google. Because &amp;&amp; binds tighter than ||, the Google setting alone
		/// is enough. The picture box moves below the checkbox when it is shown and takes its place
		/// when it is hidden.
		/// </summary>
		public void UpdatePrivacy()
		{
			if (ProgramSettings.ShareContactData && ProgramSettings.DatabaseServerName.Length > 0 ||
				ProgramSettings.SyncContactsWithGoogle)
			{
				this.ultraCheckEditorPrivate.Visible = true;
				this.ultraPictureBoxContact.Top = this.ultraCheckEditorPrivate.Bottom + this.Margin.Vertical;
			}
			else
			{
				this.ultraCheckEditorPrivate.Visible = false;
				this.ultraPictureBoxContact.Top = this.ultraCheckEditorPrivate.Top;
			}
		}
		/// <summary>
		/// Builds an address from the five address text boxes. Its ToString text becomes both the
		/// drop-down button caption and the label, and the object becomes the active row value of
		/// the address list. Any exception is logged and rethrown to the caller.
		/// </summary>
		private void UpdateAddress()
		{
			try
			{
				var addressData = new AddressData();
				addressData.Street = this.ultraTextEditorStreet.Text;
				addressData.City = this.ultraTextEditorCity.Text;
				addressData.State = this.ultraTextEditorState.Text;
				addressData.ZipCode = this.ultraTextEditorZip.Text;
				addressData.Country = this.ultraTextEditorCountry.Text;

				var addressString = addressData.ToString();
				this.ultraDropDownButtonAddress.Text = addressString;
				this.ultraLabelAddress.Text = addressString;
				this.controlContactRepeatingDataAddress.ActiveValue = addressData;
			}
			catch (Exception DBException) 
			{
				ErrorHandler.StackError(DBException);
				throw;
			}
		}
		/// <summary>
		/// Refills the File As choices from the name fields. With first, middle and last names,
		/// "John", "Q", "Smith," give "John Smith", "Smith, John", "John Q Smith" and "Smith, John
		/// Q". If the full name differs from all of these, it is added as a fifth choice. m_contact
		/// must not be null, because its FileAs length is read.
		/// </summary>
		private void UpdateFileAs()
		{
			try
			{
				if (this.ultraComboEditorFileAs.Text.Length == 0)
				{
					var dummy = m_contact.FileAs;
				}
				// The list is cleared on every call, so the choices always reflect the current
				// name fields only.
				this.ultraComboEditorFileAs.Items.Clear();

				if (this.ultraTextEditorFirst.Text.Length > 0 && this.ultraTextEditorLast.Text.Length > 0 && this.ultraTextEditorMiddle.Text.Length > 0)
				{
					var lastName = this.ultraTextEditorLast.Text.Trim();
					var middleName = this.ultraTextEditorMiddle.Text.Trim();
					var firstName = this.ultraTextEditorFirst.Text.Trim();
					// Only one trailing comma is stripped: from the last name if it has one,
					// otherwise from the middle name.
					if (lastName.EndsWith(","))
					{
						lastName = lastName.Substring(0, lastName.Length - 1);
					}
					else if (middleName.EndsWith(","))
					{
						middleName = middleName.Substring(0, middleName.Length - 1);
					}
					var filingName_LF = lastName + ", " + firstName;
					var filingName_FL = firstName + " " + lastName;
					var filingName_LFM = lastName + ", " + firstName + " " + middleName;
					var filingName_FML = firstName + " " + middleName + " " + lastName;
					this.ultraComboEditorFileAs.Items.Add(filingName_FL);
					this.ultraComboEditorFileAs.Items.Add(filingName_LF);
					this.ultraComboEditorFileAs.Items.Add(filingName_FML);
					this.ultraComboEditorFileAs.Items.Add(filingName_LFM);

					if (this.ultraTextEditorFullName.Text != filingName_LF && this.ultraTextEditorFullName.Text != filingName_FL &&
						this.ultraTextEditorFullName.Text != filingName_FML && this.ultraTextEditorFullName.Text != filingName_LFM)
					{
						this.ultraComboEditorFileAs.Items.Add(this.ultraTextEditorFullName.Text);
					}
					// A contact with no stored File As defaults to "Last, First Middle". Otherwise
					// the combo shows the contact's stored value whenever the text is empty or
					// differs from it.
					if (m_contact.FileAs.Length == 0)
					{
						this.ultraComboEditorFileAs.Text = filingName_LFM;
					}
					else if (this.ultraComboEditorFileAs.Text.Length == 0)
					{
						this.ultraComboEditorFileAs.Text = m_contact.FileAs;
					}
					else if (this.ultraComboEditorFileAs.Text != m_contact.FileAs && m_contact.FileAs.Length > 0)
					{
						this.ultraComboEditorFileAs.Text = m_contact.FileAs;
					}
				}
				else if (this.ultraTextEditorFirst.Text.Length > 0 && this.ultraTextEditorLast.Text.Length > 0)
				{
					var lastName = this.ultraTextEditorLast.Text.Trim();
					var firstName = this.ultraTextEditorFirst.Text.Trim();
					if (lastName.EndsWith(","))
					{
						lastName = lastName.Substring(0, lastName.Length - 1);
					}
					var filingName_LF = lastName + ", " + firstName;
					var filingName_FL = firstName + " " + lastName;
					this.ultraComboEditorFileAs.Items.Add(filingName_LF);
					this.ultraComboEditorFileAs.Items.Add(filingName_FL);

					if (this.ultraTextEditorFullName.Text != filingName_LF && this.ultraTextEditorFullName.Text != filingName_FL)
					{
						this.ultraComboEditorFileAs.Items.Add(this.ultraTextEditorFullName.Text);
					}
					if (m_contact.FileAs.Length == 0)
					{
						this.ultraComboEditorFileAs.Text = filingName_LF;
					}
					else if (this.ultraComboEditorFileAs.Text.Length == 0)
					{
						this.ultraComboEditorFileAs.Text = m_contact.FileAs;
					}
					else if (this.ultraComboEditorFileAs.Text != m_contact.FileAs && m_contact.FileAs.Length > 0)
					{
						this.ultraComboEditorFileAs.Text = m_contact.FileAs;
					}
				}
				else if (this.ultraTextEditorFullName.Text.Length > 0)
				{
					this.ultraComboEditorFileAs.Items.Add(this.ultraTextEditorFullName.Text);
					if (!string.IsNullOrWhiteSpace(m_contact.FileAs))
					{
						this.ultraComboEditorFileAs.Items.Add(m_contact.FileAs);
						this.ultraComboEditorFileAs.Value = m_contact.FileAs;
					}
					else
					{
						this.ultraComboEditorFileAs.Value = this.ultraTextEditorFullName.Text;
					}
				}
				else
				{
					this.ultraComboEditorFileAs.Items.Add(m_contact.FileAs);
					this.ultraComboEditorFileAs.Value = m_contact.FileAs;
				}
			}
			catch (Exception DBException) 
			{
				ErrorHandler.StackError(DBException);
				throw;
			}
		}
		/// <summary>
		/// Composes the full name as "Title First Middle Last, Suffix", skipping empty parts. For
		/// example "Dr.", "Ann", "", "Lee", "Jr." give "Dr. Ann Lee, Jr.". The whole method is
		/// skipped while m_processEvents is false.
		/// </summary>
		private void UpdateFullName()
		{
			try
			{
				if (m_processEvents)
				{
					// Cleared before setting the full-name text, so handlers that check the flag
					// don't react to this programmatic change.
					m_processEvents = false;
					string fullName = "";
					if (this.ultraComboEditorTitle.Text.Length > 0)
					{
						fullName += this.ultraComboEditorTitle.Text + " ";
					}
					if (this.ultraTextEditorFirst.Text.Length > 0)
					{
						fullName += this.ultraTextEditorFirst.Text + " ";
					}
					if (this.ultraTextEditorMiddle.Text.Length > 0)
					{
						fullName += this.ultraTextEditorMiddle.Text + " ";
					}
					if (this.ultraTextEditorLast.Text.Length > 0)
					{
						fullName += this.ultraTextEditorLast.Text;
					}
					if (this.ultraComboEditorSuffix.Text.Length > 0)
					{
						fullName += ", " + this.ultraComboEditorSuffix.Text;
					}
					fullName = fullName.Trim();
					this.ultraTextEditorFullName.Text = fullName;
					m_processEvents = true;
				}
			}
			catch (Exception ex)
			{
				// Restored before rethrowing so a failure does not leave the editor's events
				// switched off.
				m_processEvents = true;
				ErrorHandler.StackError(ex);
				throw;
			}
		}
		/// <summary>
		/// Computes the SMS send-to address from the first phone row typed "Mobile" and the
		/// selected carrier's gateway text. Nothing happens for the SMS_VOICE_SERVICE account type,
		/// or when no mobile number exists.
		/// </summary>
		private void UpdateMobileSendTo()
		{
			try
			{
				if (ProgramSettings.SMSAccountType != SMSAccountType.SMS_VOICE_SERVICE)
				{
					string mobilePhone = "";
					for (int i = 0; i < this.controlContactRepeatingDataPhone.NumberOfRows; i++)
					{
						if (this.controlContactRepeatingDataPhone.GetValueType(i) == "Mobile")
						{
							mobilePhone = this.controlContactRepeatingDataPhone.GetValue(i).ToString();
							break;
						}
					}
					if (mobilePhone.Length > 0)
					{
						if (this.ultraComboEditorMobileCarrier.SelectedItem != null && this.ultraComboEditorMobileCarrier.SelectedItem.DataValue != null)
						{
							var carrier = (MobileCarrier)this.ultraComboEditorMobileCarrier.SelectedItem.DataValue;
							// Formatting characters are removed, so "(555) 123-4567" becomes
							// "5551234567" before it is put into the gateway text.
							mobilePhone = mobilePhone.Replace(" ", "");
							mobilePhone = mobilePhone.Replace("-", "");
							mobilePhone = mobilePhone.Replace("(", "");
							mobilePhone = mobilePhone.Replace(")", "");
							string sendTo = carrier.CarrierGateway.Trim();

							// A gateway that contains the case-sensitive word "number" gets the
							// digits in that place and needs no username. Any other gateway shows
							// the username fields and has "username" replaced by the trimmed
							// username text.
							if (sendTo.Contains("number"))
							{
								this.ultraLabelMobileUsername.Visible = false;
								this.ultraTextEditorMobileUsername.Visible = false;
								sendTo = sendTo.Replace("number", mobilePhone);
							}
							else
							{
								this.ultraLabelMobileUsername.Visible = true;
								this.ultraTextEditorMobileUsername.Visible = true;
								sendTo = sendTo.Replace("username", this.ultraTextEditorMobileUsername.Text.Trim());
							}
							this.ultraTextEditorMobileSendTo.Text = sendTo;
						}
						else
						{
							this.ultraLabelMobileUsername.Visible = false;
							this.ultraTextEditorMobileUsername.Visible = false;
						}
					}
				}
			}
			catch (Exception DBException) 
			{
				ErrorHandler.StackError(DBException);
				throw;
			}
		}
		/// <summary>
		/// Stacks the group boxes in two columns below the custom-data control with 6-pixel gaps,
		/// and places SMS below Dates. Each Top uses the Bottom of the box above it, so the lines
		/// must run in this order and run again after any box height changes.
		/// </summary>
		private void PositionControls()
		{
			this.ultraGroupBoxPhone.Top = this.controlCustomData.Bottom + 6;
			this.ultraGroupBoxAddress.Top = this.ultraGroupBoxPhone.Bottom + 6;
			this.ultraGroupBoxBusinessInfo.Top = this.ultraGroupBoxAddress.Bottom + 6;

			this.ultraGroupBoxEmail.Top = this.controlCustomData.Bottom + 6;
			this.ultraGroupBoxURLs.Top = this.ultraGroupBoxEmail.Bottom + 6;
			this.ultraGroupBoxDates.Top = this.ultraGroupBoxURLs.Bottom + 6;

			this.ultraGroupBoxSMS.Top = this.ultraGroupBoxDates.Bottom + 6;
		}
		/// <summary>
		/// Copies the editor's values into contact and returns false only when save is requested
		/// with an empty File As. In that case a message is shown, focus moves to the File As box,
		/// and contact is left untouched. With save false, the values are still copied whenever
		/// File As has text, but no undo entry is recorded.
		/// </summary>
		public bool UpdateContact(ContactData contact, bool save)
		{	
			bool retVal = true;
			try
			{
				bool undoAdded = false;

				// Ends any in-progress cell edits so the values typed into the repeating lists are
				// committed before they are read.
				this.controlContactRepeatingDataAddress.ExitEditMode();
				this.controlContactRepeatingDataDates.ExitEditMode();
				this.controlContactRepeatingDataEmail.ExitEditMode();
				this.controlContactRepeatingDataPhone.ExitEditMode();
				this.controlContactRepeatingDataURLs.ExitEditMode();
				
				if (save && this.ultraComboEditorFileAs.Text.Length == 0)
				{
					retVal = false;
					FormMessageBox.Show(this, SR.GetString("CONTACT_FILE_AS_NOT_SPECIFIED_MESSAGE"), SR.GetString("UNABLE_TO_SAVE_CONTACT_TITLE"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					ActiveControl = ultraComboEditorFileAs;
				}
				else
				{
					if (save)
					{
						// An undo edit is opened only for a contact that already has a File As. It
						// captures the contact before the changes, and EndEdit below closes it.
						if (contact.FileAs.Length > 0)
						{
							undoAdded = true;
							var undoAction = new UndoEditContact(contact);
							Utilities.UndoStack.BeginEdit(undoAction);
						}
					}

					if (this.ultraComboEditorFileAs.Text.Length > 0)
					{	
						contact.TimeStampTicks = Utilities.GetCurrentTimestamp().Ticks;

						contact.Private = this.ultraCheckEditorPrivate.Checked;

						contact.FileAs = this.ultraComboEditorFileAs.Text;
						contact.Group = this.ultraComboEditorGroup.Text;
						// A new group name is added to the contact list's groups unless one
						// already exists, compared case-insensitively.
						if (!m_contactList.Groups.Contains(contact.Group, StringComparer.OrdinalIgnoreCase))
						{
							m_contactList.Groups.Add(contact.Group);
						}

						contact.PictureFilename = m_pictureFilename;

						contact.Title = this.ultraComboEditorTitle.Text;
						contact.FirstName = this.ultraTextEditorFirst.Text;
						contact.MiddleName = this.ultraTextEditorMiddle.Text;
						contact.LastName = this.ultraTextEditorLast.Text;
						contact.FullName = this.ultraTextEditorFullName.Text;
						contact.Suffix = this.ultraComboEditorSuffix.Text;
						contact.Nickname = this.ultraTextEditorNickname.Text;
						contact.SpouseName = this.ultraTextEditorSpouse.Text;
						
						object dateValue;
						contact.Categories.Clear();
						if (this.ultraComboEditorCategories.Text.Trim().Length > 0)
						{
							foreach (var categoryName in Utilities.CategoryNamesFromString(this.ultraComboEditorCategories.Text))
							{
								contact.Categories.Add(categoryName.Trim());
							}
						}
						// Dates are rebuilt from scratch. Rows whose value is not a DateTime are
						// skipped, and only the date part is stored, so the time of day is
						// dropped.
						contact.Dates.Clear();
						contact.Birthdate = "";
						contact.AnniversaryDate = "";
						for (int i = 0; i < this.controlContactRepeatingDataDates.NumberOfRows; i++)
						{
							string dateType = this.controlContactRepeatingDataDates.GetValueType(i);							
							object value = this.controlContactRepeatingDataDates.GetValue(i);
							if (value is DateTime)
							{
								var dateData = new DateData();
								dateData.Type = dateType;
								dateData.DateTicks = ((DateTime)value).Date.Ticks;
								contact.Dates.Add(dateData);
							}
						}
						// The Anniversary and Birthday rows also fill the single-string date
						// fields, using the current culture's short date format.
						dateValue = this.controlContactRepeatingDataDates.FindValue("Anniversary");
						if (dateValue != null && dateValue is DateTime)
						{
							try
							{
								contact.AnniversaryDate = ((DateTime)dateValue).ToShortDateString();
							}
							catch { }
						}

						dateValue = this.controlContactRepeatingDataDates.FindValue("Birthday");
						if (dateValue != null && dateValue is DateTime)
						{
							try
							{
								contact.Birthdate = ((DateTime)dateValue).ToShortDateString();
							}
							catch { }
						}

						// Each row of the editor's AddressData, with State, ZipCode and Country,
						// is copied into the Data-namespace AddressData, with StateProvince,
						// ZIPPostalCode and CountryRegion, along with the row's type.
						contact.MailingAddresses.Clear();
						for (int i = 0; i < this.controlContactRepeatingDataAddress.NumberOfRows; i++)
						{
							string addressType = this.controlContactRepeatingDataAddress.GetValueType(i);
							var addressData = this.controlContactRepeatingDataAddress.GetValue(i) as AddressData;
							if (addressData != null)
							{
								var add = new Pribedex.Applications.Selmezo.Data.AddressData();
								add.Street = addressData.Street;
								add.City = addressData.City;
								add.StateProvince = addressData.State;
								add.ZIPPostalCode = addressData.ZipCode;
								add.CountryRegion = addressData.Country;
								add.Type = addressType;
								contact.MailingAddresses.Add(add);
							}
						}
						// Business and home addresses come from the rows typed "Work" and "Home".
						// Each is set to null when no such row exists.
						contact.BusinessAddress = new Pribedex.Applications.Selmezo.Data.AddressData();
						var businessAddress = this.controlContactRepeatingDataAddress.FindValue("Work") as AddressData;
						if (businessAddress != null)
						{
							contact.BusinessAddress = new Pribedex.Applications.Selmezo.Data.AddressData();
							contact.BusinessAddress.Street = businessAddress.Street;
							contact.BusinessAddress.City = businessAddress.City;
							contact.BusinessAddress.StateProvince = businessAddress.State;
							contact.BusinessAddress.ZIPPostalCode = businessAddress.ZipCode;
							contact.BusinessAddress.CountryRegion = businessAddress.Country;
						}
						else
						{
							contact.BusinessAddress = null;
						}
						contact.HomeAddress = new Pribedex.Applications.Selmezo.Data.AddressData();
						var homeAddress = this.controlContactRepeatingDataAddress.FindValue("Home") as AddressData;
						if (homeAddress != null)
						{
							contact.HomeAddress = new Pribedex.Applications.Selmezo.Data.AddressData();
							contact.HomeAddress.Street = homeAddress.Street;
							contact.HomeAddress.City = homeAddress.City;
							contact.HomeAddress.StateProvince = homeAddress.State;
							contact.HomeAddress.ZIPPostalCode = homeAddress.ZipCode;
							contact.HomeAddress.CountryRegion = homeAddress.Country;
						}
						else
						{
							contact.HomeAddress = null;
						}


						// The single-value phone fields are reset first, so a phone type removed
						// in the editor is also cleared on the contact. Only non-empty rows go
						// into PhoneNumbers.
						contact.BusinessFax = "";
						contact.BusinessPhone = "";
						contact.HomePhone = "";
						contact.MobilePhoneNumber = "";
						contact.Pager = "";
						contact.PhoneNumbers.Clear();
						for (int i = 0; i < this.controlContactRepeatingDataPhone.NumberOfRows; i++)
						{
							string phoneType = this.controlContactRepeatingDataPhone.GetValueType(i);
							string phone = this.controlContactRepeatingDataPhone.GetValue(i).ToString();
							if (!string.IsNullOrEmpty(phone))
							{
								var phoneNumberData = new PhoneNumberData();
								phoneNumberData.Type = phoneType;
								phoneNumberData.PhoneNumber = phone;
								contact.PhoneNumbers.Add(phoneNumberData);
							}
						}
						object foundValue = this.controlContactRepeatingDataPhone.FindValue("Work Fax");
						if (foundValue != null)
						{
							contact.BusinessFax = foundValue.ToString();
						}
						foundValue = this.controlContactRepeatingDataPhone.FindValue("Work");
						if (foundValue != null)
						{
							contact.BusinessPhone = foundValue.ToString();
						}
						foundValue = this.controlContactRepeatingDataPhone.FindValue("Home");
						if (foundValue != null)
						{
							contact.HomePhone = foundValue.ToString();
						}
						foundValue = this.controlContactRepeatingDataPhone.FindValue("Mobile");
						if (foundValue != null)
						{
							contact.MobilePhoneNumber = foundValue.ToString();
						}
						foundValue = this.controlContactRepeatingDataPhone.FindValue("Pager");
						if (foundValue != null)
						{
							contact.Pager = foundValue.ToString();
						}

						// EmailAddress is taken from the row typed "Other", and only non-empty
						// rows are kept in the list.
						contact.EmailAddresses.Clear();
						contact.EmailAddress = "";
						for (int i = 0; i < this.controlContactRepeatingDataEmail.NumberOfRows; i++)
						{
							string emailType = this.controlContactRepeatingDataEmail.GetValueType(i);
							string emailAddress = this.controlContactRepeatingDataEmail.GetValue(i).ToString();
							if (!string.IsNullOrEmpty(emailAddress))
							{
								var emailAddressData = new EmailAddressData();
								emailAddressData.Type = emailType;
								emailAddressData.EmailAddress = emailAddress;
								contact.EmailAddresses.Add(emailAddressData);
							}
						}
						foundValue = this.controlContactRepeatingDataEmail.FindValue("Other");
						if (foundValue != null)
						{
							contact.EmailAddress = foundValue.ToString();
						}

						// Website is taken from the row typed "Home Page".
						contact.Urls.Clear();
						contact.Website = "";
						for (int i = 0; i < this.controlContactRepeatingDataURLs.NumberOfRows; i++)
						{
							string urlType = this.controlContactRepeatingDataURLs.GetValueType(i);
							string url = this.controlContactRepeatingDataURLs.GetValue(i).ToString();
							if (!string.IsNullOrEmpty(url))
							{
								var urlData = new UrlData();
								urlData.Type = urlType;
								urlData.URL = url;
								contact.Urls.Add(urlData);
							}
						}
						foundValue = this.controlContactRepeatingDataURLs.FindValue("Home Page");
						if (foundValue != null)
						{
							contact.Website = foundValue.ToString();
						}


						contact.Company = this.ultraTextEditorCompany.Text;

						contact.Department = this.ultraTextEditorDepartment.Text;

						contact.JobTitle = this.ultraTextEditorJobTitle.Text;

						contact.MobileCarrier = this.ultraComboEditorMobileCarrier.Text;
						contact.MobileSendToAddress = this.ultraTextEditorMobileSendTo.Text;
						contact.MobileUsername = this.ultraTextEditorMobileUsername.Text;
					}
					if (undoAdded)
					{
						Utilities.UndoStack.EndEdit();
					}
				}
			}
			catch (Exception ex) 
			{
				// Cancels the open undo edit so a failure part-way through leaves no half-recorded
				// entry, then logs and rethrows.
				Utilities.UndoStack.CancelEdit();
				ErrorHandler.StackError(ex);
				throw;
			}
			return retVal;
		}
		#endregion
		#region Events
		/// <summary>
		/// Shared handler that resizes a repeating-data list to one row more than its data rows,
		/// plus one pixel. For example, a RowHeight of 20 with 3 rows gives 81.
		/// </summary>
		private void controlContactRepeatingDataList_NumberOfRowsChanged(object sender, EventArgs e)
		{
			try
			{
				ControlContactRepeatingData controlContactRepeatingData = (ControlContactRepeatingData)sender;
				controlContactRepeatingData.Height = (controlContactRepeatingData.RowHeight * (1 + controlContactRepeatingData.NumberOfRows)) + 1;
			}
			catch (Exception ex)
			{
				ErrorHandler.DisplayError(ex);
			}
		}
		private void ControlContactEditor_Load(object sender, EventArgs e)
		{
			try
			{
				// The full-name box gets the initial focus.
				this.ActiveControl = this.ultraTextEditorFullName;
			}
			catch (Exception ex)
			{
				ErrorHandler.DisplayError(ex);
			}
		}
        /// <summary>
        /// Closes the category drop-down once any item is checked. When exactly two items are
        /// checked and one has an empty value or is the default category, that one is unchecked so
        /// the real choice stands.
        /// </summary>
        private void ultraComboEditorCategories_ValueChanged(object sender, EventArgs e)
        {
            try
            {
				if (this.ultraComboEditorCategories.CheckedItems.Count > 0)
				{
					this.ultraComboEditorCategories.CloseUp();
					if (this.ultraComboEditorCategories.CheckedItems.Count == 2)
					{
						foreach (ValueListItem checkedItem in this.ultraComboEditorCategories.CheckedItems)
						{
							if (checkedItem.DataValue.ToString() == "" || checkedItem.DataValue == Utilities.MainForm.Categories.DefaultCategory)
							{
								checkedItem.CheckState = CheckState.Unchecked;
								break;
							}
						}
					}
				}
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }
		/// <summary>
		/// The group button opens the upgrade form rather than editing groups, and m_processEvents
		/// is set back to true afterwards whether or not that form fails.
		/// </summary>
		private void ultraComboEditorGroup_EditorButtonClick(object sender, EditorButtonEventArgs e)
        {
            try
            {
                Utilities.MainForm.ShowUpgradeToProForm(this.ParentForm);
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
			finally
			{
				m_processEvents = true;
			}
        }
        /// <summary>
        /// Opens the categories dialog seeded with the current text. After it closes, the items are
        /// reloaded from all categories, since the dialog may have changed them. Then the items are
        /// checked from the dialog's semicolon-separated selection; "Work; Family" checks Work and
        /// Family and unchecks every other item.
        /// </summary>
        private void ultraComboEditorCategories_EditorButtonClick(object sender, EditorButtonEventArgs e)
        {
            try
            {
                        using (FormCategories formCategories = new FormCategories(Utilities.MainForm.Categories, this.ultraComboEditorCategories.Text, true, false))
                        {
                            formCategories.ShowDialog(this);
								this.ultraComboEditorCategories.Items.Clear();
								List<ValueListItem> items = new List<ValueListItem>();
								foreach (Category category in Utilities.MainForm.Categories.CategoryValues)
								{
									items.Add(new ValueListItem(category));
								}
								this.ultraComboEditorCategories.Items.AddRange(items.ToArray());
								this.ultraComboEditorCategories.Text = "";
								string[] source = formCategories.SelectedCategories.Split(new string[] { ";" }, StringSplitOptions.None);

								foreach (string str in source)
								{
									string nameToCheck = str.Trim();
									foreach (ValueListItem item in this.ultraComboEditorCategories.Items)
									{
										if (item.DataValue.ToString() == nameToCheck)
										{
											item.CheckState = CheckState.Checked;
										}
										else if (!source.Any(s => s.Trim() == item.DataValue.ToString()))
										{
											item.CheckState = CheckState.Unchecked;
										}
									}
								}
                                this.ultraComboEditorCategories.Text = formCategories.SelectedCategories;
                            formCategories.Dispose();
                        }
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }
        /// <summary>
        /// Recomputes the send-to address when the carrier changes, except during programmatic
        /// updates while m_processEvents is false.
        /// </summary>
        private void ultraComboEditorMobileCarrier_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_processEvents)
                {
                    UpdateMobileSendTo();
                }
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }
		/// <summary>
		/// The username feeds the send-to address for gateways that use "username", so it triggers
		/// the same recomputation.
		/// </summary>
		private void ultraTextEditorMobileUsername_ValueChanged(object sender, EventArgs e)
		{
			try
			{
				if (m_processEvents)
				{
					UpdateMobileSendTo();
				}
			}
			catch (Exception ex)
			{
				ErrorHandler.DisplayError(ex);
			}
		}
		/// <summary>
		/// Fits the e-mail group box around its list. The new height equals the list's Bottom plus
		/// Margin.Top; for example, a Bottom of 120 and a margin of 3 give 123. The flag is cleared
		/// during the change, and the handler does nothing while the control is disposing.
		/// </summary>
		private void controlContactRepeatingDataEmail_Resize(object sender, EventArgs e)
		{
			try
			{
				if (m_processEvents && !this.Disposing)
				{
					m_processEvents = false;
					this.ultraGroupBoxEmail.Height += (this.controlContactRepeatingDataEmail.Bottom - this.ultraGroupBoxEmail.Height) + this.Margin.Top;
					m_processEvents = true;
				}
			}
			catch (Exception ex)
			{
				ErrorHandler.DisplayError(ex);
			}
		}
		/// <summary>
		/// Same fitting rule as the e-mail box, applied to the phone group box and its list.
		/// </summary>
		private void controlContactRepeatingDataPhone_Resize(object sender, EventArgs e)
		{
			try
			{
				if (m_processEvents && !this.Disposing)
				{
					m_processEvents = false;
					this.ultraGroupBoxPhone.Height += (this.controlContactRepeatingDataPhone.Bottom - this.ultraGroupBoxPhone.Height) + this.Margin.Top;
					m_processEvents = true;
				}
			}
			catch (Exception ex)
			{
				ErrorHandler.DisplayError(ex);
			}
		}
		/// <summary>
		/// Same fitting rule, applied to the dates group box and its list.
		/// </summary>
		private void controlContactRepeatingDataDates_Resize(object sender, EventArgs e)
		{
			try
			{
				if (m_processEvents && !this.Disposing)
				{
					m_processEvents = false;
					this.ultraGroupBoxDates.Height += (this.controlContactRepeatingDataDates.Bottom - this.ultraGroupBoxDates.Height) + this.Margin.Top;
					m_processEvents = true;
				}
			}
			catch (Exception ex)
			{
				ErrorHandler.DisplayError(ex);
			}
		}
		/// <summary>
		/// Same fitting rule, applied to the URLs group box and its list.
		/// </summary>
		private void controlContactRepeatingDataURLs_Resize(object sender, EventArgs e)
		{
			try
			{
				if (m_processEvents && !this.Disposing)
				{
					m_processEvents = false;
					this.ultraGroupBoxURLs.Height += (this.controlContactRepeatingDataURLs.Bottom - this.ultraGroupBoxURLs.Height) + this.Margin.Top;
					m_processEvents = true;
				}
			}
			catch (Exception ex)
			{
				ErrorHandler.DisplayError(ex);
			}
		}
		/// <summary>
		/// Same fitting rule, applied to the address group box and its list.
		/// </summary>
		private void controlContactRepeatingDataAddress_Resize(object sender, EventArgs e)
		{
			try
			{
				if (m_processEvents && !this.Disposing)
				{
					m_processEvents = false;
					this.ultraGroupBoxAddress.Height += (this.controlContactRepeatingDataAddress.Bottom - this.ultraGroupBoxAddress.Height) + this.Margin.Top;
					m_processEvents = true;
				}
			}
			catch (Exception ex)
			{
				ErrorHandler.DisplayError(ex);
			}
		}
		/// <summary>
		/// Refreshes the address summary and the active address row on each change. Errors that
		/// UpdateAddress logs and rethrows are displayed here and not propagated further.
		/// </summary>
		private void ultraTextEditorAddress_ValueChanged(object sender, EventArgs e)
		{
			try
			{
				UpdateAddress();
			}
			catch (Exception ex)
			{
				ErrorHandler.DisplayError(ex);
			}
		}
		#endregion
	}
}
