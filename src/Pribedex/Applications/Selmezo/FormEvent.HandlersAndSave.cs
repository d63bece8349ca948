/*
 * Handles the event editor's controls and turns its fields into a saved calendar event. Enter or
 * Escape in the title or date editors, and Enter in the location editor, call SaveAndClose, which
 * runs Save and closes the form only when Save returns true and has also set m_closeForm. Save
 * finds or creates the target calendar, moves the event to another calendar or splits a recurring
 * series, checks conflicts and variances, writes the fields back through UpdateAppointment, offers
 * meeting requests and wraps the change in undo-stack edits. Calendar events are switched off for
 * part of Save and switched back on in the finally blocks of Save and SaveAndClose. The other
 * handlers switch date formats for all-day events, draw the show-as icon, describe calendar
 * sharing, copy alert sounds into the alert directory and add attendees to the grid.
 */
#region Using directives

using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Windows.Forms;
using System.Drawing;
using System.Text;
using System.Threading.Tasks;
using Infragistics.Win;
using Infragistics.Win.UltraWinSchedule;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Shared;
using Infragistics.Win.UltraWinEditors;
using System.Linq;

using Pribedex.Applications.Selmezo;
using Pribedex.Applications.Selmezo.Data;

#endregion // Using directives

using ActivityResource = Infragistics.Win.UltraWinSchedule.Owner;

namespace Pribedex.Applications.Selmezo
{
	/// <summary>
	/// Summary description for FormEvent.
	/// </summary>
	public partial class FormEvent : LocalizableForm
	{
		#region Event Handlers

		#region ControlEventActionEmailReminder_SendEmail
		/// <summary>
		/// Builds a temporary Appointment from the current start, end and other fields so the
		/// reminder control can send its email without changing m_appointment. If either date fails
		/// validation, no email is sent.
		/// </summary>
		private async void ControlEventActionEmailReminder_SendEmail(object sender, EventArgs e)
		{
			try
			{
				DateTime startTime;
				DateTime endTime;
				// Both dates are read in separate statements, so both validations run even when
				// the first one fails.
				bool validStart = GetStartDateTime(out startTime, true);
				bool validEnd = GetEndDateTime(out endTime, true);

				if (validStart && validEnd)
				{
					// The temporary appointment is never added to the calendar's appointment
					// collection. UpdateAppointment copies the editor's fields onto it.
					Appointment fakeEmailAppointment = new Appointment(startTime, endTime);
					UpdateAppointment(fakeEmailAppointment, startTime, endTime);

					await ((ControlEventActionEmailReminder)sender).SendEmail(fakeEmailAppointment);

					fakeEmailAppointment.Dispose();
					fakeEmailAppointment = null;
				}
			}
			catch (Exception ex) { ErrorHandler.DisplayError(ex); }
		}
		#endregion ControlEventActionEmailReminder_SendEmail
		#region imageComboBoxAllDay_SelectionChangeCommitted
		/// <summary>
		/// Index 0 means a timed event, so both editors get a date-and-time mask. Any other index
		/// means all-day, so they get a date-only mask and a shorter drop-down.
		/// </summary>
		private void imageComboBoxAllDay_SelectionChangeCommitted(object sender, EventArgs e)
		{
			try
			{
				if (imageComboBoxAllDay.SelectedIndex == 0)
				{
					dateTimeEditorStart.Format = DateTimePickerFormat.Long;
					dateTimeEditorEnd.Format = DateTimePickerFormat.Long;
					dateTimeEditorStart.MaskInput = "{LOC}dddd, MMMM dd, yyyy h:mm tt";
					dateTimeEditorEnd.MaskInput = "{LOC}dddd, MMMM dd, yyyy h:mm tt";
					dateTimeEditorStart.MinDropDownItemsDisplayed = 12;
					dateTimeEditorEnd.MinDropDownItemsDisplayed = 12;
				}
				else
				{
					dateTimeEditorStart.Format = DateTimePickerFormat.Short;
					dateTimeEditorEnd.Format = DateTimePickerFormat.Short;
					dateTimeEditorStart.MaskInput = "{LOC}dddd, MMMM dd, yyyy";
					dateTimeEditorEnd.MaskInput = "{LOC}dddd, MMMM dd, yyyy";
					dateTimeEditorStart.MinDropDownItemsDisplayed = 9;
					dateTimeEditorEnd.MinDropDownItemsDisplayed = 9;
				}

				// Keeps the all-day check editor in step with the combo. It is checked only when
				// index 1 is selected.
				ultraCheckEditorAllDay.Checked = imageComboBoxAllDay.SelectedIndex == 1;
			}
			catch (Exception ex) { ErrorHandler.DisplayError(ex); }
		}
		#endregion imageComboBoxAllDay_SelectionChangeCommitted
		#region imageComboBoxShowAs_SelectionChangeCommitted
		/// <summary>
		/// Index 0 shows the chosen description along with its activity indicator icon at the right
		/// edge of the text box. Any other index clears the text and shows the edit icon.
		/// </summary>
		private void imageComboBoxShowAs_SelectionChangeCommitted(object sender, EventArgs e)
		{
			try
			{
				Image image;
				Size size;
				Point position;

				if (imageComboBoxShowAs.SelectedIndex == 0)
				{
					textBoxShowAs.Text = (sender as Control).Text;

					CalendarActivityIndicator indicator = SelectActivityIndicatorByShowAsDescription(textBoxShowAs.Text);
					image = indicator.Image();
					size = new Size(16, 16);
					// Places the 16x16 icon at the right edge, inset by the vertical margin.
					// Example: a box 200 wide and 24 high gives x = 184 - 4 = 180 and y = 4.
					position = new Point((textBoxShowAs.Width - 16) - (textBoxShowAs.Height - 16) / 2, (textBoxShowAs.Height - 16) / 2);
				}
				else
				{
					textBoxShowAs.Text = "";
					image = Properties.Resources.edit;
					size = new Size(8, 6);
					// The 8x6 edit icon is centred vertically and moved down 4 pixels. Example: a
					// box 200 wide and 24 high gives x = 184 and y = 4 + 9 = 13.
					position = new Point(textBoxShowAs.Width - 16, 4 + (textBoxShowAs.Height - 6) / 2);
				}

				using (Graphics g = textBoxShowAs.CreateGraphics())
				{
					// GetThumbnailImage scales the source image to the chosen size. The scaled
					// copy is stored as the text box image and drawn from there.
					textBoxShowAs.Image = image.GetThumbnailImage(size.Width, size.Height, null, IntPtr.Zero);
					// Paints over a 24x16 strip that starts 8 pixels left of the icon, so the
					// previous icon, whether the large or the small one, does not show behind the
					// new one.
					g.FillRectangle(SystemBrushes.Window, position.X - 8, position.Y, 24, 16);
					g.DrawImage(textBoxShowAs.Image, position);
				}
			}
			catch (Exception ex) { ErrorHandler.DisplayError(ex); }
		}
		#endregion imageComboBoxShowAs_SelectionChangeCommitted
		#region ultraComboEditorCalendar_SelectionChanged
		/// <summary>
		/// Rebuilds the access description each time the calendar changes. It starts blank and
		/// stays blank unless the calendar exists in the database and has non-empty sharing
		/// settings.
		/// </summary>
		private void ultraComboEditorCalendar_SelectionChanged(object sender, EventArgs e)
		{
			try
			{
				textBoxCalendarAccess.Text = "";

				Owner calendar = GetCurrentCalendar();
				if (calendar != null)
				{
					if (Database.Instance.CalendarExists(calendar))
					{
						SharingSettingsData sharingSettings = Database.Instance.GetCalendarSharingSettings(calendar);
						bool sharedCalendar = Database.Instance.IsSharedCalendar(calendar);
						// The stored sharing settings bytes are read back as text. Empty data
						// leaves the description blank.
						System.IO.MemoryStream ms = new System.IO.MemoryStream(sharingSettings.Data);
						System.IO.StreamReader sr = new System.IO.StreamReader(ms);
						string sharingSettingsString = sr.ReadToEnd();
						ms.Close();

						if (sharingSettingsString.Length > 0)
						{
							ExtendedCalendarData extendedCalendarData = new ExtendedCalendarData();
							extendedCalendarData.ReadData(sharingSettingsString);
							// An event counts as new when there is no appointment yet or when the
							// appointment was not loaded as an existing one.
							bool isNewEvent = (m_appointment == null || !m_isExistingAppointment);

							// For new events, a non-empty description from the main form takes
							// priority over the per-calendar messages below.
							if (isNewEvent && m_mainForm.MainFormCalendarAccessDescription.Length > 0)
							{
								textBoxCalendarAccess.Text = m_mainForm.MainFormCalendarAccessDescription;
							}
							else
							{
								// Owners and contributors of a shared calendar see only the
								// private-event notices. Every other case falls to the else
								// branch, including calendars that are not shared, and shows the
								// reader wording when IsReader is true and the contributor wording
								// otherwise.
								if (sharedCalendar && Database.Instance.IsOwnerOrContributor(calendar))
								{
									if (m_appointment != null)
									{
										if (!m_isExistingAppointment)
										{
											if (ProgramSettings.DefaultSharedCalendarPrivate)
											{
												textBoxCalendarAccess.Text = SR.GetString("THIS_NEW_EVENT_WILL_BE_MARKED_AS_PRIVATE");
											}
										}
										else
										{
											EventData appointmentData = Utilities.GetEventData(m_appointment);

											if (appointmentData.ExtendedEventData != null)
											{
												ExtendedEventData extendedData = new ExtendedEventData();
												extendedData.ReadData(appointmentData.ExtendedEventData);

												// For an existing event with extended data, the
												// private notice depends only on the default-private
												// setting and on the current user not being the
												// calendar's owner.
												if (ProgramSettings.DefaultSharedCalendarPrivate && !Database.Instance.IsOwner(calendar))
												{
													textBoxCalendarAccess.Text = SR.GetString("THIS_EXISTING_EVENT_IS_MARKED_AS_PRIVATE");
												}
											}
										}
									}
								}
								else
								{
									string accessDescription = SR.GetString(Database.Instance.IsReader(calendar) ? "READER" : "CONTRIBUTOR");
									textBoxCalendarAccess.Text = String.Format(SR.GetString("THIS_CALENDAR_IS_SHARED_01"), accessDescription);
								}
							}
						}
					}
				}
			}
			catch (Exception ex) { ErrorHandler.DisplayError(ex); }
		}
		#endregion ultraComboEditorCalendar_SelectionChanged

		#region FormEvent_KeyDown

		/// <summary>
		/// F1 opens help, Enter saves only while the title editor is in edit mode, and Escape
		/// closes the form without calling Save.
		/// </summary>
		async private void FormEvent_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.F1)
				{
					Utilities.ShowHelp(this, "eventeditorwindow.html");
				}

				else if (e.KeyCode == Keys.Return && ultraTextEditorTitle.IsInEditMode)
				{
					await SaveAndClose();
				}
				else if (e.KeyCode == Keys.Escape)
				{
					Close();
				}
			}
			catch (Exception ex)
			{
				ErrorHandler.DisplayError(ex);
			}
		}
		#endregion FormEvent_KeyDown
		#region FormEvent_HelpRequested
		private void FormEvent_HelpRequested(object sender, HelpEventArgs ev)
		{
			Utilities.ShowHelp(this, "eventeditorwindow.html");
		}
		#endregion FormEvent_HelpRequested

		#region ultraTextEditorTitle_KeyDown
		void ultraTextEditorTitle_KeyDown(object sender, KeyEventArgs e)
		{
		}
		#endregion ultraTextEditorTitle_KeyDown
		#region ultraTextEditorTitle_KeyUp
		/// <summary>
		/// In the title editor, both Return and Escape are marked handled and then save, so Escape
		/// here saves, whereas the form-level Escape only closes.
		/// </summary>
		async void ultraTextEditorTitle_KeyUp(object sender, KeyEventArgs e)
		{
			try
			{
				switch (e.KeyCode)
				{
					case Keys.Return:
					case Keys.Escape:
						e.Handled = true;
						e.SuppressKeyPress = true;
						await SaveAndClose();
						break;
				}
			}
			catch (Exception ex) { ErrorHandler.DisplayError(ex); }
		}
		#endregion ultraTextEditorTitle_KeyUp
		#region ultraTextEditorLocation_KeyUp
		/// <summary>
		/// Only Return saves from the location editor. Escape is left to the form-level handler.
		/// </summary>
		async void ultraTextEditorLocation_KeyUp(object sender, KeyEventArgs e)
		{
			switch (e.KeyCode)
			{
				case Keys.Return:
					await SaveAndClose();
					break;
			}
		}
		#endregion ultraTextEditorLocation_KeyUp
		#region dateTimeEditorStart_KeyUp
		/// <summary>
		/// Return or Escape in the start date editor saves and closes, the same as in the end date
		/// editor below.
		/// </summary>
		async void dateTimeEditorStart_KeyUp(object sender, KeyEventArgs e)
		{
			try
			{
				switch (e.KeyCode)
				{
					case Keys.Return:
					case Keys.Escape:
						await SaveAndClose();
						break;
				}
			}
			catch (Exception ex) { ErrorHandler.DisplayError(ex); }
		}
		#endregion dateTimeEditorStart_KeyUp
		#region dateTimeEditorEnd_KeyUp
		async void dateTimeEditorEnd_KeyUp(object sender, KeyEventArgs e)
		{
			try
			{
				switch (e.KeyCode)
				{
					case Keys.Return:
					case Keys.Escape:
						await SaveAndClose();
						break;
				}
			}
			catch (Exception ex) { ErrorHandler.DisplayError(ex); }
		}
		#endregion dateTimeEditorEnd_KeyUp
		#region pictureBoxGoogleLocationMap_Click
		/// <summary>
		/// Passes the address text box contents unchanged to OpenURL.
		/// </summary>
		private void pictureBoxGoogleLocationMap_Click(object sender, EventArgs e)
		{
			Utilities.OpenURL(this, textBoxGoogleLocationMapAddress.Text);
		}
		#endregion pictureBoxGoogleLocationMap_Click	

		#region pictureBoxSkypeContacts_Click
		private void pictureBoxSkypeContacts_Click(object sender, EventArgs e)
		{
		}
		#endregion pictureBoxSkypeContacts_Click

		#region TextBoxAlertFileName_Leave
		/// <summary>
		/// Handles the Leave event of the TextBoxAlertFileName control. Verifies the file name and formats it properly.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		private void TextBoxAlertFileName_Leave(object sender, EventArgs e)
		{
			try
			{
				// The handler ignores its arguments, so PictureBoxAlertBrowseFile_Click can call
				// it directly with nulls.
				string sourcePath = textBoxAlertSoundPath.Text;

				if (sourcePath.Length > 0)
				{
					string destPath = ProgramSettings.AlertSoundDirectory;

					// The directory is compared case-insensitively, with trailing separators
					// removed from the setting. A file that already sits in the alert sound
					// directory is left where it is.
					if (Path.GetDirectoryName(sourcePath).ToLower() != destPath.TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar).ToLower())
					{
						try
						{
							int pos;
							// destPath is joined to the file name with plain string concatenation,
							// so the alert directory setting has to end with a separator for the
							// copy to land inside it.
							string fileName = Path.GetFileNameWithoutExtension(sourcePath);
							string invalidFileNameChars = new string(Path.GetInvalidFileNameChars());

							// Each invalid file-name character is removed wherever it appears in
							// the name, one occurrence at a time, until none are left.
							foreach (char c in invalidFileNameChars)
							{
								while ((pos = fileName.IndexOf(c)) >= 0)
								{
									fileName = fileName.Remove(pos, 1);
								}
							}

							// Adds "0" until the name is free. Example: if "alarm.wav" and
							// "alarm0.wav" both exist, the copy becomes "alarm00.wav".
							while (File.Exists(destPath + fileName + Path.GetExtension(sourcePath)))
							{
								fileName += "0";
							}

							File.Copy(sourcePath, destPath + fileName + Path.GetExtension(sourcePath));
							// After a successful copy, the text box points to the copy in the
							// alert directory, not to the original file.
							textBoxAlertSoundPath.Text = destPath + fileName + Path.GetExtension(sourcePath);
						}
						catch
						{
						}
					}

					// Play is enabled for any non-empty path, including when the copy failed and
					// the text still holds the source path.
					pictureBoxAlertPlay.Enabled = true;
				}
				else
				{
					pictureBoxAlertPlay.Enabled = false;
				}
			}
			catch (Exception ex) { ErrorHandler.DisplayError(ex); }

		}
		#endregion TextBoxAlertFileName_Leave
		#region PictureBoxAlertPlay_Click
		void PictureBoxAlertPlay_Click(object sender, EventArgs e)
		{
			// Plays only a file that currently exists. A missing file does nothing and shows no
			// message.
			string path = textBoxAlertSoundPath.Text;
			if (File.Exists(path))
			{
				m_soundPlayer.SoundLocation = textBoxAlertSoundPath.Text; m_soundPlayer.Play();
			}
		}

		#endregion PictureBoxAlertPlay_Click
		#region PictureBoxAlertBrowseFile_Click
		/// <summary>
		/// Handles the Click event of the pictureBoxAlertFileBrowse control. Prompts the user to locate an alert file (.wav or .mp3) and selects it and auto populates it to an input textbox.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		private void PictureBoxAlertBrowseFile_Click(object sender, EventArgs e)
		{
			try
			{
				string path = textBoxAlertSoundPath.Text;

				// Note: We can ignore the error "File does not exist" because we attempt to recover right here
				if (path.Length > 0 && File.Exists(path) == false)
				{
					// If the typed path no longer exists, the dialog starts from a file with the
					// same name in the alert sound directory.
					path = ProgramSettings.AlertSoundDirectory + Path.GetFileName(path);
				}

				OpenFileDialog fileDialog = new OpenFileDialog();
				fileDialog.InitialDirectory = "";
				fileDialog.FileName = path;
				fileDialog.Filter = "Wave Files (*.wav)|*.wav|MP3 Files (*.mp3)|*.mp3";
				fileDialog.FilterIndex = 0;
				// Only existing files can be picked, so the Leave handler below receives a real
				// file to copy.
				fileDialog.CheckFileExists = true;
				fileDialog.RestoreDirectory = false;
				fileDialog.ReadOnlyChecked = false;
				fileDialog.Title = SR.GetString("SELECT_AN_ALERT_SOUND_FILE");
				if (fileDialog.ShowDialog(this) == DialogResult.OK)
				{
					path = fileDialog.FileName;
					textBoxAlertSoundPath.Text = path;
					// Runs the Leave logic at once, so the chosen file is copied into the alert
					// directory and the play button is enabled.
					TextBoxAlertFileName_Leave(null, null);
				}
			}
			catch (Exception ex) { ErrorHandler.DisplayError(ex); }
		}
		#endregion PictureBoxAlertBrowseFile_Click

		#region UltraCheckEditorSecondary_AfterCheckStateChanged
		/// <summary>
		/// Handles the AfterCheckStateChanged event of the UltraCheckEditorSecondary control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		private void UltraCheckEditorSecondary_AfterCheckStateChanged(object sender, EventArgs e)
		{
			try
			{
				// Checking the box stores the secondary calendar setting on the appointment.
				// Unchecking it leaves any stored value in place.
				if (m_appointment != null && ((Infragistics.Win.UltraWinEditors.UltraCheckEditor)(sender)).Checked)
				{
					m_appointment.SetUserData(UserDataDictionaryKeys.SECONDARY_CALENDAR, ProgramSettings.SecondaryCalendar);
				}
			}
			catch (Exception ex) { ErrorHandler.DisplayError(ex); }
		}
		#endregion UltraCheckEditorSecondary_AfterCheckStateChanged
		#endregion Event Handlers

		#region SaveAndClose
		/// <summary>
		/// Saves and closes the form only when Save returns true and has set m_closeForm. Invalid
		/// dates or a cancelled conflict prompt leave the form open.
		/// </summary>
		async System.Threading.Tasks.Task SaveAndClose()
		{
			try
			{
				// Making the title editor active takes focus away from the current control first,
				// so its Leave handlers, such as the alert file copy, run before Save reads the
				// fields.
				ActiveControl = ultraTextEditorTitle;

				bool saved = await Save();

				if (saved && m_closeForm)
				{
					// The dirty flag is cleared before Close, so the form reads as unchanged while
					// it closes.
					m_dirtyFlag = false;
					Close();
				}
			}
			catch (Exception ex) { ErrorHandler.DisplayError(ex); }
			finally
			{
				// Calendar events are switched back on whether Save succeeded, failed or threw an
				// exception.
				m_calendarInfo.EventManager.SetEnabled(CalendarInfoEventGroups.AllEvents, true);
			}
		}
		#endregion SaveAndClose
		#region Save
		/// <summary>
		/// Returns false only when UpdateAppointment fails or an exception is thrown. Invalid dates
		/// or a cancelled prompt still return true but leave m_closeForm false, so callers must
		/// check both.
		/// </summary>
		async Task<bool> Save()
		{
			bool success = true;
			bool undoEditOpen = false;

			try
			{
				Utilities.CalendarInfo.Appointments.ResumeSort();

				// Looks for the calendar by the current selection first and then by the combo
				// text. If both fail, a new owner is created with that text as both key and name.
				Owner calendar = GetCurrentCalendar();
				if (calendar == null)
				{
					calendar = Utilities.GetCalendar(ultraComboEditorCalendar.Text);
				}

				// Create the calendar if it does not exist yet
				if (calendar == null)
				{
					calendar = m_calendarInfo.Owners.Add(ultraComboEditorCalendar.Text, ultraComboEditorCalendar.Text);
					calendar.HeaderAppearance = controlAppearanceProperties.Appearance;
					m_mainForm.UpdateTimeSlotAppearance(calendar);

					CalendarData newCalendarData = new CalendarData();
					if (ProgramSettings.MasterCalendarDefaults.Length > 0)
					{
						// Defaults that start with the sharing-settings tag are converted and
						// written back in calendar data string form, so later saves take the else
						// branch and parse that form directly.
						if (ProgramSettings.MasterCalendarDefaults.StartsWith("<SharingSettingsData"))
						{
							ExtendedCalendarData extendedCalendarData = new ExtendedCalendarData();
							extendedCalendarData.ReadData(ProgramSettings.MasterCalendarDefaults);
							newCalendarData = extendedCalendarData.ConvertToCalendarData();
							ProgramSettings.MasterCalendarDefaults = Utilities.EventCalendarDataToString(newCalendarData);
						}
						else
						{
							newCalendarData = Utilities.EventCalendarDataFromString(ProgramSettings.MasterCalendarDefaults);
						}
					}
					calendar.Tag = new SerializableCalendarData(newCalendarData);
				}

				m_assignToCalendar = false;
				m_targetCalendar = null;
				// A changed calendar on an existing appointment that already has an owner is
				// handled through AssignToCalendarWithUndo. New or ownerless appointments are
				// simply given the new owner.
				if (m_appointment.Owner != calendar)
				{
					if (m_appointment.Owner != null && m_isExistingAppointment)
					{
						m_assignToCalendar = m_isExistingAppointment;
						m_targetCalendar = calendar;
					}
					else
					{
						m_appointment.Owner = calendar;
					}
				}

				if (m_assignToCalendar && m_targetCalendar != null)
				{
					// Calendar events are switched on before the reassignment.
					// AssignToCalendarWithUndo returns the appointment object that the rest of
					// Save works on.
					m_calendarInfo.EventManager.SetEnabled(CalendarInfoEventGroups.AllEvents, true);
					m_appointment = m_mainForm.AssignToCalendarWithUndo(m_appointment, m_targetCalendar);
					m_assignToCalendar = false;
					m_targetCalendar = null;
				}

				UndoOperation undo = null;

				// End the original series at the split date and remove the variances after it
				if (m_originalSeriesToSplit != null)
				{
					// Splitting a series ends the original at m_dateToSplit and deletes the
					// variances after that date, all as one undo edit.
					undo = new UndoEditEvent(m_originalSeriesToSplit);
					Utilities.UndoStack.BeginEdit(undo);
					undoEditOpen = true;
					m_originalSeriesToSplit.Recurrence.RangeLimit = RecurrenceRangeLimit.LimitByDate;
					m_originalSeriesToSplit.Recurrence.RangeEndDate = m_dateToSplit;

					VariancesCollection variances = m_originalSeriesToSplit.Recurrence.Variances;
					List<Appointment> variancesToDelete = new List<Appointment>();
					// Variances are first collected and then deleted, so the collection is not
					// changed while it is being walked. Example: with a range end on the 10th, a
					// variance starting on the 11th is deleted and one starting on the 10th is
					// kept.
					for (int i = variances.Count - 1; i >= 0; i--)
					{
						if (m_originalSeriesToSplit.Recurrence.RangeEndDate < variances[i].StartDateTime.Date)
						{
							variancesToDelete.Add(variances[i]);
						}
					}

					foreach (Appointment variance in variancesToDelete)
					{
						Utilities.DeleteAppointment(variance, m_mainForm.CalendarInfo);
					}
					Utilities.UndoStack.EndEdit();
					undoEditOpen = false;
				}

				// For an existing appointment, the edit undo is opened before any fields are
				// written. It is later ended on success or cancelled.
				if (m_isExistingAppointment)
				{
					undo = new UndoEditEvent(m_appointment);
					Utilities.UndoStack.BeginEdit(undo);
					undoEditOpen = true;
				}

				DateTime startTime;
				DateTime endTime;
				bool validStart = GetStartDateTime(out startTime, true);
				bool validEnd = GetEndDateTime(out endTime, true);

				if (validStart && validEnd)
				{
					calendar = GetCurrentCalendar();
					CalendarData calendarData = Utilities.GetCalendarData(calendar);
					bool proceed = true;

					// Single events and occurrences get a conflict check. A recurring root with
					// variances on a calendar that is neither shared nor synced to Google goes
					// through variance cleanup instead.
					if (!m_appointment.IsRecurringAppointmentRoot)
					{
						List<Appointment> conflicts = Utilities.GetConflictingAppointments(m_calendarInfo, m_appointment, startTime, endTime);
						if (conflicts.Count > 0)
						{
							string message = "";
							if (conflicts.Count > 1)
							{
								message += SR.GetString("THIS_EVENT_CONFLICTS_WITH_THE_FOLLOWING_EVENTS") + ":\n";
							}
							else
							{
								message += SR.GetString("THIS_EVENT_CONFLICTS_WITH_THE_FOLLOWING_EVENT") + ":\n";
							}

							foreach (Appointment conflict in conflicts)
							{
								// Each conflict is listed on its own line with its subject and the
								// name of its calendar.
								message += conflict.Subject + " (" + conflict.Owner.Name + ")\n";
							}

							message += "\n" + SR.GetString("CLICK_OK_TO_CONTINUE_OR_CANCEL_TO_ADJUST_TIME");
							// Choosing Cancel keeps proceed false, so nothing is written and the
							// form stays open for the user to change the time.
							if (FormMessageBox.Show(this, message, SR.GetString("CONFLICTING_EVENTS_DETECTED"), MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.Cancel)
							{
								proceed = false;
							}
						}
					}
					else if (m_appointment.Recurrence != null && m_appointment.Recurrence.Variances != null && m_appointment.Recurrence.Variances.Count > 0 && !Database.Instance.IsSharedCalendar(calendar) && calendarData.GoogleSync == null)
					{
						// Clear the variances if they are out of sync with their original start times
						try
						{
							// If any variance is not the one found under its own original start
							// time, every variance is cleared. Exceptions raised during this check
							// are ignored and the save carries on.
							for (int i = m_appointment.Recurrence.Variances.Count - 1; i >= 0; i--)
							{
								Appointment variance = m_appointment.Recurrence.Variances[i];
								if (m_appointment.Recurrence.Variances[variance.OriginalStartDateTime] != variance)
								{
									m_appointment.Recurrence.Variances.Clear();
									break;
								}
							}
						}
						catch (Exception)
						{
						}

						// Future means starting later than the local current time. Variances are
						// removed only if the user answers Yes.
						List<Appointment> futureVariances = new List<Appointment>();
						foreach (Appointment variance in m_appointment.Recurrence.Variances)
						{
							if (variance.StartDateTime > DateTime.Now)
							{
								futureVariances.Add(variance);
							}
						}

						if (futureVariances.Count > 0 && FormMessageBox.Show(this, String.Format(SR.GetString("RECURRING_SERIES_HAS_N_FUTURE_VARIANCES_WOULD_YOU_LIKE_TO_RESET"), futureVariances.Count), SR.GetString("APPLY_CHANGES_TO_UPCOMING_VARIANCES"), MessageBoxButtons.YesNo) == DialogResult.Yes)
						{
							for (int i = futureVariances.Count - 1; i >= 0; i--)
							{
								m_appointment.Recurrence.Variances.Remove(futureVariances[i]);
							}
						}
					}

					if (proceed)
					{
						// The event data is deep-cloned before UpdateAppointment runs, so the
						// original attendee lists can still be compared after the fields change.
						EventData originalEventData = ProtoBuf.Serializer.DeepClone(Utilities.GetEventData(m_appointment));
						m_trueDuration = endTime - startTime;
						success = UpdateAppointment(m_appointment, startTime, endTime);

						if (success)
						{
							m_closeForm = true;

							// If an existing appointment was removed, or any appointment was
							// disposed, while the editor was open, a new one is built from the
							// form, then added and selected.
							if ((m_isExistingAppointment && m_appointment.IsRemoved) || m_appointment.Disposed)
							{
								m_appointment = new Appointment(startTime, endTime);
								UpdateAppointment(m_appointment, startTime, endTime);
								m_mainForm.UpdateAppointmentAppearance(m_appointment);
								Appointment addedAppointment = m_calendarInfo.Appointments.Add(m_appointment);
								m_calendarInfo.SelectedAppointments.Add(addedAppointment);
							}

							// New appointments are added to the calendar and become the only
							// selected appointment.
							if (!m_isExistingAppointment)
							{
								m_calendarInfo.SelectedAppointments.Clear();
								Appointment newAppointment = m_calendarInfo.Appointments.Add(m_appointment);
								m_calendarInfo.SelectedAppointments.Add(newAppointment);
							}

							// Remembers the location name if it is not already in the location
							// list.
							if (!m_locations.LocationExists(m_appointment.Location))
							{
								EventLocation location = new EventLocation { Name = m_appointment.Location };
								m_locations.AddLocation(location);
							}

							// Calendar events stay off from here until the finally block.
							m_calendarInfo.EventManager.SetEnabled(CalendarInfoEventGroups.AllEvents, false);

							// Meeting requests are handled only for unlocked meetings. A new
							// meeting sends a request to every attendee, while an existing one
							// first compares its attendee lists.
							if (IsMeeting && !m_locked)
							{
								EventData meetingEventData = Utilities.GetEventData(m_appointment);
								if (m_closeForm)
								{
									if (!m_isExistingAppointment)
									{
										SendMeetingRequest();
									}
									else
									{
										List<string> addedRequired = new List<string>();
										List<string> addedOptional = new List<string>();
										List<string> originalRequired = new List<string>();
										List<string> originalOptional = new List<string>();
										List<string> newRequired = new List<string>();
										List<string> newOptional = new List<string>();

										// The added lists hold addresses found in the new lists
										// but not in the originals. Example: original {a, b} and
										// new {a, b, c} give added {c}. If either meeting request
										// is null, both added lists stay empty.
										if (originalEventData.MeetingRequest != null && meetingEventData.MeetingRequest != null)
										{
											originalRequired = m_contacts.ResolveRequiredEmailAddresses(originalEventData.MeetingRequest);
											originalOptional = m_contacts.ResolveOptionalEmailAddresses(originalEventData.MeetingRequest);
											newRequired = m_contacts.ResolveRequiredEmailAddresses(meetingEventData.MeetingRequest);
											newOptional = m_contacts.ResolveOptionalEmailAddresses(meetingEventData.MeetingRequest);

											foreach (string email in newRequired)
											{
												if (!originalRequired.Contains(email))
												{
													addedRequired.Add(email);
												}
											}

											foreach (string email in newOptional)
											{
												if (!originalOptional.Contains(email))
												{
													addedOptional.Add(email);
												}
											}
										}

										// Prompts are shown only for calendars with no Exchange
										// sync.
										if (calendarData.ExchangeSync == null)
										{
											// Only when attendees were added and the title,
											// location, start and end all match their original
											// values is the user offered a request to the new
											// attendees alone.
											bool onlyAttendeesAdded = (addedRequired.Count > 0 || addedOptional.Count > 0) &&
												m_originalTitle == m_appointment.Subject &&
												m_originalLocation == m_appointment.Location &&
												m_originalStart == m_appointment.StartDateTime &&
												m_originalEnd == m_appointment.EndDateTime;

											if (onlyAttendeesAdded)
											{
												if (FormMessageBox.Show(this, SR.GetString("WOULD_YOU_LIKE_TO_SEND_MEETING_REQUEST_TO_ADDED_ATTENDEES"), SR.GetString("SEND_MEETING_REQUEST_TO_NEW_ATTENDEES"), MessageBoxButtons.YesNo) == DialogResult.Yes)
												{
													SendMeetingRequest(addedRequired, addedOptional);
												}
											}
											else
											{
												EventData updatedEventData = Utilities.GetEventData(m_appointment);
												// The sequence number is increased before the user
												// is asked whether to send the update.
												updatedEventData.MeetingRequest.SequenceNumber = updatedEventData.MeetingRequest.SequenceNumber + 1;

												if (FormMessageBox.Show(this, SR.GetString("WOULD_YOU_LIKE_TO_SEND_THE_UPDATED_MEETING_REQUEST"), SR.GetString("SEND_MEETING_REQUEST"), MessageBoxButtons.YesNo) == DialogResult.Yes)
												{
													SendMeetingRequest();
												}
											}
										}
									}
								}
							}
						}
						else
						{
							m_closeForm = false;
						}
					}
					else
					{
						m_closeForm = false;
					}
				}
				else
				{
					m_closeForm = false;
				}

				// A new event is given a new-event undo in place of any edit undo created for a
				// split.
				if (!m_isExistingAppointment)
				{
					undo = new UndoNewEvent(m_appointment);
				}

				if (undo != null)
				{
					// On success, an open edit undo is ended, while a new-event undo is begun and
					// ended straight away. Otherwise only an existing appointment's open edit is
					// cancelled.
					if (success && m_closeForm)
					{
						if (undo is UndoEditEvent)
						{
							EventData editedEventData = Utilities.GetEventData(m_appointment);
							// A variance that still shares the root's UID is given a fresh UID,
							// timestamp and sequence number, so it can be told apart from the
							// series. The undo then records that UID.
							if (m_appointment.IsVariance)
							{
								EventData rootEventData = Utilities.GetEventData(m_appointment.RecurringAppointmentRoot);
								if (editedEventData.UID == rootEventData.UID)
								{
									editedEventData.UID = Guid.NewGuid().ToString();
									editedEventData.TimeStampTicks = Utilities.GetCurrentTimestamp().Ticks;
									editedEventData.SequenceNumber = editedEventData.SequenceNumber + 1;
									m_appointment.Tag = new SerializableEventData(editedEventData);
								}
							}
							((UndoEditEvent)undo).EventId = editedEventData.UID;
						}
						else
						{
							Utilities.UndoStack.BeginEdit(undo);
						}
						Utilities.UndoStack.EndEdit();
						undoEditOpen = false;
					}
					else if (m_isExistingAppointment)
					{
						Utilities.UndoStack.CancelEdit();
						undoEditOpen = false;
					}
				}

				// A background picked in the day background gallery is kept for its day, as an
				// undo step of its own.
				DayBackgroundData dayBackground = controlDayBackgroundGallery.DayBackground;
				// The background is downloaded and set for the gallery's date inside its own undo
				// edit, separate from the event's undo.
				if (success && m_closeForm && dayBackground != null)
				{
					Utilities.UndoStack.BeginEdit(new UndoDayBackground());
					m_mainForm.DayBackground.Download(dayBackground);
					m_mainForm.SetDayBackground(controlDayBackgroundGallery.Date, dayBackground);
					Utilities.UndoStack.EndEdit();
				}

				if (success && m_closeForm)
				{
					// The days that show an event's background are looked up again.
					m_mainForm.DayBackground.Refresh();
					m_dirtyFlag = false;
					// Tells the main form about the saved appointment, which may be a different
					// object from the one the editor opened with.
					m_mainForm.ProcessEventEditorUpdates(this, m_appointment);
				}
			}
			catch (Exception ex)
			{
				success = false;
				// Cancels any undo edit that is still open, so the undo stack is not left in the
				// middle of an edit after an exception.
				if (undoEditOpen)
				{
					Utilities.UndoStack.CancelEdit();
				}
				ErrorHandler.DisplayError(ex);
			}
			finally
			{
				m_calendarInfo.EventManager.SetEnabled(CalendarInfoEventGroups.AllEvents, true);
				// Sorting of the appointment collection is resumed on every exit path.
				Utilities.CalendarInfo.Appointments.ResumeSort();
			}

			return success;
		}
		#endregion Save
		#region Delete
		async System.Threading.Tasks.Task Delete()
		{
			try
			{
				// Nothing is deleted when either the form or the appointment is locked.
				if (!m_locked && !m_appointment.Locked)
				{
					int deletedCount = await m_mainForm.DeleteEvents(new Appointment[] { m_appointment }, true, true);
					// The form closes only when DeleteEvents reports at least one deleted event. A
					// count of 0 leaves it open.
					if (deletedCount > 0)
					{
						m_dirtyFlag = false;
						Close();
					}
				}
			}
			catch (Exception ex) { ErrorHandler.DisplayError(ex); }
		}
		#endregion Delete
		#region AddMeetingAttendee
		/// <summary>
		/// Accepts an address that is a known contact or has a valid form. A resource address is
		/// found or created first, then the grid is searched for a duplicate before a new row is
		/// added.
		/// </summary>
		void AddMeetingAttendee(string email, MeetingAttendeeType type)
		{
			ActivityResource resource = null;

			// Make sure the email is valid
			if (Database.Instance.EmailExists(email) || Utilities.IsValidEmailAddress(email))
			{
				// If it is a resource
				if (type == MeetingAttendeeType.Resource)
				{
					// An unknown resource is created with its address as both key and name, given
					// a colour and added to the grid's lookup list so the cell can display it.
					resource = m_calendarInfo.Resources.FirstMatching(Utilities.ResourceEmailMatchDelegate, email);
					if (resource == null)
					{
						resource = new ActivityResource(email, email);
						Utilities.ColorResource(resource);
						m_calendarInfo.Resources.Add(resource);
						ILookup lookup = ultraGridAttendees.ValueList as ILookup;
						lookup.ValueList.ValueListItems.Add(resource, email);
					}
				}

				// Search the attendees list for the duplicate
				UltraGridRow row;
				// The grid must have its add row at the bottom, because Rows[0] has to exist and
				// the walk stops when it reaches the add row.
				row = ultraGridAttendees.Rows[0];

				while (row != null && row.IsAddRow == false)
				{
					// Check the email address of the attendee object, not the ValueList
					MeetingAttendee contact = row.Cells[0].Value as MeetingAttendee;
					if (email == contact.EmailAddress)
					{
						// There is a duplicate - stop searching now and
						// change the type to Required if necessary
						if (type == MeetingAttendeeType.Required)
						{
							// A duplicate is upgraded to Required only when Required was asked
							// for. Any other type leaves the existing row unchanged.
							row.Cells[2].Value = AttendeeType_MeetingAttendeeTypeLookup["Required"];
						}
						break;
					}
					// Loop at while bottom until add row
					row = row.GetSibling(SiblingRow.Next);
				}

				// If there is no actual row with the email address
				if (row != null && row.IsAddRow == true)
				{
					string displayName;

					// The loop reaches the add row only when no duplicate was found. Contacts and
					// plain addresses are stored as address-based attendees.
					if (resource == null)
					{
						ContactData contact = null;
						if (Database.Instance.EmailExists(email))
						{
							contact = Database.Instance.GetContactByEmailAddress(email);
							displayName = contact.FirstName + " " + contact.LastName;
						}
						else
						{
							displayName = email;
						}
						row = ultraGridAttendees.DisplayLayout.Bands[0].AddNew();
						row.Cells[0].DataValue = new MeetingAttendee(email);
						row.Cells[0].ValueListResolved = ((ILookup)ultraGridAttendees.ValueList).ValueList;
						row.Cells[0].Value = row.Cells[0].DataValue;
						// Column 1 holds "N" for person attendees and "Y" for resource attendees.
						row.Cells[1].Value = "N";
						row.Cells[2].Value = AttendeeType_MeetingAttendeeTypeLookup[type.ToString()];
					}
					else
					{
						// A resource attendee is built from the resource's name and key, not from
						// the email passed in.
						MeetingAttendee attendee = new MeetingAttendee(resource.Name, resource.Key);

						row = ultraGridAttendees.DisplayLayout.Bands[0].AddNew();
						row.Cells[0].DataValue = attendee;
						row.Cells[0].ValueListResolved = ((ILookup)ultraGridAttendees.ValueList).ValueList;
						row.Cells[0].Value = row.Cells[0].DataValue;
						row.Cells[1].Value = "Y";
						row.Cells[2].Value = AttendeeType_MeetingAttendeeTypeLookup["Resource"];
					}
				}
			}
			else
			{
				// A valid email address was not provided
				FormMessageBox.Show(this, String.Format(SR.GetString("THIS_EMAIL_IS_NOT_VALID_2"), email), SR.GetString("INVALID_EMAIL_ADDRESS"), MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
		}
		#endregion AddMeetingAttendee.
	}
}
