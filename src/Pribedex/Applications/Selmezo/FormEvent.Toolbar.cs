/*
 * Event handlers for the event editor form. Sending a text message and previewing both build a
 * temporary Appointment from the start and end currently entered, fill it with UpdateAppointment,
 * use it, then dispose it. Toolbar tools save, close, or load the previous or next event. All of
 * these share m_appointment, m_dirtyFlag, m_closeForm, m_isExistingAppointment and
 * m_isPreviousVariance. Loading another event saves unsaved changes first, and it stops when Save
 * returns false. Errors are shown through ErrorHandler.DisplayError, except in the preview
 * handler, which records the error and rethrows it.
 */
using System;
using System.Threading.Tasks;
using System.Windows.Forms;

using Infragistics.Documents.Report;
using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinSchedule;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinTabbedMdi;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinTree;

using Pribedex.Applications.Selmezo.Data;

using DDay.iCal;
using DDay.iCal.Serialization.iCalendar;

using WinFormHtmlEditor;
using WinFormHtmlEditor.Toolbars;
using WinFormHtmlEditor.Tools;

namespace Pribedex.Applications.Selmezo
{
	public partial class FormEvent : LocalizableForm
	{
		#region Event Handlers

		/// <summary>
		/// The sender must be a ControlEventActionTextMessage. Nothing is sent unless both the
		/// start and end dates can be read from the form.
		/// </summary>
		private async void ControlEventActionTextMessage_SendClicked(object sender, System.EventArgs e)
		{
			try
			{
				DateTime eventStart, eventEnd;
				var gotStartDateTime = GetStartDateTime(out eventStart, true);
				var gotEndDateTime = GetEndDateTime(out eventEnd, true);
				// Both getters run before this test, so each is called even when the other one
				// fails.
				if (gotStartDateTime && gotEndDateTime)
				{
					var occurrence = new Appointment(eventStart, eventEnd);
					UpdateAppointment(occurrence, eventStart, eventEnd);
					await ((ControlEventActionTextMessage) sender).SendTextMessage(occurrence);
					// The temporary appointment is disposed once sending finishes, because it
					// never becomes part of the calendar.
					occurrence.Dispose();
				}
			}
			catch (Exception ex)
			{
				ErrorHandler.DisplayError(ex);
			}
		}

		/// <summary>
		/// Dispatches on the tool's Key string, and keys not listed here do nothing. Any exception
		/// from a case is shown to the user instead of being passed on.
		/// </summary>
		private async void ultraToolbarsManager_ToolClick(object sender, ToolClickEventArgs e)
		{
			try
			{
				var calendarData = Utilities.GetCalendarData(GetCurrentCalendar());

				switch (e.Tool.Key)
				{
					case "Email":
						Email();
						break;

					case "Delete":
						await Delete();
						break;

					case "Save and Close":
						await SaveAndClose();
						break;

					case "Save":
						// A new event that was added stays in the calendar: saving again edits it.
						if (await Save() && m_closeForm)
							m_isExistingAppointment = true;
						break;

					// A fresh event for the same owner is created only after a successful save. It
					// keeps the all-day setting, gets an empty recurrence if the old event
					// recurred, and the controls are then reloaded for it.
					case "Save and New Event":
						if (await Save())
						{
							var newAppointment = m_mainForm.CreateNewEvent(m_appointment.Owner);
							m_isExistingAppointment = false;
							m_isPreviousVariance = false;
							if (m_appointment.AllDayEvent)
								newAppointment.AllDayEvent = true;
							if (m_appointment.Recurrence != null)
								newAppointment.Recurrence = new AppointmentRecurrence();
							m_appointment = newAppointment;
							InitializeControls();
						}

						break;

					case "Close":
						// Setting this lets FormEvent_FormClosing allow the close, unless its save
						// prompt below changes the flag.
						m_closeForm = true;
						Close();
						break;

					// Mirrors the Next Event case, but passes false to GetNextAppointment instead
					// of true.
					case "Previous Event":
						var previousAppointment = Utilities.GetNextAppointment(m_appointment, m_calendarInfo, false);
						if (previousAppointment != null)
						{
							var continueLoad = true;
							if (m_dirtyFlag)
								continueLoad = await Save();
							if (continueLoad)
							{
								m_isExistingAppointment = true;
								m_isPreviousVariance = previousAppointment.IsVariance;
								m_appointment = previousAppointment;
								// Remembers the selected tab so the loaded event opens on the same
								// tab. The main form's selection is also moved to the new event.
								m_initialTab = ultraTabControl.SelectedTab.Key;
								m_mainForm.SelectAppointment(m_appointment);
								InitializeControls();
							}
						}

						break;

					case "Next Event":
						var nextAppointment = Utilities.GetNextAppointment(m_appointment, m_calendarInfo, true);
						if (nextAppointment != null)
						{
							var continueLoad = true;
							if (m_dirtyFlag)
								continueLoad = await Save();
							if (continueLoad)
							{
								m_isExistingAppointment = true;
								m_isPreviousVariance = nextAppointment.IsVariance;
								m_appointment = nextAppointment;
								m_initialTab = ultraTabControl.SelectedTab.Key;
								m_mainForm.SelectAppointment(m_appointment);
								InitializeControls();
							}
						}

						break;

					// Both defaults tools only open the upgrade form and do not load or save
					// anything.
					case "Load From Defaults":
						Utilities.MainForm.ShowUpgradeToProForm(this);
						break;

					case "Save As Defaults":
						Utilities.MainForm.ShowUpgradeToProForm(this);
						break;

					case TOOL_LOCK:
						ToggleLock();
						break;

					case "Help":
						Utilities.ShowHelp(this, "eventeditorwindow.html");
						break;

					case "Print":
						await Print();
						break;
				}
			}
			catch (Exception ex)
			{
				ErrorHandler.DisplayError(ex);
			}
		}

		/// <summary>
		/// With unsaved changes the user is asked whether to save: Yes saves, Cancel keeps the form
		/// open, and No closes without saving. After a close is cancelled, m_closeForm is reset to
		/// true so the next attempt is not blocked by a stale false.
		/// </summary>
		private async void FormEvent_FormClosing(object sender, FormClosingEventArgs e)
		{
			try
			{
				if (m_dirtyFlag)
				{
					var result = FormMessageBox.Show(this, SR.GetString("SAVE_CHANGES_MESSAGE"), SR.GetString("SAVE_CHANGES_TITLE"),
						MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
					if (result == DialogResult.Yes)
					{
						// Save runs to its end before this handler returns. The form stays open
						// when the save fails or is refused (m_closeForm false).
						m_closeForm = await Save() && m_closeForm;
					}
					else if (result == DialogResult.Cancel)
						m_closeForm = false;
					else
						m_closeForm = true;
				}

				if (!m_closeForm)
				{
					e.Cancel = true;
					m_closeForm = true;
				}
				else if (m_appointment == m_mainForm.DetailsPane.CurrentObject)
					m_mainForm.DetailsPane.RefreshDetails();
			}
			catch (Exception ex)
			{
				ErrorHandler.DisplayError(ex);
			}
		}

		/// <summary>
		/// Follows the same temporary-appointment steps as sending a text message, but passes the
		/// appointment to PrintDetailsHTML. Errors are recorded with StackError and rethrown to the
		/// caller instead of being shown here.
		/// </summary>
		private async System.Threading.Tasks.Task ControlAttendRequestActionEmail_PreviewClicked(object sender, EventArgs e)
		{
			try
			{
				DateTime eventStart, eventEnd;
				var gotStartDateTime = GetStartDateTime(out eventStart, true);
				var gotEndDateTime = GetEndDateTime(out eventEnd, true);
				if (gotStartDateTime && gotEndDateTime)
				{
					var occurrence = new Appointment(eventStart, eventEnd);
					UpdateAppointment(occurrence, eventStart, eventEnd);
					await Utilities.PrintDetailsHTML(occurrence, false);
					occurrence.Dispose();
				}
			}
			catch (Exception ex)
			{
				ErrorHandler.StackError(ex);
				throw ex;
			}
		}

		/// <summary>
		/// Runs Save without awaiting it, for callers that cannot await. Errors are shown, and the
		/// bool result is discarded.
		/// </summary>
		private async void SaveWithErrorHandling()
		{
			try
			{
				await Save();
			}
			catch (Exception ex)
			{
				ErrorHandler.DisplayError(ex);
			}
		}

		#endregion
	}
}
