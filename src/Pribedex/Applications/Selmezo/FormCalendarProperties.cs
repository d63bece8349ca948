/*
 * Fills a calendar properties form with localized captions and sets its sync and preview state
 * from the CalendarData stored for m_calendar. InitializeStrings does nothing unless
 * SR.IsInitialized is true. When it runs, it rebuilds the preview appointment and every caption,
 * list item and combo item. The sync-direction, sync-tab and last-sync methods each re-read
 * CalendarData through Utilities.GetCalendarData rather than caching it. m_appointment is shared
 * state: InitializeStrings replaces it, and UpdateDefaultStartTime later changes its times and
 * all-day flag using GetStartTime. A sync progress handler links a finished Outlook sync back to
 * the button text and the last-sync label.
 */
using System;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinSchedule;
using Infragistics.Win.FormattedLinkLabel;

using Pribedex.Applications.Selmezo.Data;

using ProtoBuf;

namespace Pribedex.Applications.Selmezo
{
    public partial class FormCalendarProperties : Pribedex.Applications.Selmezo.LocalizableForm
    {
        /// <summary>
        /// Can be called more than once, so every list and combo that it fills with Add is cleared
        /// first, and the previous preview appointment is disposed before a new one replaces it.
        /// </summary>
        protected override void InitializeStrings()
        {
            if (SR.IsInitialized)
            {
                // The old preview appointment is disposed before the field is overwritten, so
                // repeated calls do not leave earlier Appointment instances undisposed.
                if(m_appointment != null)
                    m_appointment.Dispose();

                // The preview always covers one hour from the moment of the call, for example
                // 14:05 to 15:05. UpdateDefaultStartTime can move it later.
                m_appointment = new Appointment(DateTime.Now, DateTime.Now.AddHours(1));
                m_appointment.Subject = SR.GetString("PREVIEW_APPOINTMENT");
                m_appointment.Location = SR.GetString("YOUR_LOCATION");
                // Setting the owner to m_calendar makes the preview take on that calendar's
                // settings.
                m_appointment.Owner = m_calendar;

                CalendarData calData = Utilities.GetCalendarData(m_calendar);

                // Deep clone with Protobuf
                EventData ed = Serializer.DeepClone<EventData>(calData.EventDefaults.Data);
                // The category is added only to the clone, so the calendar's stored EventDefaults
                // keep their original category list.
                ed.Categories.Add(SR.GetString("DEFAULT"));

                // The cloned event data travels with the preview appointment through its Tag,
                // wrapped in SerializableEventData.
                m_appointment.Tag = new SerializableEventData(ed);

                this.ultraLabelPermission.Text = string.Format(SR.GetString("THIS_IS_A_SHARED_CALENDAR_OWNED_BY_X_YOU_HAVE_CONTRIBUTOR_ACCESS"), "[Owner]");
                this.ultraGroupBoxAppearance.Text = SR.GetString("APPEARANCE");
                this.ultraCheckEditorOverride.Text = SR.GetString("OVERRIDE_ANY_CUSTOM_EVENT_APPEARANCE_SETTINGS");

                this.ultraGroupBoxConflicts.Text = SR.GetString("EVENT_CONFLICT_HANDLING");
                this.ultraLabelConflictWarning.Text = SR.GetString("WHEN_EVENTS_IN_THIS_CALENDAR_CONFLICT_WITH_OTHER_EVENTS");
                this.ultraCheckEditorShowWarningPopup.Text = SR.GetString("SHOW_A_POPUP_WARNING_MESSAGE_WHEN_CLOSING_THE_EVENT_EDITOR");
                this.ultraCheckEditorShowWarningLabel.Text = SR.GetString("SHOW_A_WARNING_LABEL_IN_THE_EVENT_EDITOR");

                this.controlEventActions.Caption = SR.GetString("DEFAULT_EVENT_ACTIONS");

                this.controlEventActions.PreviewEmailButtonText = SR.GetString("PREVIEW");
                this.controlEventActions.PreviewTextMessageButtonText = SR.GetString("PREVIEW");
                this.controlEventActions.PreviewVoiceMessageButtonText = SR.GetString("SEND_NOW");

                this.ultraCheckEditorGlobalDefaults.Text = SR.GetString("USE_THESE_DEFAULTS_FOR_NEW_CALENDARS");
                this.ultraLabelEventDefaults.Text = SR.GetString("EVENT_DEFAULTS_INFO");
               
                this.ultraLabelLocation.Text = SR.GetString("LOCATION_LABEL");
                this.ultraLabelStartTime.Text = SR.GetString("EVENT_START_TIME_IN_MONTH_VIEW_LABEL");
                // Combo items are addressed by position, so these indexes must match the item
                // order defined for the control elsewhere. Only DisplayText is changed here, and
                // each item's DataValue is left alone.
                this.ultraComboEditorStartTime.Items[0].DisplayText = SR.GetString("AUTO");
                this.ultraComboEditorStartTime.Text = SR.GetString("AUTO");

                this.ultraLabelDefaultTitle.Text = SR.GetString("DEFAULT_TITLE_LABEL");
                this.ultraLabelDefaultEventLength.Text = SR.GetString("DEFAULT_EVENT_DURATION_LABEL");
                this.ultraLabelCategory.Text = SR.GetString("CATEGORY_LABEL");
                this.ultraLabel5.Text = SR.GetString("PRIORITY_LABEL");

                // The duration list has 24 fixed positions, from 0 minutes at index 0 to all day
                // at index 23. UpdateDefaultStartTime reads the combo's Value rather than its
                // display text, so translating these labels does not change how a duration is
                // parsed.
                this.ultraComboEditorDuration.Items[0].DisplayText = string.Format(SR.GetString("N_MINUTES"), 0);
                this.ultraComboEditorDuration.Items[1].DisplayText = SR.GetString("ONE_MINUTE");
                this.ultraComboEditorDuration.Items[2].DisplayText = string.Format(SR.GetString("N_MINUTES"), 2);
                this.ultraComboEditorDuration.Items[3].DisplayText = string.Format(SR.GetString("N_MINUTES"), 5);
                this.ultraComboEditorDuration.Items[4].DisplayText = string.Format(SR.GetString("N_MINUTES"), 10);
                this.ultraComboEditorDuration.Items[5].DisplayText = string.Format(SR.GetString("N_MINUTES"), 15);
                this.ultraComboEditorDuration.Items[6].DisplayText = string.Format(SR.GetString("N_MINUTES"), 20);
                this.ultraComboEditorDuration.Items[7].DisplayText = string.Format(SR.GetString("N_MINUTES"), 25);
                this.ultraComboEditorDuration.Items[8].DisplayText = string.Format(SR.GetString("N_MINUTES"), 30);
                this.ultraComboEditorDuration.Items[9].DisplayText = string.Format(SR.GetString("N_MINUTES"), 35);
                this.ultraComboEditorDuration.Items[10].DisplayText = string.Format(SR.GetString("N_MINUTES"), 40);
                this.ultraComboEditorDuration.Items[11].DisplayText = string.Format(SR.GetString("N_MINUTES"), 45);
                this.ultraComboEditorDuration.Items[12].DisplayText = string.Format(SR.GetString("N_MINUTES"), 50);
                this.ultraComboEditorDuration.Items[13].DisplayText = string.Format(SR.GetString("N_MINUTES"), 55);
                this.ultraComboEditorDuration.Items[14].DisplayText = SR.GetString("ONE_HOUR");
                this.ultraComboEditorDuration.Items[15].DisplayText = string.Format(SR.GetString("N_HOURS"), 2);
                this.ultraComboEditorDuration.Items[16].DisplayText = string.Format(SR.GetString("N_HOURS"), 3);
                this.ultraComboEditorDuration.Items[17].DisplayText = string.Format(SR.GetString("N_HOURS"), 4);
                this.ultraComboEditorDuration.Items[18].DisplayText = string.Format(SR.GetString("N_HOURS"), 6);
                this.ultraComboEditorDuration.Items[19].DisplayText = string.Format(SR.GetString("N_HOURS"), 8);
                this.ultraComboEditorDuration.Items[20].DisplayText = string.Format(SR.GetString("N_HOURS"), 10);
                this.ultraComboEditorDuration.Items[21].DisplayText = string.Format(SR.GetString("N_HOURS"), 12);
                this.ultraComboEditorDuration.Items[22].DisplayText = string.Format(SR.GetString("N_HOURS"), 16);
                this.ultraComboEditorDuration.Items[23].DisplayText = SR.GetString("ALL_DAY");

                // This sets the editor's visible text, not its Value. Code that reads Value, such
                // as UpdateDefaultStartTime, sees whatever value the control already holds.
                this.ultraComboEditorDuration.Text = SR.GetString("ONE_MINUTE");
                
                this.ultraLabelRecurrencePattern.Text = SR.GetString("DEFAULT_RECURRENCE_PATTERN_LABEL");
                this.ultraComboEditorRecurrencePattern.Items[0].DisplayText = SR.GetString("NONE");
                this.ultraComboEditorRecurrencePattern.Items[1].DisplayText = SR.GetString("DAILY");
                this.ultraComboEditorRecurrencePattern.Items[2].DisplayText = SR.GetString("WEEKLY");
                this.ultraComboEditorRecurrencePattern.Items[3].DisplayText = SR.GetString("MONTHLY");
                this.ultraComboEditorRecurrencePattern.Items[4].DisplayText = SR.GetString("MONTHLY_CALCULATED");
                this.ultraComboEditorRecurrencePattern.Items[5].DisplayText = SR.GetString("YEARLY");
                this.ultraComboEditorRecurrencePattern.Items[6].DisplayText = SR.GetString("YEARLY_CALCULATED");

                this.ultraCheckEditorShowOccurrence.Text = SR.GetString("SHOW_OCCURRENCE_NUMBERS");

                // Clearing first keeps repeated InitializeStrings calls from adding the sync types
                // twice. Each item is keyed by a SYNC_ constant, which later code uses to look
                // items up and check them.
                this.ultraListViewSyncType.Items.Clear();
                this.ultraListViewSyncType.Items.Add(SYNC_DO_NOT_SYNC, SR.GetString("DO_NOT_SYNC")).Appearance.Image = Pribedex.Applications.Selmezo.Properties.Resources.calendar_16x16;
               
                this.ultraListViewSyncType.Items.Add(SYNC_SHARE, SR.GetString("SHARE_WITH_SELMEZO_ON_OTHER_COMPUTERS")).Appearance.Image = Pribedex.Applications.Selmezo.Properties.Resources.calendar_shared_16x16;
                this.ultraListViewSyncType.Items.Add(SYNC_PUBLISH, SR.GetString("PUBLISH")).Appearance.Image = Pribedex.Applications.Selmezo.Properties.Resources.calendar_published_16x16;
                this.ultraListViewSyncType.Items.Add(SYNC_SUBSCRIBE, SR.GetString("SUBSCRIBE")).Appearance.Image = Pribedex.Applications.Selmezo.Properties.Resources.calendar_subscribed_16x16;
                this.ultraListViewSyncType.Items.Add(SYNC_FILE, SR.GetString("SYNC_WITH_FILE_OR_URL_2_WAY")).Appearance.Image = Pribedex.Applications.Selmezo.Properties.Resources.calendar_published_subscribed_16x16;
                this.ultraListViewSyncType.Items.Add(SYNC_GOOGLE, SR.GetString("SYNC_WITH_GOOGLE_CALENDAR_TITLE")).Appearance.Image = Pribedex.Applications.Selmezo.Properties.Resources.calendar_google_16x16;
                this.ultraListViewSyncType.Items.Add(SYNC_OUTLOOK, SR.GetString("SYNC_WITH_MICROSOFT_OUTLOOK")).Appearance.Image = Pribedex.Applications.Selmezo.Properties.Resources.calendar_outlook_16x16;
                this.ultraListViewSyncType.Items.Add(SYNC_EXCHANGE, SR.GetString("SYNC_WITH_MICROSOFT_EXCHANGE")).Appearance.Image = Pribedex.Applications.Selmezo.Properties.Resources.exchange16;

                // The Exchange entry is added so that it can be looked up by key, but it is hidden
                // from the list.
                this.ultraListViewSyncType.Items[SYNC_EXCHANGE].Visible = false;
               
                this.ultraLabelInfoOutlook.Text = SR.GetString("OUTLOOK_WARNING_TIP");
                this.ultraGroupBoxOutlookSync.Text = SR.GetString("OUTLOOK_SYNC_SETTINGS");

                this.ultraLabelOutlookSyncDirection.Text = SR.GetString("SYNC_DIRECTION_LABEL");

                this.ultraCheckEditorOutlookReminders.Text = SR.GetString("INCLUDE_REMINDERS");

                // The auto-sync frequency list has eight fixed positions, from never at index 0 to
                // one day at index 7.
                this.ultraComboEditorOutlookSync.Items[0].DisplayText = SR.GetString("NEVER");
                this.ultraComboEditorOutlookSync.Items[1].DisplayText = SR.GetString("ONE_MINUTE");
                this.ultraComboEditorOutlookSync.Items[2].DisplayText = String.Format(SR.GetString("N_MINUTES"), 5);
                this.ultraComboEditorOutlookSync.Items[3].DisplayText = String.Format(SR.GetString("N_MINUTES"), 15);
                this.ultraComboEditorOutlookSync.Items[4].DisplayText = SR.GetString("ONE_HOUR");
                this.ultraComboEditorOutlookSync.Items[5].DisplayText = String.Format(SR.GetString("N_HOURS"), 4);
                this.ultraComboEditorOutlookSync.Items[6].DisplayText = String.Format(SR.GetString("N_HOURS"), 8);
                this.ultraComboEditorOutlookSync.Items[7].DisplayText = SR.GetString("ONE_DAY");

                // The default selection is set through index 2's DataValue, which is the
                // five-minute entry in the display texts above.
                this.ultraComboEditorOutlookSync.Value = this.ultraComboEditorOutlookSync.Items[2].DataValue;

                this.ultraLabelDays.Text = SR.GetString("DAYS_LC");

                this.ultraButtonOutlookSync.Text = SR.GetString("SYNC_NOW");
                this.ultraLabelOutlookSyncFrequency.Text = SR.GetString("AUTOMATICALLY_SYNC_EVERY_LABEL");
                this.ultraCheckEditorOldEvents.Text = SR.GetString("EXCLUDE_EVENTS_OLDER_THAN_");
                // The label starts as never. UpdateOutlookLastSyncLabel later rebuilds it from the
                // stored Outlook sync time.
                this.ultraLabelLastSync.Text = SR.GetString("LAST_SYNC_WITH_OUTLOOK_LABEL") + " " + SR.GetString("NEVER");

                this.ultraLabelOutlookWait.Text = SR.GetString("PLEASE_WAIT_ATTEMPTING_TO_CONNECT_TO_OUTLOOK");

                this.ultraLabelNoOutlook.Text = SR.GetString("UNABLE_TO_CONNECT_TO_MICROSOFT_OUTLOOK") + "\r\n\r\n" + SR.GetString("IF_OUTLOOK_IS_RUNNING_TRY_EXITING");

                this.ultraLabelLastGoogleSync.Text = SR.GetString("LAST_SYNCED_WITH_GOOGLE_CALENDAR_LABEL") + " " + SR.GetString("NEVER");

                this.ultraLabelGoogleSyncOnComputer.Text = SR.GetString("NAME_OF_COMPUTER_WHERE_SYNCING_WITH_GOOGLE_CALENDAR_IS_TO_OCCUR_LABEL");
                this.ultraToolTipManager.GetUltraToolTip(this.ultraTextEditorGoogleSyncOnComputer).ToolTipText = SR.GetString("ENTER_THE_NAME_OF_THE_COMPUTER_WHERE_GOOGLE_SYNC_IS_TO_OCCUR");

                this.ultraGroupBoxGoogleOptions.Text = SR.GetString("GOOGLE_CALENDAR_SYNC_SETTINGS");
                this.ultraCheckEditorGoogleAutoSync.Text = SR.GetString("SYNC_AUTOMATICALLY");
                this.ultraCheckEditorApplyDefaults.Text = SR.GetString("APPLY_EVENT_DEFAULTS_TO_NEW_EVENTS_SYNCED_FROM_GOOGLE_CALENDAR");
                this.ultraCheckEditorSyncColor.Text = SR.GetString("SYNC_CALENDAR_COLOR");
                this.ultraCheckEditorGoogleIncludeReminders.Text = SR.GetString("INCLUDE_REMINDERS");
                // The formatted link label takes markup, so the trial text is wrapped in an anchor
                // with a "#" target, and the line break is written as <br/>.
                this.ultraFormattedLinkLabelSyncDirInfo.Value = SR.GetString("THE_PRO_VERSION_CAN_SYNC_2_WAY_WITH_GOOGLE_CALENDAR") + "<br/><a href=\"#\">" + SR.GetString("CLICK_HERE_FOR_A_FREE_TRIAL") + "</a>";
                this.ultraButtonGoogleSyncNow.Text = SR.GetString("SYNC_NOW");
                this.ultraLabelGoogleSyncDirection.Text = SR.GetString("SYNC_DIRECTION_LABEL");

                this.ultraButtonDelete.Text = SR.GetString("DELETE");
                this.ultraButtonOK.Text = SR.GetString("OK");
                this.ultraButtonCancel.Text = SR.GetString("CANCEL");

                this.ultraGroupBoxSyncOptionsExchange.Text = SR.GetString("MICROSOFT_EXCHANGE_SYNC_SETTINGS");
                this.ultraLabelSyncDirectionExchange.Text = SR.GetString("SYNC_DIRECTION_LABEL");
                this.ultraButtonSyncNowExchange.Text = SR.GetString("SYNC_NOW");
                this.ultraLabelMailboxName.Text = SR.GetString("MAILBOX_NAME_LABEL");
                this.ultraLabelLastSyncedWithExchange.Text = SR.GetString("LAST_SYNC_WITH_EXCHANGE_LABEL") + " " + SR.GetString("NEVER");
                this.ultraCheckEditorIncludeContacts.Text = SR.GetString("INCLUDE_CONTACT_DATA_WHEN_SYNCING_MEETING_REQUESTS");
                this.ultraCheckEditorIncludeReminders.Text = SR.GetString("INCLUDE_REMINDERS");

                // Tabs are looked up by their key strings. If a key is renamed in the designer,
                // this indexer finds no tab.
                this.ultraTabControl.Tabs["Settings"].Text = SR.GetString("SETTINGS");
                this.ultraTabControl.Tabs["Event Defaults"].Text = SR.GetString("EVENT_DEFAULTS");
                this.ultraTabControl.Tabs["Sync"].Text = SR.GetString("SYNC");

                this.ultraButtonHelp.Text = SR.GetString("HELP");
                
                this.ultraLabelCalendarName.Text = SR.GetString("CALENDAR_NAME_LABEL");

                this.ultraComboEditorGroup.NullText = SR.GetString("MY_CALENDARS");
                this.ultraLabelCalendarGroup.Text = SR.GetString("CALENDAR_GROUP_LABEL");

                this.Text = string.Format(SR.GetString("CALENDAR_PROPERTIES_X"), "[Calendar Name]");

                // Cleared so that rebuilding the direction list does not pile up duplicate
                // entries. The string keys added below are the values that the rest of the form
                // compares against.
                this.ultraComboEditorOutlookSyncDirection.Items.Clear();

                // The Outlook-to-SelmeZo direction is offered only when Outlook sync settings
                // already exist. For a calendar without them, two-way is preselected.
                if (calData.OutlookSync != null)
                {
                    this.ultraComboEditorOutlookSyncDirection.Items.Add("1-way: Outlook to SelmeZo", SR.GetString("ONE_WAY_OUTLOOK_TO_SELMEZO"));
                    this.ultraComboEditorOutlookSyncDirection.Items.Add("1-way: SelmeZo to Outlook", SR.GetString("ONE_WAY_SELMEZO_TO_OUTLOOK"));
                    this.ultraComboEditorOutlookSyncDirection.Items.Add("2-way", SR.GetString("TWO_WAY"));
                }
                else
                {
                    this.ultraComboEditorOutlookSyncDirection.Items.Add("1-way: SelmeZo to Outlook", SR.GetString("ONE_WAY_SELMEZO_TO_OUTLOOK"));
                    this.ultraComboEditorOutlookSyncDirection.Items.Add("2-way", SR.GetString("TWO_WAY"));
                    this.ultraComboEditorOutlookSyncDirection.Value = "2-way";
                }

                // The Google direction list is reset to a single one-way-from-Google entry and
                // selected. InitializeSyncDirectionControl appends to this list without clearing
                // it.
                this.ultraComboEditorSyncDirection.Items.Clear();
                this.ultraComboEditorSyncDirection.Items.Add("1-way: Google Calendar to SelmeZo", SR.GetString("ONE_WAY_GOOGLE_CALENDAR_TO_SELMEZO"));
                this.ultraComboEditorSyncDirection.Value = "1-way: Google Calendar to SelmeZo";
                this.ultraFormattedLinkLabelSyncDirInfo.Visible = true;              
            }
        }

        /// <summary>
        /// Appends Google sync-direction choices to ultraComboEditorSyncDirection and selects one,
        /// chosen by three cases. A read-only Google calendar gets only the from-Google direction.
        /// A calendar with Google sync and a non-empty calendar address gets all three directions,
        /// with two-way selected. Every other calendar, including one with no Google sync settings,
        /// gets SelmeZo-to-Google and two-way, with two-way selected.
        /// </summary>
        private void InitializeSyncDirectionControl(CalendarData calendarData)
        {
            // IsCalendarReadOnly is only called when GoogleSync is non-null, because && stops at
            // the first false operand.
            if (calendarData.GoogleSync != null && GoogleCalendar.IsCalendarReadOnly(m_calendar))
            {
                this.ultraComboEditorSyncDirection.Items.Add("1-way: Google Calendar to SelmeZo", SR.GetString("ONE_WAY_GOOGLE_CALENDAR_TO_SELMEZO"));
                this.ultraComboEditorSyncDirection.Value = "1-way: Google Calendar to SelmeZo";
            }
            else if (calendarData.GoogleSync != null && calendarData.GoogleSync.CalendarAddress.Length > 0)
            {
                this.ultraComboEditorSyncDirection.Items.Add("1-way: Google Calendar to SelmeZo", SR.GetString("ONE_WAY_GOOGLE_CALENDAR_TO_SELMEZO"));
                this.ultraComboEditorSyncDirection.Items.Add("1-way: SelmeZo to Google Calendar", SR.GetString("ONE_WAY_SELMEZO_TO_GOOGLE_CALENDAR"));
                this.ultraComboEditorSyncDirection.Items.Add("2-way", SR.GetString("TWO_WAY"));
                this.ultraComboEditorSyncDirection.Value = "2-way";
            }
            else
            {
                this.ultraComboEditorSyncDirection.Items.Add("1-way: SelmeZo to Google Calendar", SR.GetString("ONE_WAY_SELMEZO_TO_GOOGLE_CALENDAR"));
                this.ultraComboEditorSyncDirection.Items.Add("2-way", SR.GetString("TWO_WAY"));
                this.ultraComboEditorSyncDirection.Value = "2-way";
            }
        }

        /// <summary>
        /// Reads the start-time combo and returns true only when Utilities.StringToDateTime reports
        /// success. The time comes from parsing the value together with today's date and keeping
        /// only TimeOfDay, so the date part is thrown away. For example, a value that parses to
        /// 9:30 on today's date gives 09:30:00. showError is passed on to the parser.
        /// </summary>
        private bool GetStartTime(out TimeSpan startTime, bool showError)
        {
            bool valid = false;
            // Seeded with DateTime.Now. If StringToDateTime leaves it unchanged, startTime
            // receives the current time of day, so callers must check the return value before
            // using startTime.
            DateTime dummy = DateTime.Now;

            try
            {
                if (this.ultraComboEditorStartTime.Value != null)
                {
                    valid = Utilities.StringToDateTime(DateTime.Today.ToShortDateString(),
                        this.ultraComboEditorStartTime.Value.ToString(), ref dummy, showError);

                    startTime = dummy.TimeOfDay;
                }
                else
                {
                    // With no value selected, the method falls back to 8:00 and returns false,
                    // because valid was never set.
                    startTime = new TimeSpan(8, 0, 0);
                }
            }
            catch (Exception)
            {
                // Any exception also falls back to 8:00 and returns false, which callers treat the
                // same as a failed parse.
                startTime = new TimeSpan(8, 0, 0);
            }

            return valid;
        }

        /// <summary>
        /// Rebuilds the Outlook last-sync label from the calendar's current OutlookSync settings.
        /// Any error is recorded through ErrorHandler.StackError and then rethrown to the caller.
        /// </summary>
        private void UpdateOutlookLastSyncLabel()
        {
            try
            {
                this.ultraLabelLastSync.Text = SR.GetString("LAST_SYNC_WITH_OUTLOOK_LABEL");

                CalendarData calData = Utilities.GetCalendarData(m_calendar);

                if (calData.OutlookSync != null)
                {
                    // A stored LastSync equal to the literal string "Never" is shown as the
                    // localized never text. Any other string is treated as a timestamp and
                    // converted to local time.
                    if (calData.OutlookSync.LastSync == "Never")
                    {
                        this.ultraLabelLastSync.Text += " " + SR.GetString("NEVER");
                    }
                    else
                    {
                        this.ultraLabelLastSync.Text += Utilities.GetLocalTimeFromTimestampString(calData.OutlookSync.LastSync);
                    }
                }
                else
                {
                    // A calendar with no Outlook sync settings is shown the same way as one that
                    // has never synced.
                    this.ultraLabelLastSync.Text += " " + SR.GetString("NEVER");
                }
            }
            catch (Exception ex)
            {
                ErrorHandler.StackError(ex);
                throw;
            }
        }

        /// <summary>
        /// Rebuilds the Exchange last-sync label. A LastSyncTicks value of 0 means never synced.
        /// Errors are recorded and then rethrown.
        /// </summary>
        public void UpdateExchangeLastSyncLabel()
        {
            try
            {
                this.ultraLabelLastSyncedWithExchange.Text = SR.GetString("LAST_SYNC_WITH_EXCHANGE_LABEL");

                CalendarData calData = Utilities.GetCalendarData(m_calendar);

                if (calData.ExchangeSync != null)
                {
                    if (calData.ExchangeSync.LastSyncTicks == 0)
                    {
                        this.ultraLabelLastSyncedWithExchange.Text += " " + SR.GetString("NEVER");
                    }
                    else
                    {
                        // new DateTime(ticks) has Kind Unspecified, and ToLocalTime treats that as
                        // UTC. The stored ticks are therefore read as a UTC instant and shown in
                        // local time, formatted by the current culture.
                        DateTime dt = new DateTime(calData.ExchangeSync.LastSyncTicks).ToLocalTime();
                        this.ultraLabelLastSyncedWithExchange.Text += " " + dt.ToString();
                    }
                }
                else
                {
                    this.ultraLabelLastSyncedWithExchange.Text += " " + SR.GetString("NEVER");
                }
            }
            catch (Exception ex)
            {
                ErrorHandler.StackError(ex);
                throw;
            }
        }

        /// <summary>
        /// Marks one sync type in the list from the stored settings and brings the calendar's lock
        /// state in line with them. Only three items are ever checked here: subscribe, Google or
        /// do-not-sync. Subscribe takes priority when both Subscribe and GoogleSync exist.
        /// </summary>
        private void InitializeSyncTab()
        {
            try
            {
                CalendarData calData = Utilities.GetCalendarData(m_calendar);

                // Ends up true when the calendar takes its events one way from an outside source,
                // or is subscribed without being published or synced with Outlook. It is passed to
                // LockCalendar as the lock state.
                bool enableParentEditing = false;

                if (calData.Subscribe != null)
                {
                    this.ultraListViewSyncType.Items[SYNC_SUBSCRIBE].CheckState = CheckState.Checked;
                }
                else if (calData.GoogleSync != null)
                {
                    this.ultraListViewSyncType.Items[SYNC_GOOGLE].CheckState = CheckState.Checked;
                    // Selects the one-way-from-Google entry that InitializeStrings adds to the
                    // direction combo.
                    this.ultraComboEditorSyncDirection.Value = "1-way: Google Calendar to SelmeZo";
                }
                else
                {
                    this.ultraListViewSyncType.Items[SYNC_DO_NOT_SYNC].CheckState = CheckState.Checked;
                }

                // The Google, Exchange and Outlook checks are independent, so any single
                // one-way-inbound sync is enough to set the flag.
                if (calData.GoogleSync != null && calData.GoogleSync.SyncDirection == GoogleSyncSettings.SyncDirectionType.OneWayFromGoogle)
                {
                    enableParentEditing = true;
                }

                if (calData.ExchangeSync != null && calData.ExchangeSync.SyncDirection == ExchangeSyncSettings.SyncDirectionType.OneWayFromExchange)
                {
                    enableParentEditing = true;
                }

                if (calData.OutlookSync != null && calData.OutlookSync.SyncDirection == OutlookSyncSettings.SyncDirectionType.OneWayFromOutlook)
                {
                    enableParentEditing = true;
                }

                // Example: Subscribe is set while Publish and OutlookSync are both null, so the
                // flag becomes true.
                if (calData.Subscribe != null && calData.Publish == null && calData.OutlookSync == null)
                    enableParentEditing = true;

                // LockCalendar is only called when the state actually changes. For example, an
                // unlocked calendar with a true flag is locked, while a calendar that is already
                // locked is left alone.
                if (m_calendar.Locked != enableParentEditing)
                {
                    m_mainForm.LockCalendar(m_calendar, enableParentEditing);
                }
            }
            catch (Exception ex)
            {
                ErrorHandler.StackError(ex);
                throw;
            }
        }

        /// <summary>
        /// Rebuilds the Google last-sync label. Utilities.GetLastGoogleSyncLocal receives the
        /// GoogleSync settings, which may be null, and reports through its return value whether
        /// there is a time to show. A false result shows never. Errors are recorded and then
        /// rethrown.
        /// </summary>
        public void UpdateGoogleLastSyncLabel()
        {
            try
            {
                // The trailing space separates the caption from whichever value is appended below.
                this.ultraLabelLastGoogleSync.Text = SR.GetString("LAST_SYNCED_WITH_GOOGLE_CALENDAR_LABEL") + " ";

                DateTime lastSyncLocal;

                if (Utilities.GetLastGoogleSyncLocal(Utilities.GetCalendarData(m_calendar).GoogleSync, out lastSyncLocal))
                    this.ultraLabelLastGoogleSync.Text += lastSyncLocal.ToString();
                else
                    this.ultraLabelLastGoogleSync.Text += SR.GetString("NEVER");
            }
            catch (Exception ex)
            {
                ErrorHandler.StackError(ex);
                throw;
            }
        }


        /// <summary>
        /// Applies the chosen default duration and start time to the preview appointment. An
        /// all-day value hides the start-time controls. Any other value shows them again and
        /// recomputes the start and end. Unlike the sync label methods, errors here are displayed
        /// and not rethrown, so the form stays usable.
        /// </summary>
        private void UpdateDefaultStartTime()
        {
            try
            {
                if (this.ultraComboEditorDuration.Value != null)
                {
                    // Matches the combo's Value against "all day" without regard to case. The
                    // localized display text plays no part in this check.
                    if (this.ultraComboEditorDuration.Value.ToString().ToLower() == "all day")
                    {
                        // Only AllDayEvent is set. The appointment's existing start and end times
                        // are kept.
                        m_appointment.AllDayEvent = true;
                        this.ultraLabelStartTime.Visible = false;
                        this.ultraComboEditorStartTime.Visible = false;
                    }
                    else
                    {
                        this.ultraLabelStartTime.Visible = true;
                        this.ultraComboEditorStartTime.Visible = true;

                        TimeSpan ts = new TimeSpan();

                        // When the duration does not parse, the appointment is left untouched,
                        // including its all-day flag and times, even though the start-time
                        // controls are now visible.
                        if(Utilities.StringToTimespan(DateTime.Now, this.ultraComboEditorDuration.Value.ToString(), ref ts))
                        {
                            m_appointment.AllDayEvent = false;
                            // Minutes and seconds are dropped so the preview starts on the hour
                            // unless a start time is chosen, which then applies to today.
                            DateTime start = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, DateTime.Now.Hour, 0, 0);

                            // Example: at 14:37 with a 30-minute duration and no parsable start
                            // time, the preview runs from 14:00 to 14:30. With a start time of
                            // 09:00, it runs from 09:00 to 09:30 today.
                            TimeSpan tst = new TimeSpan(0, 0, 0);

                            // showError is false, so a start time that fails to parse falls back
                            // to the hour-aligned start without showing a message.
                            if (GetStartTime(out tst, false))
                            {
                                start = DateTime.Today + tst;
                            }

                            // The end time is the start plus the parsed duration. For example, a
                            // 16-hour duration starting at 09:00 ends at 01:00 the next day.
                            DateTime end = start + ts;

                            m_appointment.StartDateTime = start;
                            m_appointment.EndDateTime = end;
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
        /// Reacts to synchronizer progress events only when the event is an Outlook sync job, it
        /// reports 100 percent, and m_syncInProgress is true. It then resets the Outlook button
        /// text and refreshes the last-sync label. Errors are recorded and then rethrown.
        /// </summary>
        private void synchronizer_CurrentPercentCompleteChangeEvent(Object sender, SynchronizerEventArgs e)
        {
            try
            {
                if (e.JobType == CalendarSynchronizerJobType.OUTLOOK_SYNC && e.CurrentPercentComplete == 100 && m_syncInProgress == true)
                {
                    // The flag is cleared before the UI is updated, so a second 100 percent event
                    // for the same sync does nothing.
                    m_syncInProgress = false;

                    this.ultraButtonOutlookSync.Text = SR.GetString("SYNC_NOW");

                    // Refreshes the label from the newly stored Outlook LastSync value, through a
                    // fresh read of the calendar data.
                    UpdateOutlookLastSyncLabel();
                }
            }
            catch (Exception ex)
            {
                ErrorHandler.StackError(ex);
                throw;
            }
        }
    }
}
