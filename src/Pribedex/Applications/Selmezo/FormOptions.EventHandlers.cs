/*
 * Handles the options dialog's control events. It turns dependent controls on or off as check
 * boxes and option sets change, checks the data password pair, previews or resets appearance
 * themes through the main form, and lays out controls once the form is shown. Three fields hold
 * state across handlers: m_processEvents silences some handlers while code writes values,
 * m_previewThemeFilename records the last theme loaded so the list refill and Cancel can use it,
 * and m_passwordVerified stops the current-password prompt from reappearing once passed. Most
 * handlers send exceptions to ErrorHandler.DisplayError instead of letting them propagate.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.IO;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.AppStyling;
using System.Speech.Synthesis;
using Infragistics.Win.UltraWinListView;
using System.Globalization;
using Infragistics.Win.UltraWinSchedule;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Microsoft.CSharp;
using System.CodeDom.Compiler;
using System.CodeDom;
using Pribedex.Applications.Selmezo.Data;
using Infragistics.Win.UltraWinDataSource;
using System.Data.Odbc;


namespace Pribedex.Applications.Selmezo
{
	public partial class FormOptions : LocalizableForm
	{
		/// <summary>
		/// Reacts only to edits in the "Work Day?" column. Unchecking a day blanks its start and
		/// end times. Checking it fills in only the blank time cells, using the defaults of the
		/// schedule day that GetActiveDay returns, so a time already entered is kept.
		/// </summary>
		private void ultraGridWorkDays_CellChange(object sender, CellEventArgs e)
		{
			try
			{
				if (e.Cell.Column.Key != "Work Day?")
					return;

				// The flag is cleared only while the cells are written and is set back on both the
				// normal path and the catch path. If it stayed false, handlers that test it, such
				// as the voice combo and the password check box, would stop reacting.
				m_processEvents = false;
				// The check cell is tested by its text, so any text other than "False" is taken as
				// checked.
				if(e.Cell.Text == "False")
				{
					ultraGridWorkDays.ActiveRow.Cells["Work End"].Value = "";
					ultraGridWorkDays.ActiveRow.Cells["Work Start"].Value = "";
				}
				else
				{
					Infragistics.Win.UltraWinSchedule.DayOfWeek objDay = GetActiveDay(ultraGridWorkDays.ActiveRow);

					if(ultraGridWorkDays.ActiveRow.Cells["Work End"].Value.ToString().Trim().Length == 0)
						ultraGridWorkDays.ActiveRow.Cells["Work End"].Value = Utilities.GetShortTimeString(objDay.WorkDayEndTime);
					
					if(ultraGridWorkDays.ActiveRow.Cells["Work Start"].Value.ToString().Trim().Length == 0)
						ultraGridWorkDays.ActiveRow.Cells["Work Start"].Value = Utilities.GetShortTimeString(objDay.WorkDayStartTime);
				}
				m_processEvents = true;
			}
			catch (System.Exception ex)
			{
				m_processEvents = true;
				ErrorHandler.DisplayError(ex);
			}
		}

		/// <summary>
		/// Rebuilds the theme list from the *.isl files in the typed folder. Each item shows the
		/// icon that the shell associates with the file. A folder that does not exist leaves the
		/// list empty, and with no items the Preview button is disabled.
		/// </summary>
		private void ultraTextEditorThemeFolder_ValueChanged(object sender, EventArgs e)
		{
			try
			{
				DirectoryInfo dir = new DirectoryInfo(ultraTextEditorThemeFolder.Text);

				ultraListViewThemeList.Items.Clear();

				if(dir.Exists)
				{
					foreach(FileInfo file in dir.GetFiles("*.isl"))
					{
						UltraListViewItem i = ultraListViewThemeList.Items.Add(file.Name, file.Name);
						i.Appearance.Image = Icon.ExtractAssociatedIcon(file.FullName).ToBitmap();

						// Either the full path or the bare file name counts as a match, so the
						// last previewed theme is reselected when its folder is listed again.
						if(m_previewThemeFilename == file.FullName || m_previewThemeFilename == file.Name)
						{
							ultraListViewThemeList.SelectedItems.Clear();
							ultraListViewThemeList.SelectedItems.Add(i);
						}
					}
				}
				ultraButtonPreviewTheme.Enabled = ultraListViewThemeList.Items.Count > 0;
			}
			catch (System.Exception ex)
			{
				ErrorHandler.DisplayError(ex);
			}
		}

		/// <summary>
		/// Opens the folder browser and writes the chosen path into the theme folder box. Setting
		/// that text raises the ValueChanged handler above, which refills the list.
		/// </summary>
		private void ultraTextEditorThemeFolder_EditorButtonClick(object sender, EditorButtonEventArgs e)
		{
			try
			{
				// A relative ThemeFile resolves against the current working directory, so the
				// browser's starting folder is set only when the file is found there.
				FileInfo file = new FileInfo(ProgramSettings.ThemeFile);

				if(file.Exists)
					folderBrowserDialogThemes.SelectedPath = file.DirectoryName;

				if (folderBrowserDialogThemes.ShowDialog() == DialogResult.OK)
					ultraTextEditorThemeFolder.Text = folderBrowserDialogThemes.SelectedPath;
			}
			catch (System.Exception ex)
			{
				ErrorHandler.DisplayError(ex);
			}
		}

		/// <summary>
		/// Loads the selected theme into the main form without saving it. Folder C:\Themes and item
		/// Blue.isl give C:\Themes\Blue.isl. If nothing is selected or the file is gone, the click
		/// does nothing. The full path is stored first so Cancel and the list refill know what was
		/// previewed.
		/// </summary>
		private void ultraButtonPreviewTheme_Click(object sender, EventArgs e)
		{
			try
			{
				if (ultraListViewThemeList.SelectedItems.Count > 0)
				{
					FileInfo file = new FileInfo(ultraTextEditorThemeFolder.Text + "\\" + ultraListViewThemeList.SelectedItems[0].Text);

					if(file.Exists)
					{
						m_previewThemeFilename = file.FullName;
						m_mainForm.LoadAppearanceTheme(m_previewThemeFilename);
					}
				}
			}
			catch (System.Exception ex)
			{
				ErrorHandler.DisplayError(ex);
			}
		}

		/// <summary>
		/// Restores the details pane colours in ProgramSettings, then loads SelmeZo.isl from the
		/// program folder. The details pane is refreshed after the load so it picks up both the new
		/// colours and the new theme.
		/// </summary>
		private void ultraButtonDefaultTheme_Click(object sender, EventArgs e)
		{
			try
			{
				ProgramSettings.DetailsPaneBackgroundColor = Color.White;
				ProgramSettings.DetailsPaneTitleColor = Color.FromArgb(51, 153, 255);
				ProgramSettings.DetailsPaneTextColor = Color.FromArgb(72, 72, 72);
				ProgramSettings.DetailsPaneLinkColor = Color.FromArgb(51, 153, 255);
				ProgramSettings.DetailsPaneBorderColor = Color.FromArgb(214, 214, 214);

				// The default theme is SelmeZo.isl in the program's own folder. For an
				// executable at C:\App\SelmeZo.exe this gives C:\App\SelmeZo.isl.
				m_previewThemeFilename = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "SelmeZo.isl");

				m_mainForm.LoadAppearanceTheme(m_previewThemeFilename);
				m_mainForm.DetailsPane.ForceRefreshDetails();

				FileInfo file = new FileInfo(m_previewThemeFilename);
				// Points the folder box at the program folder. The selection is cleared
				// afterwards, so any item the list refill selected does not stay selected.
				ultraTextEditorThemeFolder.Text = file.DirectoryName;
				ultraListViewThemeList.SelectedItems.Clear();
			}
			catch (System.Exception ex)
			{
				ErrorHandler.DisplayError(ex);
			}
		}

		private void ultraButtonCancel_Click(object sender, EventArgs e)
		{
			try
			{
				// Only the file name of the previewed theme is compared with
				// ProgramSettings.ThemeFile. If they differ, the saved theme (a bare name sits in the
				// program's folder) is reloaded, or none when none is saved, so a preview does not
				// outlast Cancel.
				FileInfo file = new FileInfo(m_previewThemeFilename);
				string filename = file.Name;

				// Worked cases: preview Blue.isl with ThemeFile "" resets the style manager.
				// Preview Blue.isl with ThemeFile Red.isl loads Red.isl from the base directory.
				// Preview Red.isl with ThemeFile Red.isl does nothing.
				if(filename != ProgramSettings.ThemeFile && ProgramSettings.ThemeFile.Length == 0)
					StyleManager.Reset();
				else if(filename != ProgramSettings.ThemeFile)
					StyleManager.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, ProgramSettings.ThemeFile));
			}
			catch (System.Exception ex)
			{
				ErrorHandler.DisplayError(ex);
			}
		}

		/// <summary>
		/// Repaints every item, not only the one that changed, because a new selection can also
		/// deselect others. Selected or active items get the menu highlight colour, and all others
		/// get a transparent background.
		/// </summary>
		private void ultraListViewThemeList_ItemSelectionChanged(object sender, ItemSelectionChangedEventArgs e)
		{
			try
			{
				foreach(UltraListViewItem item in ultraListViewThemeList.Items)
				{
					if(item.IsSelected || item.IsActive)
						item.Appearance.BackColor = Color.FromKnownColor(KnownColor.MenuHighlight);
					else
						item.Appearance.BackColor = Color.Transparent;
				}
			}
			catch (System.Exception ex)
			{
				ErrorHandler.DisplayError(ex);
			}
		}

		private void ultraButtonHelp_Click(object sender, System.EventArgs e)
		{
			try
			{
				// This default page is used when the selected tab's key matches none of the cases
				// below.
				string url = @"optionswindow.html";
				switch(ultraTabControl.SelectedTab.Key)
				{
					case "Program":
						url = @"programoptions.html";
						break;
					case "Hotkey":
						url = @"hotkeyoptions.html";
						break;
					case "Calendar":
						url = @"calendaroptions.html";
						break;
					case "Work Day":
						url = @"workdayoptions.html";
						break;
					case "Sharing":
						url = @"sharingoptions.html";
						break;
					case "Reminders":
						url = @"reminderoptions.html";
						break;
					case "Events":
						url = @"eventoptions.html";
						break;
					case "Appearance":
						url = @"appearanceoptions.html";
						break;
					case "Proxy Settings":
						url = @"proxysettings.html";
						break;
					case "Email Settings":
						url = @"emailsettings.html";
						break;
					case "Text Messaging":
						url = @"textmessagingsettings.html";
						break;
				}
				Utilities.ShowHelp(this, url);
			}
			catch (System.Exception ex)
			{
				ErrorHandler.DisplayError(ex);
			}
		}

		/// <summary>
		/// The text messaging test only makes the email settings control save its current values.
		/// Nothing else happens here.
		/// </summary>
		private void controlTextMessagingSettings_TestMessageCommanded(object sender, System.EventArgs e)
		{
			try
			{
                controlEmailSettings.SaveSettings();
			}
			catch (System.Exception ex)
			{
				ErrorHandler.DisplayError(ex);
			}
		}

		private void ultraCheckEditorAdditionalTimeZone_CheckedChanged(object sender, System.EventArgs e)
		{
		}

		private void ultraCheckEditorAutoCheck_CheckedChanged(object sender, System.EventArgs e)
		{
			// The auto-update combo can be used only while automatic checking is turned on.
			ultraComboEditorAutoUpdate.Enabled = ultraCheckEditorAutoCheck.Checked;
		}

		/// <summary>
		/// Tells the two editor buttons apart by key. "Browse" opens the folder dialog at the
		/// current path when one is typed. "Open" hands a quoted path to the shell, but only for a
		/// non-empty path of an existing directory; otherwise the click does nothing.
		/// </summary>
		private void ultraTextEditorDataLocation_EditorButtonClick(object sender, Infragistics.Win.UltraWinEditors.EditorButtonEventArgs e)
		{
			try
			{
				if (e.Button.Key == "Browse")
				{
					if(ultraTextEditorLocalDataLocation.Text.Length > 0)
						folderBrowserDialogDataLocation.SelectedPath = ultraTextEditorLocalDataLocation.Text;

					if (folderBrowserDialogDataLocation.ShowDialog() == DialogResult.OK)
						ultraTextEditorLocalDataLocation.Text = folderBrowserDialogDataLocation.SelectedPath;
				}
				else if (e.Button.Key == "Open")
				{
					if(ultraTextEditorLocalDataLocation.Text.Length > 0 &&
						Directory.Exists(ultraTextEditorLocalDataLocation.Text))
					System.Diagnostics.Process.Start("\"" + ultraTextEditorLocalDataLocation.Text + "\"");
				}
			}
			catch (System.Exception ex)
			{
				ErrorHandler.DisplayError(ex);
			}
	
		}

		/// <summary>
		/// Shows the Open button under the same test the Open branch uses: a non-empty path naming
		/// an existing directory.
		/// </summary>
		private void ultraTextEditorLocalDataLocation_ValueChanged(object sender, System.EventArgs e)
		{
			try
			{
				if(ultraTextEditorLocalDataLocation.Text.Length > 0 && Directory.Exists(ultraTextEditorLocalDataLocation.Text))
				{
					ultraTextEditorLocalDataLocation.ButtonsRight["Open"].Visible = true;
				}
				else
				{
					ultraTextEditorLocalDataLocation.ButtonsRight["Open"].Visible = false;
				}
			}
			catch (System.Exception ex)
			{
				ErrorHandler.DisplayError(ex);
			}
		}

		private void ultraCheckEditorRunAtStartup_CheckedChanged(object sender, System.EventArgs e)
		{
			try
			{
				// The splash and minimize options can be used only while run-at-startup is
				// checked.
				ultraCheckEditorShowSplash.Enabled = ultraCheckEditorRunAtStartup.Checked;
				ultraCheckEditorMinimize.Enabled = ultraCheckEditorRunAtStartup.Checked;
			}
			catch (System.Exception ex)
			{
				ErrorHandler.DisplayError(ex);
			}
		}

		private void ultraButtonDateColorsAdvanced_Click(object sender, System.EventArgs e)
		{
			try
			{
				// The form is shown modally and then disposed explicitly, since a form closed
				// after ShowDialog is hidden, not disposed.
				FormDateColors form = new FormDateColors();
				form.ShowDialog();
				form.Dispose();
			}
			catch (System.Exception ex)
			{
				ErrorHandler.DisplayError(ex);
			}
		}

		private void ultraOptionSetDateColors_ValueChanged(object sender, System.EventArgs e)
		{
			try
			{
				// Index 0 disables both controls, and index 1 enables only the weekend colour
				// picker. Any other index enables only the Advanced button.
				if(ultraOptionSetDateColors.CheckedIndex == 0)
				{
					ultraColorPickerWeekends.Enabled = false;
					ultraButtonDateColorsAdvanced.Enabled = false;
				}
				else if(ultraOptionSetDateColors.CheckedIndex == 1)
				{
					ultraColorPickerWeekends.Enabled = true;
					ultraButtonDateColorsAdvanced.Enabled = false;
				}
				else
				{
					ultraColorPickerWeekends.Enabled = false;
					ultraButtonDateColorsAdvanced.Enabled = true;
				}
			}
			catch (System.Exception ex)
			{
				ErrorHandler.DisplayError(ex);
			}
		}

		private void ultraCheckEditorUseDateSelectionColor_CheckedChanged(object sender, System.EventArgs e)
		{
			// The colour picker is usable only while its check box is ticked.
			ultraColorPickerDateSelection.Enabled = ultraCheckEditorUseDateSelectionColor.Checked;
		}

		private void ultraCheckEditorUseCurrentDateColor_CheckedChanged(object sender, System.EventArgs e)
		{
			ultraColorPickerCurrentDate.Enabled = ultraCheckEditorUseCurrentDateColor.Checked;
		}

		private void ultraCheckEditorShowTooltips_CheckedChanged(object sender, System.EventArgs e)
		{
			// The tooltip detail and size controls follow the Show Tooltips check box.
			ultraCheckEditorShowDescriptionsInTooltips.Enabled = ultraCheckEditorShowTooltips.Checked;
			ultraLabelTooltipSize.Enabled = ultraCheckEditorShowTooltips.Checked;
			ultraComboEditorTooltipSize.Enabled = ultraCheckEditorShowTooltips.Checked;
		}

		private void ultraButtonCustomizeTheme_Click(object sender, System.EventArgs e)
		{
			try
			{
				// Runs the preview handler first, which is safe with null arguments because it
				// does not read them. Customisation then starts from the selected theme. With no
				// selection, the preview does nothing and the theme already loaded is customised.
				ultraButtonPreviewTheme_Click(this, null);
				m_mainForm.CustomizeAppearanceTheme();
			}
			catch (System.Exception ex)
			{
				ErrorHandler.DisplayError(ex);
			}
		}

		private void ultraTabControl_SelectedTabChanged(object sender, Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventArgs e)
		{
			try
			{
				// Entering these four tabs shows the upgrade form. The tab change itself is not
				// cancelled.
				if(e.Tab.Key == "Sharing" || e.Tab.Key == "Appearance" || e.Tab.Key == "Email Settings" || e.Tab.Key == "Text Messaging")
					Utilities.MainForm.ShowUpgradeToProForm(this);
			}
			catch (System.Exception ex)
			{
				ErrorHandler.DisplayError(ex);
			}
		}

		/// <summary>
		/// Unchecking disables and clears both password boxes. When both held text, clearing the
		/// first box leaves the two different, so OK is disabled for a moment. Clearing the second
		/// makes them equal with the check box now off, so the confirm handler clears its error and
		/// enables OK again.
		/// </summary>
		private void ultraCheckEditorPassword_CheckedChanged(object sender, System.EventArgs e)
		{
			try
			{
				if(ultraCheckEditorPassword.Checked)
				{
					ultraTextEditorDataPassword1.Enabled = true;
					ultraTextEditorDataPassword2.Enabled = true;
					ultraLabelConfirmPassword.Enabled = true;								
				}
				else
				{
					ultraTextEditorDataPassword1.Enabled = false;
					ultraTextEditorDataPassword2.Enabled = false;
					ultraLabelConfirmPassword.Enabled = false;	
					ultraTextEditorDataPassword1.Text = "";
					ultraTextEditorDataPassword2.Text = "";
				}
			}
			catch (System.Exception ex)
			{
				ErrorHandler.DisplayError(ex);
			}
		}
		
		/// <summary>
		/// Runs when the first password changes. If the confirm box has text, a mismatch is
		/// reported first, and only then is the five-character minimum checked. If the confirm box
		/// is empty, only the length is checked. Example: "abcd" with an empty confirm box is too
		/// short and disables OK. "abcde" in both boxes clears both errors. This handler does not
		/// test the protection check box.
		/// </summary>
		private void ultraTextEditorDataPassword1_ValueChanged(object sender, System.EventArgs e)
		{
			try
			{
				if(ultraTextEditorDataPassword2.Text.Length > 0)
				{
					if(ultraTextEditorDataPassword2.Text != ultraTextEditorDataPassword1.Text)
					{
						errorProvider.SetError(ultraTextEditorDataPassword2, SR.GetString("PASSWORDS_DONT_MATCH"));
						ultraButtonOK.Enabled = false;
					}
					else if(ultraTextEditorDataPassword1.Text.Length < 5)
					{
						errorProvider.SetError(ultraTextEditorDataPassword1, SR.GetString("PASSWORD_IS_TOO_SHORT"));
						ultraButtonOK.Enabled = false;
					}
					else
					{
						errorProvider.SetError(ultraTextEditorDataPassword1, "");
						errorProvider.SetError(ultraTextEditorDataPassword2, "");
						ultraButtonOK.Enabled = true;
					}
				}
				else
				{
					if(ultraTextEditorDataPassword1.Text.Length < 5)
					{
						errorProvider.SetError(ultraTextEditorDataPassword1, SR.GetString("PASSWORD_IS_TOO_SHORT"));
						ultraButtonOK.Enabled = false;
					}
					else
					{
						errorProvider.SetError(ultraTextEditorDataPassword1, "");
						errorProvider.SetError(ultraTextEditorDataPassword2, "");
						ultraButtonOK.Enabled = true;
					}
				}
			}
			catch (System.Exception ex)
			{
				ErrorHandler.DisplayError(ex);
			}
		}

		/// <summary>
		/// Example: with protection on and "abc" in both boxes, the mismatch error is cleared but a
		/// too-short error goes on the first box and OK stays disabled. The mismatch and success
		/// branches touch only the confirm box's error, so an error on the first box can outlive
		/// them.
		/// </summary>
		private void ultraTextEditorDataPassword2_ValueChanged(object sender, System.EventArgs e)
		{
			try
			{
				// The confirm box checks that the two entries match and, while protection is on,
				// that the password meets the length rule.
				if(ultraTextEditorDataPassword2.Text != ultraTextEditorDataPassword1.Text)
				{
					errorProvider.SetError(ultraTextEditorDataPassword2, SR.GetString("PASSWORDS_DONT_MATCH"));
					ultraButtonOK.Enabled = false;
				}
				else if(ultraCheckEditorPassword.Checked && ultraTextEditorDataPassword1.Text.Length < 5)
				{
					errorProvider.SetError(ultraTextEditorDataPassword2, "");
					errorProvider.SetError(ultraTextEditorDataPassword1, SR.GetString("PASSWORD_IS_TOO_SHORT"));
					ultraButtonOK.Enabled = false;
				}
				else
				{
					errorProvider.SetError(ultraTextEditorDataPassword2, "");
					ultraButtonOK.Enabled = true;
				}
			}
			catch (System.Exception ex)
			{
				ErrorHandler.DisplayError(ex);
			}
		}

		private void ultraCheckEditorShareContactData_CheckedChanged(object sender, System.EventArgs e)
		{
			try
			{
				// The box is forced back off before the question is asked, so the feature never
				// stays on. Answering Yes opens the upgrade form modally.
				ultraCheckEditorShareContactData.Checked = false;
				if (FormMessageBox.Show(this, string.Format(SR.GetString("SORRY_THIS_FEATURE_IS_NOT_AVAILABLE_IN_X_UPGRADE_TO_ULTIMATE"),
					Utilities.GetProgramName()), SR.GetString("UPGRADE_TO_SELMEZO_ULTIMATE_QUESTION"), MessageBoxButtons.YesNo) == DialogResult.Yes)
				{
					FormUpgradeToUltimate form;
					form = new FormUpgradeToUltimate();
					form.ShowDialog();
				}
			}
			catch (System.Exception ex)
			{
				ErrorHandler.DisplayError(ex);
			}
		}

		/// <summary>
		/// Keeps start no later than end: moving start past end pulls end up to it. Example: end
		/// 8:00 and new start 9:00 sets end to 9:00. The end handler then finds the two equal and
		/// changes nothing.
		/// </summary>
		private void controlTimePickerDropDownStartTime_ValueChanged(object sender, System.EventArgs e)
		{
			try
			{
				if (controlTimePickerDropDownEndTime.Value < controlTimePickerDropDownStartTime.Value)
					controlTimePickerDropDownEndTime.Value = controlTimePickerDropDownStartTime.Value;
			}
			catch (System.Exception ex)
			{
				ErrorHandler.DisplayError(ex);
			}
		}

		private void controlTimePickerDropDownEndTime_ValueChanged(object sender, System.EventArgs e)
		{
			try
			{
				// Mirror of the rule above: an end earlier than start pulls start down to it.
				if (controlTimePickerDropDownEndTime.Value < controlTimePickerDropDownStartTime.Value)
					controlTimePickerDropDownStartTime.Value = controlTimePickerDropDownEndTime.Value;
			}
			catch (System.Exception ex)
			{
				ErrorHandler.DisplayError(ex);
			}
		}

		private void ultraCheckEditorTaskTrayBalloon_CheckedChanged(object sender, System.EventArgs e)
		{
			try
			{
				// The balloon's sub-options can be used only while the balloon itself is enabled.
				ultraCheckEditorTaskTrayBalloonShowPastItems.Enabled = ultraCheckEditorTaskTrayBalloon.Checked;
                ultraCheckEditorTaskTrayBalloonFullDate.Enabled = ultraCheckEditorTaskTrayBalloon.Checked;
			}
			catch (System.Exception ex)
			{
				ErrorHandler.DisplayError(ex);
			}
		}

        /// <summary>
        /// When the calendar data carries a Tag and the user has not yet verified, editing a
        /// password box first asks for the current password. Cancelling the prompt blocks the edit.
        /// Passing it sets m_passwordVerified, so later edits in this dialog are not prompted.
        /// </summary>
        private void ultraTextEditorDataPassword_BeforeEnterEditMode(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
				if (!m_passwordVerified && Utilities.MainForm.CalendarInfo.Tag != null)
				{
					if (new FormConnectToData { Text = SR.GetString("VERIFY_YOUR_CURRENT_PASSWORD"), Message = SR.GetString("TO_ENABLE_CHANGES__PLEASE_ENTER_YOUR_CURRENT_PASSWORD"), ButtonTextOK = SR.GetString("OK"), ButtonTextCancel = SR.GetString("CANCEL") }.ShowDialog(this) != DialogResult.OK)
						e.Cancel = true;
					else
						m_passwordVerified = true;
				}
            }
            catch (System.Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }

        /// <summary>
        /// The same check, applied only when the box is about to be unchecked (it is still checked
        /// before the change) and m_processEvents is set. Checking the box never prompts.
        /// </summary>
        private void ultraCheckEditorPassword_BeforeCheckStateChanged(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
				if (m_processEvents && ultraCheckEditorPassword.Checked && Utilities.MainForm.CalendarInfo.Tag != null && !m_passwordVerified)
				{
					if (new FormConnectToData { Text = SR.GetString("VERIFY_YOUR_CURRENT_PASSWORD"), Message = SR.GetString("TO_ENABLE_CHANGES__PLEASE_ENTER_YOUR_CURRENT_PASSWORD"), ButtonTextOK = SR.GetString("OK"), ButtonTextCancel = SR.GetString("CANCEL") }.ShowDialog(this) != DialogResult.OK)
						e.Cancel = true;
					else
						m_passwordVerified = true;
				}
            }
            catch (System.Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }

		/// <summary>
		/// Selects the requested start tab if it exists. Any failure there is swallowed so the
		/// layout below still runs. Controls are then placed from the current right edges of their
		/// neighbouring labels and check boxes, so they follow whatever widths those have when the
		/// form appears.
		/// </summary>
		private void FormOptions_Shown(object sender, System.EventArgs e)
		{
			try
			{
				try
				{
                    if (ultraTabControl.Tabs.Exists(m_initialTabKey))
        				ultraTabControl.SelectedTab = ultraTabControl.Tabs[m_initialTabKey];
				}
				catch { }

				ultraComboEditorAutoUpdate.Left = ultraCheckEditorAutoCheck.Right + 2;
				ultraTextEditorDataPassword1.Left = ultraCheckEditorPassword.Right + 2;
				ultraTextEditorDataPassword2.Left = ultraTextEditorDataPassword1.Left;
				ultraTextEditorLocalDataLocation.Left = ultraLabelPrivateDataLocation.Right + 4;
				// The data location box is stretched to end at the same right edge as the first
				// password box.
				ultraTextEditorLocalDataLocation.Width = ultraTextEditorDataPassword1.Right - ultraTextEditorLocalDataLocation.Left;
				if (ultraComboEditorTooltipSize.Left - 4 < ultraLabelTooltipSize.Right)
					ultraComboEditorTooltipSize.Left = ultraLabelTooltipSize.Right + 4;

				// l is the rightmost of the three label edges. Rights of 120, 150 and 135 give l =
				// 150, so the start picker, the time zone editor and its label all start at 154.
				int l = Utilities.Max(new int[] { ultraLabelVisibleTimeSlotRange.Right, ultraCheckEditorAdditionalTimeZone.Right, ultraLabelAdditionalTimeZone.Right });

				controlTimePickerDropDownStartTime.Left = l + 4;
				ultraLabelVisibleTimeSlotRangeTo.Left = controlTimePickerDropDownStartTime.Right + 4;
				controlTimePickerDropDownEndTime.Left = ultraLabelVisibleTimeSlotRangeTo.Right + 4;

				ultraTimeZoneEditor.Left = l + 4;
				// The time zone editor runs to 12 pixels short of the group box's width.
				ultraTimeZoneEditor.Width = ultraGroupBoxDayAndWeekOptions.Width - 12 - ultraTimeZoneEditor.Left;
                ultraTextEditorTimeZoneLabel.Left = l + 4;

				ultraComboEditorVoice.Left = ultraLabelVoice.Right + 4;
				// The voice combo ends at the right edge of the popup docking combo.
				ultraComboEditorVoice.Width = ultraComboEditorPopupDocking.Right - (ultraLabelVoice.Right + 4);
			}
			catch (System.Exception ex)
			{
				ErrorHandler.DisplayError(ex);
			}
		}

		/// <summary>
		/// Once the hotkeys are initialised, giving a shortcut to one action removes it from every
		/// other row by setting that row to None, so a shortcut belongs to one action at most. A
		/// new value of None clears nothing. If writing None raises this handler again, the None
		/// check stops it there.
		/// </summary>
		private void ultraGridHotkeys_AfterCellUpdate(object sender, CellEventArgs e)
		{
			try
			{
				if (m_initializedHotkeys)
				{
					Shortcut hotkey = (Shortcut)e.Cell.Value;
					if (hotkey != Shortcut.None)
					{
						foreach (UltraDataRow row in ultraDataSourceHotkeys.Rows)
						{
							if (row.GetCellValue("Action") != e.Cell.Row.GetCellValue("Action"))
								if ((Shortcut)row.GetCellValue("Hotkey") == hotkey)
									row.SetCellValue("Hotkey", Shortcut.None);
						}
					}
				}
			}
			catch (System.Exception ex)
			{
				ErrorHandler.DisplayError(ex);
			}
		}

		/// <summary>
		/// Plays a spoken sample of the chosen voice. Any unfinished earlier sample is cancelled
		/// first so two samples never overlap. The new prompt is kept so the next change can cancel
		/// it. When the value is an empty string, no voice or text is added, and an empty prompt is
		/// spoken.
		/// </summary>
		private void ultraComboEditorVoice_ValueChanged(object sender, System.EventArgs e)
		{
			if (m_processEvents && ultraComboEditorVoice.Value != null)
			{
				SpeechSynthesizer synth = Utilities.MainForm.SpeechSynth;

				if (m_exampleVoicePrompt != null && !m_exampleVoicePrompt.IsCompleted)
				{
					synth.SpeakAsyncCancel(m_exampleVoicePrompt);
					m_exampleVoicePrompt = null;
				}

				bool useDefault = ultraComboEditorVoice.Value == null || ultraComboEditorVoice.Value.ToString().Length == 0;
				string voiceStartTag = string.Format(SR.GetString("YOU_HAVE_SELECTED_VOICE"), ultraComboEditorVoice.Text);
				PromptBuilder pb = new PromptBuilder();

				if (!useDefault)
				{
					pb.StartVoice(ultraComboEditorVoice.Text);
					pb.AppendText(voiceStartTag);
					pb.EndVoice();
				}

				m_exampleVoicePrompt = synth.SpeakAsync(pb);
			}
		}

		private void ultraButtonDetailsPaneCustomize_Click(object sender, EventArgs e)
		{
            try
            {
				// The details pane Customize button only shows the upgrade form.
				Utilities.MainForm.ShowUpgradeToProForm(this);
            }
            catch (System.Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }
    }
}
