/*
 * Event-editor handlers that keep the date, time, all-day, duration and recurrence controls
 * consistent with each other and copy start, end, all-day and recurring values into
 * controlEventActions. Most handlers set m_dirtyFlag only once m_initialized is true, so values
 * set while the dialog is being filled do not mark it changed. Editing the duration rebuilds the
 * end date and time from the start plus m_trueDuration, clearing m_processEvents around those
 * writes so any duration ValueChanged raised meanwhile skips its recalculation. The preview
 * handlers build a temporary Appointment from the current start and end through UpdateAppointment
 * and pass it to a reminder window, desktop alert, voice reminder or voice message. Exceptions
 * inside handlers are shown through ErrorHandler.DisplayError rather than propagated.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Data;
using System.Text;
using System.IO;
using System.Net.Mail;

using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinSchedule;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinTabControl;

using Pribedex.Applications.Selmezo.Data;
using DayOfWeek = System.DayOfWeek;


namespace Pribedex.Applications.Selmezo
{
	public partial class FormEvent : LocalizableForm
	{
		/// <summary>
		/// Refreshes the warning, then copies the all-day flag and the new start into
		/// controlEventActions, but only when GetStartDateTime can produce a start value; if it
		/// cannot, the actions control keeps its previous start.
		/// </summary>
		private void ultraCalendarComboStartDate_ValueChanged(object sender, System.EventArgs e)
		{
			try
			{
				UpdateWarning();

				DateTime startDateTime;
				if (controlEventActions != null && 
					GetStartDateTime(out startDateTime, false))
				{
                    controlEventActions.AllDay = ultraCheckEditorAllDay.Checked;
					controlEventActions.StartTime = startDateTime;
				}
				// Title and dirty flag are skipped while the form is still initializing, so
				// loading an existing event does not count as an edit.
				if (m_initialized)
				{
					UpdateFormTitle();
					m_dirtyFlag = true;
				}
            }
			catch (Exception ex)
			{
                ErrorHandler.DisplayError(ex);
			}
		}

		/// <summary>
		/// Mirror of the start-date handler for the end side; the all-day flag is copied again so
		/// controlEventActions never receives an end time without the matching all-day state.
		/// </summary>
		private void ultraCalendarComboEndDate_ValueChanged(object sender, System.EventArgs e)
		{
			try
			{
                UpdateWarning();

                DateTime endDateTime;
                if (controlEventActions != null && 
					GetEndDateTime(out endDateTime, false))
				{
                    controlEventActions.AllDay = ultraCheckEditorAllDay.Checked;
					controlEventActions.EndTime = endDateTime;
				}

				if (m_initialized)
				{
					m_dirtyFlag = true;
					UpdateFormTitle();
				}
			}
			catch (Exception ex)
			{
                ErrorHandler.DisplayError(ex);
			}
		}

		/// <summary>
		/// Toggling all-day shows or hides both time pickers, recomputes m_trueDuration and the
		/// duration text, swaps the start and end labels between time and date wording, and pushes
		/// the new values into controlEventActions.
		/// </summary>
		private void ultraCheckEditorAllDay_CheckedChanged(object sender, System.EventArgs e)
		{
			try
			{
				controlTimePickerDropDownStartTime.Visible = !ultraCheckEditorAllDay.Checked;
				controlTimePickerDropDownEndTime.Visible = !ultraCheckEditorAllDay.Checked;

				UpdateAvailableDurations();

				DateTime tempStartDate;
				DateTime tempEndDate;
				tempStartDate = DateTime.MinValue;
				tempEndDate = DateTime.MinValue;

				// Timed event: duration is simply end minus start as read through GetStartDateTime
				// and GetEndDateTime.
				if (ultraCheckEditorAllDay.Checked == false)
				{
					GetStartDateTime(out tempStartDate, false);
					GetEndDateTime(out tempEndDate, false);

					m_trueDuration = tempEndDate - tempStartDate;
					ultraComboEditorDuration.Text = Utilities.GetDurationString(tempStartDate, tempEndDate);
					ultraLabelStartTime.Text = SR.GetString("START_TIME_LABEL");
					ultraLabelEndTime.Text = SR.GetString("END_TIME_LABEL");
				}
				else
				{
					// All-day event: pickers are pinned to 00:00 and 23:59, and the duration is
					// taken from the date combos' text alone.
					controlTimePickerDropDownStartTime.Value = new TimeSpan(0, 0, 0);
					controlTimePickerDropDownEndTime.Value = new TimeSpan(23, 59, 0);
					ultraLabelStartTime.Text = SR.GetString("START_DATE_LABEL");
					ultraLabelEndTime.Text = SR.GetString("END_DATE_LABEL");

					tempStartDate = DateTime.Today;
					tempEndDate = DateTime.Today;
					DateTime.TryParse(ultraCalendarComboStartDate.Text, out tempStartDate);
					DateTime.TryParse(ultraCalendarComboEndDate.Text, out tempEndDate);
					// The end date is advanced one day so the span counts both days inclusively,
					// e.g. start 3 Mar and end 3 Mar give one day, start 3 Mar and end 5 Mar give
					// three days.
					tempEndDate = tempEndDate.AddDays(1);

					m_trueDuration = tempEndDate - tempStartDate;
					ultraComboEditorDuration.Text = Utilities.GetDurationString(tempStartDate, tempEndDate);
				}

				// Runs after the pickers and labels above have been updated, so the values passed
				// to controlEventActions are read after the all-day switch.
				if (controlEventActions != null)
				{
					if (GetStartDateTime(out tempStartDate, false))
					{
                        controlEventActions.AllDay = ultraCheckEditorAllDay.Checked;
						controlEventActions.StartTime = tempStartDate;
					}

					if (GetEndDateTime(out tempEndDate, false))
					{
						controlEventActions.EndTime = tempEndDate;
					}

					controlEventActions.IsRecurring = ultraCheckEditorRecurrence.Checked;
				}

                UpdateWarning();

                // Layout is recalculated only after initialization, following the time pickers
                // being shown or hidden above.
                if (m_initialized)
				{
					InitializeControlPositions();

					UpdateFormTitle();
					m_dirtyFlag = true;
                }
            }
			catch (Exception ex)
			{
                ErrorHandler.DisplayError(ex);
			}
		}

		/// <summary>
		/// Enables the recurrence groups and mirrors the recurring flag into controlEventActions;
		/// turning recurrence on seeds the weekly day boxes and the range end from the current
		/// dates.
		/// </summary>
		private void ultraCheckEditorRecurrence_CheckedChanged(object sender, System.EventArgs e)
		{
			try
			{
				if (controlEventActions != null)
				{
					controlEventActions.IsRecurring = ultraCheckEditorRecurrence.Checked;
				}

				// The Completed box is hidden for a recurring event unless m_appointment has a
				// RecurringAppointmentRoot; m_appointment must be non-null whenever recurrence is
				// checked.
				this.ultraCheckEditorCompleted.Visible = !ultraCheckEditorRecurrence.Checked || m_appointment.RecurringAppointmentRoot != null;

				ultraGroupBoxRecurrenceRange.Enabled = ultraCheckEditorRecurrence.Checked;
				ultraGroupBoxRecurrencePattern.Enabled = ultraCheckEditorRecurrence.Checked;
				
				if(ultraCheckEditorRecurrence.Checked == true)
				{
					DateTime tempStartDate = DateTime.Today;
					DateTime tempEndDate = DateTime.Today;
					DateTime.TryParse(ultraCalendarComboStartDate.Text, out tempStartDate);
					DateTime.TryParse(ultraCalendarComboEndDate.Text, out tempEndDate);

					// Exactly one weekday box is checked, the one matching the start date, e.g. a
					// start on Wednesday leaves only Wednesday checked; each assignment can raise
					// that box's CheckedChanged handler.
					ultraCheckEditorSunday.Checked = (tempStartDate.DayOfWeek == DayOfWeek.Sunday);
					ultraCheckEditorMonday.Checked = (tempStartDate.DayOfWeek == DayOfWeek.Monday);
					ultraCheckEditorTuesday.Checked = (tempStartDate.DayOfWeek == DayOfWeek.Tuesday);
					ultraCheckEditorWednesday.Checked = (tempStartDate.DayOfWeek == DayOfWeek.Wednesday);
					ultraCheckEditorThursday.Checked = (tempStartDate.DayOfWeek == DayOfWeek.Thursday);
					ultraCheckEditorFriday.Checked = (tempStartDate.DayOfWeek == DayOfWeek.Friday);
					ultraCheckEditorSaturday.Checked = (tempStartDate.DayOfWeek == DayOfWeek.Saturday);

					// The recurrence range end defaults to the event's end date as parsed from the
					// combo text.
					ultraCalendarComboRecurrenceEnd.Value = tempEndDate;

					ultraTabControl.Tabs[TAB_RECURRENCE].Appearance.FontData.Bold = DefaultableBoolean.True;
				}
				else
				{
					ultraTabControl.Tabs[TAB_RECURRENCE].Appearance.FontData.Bold = DefaultableBoolean.False;
				}
				// The tab text is cleared and then reassigned, so it is set again after the bold
				// change even though the string itself is unchanged; TAB_RECURRENCE serves both as
				// the tab key and as the resource key for its caption.
				ultraTabControl.Tabs[TAB_RECURRENCE].Text = "";
				ultraTabControl.Tabs[TAB_RECURRENCE].Text = SR.GetString(TAB_RECURRENCE);

                if (m_initialized)
                {
                    m_dirtyFlag = true;
                }

                UpdateWarning();
            }
			catch (Exception ex)
			{
				ErrorHandler.DisplayError( ex );
			}
		}

		/// <summary>
		/// Each weekday box passes itself to ValidateDaysOfWeek, which receives the box that just
		/// changed, and marks the form dirty once initialized; the seven handlers differ only in
		/// the box they pass.
		/// </summary>
		private void ultraCheckEditorSunday_CheckedChanged(object sender, System.EventArgs e)
		{
			ValidateDaysOfWeek(ultraCheckEditorSunday);
            if (m_initialized)
            {
                m_dirtyFlag = true;
            }
        }

        private void ultraCheckEditorMonday_CheckedChanged(object sender, System.EventArgs e)
		{
			ValidateDaysOfWeek(ultraCheckEditorMonday);
            if (m_initialized)
            {
                m_dirtyFlag = true;
            }
        }
		
		private void ultraCheckEditorTuesday_CheckedChanged(object sender, System.EventArgs e)
		{
			ValidateDaysOfWeek(ultraCheckEditorTuesday);
            if (m_initialized)
            {
                m_dirtyFlag = true;
            }
        }

		private void ultraCheckEditorWednesday_CheckedChanged(object sender, System.EventArgs e)
		{
			ValidateDaysOfWeek(ultraCheckEditorWednesday);
            if (m_initialized)
            {
                m_dirtyFlag = true;
            }
        }

		private void ultraCheckEditorThursday_CheckedChanged(object sender, System.EventArgs e)
		{
			ValidateDaysOfWeek(ultraCheckEditorThursday);
            if (m_initialized)
            {
                m_dirtyFlag = true;
            }
        }

		private void ultraCheckEditorFriday_CheckedChanged(object sender, System.EventArgs e)
		{
			ValidateDaysOfWeek(ultraCheckEditorFriday);
            if (m_initialized)
            {
                m_dirtyFlag = true;
            }
        }

		private void ultraCheckEditorSaturday_CheckedChanged(object sender, System.EventArgs e)
		{
			ValidateDaysOfWeek(ultraCheckEditorSaturday);
            if (m_initialized)
            {
                m_dirtyFlag = true;
            }
        }
		
		/// <summary>
		/// Parses the typed duration (lower-cased) relative to the current start; a parse failure
		/// sets Cancel, which keeps focus in the duration combo, while success stores the parsed
		/// span in m_trueDuration.
		/// </summary>
		private void ultraComboEditorDuration_Validating(object sender, CancelEventArgs e)
		{
			try
			{
				DateTime start = DateTime.Today;
				// If no start can be read, validation is neither cancelled nor applied, and the
				// text is accepted unchanged.
				if (GetStartDateTime(out start, false))
				{
					TimeSpan duration = new TimeSpan();
                    bool success = Utilities.StringToTimespan(start, ultraComboEditorDuration.Text.ToLower(), ref duration);

					e.Cancel = !success;
					if (success)
					{
						m_trueDuration = duration;
					}
				}
			}
			catch (Exception ex)
			{
                ErrorHandler.DisplayError(ex);
			}
		}

		private void ultraComboEditorDuration_ValueChanged(object sender, System.EventArgs e)
		{
			try
			{
				// don't try to modify any values if we're just initializing the dialog
				if (m_processEvents)
				{
					DateTime startDate = new DateTime();
					if (GetStartDateTime(out startDate, false))
					{
						bool processed = false;

						// All-day durations are rounded up to whole days with a minimum of one,
						// e.g. 25 hours gives 25/24 = 1.04, rounded up to 2 days, and zero hours
						// gives 0, raised to 1 day.
						if(ultraCheckEditorAllDay.Checked == true)
						{
							startDate = startDate.Date;
							int dayCount = Convert.ToInt32(Math.Ceiling(m_trueDuration.TotalHours / 24));
							
							if (dayCount <= 0)
								dayCount = 1;

							TimeSpan newDuration = new TimeSpan(dayCount, 0, 0, 0);
							
							// The rounded value replaces m_trueDuration only for a manual entry;
							// otherwise the precise span computed by the all-day handler is kept.
							if (this.ActiveControl == ultraComboEditorDuration)
							{
								// only update the true duration if this was a manual entry, otherwise
								// this event is a response to the automatic event triggered by changing
								// the value of ultraCheckEditorAllDay
								m_trueDuration = newDuration;
							}
							string newDurationString = Utilities.GetDurationString(startDate, startDate + newDuration);

							// The text is normalized only outside edit mode, so the user's typing
							// is never overwritten; when it is rewritten, processed skips the
							// end-date recalculation for this pass.
							if (ultraComboEditorDuration.Text != newDurationString &&
								!this.ultraComboEditorDuration.IsInEditMode)
							{
								ultraComboEditorDuration.Text = newDurationString;
								processed = true;
							}
						}
						// Reached for timed events, or for all-day events whose text is already
						// normalized or still being edited; here the end date and time are derived
						// from start plus m_trueDuration.
						if (processed == false)
						{
							// While the user is typing, each parsable intermediate text
							// immediately becomes the new m_trueDuration; unparsable text leaves
							// the previous duration in place.
							if (this.ultraComboEditorDuration.IsInEditMode)
							{
                                TimeSpan tempSpan = new TimeSpan();
                                bool success = Utilities.StringToTimespan(startDate, ultraComboEditorDuration.Text.ToLower(), ref tempSpan);

								if (success)
								{
									// check to see if the correct portion of the string was entered.  if that's the case, set the new default duration.
									m_trueDuration = tempSpan;
								}
							}

							DateTime newEndDateTime;
                            // All-day end is start date plus whole days minus one second, e.g.
                            // start 3 Mar with 2 days gives 5 Mar 00:00 minus 1 s, which is 4 Mar
                            // 23:59:59, so the end date combo shows 4 Mar.
                            if (ultraCheckEditorAllDay.Checked)
                            {
                                newEndDateTime = startDate.Date + m_trueDuration;
                                newEndDateTime = newEndDateTime.AddSeconds(-1);
                            }
                            else
                            {
                                // Timed end is start plus duration, e.g. 09:00 plus 1:30 gives
                                // 10:30, possibly on a later date.
                                newEndDateTime = startDate + m_trueDuration;
                            }

                            // The formatted end time is compared with the picker's text so the
                            // picker is only written when the displayed time actually differs.
                            String newEndTimeString = Utilities.GetShortTimeString(newEndDateTime);
                            DateTime endDatePart = DateTime.Today;
                            DateTime.TryParse(ultraCalendarComboEndDate.Text, out endDatePart);

                            // The end date combo is compared with the parsed combo text and
                            // written only when the date differs, with m_processEvents cleared
                            // around the write.
                            if (endDatePart != newEndDateTime.Date)
                            {
                                this.m_processEvents = false;
                                ultraCalendarComboEndDate.Value = newEndDateTime.Date;
                                this.m_processEvents = true;
                            }
                            
                            // The end time picker is only adjusted for timed events, since all-day
                            // events keep it pinned at 23:59.
                            if (!ultraCheckEditorAllDay.Checked && controlTimePickerDropDownEndTime.Text != newEndTimeString)
							{
                                this.m_processEvents = false;
                                controlTimePickerDropDownEndTime.Value = newEndDateTime.TimeOfDay;
                                this.m_processEvents = true;
							}
						}
					}
				}
				if (m_initialized)
				{
					m_dirtyFlag = true;
					UpdateFormTitle();
				}
			}
			catch (Exception ex)
			{
				// Restores m_processEvents so an exception thrown between clearing and restoring
				// it cannot leave duration processing switched off.
				this.m_processEvents = true;
                ErrorHandler.DisplayError(ex);
			}
		}

		/// <summary>
		/// Hides all four pattern panels, then shows only the one for the chosen pattern after
		/// resetting its controls to defaults derived from the start date; a value matching none of
		/// the cases leaves every panel hidden.
		/// </summary>
		private void ultraOptionSetRecurrencePattern_ValueChanged(object sender, System.EventArgs e)
		{
			try
			{
				panelRecurrenceDaily.Hide();
				panelRecurrenceWeekly.Hide();
				panelRecurrenceMonthly.Hide();
				panelRecurrenceYearly.Hide();

				DateTime startDate = DateTime.Today;
                // The start date comes from the combo text, so the pattern defaults ignore the
                // start time.
                DateTime.TryParse(ultraCalendarComboStartDate.Text, out startDate);

				switch (ultraOptionSetRecurrencePattern.Value.ToString()) 
				{
					case "Daily":
						ultraOptionSetDaily.CheckedIndex = 0;
                        ultraNumericEditorDaily.Value = 1;
                        panelRecurrenceDaily.Show();
						break;

					// Weekly resets the interval to one and checks only the start date's weekday,
					// e.g. a start on Tuesday 14 May checks Tuesday alone.
					case "Weekly":
                        ultraNumericEditorWeekly.Value = 1;

						ultraCheckEditorSunday.Checked = (startDate.DayOfWeek == DayOfWeek.Sunday);
						ultraCheckEditorMonday.Checked = (startDate.DayOfWeek == DayOfWeek.Monday);
						ultraCheckEditorTuesday.Checked = (startDate.DayOfWeek == DayOfWeek.Tuesday);
						ultraCheckEditorWednesday.Checked = (startDate.DayOfWeek == DayOfWeek.Wednesday);
						ultraCheckEditorThursday.Checked = (startDate.DayOfWeek == DayOfWeek.Thursday);
						ultraCheckEditorFriday.Checked = (startDate.DayOfWeek == DayOfWeek.Friday);
						ultraCheckEditorSaturday.Checked = (startDate.DayOfWeek == DayOfWeek.Saturday);

						panelRecurrenceWeekly.Show();
						break;

					// Monthly defaults to the first option, using the start's day number (14 for
					// 14 May) every month, and also pre-fills the alternate weekday-occurrence
					// fields from the same date.
					case "Monthly":
						ultraOptionSetMonthlyDay.CheckedIndex = 0;
						ultraNumericEditorMonthlyDay.Value = startDate.Day;
						ultraNumericMonthlyDayRecurrence.Value = 1;

						ultraComboEditorMonthlyThePattern.Value = Utilities.DateToDayOfMonthOccurrenceString(startDate);
						ultraComboEditorMonthlyTheDay.Value = startDate.DayOfWeek.ToString();
						ultraNumericEditorMonthlyTheRecurrence.Value = 1;

						panelRecurrenceMonthly.Show();
						break;

					// Yearly defaults to the start's month and day (May and 14 for 14 May) and
					// pre-fills the weekday-occurrence alternative the same way.
					case "Yearly":

						ultraOptionSetYearly.CheckedIndex = 0;

						ultraComboEditorYearlyEveryMonth.Value = startDate.Month;
						ultraNumericEditorYearlyEveryDayOfMonth.Value = startDate.Day;

						ultraComboEditorYearlyThePattern.Value = Utilities.DateToDayOfMonthOccurrenceString(startDate);
						ultraComboEditorYearlyTheDay.Value = startDate.DayOfWeek.ToString();
						ultraComboEditorTheMonth.Value = startDate.Month;

						panelRecurrenceYearly.Show();
						break;

				}

				if (m_initialized)
				{
					m_dirtyFlag = true;
				}
			}
			catch (Exception ex)
			{
                ErrorHandler.DisplayError(ex);
			}
		}

		/// <summary>
		/// Option index 0 enables the every-N-days editor and its label; any other index disables
		/// them.
		/// </summary>
		private void ultraOptionSetDaily_ValueChanged(object sender, System.EventArgs e)
		{
			try
			{
				ultraNumericEditorDaily.Enabled = (ultraOptionSetDaily.CheckedIndex == 0);
				ultraLabelDays.Enabled = (ultraOptionSetDaily.CheckedIndex == 0);
                if (m_initialized)
                {
                    m_dirtyFlag = true;
                }
            }
			catch (Exception ex)
			{
                ErrorHandler.DisplayError(ex);
			}
		}
		
		/// <summary>
		/// Index 0 enables the day-number controls and index 1 the weekday-occurrence controls, so
		/// at most one group is editable at a time.
		/// </summary>
		private void ultraOptionSetMonthlyDay_ValueChanged(object sender, System.EventArgs e)
		{
			try
			{
				ultraNumericEditorMonthlyDay.Enabled = (ultraOptionSetMonthlyDay.CheckedIndex == 0);
				ultraLabelMonthly1.Enabled = (ultraOptionSetMonthlyDay.CheckedIndex == 0);
				ultraNumericMonthlyDayRecurrence.Enabled = (ultraOptionSetMonthlyDay.CheckedIndex == 0);
				ultraLabelMonthly2.Enabled = (ultraOptionSetMonthlyDay.CheckedIndex == 0);
				ultraComboEditorMonthlyThePattern.Enabled = (ultraOptionSetMonthlyDay.CheckedIndex == 1);
				ultraComboEditorMonthlyTheDay.Enabled = (ultraOptionSetMonthlyDay.CheckedIndex == 1);
				ultraLabelMonthly3.Enabled = (ultraOptionSetMonthlyDay.CheckedIndex == 1);
				ultraNumericEditorMonthlyTheRecurrence.Enabled = (ultraOptionSetMonthlyDay.CheckedIndex == 1);
				ultraLabelMonthly4.Enabled = (ultraOptionSetMonthlyDay.CheckedIndex == 1);

                if (m_initialized)
				{
					m_dirtyFlag = true;
				}
			}
			catch (Exception ex)
			{
                ErrorHandler.DisplayError(ex);
			}
		}
		
		/// <summary>
		/// Index 0 enables the fixed month-and-day controls and index 1 the weekday-occurrence
		/// controls and their year interval; the two groups never overlap.
		/// </summary>
		private void ultraOptionSetYearly_ValueChanged(object sender, System.EventArgs e)
		{
			try
			{
				ultraComboEditorYearlyEveryMonth.Enabled = (ultraOptionSetYearly.CheckedIndex == 0);
				ultraNumericEditorYearlyEveryDayOfMonth.Enabled = (ultraOptionSetYearly.CheckedIndex == 0);
				ultraComboEditorYearlyThePattern.Enabled = (ultraOptionSetYearly.CheckedIndex == 1);
				ultraComboEditorYearlyTheDay.Enabled = (ultraOptionSetYearly.CheckedIndex == 1);
				ultraLabelYearly1.Enabled = (ultraOptionSetYearly.CheckedIndex == 1);
				ultraLabelYearlyOfEvery1.Enabled = (ultraOptionSetYearly.CheckedIndex == 0);
				ultraNumericEditorYearly1.Enabled = (ultraOptionSetYearly.CheckedIndex == 0);
				ultraLabelYears1.Enabled = (ultraOptionSetYearly.CheckedIndex == 0);
				ultraLabelYearlyOfEvery2.Enabled = (ultraOptionSetYearly.CheckedIndex == 0);
				ultraNumericEditorYearly2.Enabled = (ultraOptionSetYearly.CheckedIndex == 1);
				ultraLabelYears2.Enabled = (ultraOptionSetYearly.CheckedIndex == 1);
				ultraComboEditorTheMonth.Enabled = (ultraOptionSetYearly.CheckedIndex == 1);

                if (m_initialized)
				{
					m_dirtyFlag = true;
				}
			}
			catch (Exception ex)
			{
                ErrorHandler.DisplayError(ex);
			}
		}

		/// <summary>
		/// Index 1 enables the occurrence count and index 2 the end date picker; any other index
		/// disables both.
		/// </summary>
		private void ultraOptionSetRecurrenceEnd_ValueChanged(object sender, System.EventArgs e)
		{
			try
			{
				ultraNumericEditorRecurrenceEnd.Enabled = (ultraOptionSetRecurrenceEnd.CheckedIndex == 1);
				ultraLabelRangeOccurrences.Enabled = (ultraOptionSetRecurrenceEnd.CheckedIndex == 1);
				ultraCalendarComboRecurrenceEnd.Enabled = (ultraOptionSetRecurrenceEnd.CheckedIndex == 2);

                if (m_initialized)
				{
					m_dirtyFlag = true;
				}
			}
			catch (Exception ex)
			{
                ErrorHandler.DisplayError(ex);
			}
		}

		/// <summary>
		/// The form title is refreshed even during initialization, but the dirty flag is only set
		/// afterwards.
		/// </summary>
		private void ultraTextEditorTitle_ValueChanged(object sender, System.EventArgs e)
		{
            try
			{
                UpdateFormTitle();

                if (m_initialized)
				{
					m_dirtyFlag = true;
				}
			}
			catch (Exception ex)
			{
                ErrorHandler.DisplayError(ex);
			}
		}

        /// <summary>
        /// Shows the popup reminder for a temporary appointment built from the current form values;
        /// nothing is shown when either the start or end cannot be read.
        /// </summary>
        private void controlEventActions_PopupReminderPreviewCommanded(object sender, EventArgs e)
		{
            try
            {
                FormReminders reminderWindow = new FormReminders();
                reminderWindow.CalendarInfo = m_calendarInfo;

                DateTime startTime;
                DateTime endTime;

                startTime = DateTime.MinValue;
                endTime = DateTime.MinValue;

                bool timeSuccess1 = GetStartDateTime(out startTime, true);
                bool timeSuccess2 = GetEndDateTime(out endTime, true);

                if (timeSuccess1 && timeSuccess2)
                {
                    // The popup reminder is re-enabled on controlEventActions before the temporary
                    // appointment is built and previewed.
                    controlEventActions.ReenablePopupReminder();
                    Appointment appt = new Appointment(startTime, endTime);
                    UpdateAppointment(appt, startTime, endTime);
                    m_mainForm.UpdateAppointmentAppearance(appt);

                    reminderWindow.PreviewAppointment = appt;

                    reminderWindow.AddReminder(appt, 0);
                    // Shown modally, so the temporary appointment is disposed only after the
                    // reminder window closes; the window itself is disposed whether or not a
                    // preview was shown.
                    reminderWindow.ShowDialog(this);
                    appt.Dispose();
                }

                reminderWindow.Dispose();
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError( ex );
            }
        }

		/// <summary>
		/// Previews the desktop alert, building m_previewAppointment once; while that field is
		/// non-null, a further request shows nothing new.
		/// </summary>
		private void controlEventActions_DesktopAlertPreviewCommanded(object sender, EventArgs e)
		{
			try
			{
				DateTime startTime;
				DateTime endTime;

				startTime = DateTime.MinValue;
				endTime = DateTime.MinValue;

				bool timeSuccess1 = GetStartDateTime(out startTime, true);
				bool timeSuccess2 = GetEndDateTime(out endTime, true);

				if (timeSuccess1 && timeSuccess2)
				{
					controlEventActions.ReenableDesktopAlert();
					if (m_previewAppointment == null)
					{
						m_previewAppointment = new Appointment(startTime, endTime);
						UpdateAppointment(m_previewAppointment, startTime, endTime);

						EventData ed = Utilities.GetEventData(m_previewAppointment);

						string strTitle = m_previewAppointment.Subject;
						string strDescription = "";
						System.Drawing.Image icon = Utilities.GetDesktopAlertImage(m_previewAppointment);

						// Ampersands and angle brackets in the title are replaced with spaces,
						// while the description below is joined with literal "<br/>" breaks.
						strTitle = strTitle.Replace("&", " ");
						strTitle = strTitle.Replace("<", " ");

						// All-day events show one date when start and end fall on the same day,
						// otherwise start and end dates; timed events show start and end times.
						if(m_previewAppointment.AllDayEvent == true)
						{
							if (m_previewAppointment.StartDateTime.Date == m_previewAppointment.EndDateTime.Date)
							{
								strDescription = SR.GetString("DATE") + ": " + Utilities.GetFormattedDateTimeString(m_previewAppointment.StartDateTime, true, false);
							}
							else
							{
								strDescription = SR.GetString("START_DATE") + ": " + Utilities.GetFormattedDateTimeString(m_previewAppointment.StartDateTime, true, false) + "<br/>" + SR.GetString("END_DATE") + ": " + Utilities.GetFormattedDateTimeString(m_previewAppointment.EndDateTime, true, false);
							}
						}
						else
						{
							strDescription = SR.GetString("START_TIME") + ": " + Utilities.GetFormattedDateTimeString(m_previewAppointment.StartDateTime, false, false) + "<br/>" + SR.GetString("END_TIME") + ": " + Utilities.GetFormattedDateTimeString(m_previewAppointment.EndDateTime, false, false);
						}

						if(m_previewAppointment.Location.Length > 0)
						{
							strDescription += "<br/>" + SR.GetString("LOCATION") + ": " + m_previewAppointment.Location;
						}

						// The description is capped at 120 characters plus an ellipsis, so long
						// locations are cut off.
						if (strDescription.Length > 120)
						{
							strDescription = strDescription.Substring(0, 120) + "...";
						}

						UltraDesktopAlertShowWindowInfo da = new UltraDesktopAlertShowWindowInfo(strTitle, strDescription, icon);

						da.FooterText = SR.GetString("CLOSE_PREVIEW");

						// A voice reminder, when enabled, replaces the sound; otherwise the
						// configured sound name picks a system sound.
						if (ed.Reminder.DesktopAlert.PlayVoiceReminder == true)
						{
							m_mainForm.SpeakVoiceReminder(m_previewAppointment, ed.Reminder.DesktopAlert.VoiceReminderRepeatCount,
								ed.Reminder.DesktopAlert.VoiceReminderTemplate, ed.UID);
						}
						else
						{
							switch (ed.Reminder.DesktopAlert.Sound)
							{
								case "Asterisk":
									da.Sound = SoundEvents.Asterisk;
									break;
								case "Exclamation":
									da.Sound = SoundEvents.Exclamation;
									break;
								case "Hand":
									da.Sound = SoundEvents.Hand;
									break;
								case "Question":
									da.Sound = SoundEvents.Question;
									break;
								case "Windows Start":
									da.Sound = SoundEvents.Start;
									break;
								case "Windows Exit":
									da.Sound = SoundEvents.Exit;
									break;
								// Any other sound name is treated as a file path and played
								// through the shared m_soundPlayer, stopping whatever it was
								// playing first.
								default:

									if (File.Exists(ed.Reminder.DesktopAlert.Sound))
									{
										try
										{
											m_soundPlayer.Stop();
											m_soundPlayer.SoundLocation = ed.Reminder.DesktopAlert.Sound;

											try
											{
												if (ed.Reminder.DesktopAlert.LoopSoundFile == true)
												{
													m_soundPlayer.PlayLooping();
												}
												else
												{
													m_soundPlayer.Play();
												}
											}
											catch (System.InvalidOperationException)
											{
												FormMessageBox.Show(this, SR.GetString("DESKTOP_ALERT_COULD_NOT_PLAY_SPECIFIED_WAV"), SR.GetString("UNABLE_TO_PLAY_WAV_FILE"), MessageBoxButtons.OK, MessageBoxIcon.Information);
											}
										}
										catch (Exception)
										{
										}
									}

									break;
							}
						}

						m_mainForm.UpdateAppointmentAppearance(m_previewAppointment);

						// The preview appointment travels with the alert as its Data.
						da.Data = m_previewAppointment;

						this.ultraDesktopAlert.Show(da);
					}
				}
			}
			catch (Exception ex)
			{
                ErrorHandler.DisplayError(ex);
			}
		}

		/// <summary>
		/// Speaks the event's voice reminder once for a temporary appointment built from the
		/// current form values.
		/// </summary>
		private void controlEventActions_VoiceReminderPreviewCommanded(object sender, System.EventArgs e)
		{
			try
			{
				DateTime startTime;
				DateTime endTime;

				startTime = DateTime.MinValue;
				endTime = DateTime.MinValue;

				bool timeSuccess1 = GetStartDateTime(out startTime, true);
				bool timeSuccess2 = GetEndDateTime(out endTime, true);

				if (timeSuccess1 && timeSuccess2)
				{
					Appointment appt = new Appointment(startTime, endTime);
					UpdateAppointment(appt, startTime, endTime);
					// The EventData is read from the appointment's Tag as set by
					// UpdateAppointment; a Tag of another type throws and is reported through
					// ErrorHandler.
					EventData ed = ((SerializableEventData)appt.Tag).Data;
					m_mainForm.SpeakVoiceReminder(appt, RepeatCountEnum.singleTime,
						ed.Reminder.Voice.Template, ed.UID);
					appt.Dispose();
				}
			}
			catch (Exception ex)
			{
                ErrorHandler.DisplayError(ex);
			}
		}

		/// <summary>
		/// The sender is cast to ControlEventActionVoiceMessage, so this handler works only when
		/// raised by that control; the temporary appointment is disposed after the message is sent.
		/// </summary>
		private void controlEventActions_SendVoiceMessageCommanded(object sender, System.EventArgs e)
		{
			try
			{
				DateTime startTime;
				DateTime endTime;

				startTime = DateTime.MinValue;
				endTime = DateTime.MinValue;

				bool timeSuccess1 = GetStartDateTime(out startTime, true);
				bool timeSuccess2 = GetEndDateTime(out endTime, true);

				if (timeSuccess1 && timeSuccess2)
				{
					Appointment appt = new Appointment(startTime, endTime);
					UpdateAppointment(appt, startTime, endTime);

					((ControlEventActionVoiceMessage) sender).SendVoiceMessage(appt);

					appt.Dispose();
				}
			}
			catch (Exception ex)
			{
                ErrorHandler.DisplayError(ex);
			}
		}

		/// <summary>
		/// The sender is cast to ControlEventActionEmailReminder and its pending email is
		/// cancelled; a sender of another type is reported through ErrorHandler.
		/// </summary>
		private void controlEventActions_SendEmailCancelled(object sender, System.EventArgs e)
		{
			try
			{
				((ControlEventActionEmailReminder) sender).CancelEmail();
			}
			catch (Exception ex)
			{
                ErrorHandler.DisplayError(ex);
			}
		}

		/// <summary>
		/// Same pattern for text messages: the sender must be a ControlEventActionTextMessage.
		/// </summary>
		private void controlEventActions_SendTextMessageCancelled(object sender, System.EventArgs e)
		{
			try
			{
				((ControlEventActionTextMessage) sender).CancelTextMessage();
			}
			catch (Exception ex)
			{
                ErrorHandler.DisplayError(ex);
			}
		}
	}
}
