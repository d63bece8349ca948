/*
 * Hosts a reminder-actions panel with three parts: a checkable list of six actions on the left,
 * one settings child control per action stacked on the right, and a sharing group below.
 * ReadActionData copies an event's or task's ReminderSettings into the list check states and the
 * child controls, and WriteActionData copies them back, also setting the appointment's reminder
 * interval, units, dialog text and enabled flag. Selecting an item checks it, checking an item
 * selects it, and both paths end in UpdateVisibleControls. Child-control events are relayed
 * outward, and edits raise Changed only while m_initialized is true. Every keyed item lookup needs
 * InitializeStrings to have filled the list first.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win.UltraWinSchedule;
using Infragistics.Documents.Excel;

using Pribedex.Applications.Selmezo.Data;

namespace Pribedex.Applications.Selmezo
{

    /// <summary>
    /// Settings panel for the actions taken when an event or task comes due. The left list holds
    /// one checkable item per action, and the right side shows the settings control of the
    /// selected, enabled item. An unchecked item means the action is off. A checked item means it
    /// is on. An indeterminate item means it is on but the current user has dismissed it.
    /// </summary>
    public class ControlEventActions : LocalizableControl
    {
        # region Control Setup


        /// <summary>
        /// The Changed event is suppressed until m_initialized is set at the end. Otherwise,
        /// setting up the designer controls and strings would report user edits that never
        /// happened.
        /// </summary>
        public ControlEventActions()
        {
            m_initialized = false;

            // Creates the child controls and wires every handler listed in Dispose. The action
            // list is still empty afterwards, so no Items[KEY_...] lookup can succeed until
            // InitializeStrings adds the six items.
            InitializeComponent();

            // Failures while localizing or disabling the paid-tier controls are swallowed, so the
            // panel is still constructed with whatever text it already has.
            try
            {
                // Adds the six list items and the localized texts. If the string resources are not
                // loaded yet, the list stays empty and UpdateVisibleControls returns early until a
                // later call fills it.
                InitializeStrings();

                // The e-mail, text, voice and run-program controls start disabled. Checking one of
                // their items only brings up the upgrade form (see
                // ultraListViewAction_ItemCheckStateChanged).
                controlEventActionEmailReminder.Enabled = false;
                // Disabling a child control leaves it visible whenever its item is selected and
                // not unchecked. The user then sees its settings but cannot edit them.
                controlEventActionTextMessage.Enabled = false;
                controlEventActionVoiceMessage.Enabled = false;
                controlEventActionRunProgram.Enabled = false;
            }
            catch
            {
            }

            // From here on, edits raise Changed.
            m_initialized = true;
        }


        // Appointment
        protected Infragistics.Win.UltraWinSchedule.Appointment m_appointment;
        /// <summary>
        /// This is static, so every instance shares the last main form assigned.
        /// </summary>
        static FormMain m_mainForm = null;

        /// <summary>
        /// Write-only: there is no getter, so the stored form cannot be read back through this
        /// class. The upgrade prompt in the check-state handler reaches its form through
        /// Utilities.MainForm instead.
        /// </summary>
        public static FormMain MainForm
        {
            set
            {
                m_mainForm = value;
            }
        }



        /// <summary>
        /// The owner the reminder belongs to. It is set through Calendar, or by ReadActionData from
        /// the appointment's Owner when it is still null.
        /// </summary>
        protected Infragistics.Win.UltraWinSchedule.Owner m_calendar;

        // Initialization state and data kept for reloading
        bool m_initialized;
        /// <summary>
        /// The data last passed to ReadActionData is kept here, so InitializeStrings can rebuild
        /// the list and then reload the same item.
        /// </summary>
        EventData m_tempEventData;
        /// <summary>
        /// Task counterpart of m_tempEventData. When both are set, InitializeStrings writes with
        /// the event data first but reloads with the task data first, so the two branches prefer
        /// different objects.
        /// </summary>
        TaskData m_tempTaskData;
        /// <summary>
        /// Calendar defaults that came with m_tempEventData. They are passed again on reload so the
        /// default reminder time is rebuilt the same way. A null value makes the reload fall back
        /// to the fixed fifteen-minute text.
        /// </summary>
        CalendarData m_tempCalendarData;

        // Is action for Event or Task?
        bool m_actionIsForTask = false;
        /// <summary>
        /// This is read-only in effect. The setter ignores its value, and nothing shown here
        /// changes m_actionIsForTask, so it stays false.
        /// </summary>
        public bool ActionIsForTask
        {
            get
            {
                return m_actionIsForTask;
            }
            set
            {
                // no setting!
            }
        }

        // Result object
        public Appointment Appointment
        {
            get
            {
                return m_appointment;
            }
            // Setting this before ReadActionData makes that call keep this appointment and ignore
            // the one it is passed, because both overloads only fill m_appointment when it is
            // null.
            set
            {
                m_appointment = value;
            }
        }

        // Result object calendar
        public Owner Calendar
        {
            get
            {
                return m_calendar;
            }
            set
            {
                // The tooltip is only refreshed when the owner really changes. It asks for a
                // database user name on a shared calendar and a Windows login name otherwise. A
                // null owner keeps the previous tooltip text.
                if (m_calendar != value)
                {
                    // The field is assigned before the null test, so assigning null clears the
                    // stored owner even though the tooltip keeps its text.
                    m_calendar = value;

                    if (m_calendar != null)
                    {
                        // The shared-calendar test runs against Database.Instance once, at
                        // assignment time. A later change in the calendar's sharing does not
                        // update the tooltip until a different owner is assigned.
                        if (Database.Instance.IsSharedCalendar(m_calendar))
                        {
                            ultraToolTipManager.GetUltraToolTip(ultraComboEditorShowToUsers).ToolTipText = SR.GetString("ENTER_DATABASE_USERNAME_RECIPIENTS");
                        }
                        else
                        {
                            ultraToolTipManager.GetUltraToolTip(ultraComboEditorShowToUsers).ToolTipText = SR.GetString("ENTER_WINDOWS_LOGIN_NAME_RECIPIENTS");
                        }
                    }
                }
            }
        }


        /// <summary>
        /// This is the title of the group box around the action list, not the control's own Text.
        /// </summary>
        public string Caption
        {
            get
            {
                return ultraGroupBoxActionList.Text;
            }
            set
            {
                ultraGroupBoxActionList.Text = value;
            }
        }

        /// <summary>
        /// True when at least one action item is checked in the list view's checked collection.
        /// </summary>
        public bool ActionEnabled
        {
            get
            {
                // Unlike WriteActionData, which counts any state other than Unchecked, this relies
                // on the list view's own CheckedItems collection to decide what counts as checked.
                return ultraListViewAction.CheckedItems.Count > 0;
            }
        }

        /// <summary>
        /// The start, end, all-day and recurring setters only forward to the popup and desktop
        /// alert controls. The transmitted actions don't receive them.
        /// </summary>
        public DateTime StartTime
        {
            set
            {
                // The same value goes to both time-based controls, so the popup and the desktop
                // alert show the same event moment.
                controlEventActionPopupReminder.StartTime = value;
                controlEventActionDesktopAlert.StartTime = value;
            }
        }

        /// <summary>
        /// Write-only like StartTime. ReadActionData sets it from Utilities.GetAppointmentEndTime
        /// when an appointment is given.
        /// </summary>
        public DateTime EndTime
        {
            set
            {
                controlEventActionPopupReminder.EndTime = value;
                controlEventActionDesktopAlert.EndTime = value;
            }
        }

        /// <summary>
        /// ReadActionData sets this before StartTime and EndTime. Callers that set the times by
        /// hand may want to keep that order.
        /// </summary>
        public bool AllDay
        {
            set
            {
                controlEventActionPopupReminder.AllDay = value;
                controlEventActionDesktopAlert.AllDay = value;
            }
        }

        /// <summary>
        /// Nothing in this class sets IsRecurring, so callers must supply it. The designer starts
        /// both controls at false.
        /// </summary>
        public bool IsRecurring
        {
            set
            {
                controlEventActionPopupReminder.IsRecurring = value;
                controlEventActionDesktopAlert.IsRecurring = value;
            }
        }

        /// <summary>
        /// This is never changed in the shown code. While it is true, e-mail, text and voice items
        /// can be checked and shown. If it were false, checking them would be cancelled and the
        /// shared-event label would appear instead.
        /// </summary>
        bool m_allowTransmitReminder = true;

        //
        // Setup localized strings
        // 
        protected override void InitializeStrings()
        {
            // This does nothing until the string resources are loaded. It runs again when the
            // language changes, because it clears and rebuilds the action list.
            if (SR.IsInitialized)
            {
                // --------------------------------------------------------------------------------------
                // Make sure we have all tab item values.
                //
                if (m_appointment != null && !m_appointment.Locked)
                {
                    // The current check states and child settings are saved into the retained data
                    // before the list is cleared. A language change then does not lose edits that
                    // were never written out. Locked appointments skip this step, so their data is
                    // reloaded as stored.
                    if (m_tempEventData != null)
                    {
                        WriteActionData(m_appointment, m_tempEventData);
                    }
                    else if (m_tempTaskData != null)
                    {
                        // Reached only when no event data is held. A task panel therefore writes
                        // into its TaskData, and Reminder is created on the task if it was null.
                        WriteActionData(m_appointment, m_tempTaskData);
                    }
                }

                // --------------------------------------------------------------------------------------
                // Load the list
                // 
                ultraListViewAction.SelectedItems.Clear();
                // Each item's key must match the KEY_ constants. Every lookup such as
                // Items[KEY_POPUP] depends on these six items existing.
                ultraListViewAction.Items.Clear();
                // Clearing the items discards their check states. That is why the data is written
                // out above and read back at the end of this method. Items are added in the order
                // popup, alert, e-mail, text, voice, run.
                ultraListViewAction.Items.Add(ControlEventActions.KEY_POPUP, SR.GetString("SHOW_A_POPUP_REMINDER_LC"));
                ultraListViewAction.Items.Add(ControlEventActions.KEY_ALERT, SR.GetString("SHOW_A_DESKTOP_ALERT_LC"));
                ultraListViewAction.Items.Add(ControlEventActions.KEY_EMAIL, SR.GetString("SEND_EMAIL_REMINDERS_LC"));
                ultraListViewAction.Items.Add(ControlEventActions.KEY_TEXT, SR.GetString("SEND_TEXT_MESSAGE_REMINDERS_LC"));
                ultraListViewAction.Items.Add(ControlEventActions.KEY_VOICE, SR.GetString("CALL_PHONE_WITH_VOICE_REMINDER_LC"));
                // ReadActionData sets check states only for the popup and alert items. E-mail,
                // text, voice and run keep the state a newly added item has after each rebuild.
                ultraListViewAction.Items.Add(ControlEventActions.KEY_RUN, SR.GetString("RUN_A_PROGRAM"));


                // --------------------------------------------------------------------------------------
                // Sharing options
                // 
                ultraOptionShareReminder.Items[0].DisplayText = SR.GetString("SHARE_WITH_EVERYONE");
                // Index 0 means everyone and index 1 means named users. ReadActionData and
                // SaveUserNamesMRU rely on this order through CheckedIndex.
                ultraOptionShareReminder.Items[1].DisplayText = SR.GetString("SHARE_WITH_USERNAMES");
                ultraGroupBoxSharing.Text = SR.GetString("REMINDER_SHARING");


                // --------------------------------------------------------------------------------------
                // Popup Reminder Action
                // 
                controlEventActionPopupReminder.ActionTime = String.Format(SR.GetString("N_MINUTES"), 15);    // 15 minutes


                // --------------------------------------------------------------------------------------
                // Desktop Alert Event Action
                //
                controlEventActionEmailReminder.PreviewButtonText = SR.GetString("SEND_NOW");
                // All three transmitting controls get the same localized send-now caption. The
                // Preview...ButtonText properties below can replace it, but each later run of this
                // method restores it.
                controlEventActionTextMessage.PreviewButtonText = SR.GetString("SEND_NOW");
                controlEventActionVoiceMessage.PreviewButtonText = SR.GetString("SEND_NOW");

                // --------------------------------------------------------------------------------------
                // Shared Event Text
                // 
                ultraLabelShared.Text = SR.GetString("SHARED_EVENT_CREATED_BY_XXX");
                // This sets only the hint text. Whether the hint shows is decided in
                // UpdateVisibleControls, and it appears only when no settings control and no
                // shared label is visible.
                ultraLabelSelectAction.Text = SR.GetString("CLICK_ACTION_CHECKBOX");



                // --------------------------------------------------------------------------------------
                // More localization
                // 
                ultraCheckEditorShareReminder.Text = SR.GetString("SHARE_REMINDER");


                // --------------------------------------------------------------------------------------
                // Hide the bottom panel (put back only if there are items in it)
                // 
                panelBottom.Visible = false;

                //
                // Reload if necessary
                // 
                 if (m_appointment != null)
                {
                    // The task overload clears m_initialized and sets it again, so its reload
                    // raises no Changed. The event overload leaves m_initialized alone, so
                    // check-state changes during its reload can raise Changed.
                    if (m_tempTaskData != null)
                    {
                        ReadActionData(m_appointment, m_tempTaskData);
                    }
                    else if ( m_tempEventData != null )
                    {
                        // m_tempCalendarData may be null here. ReadActionData then skips the
                        // calendar default and starts from the fixed fifteen-minute text.
                        ReadActionData(m_appointment, m_tempCalendarData, m_tempEventData);
                    }
                }
            }
        }

        # endregion

        #region Properties/Methods

        /// <summary>
        /// Passes through to the e-mail control. InitializeStrings overwrites this with the
        /// localized send-now text each time it runs, so a value set before a language change does
        /// not survive it.
        /// </summary>
        public string PreviewEmailButtonText
        {
            get
            {
                return controlEventActionEmailReminder.PreviewButtonText;
            }
            set
            {
                controlEventActionEmailReminder.PreviewButtonText = value;
            }
        }

        /// <summary>
        /// Same pass-through and same overwrite on localization as the e-mail caption.
        /// </summary>
        public string PreviewTextMessageButtonText
        {
            get
            {
                return controlEventActionTextMessage.PreviewButtonText;
            }
            set
            {
                controlEventActionTextMessage.PreviewButtonText = value;
            }
        }

        /// <summary>
        /// Same pass-through and same overwrite on localization as the e-mail caption.
        /// </summary>
        public string PreviewVoiceMessageButtonText
        {
            get
            {
                return controlEventActionVoiceMessage.PreviewButtonText;
            }
            set
            {
                controlEventActionVoiceMessage.PreviewButtonText = value;
            }
        }


        /// <summary>
        /// Each transmitting or popup item that the current user had dismissed (indeterminate) is
        /// turned back on as checked. Run-program is not touched. Any failure is logged and then
        /// rethrown.
        /// </summary>
        public void ReenableActions()
        {
            try
            {
                // Enable mostly
                if (ultraListViewAction.Items[KEY_POPUP].CheckState == CheckState.Indeterminate)
                {
                    // Setting CheckState raises ItemCheckStateChanged, so each re-enabled item is
                    // also selected and activated, and Changed fires if loading has finished.
                    ultraListViewAction.Items[KEY_POPUP].CheckState = CheckState.Checked;
                }

                if (ultraListViewAction.Items[KEY_ALERT].CheckState == CheckState.Indeterminate)
                {
                    ultraListViewAction.Items[KEY_ALERT].CheckState = CheckState.Checked;
                }

                // Re-enabling e-mail, text or voice goes through the same check-state handler,
                // which also opens the upgrade form for each of them.
                if (ultraListViewAction.Items[KEY_EMAIL].CheckState == CheckState.Indeterminate)
                {
                    ultraListViewAction.Items[KEY_EMAIL].CheckState = CheckState.Checked;
                }

                if (ultraListViewAction.Items[KEY_TEXT].CheckState == CheckState.Indeterminate)
                {
                    ultraListViewAction.Items[KEY_TEXT].CheckState = CheckState.Checked;
                }

                // Items are handled in list order, and the list allows one selection, so the last
                // item re-enabled here ends up selected and its settings are shown.
                if (ultraListViewAction.Items[KEY_VOICE].CheckState == CheckState.Indeterminate)
                {
                    ultraListViewAction.Items[KEY_VOICE].CheckState = CheckState.Checked;
                }
            }
            catch (Exception error)
            {
                // StackError records the exception before it is passed on to the caller.
                ErrorHandler.StackError(error);
                throw error;
            }
        }

        /// <summary>
        /// This has the same rule as ReenableActions, for the popup item only.
        /// </summary>
        public void ReenablePopupReminder()
        {
            try
            {
                // Enable mostly
                if (ultraListViewAction.Items[KEY_POPUP].CheckState == CheckState.Indeterminate)
                {
                    // This goes through the same check-state handler as ReenableActions, so the
                    // popup item also becomes selected.
                    ultraListViewAction.Items[KEY_POPUP].CheckState = CheckState.Checked;
                }
            }
            catch (Exception error)
            {
                ErrorHandler.StackError(error);
                throw error;
            }
        }

        /// <summary>
        /// This has the same rule as ReenableActions, for the desktop alert item only.
        /// </summary>
        public void ReenableDesktopAlert()
        {
            try
            {
                // Enable mostly
                if (ultraListViewAction.Items[KEY_ALERT].CheckState == CheckState.Indeterminate)
                {
                    // This goes through the same check-state handler, so the alert item also
                    // becomes selected.
                    ultraListViewAction.Items[KEY_ALERT].CheckState = CheckState.Checked;
                }
            }
            catch (Exception error)
            {
                ErrorHandler.StackError(error);
                throw error;
            }
        }


        # region Interfacing with the UI

        /// <summary>
        /// This loads an event's reminder settings into the list and the child controls. data must
        /// not be null, and neither may appointment, because its Owner is read before any null
        /// test. The check state for each action comes from the current user's own status entry.
        /// </summary>
        public void ReadActionData(Appointment appointment, CalendarData calendarData, EventData data)
        {
            try
            {
                // All three transmitting controls get the same recipient list. Because this is the
                // first step, the lists are set even if a later step throws.
                controlEventActionEmailReminder.DefaultRecipientIds = data.DefaultRecipientIds;
                controlEventActionTextMessage.DefaultRecipientIds = data.DefaultRecipientIds;
                controlEventActionVoiceMessage.DefaultRecipientIds = data.DefaultRecipientIds;


                // Save for later
                m_tempEventData = data;
                // Kept so InitializeStrings can rebuild the defaults with the same calendar on
                // reload.
                m_tempCalendarData = calendarData;

                // Identifies which per-user status entry in each popup or alert slot belongs to
                // the person viewing the panel.
                string username = Utilities.GetCurrentUsername(appointment.Owner);


                // An appointment or calendar that is already set is kept. Only missing ones are
                // taken from the arguments.
                if (m_appointment == null)
                {
                    m_appointment = appointment;
                }

                if (m_calendar == null && appointment != null)
                {
                    // This writes the field directly, so the tooltip update in the Calendar setter
                    // is skipped for this owner.
                    m_calendar = appointment.Owner;
                }

                // The popup and alert show their moment from the event's own times.
                if (appointment != null)
                {
                    AllDay = appointment.AllDayEvent;
                    StartTime = Utilities.GetAppointmentStartTime(appointment);
                    EndTime = Utilities.GetAppointmentEndTime(appointment);
                }


                // The combo's drop-down is rebuilt from the saved names on every load, newest
                // first.
                LoadUserNamesMRU();


                // This stays null if neither the popup nor the alert is configured, and then
                // nothing is selected at the end.
                UltraListViewItem firstActionCheckBox = null;

                #region Load Defaults

                // --------------------------------------------------------------------------------------
                // First, read defaults based on the scheduling
                // 
                string m_reminderTimeDefault = "";
                if (calendarData != null)
                {
                    // The calendar-wide default reminder text, used only when a calendar was
                    // given.
                    m_reminderTimeDefault = calendarData.EventDefaults.ReminderTime;
                }

                if (m_reminderTimeDefault.Length == 0)
                {
                    // An empty default from the calendar falls back to the fixed fifteen-minute
                    // text.
                    m_reminderTimeDefault = "15 minutes";
                }
                

                // Override with the repeat time scheduled
                if ( appointment != null && appointment.Reminder != null)
                {
                    // When the appointment has its own reminder interval, it wins over the
                    // calendar default. Any unit other than the four tested below leaves the
                    // default in place.
                    if (appointment.Reminder.DisplayIntervalUnits == DisplayIntervalUnits.Minutes)
                    {
                        m_reminderTimeDefault = Utilities.TimeSpanToString(TimeSpan.FromMinutes(appointment.Reminder.DisplayInterval), false);
                    }
                    else if (appointment.Reminder.DisplayIntervalUnits == DisplayIntervalUnits.Hours)
                    {
                        m_reminderTimeDefault = Utilities.TimeSpanToString(TimeSpan.FromHours(appointment.Reminder.DisplayInterval), false);
                    }
                    else if (appointment.Reminder.DisplayIntervalUnits == DisplayIntervalUnits.Days)
                    {
                        m_reminderTimeDefault = Utilities.TimeSpanToString(TimeSpan.FromDays(appointment.Reminder.DisplayInterval), false);
                    }
                    else if ( appointment.Reminder.DisplayIntervalUnits == DisplayIntervalUnits.Months )
                    {
                        // A month counts as 31 days, so an interval of 2 becomes 62 days before it
                        // is turned into text.
                        m_reminderTimeDefault = Utilities.TimeSpanToString(TimeSpan.FromDays(31 * appointment.Reminder.DisplayInterval), false);
                    }
                }
                #endregion


                #region Load Current Values
                // --------------------------------------------------------------------------------------
                // Read and adjust current values if necessary
                //
                ReminderSettings reminderSettings = data.Reminder;
                // With a null reminder, no check state or child setting is touched. Values from
                // the previous load stay in place, and only the visibility update at the end runs.
                if (reminderSettings != null)
                {
                    // Old files have out dated values
                    if (reminderSettings.Popup != null && reminderSettings.Popup.ShowReminderWhen.Length == 0)
                    {
                        // The empty text is filled in the data object itself, so the default
                        // becomes part of the settings written back later.
                        reminderSettings.Popup.ShowReminderWhen = m_reminderTimeDefault;
                        controlEventActionDesktopAlert.ActionTime = m_reminderTimeDefault;
                    }

                    if (reminderSettings.DesktopAlert != null && reminderSettings.DesktopAlert.ShowReminderWhen.Length == 0)
                    {
                        reminderSettings.DesktopAlert.ShowReminderWhen = m_reminderTimeDefault;
                        controlEventActionDesktopAlert.ActionTime = m_reminderTimeDefault;
                    }

                    //
                    // Read with checkboxes
                    // 
                    if (reminderSettings.Popup != null)
                    {
                        // Two passes are made: slot 0 is Popup and slot 1 is Popup2. A null Popup2
                        // is skipped, so slot 1 overrides slot 0 only when it exists. For example,
                        // dismissed in Popup but not in Popup2 ends as Checked.
                        for (int i = 0; i <= 1; i++)
                        {
                            PopupReminderSettings tempPopupSettings = null;

                            if (i == 0)
                            {
                                tempPopupSettings = reminderSettings.Popup;
                            }
                            else
                            {
                                tempPopupSettings = reminderSettings.Popup2;
                            }


                            if (tempPopupSettings != null)
                            {
                                ReminderStatus status = null;
                                foreach (ReminderStatus tempStatus in tempPopupSettings.Status)
                                {
                                    // The first status entry that matches the current user
                                    // decides. Later entries for the same user are ignored.
                                    if (Utilities.IsCurrentUser(tempStatus.UserName, username))
                                    {
                                        status = tempStatus;
                                        break;
                                    }
                                }

                                if (status != null)
                                {
                                    if (status.Dismissed)
                                    {
                                        ultraListViewAction.Items[KEY_POPUP].CheckState = CheckState.Indeterminate;
                                    }
                                    else
                                    {
                                        ultraListViewAction.Items[KEY_POPUP].CheckState = CheckState.Checked;
                                    }
                                }
                                else
                                {
                                    // With no status entry for this user, the item is treated as
                                    // on.
                                    ultraListViewAction.Items[KEY_POPUP].CheckState = CheckState.Checked;
                                }

                                // The popup is preferred as the item to select, then the alert, so
                                // the panel opens on the first configured action.
                                if (firstActionCheckBox == null)
                                {
                                    firstActionCheckBox = ultraListViewAction.Items[KEY_POPUP];
                                }
                            }
                        }
                    }
                    else
                    {
                        // Unchecking here raises the check-state handler like any other change,
                        // including the ActionEnableChanged event.
                        ultraListViewAction.Items[KEY_POPUP].CheckState = CheckState.Unchecked;
                    }

                    // The child control reads its own fields from the whole settings object. The
                    // list check state set above is separate from this.
                    controlEventActionPopupReminder.ReadActionData(reminderSettings);

                    // ----------------------------------------------------------------------------------
                    // Read with checkboxes
                    // 
                    if (reminderSettings.DesktopAlert != null)
                    {
                        // The desktop alert follows the same two-slot rule as the popup, using
                        // DesktopAlert and DesktopAlert2.
                        for (int i = 0; i <= 1; i++)
                        {
                            DesktopAlertSettings tempDesktopSettings = null;

                            if (i == 0)
                            {
                                tempDesktopSettings = reminderSettings.DesktopAlert;
                            }
                            else
                            {
                                tempDesktopSettings = reminderSettings.DesktopAlert2;
                            }

                            if (tempDesktopSettings != null)
                            {
                                ReminderStatus status = null;
                                foreach (ReminderStatus tempStatus in tempDesktopSettings.Status)
                                {
                                    if (Utilities.IsCurrentUser(tempStatus.UserName, username))
                                    {
                                        status = tempStatus;
                                        break;
                                    }
                                }

                                if (status != null)
                                {
                                    if (status.Dismissed)
                                    {
                                        ultraListViewAction.Items[KEY_ALERT].CheckState = CheckState.Indeterminate;
                                    }
                                    else
                                    {
                                        ultraListViewAction.Items[KEY_ALERT].CheckState = CheckState.Checked;
                                    }
                                }
                                else
                                {
                                    ultraListViewAction.Items[KEY_ALERT].CheckState = CheckState.Checked;
                                }

                                if (firstActionCheckBox == null)
                                {
                                    firstActionCheckBox = ultraListViewAction.Items[KEY_ALERT];
                                }
                            }
                        }
                    }
                    else
                    {
                        ultraListViewAction.Items[KEY_ALERT].CheckState = CheckState.Unchecked;
                    }

                    // This is called even when DesktopAlert is null, because the child control
                    // reads the whole settings object and decides for itself.
                    controlEventActionDesktopAlert.ReadActionData(reminderSettings);
                }
                #endregion


                // Selecting the item raises ItemSelectionChanged. That handler checks it if needed
                // and shows its settings control.
                if (firstActionCheckBox != null)
                {
                    ultraListViewAction.SelectedItems.Add(firstActionCheckBox);
                }

                // This runs even when nothing was selected, so a settings control left from a
                // previous load is hidden if its item is now unchecked.
                UpdateVisibleControls();
            }
            catch (Exception error)
            {
                ErrorHandler.StackError(error);
                // The error is recorded and then passed on with its original stack trace.
                throw;
            }
        }


        /// <summary>
        /// This is the task version of ReadActionData. data and appointment must not be null.
        /// Changed events are suppressed while loading, and m_initialized is set again only if
        /// loading succeeds.
        /// </summary>
        public void ReadActionData(Appointment appointment, TaskData data)
        {
            try
            {
                // Turned off first, so every check-state change made while loading skips Changed.
                // ActionEnableChanged is not gated by this flag and still fires.
                m_initialized = false;

                controlEventActionEmailReminder.DefaultRecipientIds = data.DefaultRecipientIds;
                controlEventActionTextMessage.DefaultRecipientIds = data.DefaultRecipientIds;
                controlEventActionVoiceMessage.DefaultRecipientIds = data.DefaultRecipientIds;

                // Save for later
                m_tempTaskData = data;

                if (m_appointment == null)
                {
                    m_appointment = appointment;
                }

                if (m_calendar == null && appointment != null)
                {
                    m_calendar = appointment.Owner;
                }

                // This is called before the user name is read, unlike the event overload, where
                // the name is read first.
                LoadUserNamesMRU();

                // This must come after the appointment check above, because appointment.Owner is
                // read without a null test.
                string username = Utilities.GetCurrentUsername(appointment.Owner);

                UltraListViewItem firstActionCheckBox = null;

                // --------------------------------------------------------------------------------------
                // First, read defaults based on the scheduling
                // 
                string m_reminderTimeDefault = "15 minutes";

                // The return value of this call is not used.
                Utilities.GetTaskCalendarData(appointment.Owner);

                // Override with the repeat time scheduled
                if (appointment != null && appointment.Reminder != null)
                {
                    if (appointment.Reminder.DisplayIntervalUnits == DisplayIntervalUnits.Minutes)
                    {
                        m_reminderTimeDefault = Utilities.TimeSpanToString(TimeSpan.FromMinutes(appointment.Reminder.DisplayInterval), false);
                    }
                    else if (appointment.Reminder.DisplayIntervalUnits == DisplayIntervalUnits.Hours)
                    {
                        m_reminderTimeDefault = Utilities.TimeSpanToString(TimeSpan.FromHours(appointment.Reminder.DisplayInterval), false);
                    }
                    else if (appointment.Reminder.DisplayIntervalUnits == DisplayIntervalUnits.Days)
                    {
                        m_reminderTimeDefault = Utilities.TimeSpanToString(TimeSpan.FromDays(appointment.Reminder.DisplayInterval), false);
                    }
                    else if (appointment.Reminder.DisplayIntervalUnits == DisplayIntervalUnits.Months)
                    {
                        // The same 31-day month rule as for events. Calendar defaults are not
                        // consulted for tasks, so the starting text is always the fixed
                        // fifteen-minute text.
                        m_reminderTimeDefault = Utilities.TimeSpanToString(TimeSpan.FromDays(31 * appointment.Reminder.DisplayInterval), false);
                    }
                }


                // --------------------------------------------------------------------------------------
                // Read and adjust current values if necessary
                //
                ReminderSettings reminderSettings = data.Reminder;
                if (reminderSettings != null)
                {
                    // Old files have out dated values
                    if (reminderSettings.Popup != null && reminderSettings.Popup.ShowReminderWhen.Length == 0)
                    {
                        // Unlike the event overload, no child control's time text is set here.
                        // Only the data object is filled in.
                        reminderSettings.Popup.ShowReminderWhen = m_reminderTimeDefault;
                    }

                    if (reminderSettings.DesktopAlert != null && reminderSettings.DesktopAlert.ShowReminderWhen.Length == 0)
                    {
                        reminderSettings.DesktopAlert.ShowReminderWhen = m_reminderTimeDefault;
                    }


                    // Read sharing
                    if (reminderSettings.Popup != null && reminderSettings.Popup.Sharing != null)
                    {
                        // Sharing controls are loaded only in the task overload. The popup's
                        // sharing wins over the alert's when both exist, and the creator's name is
                        // shown in parentheses after the label.
                        ultraCheckEditorShowToMyself.Text = SR.GetString("SHOW_REMINDER_TO_TASK_CREATOR") + " (" + data.Creator + ")";

                        ultraCheckEditorShowToMyself.Checked = reminderSettings.Popup.Sharing.ShowToCreator;
                        ultraCheckEditorShareReminder.Checked = reminderSettings.Popup.Sharing.ShowToEveryone;


                        // A non-empty user list selects the named-users option and puts the list
                        // into the combo. Otherwise the everyone option is selected and the combo
                        // keeps whatever text it had.
                        if (reminderSettings.Popup.Sharing.ShowToUsers.Length > 0)
                        {
                            ultraOptionShareReminder.CheckedIndex = 1;
                            ultraComboEditorShowToUsers.Text = reminderSettings.Popup.Sharing.ShowToUsers;
                        }
                        else
                        {
                            ultraOptionShareReminder.CheckedIndex = 0;
                        }
                    }
                    else if (reminderSettings.DesktopAlert != null && reminderSettings.DesktopAlert.Sharing != null)
                    {
                        // Taken from the desktop alert only when the popup has no sharing
                        // settings.
                        ultraCheckEditorShowToMyself.Text = SR.GetString("SHOW_REMINDER_TO_TASK_CREATOR") + " ("+data.Creator+")";

                        ultraCheckEditorShowToMyself.Checked = reminderSettings.DesktopAlert.Sharing.ShowToCreator;
                        ultraCheckEditorShareReminder.Checked = reminderSettings.DesktopAlert.Sharing.ShowToEveryone;

                        if (reminderSettings.DesktopAlert.Sharing.ShowToUsers.Length > 0)
                        {
                            ultraOptionShareReminder.CheckedIndex = 1;
                            ultraComboEditorShowToUsers.Text = reminderSettings.DesktopAlert.Sharing.ShowToUsers;
                        }
                        else
                        {
                            ultraOptionShareReminder.CheckedIndex = 0;
                        }
                    }




                    //
                    // Read with checkboxes
                    // 
                    if (reminderSettings.Popup != null)
                    {
                        // This uses the same two-slot, per-user check state rule as the event
                        // version.
                        for (int i = 0; i <= 1; i++)
                        {
                            // Starts from Popup and switches to Popup2 on the second pass. The
                            // result matches the event overload's if/else.
                            PopupReminderSettings tempPopupSettings = reminderSettings.Popup;
                            if (i == 1)
                            {
                                tempPopupSettings = reminderSettings.Popup2;
                            }

                            if (tempPopupSettings != null)
                            {
                                ReminderStatus status = null;
                                foreach (ReminderStatus tempStatus in tempPopupSettings.Status)
                                {
                                    if (Utilities.IsCurrentUser(tempStatus.UserName, username))
                                    {
                                        status = tempStatus;
                                        break;
                                    }
                                }

                                if (status != null)
                                {
                                    if (status.Dismissed)
                                    {
                                        ultraListViewAction.Items[KEY_POPUP].CheckState = CheckState.Indeterminate;
                                    }
                                    else
                                    {
                                        ultraListViewAction.Items[KEY_POPUP].CheckState = CheckState.Checked;
                                    }
                                }
                                else
                                {
                                    ultraListViewAction.Items[KEY_POPUP].CheckState = CheckState.Checked;
                                }

                                if (firstActionCheckBox == null)
                                {
                                    firstActionCheckBox = ultraListViewAction.Items[KEY_POPUP];
                                }
                            }
                        }
                    }
                    else
                    {
                        ultraListViewAction.Items[KEY_POPUP].CheckState = CheckState.Unchecked;
                    }

                    controlEventActionPopupReminder.ReadActionData(reminderSettings);

                    // ----------------------------------------------------------------------------------
                    // Read with checkboxes
                    // 
                    if (reminderSettings.DesktopAlert != null)
                    {
                        for (int i = 0; i <= 1; i++)
                        {
                            DesktopAlertSettings tempDesktopSettings = reminderSettings.DesktopAlert;
                            if (i == 1)
                            {
                                tempDesktopSettings = reminderSettings.DesktopAlert2;
                            }

                            if (tempDesktopSettings != null)
                            {
                                ReminderStatus status = null;
                                foreach (ReminderStatus tempStatus in tempDesktopSettings.Status)
                                {
                                    if (Utilities.IsCurrentUser(tempStatus.UserName, username))
                                    {
                                        status = tempStatus;
                                        break;
                                    }
                                }

                                if (status != null)
                                {
                                    if (status.Dismissed)
                                    {
                                        ultraListViewAction.Items[KEY_ALERT].CheckState = CheckState.Indeterminate;
                                    }
                                    else
                                    {
                                        ultraListViewAction.Items[KEY_ALERT].CheckState = CheckState.Checked;
                                    }
                                }
                                else
                                {
                                    ultraListViewAction.Items[KEY_ALERT].CheckState = CheckState.Checked;
                                }

                                if (firstActionCheckBox == null)
                                {
                                    firstActionCheckBox = ultraListViewAction.Items[KEY_ALERT];
                                }
                            }
                        }
                    }
                    else
                    {
                        ultraListViewAction.Items[KEY_ALERT].CheckState = CheckState.Unchecked;
                    }

                    controlEventActionDesktopAlert.ReadActionData(reminderSettings);
                }

                if (firstActionCheckBox != null)
                {
                    // Selecting raises ItemSelectionChanged while m_initialized is false, so
                    // turning the item on when it is selected does not raise Changed here.
                    ultraListViewAction.SelectedItems.Add(firstActionCheckBox);
                }

                UpdateVisibleControls();


                // This is only reached without an exception. After a failed load, Changed stays
                // suppressed.
                m_initialized = true;

            }
            catch (Exception error)
            {
                ErrorHandler.StackError(error);
                throw;
            }
        }


        // --------------------------------------------------------------------------------------
        // Sharing
        //
        private void LoadUserNamesMRU()
        {
            try
            {
                // SaveUserNamesMRU appends new names at the end, so ProgramSettings holds them
                // oldest first.
                StringCollection MRUCollection = ProgramSettings.MRU_SharedReminderUserNames;
                // Cleared first, so repeated loads do not duplicate entries. The text typed in the
                // combo is not touched.
                ultraComboEditorShowToUsers.Items.Clear();

                if (MRUCollection != null && MRUCollection.Count > 0)
                {
                    // Walking backwards puts the newest name at the top. With saved names A, B, C,
                    // the drop-down reads C, B, A.
                    for (int i = MRUCollection.Count - 1; i >= 0; i--)
                    {
                        string text = (string)MRUCollection[i];
                        ultraComboEditorShowToUsers.Items.Add(text);
                    }
                }
            }
            catch (Exception error)
            {
                ErrorHandler.StackError(error);
                throw;
            }
        }



        /// <summary>
        /// The panel's state is written into the reminder of EventData or TaskData, and into the
        /// appointment's own reminder. appointment must not be null, because its Owner is read
        /// first. Any other data type leaves reminderSettings null, and the writes below then
        /// throw. The method returns true or rethrows.
        /// </summary>
        public bool WriteActionData(Appointment appointment, Object data)
        {
            bool success = true;

            try
            {
                ReminderSettings reminderSettings = null;

                EventData eData = null;
                TaskData tData = null;

                // Handed to the popup and alert controls' writers below, so they can record the
                // settings against this user.
                string username = Utilities.GetCurrentUsername(appointment.Owner);


                // Determine if we need to create a new ReminderSettings
                if (data is EventData)
                {
                    eData = (EventData)data;

                    reminderSettings = eData.Reminder;
                    // When a reminder object is created for the first time, the data's timestamp
                    // is updated and its sequence number is incremented, so the new reminder
                    // counts as a change.
                    if (reminderSettings == null)
                    {
                        reminderSettings = new ReminderSettings();

                        eData.Reminder = reminderSettings;
                        eData.TimeStampTicks = Utilities.GetCurrentTimestamp().Ticks;
                        eData.SequenceNumber += 1;
                    }
                }
                else if (data is TaskData)
                {
                    tData = (TaskData)data;

                    reminderSettings = tData.Reminder;
                    if (reminderSettings == null)
                    {
                        reminderSettings = new ReminderSettings();

                        tData.Reminder = reminderSettings;
                        tData.TimeStampTicks = Utilities.GetCurrentTimestamp().Ticks;
                        // The same first-time rule as for events, with the task's own timestamp
                        // and sequence number.
                        tData.SequenceNumber += 1;
                    }
                }

                // --------------------------------------------------------------------------------------
                //
                bool checkedAction =
                    ultraListViewAction.Items[KEY_POPUP].CheckState != CheckState.Unchecked ||
                    ultraListViewAction.Items[KEY_ALERT].CheckState != CheckState.Unchecked ||
                    ultraListViewAction.Items[KEY_EMAIL].CheckState != CheckState.Unchecked ||
                    ultraListViewAction.Items[KEY_TEXT].CheckState != CheckState.Unchecked ||
                    ultraListViewAction.Items[KEY_VOICE].CheckState != CheckState.Unchecked;


                // --------------------------------------------------------------------------------------
                // Adjust scheduled appointment's display actions
                //
                if (checkedAction)
                {
                    // --------------------------------------------------------------------------------------
                    // Adjust the scheduled notification.
                    //
                    TimeSpan timespan = new TimeSpan(0, 15, 0);

                    DisplayIntervalUnits intervalUnits = DisplayIntervalUnits.Minutes;
                    // interval holds the most recently parsed lead time in whole minutes.
                    // maxInterval keeps the largest, which becomes the reminder's display
                    // interval.
                    int interval = 15;

                    // This starts at 15, so the popup's result replaces it outright but the other
                    // actions can only raise it. With only the alert checked at 5 minutes, the
                    // stored interval stays 15.
                    int maxInterval = 15;

                    //
                    // Extract from the checked items
                    //
                    if (ultraListViewAction.Items[KEY_POPUP].CheckState == CheckState.Checked &&
                        Utilities.StringToTimespan(appointment.StartDateTime, controlEventActionPopupReminder.ActionTime, ref timespan))
                    {
                        // Fractional minutes are rounded by Convert.ToInt32, so 90 seconds gives
                        // 2.
                        interval = Convert.ToInt32(timespan.TotalMinutes);
                        // Assigned, not compared, so a popup time shorter than 15 minutes lowers
                        // the starting maximum. The later actions then compete against that value.
                        maxInterval = interval;
                    }


                    // Indeterminate (dismissed) items are not counted, because only Checked passes
                    // these tests.
                    if (ultraListViewAction.Items[KEY_ALERT].CheckState == CheckState.Checked &&
                        Utilities.StringToTimespan(appointment.StartDateTime, controlEventActionDesktopAlert.ActionTime, ref timespan))
                    {
                        // The same timespan variable is reused. When StringToTimespan returns
                        // false, this action is skipped and maxInterval keeps its value.
                        interval = Convert.ToInt32(timespan.TotalMinutes);
                        if (interval > maxInterval)
                        {
                            maxInterval = interval;
                        }
                    }

                    if (ultraListViewAction.Items[KEY_EMAIL].CheckState == CheckState.Checked)
                    {
                        // Each e-mail send time is parsed separately, and only the largest counts.
                        // Times that fail to parse are skipped, so 10 minutes and 2 hours give
                        // 120.
                        foreach (string emailTime in controlEventActionEmailReminder.ActionTimes)
                        {
                            if (Utilities.StringToTimespan(appointment.StartDateTime, emailTime, ref timespan))
                            {
                                interval = Convert.ToInt32(timespan.TotalMinutes);
                                if (interval > maxInterval)
                                {
                                    maxInterval = interval;
                                }
                            }
                        }
                    }


                    if (ultraListViewAction.Items[KEY_TEXT].CheckState == CheckState.Checked)
                    {
                        // Text message times follow the same largest-wins rule.
                        foreach (string txtMsgTime in controlEventActionTextMessage.ActionTimes)
                        {
                            if (Utilities.StringToTimespan(appointment.StartDateTime, txtMsgTime, ref timespan))
                            {
                                interval = Convert.ToInt32(timespan.TotalMinutes);
                                if (interval > maxInterval)
                                {
                                    maxInterval = interval;
                                }
                            }
                        }
                    }

                    if (ultraListViewAction.Items[KEY_VOICE].CheckState == CheckState.Checked)
                    {
                        // Voice entries keep their time text in When, and follow the same
                        // largest-wins rule.
                        foreach (VoiceReminderTransmitWhen voiceTime in controlEventActionVoiceMessage.ActionTimes)
                        {
                            if (Utilities.StringToTimespan(appointment.StartDateTime, voiceTime.When, ref timespan))
                            {
                                interval = Convert.ToInt32(timespan.TotalMinutes);
                                if (interval > maxInterval)
                                {
                                    maxInterval = interval;
                                }
                            }
                        }
                    }


                    //
                    // Set the value
                    //
                    if (appointment != null)
                    {
                        // The popup's time text is stored as the dialog text. Each property is
                        // assigned only when it differs, which avoids needless change
                        // notifications on the appointment.
                        if (!appointment.Reminder.DialogText.Equals(controlEventActionPopupReminder.ActionTime))
                        {
                            appointment.Reminder.DialogText = controlEventActionPopupReminder.ActionTime;
                        }
                        // A negative maximum is never written. The units are always set to minutes
                        // to match the interval computed above.
                        if (appointment.Reminder.DisplayInterval != maxInterval && maxInterval >= 0)
                        {
                            // Rounding can give 0, for example for a 20-second lead time. 0 passes
                            // the non-negative test and is written.
                            appointment.Reminder.DisplayInterval = maxInterval;
                        }
                        if (appointment.Reminder.DisplayIntervalUnits != intervalUnits)
                        {
                            appointment.Reminder.DisplayIntervalUnits = intervalUnits;
                        }
                    }
                }

                //
                // Save the popup
                //
                if (ultraListViewAction.Items[KEY_POPUP].CheckState == CheckState.Checked)
                {
                    // The popup child writes its own fields into the shared settings object. An
                    // indeterminate (dismissed) item matches neither branch, so Popup and its
                    // stored status are kept as they are.
                    controlEventActionPopupReminder.WriteActionData(reminderSettings, username);
                }
                else if (ultraListViewAction.Items[KEY_POPUP].CheckState == CheckState.Unchecked)
                {
                    reminderSettings.Popup = null;
                }



                //
                // Save the Desktop Alert
                //
                if (ultraListViewAction.Items[KEY_ALERT].CheckState == CheckState.Checked)
                {
                    // The same three-way rule as the popup: a checked item writes, an unchecked
                    // one clears, and an indeterminate one leaves the stored settings in place.
                    controlEventActionDesktopAlert.WriteActionData(reminderSettings, username);
                }
                else if (ultraListViewAction.Items[KEY_ALERT].CheckState == CheckState.Unchecked)
                {
                    reminderSettings.DesktopAlert = null;
                }


                // The e-mail, text and voice settings are always cleared by this method, whatever
                // the state of their list items.
                reminderSettings.Email = null;
                reminderSettings.TextMessage = null;
                reminderSettings.Voice = null;


                // Now determine if anything changed.
                if (appointment != null)
                {
                    // The reminder stays enabled only if the flag above was set and at least one
                    // settings object is still present after the writes.
                    checkedAction &= (
                        reminderSettings.Popup != null ||
                        reminderSettings.DesktopAlert != null ||
                        reminderSettings.Email != null ||
                        reminderSettings.TextMessage != null ||
                        reminderSettings.Voice != null);


                    // --------------------------------------------------------------------------------------
                    // Turn off reminder if neither selected
                    // 
                    if (appointment.Reminder.Enabled != checkedAction)
                    {
                        // Assigned only when it differs, like the other reminder properties above.
                        appointment.Reminder.Enabled = checkedAction;
                    }
                }
            }
            catch (Exception error)
            {
                ErrorHandler.StackError(error);
                throw;
            }

            return success;
        }


        # region Private vars and keys



        # endregion

        /// <summary>
        /// The shared user names typed in are remembered only when sharing to named users is
        /// selected and the text is not empty. Duplicates are ignored. The oldest entry is dropped
        /// once the list holds more than 30, so it stays at 31 entries at most. For example, 31
        /// entries become 30 and then 31 again when one is added.
        /// </summary>
        private void SaveUserNamesMRU()
        {
            try
            {
                // The whole typed text is stored as one entry, even when it holds several names.
                if (ultraCheckEditorShareReminder.Checked && ultraOptionShareReminder.CheckedIndex == 1 && ultraComboEditorShowToUsers.Text.Length > 0)
                {
                    if (ProgramSettings.MRU_SharedReminderUserNames == null)
                    {
                        // Created on first use, so Contains and Add below always have a collection
                        // to work on.
                        ProgramSettings.MRU_SharedReminderUserNames = new System.Collections.Specialized.StringCollection();
                    }


                    // Contains compares whole strings exactly. The same names typed in another
                    // order or case therefore count as a new entry.
                    if (!ProgramSettings.MRU_SharedReminderUserNames.Contains(ultraComboEditorShowToUsers.Text))
                    {
                        if (ProgramSettings.MRU_SharedReminderUserNames.Count > 30)
                        {
                            ProgramSettings.MRU_SharedReminderUserNames.RemoveAt(0);
                        }
                        ProgramSettings.MRU_SharedReminderUserNames.Add(ultraComboEditorShowToUsers.Text);
                    }
                }
            }
            catch (Exception error)
            {
                ErrorHandler.StackError(error);
                throw;
            }
        }


        #endregion


        // --------------------------------------------------------------------------------------
        // More for the control's programming use
        // 
        public void UpdateEmailReminderRecipients(List<DistributionList> distributionLists, List<string> emailAddresses)
        {
            // Forwards straight to the e-mail control. This panel keeps no copy of the lists.
            controlEventActionEmailReminder.UpdateRecipients(distributionLists, emailAddresses);
        }
        # region Results Events

        /// <summary>
        /// The relayed events pass on the child control as sender and its event arguments
        /// unchanged.
        /// </summary>
        public event EventHandler PopupReminderPreviewCommanded = null;
        public event EventHandler DesktopAlertPreviewCommanded = null;
        public event EventHandler SendEmailCommanded = null;
        public event EventHandler SendEmailCancelled = null;
        public event EventHandler SendTextMessageCommanded = null;
        public event EventHandler SendTextMessageCancelled = null;
        public event EventHandler VoiceReminderPreviewCommanded = null;
        public event EventHandler SendVoiceMessageCommanded = null;
        public event EventHandler RunProgramPreviewCommanded = null;
        public event EventHandler EmailSettingsCommanded = null;
        public event EventHandler TextMessageSettingsCommanded = null;
        public event EventHandler VoiceMessageSettingsCommanded = null;

        /// <summary>
        /// Raised on every check-state change, even while loading. Handlers get this panel as
        /// sender and null arguments.
        /// </summary>
        public event EventHandler ActionEnableChanged = null;
        /// <summary>
        /// Raised only for edits: every raiser tests m_initialized first and passes this panel with
        /// null arguments.
        /// </summary>
        public event EventHandler Changed = null;

        # endregion

        # endregion

        # region Control events

        /// <summary>
        /// Only the settings control of the selected item is shown, and only if that item isn't
        /// unchecked. With transmitting allowed, the shared-event label never appears. The
        /// select-action hint appears when nothing else is visible.
        /// </summary>
        public void UpdateVisibleControls()
        {
            // Before InitializeStrings has filled the list, the Items[KEY_...] lookups would fail,
            // so this returns early.
            if (ultraListViewAction.Items.Count == 0)
            {
                return;
            }

            // Visible only when the item is both selected and not unchecked, so a dismissed item
            // still shows its settings.
            bool popupVisible = ultraListViewAction.Items[KEY_POPUP].IsSelected && ultraListViewAction.Items[KEY_POPUP].CheckState != CheckState.Unchecked;
            bool alertVisible = ultraListViewAction.Items[KEY_ALERT].IsSelected && ultraListViewAction.Items[KEY_ALERT].CheckState != CheckState.Unchecked;
            // m_allowTransmitReminder is part of the test, so with transmitting off these three
            // controls never show.
            bool emailVisible = m_allowTransmitReminder && (ultraListViewAction.Items[KEY_EMAIL].IsSelected && ultraListViewAction.Items[KEY_EMAIL].CheckState != CheckState.Unchecked);
            bool textVisible = m_allowTransmitReminder && (ultraListViewAction.Items[KEY_TEXT].IsSelected && ultraListViewAction.Items[KEY_TEXT].CheckState != CheckState.Unchecked);
            bool voiceVisible = m_allowTransmitReminder && (ultraListViewAction.Items[KEY_VOICE].IsSelected && ultraListViewAction.Items[KEY_VOICE].CheckState != CheckState.Unchecked);
            // Run-program has no transmit test, so it shows whenever it is selected and not
            // unchecked.
            bool programVisible = ultraListViewAction.Items[KEY_RUN].IsSelected && ultraListViewAction.Items[KEY_RUN].CheckState != CheckState.Unchecked;

            bool sharedVisible = false;
            // Selection alone decides here. The shared label ignores the item's check state.
            if (ultraListViewAction.Items[KEY_TEXT].IsSelected ||
                ultraListViewAction.Items[KEY_EMAIL].IsSelected ||
                ultraListViewAction.Items[KEY_VOICE].IsSelected)
            {
                sharedVisible = !m_allowTransmitReminder;
            }


            // The six controls share one spot in panelTop. At most one is visible, because the
            // list allows a single selection.
            controlEventActionPopupReminder.Visible = popupVisible;
            controlEventActionDesktopAlert.Visible = alertVisible;
            controlEventActionEmailReminder.Visible = emailVisible;
            controlEventActionTextMessage.Visible = textVisible;
            controlEventActionVoiceMessage.Visible = voiceVisible;
            controlEventActionRunProgram.Visible = programVisible;

            ultraLabelShared.Visible = sharedVisible;
            ultraLabelSelectAction.Visible = !sharedVisible && !popupVisible && !alertVisible && !emailVisible && !textVisible && !voiceVisible && !programVisible;
        }



        /// <summary>
        /// Checking an item also selects and activates it, so its settings come into view.
        /// ActionEnableChanged always fires, but Changed fires only after loading is done.
        /// </summary>
        private void ultraListViewAction_ItemCheckStateChanged(object sender, ItemCheckStateChangedEventArgs e)
        {
            try
            {
                // This refreshes before the selection change below, which refreshes again through
                // ItemSelectionChanged.
                UpdateVisibleControls();

                if (e.Item.CheckState != CheckState.Unchecked)
                {
                    // Adding to SelectedItems raises ItemSelectionChanged. The item is already not
                    // unchecked there, so that handler leaves its state alone.
                    ultraListViewAction.SelectedItems.Add(e.Item);
                    e.Item.Activate();
                }

                if (ActionEnableChanged != null)
                {
                    ActionEnableChanged.Invoke(this, null);
                }

                if (m_initialized && Changed != null)
                {
                    Changed.Invoke(this, null);
                }

                if (e.Item.CheckState != CheckState.Unchecked)
                {
                    // Enabling any paid-tier action opens the upgrade form for the main form. The
                    // check itself is not undone here.
                    if (e.Item.Key == KEY_EMAIL || e.Item.Key == KEY_TEXT || e.Item.Key == KEY_VOICE || e.Item.Key == KEY_RUN)
                    {
                        // The upgrade form is reached through Utilities.MainForm, not through the
                        // static field set by MainForm.
                        Utilities.MainForm.ShowUpgradeToProForm(this);
                    }
                }
            }
            catch (Exception error)
            {
                // Errors are shown to the user and not propagated, because this runs from a list
                // view event.
                ErrorHandler.DisplayError(error);
            }
        }

        /// <summary>
        /// The selected item is checked if it was unchecked, so selecting an action turns it on. A
        /// dismissed (indeterminate) item keeps its state. The highlight is drawn through each
        /// item's back colour, because the designer makes the selected and active appearances
        /// transparent.
        /// </summary>
        private void ultraListViewAction_ItemSelectionChanged(object sender, ItemSelectionChangedEventArgs e)
        {
            try
            {
                // Every item is walked, not just the changed one, so the previously selected item
                // loses its highlight in the same pass.
                foreach (UltraListViewItem item in ultraListViewAction.Items)
                {
                    if (item.IsSelected)
                    {
                        if (item.CheckState == CheckState.Unchecked)
                        {
                            // Checking here re-enters ItemCheckStateChanged. That handler
                            // refreshes the layout, adds the item to the selection and, for a
                            // paid-tier action, opens the upgrade form.
                            item.CheckState = CheckState.Checked;
                        }

                        item.Appearance.BackColor = Color.FromKnownColor(KnownColor.MenuHighlight);
                    }
                    else
                    {
                        item.Appearance.BackColor = Color.Transparent;
                    }
                }
                UpdateVisibleControls();
            }
            catch (Exception error)
            {
                ErrorHandler.DisplayError(error);
            }
        }





        private void controlEventActionPopupReminder_PopupReminderPreviewCommanded(object sender, EventArgs e)
        {
            if (PopupReminderPreviewCommanded != null)
            {
                // The child's sender is passed on, not this panel.
                PopupReminderPreviewCommanded.Invoke(sender, e);
            }
        }

        private void controlEventActionDesktopAlert_DesktopAlertPreviewCommanded(object sender, EventArgs e)
        {
            if (DesktopAlertPreviewCommanded != null)
            {
                DesktopAlertPreviewCommanded.Invoke(sender, e);
            }
        }

        /// <summary>
        /// The item is checked only when someone handles the send command. With no subscriber,
        /// neither happens.
        /// </summary>
        private void controlEventActionEmailReminder_SendEmailCommanded(object sender, EventArgs e)
        {
            if (SendEmailCommanded != null)
            {
                // The item is checked before the event is raised, so handlers already see the
                // e-mail action on.
                ultraListViewAction.Items[KEY_EMAIL].CheckState = CheckState.Checked;
                SendEmailCommanded.Invoke(sender, e);
            }
        }

        private void controlEventActionEmailReminder_SendEmailCancelled(object sender, EventArgs e)
        {
            if (SendEmailCancelled != null)
            {
                // Cancelling leaves the item's check state as it was.
                SendEmailCancelled.Invoke(sender, e);
            }
        }

        private void controlEventActionTextMessage_SendTextMessageCommanded(object sender, EventArgs e)
        {
            if (SendTextMessageCommanded != null)
            {
                // The item is checked before the event is raised, so handlers already see the text
                // action on.
                ultraListViewAction.Items[KEY_TEXT].CheckState = CheckState.Checked;
                SendTextMessageCommanded.Invoke(sender, e);
            }
        }
        private void controlEventActionTextMessage_SendTextMessageCancelled(object sender, EventArgs e)
        {
            if (SendTextMessageCancelled != null)
            {
                SendTextMessageCancelled.Invoke(sender, e);
            }
        }


        private void controlEventActionRunProgram_RunProgramPreviewCommanded(object sender, EventArgs e)
        {
            if (RunProgramPreviewCommanded != null)
            {
                RunProgramPreviewCommanded.Invoke(sender, e);
            }
        }




        private void controlEventActionEmailReminder_EmailSettingsCommanded(object sender, EventArgs e)
        {
            if (EmailSettingsCommanded != null)
            {
                EmailSettingsCommanded.Invoke(sender, e);
            }
        }

        private void controlEventActionTextMessage_TextMessageSettingsCommanded(object sender, EventArgs e)
        {
            if (TextMessageSettingsCommanded != null)
            {
                TextMessageSettingsCommanded.Invoke(sender, e);
            }
        }


        /// <summary>
        /// As with sending, the voice item is checked only when the preview has a subscriber.
        /// </summary>
        private void controlEventActionVoiceMessage_VoiceReminderPreviewCommanded(object sender, EventArgs e)
        {
            if (VoiceReminderPreviewCommanded != null)
            {
                ultraListViewAction.Items[KEY_VOICE].CheckState = CheckState.Checked;
                VoiceReminderPreviewCommanded.Invoke(sender, e);
            }
        }

        private void controlEventActionVoiceMessage_SendVoiceMessageCommanded(object sender, EventArgs e)
        {
            if (SendVoiceMessageCommanded != null)
            {
                // The same rule as the preview: the item is checked only when the send is handled.
                ultraListViewAction.Items[KEY_VOICE].CheckState = CheckState.Checked;
                SendVoiceMessageCommanded.Invoke(sender, e);
            }
        }

        private void controlEventActionVoiceMessage_VoiceMessageSettingsCommanded(object sender, EventArgs e)
        {
            if (VoiceMessageSettingsCommanded != null)
            {
                VoiceMessageSettingsCommanded.Invoke(sender, e);
            }
        }

        # endregion

        # region Sharing


        /// <summary>
        /// The name options appear only while sharing is on. The user-name combo box appears only
        /// when "user names" (index 1) is selected as well.
        /// </summary>
        private void ultraCheckEditorShareReminder_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                ultraOptionShareReminder.Visible = ultraCheckEditorShareReminder.Checked;
                // This reads the option's CheckedIndex, so a named-users choice made earlier comes
                // back when sharing is turned on again.
                ultraComboEditorShowToUsers.Visible = ultraOptionShareReminder.CheckedIndex == 1 && ultraCheckEditorShareReminder.Checked;

                if (m_initialized && Changed != null)
                {
                    Changed.Invoke(this, null);
                }
            }
            catch (Exception error)
            {
                ErrorHandler.DisplayError(error);
            }
        }

        private void ultraOptionShareReminder_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                ultraComboEditorShowToUsers.Visible = ultraOptionShareReminder.CheckedIndex == 1 && ultraCheckEditorShareReminder.Checked;

                if (m_initialized && Changed != null)
                {
                    Changed.Invoke(this, null);
                }
            }
            catch (Exception error)
            {
                ErrorHandler.DisplayError(error);
            }
        }

        # endregion

        # region Dispose/Load


        /// <summary>
        /// Every handler that the designer attached is detached before the components are disposed.
        /// Errors during detaching are ignored, so disposal always continues.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            try
            {
                // Each removal builds a new delegate. Removal matches delegates by target and
                // method, so it detaches the one the designer added.
                ultraListViewAction.ItemSelectionChanged -= new ItemSelectionChangedEventHandler(ultraListViewAction_ItemSelectionChanged);
                ultraListViewAction.ItemCheckStateChanging -= new ItemCheckStateChangingEventHandler(ultraListViewAction_ItemCheckStateChanging);
                ultraListViewAction.ItemCheckStateChanged -= new ItemCheckStateChangedEventHandler(ultraListViewAction_ItemCheckStateChanged);

                ultraCheckEditorShareReminder.CheckedChanged -= new EventHandler(ultraCheckEditorShareReminder_CheckedChanged);
                ultraCheckEditorShowToMyself.CheckedChanged -= new EventHandler(ultraCheckEditorShowToMyself_CheckedChanged);
                ultraComboEditorShowToUsers.ValueChanged -= new EventHandler(ultraComboEditorShowToUsers_ValueChanged);
                ultraOptionShareReminder.ValueChanged -= new EventHandler(ultraOptionShareReminder_ValueChanged);

                controlEventActionPopupReminder.PopupReminderPreviewCommanded -= new EventHandler(controlEventActionPopupReminder_PopupReminderPreviewCommanded);
                controlEventActionPopupReminder.Changed -= new EventHandler(controlEventActionPopupReminder_Changed);
                controlEventActionDesktopAlert.DesktopAlertPreviewCommanded -= new EventHandler(controlEventActionDesktopAlert_DesktopAlertPreviewCommanded);
                controlEventActionDesktopAlert.Changed -= new EventHandler(controlEventActionDesktopAlert_Changed);

                controlEventActionEmailReminder.SendEmailCommanded -= new EventHandler(controlEventActionEmailReminder_SendEmailCommanded);
                controlEventActionEmailReminder.SendEmailCancelled -= new EventHandler(controlEventActionEmailReminder_SendEmailCancelled);
                controlEventActionEmailReminder.Changed -= new EventHandler(controlEventActionEmailReminder_Changed);

                controlEventActionTextMessage.SendTextMessageCommanded -= new EventHandler(controlEventActionTextMessage_SendTextMessageCommanded);
                controlEventActionTextMessage.SendTextMessageCancelled -= new EventHandler(controlEventActionTextMessage_SendTextMessageCancelled);
                controlEventActionTextMessage.Changed -= new EventHandler(controlEventActionTextMessage_Changed);

                controlEventActionVoiceMessage.VoiceReminderPreviewCommanded -= new EventHandler(controlEventActionVoiceMessage_VoiceReminderPreviewCommanded);
                controlEventActionVoiceMessage.SendVoiceMessageCommanded -= new EventHandler(controlEventActionVoiceMessage_SendVoiceMessageCommanded);
                controlEventActionVoiceMessage.Changed -= new EventHandler(controlEventActionVoiceMessage_Changed);

                controlEventActionRunProgram.RunProgramPreviewCommanded -= new EventHandler(controlEventActionRunProgram_RunProgramPreviewCommanded);
                controlEventActionRunProgram.Changed -= new EventHandler(controlEventActionRunProgram_Changed);

                ultraListViewAction.Enter -= new EventHandler(ultraListViewAction_Enter);
                this.Load -= new EventHandler(ControlEventActions_Load);
            }
            catch
            {
            }

            // components holds the tooltip manager that the designer created.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The first layout is applied once the control is loaded, because the designer starts
        /// every settings control hidden.
        /// </summary>
        private void ControlEventActions_Load(object sender, EventArgs e)
        {
            UpdateVisibleControls();
        }

        # endregion

        # region Other callbacks

        /// <summary>
        /// Child edits are forwarded as this panel's own Changed, with this panel as sender.
        /// </summary>
        private void controlEventActionPopupReminder_Changed(object sender, EventArgs e)
        {
            if (m_initialized && Changed != null)
            {
                Changed.Invoke(this, null);
            }
        }

        private void controlEventActionDesktopAlert_Changed(object sender, EventArgs e)
        {
            if (m_initialized && Changed != null)
            {
                Changed.Invoke(this, null);
            }
        }
        private void controlEventActionEmailReminder_Changed(object sender, EventArgs e)
        {
            if (m_initialized && Changed != null)
            {
                Changed.Invoke(this, null);
            }
        }

        private void controlEventActionTextMessage_Changed(object sender, EventArgs e)
        {
            if (m_initialized && Changed != null)
            {
                Changed.Invoke(this, null);
            }
        }


        private void controlEventActionVoiceMessage_Changed(object sender, EventArgs e)
        {
            if (m_initialized && Changed != null)
            {
                Changed.Invoke(this, null);
            }
        }


        private void controlEventActionRunProgram_Changed(object sender, EventArgs e)
        {
            if (m_initialized && Changed != null)
            {
                Changed.Invoke(this, null);
            }
        }


        /// <summary>
        /// The show-to-creator box has no layout effect. It only reports the edit.
        /// </summary>
        private void ultraCheckEditorShowToMyself_CheckedChanged(object sender, EventArgs e)
        {
            if (m_initialized && Changed != null)
            {
                Changed.Invoke(this, null);
            }
        }



        private void ultraComboEditorShowToUsers_ValueChanged(object sender, EventArgs e)
        {
            if (m_initialized && Changed != null)
            {
                Changed.Invoke(this, null);
            }
        }

        private void ultraListViewAction_Enter(object sender, EventArgs e)
        {
        }


        /// <summary>
        /// While transmitting is not allowed, changing the check state of e-mail, text or voice is
        /// cancelled. Run-program is never blocked here.
        /// </summary>
        private void ultraListViewAction_ItemCheckStateChanging(object sender, ItemCheckStateChangingEventArgs e)
        {
            try
            {
                if (e.Item.Key == KEY_EMAIL || e.Item.Key == KEY_TEXT || e.Item.Key == KEY_VOICE)
                {
                    // Cancel is set for every matching change, including a change to Unchecked.
                    // With transmitting off, these items therefore cannot be turned off either.
                    e.Cancel = !m_allowTransmitReminder;
                }
            }
            catch (Exception error)
            {
                ErrorHandler.DisplayError(error);
            }
        }




        # endregion



        # region Methods

        # endregion

        # region Designer Components

        /// <summary>
        /// These keys tie the list items created in InitializeStrings to every lookup in this
        /// class. Renaming one requires changing both.
        /// </summary>
        private static String KEY_POPUP = "POPUP";
        /// <summary>
        /// The keys are compared with == on strings, which checks content, so equal text from any
        /// source matches.
        /// </summary>
        private static String KEY_ALERT = "ALERT";
        private static String KEY_EMAIL = "EMAIL";
        private static String KEY_TEXT = "TEXT";
        private static String KEY_VOICE = "VOICE";
        private static String KEY_RUN = "RUN";

        /// <summary>
        /// Container for non-control components such as the tooltip manager. It is disposed in
        /// Dispose.
        /// </summary>
        private IContainer components;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBoxActionList;
        /// <summary>
        /// Details view with check boxes and single selection. The selected and active appearances
        /// are transparent.
        /// </summary>
        private UltraListView ultraListViewAction;
        private ControlEventActionPopupReminder controlEventActionPopupReminder;
        private ControlEventActionDesktopAlert controlEventActionDesktopAlert;
        private ControlEventActionEmailReminder controlEventActionEmailReminder;
        private ControlEventActionTextMessage controlEventActionTextMessage;
        private ControlEventActionRunProgram controlEventActionRunProgram;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBoxSharing;
        private UltraCheckEditor ultraCheckEditorShareReminder;
        private UltraCheckEditor ultraCheckEditorShowToMyself;
        private UltraComboEditor ultraComboEditorShowToUsers;
        private UltraOptionSet ultraOptionShareReminder;
        /// <summary>
        /// Holds the six settings controls, stacked at the same spot and scrolled together.
        /// </summary>
        private Panel panelTop;
        /// <summary>
        /// Holds the sharing group. InitializeStrings hides it again on every run.
        /// </summary>
        private Panel panelBottom;
        private Infragistics.Win.UltraWinToolTip.UltraToolTipManager ultraToolTipManager;
        private Infragistics.Win.Misc.UltraLabel ultraLabelShared;
        private ControlEventActionVoiceMessage controlEventActionVoiceMessage;
        private Infragistics.Win.Misc.UltraLabel ultraLabelSelectAction;
        /// <summary>
        /// A narrow left spacer beside the action list.
        /// </summary>
        private Panel panel1;
        #endregion

        # region Windows Form Designer generated code

        # region Initialize Component

        /// <summary>
        /// All settings controls start hidden at 0,0 in panelTop. The list is single-select with
        /// check boxes, and the handlers are wired here. Dispose detaches the same set.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ControlEventActions));
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            this.ultraLabelSelectAction = new Infragistics.Win.Misc.UltraLabel();
            this.panelTop = new System.Windows.Forms.Panel();
            this.controlEventActionPopupReminder = new Pribedex.Applications.Selmezo.ControlEventActionPopupReminder();
            this.controlEventActionDesktopAlert = new Pribedex.Applications.Selmezo.ControlEventActionDesktopAlert();
            this.controlEventActionEmailReminder = new Pribedex.Applications.Selmezo.ControlEventActionEmailReminder();
            this.controlEventActionTextMessage = new Pribedex.Applications.Selmezo.ControlEventActionTextMessage();
            this.controlEventActionRunProgram = new Pribedex.Applications.Selmezo.ControlEventActionRunProgram();
            this.controlEventActionVoiceMessage = new Pribedex.Applications.Selmezo.ControlEventActionVoiceMessage();
            this.panelBottom = new System.Windows.Forms.Panel();
            this.ultraGroupBoxSharing = new Infragistics.Win.Misc.UltraGroupBox();
            this.ultraCheckEditorShareReminder = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraCheckEditorShowToMyself = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraComboEditorShowToUsers = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ultraOptionShareReminder = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
            this.ultraGroupBoxActionList = new Infragistics.Win.Misc.UltraGroupBox();
            this.ultraListViewAction = new Infragistics.Win.UltraWinListView.UltraListView();
            this.ultraLabelShared = new Infragistics.Win.Misc.UltraLabel();
            this.ultraToolTipManager = new Infragistics.Win.UltraWinToolTip.UltraToolTipManager(this.components);
            this.panel1 = new System.Windows.Forms.Panel();
            this.panelTop.SuspendLayout();
            this.panelBottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBoxSharing)).BeginInit();
            this.ultraGroupBoxSharing.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraCheckEditorShareReminder)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraCheckEditorShowToMyself)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraComboEditorShowToUsers)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraOptionShareReminder)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBoxActionList)).BeginInit();
            this.ultraGroupBoxActionList.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraListViewAction)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraLabelSelectAction
            // 
            this.ultraLabelSelectAction.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            appearance1.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabelSelectAction.Appearance = appearance1;
            this.ultraLabelSelectAction.Location = new System.Drawing.Point(250, 16);
            this.ultraLabelSelectAction.Name = "ultraLabelSelectAction";
            this.ultraLabelSelectAction.Size = new System.Drawing.Size(439, 71);
            this.ultraLabelSelectAction.TabIndex = 40;
            this.ultraLabelSelectAction.Text = "Click the selected action\'s checkbox to enable the action and adjust its setting" +
    "s.";
            this.ultraLabelSelectAction.Visible = false;
            // 
            // panelTop
            // 
            this.panelTop.AutoScroll = true;
            this.panelTop.Controls.Add(this.controlEventActionPopupReminder);
            this.panelTop.Controls.Add(this.controlEventActionDesktopAlert);
            this.panelTop.Controls.Add(this.controlEventActionEmailReminder);
            this.panelTop.Controls.Add(this.controlEventActionTextMessage);
            this.panelTop.Controls.Add(this.controlEventActionRunProgram);
            this.panelTop.Controls.Add(this.controlEventActionVoiceMessage);
            this.panelTop.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelTop.Location = new System.Drawing.Point(244, 0);
            this.panelTop.Name = "panelTop";
            this.panelTop.Size = new System.Drawing.Size(456, 168);
            this.panelTop.TabIndex = 1;
            // 
            // controlEventActionPopupReminder
            // 
            this.controlEventActionPopupReminder.ActionTime = "15 minutes";
            this.controlEventActionPopupReminder.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.controlEventActionPopupReminder.AutoScroll = true;
            this.controlEventActionPopupReminder.BackColor = System.Drawing.Color.Transparent;
            this.controlEventActionPopupReminder.IsRecurring = false;
            this.controlEventActionPopupReminder.Location = new System.Drawing.Point(0, 0);
            this.controlEventActionPopupReminder.Name = "controlEventActionPopupReminder";
            this.controlEventActionPopupReminder.Size = new System.Drawing.Size(456, 168);
            this.controlEventActionPopupReminder.TabIndex = 4;
            this.controlEventActionPopupReminder.Visible = false;
            this.controlEventActionPopupReminder.PopupReminderPreviewCommanded += new System.EventHandler(this.controlEventActionPopupReminder_PopupReminderPreviewCommanded);
            this.controlEventActionPopupReminder.Changed += new System.EventHandler(this.controlEventActionPopupReminder_Changed);
            // 
            // controlEventActionDesktopAlert
            // 
            this.controlEventActionDesktopAlert.ActionTime = "15 minutes";
            this.controlEventActionDesktopAlert.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.controlEventActionDesktopAlert.AutoScroll = true;
            this.controlEventActionDesktopAlert.BackColor = System.Drawing.Color.Transparent;
            this.controlEventActionDesktopAlert.IsRecurring = false;
            this.controlEventActionDesktopAlert.Location = new System.Drawing.Point(0, 0);
            this.controlEventActionDesktopAlert.MinimumSize = new System.Drawing.Size(456, 168);
            this.controlEventActionDesktopAlert.Name = "controlEventActionDesktopAlert";
            this.controlEventActionDesktopAlert.Size = new System.Drawing.Size(456, 168);
            this.controlEventActionDesktopAlert.TabIndex = 0;
            this.controlEventActionDesktopAlert.Visible = false;
            this.controlEventActionDesktopAlert.DesktopAlertPreviewCommanded += new System.EventHandler(this.controlEventActionDesktopAlert_DesktopAlertPreviewCommanded);
            this.controlEventActionDesktopAlert.Changed += new System.EventHandler(this.controlEventActionDesktopAlert_Changed);
            // 
            // controlEventActionEmailReminder
            // 
            this.controlEventActionEmailReminder.ActionTimes = ((System.Collections.Generic.List<string>)(resources.GetObject("controlEventActionEmailReminder.ActionTimes")));
            this.controlEventActionEmailReminder.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.controlEventActionEmailReminder.AutoScroll = true;
            this.controlEventActionEmailReminder.BackColor = System.Drawing.Color.Transparent;
            this.controlEventActionEmailReminder.DefaultRecipientIds = ((System.Collections.Generic.List<string>)(resources.GetObject("controlEventActionEmailReminder.DefaultRecipientIds")));
            this.controlEventActionEmailReminder.Location = new System.Drawing.Point(0, 0);
            this.controlEventActionEmailReminder.MinimumSize = new System.Drawing.Size(456, 168);
            this.controlEventActionEmailReminder.Name = "controlEventActionEmailReminder";
            this.controlEventActionEmailReminder.PreviewButtonText = "Send Now";
            this.controlEventActionEmailReminder.Size = new System.Drawing.Size(456, 168);
            this.controlEventActionEmailReminder.TabIndex = 6;
            this.controlEventActionEmailReminder.Visible = false;
            this.controlEventActionEmailReminder.SendEmailCommanded += new System.EventHandler(this.controlEventActionEmailReminder_SendEmailCommanded);
            this.controlEventActionEmailReminder.SendEmailCancelled += new System.EventHandler(this.controlEventActionEmailReminder_SendEmailCancelled);
            this.controlEventActionEmailReminder.Changed += new System.EventHandler(this.controlEventActionEmailReminder_Changed);
            // 
            // controlEventActionTextMessage
            // 
            this.controlEventActionTextMessage.ActionTimes = ((System.Collections.Generic.List<string>)(resources.GetObject("controlEventActionTextMessage.ActionTimes")));
            this.controlEventActionTextMessage.BackColor = System.Drawing.Color.Transparent;
            this.controlEventActionTextMessage.DefaultRecipientIds = ((System.Collections.Generic.List<string>)(resources.GetObject("controlEventActionTextMessage.DefaultRecipientIds")));
            this.controlEventActionTextMessage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.controlEventActionTextMessage.Location = new System.Drawing.Point(0, 0);
            this.controlEventActionTextMessage.MinimumSize = new System.Drawing.Size(456, 168);
            this.controlEventActionTextMessage.Name = "controlEventActionTextMessage";
            this.controlEventActionTextMessage.PreviewButtonText = "Send Now";
            this.controlEventActionTextMessage.Size = new System.Drawing.Size(456, 168);
            this.controlEventActionTextMessage.TabIndex = 7;
            this.controlEventActionTextMessage.Visible = false;
            this.controlEventActionTextMessage.SendTextMessageCommanded += new System.EventHandler(this.controlEventActionTextMessage_SendTextMessageCommanded);
            this.controlEventActionTextMessage.SendTextMessageCancelled += new System.EventHandler(this.controlEventActionTextMessage_SendTextMessageCancelled);
            this.controlEventActionTextMessage.Changed += new System.EventHandler(this.controlEventActionTextMessage_Changed);
            // 
            // controlEventActionRunProgram
            // 
            this.controlEventActionRunProgram.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.controlEventActionRunProgram.AutoScroll = true;
            this.controlEventActionRunProgram.Location = new System.Drawing.Point(0, 0);
            this.controlEventActionRunProgram.MinimumSize = new System.Drawing.Size(456, 168);
            this.controlEventActionRunProgram.Name = "controlEventActionRunProgram";
            this.controlEventActionRunProgram.Size = new System.Drawing.Size(456, 168);
            this.controlEventActionRunProgram.TabIndex = 8;
            this.controlEventActionRunProgram.Visible = false;
            this.controlEventActionRunProgram.RunProgramPreviewCommanded += new System.EventHandler(this.controlEventActionRunProgram_RunProgramPreviewCommanded);
            this.controlEventActionRunProgram.Changed += new System.EventHandler(this.controlEventActionRunProgram_Changed);
            // 
            // controlEventActionVoiceMessage
            // 
            this.controlEventActionVoiceMessage.ActionTimes = ((System.Collections.Generic.List<Pribedex.Applications.Selmezo.Data.VoiceReminderTransmitWhen>)(resources.GetObject("controlEventActionVoiceMessage.ActionTimes")));
            this.controlEventActionVoiceMessage.BackColor = System.Drawing.Color.Transparent;
            this.controlEventActionVoiceMessage.DefaultRecipientIds = ((System.Collections.Generic.List<string>)(resources.GetObject("controlEventActionVoiceMessage.DefaultRecipientIds")));
            this.controlEventActionVoiceMessage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.controlEventActionVoiceMessage.Location = new System.Drawing.Point(0, 0);
            this.controlEventActionVoiceMessage.MinimumSize = new System.Drawing.Size(456, 168);
            this.controlEventActionVoiceMessage.Name = "controlEventActionVoiceMessage";
            this.controlEventActionVoiceMessage.PreviewButtonText = "Send Now";
            this.controlEventActionVoiceMessage.Size = new System.Drawing.Size(456, 168);
            this.controlEventActionVoiceMessage.TabIndex = 9;
            this.controlEventActionVoiceMessage.Visible = false;
            this.controlEventActionVoiceMessage.VoiceReminderPreviewCommanded += new System.EventHandler(this.controlEventActionVoiceMessage_VoiceReminderPreviewCommanded);
            this.controlEventActionVoiceMessage.SendVoiceMessageCommanded += new System.EventHandler(this.controlEventActionVoiceMessage_SendVoiceMessageCommanded);
            this.controlEventActionVoiceMessage.Changed += new System.EventHandler(this.controlEventActionVoiceMessage_Changed);
            // 
            // panelBottom
            // 
            this.panelBottom.Controls.Add(this.ultraGroupBoxSharing);
            this.panelBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelBottom.Location = new System.Drawing.Point(244, 168);
            this.panelBottom.Name = "panelBottom";
            this.panelBottom.Size = new System.Drawing.Size(456, 110);
            this.panelBottom.TabIndex = 37;
            this.panelBottom.Visible = false;
            // 
            // ultraGroupBoxSharing
            // 
            this.ultraGroupBoxSharing.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ultraGroupBoxSharing.Controls.Add(this.ultraCheckEditorShareReminder);
            this.ultraGroupBoxSharing.Controls.Add(this.ultraCheckEditorShowToMyself);
            this.ultraGroupBoxSharing.Controls.Add(this.ultraComboEditorShowToUsers);
            this.ultraGroupBoxSharing.Controls.Add(this.ultraOptionShareReminder);
            this.ultraGroupBoxSharing.Location = new System.Drawing.Point(0, 0);
            this.ultraGroupBoxSharing.Name = "ultraGroupBoxSharing";
            this.ultraGroupBoxSharing.Size = new System.Drawing.Size(456, 110);
            this.ultraGroupBoxSharing.TabIndex = 0;
            this.ultraGroupBoxSharing.Text = "Reminder Sharing";
            // 
            // ultraCheckEditorShareReminder
            // 
            appearance3.BackColor = System.Drawing.Color.Transparent;
            this.ultraCheckEditorShareReminder.Appearance = appearance3;
            this.ultraCheckEditorShareReminder.AutoSize = true;
            this.ultraCheckEditorShareReminder.BackColor = System.Drawing.Color.Transparent;
            this.ultraCheckEditorShareReminder.BackColorInternal = System.Drawing.Color.Transparent;
            this.ultraCheckEditorShareReminder.Checked = true;
            this.ultraCheckEditorShareReminder.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ultraCheckEditorShareReminder.Location = new System.Drawing.Point(12, 44);
            this.ultraCheckEditorShareReminder.Name = "ultraCheckEditorShareReminder";
            this.ultraCheckEditorShareReminder.Size = new System.Drawing.Size(109, 17);
            this.ultraCheckEditorShareReminder.TabIndex = 1;
            this.ultraCheckEditorShareReminder.Text = "Share reminder...";
            this.ultraCheckEditorShareReminder.CheckedChanged += new System.EventHandler(this.ultraCheckEditorShareReminder_CheckedChanged);
            // 
            // ultraCheckEditorShowToMyself
            // 
            appearance14.BackColor = System.Drawing.Color.Transparent;
            this.ultraCheckEditorShowToMyself.Appearance = appearance14;
            this.ultraCheckEditorShowToMyself.AutoSize = true;
            this.ultraCheckEditorShowToMyself.BackColor = System.Drawing.Color.Transparent;
            this.ultraCheckEditorShowToMyself.BackColorInternal = System.Drawing.Color.Transparent;
            this.ultraCheckEditorShowToMyself.Checked = true;
            this.ultraCheckEditorShowToMyself.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ultraCheckEditorShowToMyself.Location = new System.Drawing.Point(12, 22);
            this.ultraCheckEditorShowToMyself.Name = "ultraCheckEditorShowToMyself";
            this.ultraCheckEditorShowToMyself.Size = new System.Drawing.Size(179, 17);
            this.ultraCheckEditorShowToMyself.TabIndex = 0;
            this.ultraCheckEditorShowToMyself.Text = "Show reminder to event creator";
            this.ultraCheckEditorShowToMyself.CheckedChanged += new System.EventHandler(this.ultraCheckEditorShowToMyself_CheckedChanged);
            // 
            // ultraComboEditorShowToUsers
            // 
            this.ultraComboEditorShowToUsers.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ultraComboEditorShowToUsers.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
            this.ultraComboEditorShowToUsers.Location = new System.Drawing.Point(245, 80);
            this.ultraComboEditorShowToUsers.MaxDropDownItems = 16;
            this.ultraComboEditorShowToUsers.MaxMRUItems = 10;
            this.ultraComboEditorShowToUsers.Name = "ultraComboEditorShowToUsers";
            this.ultraComboEditorShowToUsers.Size = new System.Drawing.Size(202, 21);
            this.ultraComboEditorShowToUsers.TabIndex = 3;
            this.ultraComboEditorShowToUsers.TextRenderingMode = Infragistics.Win.TextRenderingMode.GDIPlus;
            this.ultraComboEditorShowToUsers.Visible = false;
            this.ultraComboEditorShowToUsers.ValueChanged += new System.EventHandler(this.ultraComboEditorShowToUsers_ValueChanged);
            // 
            // ultraOptionShareReminder
            // 
            this.ultraOptionShareReminder.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.ultraOptionShareReminder.CheckedIndex = 0;
            valueListItem1.DataValue = "Show reminder to everyone";
            valueListItem2.DataValue = "Show reminder to user names...";
            this.ultraOptionShareReminder.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2});
            this.ultraOptionShareReminder.ItemSpacingVertical = 4;
            this.ultraOptionShareReminder.Location = new System.Drawing.Point(31, 65);
            this.ultraOptionShareReminder.Name = "ultraOptionShareReminder";
            this.ultraOptionShareReminder.Size = new System.Drawing.Size(406, 42);
            this.ultraOptionShareReminder.TabIndex = 2;
            this.ultraOptionShareReminder.Text = "Show reminder to everyone";
            this.ultraOptionShareReminder.ValueChanged += new System.EventHandler(this.ultraOptionShareReminder_ValueChanged);
            // 
            // ultraGroupBoxActionList
            // 
            this.ultraGroupBoxActionList.Controls.Add(this.ultraListViewAction);
            this.ultraGroupBoxActionList.Controls.Add(this.panel1);
            this.ultraGroupBoxActionList.Dock = System.Windows.Forms.DockStyle.Left;
            this.ultraGroupBoxActionList.Location = new System.Drawing.Point(0, 0);
            this.ultraGroupBoxActionList.MinimumSize = new System.Drawing.Size(244, 278);
            this.ultraGroupBoxActionList.Name = "ultraGroupBoxActionList";
            this.ultraGroupBoxActionList.Size = new System.Drawing.Size(244, 278);
            this.ultraGroupBoxActionList.TabIndex = 0;
            this.ultraGroupBoxActionList.Text = "Available Actions";
            // 
            // ultraListViewAction
            // 
            appearance4.BackColor = System.Drawing.Color.Transparent;
            appearance4.BackColor2 = System.Drawing.Color.Transparent;
            this.ultraListViewAction.Appearance = appearance4;
            this.ultraListViewAction.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.ultraListViewAction.Dock = System.Windows.Forms.DockStyle.Fill;
            appearance7.BackColor = System.Drawing.Color.Transparent;
            this.ultraListViewAction.ItemSettings.ActiveAppearance = appearance7;
            this.ultraListViewAction.ItemSettings.AllowEdit = Infragistics.Win.DefaultableBoolean.False;
            this.ultraListViewAction.ItemSettings.HideSelection = false;
            appearance8.BackColor = System.Drawing.Color.Transparent;
            this.ultraListViewAction.ItemSettings.SelectedAppearance = appearance8;
            this.ultraListViewAction.ItemSettings.SelectionType = Infragistics.Win.UltraWinListView.SelectionType.Single;
            this.ultraListViewAction.Location = new System.Drawing.Point(12, 16);
            this.ultraListViewAction.Name = "ultraListViewAction";
            this.ultraListViewAction.Size = new System.Drawing.Size(229, 259);
            this.ultraListViewAction.TabIndex = 0;
            this.ultraListViewAction.Text = "ultraListViewActions";
            this.ultraListViewAction.View = Infragistics.Win.UltraWinListView.UltraListViewStyle.Details;
            this.ultraListViewAction.ViewSettingsDetails.AllowColumnMoving = false;
            this.ultraListViewAction.ViewSettingsDetails.AllowColumnSizing = false;
            this.ultraListViewAction.ViewSettingsDetails.AllowColumnSorting = false;
            this.ultraListViewAction.ViewSettingsDetails.AutoFitColumns = Infragistics.Win.UltraWinListView.AutoFitColumns.ResizeAllColumns;
            this.ultraListViewAction.ViewSettingsDetails.CheckBoxStyle = Infragistics.Win.UltraWinListView.CheckBoxStyle.CheckBox;
            this.ultraListViewAction.ViewSettingsList.CheckBoxStyle = Infragistics.Win.UltraWinListView.CheckBoxStyle.CheckBox;
            this.ultraListViewAction.ViewSettingsList.ImageSize = new System.Drawing.Size(0, 0);
            this.ultraListViewAction.ViewSettingsList.MultiColumn = false;
            this.ultraListViewAction.ItemCheckStateChanging += new Infragistics.Win.UltraWinListView.ItemCheckStateChangingEventHandler(this.ultraListViewAction_ItemCheckStateChanging);
            this.ultraListViewAction.ItemCheckStateChanged += new Infragistics.Win.UltraWinListView.ItemCheckStateChangedEventHandler(this.ultraListViewAction_ItemCheckStateChanged);
            this.ultraListViewAction.ItemSelectionChanged += new Infragistics.Win.UltraWinListView.ItemSelectionChangedEventHandler(this.ultraListViewAction_ItemSelectionChanged);
            this.ultraListViewAction.Enter += new System.EventHandler(this.ultraListViewAction_Enter);
            // 
            // ultraLabelShared
            // 
            this.ultraLabelShared.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            appearance13.BackColor = System.Drawing.Color.Transparent;
            appearance13.ImageVAlign = Infragistics.Win.VAlign.Top;
            appearance13.TextVAlignAsString = "Top";
            this.ultraLabelShared.Appearance = appearance13;
            this.ultraLabelShared.Location = new System.Drawing.Point(232, 19);
            this.ultraLabelShared.Name = "ultraLabelShared";
            this.ultraLabelShared.Size = new System.Drawing.Size(459, 56);
            this.ultraLabelShared.TabIndex = 38;
            this.ultraLabelShared.Text = "This is a shared event created by [Creator]. To avoid duplicate reminders being s" +
    "ent, only the event creator can define email, text message, and voice phone remi" +
    "nders.";
            this.ultraLabelShared.Visible = false;
            // 
            // ultraToolTipManager
            // 
            this.ultraToolTipManager.ContainingControl = this;
            // 
            // panel1
            // 
            this.panel1.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel1.Location = new System.Drawing.Point(3, 16);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(9, 259);
            this.panel1.TabIndex = 20;
            // 
            // ControlEventActions
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.ultraLabelSelectAction);
            this.Controls.Add(this.panelTop);
            this.Controls.Add(this.panelBottom);
            this.Controls.Add(this.ultraGroupBoxActionList);
            this.Controls.Add(this.ultraLabelShared);
            this.Name = "ControlEventActions";
            this.Size = new System.Drawing.Size(700, 278);
            this.Load += new System.EventHandler(this.ControlEventActions_Load);
            this.panelTop.ResumeLayout(false);
            this.panelBottom.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBoxSharing)).EndInit();
            this.ultraGroupBoxSharing.ResumeLayout(false);
            this.ultraGroupBoxSharing.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraCheckEditorShareReminder)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraCheckEditorShowToMyself)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraComboEditorShowToUsers)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraOptionShareReminder)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBoxActionList)).EndInit();
            this.ultraGroupBoxActionList.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraListViewAction)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        # endregion
    }

}
