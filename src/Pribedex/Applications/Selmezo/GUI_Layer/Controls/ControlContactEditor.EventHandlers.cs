/*
 * Event handlers for the contact editor control. Address, phone, email, URL and date lists either
 * fill editors or raise the control's own SendSMSCommanded, SendEmailCommanded,
 * AddBirthdayCommanded and AddAnniversaryCommanded events. Group-box Resize handlers restack the
 * boxes in two vertical columns. Name editors write into m_contact and refresh the derived
 * full-name and file-as values. The full-name editor parses its text back into the separate name
 * parts. The shared m_processEvents flag suppresses handlers while the control sets editor text
 * itself, and Dispose detaches every wired handler before releasing components.
 */
using System;
using System.Windows.Forms;
using Pribedex.Applications.Selmezo.Data;
using Pribedex.Applications.Selmezo.GUI_Layer.Controls;
using Pribedex.Applications.Selmezo.GUI_Layer.Dialogs;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinTree;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.Misc;

namespace Pribedex.Applications.Selmezo.GUI_Layer.Controls
{
    public partial class ControlContactEditor : LocalizableControl
    {
        /// <summary>
        /// Copies the activated address row into the five address editors and then calls
        /// UpdateAddress. If the row's value is not an AddressData, the editors are blanked and
        /// UpdateAddress is not called. When ActiveRow is null nothing happens, so the editors keep
        /// whatever they showed before.
        /// </summary>
        private void controlContactRepeatingDataAddress_RowActivated(object sender, EventArgs e)
        {
            try
            {
                if (controlContactRepeatingDataAddress.ActiveRow != null)
                {
                    AddressData address = controlContactRepeatingDataAddress.ActiveValue as AddressData;

                    if (address != null)
                    {
                        ultraTextEditorStreet.Text = address.Street;
                        ultraTextEditorCity.Text = address.City;
                        ultraTextEditorState.Text = address.State;
                        ultraTextEditorZip.Text = address.ZipCode;
                        ultraTextEditorCountry.Text = address.Country;
                        UpdateAddress();
                    }
                    else
                    {
                        ultraTextEditorStreet.Text = "";
                        ultraTextEditorCity.Text = "";
                        ultraTextEditorState.Text = "";
                        ultraTextEditorZip.Text = "";
                        ultraTextEditorCountry.Text = "";
                    }
                }
            }
            catch (Exception error)
            {
                ErrorHandler.DisplayError(error);
            }
        }

        /// <summary>
        /// Any edited phone cell may change which number can receive SMS, so the mobile send-to
        /// value is recomputed on every cell update.
        /// </summary>
        private void controlContactRepeatingDataPhone_CellUpdated(object sender, EventArgs e)
        {
            try
            {
                UpdateMobileSendTo();

            }
            catch (Exception error)
            {
                ErrorHandler.DisplayError(error);
            }
        }

        /// <summary>
        /// Changing a box's Top moves it without resizing it, so the address box's own Resize
        /// handler does not fire. This handler must therefore also place the business-info box.
        /// Margin is this editor control's own Margin, and Vertical is its top plus bottom: with a
        /// phone box Bottom of 200 and margins of 3 and 3, the address box goes to 206.
        /// </summary>
        private void ultraGroupBoxPhone_Resize(object sender, EventArgs e)
        {
            ultraGroupBoxAddress.Top = ultraGroupBoxPhone.Bottom + Margin.Vertical;
            ultraGroupBoxBusinessInfo.Top = ultraGroupBoxAddress.Bottom + Margin.Vertical;

        }

        /// <summary>
        /// Only the business-info box sits below the address box in this column.
        /// </summary>
        private void ultraGroupBoxAddress_Resize(object sender, EventArgs e)
        {
            ultraGroupBoxBusinessInfo.Top = ultraGroupBoxAddress.Bottom + Margin.Vertical;
        }

        /// <summary>
        /// Second column, stacked as email, URLs, dates, SMS. Every box below the resized one is
        /// repositioned here because moving a box does not raise its Resize event.
        /// </summary>
        private void ultraGroupBoxEmail_Resize(object sender, EventArgs e)
        {
            ultraGroupBoxURLs.Top = ultraGroupBoxEmail.Bottom + Margin.Vertical;
            ultraGroupBoxDates.Top = ultraGroupBoxURLs.Bottom + Margin.Vertical;
            ultraGroupBoxSMS.Top = ultraGroupBoxDates.Bottom + Margin.Vertical;

        }

        /// <summary>
        /// Same cascade as above, starting one box lower: dates, then SMS.
        /// </summary>
        private void ultraGroupBoxURLs_Resize(object sender, EventArgs e)
        {
            ultraGroupBoxDates.Top = ultraGroupBoxURLs.Bottom + Margin.Vertical;
            ultraGroupBoxSMS.Top = ultraGroupBoxDates.Bottom + Margin.Vertical;
        }

        private void ultraGroupBoxDates_Resize(object sender, EventArgs e)
        {
            ultraGroupBoxSMS.Top = ultraGroupBoxDates.Bottom + Margin.Vertical;
  
        }
        #region Event Handlers

        /// <summary>
        /// Shows the add-picture popup when there is no image and the modify popup otherwise, so
        /// the toolbar offers only the tools that apply.
        /// </summary>
        private void ultraPictureBoxContact_Click(object sender, EventArgs e)
        {
            try
            {
                if (ultraPictureBoxContact.Image == null)
                {
                    ultraToolbarsManager.ShowPopup("AddPictureMenu");

                }
                else
                {
                    ultraToolbarsManager.ShowPopup("ModifyPictureMenu");
                }
            }
            catch (Exception error)
            {
                ErrorHandler.DisplayError(error);
            }
        }

        /// <summary>
        /// Handles the picture popup tools by key. Add and Change share one branch. Remove clears
        /// both the image and m_pictureFilename, and any other key is ignored.
        /// </summary>
        private void ultraToolbarsManager_ToolClick(object sender, ToolClickEventArgs e)
        {
            try
            {
                switch (e.Tool.Key)
                {
                    case "Add Picture":
                    case "Change Picture":
                        
                        // A cancelled dialog leaves both the image and m_pictureFilename
                        // unchanged.
                        if (openFileDialogPicture.ShowDialog() == DialogResult.OK)
                        {
                            // m_pictureFilename keeps the path the user picked, while the
                            // displayed image is loaded from the path LocalImageFileCache returns
                            // for it.
                            m_pictureFilename = openFileDialogPicture.FileName;
                            ultraPictureBoxContact.Image = System.Drawing.Image.FromFile(LocalImageFileCache.GetImageFileName(openFileDialogPicture.FileName));
                        }
                              
                        break;

                    case "Remove Picture":
                        ultraPictureBoxContact.Image = null;
                        m_pictureFilename = string.Empty;
                        break;
                }
            }
            catch (Exception error)
            {
                ErrorHandler.DisplayError(error);
            }
        }

        /// <summary>
        /// The null check skips raising the event when nothing is subscribed. The event is raised
        /// with this control as sender and null arguments, so subscribers must not read the
        /// arguments.
        /// </summary>
        private void controlContactRepeatingDataPhone_ActionCommanded(object sender, EventArgs e)
        {
            try
            {
                if (SendSMSCommanded != null)
                    SendSMSCommanded(this, null);
            }
            catch (Exception error)
            {
                ErrorHandler.DisplayError(error);
            }
        }

        /// <summary>
        /// Same pattern as the phone list: the email list's action becomes this control's
        /// SendEmailCommanded event.
        /// </summary>
        private void controlContactRepeatingDataEmail_ActionCommanded(object sender, EventArgs e)
        {
            try
            {
                if (SendEmailCommanded != null)
                    SendEmailCommanded(this, null);
            }
            catch (Exception error)
            {
                ErrorHandler.DisplayError(error);
            }
        }

        /// <summary>
        /// Opens the active URL as a web page. If no value is active, ToString throws a
        /// NullReferenceException, which the catch shows through ErrorHandler.
        /// </summary>
        private void controlContactRepeatingDataURLs_ActionCommanded(object sender, EventArgs e)
        {
            try
            {
                Utilities.OpenWebPage(controlContactRepeatingDataURLs.ActiveValue.ToString());
            }
            catch (Exception error)
            {
                ErrorHandler.DisplayError(error);
            }
        }

        /// <summary>
        /// The active date type is compared with localized strings from SR, so the type text must
        /// match the current resource value exactly. Types other than birthday and anniversary do
        /// nothing.
        /// </summary>
        private void controlContactRepeatingDataDates_ActionCommanded(object sender, EventArgs e)
        {
            try
            {
                if (controlContactRepeatingDataDates.ActiveType == SR.GetString("BIRTHDAY"))
                {
                    if (AddBirthdayCommanded != null)
                        AddBirthdayCommanded(this, null);
                }
                else if (controlContactRepeatingDataDates.ActiveType == SR.GetString("ANNIVERSARY"))
                {
                    if (AddAnniversaryCommanded != null)
                        AddAnniversaryCommanded(this, null);
                }
            }
            catch (Exception error)
            {
                ErrorHandler.DisplayError(error);
            }
        }

        /// <summary>
        /// The title, first, middle, last and suffix handlers share one pattern: when
        /// m_processEvents is set, they refresh the full name and file-as and then store the editor
        /// text in m_contact. The flag is cleared while the full-name handler sets these editors,
        /// so those programmatic changes are not written back a second time.
        /// </summary>
        private void ultraComboEditorTitle_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_processEvents)
                {
                    UpdateFullName();
                    UpdateFileAs();

                    m_contact.Title = ultraComboEditorTitle.Text;
                }
            }
            catch (Exception error)
            {
                ErrorHandler.DisplayError(error);
            }
        }

        private void ultraTextEditorFirst_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_processEvents)
                {
                    UpdateFullName();
                    UpdateFileAs();

                    m_contact.FirstName = ultraTextEditorFirst.Text;
                }
            }
            catch (Exception error)
            {
                ErrorHandler.DisplayError(error);
            }
        }

        private void ultraTextEditorMiddle_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_processEvents)
                {
                    UpdateFullName();
                    UpdateFileAs();

                    m_contact.MiddleName = ultraTextEditorMiddle.Text;
                }
            }
            catch (Exception error)
            {
                ErrorHandler.DisplayError(error);
            }
        }

        private void ultraTextEditorLast_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_processEvents)
                {
                    UpdateFullName();
                    UpdateFileAs();

                    m_contact.LastName = ultraTextEditorLast.Text;

                }
            }
            catch (Exception error)
            {
                ErrorHandler.DisplayError(error);
            }
        }

        private void ultraComboEditorSuffix_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_processEvents)
                {
                    UpdateFullName();
                    UpdateFileAs();

                    m_contact.Suffix = ultraComboEditorSuffix.Text;

                }
            }
            catch (Exception error)
            {
                ErrorHandler.DisplayError(error);
            }
        }

        /// <summary>
        /// Splits the typed full name into its parts and pushes them into both m_contact and the
        /// separate name editors. UpdateFullName is not called, so the full-name text stays exactly
        /// as typed.
        /// </summary>
        private void ultraTextEditorFullName_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_processEvents)
                {
                    // Clearing the flag first makes the part editors' own ValueChanged handlers
                    // return at once while their text is set below. Without it they would call
                    // UpdateFullName and rebuild the full name from the parts while the user is
                    // typing.
                    m_processEvents = false;

                    String title = "";
                    String first = "";
                    String middle = "";
                    String last = "";
                    String suffix = "";

                    // The five parts start as empty strings and are all overwritten by
                    // ParseFullName's out parameters.
                    ContactList.ParseFullName(ultraTextEditorFullName.Text, out title, out first, out middle, out last, out suffix);

                    m_contact.Title = title;
                    m_contact.FirstName = first;
                    m_contact.MiddleName = middle;
                    m_contact.LastName = last;
                    m_contact.Suffix = suffix;

                    ultraComboEditorTitle.Text = title;
                    ultraTextEditorFirst.Text = first;
                    ultraTextEditorMiddle.Text = middle;
                    ultraTextEditorLast.Text = last;
                    ultraComboEditorSuffix.Text = suffix;

                    // File-as is refreshed only after every part has been stored, so it reflects
                    // the complete parse.
                    UpdateFileAs();

                    m_processEvents = true;
                }
            }
            catch (Exception error)
            {
                // The flag is restored here as well. An exception between clearing and setting it
                // would otherwise leave every guarded name and group handler inactive for the life
                // of the control.
                m_processEvents = true;
                ErrorHandler.DisplayError(error);
            }
        }

        /// <summary>
        /// Group is written to m_contact only while events are processed, so setting the combo from
        /// code under a cleared flag leaves the contact untouched.
        /// </summary>
        private void ultraComboEditorGroup_ValueChanged(object sender, System.EventArgs e)
        {
            try
            {
                if (m_processEvents)
                    m_contact.Group = ultraComboEditorGroup.Text;
            }
            catch (Exception error)
            {
                ErrorHandler.DisplayError(error);
            }
        }

        /// <summary>
        /// Resizing the custom data control changes how much room the controls around it have, so
        /// the whole layout is recomputed through PositionControls.
        /// </summary>
        private void controlCustomData_Resize(object sender, EventArgs e)
        {
            try
            {
                PositionControls();
            }
            catch (Exception error)
            {
                ErrorHandler.DisplayError(error);
            }
        }
        #endregion
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Handlers are detached only when disposing is true and components exists. On the
            // finalizer path (disposing false) no other managed object is touched, and
            // base.Dispose runs in both cases.
            if (disposing)
            {
                if (components != null)
                {
	                ultraComboEditorSuffix.ValueChanged -= ultraComboEditorSuffix_ValueChanged;
	                ultraTextEditorLast.ValueChanged -= ultraTextEditorLast_ValueChanged;
	                ultraTextEditorMiddle.ValueChanged -= ultraTextEditorMiddle_ValueChanged;
	                ultraTextEditorFirst.ValueChanged -= ultraTextEditorFirst_ValueChanged;
	                ultraComboEditorTitle.ValueChanged -= ultraComboEditorTitle_ValueChanged;
	                // One handler, ultraTextEditorAddress_ValueChanged, is shared by all five
	                // address editors, so it is removed from each of them.
	                ultraTextEditorState.ValueChanged -= ultraTextEditorAddress_ValueChanged;
	                ultraTextEditorStreet.ValueChanged -= ultraTextEditorAddress_ValueChanged;
	                ultraTextEditorCountry.ValueChanged -= ultraTextEditorAddress_ValueChanged;
	                ultraTextEditorZip.ValueChanged -= ultraTextEditorAddress_ValueChanged;
	                ultraTextEditorCity.ValueChanged -= ultraTextEditorAddress_ValueChanged;
	                ultraTextEditorFullName.ValueChanged -= ultraTextEditorFullName_ValueChanged;
	                ultraComboEditorGroup.ValueChanged -= ultraComboEditorGroup_ValueChanged;
	                ultraComboEditorCategories.ValueChanged -= ultraComboEditorCategories_ValueChanged;
					ultraComboEditorCategories.EditorButtonClick -= ultraComboEditorCategories_EditorButtonClick;
                    ultraPictureBoxContact.Click -= ultraPictureBoxContact_Click;
                    ultraGroupBoxURLs.Resize -= ultraGroupBoxURLs_Resize;
					// controlContactRepeatingDataList_NumberOfRowsChanged is shared by the URL,
					// email, date, address and phone lists and is detached from each one.
					controlContactRepeatingDataURLs.NumberOfRowsChanged -= controlContactRepeatingDataList_NumberOfRowsChanged;
					controlContactRepeatingDataURLs.ActionCommanded -= controlContactRepeatingDataURLs_ActionCommanded;
					controlContactRepeatingDataURLs.Resize -= controlContactRepeatingDataURLs_Resize;
                    ultraGroupBoxEmail.Resize -= ultraGroupBoxEmail_Resize;
					controlContactRepeatingDataEmail.NumberOfRowsChanged -= controlContactRepeatingDataList_NumberOfRowsChanged;
					controlContactRepeatingDataEmail.ActionCommanded -= controlContactRepeatingDataEmail_ActionCommanded;
					controlContactRepeatingDataEmail.Resize -= controlContactRepeatingDataEmail_Resize;
                    ultraGroupBoxDates.Resize -= ultraGroupBoxDates_Resize;
					controlContactRepeatingDataDates.NumberOfRowsChanged -= controlContactRepeatingDataList_NumberOfRowsChanged;
					controlContactRepeatingDataDates.ActionCommanded -= controlContactRepeatingDataDates_ActionCommanded;
					controlContactRepeatingDataDates.Resize -= controlContactRepeatingDataDates_Resize;
                    ultraGroupBoxAddress.Resize -= ultraGroupBoxAddress_Resize;
					controlContactRepeatingDataAddress.NumberOfRowsChanged -= controlContactRepeatingDataList_NumberOfRowsChanged;
					controlContactRepeatingDataAddress.RowActivated -= controlContactRepeatingDataAddress_RowActivated;
					controlContactRepeatingDataAddress.Resize -= controlContactRepeatingDataAddress_Resize;
                    ultraGroupBoxPhone.Resize -= ultraGroupBoxPhone_Resize;
					controlContactRepeatingDataPhone.NumberOfRowsChanged -= controlContactRepeatingDataList_NumberOfRowsChanged;
					controlContactRepeatingDataPhone.ActionCommanded -= controlContactRepeatingDataPhone_ActionCommanded;
					controlContactRepeatingDataPhone.CellUpdated -= controlContactRepeatingDataPhone_CellUpdated;
					controlContactRepeatingDataPhone.Resize -= controlContactRepeatingDataPhone_Resize;
                    ultraTextEditorMobileUsername.ValueChanged -= ultraTextEditorMobileUsername_ValueChanged;
                    ultraComboEditorMobileCarrier.ValueChanged -= ultraComboEditorMobileCarrier_ValueChanged;
                    ultraToolbarsManager.ToolClick -= ultraToolbarsManager_ToolClick;
                    controlCustomData.Resize -= controlCustomData_Resize;
                    // Load is detached as well, so every subscription made on this control's
                    // children and on itself is undone before components.Dispose releases them.
                    Load -= ControlContactEditor_Load;

                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
    }
}
