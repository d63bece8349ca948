using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinSchedule;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.FormattedLinkLabel;
using Pribedex.Applications.Selmezo.Data;

namespace Pribedex.Applications.Selmezo
{
    /// <summary>
    /// The event editor's construction: the tab and tool keys, the state its other pieces share,
    /// the controls InitializeComponent creates, and the members the pieces call that no piece
    /// holds. The main window opens it through <see cref="FormMain.OpenEvent"/>.
    /// </summary>
    public partial class FormEvent : LocalizableForm
    {
        #region Constants

        /// <summary>The key of the description tab.</summary>
        public const string TAB_DESCRIPTION = "DESCRIPTION";
        /// <summary>The key of the meeting attendees tab.</summary>
        public const string TAB_ATTENDEES = "ATTENDEES";
        /// <summary>The key of the reminder actions tab.</summary>
        public const string TAB_ACTION = "ACTION";
        /// <summary>The key of the recurrence tab.</summary>
        public const string TAB_RECURRENCE = "RECURRENCE";
        /// <summary>The key of the attached files tab.</summary>
        public const string TAB_FILES = "FILES";
        /// <summary>The key of the linked items tab.</summary>
        public const string TAB_LINKS = "LINKS";
        /// <summary>The key of the appearance tab.</summary>
        public const string TAB_APPEARANCE = "APPEARANCE";
        /// <summary>The key of the lock tool.</summary>
        public const string TOOL_LOCK = "Lock";

        #endregion

        #region State

        private FormMain m_mainForm;
        private Appointment m_appointment;
        private UltraCalendarInfo m_calendarInfo;
        private Categories m_categories;
        private Priorities m_priorities;
        private EventLocations m_locations;
        private ContactList m_contacts;
        private bool m_isExistingAppointment;
        private bool m_isPreviousVariance;
        private string m_initialTab = "";
        private bool m_initialized;
        private bool m_processEvents = true;
        private bool m_dirtyFlag;
        private bool m_closeForm = true;
        private bool m_locked;
        private TimeSpan m_trueDuration;
        private Appointment m_previewAppointment;
        private Owner m_targetCalendar;
        private bool m_assignToCalendar;
        private Appointment m_originalSeriesToSplit;
        private DateTime m_dateToSplit;
        private bool m_rescheduled;
        private bool m_rescheduleInProgress;
        private bool m_userWarnedAboutSubscribedCalendar;
        private string m_originalTitle = "";
        private string m_originalLocation = "";
        private DateTime m_originalStart;
        private DateTime m_originalEnd;
        private System.Media.SoundPlayer m_soundPlayer = new System.Media.SoundPlayer();

        /// <summary>The attendee types of the attendees grid, by name.</summary>
        private readonly Dictionary<string, ValueListItem> AttendeeType_MeetingAttendeeTypeLookup = new Dictionary<string, ValueListItem>();

        #endregion

        #region Controls

        private IContainer components;
        private UltraTabSharedControlsPage ultraTabSharedControlsPage;
        private UltraTabPageControl ultraTabPageControlAttendees;
        private UltraTabPageControl ultraTabPageControlRecurrence;
        private UltraTabPageControl ultraTabPageControlAppearance;
        private ControlAppearanceProperties controlAppearanceProperties;
        private ControlCustomData controlCustomData;
        private ControlEventActions controlEventActions;
        private ControlFileList controlFileList;
        private ControlItemLinks controlItemLinks;
        private ControlPriorityCombo controlPriorityCombo;
        private ControlRecipients controlRecipientsOptional;
        private ControlRecipients controlRecipientsRequired;
        private ControlTextEditor controlTextEditorDescription;
        private ControlTimePickerDropDown controlTimePickerDropDownEndTime;
        private ControlTimePickerDropDown controlTimePickerDropDownStartTime;
        private UltraDateTimeEditor dateTimeEditorEnd;
        private UltraDateTimeEditor dateTimeEditorStart;
        private ComboBox imageComboBoxAllDay;
        private ComboBox imageComboBoxShowAs;
        private Panel panelRecurrenceDaily;
        private Panel panelRecurrenceFill;
        private Panel panelRecurrenceMonthly;
        private Panel panelRecurrenceWeekly;
        private Panel panelRecurrenceYearly;
        private PictureBox pictureBoxAlertPlay;
        private TextBox textBoxAlertSoundPath;
        private TextBox textBoxCalendarAccess;
        private TextBox textBoxGoogleLocationMapAddress;
        private TextBox textBoxSettingsEmailAddress;
        private ImageTextBox textBoxShowAs;
        private UltraButton ultraButtonCC;
        private UltraButton ultraButtonTo;
        private UltraCalendarCombo ultraCalendarComboEndDate;
        private UltraCalendarCombo ultraCalendarComboRecurrenceEnd;
        private UltraCalendarCombo ultraCalendarComboStartDate;
        private UltraCheckEditor ultraCheckEditorAllDay;
        private UltraCheckEditor ultraCheckEditorCompleted;
        private UltraCheckEditor ultraCheckEditorDailyShowOccurrence;
        private UltraCheckEditor ultraCheckEditorEventAppearanceOverride;
        private UltraCheckEditor ultraCheckEditorFriday;
        private UltraCheckEditor ultraCheckEditorMonday;
        private UltraCheckEditor ultraCheckEditorMonthlyShowOccurrence;
        private UltraCheckEditor ultraCheckEditorRecurrence;
        private UltraCheckEditor ultraCheckEditorReplyTo;
        private UltraCheckEditor ultraCheckEditorSaturday;
        private UltraCheckEditor ultraCheckEditorSunday;
        private UltraCheckEditor ultraCheckEditorThursday;
        private UltraCheckEditor ultraCheckEditorTuesday;
        private UltraCheckEditor ultraCheckEditorWednesday;
        private UltraCheckEditor ultraCheckEditorWeeklyShowOccurrence;
        private UltraCheckEditor ultraCheckEditorYearlyShowOccurrence;
        private UltraComboEditor ultraComboEditorCalendar;
        private UltraComboEditor ultraComboEditorCategories;
        private UltraComboEditor ultraComboEditorDuration;
        private UltraComboEditor ultraComboEditorLocation;
        private UltraComboEditor ultraComboEditorMonthlyTheDay;
        private UltraComboEditor ultraComboEditorMonthlyThePattern;
        private UltraComboEditor ultraComboEditorTheMonth;
        private UltraComboEditor ultraComboEditorYearlyEveryMonth;
        private UltraComboEditor ultraComboEditorYearlyTheDay;
        private UltraComboEditor ultraComboEditorYearlyThePattern;
        private UltraDesktopAlert ultraDesktopAlert;
        private UltraFormattedLinkLabel ultraFormattedLinkLabelOrganizer;
        private AttendeeGrid ultraGridAttendees;
        private UltraGroupBox ultraGroupBoxAppearanceSettings;
        private UltraGroupBox ultraGroupBoxDayBackground;
        private ControlDayBackgroundGallery controlDayBackgroundGallery;
        private UltraGroupBox ultraGroupBoxRecurrencePattern;
        private UltraGroupBox ultraGroupBoxRecurrenceRange;
        private UltraLabel ultraLabelCalendar;
        private UltraLabel ultraLabelCategory;
        private UltraLabel ultraLabelDays;
        private UltraLabel ultraLabelEndTime;
        private UltraLabel ultraLabelLocation;
        private UltraLabel ultraLabelMonthly1;
        private UltraLabel ultraLabelMonthly2;
        private UltraLabel ultraLabelMonthly3;
        private UltraLabel ultraLabelMonthly4;
        private UltraLabel ultraLabelPriority;
        private UltraLabel ultraLabelRangeOccurrences;
        private UltraLabel ultraLabelStartTime;
        private UltraLabel ultraLabelTitle;
        private UltraLabel ultraLabelWarning;
        private UltraLabel ultraLabelYearly1;
        private UltraLabel ultraLabelYearlyOfEvery1;
        private UltraLabel ultraLabelYearlyOfEvery2;
        private UltraLabel ultraLabelYears1;
        private UltraLabel ultraLabelYears2;
        private UltraNumericEditor ultraNumericEditorDaily;
        private UltraNumericEditor ultraNumericEditorMonthlyDay;
        private UltraNumericEditor ultraNumericEditorMonthlyTheRecurrence;
        private UltraNumericEditor ultraNumericEditorRecurrenceEnd;
        private UltraNumericEditor ultraNumericEditorStartOccurrenceNumber;
        private UltraNumericEditor ultraNumericEditorWeekly;
        private UltraNumericEditor ultraNumericEditorYearly1;
        private UltraNumericEditor ultraNumericEditorYearly2;
        private UltraNumericEditor ultraNumericEditorYearlyEveryDayOfMonth;
        private UltraNumericEditor ultraNumericMonthlyDayRecurrence;
        private UltraOptionSet ultraOptionSetDaily;
        private UltraOptionSet ultraOptionSetMonthlyDay;
        private UltraOptionSet ultraOptionSetRecurrenceEnd;
        private UltraOptionSet ultraOptionSetRecurrencePattern;
        private UltraOptionSet ultraOptionSetYearly;
        private UltraPanel ultraPanelTop;
        private UltraTabControl ultraTabControl;
        private UltraTabPageControl ultraTabPageControl3;
        private UltraTabPageControl ultraTabPageControl5;
        private UltraTabPageControl ultraTabPageControl6;
        private UltraTabPageControl ultraTabPageControlAction;
        private UltraTextEditor ultraTextEditorReplyTo;
        private UltraTextEditor ultraTextEditorTitle;
        private UltraToolbarsManager ultraToolbarsManager;
        private UltraToolbarsDockArea _FormEvent_Toolbars_Dock_Area_Top;

        #endregion

        /// <summary>
        /// Creates the editor on an appointment of the main window's calendar.
        /// </summary>
        /// <param name="mainForm">The main window.</param>
        /// <param name="appointment">The appointment to edit.</param>
        /// <param name="isExistingAppointment">False for a new appointment, which Save adds to the calendar.</param>
        /// <param name="initialTab">The key of the tab to open on, or an empty string.</param>
        public FormEvent(FormMain mainForm, Appointment appointment, bool isExistingAppointment, string initialTab)
        {
            m_mainForm = mainForm;
            m_appointment = appointment;
            m_isExistingAppointment = isExistingAppointment;
            m_isPreviousVariance = appointment.IsVariance;
            m_initialTab = initialTab ?? "";
            m_calendarInfo = mainForm.CalendarInfo;
            m_categories = mainForm.Categories;
            m_priorities = mainForm.Priorities;
            m_locations = mainForm.Locations;
            m_contacts = mainForm.Contacts;

            InitializeComponent();
            InitializeStrings();
            // The attendee boxes list the contacts' addresses and distribution lists, and add a
            // box after each address typed in.
            controlRecipientsRequired.Initialize(RecipientModeType.EmailAndDistributionLists, null);
            controlRecipientsOptional.Initialize(RecipientModeType.EmailAndDistributionLists, null);
            InitializeDescription();
            InitializeEventActions();
            InitializeFileList();
            InitializeItemLinks();
            InitializeControls();
            // The custom fields of events (ReadEventData fills them, WriteEventData keeps them).
            controlCustomData.DataChanged += delegate { MarkDirty(); };
        }

        /// <summary>
        /// Gets a value indicating whether the event is a meeting: it has attendees.
        /// </summary>
        private bool IsMeeting
        {
            get
            {
                return controlRecipientsRequired.Recipients.Count > 0 || controlRecipientsOptional.Recipients.Count > 0;
            }
        }

        /// <summary>
        /// Enables the meeting controls (attendees, reply-to) unless the event or its calendar is
        /// locked, and bolds the attendees tab of a meeting.
        /// </summary>
        private void UpdateMeetingButtons()
        {
            bool editable = !m_locked && !m_appointment.Locked && (m_appointment.Owner == null || !m_appointment.Owner.Locked);
            ultraButtonTo.Enabled = editable;
            controlRecipientsRequired.Enabled = editable;
            ultraButtonCC.Enabled = editable;
            controlRecipientsOptional.Enabled = editable;
            ultraCheckEditorReplyTo.Enabled = editable && IsMeeting;
            ultraTextEditorReplyTo.Enabled = editable && IsMeeting;
            ultraTabControl.Tabs[TAB_ATTENDEES].Appearance.FontData.Bold = IsMeeting ? DefaultableBoolean.True : DefaultableBoolean.False;
        }

        /// <summary>
        /// Makes the e-mail reminder of a meeting go to its attendees (required and optional).
        /// </summary>
        private void UpdateEmailReminderRecipientsForMeeting()
        {
            if (controlEventActions == null || !IsMeeting)
                return;
            List<DistributionList> lists = new List<DistributionList>();
            List<string> addresses = new List<string>();
            foreach (ControlRecipients recipients in new ControlRecipients[] { controlRecipientsRequired, controlRecipientsOptional })
            {
                foreach (object recipient in recipients.Recipients)
                {
                    if (recipient is DistributionList)
                        lists.Add((DistributionList)recipient);
                    else
                        addresses.Add(recipient.ToString());
                }
            }
            controlEventActions.UpdateEmailReminderRecipients(lists, addresses);
        }

        /// <summary>
        /// Sets the strings of the reminder actions tab.
        /// </summary>
        private void InitializeEventActionsStrings()
        {
            if (controlEventActions != null && SR.IsInitialized)
            {
                controlEventActions.PreviewEmailButtonText = SR.GetString("SEND_NOW");
                controlEventActions.PreviewTextMessageButtonText = SR.GetString("SEND_NOW");
                controlEventActions.PreviewVoiceMessageButtonText = SR.GetString("SEND_NOW");
            }
        }

        /// <summary>
        /// Sets the captions of the tabs from the string table.
        /// </summary>
        protected override void InitializeStrings()
        {
            if (!SR.IsInitialized)
                return;
            // Texts that the string table has; the others keep the designer's English text.
            foreach (UltraTab tab in ultraTabControl.Tabs)
            {
                if (tab.Key != TAB_ATTENDEES)
                    tab.Text = SR.GetString(tab.Key == TAB_ACTION ? "REMINDER" : tab.Key);
            }
            ultraCheckEditorAllDay.Text = SR.GetString("ALL_DAY");
            ultraCheckEditorCompleted.Text = SR.GetString("COMPLETED");
        }

        /// <summary>
        /// Locks or unlocks the event against editing; the next save stores the lock.
        /// </summary>
        private void ToggleLock()
        {
            m_locked = !m_locked;
            Utilities.GetEventData(m_appointment).Locked = m_locked;
            m_dirtyFlag = true;
            UpdateLockButton();
            UpdateWarning();
            UpdateMeetingButtons();
        }

        /// <summary>
        /// Prints the event's details as the editor shows them.
        /// </summary>
        private async System.Threading.Tasks.Task Print()
        {
            DateTime start, end;
            if (GetStartDateTime(out start, true) && GetEndDateTime(out end, true))
            {
                Appointment occurrence = new Appointment(start, end);
                UpdateAppointment(occurrence, start, end);
                await Utilities.PrintDetailsHTML(occurrence, false);
                occurrence.Dispose();
            }
        }

        /// <summary>
        /// Opens a new e-mail message about the event in the mail program.
        /// </summary>
        private void Email()
        {
            string body = m_appointment.Subject + "\r\n" + m_appointment.StartDateTime.ToString("f") + " - " + m_appointment.EndDateTime.ToString("f");
            if (m_appointment.Location.Length > 0)
                body += "\r\n" + m_appointment.Location;
            System.Diagnostics.Process.Start("mailto:?subject=" + Uri.EscapeDataString(m_appointment.Subject) + "&body=" + Uri.EscapeDataString(body));
        }

        /// <summary>Sends the meeting request to all attendees.</summary>
        private void SendMeetingRequest()
        {
            SendMeetingRequest(m_contacts.ResolveRequiredEmailAddresses(Utilities.GetEventData(m_appointment).MeetingRequest),
                m_contacts.ResolveOptionalEmailAddresses(Utilities.GetEventData(m_appointment).MeetingRequest));
        }

        /// <summary>
        /// Sends the meeting request to the given attendees through the program's mail settings:
        /// to the required and copied to the optional attendees, with the event's iCalendar request.
        /// </summary>
        private async void SendMeetingRequest(List<string> required, List<string> optional)
        {
            if (required.Count == 0 && optional.Count == 0)
                return;
            await new ReminderSender().SendMeetingRequest(m_appointment, required, optional,
                Utilities.GetEventData(m_appointment).MeetingRequest.ReplyTo, !m_isExistingAppointment);
        }

        /// <summary>
        /// Lines the top panel's editors up a few pixels right of its widest label, so
        /// translated labels don't overlap them.
        /// </summary>
        private void InitializeControlPositions()
        {
            int left = Utilities.Max(ultraLabelTitle.PreferredWidth, ultraLabelLocation.PreferredWidth, ultraLabelCategory.PreferredWidth, ultraLabelStartTime.PreferredWidth, ultraLabelEndTime.PreferredWidth) + 12;
            foreach (Control control in new Control[] { ultraTextEditorTitle, ultraComboEditorLocation, ultraComboEditorCategories, ultraCalendarComboStartDate, ultraCalendarComboEndDate })
            {
                int right = control.Right;
                control.Left = left;
                control.Width = Math.Max(40, right - left);
            }
        }

        #region Change handlers

        private void MarkDirty()
        {
            if (m_initialized)
                m_dirtyFlag = true;
        }

        private void SetTabBold(string key, bool bold)
        {
            ultraTabControl.Tabs[key].Appearance.FontData.Bold = bold ? DefaultableBoolean.True : DefaultableBoolean.False;
        }

        private void controlEventActions_ActionEnableChanged(object sender, EventArgs e)
        {
            try
            {
                SetTabBold(TAB_ACTION, controlEventActions.ActionEnabled);
                MarkDirty();
            }
            catch (Exception ex) { ErrorHandler.DisplayError(ex); }
        }

        private void controlEventActions_Changed(object sender, EventArgs e)
        {
            MarkDirty();
        }

        private void controlTextEditorDescription_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                SetTabBold(TAB_DESCRIPTION, controlTextEditorDescription.Text.Length > 0);
                MarkDirty();
            }
            catch (Exception ex) { ErrorHandler.DisplayError(ex); }
        }

        private void controlFileList_Changed(object sender, EventArgs e)
        {
            try
            {
                int count = controlFileList.Filenames.Count;
                SetTabBold(TAB_FILES, count > 0);
                ultraTabControl.Tabs[TAB_FILES].Text = count > 0 ? String.Format("{0}({1})", SR.GetString(TAB_FILES), count) : SR.GetString(TAB_FILES);
                MarkDirty();
            }
            catch (Exception ex) { ErrorHandler.DisplayError(ex); }
        }

        private void controlItemLinks_Changed(object sender, EventArgs e)
        {
            try
            {
                SetTabBold(TAB_LINKS, Utilities.HasItemLinks(controlItemLinks.LinkData));
                MarkDirty();
            }
            catch (Exception ex) { ErrorHandler.DisplayError(ex); }
        }

        /// <summary>A new event is saved before it can be linked, so the links have an item to point at.</summary>
        private void controlItemLinks_PrepareToLink(object sender, EventArgs e)
        {
            if (!m_isExistingAppointment)
                SaveWithErrorHandling();
        }

        private void controlEventActions_SendEmailCommanded(object sender, EventArgs e)
        {
            ControlEventActionEmailReminder_SendEmail(sender, e);
        }

        private void controlEventActions_SendTextMessageCommanded(object sender, EventArgs e)
        {
            ControlEventActionTextMessage_SendClicked(sender, e);
        }

        private void controlEventActions_RunProgramPreviewCommanded(object sender, EventArgs e)
        {
            try
            {
                // The program is started from the action settings now in the form, on a
                // throwaway appointment; nothing is saved.
                DateTime start;
                if (GetStartDateTime(out start, true))
                {
                    Appointment appointment = new Appointment(start, start);
                    controlEventActions.WriteActionData(appointment, new EventData());
                    System.Diagnostics.Process.Start(appointment.Action.Command, appointment.Action.Parameters);
                    appointment.Dispose();
                }
            }
            catch (Exception ex) { ErrorHandler.DisplayError(ex); }
        }

        private void controlEventActions_EmailSettingsCommanded(object sender, EventArgs e)
        {
            ShowOptions("Email Settings");
        }

        private void controlEventActions_TextMessageSettingsCommanded(object sender, EventArgs e)
        {
            ShowOptions("Text Messaging");
        }

        private void controlEventActions_VoiceMessageSettingsCommanded(object sender, EventArgs e)
        {
            ShowOptions("Text Messaging");
        }

        private void ShowOptions(string page)
        {
            try
            {
                m_mainForm.ShowOptionsPage(page);
            }
            catch (Exception ex) { ErrorHandler.DisplayError(ex); }
        }

        #endregion

        /// <summary>
        /// Frees the components and the sound player.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                m_soundPlayer.Dispose();
                if (m_previewAppointment != null)
                    m_previewAppointment.Dispose();
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region InitializeComponent

        private static void AddItems(UltraOptionSet optionSet, params string[] items)
        {
            foreach (string item in items)
                optionSet.Items.Add(item, item);
        }

        private static void AddItems(UltraComboEditor combo, params string[] items)
        {
            foreach (string item in items)
                combo.Items.Add(item, item);
        }

        private static void Place(Control parent, Control control, int x, int y, int width)
        {
            control.Location = new Point(x, y);
            control.Width = width;
            parent.Controls.Add(control);
        }

        /// <summary>
        /// Creates the controls: the top panel with title, location, calendar, category,
        /// priority, dates and flags; the tabs (description, attendees, actions, recurrence,
        /// files, links, appearance); the toolbar with the editor's commands.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.controlAppearanceProperties = new ControlAppearanceProperties();
            this.controlCustomData = new ControlCustomData();
            this.controlPriorityCombo = new ControlPriorityCombo();
            this.controlRecipientsOptional = new ControlRecipients();
            this.controlRecipientsRequired = new ControlRecipients();
            this.controlTimePickerDropDownEndTime = new ControlTimePickerDropDown();
            this.controlTimePickerDropDownStartTime = new ControlTimePickerDropDown();
            this.dateTimeEditorEnd = new UltraDateTimeEditor();
            this.dateTimeEditorStart = new UltraDateTimeEditor();
            this.imageComboBoxAllDay = new ComboBox();
            this.imageComboBoxShowAs = new ComboBox();
            this.panelRecurrenceDaily = new Panel();
            this.panelRecurrenceFill = new Panel();
            this.panelRecurrenceMonthly = new Panel();
            this.panelRecurrenceWeekly = new Panel();
            this.panelRecurrenceYearly = new Panel();
            this.pictureBoxAlertPlay = new PictureBox();
            this.textBoxAlertSoundPath = new TextBox();
            this.textBoxCalendarAccess = new TextBox();
            this.textBoxGoogleLocationMapAddress = new TextBox();
            this.textBoxSettingsEmailAddress = new TextBox();
            this.textBoxShowAs = new ImageTextBox();
            this.ultraButtonCC = new UltraButton();
            this.ultraButtonTo = new UltraButton();
            this.ultraCalendarComboEndDate = new UltraCalendarCombo();
            this.ultraCalendarComboRecurrenceEnd = new UltraCalendarCombo();
            this.ultraCalendarComboStartDate = new UltraCalendarCombo();
            this.ultraCheckEditorAllDay = new UltraCheckEditor();
            this.ultraCheckEditorCompleted = new UltraCheckEditor();
            this.ultraCheckEditorDailyShowOccurrence = new UltraCheckEditor();
            this.ultraCheckEditorEventAppearanceOverride = new UltraCheckEditor();
            this.ultraCheckEditorFriday = new UltraCheckEditor();
            this.ultraCheckEditorMonday = new UltraCheckEditor();
            this.ultraCheckEditorMonthlyShowOccurrence = new UltraCheckEditor();
            this.ultraCheckEditorRecurrence = new UltraCheckEditor();
            this.ultraCheckEditorReplyTo = new UltraCheckEditor();
            this.ultraCheckEditorSaturday = new UltraCheckEditor();
            this.ultraCheckEditorSunday = new UltraCheckEditor();
            this.ultraCheckEditorThursday = new UltraCheckEditor();
            this.ultraCheckEditorTuesday = new UltraCheckEditor();
            this.ultraCheckEditorWednesday = new UltraCheckEditor();
            this.ultraCheckEditorWeeklyShowOccurrence = new UltraCheckEditor();
            this.ultraCheckEditorYearlyShowOccurrence = new UltraCheckEditor();
            this.ultraComboEditorCalendar = new UltraComboEditor();
            this.ultraComboEditorCategories = new UltraComboEditor();
            this.ultraComboEditorDuration = new UltraComboEditor();
            this.ultraComboEditorLocation = new UltraComboEditor();
            this.ultraComboEditorMonthlyTheDay = new UltraComboEditor();
            this.ultraComboEditorMonthlyThePattern = new UltraComboEditor();
            this.ultraComboEditorTheMonth = new UltraComboEditor();
            this.ultraComboEditorYearlyEveryMonth = new UltraComboEditor();
            this.ultraComboEditorYearlyTheDay = new UltraComboEditor();
            this.ultraComboEditorYearlyThePattern = new UltraComboEditor();
            this.ultraDesktopAlert = new UltraDesktopAlert();
            this.ultraFormattedLinkLabelOrganizer = new UltraFormattedLinkLabel();
            this.ultraGridAttendees = new AttendeeGrid();
            this.ultraGroupBoxAppearanceSettings = new UltraGroupBox();
            this.ultraGroupBoxDayBackground = new UltraGroupBox();
            this.ultraGroupBoxRecurrencePattern = new UltraGroupBox();
            this.ultraGroupBoxRecurrenceRange = new UltraGroupBox();
            this.ultraLabelCalendar = new UltraLabel();
            this.ultraLabelCategory = new UltraLabel();
            this.ultraLabelDays = new UltraLabel();
            this.ultraLabelEndTime = new UltraLabel();
            this.ultraLabelLocation = new UltraLabel();
            this.ultraLabelMonthly1 = new UltraLabel();
            this.ultraLabelMonthly2 = new UltraLabel();
            this.ultraLabelMonthly3 = new UltraLabel();
            this.ultraLabelMonthly4 = new UltraLabel();
            this.ultraLabelPriority = new UltraLabel();
            this.ultraLabelRangeOccurrences = new UltraLabel();
            this.ultraLabelStartTime = new UltraLabel();
            this.ultraLabelTitle = new UltraLabel();
            this.ultraLabelWarning = new UltraLabel();
            this.ultraLabelYearly1 = new UltraLabel();
            this.ultraLabelYearlyOfEvery1 = new UltraLabel();
            this.ultraLabelYearlyOfEvery2 = new UltraLabel();
            this.ultraLabelYears1 = new UltraLabel();
            this.ultraLabelYears2 = new UltraLabel();
            this.ultraNumericEditorDaily = new UltraNumericEditor();
            this.ultraNumericEditorMonthlyDay = new UltraNumericEditor();
            this.ultraNumericEditorMonthlyTheRecurrence = new UltraNumericEditor();
            this.ultraNumericEditorRecurrenceEnd = new UltraNumericEditor();
            this.ultraNumericEditorStartOccurrenceNumber = new UltraNumericEditor();
            this.ultraNumericEditorWeekly = new UltraNumericEditor();
            this.ultraNumericEditorYearly1 = new UltraNumericEditor();
            this.ultraNumericEditorYearly2 = new UltraNumericEditor();
            this.ultraNumericEditorYearlyEveryDayOfMonth = new UltraNumericEditor();
            this.ultraNumericMonthlyDayRecurrence = new UltraNumericEditor();
            this.ultraOptionSetDaily = new UltraOptionSet();
            this.ultraOptionSetMonthlyDay = new UltraOptionSet();
            this.ultraOptionSetRecurrenceEnd = new UltraOptionSet();
            this.ultraOptionSetRecurrencePattern = new UltraOptionSet();
            this.ultraOptionSetYearly = new UltraOptionSet();
            this.ultraPanelTop = new UltraPanel();
            this.ultraTabControl = new UltraTabControl();
            this.ultraTabPageControl3 = new UltraTabPageControl();
            this.ultraTabPageControl5 = new UltraTabPageControl();
            this.ultraTabPageControl6 = new UltraTabPageControl();
            this.ultraTabPageControlAction = new UltraTabPageControl();
            this.ultraTextEditorReplyTo = new UltraTextEditor();
            this.ultraTextEditorTitle = new UltraTextEditor();
            this.ultraToolbarsManager = new UltraToolbarsManager();
            this.ultraTabSharedControlsPage = new UltraTabSharedControlsPage();
            this.ultraTabPageControlAttendees = new UltraTabPageControl();
            this.ultraTabPageControlRecurrence = new UltraTabPageControl();
            this.ultraTabPageControlAppearance = new UltraTabPageControl();

            this.SuspendLayout();

            // Top panel
            this.ultraPanelTop.Dock = DockStyle.Top;
            this.ultraPanelTop.Height = 170;
            Control top = this.ultraPanelTop.ClientArea;
            Place(top, this.ultraLabelWarning, 8, 4, 700);
            this.ultraLabelWarning.Visible = false;
            this.ultraLabelTitle.Text = "Title:";
            Place(top, this.ultraLabelTitle, 8, 30, 80);
            Place(top, this.ultraTextEditorTitle, 92, 28, 610);
            this.ultraLabelLocation.Text = "Location:";
            Place(top, this.ultraLabelLocation, 8, 56, 80);
            Place(top, this.ultraComboEditorLocation, 92, 54, 260);
            this.ultraComboEditorLocation.ButtonsRight.Add("EditLocations");
            this.ultraLabelCalendar.Text = "Calendar:";
            Place(top, this.ultraLabelCalendar, 366, 56, 80);
            Place(top, this.ultraComboEditorCalendar, 450, 54, 252);
            this.ultraLabelCategory.Text = "Category:";
            Place(top, this.ultraLabelCategory, 8, 82, 80);
            Place(top, this.ultraComboEditorCategories, 92, 80, 260);
            this.ultraComboEditorCategories.ButtonsRight.Add("EditCategories");
            this.ultraLabelPriority.Text = "Priority:";
            Place(top, this.ultraLabelPriority, 366, 82, 80);
            Place(top, this.controlPriorityCombo, 450, 80, 252);
            this.ultraLabelStartTime.Text = "Start:";
            Place(top, this.ultraLabelStartTime, 8, 108, 80);
            Place(top, this.ultraCalendarComboStartDate, 92, 106, 140);
            Place(top, this.controlTimePickerDropDownStartTime, 236, 106, 100);
            Place(top, this.ultraComboEditorDuration, 450, 106, 150);
            this.ultraLabelEndTime.Text = "End:";
            Place(top, this.ultraLabelEndTime, 8, 134, 80);
            Place(top, this.ultraCalendarComboEndDate, 92, 132, 140);
            Place(top, this.controlTimePickerDropDownEndTime, 236, 132, 100);
            this.ultraCheckEditorAllDay.Text = "All day";
            Place(top, this.ultraCheckEditorAllDay, 366, 132, 80);
            this.ultraCheckEditorCompleted.Text = "Completed";
            Place(top, this.ultraCheckEditorCompleted, 450, 132, 100);
            this.ultraCheckEditorRecurrence.Text = "Recurring";
            Place(top, this.ultraCheckEditorRecurrence, 560, 132, 100);

            // Tabs
            this.ultraTabControl.Dock = DockStyle.Fill;
            this.ultraTabControl.Controls.Add(this.ultraTabSharedControlsPage);
            this.AddTab(TAB_DESCRIPTION, "Description", this.ultraTabPageControl3);
            this.AddTab(TAB_ATTENDEES, "Attendees", this.ultraTabPageControlAttendees);
            this.AddTab(TAB_ACTION, "Reminder", this.ultraTabPageControlAction);
            this.AddTab(TAB_RECURRENCE, "Recurrence", this.ultraTabPageControlRecurrence);
            this.AddTab(TAB_FILES, "Files", this.ultraTabPageControl6);
            this.AddTab(TAB_LINKS, "Links", this.ultraTabPageControl5);
            this.AddTab(TAB_APPEARANCE, "Appearance", this.ultraTabPageControlAppearance);

            // Attendees
            Control attendees = this.ultraTabPageControlAttendees;
            this.ultraButtonTo.Text = "Required...";
            Place(attendees, this.ultraButtonTo, 8, 8, 90);
            Place(attendees, this.controlRecipientsRequired, 104, 8, 600);
            this.controlRecipientsRequired.Height = 60;
            this.ultraButtonCC.Text = "Optional...";
            Place(attendees, this.ultraButtonCC, 8, 74, 90);
            Place(attendees, this.controlRecipientsOptional, 104, 74, 600);
            this.controlRecipientsOptional.Height = 60;
            this.ultraCheckEditorReplyTo.Text = "Reply to:";
            Place(attendees, this.ultraCheckEditorReplyTo, 8, 142, 90);
            Place(attendees, this.ultraTextEditorReplyTo, 104, 140, 300);
            Place(attendees, this.ultraFormattedLinkLabelOrganizer, 8, 170, 600);
            this.ultraGridAttendees.Visible = false;
            attendees.Controls.Add(this.ultraGridAttendees);

            // Recurrence
            this.panelRecurrenceFill.Dock = DockStyle.Fill;
            this.ultraTabPageControlRecurrence.Controls.Add(this.panelRecurrenceFill);
            this.ultraGroupBoxRecurrencePattern.Text = "Recurrence pattern";
            this.ultraGroupBoxRecurrencePattern.SetBounds(8, 8, 710, 170);
            this.panelRecurrenceFill.Controls.Add(this.ultraGroupBoxRecurrencePattern);
            AddItems(this.ultraOptionSetRecurrencePattern, "Daily", "Weekly", "Monthly", "Yearly");
            this.ultraOptionSetRecurrencePattern.SetBounds(8, 20, 90, 120);
            this.ultraGroupBoxRecurrencePattern.Controls.Add(this.ultraOptionSetRecurrencePattern);
            foreach (Panel panel in new Panel[] { this.panelRecurrenceDaily, this.panelRecurrenceWeekly, this.panelRecurrenceMonthly, this.panelRecurrenceYearly })
            {
                panel.SetBounds(104, 16, 600, 146);
                panel.Visible = false;
                this.ultraGroupBoxRecurrencePattern.Controls.Add(panel);
            }

            AddItems(this.ultraOptionSetDaily, "Every", "Every weekday");
            this.ultraOptionSetDaily.SetBounds(0, 0, 120, 60);
            this.panelRecurrenceDaily.Controls.Add(this.ultraOptionSetDaily);
            Place(this.panelRecurrenceDaily, this.ultraNumericEditorDaily, 124, 0, 60);
            this.ultraLabelDays.Text = "day(s)";
            Place(this.panelRecurrenceDaily, this.ultraLabelDays, 190, 2, 60);
            this.ultraCheckEditorDailyShowOccurrence.Text = "Show occurrence number";
            Place(this.panelRecurrenceDaily, this.ultraCheckEditorDailyShowOccurrence, 0, 110, 250);

            Place(this.panelRecurrenceWeekly, this.ultraNumericEditorWeekly, 0, 0, 60);
            int x = 0;
            foreach (UltraCheckEditor day in new UltraCheckEditor[] { this.ultraCheckEditorSunday, this.ultraCheckEditorMonday, this.ultraCheckEditorTuesday,
                this.ultraCheckEditorWednesday, this.ultraCheckEditorThursday, this.ultraCheckEditorFriday, this.ultraCheckEditorSaturday })
            {
                Place(this.panelRecurrenceWeekly, day, x, 30, 84);
                x += 84;
            }
            this.ultraCheckEditorSunday.Text = "Sunday";
            this.ultraCheckEditorMonday.Text = "Monday";
            this.ultraCheckEditorTuesday.Text = "Tuesday";
            this.ultraCheckEditorWednesday.Text = "Wednesday";
            this.ultraCheckEditorThursday.Text = "Thursday";
            this.ultraCheckEditorFriday.Text = "Friday";
            this.ultraCheckEditorSaturday.Text = "Saturday";
            this.ultraCheckEditorWeeklyShowOccurrence.Text = "Show occurrence number";
            Place(this.panelRecurrenceWeekly, this.ultraCheckEditorWeeklyShowOccurrence, 0, 110, 250);

            AddItems(this.ultraOptionSetMonthlyDay, "Day", "The");
            this.ultraOptionSetMonthlyDay.SetBounds(0, 0, 60, 60);
            this.panelRecurrenceMonthly.Controls.Add(this.ultraOptionSetMonthlyDay);
            Place(this.panelRecurrenceMonthly, this.ultraNumericEditorMonthlyDay, 64, 0, 50);
            this.ultraLabelMonthly1.Text = "of every";
            Place(this.panelRecurrenceMonthly, this.ultraLabelMonthly1, 118, 2, 60);
            Place(this.panelRecurrenceMonthly, this.ultraNumericMonthlyDayRecurrence, 182, 0, 50);
            this.ultraLabelMonthly2.Text = "month(s)";
            Place(this.panelRecurrenceMonthly, this.ultraLabelMonthly2, 236, 2, 70);
            Place(this.panelRecurrenceMonthly, this.ultraComboEditorMonthlyThePattern, 64, 30, 80);
            Place(this.panelRecurrenceMonthly, this.ultraComboEditorMonthlyTheDay, 148, 30, 110);
            this.ultraLabelMonthly3.Text = "of every";
            Place(this.panelRecurrenceMonthly, this.ultraLabelMonthly3, 262, 32, 60);
            Place(this.panelRecurrenceMonthly, this.ultraNumericEditorMonthlyTheRecurrence, 326, 30, 50);
            this.ultraLabelMonthly4.Text = "month(s)";
            Place(this.panelRecurrenceMonthly, this.ultraLabelMonthly4, 380, 32, 70);
            this.ultraCheckEditorMonthlyShowOccurrence.Text = "Show occurrence number";
            Place(this.panelRecurrenceMonthly, this.ultraCheckEditorMonthlyShowOccurrence, 0, 110, 250);

            AddItems(this.ultraOptionSetYearly, "Every", "The");
            this.ultraOptionSetYearly.SetBounds(0, 0, 60, 60);
            this.panelRecurrenceYearly.Controls.Add(this.ultraOptionSetYearly);
            Place(this.panelRecurrenceYearly, this.ultraComboEditorYearlyEveryMonth, 64, 0, 100);
            Place(this.panelRecurrenceYearly, this.ultraNumericEditorYearlyEveryDayOfMonth, 168, 0, 50);
            this.ultraLabelYearlyOfEvery1.Text = "of every";
            Place(this.panelRecurrenceYearly, this.ultraLabelYearlyOfEvery1, 222, 2, 60);
            Place(this.panelRecurrenceYearly, this.ultraNumericEditorYearly1, 286, 0, 50);
            this.ultraLabelYears1.Text = "year(s)";
            Place(this.panelRecurrenceYearly, this.ultraLabelYears1, 340, 2, 60);
            Place(this.panelRecurrenceYearly, this.ultraComboEditorYearlyThePattern, 64, 30, 80);
            Place(this.panelRecurrenceYearly, this.ultraComboEditorYearlyTheDay, 148, 30, 110);
            this.ultraLabelYearly1.Text = "of";
            Place(this.panelRecurrenceYearly, this.ultraLabelYearly1, 262, 32, 20);
            Place(this.panelRecurrenceYearly, this.ultraComboEditorTheMonth, 286, 30, 100);
            this.ultraLabelYearlyOfEvery2.Text = "of every";
            Place(this.panelRecurrenceYearly, this.ultraLabelYearlyOfEvery2, 390, 32, 60);
            Place(this.panelRecurrenceYearly, this.ultraNumericEditorYearly2, 454, 30, 50);
            this.ultraLabelYears2.Text = "year(s)";
            Place(this.panelRecurrenceYearly, this.ultraLabelYears2, 508, 32, 60);
            this.ultraCheckEditorYearlyShowOccurrence.Text = "Show occurrence number";
            Place(this.panelRecurrenceYearly, this.ultraCheckEditorYearlyShowOccurrence, 0, 110, 200);
            Place(this.panelRecurrenceYearly, this.ultraNumericEditorStartOccurrenceNumber, 204, 110, 60);

            foreach (UltraComboEditor pattern in new UltraComboEditor[] { this.ultraComboEditorMonthlyThePattern, this.ultraComboEditorYearlyThePattern })
                AddItems(pattern, "first", "second", "third", "fourth", "last");
            foreach (UltraComboEditor day in new UltraComboEditor[] { this.ultraComboEditorMonthlyTheDay, this.ultraComboEditorYearlyTheDay })
                AddItems(day, "day", "weekday", "weekend day", "Sunday", "Monday", "Tuesday", "Wednesday", "Thursday", "Friday", "Saturday");
            foreach (UltraComboEditor month in new UltraComboEditor[] { this.ultraComboEditorYearlyEveryMonth, this.ultraComboEditorTheMonth })
            {
                for (int m = 1; m <= 12; m++)
                    month.Items.Add(m, System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.GetMonthName(m));
            }
            foreach (UltraNumericEditor number in new UltraNumericEditor[] { this.ultraNumericEditorDaily, this.ultraNumericEditorWeekly, this.ultraNumericMonthlyDayRecurrence,
                this.ultraNumericEditorMonthlyTheRecurrence, this.ultraNumericEditorYearly1, this.ultraNumericEditorYearly2, this.ultraNumericEditorRecurrenceEnd,
                this.ultraNumericEditorStartOccurrenceNumber })
            {
                number.MinValue = 1;
                number.MaxValue = 999;
                number.Value = 1;
            }
            this.ultraNumericEditorMonthlyDay.MinValue = 1;
            this.ultraNumericEditorMonthlyDay.MaxValue = 31;
            this.ultraNumericEditorMonthlyDay.Value = 1;
            this.ultraNumericEditorYearlyEveryDayOfMonth.MinValue = 1;
            this.ultraNumericEditorYearlyEveryDayOfMonth.MaxValue = 31;
            this.ultraNumericEditorYearlyEveryDayOfMonth.Value = 1;

            this.ultraGroupBoxRecurrenceRange.Text = "Range of recurrence";
            this.ultraGroupBoxRecurrenceRange.SetBounds(8, 184, 710, 110);
            this.panelRecurrenceFill.Controls.Add(this.ultraGroupBoxRecurrenceRange);
            AddItems(this.ultraOptionSetRecurrenceEnd, "No end date", "End after", "End by");
            this.ultraOptionSetRecurrenceEnd.CheckedIndex = 0;
            this.ultraOptionSetRecurrenceEnd.SetBounds(8, 20, 110, 80);
            this.ultraGroupBoxRecurrenceRange.Controls.Add(this.ultraOptionSetRecurrenceEnd);
            Place(this.ultraGroupBoxRecurrenceRange, this.ultraNumericEditorRecurrenceEnd, 124, 44, 60);
            this.ultraLabelRangeOccurrences.Text = "occurrences";
            Place(this.ultraGroupBoxRecurrenceRange, this.ultraLabelRangeOccurrences, 190, 46, 100);
            Place(this.ultraGroupBoxRecurrenceRange, this.ultraCalendarComboRecurrenceEnd, 124, 70, 140);

            // Appearance
            Control appearance = this.ultraTabPageControlAppearance;
            this.ultraCheckEditorEventAppearanceOverride.Text = "Use its own appearance";
            Place(appearance, this.ultraCheckEditorEventAppearanceOverride, 8, 8, 300);
            this.ultraGroupBoxAppearanceSettings.SetBounds(8, 34, 708, 128);
            appearance.Controls.Add(this.ultraGroupBoxAppearanceSettings);
            this.controlAppearanceProperties.Dock = DockStyle.Fill;
            this.ultraGroupBoxAppearanceSettings.Controls.Add(this.controlAppearanceProperties);
            this.ultraGroupBoxDayBackground.SetBounds(8, 166, 708, 124);
            appearance.Controls.Add(this.ultraGroupBoxDayBackground);
            this.ultraGroupBoxDayBackground.Text = "Day background";
            this.controlDayBackgroundGallery = new ControlDayBackgroundGallery();
            this.controlDayBackgroundGallery.Dock = DockStyle.Fill;
            this.ultraGroupBoxDayBackground.Controls.Add(this.controlDayBackgroundGallery);
            Place(this.ultraTabPageControl3, this.controlCustomData, 0, 0, 730);
            this.controlCustomData.Dock = DockStyle.Bottom;

            // Toolbar
            this.ultraToolbarsManager.DockWithinContainer = this;
            UltraToolbar toolbar = new UltraToolbar("Main");
            List<ToolBase> tools = new List<ToolBase>();
            foreach (string key in new string[] { "Save and Close", "Save", "Save and New Event", "Delete", "Print", "Email", "Previous Event", "Next Event",
                TOOL_LOCK, "Load From Defaults", "Save As Defaults", "Help", "Close" })
            {
                ButtonTool tool = new ButtonTool(key);
                tool.SharedPropsInternal.Caption = key;
                tools.Add(tool);
            }
            this.ultraToolbarsManager.Tools.AddRange(tools.ToArray());
            toolbar.NonInheritedTools.AddRange(tools.ToArray());
            this.ultraToolbarsManager.Toolbars.AddRange(new UltraToolbar[] { toolbar });

            // Events
            this.ultraToolbarsManager.ToolClick += new ToolClickEventHandler(this.ultraToolbarsManager_ToolClick);
            this.ultraTextEditorTitle.ValueChanged += new EventHandler(this.ultraTextEditorTitle_ValueChanged);
            this.ultraTextEditorTitle.KeyDown += new KeyEventHandler(this.ultraTextEditorTitle_KeyDown);
            this.ultraTextEditorTitle.KeyUp += new KeyEventHandler(this.ultraTextEditorTitle_KeyUp);
            this.ultraCalendarComboStartDate.ValueChanged += new EventHandler(this.ultraCalendarComboStartDate_ValueChanged);
            this.ultraCalendarComboEndDate.ValueChanged += new EventHandler(this.ultraCalendarComboEndDate_ValueChanged);
            // The time pickers make up the start and end with the date combos; their handlers read both.
            this.controlTimePickerDropDownStartTime.ValueChanged += new EventHandler(this.ultraCalendarComboStartDate_ValueChanged);
            this.controlTimePickerDropDownEndTime.ValueChanged += new EventHandler(this.ultraCalendarComboEndDate_ValueChanged);
            // A new start moves the end by the event's length; a new end gives a new length.
            bool movingEnd = false;
            EventHandler startChanged = delegate { if (m_initialized && m_processEvents && !movingEnd) { movingEnd = true; try { UpdateEndTime(); } finally { movingEnd = false; } } };
            EventHandler endChanged = delegate { if (m_initialized && m_processEvents && !movingEnd) UpdateDuration(); };
            this.ultraCalendarComboStartDate.ValueChanged += startChanged;
            this.controlTimePickerDropDownStartTime.ValueChanged += startChanged;
            this.ultraCalendarComboEndDate.ValueChanged += endChanged;
            this.controlTimePickerDropDownEndTime.ValueChanged += endChanged;
            this.ultraCheckEditorAllDay.CheckedChanged += new EventHandler(this.ultraCheckEditorAllDay_CheckedChanged);
            // The appearance group boxes (disabled in InitializeControls) follow "Use its own appearance".
            this.ultraCheckEditorEventAppearanceOverride.CheckedChanged += (sender, e) => this.ultraGroupBoxAppearanceSettings.Enabled =
                this.ultraGroupBoxDayBackground.Enabled = this.ultraCheckEditorEventAppearanceOverride.Checked;
            this.ultraCheckEditorRecurrence.CheckedChanged += new EventHandler(this.ultraCheckEditorRecurrence_CheckedChanged);
            this.ultraCheckEditorSunday.CheckedChanged += new EventHandler(this.ultraCheckEditorSunday_CheckedChanged);
            this.ultraCheckEditorMonday.CheckedChanged += new EventHandler(this.ultraCheckEditorMonday_CheckedChanged);
            this.ultraCheckEditorTuesday.CheckedChanged += new EventHandler(this.ultraCheckEditorTuesday_CheckedChanged);
            this.ultraCheckEditorWednesday.CheckedChanged += new EventHandler(this.ultraCheckEditorWednesday_CheckedChanged);
            this.ultraCheckEditorThursday.CheckedChanged += new EventHandler(this.ultraCheckEditorThursday_CheckedChanged);
            this.ultraCheckEditorFriday.CheckedChanged += new EventHandler(this.ultraCheckEditorFriday_CheckedChanged);
            this.ultraCheckEditorSaturday.CheckedChanged += new EventHandler(this.ultraCheckEditorSaturday_CheckedChanged);
            this.ultraComboEditorDuration.Validating += new CancelEventHandler(this.ultraComboEditorDuration_Validating);
            this.ultraComboEditorDuration.ValueChanged += new EventHandler(this.ultraComboEditorDuration_ValueChanged);
            this.ultraComboEditorCalendar.SelectionChanged += new EventHandler(this.ultraComboEditorCalendar_SelectionChanged);
            this.ultraOptionSetRecurrencePattern.ValueChanged += new EventHandler(this.ultraOptionSetRecurrencePattern_ValueChanged);
            this.ultraOptionSetDaily.ValueChanged += new EventHandler(this.ultraOptionSetDaily_ValueChanged);
            this.ultraOptionSetMonthlyDay.ValueChanged += new EventHandler(this.ultraOptionSetMonthlyDay_ValueChanged);
            this.ultraOptionSetYearly.ValueChanged += new EventHandler(this.ultraOptionSetYearly_ValueChanged);
            this.ultraOptionSetRecurrenceEnd.ValueChanged += new EventHandler(this.ultraOptionSetRecurrenceEnd_ValueChanged);
            this.FormClosing += new FormClosingEventHandler(this.FormEvent_FormClosing);
            this.ultraComboEditorCategories.EditorButtonClick += new EditorButtonEventHandler(this.ultraComboEditorCategories_EditorButtonClick);
            this.ultraComboEditorLocation.EditorButtonClick += new EditorButtonEventHandler(this.ultraComboEditorLocation_EditorButtonClick);
            this.ultraButtonTo.Click += new EventHandler(this.ultraButtonAttendees_Click);
            this.ultraButtonCC.Click += new EventHandler(this.ultraButtonAttendees_Click);
            this.controlRecipientsRequired.Changed += new EventHandler(this.controlRecipients_Changed);
            this.controlRecipientsOptional.Changed += new EventHandler(this.controlRecipients_Changed);

            // Form
            this._FormEvent_Toolbars_Dock_Area_Top = new UltraToolbarsDockArea();
            this._FormEvent_Toolbars_Dock_Area_Top.Name = "_FormEvent_Toolbars_Dock_Area_Top";
            this._FormEvent_Toolbars_Dock_Area_Top.DockedPosition = DockedPosition.Top;
            this._FormEvent_Toolbars_Dock_Area_Top.ToolbarsManager = this.ultraToolbarsManager;
            this.Controls.Add(this.ultraTabControl);
            this.Controls.Add(this.ultraPanelTop);
            this.Controls.Add(this._FormEvent_Toolbars_Dock_Area_Top);
            this.ClientSize = new Size(740, 540);
            this.StartPosition = FormStartPosition.CenterParent;
            this.KeyPreview = true;
            this.Name = "FormEvent";
            this.Text = "Event";
            this.ResumeLayout(false);
        }

        /// <summary>The attendees grid, with the list of attendees and resources its first column looks values up in.</summary>
        private class AttendeeGrid : UltraGrid, ILookup
        {
            private readonly Infragistics.Win.ValueList m_valueList = new Infragistics.Win.ValueList();

            /// <summary>Gets the grid as the lookup of its attendees.</summary>
            public ILookup ValueList
            {
                get { return this; }
            }

            Infragistics.Win.ValueList ILookup.ValueList
            {
                get { return m_valueList; }
            }
        }

        /// <summary>
        /// A show-as state of an event (free, tentative, busy, out of office) and the colour
        /// that marks it.
        /// </summary>
        private class CalendarActivityIndicator
        {
            private readonly Color m_color;

            public CalendarActivityIndicator(Color color)
            {
                m_color = color;
            }

            /// <summary>Gets a small square in the state's colour.</summary>
            public Image Image()
            {
                Bitmap bitmap = new Bitmap(16, 16);
                using (Graphics g = Graphics.FromImage(bitmap))
                {
                    g.Clear(m_color);
                    g.DrawRectangle(Pens.Gray, 0, 0, 15, 15);
                }
                return bitmap;
            }
        }

        /// <summary>
        /// Gets the indicator of a show-as state by its description ("Free", "Tentative",
        /// "Busy", "Out of Office"); busy for any other.
        /// </summary>
        private CalendarActivityIndicator SelectActivityIndicatorByShowAsDescription(string description)
        {
            switch ((description ?? "").Trim().ToLowerInvariant())
            {
                case "free": return new CalendarActivityIndicator(Color.White);
                case "tentative": return new CalendarActivityIndicator(Color.LightBlue);
                case "out of office": return new CalendarActivityIndicator(Color.Purple);
                default: return new CalendarActivityIndicator(Color.RoyalBlue);
            }
        }

        /// <summary>A text box that keeps the image drawn on it (the show-as box).</summary>
        private class ImageTextBox : TextBox
        {
            /// <summary>Gets or sets the image drawn on the box.</summary>
            public Image Image { get; set; }
        }

        /// <summary>
        /// The category button: the category editor in select mode on the event's categories; the
        /// combo then lists the categories again with the chosen ones checked.
        /// </summary>
        private void ultraComboEditorCategories_EditorButtonClick(object sender, EditorButtonEventArgs e)
        {
            try
            {
                using (FormCategories form = new FormCategories(m_categories, ultraComboEditorCategories.Text, true, false))
                {
                    if (form.ShowDialog(this) != DialogResult.OK)
                        return;
                    List<string> selected = Utilities.CategoryNamesFromString(form.SelectedCategories);
                    ultraComboEditorCategories.Items.Clear();
                    foreach (Category category in m_categories.CategoryValues)
                        ultraComboEditorCategories.Items.Add(category).CheckState = selected.Contains(category.Name) ? CheckState.Checked : CheckState.Unchecked;
                    ultraComboEditorCategories.Text = form.SelectedCategories;
                    m_dirtyFlag = true;
                }
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }

        /// <summary>
        /// The location button: the location editor in select mode; the combo then lists the
        /// locations again and shows the chosen one.
        /// </summary>
        private void ultraComboEditorLocation_EditorButtonClick(object sender, EditorButtonEventArgs e)
        {
            try
            {
                using (FormLocations form = new FormLocations(m_locations, ultraComboEditorLocation.Text, false, true))
                {
                    if (form.ShowDialog(this) != DialogResult.OK)
                        return;
                    ultraComboEditorLocation.Items.Clear();
                    foreach (EventLocation location in m_locations.LocationValues)
                        ultraComboEditorLocation.Items.Add(new ValueListItem(location));
                    ultraComboEditorLocation.Text = form.SelectedLocation;
                    m_dirtyFlag = true;
                }
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }

        /// <summary>
        /// The Required... and Optional... buttons: the recipient picker on that box's attendees;
        /// on OK its list replaces them.
        /// </summary>
        private void ultraButtonAttendees_Click(object sender, EventArgs e)
        {
            try
            {
                ControlRecipients recipients = sender == ultraButtonTo ? controlRecipientsRequired : controlRecipientsOptional;
                using (FormAddRecipients dialog = new FormAddRecipients(recipients.Recipients, RecipientModeType.EmailAndDistributionLists))
                {
                    if (dialog.ShowDialog(this) == DialogResult.OK)
                        recipients.Recipients = dialog.Recipients;
                }
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }

        /// <summary>
        /// An attendee added or removed: the event is changed, and the meeting controls follow.
        /// </summary>
        private void controlRecipients_Changed(object sender, EventArgs e)
        {
            MarkDirty();
            UpdateMeetingButtons();
        }

        private void AddTab(string key, string text, UltraTabPageControl page)
        {
            UltraTab tab = new UltraTab();
            tab.Key = key;
            tab.Text = text;
            tab.TabPage = page;
            this.ultraTabControl.Controls.Add(page);
            this.ultraTabControl.Tabs.Add(tab);
        }

        #endregion
    }
}
