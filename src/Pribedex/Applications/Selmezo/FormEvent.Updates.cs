/*
 * Keeps the event editor form and its appointment in step. UpdateWarning decides from lock and
 * ownership state whether every editor control is read-only. When the form is editable it builds a
 * warning banner for past, conflicting or subscribed-calendar events, and it may switch a new
 * event to a writable calendar. UpdateStartTime, UpdateEndTime and UpdateDuration tie the start,
 * end and duration fields together through m_trueDuration. They clear m_processEvents around their
 * own control writes so that handlers checking the flag ignore those writes. UpdateAppointment
 * copies the form into an appointment's event data and resolves or creates the target calendar. It
 * sets m_assignToCalendar and m_targetCalendar so the caller can move an existing appointment, and
 * it stamps a new timestamp and sequence number only when the data really changed.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using DDay.iCal;
using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinSchedule;
using Infragistics.Win.UltraWinToolbars;
using ProtoBuf;
using Pribedex.Applications.Selmezo.Data;
using Pribedex.Applications.Selmezo.Properties;
using Resources = Pribedex.Applications.Selmezo.Properties.Resources;

namespace Pribedex.Applications.Selmezo
{
    public partial class FormEvent : LocalizableForm
    {
        /// <summary>
        /// Recomputes the read-only state and the warning banner. It first re-attaches the owner
        /// and may clear the lock, then decides read-only, then applies that to the controls. Only
        /// an editable event is checked for past, conflict and subscribed-calendar warnings, and
        /// the banner colours are applied last. Read-only takes priority, so a locked event never
        /// shows the past or conflict texts.
        /// </summary>
        private void UpdateWarning()
        {
            try
            {
                // Calls made before the form has finished loading are ignored, so controls that
                // are not yet filled are never read.
                if (!m_initialized)
                {
                    return;
                }

                string text = "";
                DateTime startDateTime = new DateTime();
                DateTime endDateTime = new DateTime();
                // startOk and endOk gate every time-based check below, so an unparsable date or
                // time field suppresses the past and conflict warnings instead of raising an
                // error.
                bool startOk = GetStartDateTime(out startDateTime, false);
                bool endOk = GetEndDateTime(out endDateTime, false);
                // Resolved from the calendar combo text. This is null when no owner with that name
                // carries calendar data, and the subscribed-calendar branch below may replace it
                // with a writable calendar.
                Infragistics.Win.UltraWinSchedule.Owner owner =
                    GetCurrentCalendar();
                EventData eventData = Utilities.GetEventData(m_appointment);

                // An appointment that carries only an owner key gets its Owner object back from
                // the calendar info, and the combo text is synced, so the lock checks below see a
                // real owner. A key that Owners does not contain leaves the appointment as it is.
                if (m_appointment.Owner == null && m_appointment.OwnerKey.Length > 0 &&
                    m_calendarInfo.Owners.Exists(m_appointment.OwnerKey))
                {
                    m_appointment.Owner = m_calendarInfo.Owners[m_appointment.OwnerKey];
                    ultraComboEditorCalendar.Text = m_appointment.Owner.Name;
                }

                // The appointment lock is cleared only when all of these hold: the owner exists
                // and is not locked, the event data itself is not locked, and Database reports the
                // current user as owner or contributor. An appointment locked through its previous
                // calendar therefore becomes editable once it sits in an unlocked one.
                if (m_appointment.Locked && m_appointment.Owner != null && !m_appointment.Owner.Locked &&
                    eventData.Locked == false && Database.Instance.IsOwnerOrContributor(m_appointment.Owner))
                {
                    m_appointment.Locked = false; // calendar was changed to unlock item.
                }

                // isReadonly can only become true while m_locked is set. The branches are tried in
                // order: a read-only meeting request, then the current user being the creator,
                // then a locked appointment or owner. If m_locked is set and none of them match,
                // the event stays editable.
                bool isReadonly = false;
                if (m_locked)
                {
                    // The null-conditional with ?? false treats an event with no meeting request
                    // as not read-only.
                    if (eventData.MeetingRequest?.IsReadOnly ?? false)
                    {
                        ultraLabelWarning.Text =
                            SR.GetString("EVENT_IS_READ_ONLY_CAN_CHANGE_REMINDER");
                        // The first and third branches hide the lock tool; the creator branch
                        // leaves it visible.
                        ultraToolbarsManager.Tools[TOOL_LOCK].SharedProps.Visible = false;
                        isReadonly = true;
                    }
                    else if (Utilities.IsCurrentUser(eventData.Creator,
                        Utilities.GetCurrentUsername(m_appointment.Owner)))
                    {
                        ultraLabelWarning.Text =
                            SR.GetString("EVENT_IS_READ_ONLY_CAN_CHANGE_REMINDER");
                        isReadonly = true;
                    }
                    else if (m_appointment.Locked || (m_appointment.Owner != null && m_appointment.Owner.Locked))
                    {
                        isReadonly = true;
                        ultraToolbarsManager.Tools[TOOL_LOCK].SharedProps.Visible = false;
                        ultraLabelWarning.Text =
                            SR.GetString("EVENT_IS_READ_ONLY_CAN_CHANGE_REMINDER");
                    }
                }

                // Applies the single isReadonly decision to every editor. Text and combo editors
                // use ReadOnly, and their first right-hand button is switched off separately;
                // check boxes, buttons, recipient lists and the Delete tool use Enabled.
                ultraLabelWarning.Visible = isReadonly;
                ultraTextEditorTitle.ReadOnly = isReadonly;
                ultraComboEditorLocation.ReadOnly = isReadonly;
                ultraComboEditorLocation.ButtonsRight[0].Enabled = !isReadonly;
                ultraComboEditorCategories.ReadOnly = isReadonly;
                ultraComboEditorCategories.ButtonsRight[0].Enabled = !isReadonly;
                ultraComboEditorCalendar.ReadOnly = isReadonly;
                controlPriorityCombo.ReadOnly = isReadonly;
                ultraCalendarComboStartDate.ReadOnly = isReadonly;
                ultraCalendarComboEndDate.ReadOnly = isReadonly;
                controlTimePickerDropDownStartTime.ReadOnly = isReadonly;
                controlTimePickerDropDownEndTime.ReadOnly = isReadonly;
                ultraCheckEditorAllDay.Enabled = !isReadonly;
                ultraComboEditorDuration.ReadOnly = isReadonly;
                // The recurrence box is also disabled for an occurrence that already belongs to a
                // series (RecurringAppointmentRoot set). The pattern and range groups are enabled
                // only when the event is editable and recurrence is ticked.
                ultraCheckEditorRecurrence.Enabled =
                    !isReadonly && m_appointment.RecurringAppointmentRoot == null;
                panelRecurrenceFill.Enabled = ultraCheckEditorRecurrence.Enabled;
                ultraGroupBoxRecurrencePattern.Enabled = !isReadonly && ultraCheckEditorRecurrence.Checked;
                ultraGroupBoxRecurrenceRange.Enabled = !isReadonly && ultraCheckEditorRecurrence.Checked;
                ultraButtonTo.Enabled = !isReadonly;
                ultraButtonCC.Enabled = !isReadonly;
                controlRecipientsRequired.Enabled = !isReadonly;
                controlRecipientsOptional.Enabled = !isReadonly;
                ultraToolbarsManager.Tools["Delete"].SharedProps.Enabled = !isReadonly;

                // These three controls can be null, as UpdateAppointment notes for auto-saves
                // after an import, so each one is checked before use.
                if (controlTextEditorDescription != null)
                {
                    controlTextEditorDescription.ReadOnly = isReadonly;
                }

                if (controlFileList != null)
                {
                    controlFileList.ReadOnly = isReadonly;
                }

                if (controlItemLinks != null)
                {
                    controlItemLinks.ReadOnly = isReadonly;
                }

                // A null colour means the default is restored at the end. Read-only uses amber
                // with black text, a conflict uses red with white text, and a past-only or
                // subscribed-only warning leaves both null.
                Color? backColor = null;
                Color? foreColor = null;
                if (isReadonly)
                {
                    ultraLabelWarning.Appearance.Image = Resources.GoldLock_16x16;

                    string description = controlTextEditorDescription != null
                        ? Utilities.HtmlToPlainText(controlTextEditorDescription.Text)
                        : m_appointment.Description;

                    backColor = Color.FromArgb(237, 200, 126);
                    foreColor = Color.Black;
                }
                else
                {
                    // In the editable path, warnings are concatenated into text in the order past,
                    // conflict, subscribed. An event that is both past and conflicting shows both
                    // messages in one banner.
                    ultraLabelWarning.Appearance.Image = null;

                    // Check for errors.
                    if (!ultraCheckEditorRecurrence.Checked && startOk && endOk)
                    {
                        if (ultraCheckEditorAllDay.Checked)
                        {
                            if (startDateTime < DateTime.Today)
                            {
                                text = SR.GetString("THIS_EVENT_OCCURS_IN_THE_PAST_");
                            }
                        }
                        else if (startDateTime < DateTime.Now)
                        {
                            text = SR.GetString("THIS_EVENT_OCCURS_IN_THE_PAST_");
                        }
                    }

                    // Conflicts are checked with the form's unsaved start and end rather than the
                    // appointment's stored times, so edits are checked before saving. Series roots
                    // and all-day events skip this check.
                    if (!m_appointment.IsRecurringAppointmentRoot && startOk && endOk &&
                        !ultraCheckEditorAllDay.Checked) // ignore recurring events
                    {
                        Appointment conflictingAppointment = Utilities.GetConflictingAppointment(
                            m_calendarInfo, m_appointment, startDateTime, endDateTime);
                        if (conflictingAppointment != null)
                        {
                            text += SR.GetString("THIS_EVENT_CONFLICTS_WITH_OTHER_EVENTS_");
                            // The conflict colours replace any earlier choice, so red wins over
                            // the default for a past event that also conflicts.
                            backColor = Color.FromArgb(255, 82, 38);
                            foreColor = Color.White;
                        }
                    }

                    if (owner != null)
                    {
                        CalendarData calData = Utilities.GetCalendarData(owner);
                        // Applies only to a new event that is not being rescheduled and whose
                        // calendar has subscribe data but no publish data.
                        // m_userWarnedAboutSubscribedCalendar is set afterwards whether or not a
                        // replacement was found, so later UpdateWarning calls neither switch
                        // calendars again nor repeat the message box.
                        if (!m_isExistingAppointment && !m_rescheduleInProgress && calData.Subscribe != null &&
                            calData.Publish == null)
                        {
                            // Calendar owner is a subscribed calendar so we need to change the caption.
                            // If the event is new, the calendar dropdown will be unknown or some subscribed calendar.
                            // So we default to the first available calendar we find, excluding "unassigned".
                            if (!m_userWarnedAboutSubscribedCalendar)
                            {
                                // Check if there is an available calendar that we can default to...
                                bool showWarning = true;
                                // Owners are tried in collection order. The first one that has
                                // SerializableCalendarData, is not the unassigned owner and is not
                                // locked is checked further.
                                foreach (Infragistics.Win.UltraWinSchedule.Owner o in m_calendarInfo.Owners)
                                {
                                    if (o != null && o.Tag is SerializableCalendarData && o != m_calendarInfo.Owners.UnassignedOwner &&
                                        o.Tag != null && !o.Locked)
                                    {
                                        // calendar is not locked and is not "unassigned".
                                        CalendarData cd = Utilities.GetCalendarData(o);
                                        // The candidate also needs the user not to be a mere
                                        // reader and the calendar to have publish data. On the
                                        // first such owner, the local owner, the appointment and
                                        // the combo all switch to it, its defaults are applied to
                                        // the event data, and the loop stops.
                                        if (Database.Instance.IsReader(o) == false && cd.Publish != null)
                                        {
                                            // calendar is not read-only, we have publish rights, and it is not a subscribed calendar.
                                            owner = o;
                                            m_appointment.Owner = o;
                                            ultraComboEditorCalendar.Text = owner.Name;
                                            showWarning = false;
                                            EventData eventData2 = Utilities.GetEventData(m_appointment);
                                            // Defaults come from the newly chosen calendar.
                                            Utilities.ApplyEventDefaults(cd, eventData2, m_appointment);

                                            break;
                                        }
                                    }
                                }

                                // When no writable calendar was found, the message box is shown
                                // once and the subscribed-calendar text is added to the banner.
                                if (showWarning)
                                {
                                    FormMessageBox.Show(this,
                                        SR.GetString("EVENT_BELONGS_TO_SUBSCRIBED_CALENDAR_CHANGES_WILL_BE_LOST"),
                                        SR.GetString("EVENT_BELONGS_TO_SUBSCRIBED_CALENDAR"), MessageBoxButtons.OK,
                                        MessageBoxIcon.Information);
                                    text += SR.GetString("THIS_EVENT_BELONGS_TO_A_SUBSCRIBED_CALENDAR_");
                                }
                            }

                            m_userWarnedAboutSubscribedCalendar = true;
                        }
                    }

                    // A non-empty text shows the banner with the warning icon; an empty text hides
                    // it.
                    if (text.Length > 0)
                    {
                        ultraLabelWarning.Text = text;
                        ultraLabelWarning.Visible = true;
                        ultraLabelWarning.Appearance.Image = Resources.WarningHS;
                    }
                    else
                    {
                        ultraLabelWarning.BringToFront();
                        ultraLabelWarning.Visible = false;
                    }
                }

                // A null colour resets the appearance, so a banner that was amber or red on an
                // earlier call goes back to the default once the cause is gone.
                if (backColor != null)
                {
                    ultraLabelWarning.Appearance.BackColor = (Color) backColor;
                }
                else
                {
                    ultraLabelWarning.Appearance.ResetBackColor();
                }

                if (foreColor != null)
                {
                    ultraLabelWarning.Appearance.ForeColor = (Color) foreColor;
                }
                else if (Utilities.ForceWhiteEditorLabels())
                {
                    foreColor = Color.White;
                }
                else
                {
                    ultraLabelWarning.Appearance.ResetForeColor();
                }
            }
            catch (Exception exc)
            {
                // As in each method here, the exception is recorded with ErrorHandler.StackError
                // and rethrown, so callers still see the failure.
                ErrorHandler.StackError(exc);
                throw;
            }
        }


        /// <summary>
        /// Moves the start so that it lies m_trueDuration before the end, and writes the date and
        /// the time of day into their separate controls. With an end of 11:30 and a duration of 1 h
        /// 30 min, the start becomes 10:00 on the same date. Nothing changes when the end fields do
        /// not parse.
        /// </summary>
        private void UpdateStartTime()
        {
            try
            {
                DateTime endDateTime = new DateTime();
                if (GetEndDateTime(out endDateTime, false))
                {
                    DateTime newValue = endDateTime - m_trueDuration;
                    ultraCalendarComboStartDate.Value = newValue.Date;
                    controlTimePickerDropDownStartTime.Value = newValue.TimeOfDay;
                }
            }
            catch (Exception exc)
            {
                ErrorHandler.StackError(exc);
                throw;
            }
        }

        /// <summary>
        /// Moves the end to the start plus m_trueDuration. For all-day events one second is taken
        /// off, so the end falls on the last second of the final day rather than the next midnight.
        /// An all-day start of 3 March 00:00 with a one-day duration gives 4 March 00:00, then 3
        /// March 23:59:59, so the end date control shows 3 March.
        /// </summary>
        private void UpdateEndTime()
        {
            try
            {
                DateTime startDateTime = new DateTime();
                if (GetStartDateTime(out startDateTime, false))
                {
                    DateTime newValue = startDateTime + m_trueDuration;
                    if (ultraCheckEditorAllDay.Checked)
                    {
                        newValue = newValue.AddSeconds(-1);
                    }

                    ultraCalendarComboEndDate.Value = newValue.Date;
                    controlTimePickerDropDownEndTime.Value = newValue.TimeOfDay;
                }
            }
            catch (Exception exc)
            {
                ErrorHandler.StackError(exc);
                throw;
            }
        }

        /// <summary>
        /// Rebuilds the duration choices. Minute and hour entries are offered only for timed
        /// events, so an all-day event can pick only whole days or weeks. The text shown in the
        /// combo is later turned back into a TimeSpan by Utilities.StringToTimespan in
        /// UpdateDuration.
        /// </summary>
        private void UpdateAvailableDurations()
        {
            try
            {
                // The list is cleared first, so switching All Day on and off does not duplicate
                // entries.
                ultraComboEditorDuration.Items.Clear();

                if (!ultraCheckEditorAllDay.Checked)
                {
                    ultraComboEditorDuration.Items.Add(string.Format(SR.GetString("N_MINUTES"), 0));
                    ultraComboEditorDuration.Items.Add(SR.GetString("ONE_MINUTE"));
                    ultraComboEditorDuration.Items.Add(string.Format(SR.GetString("N_MINUTES"), 5));
                    ultraComboEditorDuration.Items.Add(string.Format(SR.GetString("N_MINUTES"), 15));
                    ultraComboEditorDuration.Items.Add(string.Format(SR.GetString("N_MINUTES"), 30));
                    ultraComboEditorDuration.Items.Add(string.Format(SR.GetString("N_MINUTES"), 45));
                    ultraComboEditorDuration.Items.Add(string.Format(SR.GetString("N_MINUTES"), 50));
                    ultraComboEditorDuration.Items.Add(string.Format(SR.GetString("N_MINUTES"), 55));
                    ultraComboEditorDuration.Items.Add(SR.GetString("ONE_HOUR"));
                    // string.Format uses the current culture here, so the decimal separator in 1.5
                    // follows the user's locale.
                    ultraComboEditorDuration.Items.Add(string.Format(SR.GetString("N_HOURS"), 1.5));
                    ultraComboEditorDuration.Items.Add(string.Format(SR.GetString("N_HOURS"), 2));
                    ultraComboEditorDuration.Items.Add(string.Format(SR.GetString("N_HOURS"), 3));
                    ultraComboEditorDuration.Items.Add(string.Format(SR.GetString("N_HOURS"), 4));
                    ultraComboEditorDuration.Items.Add(string.Format(SR.GetString("N_HOURS"), 8));
                    ultraComboEditorDuration.Items.Add(string.Format(SR.GetString("N_HOURS"), 10));
                    ultraComboEditorDuration.Items.Add(string.Format(SR.GetString("N_HOURS"), 12));
                }

                ultraComboEditorDuration.Items.Add(SR.GetString("ONE_DAY"));
                ultraComboEditorDuration.Items.Add(string.Format(SR.GetString("N_DAYS"), 2));
                ultraComboEditorDuration.Items.Add(string.Format(SR.GetString("N_DAYS"), 3));
                ultraComboEditorDuration.Items.Add(string.Format(SR.GetString("N_DAYS"), 4));
                ultraComboEditorDuration.Items.Add(SR.GetString("ONE_WEEK"));
                ultraComboEditorDuration.Items.Add(string.Format(SR.GetString("N_WEEKS"), 2));
                ultraComboEditorDuration.Items.Add(string.Format(SR.GetString("N_WEEKS"), 3));

                // MaxDropDownItems is set to the entry count so the whole list shows without
                // scrolling: 23 entries for timed events (16 + 7), 7 for all-day.
                ultraComboEditorDuration.MaxDropDownItems = ultraComboEditorDuration.Items.Count;
            }
            catch (Exception exc)
            {
                // m_processEvents is set back to true before rethrowing, so handlers gated on it
                // are not left switched off after a failure.
                m_processEvents = true;
                ErrorHandler.StackError(exc);
                throw;
            }
        }

        /// <summary>
        /// Rewrites the duration text from the current start and end. When the duration combo has
        /// focus, m_trueDuration is taken directly as end minus start. All-day events are measured
        /// from the start date to the day after the end date. Start 3 March and end 5 March
        /// therefore span 3 March to 6 March, three days, and a one-day event reads as one day
        /// instead of zero.
        /// </summary>
        private void UpdateDuration()
        {
            try
            {
                DateTime startDateTime = new DateTime();
                DateTime endDateTime = new DateTime();
                bool startDateTimeOk = GetStartDateTime(out startDateTime, false);
                bool endDateTimeOk = GetEndDateTime(out endDateTime, false);

                // Fallback text used when either time fails to parse.
                string duration = "0 minutes";
                if (startDateTimeOk && endDateTimeOk)
                {
                    if (ActiveControl == ultraComboEditorDuration)
                    {
                        m_trueDuration = (endDateTime - startDateTime);
                    }

                    if (ultraCheckEditorAllDay.Checked)
                    {
                        duration = Utilities.GetDurationString(startDateTime.Date, endDateTime.Date.AddDays(1));
                    }
                    else
                    {
                        duration = Utilities.GetDurationString(startDateTime, endDateTime);
                    }
                }

                // The combo is written only when its text differs. m_processEvents is cleared
                // around the write so that handlers gated on it ignore this programmatic change.
                // m_trueDuration then becomes the parsed value of exactly what the combo shows; if
                // parsing fails, the previous duration is kept.
                if (duration != ultraComboEditorDuration.Text)
                {
                    m_processEvents = false;
                    ultraComboEditorDuration.Text = duration;
                    TimeSpan newValue = new TimeSpan();
                    if (Utilities.StringToTimespan(startDateTime, ultraComboEditorDuration.Text.ToLower(), ref newValue))
                    {
                        m_trueDuration = newValue;
                    }

                    m_processEvents = true;
                }
            }
            catch (Exception exc)
            {
                m_processEvents = true;
                ErrorHandler.StackError(exc);
                throw;
            }
        }

        /// <summary>
        /// Writes the form into the given appointment, which is either the edited one or a
        /// temporary one. All edits go to a deep clone of the event data, so originalEventData
        /// stays intact for the change test near the end. The Tag is replaced only when the data
        /// differs. Returns false when the action or recurrence writers report failure, but the
        /// remaining steps still run. A calendar move of an existing appointment is not done here;
        /// it is left to the caller through m_assignToCalendar and m_targetCalendar.
        /// </summary>
        private bool UpdateAppointment(Appointment appointment, DateTime startDateTime, DateTime endDateTime)
        {
            bool success = true;
            try
            {
                // A temporary appointment built from the form (Send Now, previews) has no data yet:
                // it starts from a copy of the edited event's, so the copies below are not null.
                if (Utilities.GetEventData(appointment) == null && Utilities.GetEventData(m_appointment) != null)
                    appointment.Tag = new SerializableEventData(ProtoBuf.Serializer.DeepClone(Utilities.GetEventData(m_appointment)));

                // Two independent clones of the same data: one stays untouched for comparison, and
                // the other receives every change.
                EventData originalEventData = ProtoBuf.Serializer.DeepClone(Utilities.GetEventData(appointment));
                EventData eventData = ProtoBuf.Serializer.DeepClone(Utilities.GetEventData(appointment));

                // if we are a variance, and our event data is the same as we started with...
                // make a copy of it, so we aren't using the same object for when setting everything below...
                // we need a new copy to detect if anything was changed.
                if (appointment.RecurringAppointmentRoot != null)
                {
                    if (ReferenceEquals(originalEventData, appointment.RecurringAppointmentRoot.Tag))
                    {
                        eventData = ProtoBuf.Serializer.DeepClone(originalEventData);
                    }
                }

                // ---------------------------------------------------------------------------------------------------
                // Event Data.
                // ---------------------------------------------------------------------------------------------------
                WriteEventData(appointment, eventData, startDateTime, endDateTime);

                // ---------------------------------------------------------------------------------------------------
                // Action Data.
                // ---------------------------------------------------------------------------------------------------
                success &= WriteActionData(appointment, eventData);

                // ---------------------------------------------------------------------------------------------------
                // Recurrence Data.
                // ---------------------------------------------------------------------------------------------------
                success &= WriteRecurrenceData(appointment, eventData);

                // ---------------------------------------------------------------------------------------------------
                // Reminders.
                // ---------------------------------------------------------------------------------------------------

                // Check to see if this event being saved is a reschedule of an existing event and the reminder has been snoozed or dismissed...
                if (m_rescheduled && eventData.Reminder != null && ReferenceEquals(appointment, m_appointment) && m_isExistingAppointment)
                {
                    // Must always be closed after rescheduling: ".. closing the reminder doesn't make sense because when you come back later to this reminder it will no longer exists, ... For the same reason repeating reminders are automatically closed when you save the event."
                    // https://support.microsoft.com/en-us/office/reminders-redesigned-b5a32dde-5d2c-4b15-95ae-f483a88cab25#:~:text=Like%20in%20the%20previous%20version,snoozed%20and%20dismissed%20until%20now
                    
                    var username = Utilities.GetCurrentUsername(appointment.Owner);
                    // Reminders are closed before the snooze and dismiss state is read from the
                    // cloned event data below.
                    m_mainForm.CloseRemindersAfterRescheduling(appointment);
                    
                    // Popup and desktop-alert state is checked for indices 0 and 1, for the
                    // current user of the appointment's owner.
                    var reminderSnoozedOrDismissed = Utilities.IsPopupReminderSnoozed(eventData.Reminder, 0, username) ||
                                                     Utilities.IsDesktopAlertSnoozed(eventData.Reminder, 0, username) ||
                                                     Utilities.IsPopupReminderSnoozed(eventData.Reminder, 1, username) ||
                                                     Utilities.IsDesktopAlertSnoozed(eventData.Reminder, 1, username);
                    var reminderDismissed = Utilities.IsPopupReminderDismissed(eventData.Reminder, 0, username) ||
                                            Utilities.IsDesktopAlertDismissed(eventData.Reminder, 0, username) ||
                                            Utilities.IsPopupReminderDismissed(eventData.Reminder, 1, username) ||
                                            Utilities.IsDesktopAlertDismissed(eventData.Reminder, 1, username);
                    
                    // A reminder counts as already handled if any local one was snoozed or
                    // dismissed, or if an email, text or voice reminder has a transmission time
                    // above zero. The null-conditionals make missing channels count as not sent.
                    if (reminderSnoozedOrDismissed || reminderDismissed || eventData.Reminder.Email?.TransmissionTimeLatest > 0 ||
                        eventData.Reminder.TextMessage?.TransmissionTimeLatest > 0 || eventData.Reminder.Voice?.TransmissionTimeLatest > 0)
                    {
                        // With AlwaysResetReminder set, the status is reset without asking.
                        // Otherwise FormResetReminder asks, and only Yes resets it. Resetting also
                        // clears Completed so the event can remind again.
                        if (!ProgramSettings.AlwaysResetReminder) // a global settings above user settings.
                        {
                            FormResetReminder frm = new FormResetReminder();
                            if (frm.ShowDialog(this) == DialogResult.Yes)
                            {
                                Utilities.ResetReminderStatus(appointment, eventData.Reminder);
                                eventData.Completed = false;
                            }

                            // A form shown with ShowDialog is not disposed when it closes, so it
                            // is disposed here.
                            frm.Dispose();
                        }
                        else
                        {
                            Utilities.ResetReminderStatus(appointment, eventData.Reminder);
                            eventData.Completed = false;
                        }
                    }
                }

                // If we are changing a variance to a variance, make sure it has a unique UID.
                if (appointment.IsVariance && Utilities.GetEventData(appointment.RecurringAppointmentRoot).UID == eventData.UID)
                {
                    // A variance whose UID still matches its series root gets a fresh GUID, so the
                    // two are not confused.
                    eventData.UID = Guid.NewGuid().ToString();
                }

                // ---------------------------------------------------------------------------------------------------
                // Final Processing.
                // ---------------------------------------------------------------------------------------------------

                // Description.
                if (controlTextEditorDescription != null) // Control might be null if we are auto-saving after an imort...
                {
                    // The event data keeps the editor's full text, while the appointment gets only
                    // the plain-text form from HtmlToPlainText. The appointment is assigned only
                    // when that text differs.
                    eventData.Description = controlTextEditorDescription.Text;
                    string description = Utilities.HtmlToPlainText(controlTextEditorDescription.Text);
                    if (appointment.Description.CompareTo(description) != 0)
                    {
                        // Plain text.
                        appointment.Description = description;
                    }
                }

                // New calendar.
                Infragistics.Win.UltraWinSchedule.Owner owner = GetCurrentCalendar();
                // The calendar is resolved in three steps: GetCurrentCalendar, which needs
                // calendar data on the owner, then Utilities.GetCalendar by name, then a new owner
                // whose key and name are both the combo text. Typing an unknown calendar name and
                // saving therefore creates that calendar.
                if (owner == null)
                {
                    owner = Utilities.GetCalendar(ultraComboEditorCalendar.Text);
                }

                if (owner == null)
                {
                    owner = m_calendarInfo.Owners.Add(ultraComboEditorCalendar.Text, ultraComboEditorCalendar.Text);
                    owner.HeaderAppearance = controlAppearanceProperties.Appearance;
                    m_mainForm.UpdateTimeSlotAppearance(owner);
                    CalendarData calendarData = new CalendarData();
                    // A new calendar starts from MasterCalendarDefaults. An empty setting gives a
                    // blank CalendarData. A value starting with the <SharingSettingsData tag is
                    // read through ExtendedCalendarData and converted, and the setting is
                    // rewritten in the EventCalendarDataToString form, so later new calendars take
                    // the else branch.
                    if (ProgramSettings.MasterCalendarDefaults.Length > 0)
                    {
                        if (ProgramSettings.MasterCalendarDefaults.StartsWith("<SharingSettingsData"))
                        {
                            ExtendedCalendarData ecd = new ExtendedCalendarData();
                            ecd.ReadData(ProgramSettings.MasterCalendarDefaults);
                            calendarData = ecd.ConvertToCalendarData();
                            ProgramSettings.MasterCalendarDefaults = Utilities.EventCalendarDataToString(calendarData);
                        }
                        else
                        {
                            calendarData = Utilities.EventCalendarDataFromString(ProgramSettings.MasterCalendarDefaults);
                        }
                    }

                    owner.Tag = new SerializableCalendarData(calendarData);
                }

                // Both move flags are cleared on every call. Only an existing appointment that
                // already has a different owner is flagged for the caller to move; a new or
                // ownerless appointment is given the owner directly.
                m_assignToCalendar = false;
                m_targetCalendar = null;
                if (appointment.Owner != owner)
                {
                    if (appointment.Owner != null && m_isExistingAppointment)
                    {
                        // owner has changed
                        m_assignToCalendar = m_isExistingAppointment;
                        m_targetCalendar = owner;
                    }
                    else
                    {
                        appointment.Owner = owner;
                    }
                }

                // For a series, the root or any variance sitting in another calendar also flags a
                // move. Because the flag is set to m_isExistingAppointment, a new series is never
                // flagged.
                if (appointment.Recurrence != null)
                {
                    if (appointment.Recurrence.RootAppointment.Owner != owner)
                    {
                        m_assignToCalendar = m_isExistingAppointment;
                        m_targetCalendar = owner;
                    }

                    // The series root takes the appearance from the appearance control only when
                    // the two differ.
                    if (Utilities.AppearancesAreDifferent(appointment.Recurrence.RootAppointment.Appearance,
                            controlAppearanceProperties.Appearance))
                    {
                        appointment.Recurrence.RootAppointment.Appearance =
                            controlAppearanceProperties.Appearance;
                    }

                    foreach (Appointment varianceAppointment in appointment.Recurrence.Variances)
                    {
                        if (varianceAppointment.Owner != owner)
                        {
                            m_assignToCalendar = m_isExistingAppointment;
                            m_targetCalendar = owner;
                        }

                        // A variance's appearance is updated only while the override box is ticked
                        // and the variance has no custom appearance yet.
                        if (ultraCheckEditorEventAppearanceOverride.Checked &&
                            Utilities.AppearancesAreDifferent(varianceAppointment.Appearance,
                                controlAppearanceProperties.Appearance))
                        {
                            // only store appearance if it exists, and if we have the option enabled.
                            EventData varianceAppointmentEventData =
                                Utilities.GetEventData(varianceAppointment);
                            if (varianceAppointmentEventData.CustomAppearance == null)
                            {
                                // Keep the current alpha setting...

                                Alpha alpha = varianceAppointment.Appearance.BackColorAlpha;
                                short pct = varianceAppointment.Appearance.AlphaLevel;
                                varianceAppointment.Appearance =
                                    controlAppearanceProperties.Appearance;
                                varianceAppointment.Appearance.BackColorAlpha = alpha;
                                varianceAppointment.Appearance.AlphaLevel = pct;
                                varianceAppointmentEventData.CustomAppearance =
                                    Utilities.AppearanceSettingsFromAppearance(varianceAppointment.Appearance);
                            }
                        }

                        // only update it if it didn't have a custom title set...
                        if (varianceAppointment.Subject.Equals(m_originalTitle))
                        {
                            if (!varianceAppointment.Subject.Equals(appointment.Subject))
                            {
                                varianceAppointment.Subject = appointment.Subject;
                            }
                        }
                    }

                    // The original title is moved forward once every variance has been compared.
                    m_originalTitle = appointment.Subject;
                }
                else
                {
                    // A single event keeps its own appearance while "Use its own appearance" is
                    // ticked, and goes back to its calendar's when it is not.
                    eventData.CustomAppearance = ultraCheckEditorEventAppearanceOverride.Checked ? Utilities.AppearanceSettingsFromAppearance(controlAppearanceProperties.Appearance) : null;
                    // The appointment's appearance is reassigned only when the custom appearance
                    // changed against the original data, so saves that do not touch it leave the
                    // display alone.
                    if (Utilities.AppearancesAreDifferent(originalEventData.CustomAppearance, eventData.CustomAppearance))
                        appointment.Appearance = eventData.CustomAppearance != null ? controlAppearanceProperties.Appearance : null;
                }

                // Lock.
                eventData.Locked = m_locked;
                // The form's lock state is mirrored on both the event data and the appointment.
                appointment.Locked = m_locked;

                // Links.
                if (!appointment.Locked)
                {
                    // Item links are written only for an unlocked appointment and only when the
                    // links control exists.
                    if (controlItemLinks != null)
                    {
                        controlItemLinks.UpdateItemLinks(eventData, appointment);
                    }
                }

                // Only a real change stamps the current timestamp and raises SequenceNumber by
                // one, so saving without edits leaves both as they were.
                if (Utilities.EventDataIsDifferent(eventData, originalEventData))
                {
                    // Anything important is changed we want to update our timestamp.
                    eventData.TimeStampTicks = Utilities.GetCurrentTimestamp().Ticks;

                    // Update our sequence number
                    eventData.SequenceNumber++;

                    EventData appointmentEventData =
                        Utilities.GetEventData(appointment); // Do not use the deserialized Tag. Use the current Tag.
                    // An occurrence of a series that is not yet a variance and still shares the
                    // root's UID gets a new GUID. Every other case keeps the UID already stored on
                    // the appointment.
                    if (appointment.RecurringAppointmentRoot != null && !appointment.IsVariance)
                    {
                        // Completing a task on a recurring event should not change the UIDs.
                        EventData appointmentEventDataRoot =
                            Utilities.GetEventData(appointment.RecurringAppointmentRoot);
                        if (eventData.UID ==
                            appointmentEventDataRoot
                                .UID) // but changes to the contents are a variance, so it should get a new UID.
                        {
                            eventData.UID = Guid.NewGuid().ToString();
                        }
                    }
                    else
                    {
                        // Important - ALWAYS use the same UID for edits!
                        eventData.UID = appointmentEventData.UID;
                    }

                    // The Tag is replaced by a new wrapper around the edited clone; when nothing
                    // changed, the existing Tag object is left in place.
                    appointment.Tag = new SerializableEventData(eventData);
                }

                // Always make sure appointment is visible after editting!
                appointment.Visible = true;

                // make sure the calendar (maybe new calendar) is showing!
                m_mainForm.ControlCalendarItems.ShowCalendar(appointment.Owner);
            }
            catch (Exception exc)
            {
                ErrorHandler.StackError(exc);
                throw;
            }

            // success is still true unless one of the action or recurrence writers reported
            // failure.
            return success;
        }


        /// <summary>
        /// Scans the owners in order for the first one whose Name equals the combo text exactly
        /// (ordinal, case-sensitive) and whose Tag is SerializableCalendarData; the loop condition
        /// stops at the first match. Returns null when no owner matches or a matching owner has no
        /// calendar data.
        /// </summary>
        private Infragistics.Win.UltraWinSchedule.Owner GetCurrentCalendar()
        {
            Infragistics.Win.UltraWinSchedule.Owner owner = null;
            try
            {
                OwnersCollection owners = m_calendarInfo.Owners;
                for (int i = 0; owner == null && i < owners.Count; ++i)
                {
                    if (owners[i].Name == ultraComboEditorCalendar.Text)
                    {
                        if (owners[i].Tag != null && owners[i].Tag is SerializableCalendarData)
                        {
                            owner = owners[i];
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                ErrorHandler.StackError(exc);
                throw;
            }

            return owner;
        }

        /// <summary>
        /// Keeps at least one day of the week ticked. If the user clears the last one, the box
        /// passed in is ticked again. Nothing is checked while m_processEvents is false, so
        /// programmatic updates may pass through a state with no day ticked.
        /// </summary>
        private void ValidateDaysOfWeek(UltraCheckEditor checkBoxDayOfWeek)
        {
            try
            {
                if (m_processEvents)
                {
                    if (!ultraCheckEditorSunday.Checked &&
                        !ultraCheckEditorMonday.Checked &&
                        !ultraCheckEditorTuesday.Checked &&
                        !ultraCheckEditorWednesday.Checked &&
                        !ultraCheckEditorThursday.Checked &&
                        !ultraCheckEditorFriday.Checked &&
                        !ultraCheckEditorSaturday.Checked)
                    {
                        checkBoxDayOfWeek.Checked = true;
                    }
                }
            }
            catch (Exception exc)
            {
                ErrorHandler.StackError(exc);
                throw;
            }
        }

        /// <summary>
        /// Maps a day-of-week pattern to a fixed English word, not a localized string. Single days
        /// are capitalised and the grouped values are lower case. Any value without a case returns
        /// the empty string.
        /// </summary>
        private string RecurrencePatternDaysOfWeekToString(RecurrencePatternDaysOfWeek patternValue)
        {
            string result = "";
            try
            {
                switch (patternValue)
                {
                    case RecurrencePatternDaysOfWeek.Sunday:
                        result = "Sunday";
                        break;
                    case RecurrencePatternDaysOfWeek.Monday:
                        result = "Monday";
                        break;
                    case RecurrencePatternDaysOfWeek.Tuesday:
                        result = "Tuesday";
                        break;
                    case RecurrencePatternDaysOfWeek.Wednesday:
                        result = "Wednesday";
                        break;
                    case RecurrencePatternDaysOfWeek.Thursday:
                        result = "Thursday";
                        break;
                    case RecurrencePatternDaysOfWeek.Friday:
                        result = "Friday";
                        break;
                    case RecurrencePatternDaysOfWeek.Saturday:
                        result = "Saturday";
                        break;
                    case RecurrencePatternDaysOfWeek.Weekdays:
                        result = "weekday";
                        break;
                    case RecurrencePatternDaysOfWeek.WeekendDays:
                        result = "weekend day";
                        break;
                    case RecurrencePatternDaysOfWeek.Days:
                        result = "day";
                        break;
                }
            }
            catch (Exception exc)
            {
                ErrorHandler.StackError(exc);
                throw;
            }

            return result;
        }

        /// <summary>
        /// Maps an occurrence position to a fixed English ordinal word. Any value without a case
        /// returns the empty string.
        /// </summary>
        private string RecurrencePatternOccurrenceOfDayInMonthToString(
            RecurrencePatternOccurrenceOfDayInMonth patternValue)
        {
            string result = "";
            try
            {
                switch (patternValue)
                {
                    case RecurrencePatternOccurrenceOfDayInMonth.First:
                        result = "first";
                        break;
                    case RecurrencePatternOccurrenceOfDayInMonth.Second:
                        result = "second";
                        break;
                    case RecurrencePatternOccurrenceOfDayInMonth.Third:
                        result = "third";
                        break;
                    case RecurrencePatternOccurrenceOfDayInMonth.Fourth:
                        result = "fourth";
                        break;
                    case RecurrencePatternOccurrenceOfDayInMonth.Last:
                        result = "last";
                        break;
                }
            }
            catch (Exception exc)
            {
                ErrorHandler.StackError(exc);
                throw;
            }

            return result;
        }
    }
}
