/*
 * Lets the user edit one calendar's defaults on a page. Assigning Calendar loads the calendar's
 * name, header appearance and default event settings into the editors and builds a preview
 * appointment from them. Edits collect in that appointment and in the actions control. Each
 * preview or send handler first rebuilds event data from both and stores it in the appointment's
 * Tag before acting. SaveSettings writes everything back into a new serialized Tag on the calendar
 * and runs whenever the control is hidden. Requests to open settings are passed on to the host
 * through events raised with this control as sender and null arguments.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinSchedule;
using Infragistics.Win.UltraWinTabControl;
using ProtoBuf;
using Pribedex.Applications.Selmezo.Data;
using Pribedex.Applications.Selmezo.Properties;

namespace Pribedex.Applications.Selmezo
{
  public class ControlWizardDefaults : LocalizableControl
  {
    /// <summary>
    /// The calendar being edited. It is set only through Calendar, and only when its Tag holds
    /// SerializableCalendarData.
    /// </summary>
    private Owner                             m_calendar;
    /// <summary>
    /// In the code shown, this only feeds the m_initialized check.
    /// </summary>
    private ContactList                       m_contacts;
    /// <summary>
    /// Preview appointment that holds the working copy of the defaults. The Calendar setter creates
    /// it, SaveSettings and the preview handlers read it, and Dispose disposes it.
    /// </summary>
    private Appointment                       m_appointment;
    /// <summary>
    /// These events are raised with this control as sender and null EventArgs, so handlers must not
    /// read the arguments.
    /// </summary>
    public event EventHandler AppearanceChanged = null;
    public event EventHandler NameChanged       = null;
    public event EventHandler EmailSettingsCommanded     = null;
    public event EventHandler TextMessageSettingsCommanded = null;
    public event EventHandler VoiceMessageSettingsCommanded = null;
    /// <summary>
    /// Becomes true once a valid Calendar and Contacts have both been set, in either order. Until
    /// then, appearance edits are not copied to the calendar or announced.
    /// </summary>
    private bool m_initialized = false;
    private IContainer components = null;
    private UltraLabel ultraLabel6;
    private UltraTextEditor ultraTextEditorCalendarName;
    private UltraTabControl ultraTabControl;
    private UltraTabPageControl ultraTabPageControlAction;
    private ControlEventActions controlEventActions;
    private UltraLabel ultraLabelDefaultEventLength;
    private UltraComboEditor ultraComboEditorDuration;
    private UltraTabSharedControlsPage ultraTabSharedControlsPage1;
    private UltraTabPageControl ultraTabPageControl2;
    private ControlAppearanceProperties controlAppearanceProperties;
    private UltraLabel ultraLabelInfo1;
    private UltraDesktopAlert ultraDesktopAlert;
    private UltraLabel ultraLabelEventDefaults;
    private Panel panel1;
    private Panel panel2;
    private UltraPanel ultraPanel1;
    private Panel panel3;

    /// <summary>
    /// InitializeStrings has to run after InitializeComponent, because it writes into the combo
    /// items and tab captions that InitializeComponent creates.
    /// </summary>
    public ControlWizardDefaults()
    {
      // Initialize the component
      this.InitializeComponent();

      // Initialize the strings
      this.InitializeStrings();

      // Set the draw filter for the desktop alert
      ultraDesktopAlert.DrawFilter = new DesktopAlertDrawFilter();
    }

    /// <summary>
    /// Loading a calendar replaces the preview appointment and refreshes every editor. A null
    /// value, or a calendar whose Tag is not SerializableCalendarData, is ignored and leaves the
    /// earlier state as it was.
    /// </summary>
    public Owner Calendar
    {
      get { return m_calendar; }
      set
      {
        if (value != null)
        {
          // Make sure this is a valid calendar
          if (!(value.Tag is SerializableCalendarData))
            return;

          // Stored only after the Tag check, so Utilities.GetCalendarData receives a calendar that
          // carries calendar data.
          m_calendar = value;

          // Update the text box
          ultraTextEditorCalendarName.Text = m_calendar.Name;

          // Get the calendar data
          CalendarData data = Utilities.GetCalendarData(m_calendar);

          // Set the appearance properties
          controlAppearanceProperties.Appearance = (AppearanceBase)m_calendar.HeaderAppearance.Clone();

          // Create an appointment for the preview (based on the serialized default event from the calendar)
          m_appointment = new Appointment(DateTime.Now, (DateTime.Now).AddHours(1));
          // The preview starts now and lasts one hour. ultraComboEditorDuration_ValueChanged can
          // later move it to the start of the current hour and change its length.
          m_appointment.Subject = SR.GetString("PREVIEW_APPOINTMENT");
          m_appointment.Location = SR.GetString("YOUR_LOCATION");
          m_appointment.Owner = m_calendar;
          // DeepClone builds an independent copy of the stored defaults, so edits made through the
          // preview's Tag leave the calendar's data alone until SaveSettings replaces it.
          m_appointment.Tag = new SerializableEventData(Serializer.DeepClone(data.EventDefaults.Data));

          // Set up the reminder
          TimeSpan durationSpan = new TimeSpan(0, 15, 0);
          // If the reminder string cannot be parsed, the reminder stays at 15 minutes. Otherwise
          // the parsed span is converted to whole minutes; for example, a span of 1.5 hours gives
          // interval 90. The units therefore remain Minutes.
          DisplayIntervalUnits units = DisplayIntervalUnits.Minutes;
          int interval = 15;

          // Convert the reminder string to an interval and units
          if (Utilities.StringToTimespan(m_appointment.StartDateTime, data.EventDefaults.ReminderTime, ref durationSpan))
          {
            // Set the reminder display time
            interval = Convert.ToInt32(durationSpan.TotalMinutes);
          }

          // Always set the reminder text so that it is ready for when the reminder is enabled
          m_appointment.Reminder.DialogText = data.EventDefaults.ReminderTime;

          // The reminder can only be set if the display interval is 0 or greater.
          // If it is less than 0 (i.e.  At start), then the reminder dialogText property is set but the display interval and units are just left alone
          if (interval >= 0)
            m_appointment.Reminder.DisplayInterval = interval;
          // The units are set even when a negative interval left DisplayInterval untouched, so
          // they are Minutes in every case.
          m_appointment.Reminder.DisplayIntervalUnits = units;

          // Set the run program info
          if (data.EventDefaults.RunProgram != null)
          {
            // Action.Enabled mirrors whether RunProgram exists. SaveSettings reverses this,
            // creating or clearing RunProgram from the same flag.
            m_appointment.Action.Enabled = true;
            if (m_appointment.Action.Enabled)
            {
              // Command and Parameters are copied unchanged. The run-program preview later passes
              // them straight to Process.Start.
              m_appointment.Action.Command = data.EventDefaults.RunProgram.Command;
              m_appointment.Action.Parameters = data.EventDefaults.RunProgram.Parameters;
            }
          }
          else
            m_appointment.Action.Enabled = false;

          // Set the event length
          ultraComboEditorDuration.Value = data.EventDefaults.EventLength;

          // Read the action data
          controlEventActions.ReadActionData(m_appointment, data, data.EventDefaults.Data);

          // Set the active control
          this.ActiveControl = ultraTextEditorCalendarName;

          // Initialize and set the flag that the control is loaded
          m_initialized = m_contacts != null;
        }
      }
    }

    /// <summary>
    /// Write-only. Together with the Calendar setter, whichever of the two is assigned second turns
    /// on appearance change forwarding.
    /// </summary>
    public ContactList Contacts
    {
      set
      {
        m_contacts    = value;
        // Only m_calendar is tested here, so assigning null still sets m_initialized to true if a
        // calendar is already loaded.
        m_initialized = m_calendar != null;
      }
    }

    /// <summary>
    /// Does nothing when SR is not initialized, so the text set in InitializeComponent stays in
    /// place.
    /// </summary>
    protected override void InitializeStrings()
    {
      // Only update the strings if we are in use
      if (SR.IsInitialized)
      {
        ultraLabelInfo1.Text                                  = SR.GetString("THE_APPEARANCE_SETTINGS_AND_EVENT_DEFAULTS_CAN_BE_MODIFIED_BELOW"); // "The appearance settings and event defaults can be modified below."
        controlEventActions.Caption                           = SR.GetString("DEFAULT_EVENT_ACTIONS"); // "Default event action(s)";
        controlEventActions.PreviewEmailButtonText            = SR.GetString("PREVIEW");                      // "Preview"
        controlEventActions.PreviewTextMessageButtonText      = SR.GetString("PREVIEW");                      // "Preview";
        controlEventActions.PreviewVoiceMessageButtonText     = SR.GetString("SEND_NOW");                     // "Send Now";

        ultraLabelDefaultEventLength.Text        = SR.GetString("DEFAULT_EVENT_DURATION_LABEL");              // "Default event length in Month view:"
        // Items are addressed by position, so this order must match the fifteen DataValues added
        // in InitializeComponent, from 0 minutes through All day. Only DisplayText is localized.
        // DataValue keeps the English string that the duration handlers parse and compare.
        ultraComboEditorDuration.Items[0].DisplayText = string.Format(SR.GetString("N_MINUTES"), 0);          // "0 minutes"
        ultraComboEditorDuration.Items[1].DisplayText = SR.GetString("ONE_MINUTE");                           // "1 minute"
        ultraComboEditorDuration.Items[2].DisplayText = string.Format(SR.GetString("N_MINUTES"), 2);          // "2 minutes"
        ultraComboEditorDuration.Items[3].DisplayText = string.Format(SR.GetString("N_MINUTES"), 5);          // "5 minutes"
        ultraComboEditorDuration.Items[4].DisplayText = string.Format(SR.GetString("N_MINUTES"), 10);         // "10 minutes"
        ultraComboEditorDuration.Items[5].DisplayText = string.Format(SR.GetString("N_MINUTES"), 15);         // "15 minutes"
        ultraComboEditorDuration.Items[6].DisplayText = string.Format(SR.GetString("N_MINUTES"), 30);         // "30 minutes"
        ultraComboEditorDuration.Items[7].DisplayText = SR.GetString("ONE_HOUR");                             // "1 hour"
        ultraComboEditorDuration.Items[8].DisplayText = string.Format(SR.GetString("N_HOURS"), 2);            // "2 hours"
        ultraComboEditorDuration.Items[9].DisplayText = string.Format(SR.GetString("N_HOURS"), 3);            // "3 hours"
        ultraComboEditorDuration.Items[10].DisplayText = string.Format(SR.GetString("N_HOURS"), 4);            // "4 hours"
        ultraComboEditorDuration.Items[11].DisplayText = string.Format(SR.GetString("N_HOURS"), 8);            // "8 hours"
        ultraComboEditorDuration.Items[12].DisplayText = string.Format(SR.GetString("N_HOURS"), 12);           // "12 hours"
        ultraComboEditorDuration.Items[13].DisplayText = string.Format(SR.GetString("N_HOURS"), 16);           // "16 hours"
        // Index 14 is the All day entry. The handlers compare its DataValue, lower-cased, with
        // "all day", so changing that DataValue breaks all-day detection.
        ultraComboEditorDuration.Items[14].DisplayText = SR.GetString("ALL_DAY");                              // All day

        ultraLabelEventDefaults.Text             = SR.GetString("EVENT_DEFAULTS_INFO");                       // "These settings will be the defaults when creating new events belonging to this calendar."
        ultraLabel6.Text                         = SR.GetString("CALENDAR_NAME_LABEL");                       // "Calendar name:"
        // Tabs are looked up by Key, which InitializeComponent sets to the English captions. Only
        // Text changes here, so the keys must stay as they are.
        ultraTabControl.Tabs["Appearance"].Text  = SR.GetString("APPEARANCE");                                // "Appearance"
        ultraTabControl.Tabs["Event Defaults"].Text  = SR.GetString("EVENT_DEFAULTS");                        // "Event Defaults"
      }
    }

    /// <summary>
    /// Does nothing when no calendar is loaded. Any exception is passed to ErrorHandler.StackError
    /// and then rethrown to the caller, including the VisibleChanged handler.
    /// </summary>
    public void SaveSettings()
    {
      try
      {
        if (m_calendar != null)
        {
          // Get the calendar data
          CalendarData data = Utilities.GetCalendarData(m_calendar);

          // Save the name
          m_calendar.Name = ultraTextEditorCalendarName.Text.Trim();

          // Save the calendar color
          m_calendar.HeaderAppearance = controlAppearanceProperties.Appearance;
          // Create and write the event data for this calendar
          EventData defaultData = Utilities.CreateEventData(m_appointment);
          // WriteActionData overlays the actions control's current state onto the event data built
          // from the preview appointment. It runs before the data is stored in EventDefaults, so
          // edits in the actions control are included.
          controlEventActions.WriteActionData(m_appointment, defaultData);
          // Set the data
          data.EventDefaults.Data = defaultData;

          // Save the event length
          data.EventDefaults.EventLength = ultraComboEditorDuration.Value.ToString();

          // Save the reminder setting
          data.EventDefaults.ReminderTime = m_appointment.Reminder.DialogText;

          // Save the Run program setting
          if (m_appointment.Action.Enabled)
          {
            // A new RunProgramSettings is created on each save, so any command stored earlier is
            // replaced completely.
            data.EventDefaults.RunProgram = new RunProgramSettings();
            data.EventDefaults.RunProgram.Command = m_appointment.Action.Command;
            data.EventDefaults.RunProgram.Parameters = m_appointment.Action.Parameters;
          }
          else
            data.EventDefaults.RunProgram = null;

          // Put the serialized data in the tag
          m_calendar.Tag = null;
          // The calendar's Tag is replaced with a new SerializableCalendarData built from the
          // updated data. The Calendar setter checks for this Tag type when a calendar is loaded
          // again.
          m_calendar.Tag = new SerializableCalendarData(data);
        }
      }
      catch (Exception ex)
      {
        ErrorHandler.StackError(ex);
        throw;
      }
    }

    /// <summary>
    /// Rejects an empty name, or a name already used by another owner in the same CalendarInfo,
    /// comparing trimmed text exactly and case-sensitively. For example, "Work " is refused when
    /// another calendar is named "Work", but "work" is accepted.
    /// </summary>
    private void ultraTextEditorCalendarName_Validating(object sender, CancelEventArgs e)
    {
      try
      {
        if (ultraTextEditorCalendarName.Text.Trim().Length == 0)
          e.Cancel = true;
        else
        {
          // Look for calendars with the same name
          foreach (Owner oCalendarNew in m_calendar.CalendarInfo.Owners)
          {
            // The reference comparison skips the calendar being edited, so keeping its current
            // name is allowed.
            if ((oCalendarNew != m_calendar) && (oCalendarNew.Name == ultraTextEditorCalendarName.Text.Trim()))
            {
              e.Cancel = true;
              break;
            }
          }
        }

        // Accepted names are applied to the calendar immediately rather than waiting for
        // SaveSettings, and NameChanged lets the host refresh its display.
        if (e.Cancel == false)
        {
          m_calendar.Name = ultraTextEditorCalendarName.Text.Trim();

          // Notify the host that the name changed
          if (NameChanged != null)
            NameChanged(this, null);
        }
      }
      catch (Exception ex)
      {
        // An exception is shown to the user, and e.Cancel keeps whatever value it had before the
        // exception.
        ErrorHandler.DisplayError(ex);
      }
    }

    /// <summary>
    /// A null value, or "all day" in any casing, passes. Any other text must parse through
    /// Utilities.StringToTimespan, or validation is cancelled and focus stays in the editor. For
    /// example, typing "ALL DAY" passes because the value is lower-cased first.
    /// </summary>
    private void ultraComboEditorDuration_Validating(object sender, CancelEventArgs e)
    {
      try
      {
        // Determine if the user specified AllDay
        if ((ultraComboEditorDuration.Value != null) && (ultraComboEditorDuration.Value.ToString().ToLower() != "all day"))
        {
          TimeSpan durationSpan = new TimeSpan();
          if (Utilities.StringToTimespan(DateTime.Now, ultraComboEditorDuration.Value.ToString(), ref durationSpan) == false)
          {
            e.Cancel = true;
          }
        }
      }
      catch (Exception ex)
      {
        ErrorHandler.DisplayError(ex);
      }
    }

    /// <summary>
    /// All day only sets AllDayEvent and leaves the start and end as they were. Any other value
    /// that parses moves the preview to the start of the current hour with the chosen length; for
    /// example, at 14:37 "2 hours" gives 14:00 to 16:00. Text that does not parse leaves the
    /// appointment unchanged.
    /// </summary>
    private void ultraComboEditorDuration_ValueChanged(object sender, EventArgs e)
    {
      try
      {
        // Determine if the user specified AllDay
        if ((ultraComboEditorDuration.Value != null) && (ultraComboEditorDuration.Value.ToString().ToLower() == "all day"))
        {
          m_appointment.AllDayEvent = true;
        }
        else
        {
          TimeSpan durationSpan = new TimeSpan();
          if (Utilities.StringToTimespan(DateTime.Now, ultraComboEditorDuration.Value.ToString(), ref durationSpan))
          {
            m_appointment.AllDayEvent = false;

            // Apply the duration to the end of the preview appointment
            DateTime roundHour = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, DateTime.Now.Hour, 0, 0);
            DateTime end = roundHour + durationSpan;
            m_appointment.StartDateTime = roundHour;
            m_appointment.EndDateTime = end;
          }
        }
      }
      catch (Exception ex)
      {
        ErrorHandler.DisplayError(ex);
      }
    }

    /// <summary>
    /// Rebuilds the event data the same way as the other previews, then shows the appointment as a
    /// reminder in a modal FormReminders dialog, which is disposed after it closes.
    /// </summary>
    private void controlEventActions_PopupReminderPreviewCommanded(object sender, EventArgs e)
    {
      try
      {
        // Show the popup reminder in a multi- popup form
        FormReminders frm = new FormReminders();

        // Create a new event data object from the controls
        EventData data = Utilities.CreateEventData(m_appointment);

        // Write the control data into the event data object
        controlEventActions.WriteActionData(m_appointment, data);

        // Put the data back in the appointment
        m_appointment.Tag = new SerializableEventData(data);

        frm.PreviewAppointment = m_appointment;

        // Add the appointment as a reminder
        frm.AddReminder(m_appointment, 0);

        // Show the dialog
        frm.ShowDialog(this);

        // Dispose
        frm.Dispose();
      }
      catch (Exception ex)
      {
        ErrorHandler.DisplayError(ex);
      }
    }

    /// <summary>
    /// Builds a desktop alert from the preview appointment. The subject has &amp; and &lt; replaced
    /// by spaces; the message holds dates or times joined with &lt;br/&gt;, plus the location if
    /// there is one. An image and a sound are added when configured. For example, a 130-character
    /// message keeps its first 120 characters and gets "..." appended.
    /// </summary>
    private void controlEventActions_DesktopAlertPreviewCommanded(object sender, EventArgs e)
    {
      try
      {
        // Create a new event data object from the controls
        EventData data = Utilities.CreateEventData(m_appointment);

        // Write the control data into the event data object
        controlEventActions.WriteActionData(m_appointment, data);

        // Put the data back in the appointment
        m_appointment.Tag = new SerializableEventData(data);

        // Get the appointment info
        string subject = m_appointment.Subject;
        // eventImage stays null. An image is set further down only from the desktop-alert
        // thumbnail, and only when that file exists.
        string message = "";
        Image eventImage = null;

        // Remove characters that would be read as markup
        subject = subject.Replace("&", " ");
        subject = subject.Replace("<", " ");

        // Format the message differently depending on whether the appointment is an all-day event and on whether it spans a single day
        if (m_appointment.AllDayEvent)
        {
          // An all-day event on a single date shows one date. A multi-day all-day event shows its
          // start and end dates, and a timed event shows its start and end times.
          if (m_appointment.StartDateTime.Date == m_appointment.EndDateTime.Date)
          {
            // Show one date
            message = SR.GetString("DATE") + ": " + Utilities.GetFormattedDateTimeString(m_appointment.StartDateTime, true, false); // "Date: %1"
          }
          else
          {
            // Show the start and end dates
            message = SR.GetString("START_DATE") + ": " + Utilities.GetFormattedDateTimeString(m_appointment.StartDateTime, true, false) + "<br/>" + // "Start date: %1"
                      SR.GetString("END_DATE") + ": " + Utilities.GetFormattedDateTimeString(m_appointment.EndDateTime, true, false); // "End date: %1"
          }
        }
        else
        {
          // Show start and end times
          message = SR.GetString("START_TIME") + ": " + Utilities.GetFormattedDateTimeString(m_appointment.StartDateTime, false, false) + "<br/>" + // "Start time: %1"
                    SR.GetString("END_TIME") + ": " + Utilities.GetFormattedDateTimeString(m_appointment.EndDateTime, false, false); // "End time: %1"
        }

        // Append the location, if there is one
        if (m_appointment.Location.Length > 0)
          message = message + "<br/>" + SR.GetString("LOCATION") + ": " + m_appointment.Location; // "Location"

        // Trim the message so that it does not get to long
        if (message.Length > 120)
          message = message.Substring(0, 120) + "...";

        // Now show the message.
        // First create the window info 
        UltraDesktopAlertShowWindowInfo showInfo = new UltraDesktopAlertShowWindowInfo(subject, message, eventImage);
        // Set the footer text
        showInfo.FooterText = SR.GetString("CLOSE_PREVIEW"); // Click to see your item and close this preview.

        // Set the image, if there is one
        if (data.Reminder.DesktopAlert.Thumbnail.Length > 0)
        {
          // The existence check means a stale path leaves the alert without an image instead of
          // reaching the Bitmap constructor with a missing file.
          if (File.Exists(data.Reminder.DesktopAlert.Thumbnail))
          {
            showInfo.Image = new Bitmap(data.Reminder.DesktopAlert.Thumbnail);
          }
        }

        // Set the sound, if there is one
        switch (data.Reminder.DesktopAlert.Sound)
        {
          // Named entries map to system sound events, with "Windows Start" and "Windows Exit"
          // mapping to Start and Exit.
          case "Asterisk":
            showInfo.Sound = SoundEvents.Asterisk;
            break;

          case "Exclamation":
            showInfo.Sound = SoundEvents.Exclamation;
            break;

          case "Hand":
            showInfo.Sound = SoundEvents.Hand;
            break;

          case "Question":
            showInfo.Sound = SoundEvents.Question;
            break;

          case "Windows Start":
            showInfo.Sound = SoundEvents.Start;
            break;

          case "Windows Exit":
            showInfo.Sound = SoundEvents.Exit;
            break;

          // Any other value is treated as a sound file path and is used only if that file exists;
          // otherwise no sound is set.
          default:
            if (File.Exists(data.Reminder.DesktopAlert.Sound))
            {
              showInfo.Sound = data.Reminder.DesktopAlert.Sound;
            }
            break;
        }

        // Set the data to the appointment
        showInfo.Data = m_appointment;

        // Display the alert
        ultraDesktopAlert.Show(showInfo);
      }
      catch (Exception ex)
      {
        ErrorHandler.DisplayError(ex);
      }
    }

    /// <summary>
    /// As an async void handler, this returns to the event source at the first await. The try block
    /// still covers the awaited send, so its failures reach ErrorHandler.DisplayError. The sender
    /// must be a ControlEventActionEmailReminder; any other sender fails the cast and that error is
    /// displayed too.
    /// </summary>
    private async void controlEventActions_SendEmailCommanded(object sender, EventArgs e)
    {
      try
      {
        // Create a new event data object from the controls
        EventData data = Utilities.CreateEventData(m_appointment);

        // Write the control data into the event data object
        controlEventActions.WriteActionData(m_appointment, data);

        // Put the data back in the appointment
        m_appointment.Tag = new SerializableEventData(data);

        // Send the email
        await ((ControlEventActionEmailReminder)sender).SendEmail(m_appointment);
      }
      catch (Exception ex)
      {
        ErrorHandler.DisplayError(ex);
      }
    }

    /// <summary>
    /// Follows the same steps as the email handler, but casts the sender to
    /// ControlEventActionTextMessage and awaits SendTextMessage.
    /// </summary>
    private async void controlEventActions_SendTextMessageCommanded(object sender, EventArgs e)
    {
      try
      {
        // Create a new event data object from the controls
        EventData data = Utilities.CreateEventData(m_appointment);

        // Write the control data into the event data object
        controlEventActions.WriteActionData(m_appointment, data);

        // Put the data back in the appointment
        m_appointment.Tag = new SerializableEventData(data);

        // Send the text
        await ((ControlEventActionTextMessage)sender).SendTextMessage(m_appointment);
      }
      catch (Exception ex)
      {
        ErrorHandler.DisplayError(ex);
      }
    }

    /// <summary>
    /// Cancels through the same sender type that started the email, so the event must come from
    /// that control.
    /// </summary>
    private void controlEventActions_SendEmailCancelled(object sender, EventArgs e)
    {
      try
      {
        // Cancel the email that is in progress
        ((ControlEventActionEmailReminder)sender).CancelEmail();
      }
      catch (Exception ex)
      {
        ErrorHandler.DisplayError(ex);
      }
    }

    private void controlEventActions_SendTextMessageCancelled(object sender, EventArgs e)
    {
      try
      {
        // Cancel the text in progress
        ((ControlEventActionTextMessage)sender).CancelTextMessage();
      }
      catch (Exception ex)
      {
        ErrorHandler.DisplayError(ex);
      }
    }

    /// <summary>
    /// When a command cannot be started, for example because the program is missing, a dedicated
    /// message box shows the exception text instead of going through ErrorHandler.
    /// </summary>
    private void controlEventActions_RunProgramPreviewCommanded(object sender, EventArgs e)
    {
      try
      {
        // Create a new event data object from the controls
        EventData data = Utilities.CreateEventData(m_appointment);

        // Write the control data into the event data object
        controlEventActions.WriteActionData(m_appointment, data);

        // Put the data back in the appointment
        m_appointment.Tag = new SerializableEventData(data);

        // Now launch the process
        Process.Start(m_appointment.Action.Command, m_appointment.Action.Parameters);
      }
      catch (Exception ex)
      {
        FormMessageBox.Show(this, SR.GetString("UNABLE_TO_PREVIEW_PROGRAM_MESSAGE")  + "\n\n" + ex.Message + ".", SR.GetString("UNABLE_TO_PREVIEW_PROGRAM_TITLE"), MessageBoxButtons.OK, MessageBoxIcon.Error);
      }
    }

    /// <summary>
    /// Only passes the request on; the host decides what settings UI to show.
    /// </summary>
    private void controlEventActions_EmailSettingsCommanded(object sender, EventArgs e)
    {
      // Notify the host that we want to view/edit email settings
      if (this.EmailSettingsCommanded != null)
        this.EmailSettingsCommanded(this, null);
    }

    private void controlEventActions_TextMessageSettingsCommanded(object sender, EventArgs e)
    {
      // Notify the host that we want to view/edit text message settings
      if (this.TextMessageSettingsCommanded != null)
        this.TextMessageSettingsCommanded(this, null);
    }

    /// <summary>
    /// Hiding the control commits all edits through SaveSettings. Because SaveSettings rethrows, a
    /// failure there leaves this handler as an exception.
    /// </summary>
    private void ControlWizardDefaults_VisibleChanged(object sender, EventArgs e)
    {
      // When this control is hidden then save the settings
      if (!this.Visible)
      {
        SaveSettings();
      }
    }

    /// <summary>
    /// Changes are passed on only after both Calendar and Contacts are set and the host has
    /// subscribed. Before that, edits stay in controlAppearanceProperties until SaveSettings copies
    /// them.
    /// </summary>
    private void controlAppearanceProperties_AppearanceChanged(object sender, EventArgs e)
    {
      // Copy the color to the calendar and notify that it changed
      if ((this.AppearanceChanged != null) && (m_initialized))
      {
        // The editor's Appearance object is assigned directly, whereas the Calendar setter gave
        // the editor a clone of the calendar's appearance.
        m_calendar.HeaderAppearance = controlAppearanceProperties.Appearance;

        // Notify the user of the change
        this.AppearanceChanged(this, null);
      }
    }

    /// <summary>
    /// Detaches every handler that InitializeComponent attached, ignoring any exception while doing
    /// so. It then disposes the preview appointment, the designer components when disposing is
    /// true, and finally the base control.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      try
      {
        // Unhook handlers
        controlAppearanceProperties.AppearanceChanged -= new EventHandler(this.controlAppearanceProperties_AppearanceChanged);
        controlEventActions.RunProgramPreviewCommanded     -= new EventHandler(this.controlEventActions_RunProgramPreviewCommanded);
        controlEventActions.TextMessageSettingsCommanded   -= new EventHandler(this.controlEventActions_TextMessageSettingsCommanded);
        controlEventActions.DesktopAlertPreviewCommanded   -= new EventHandler(this.controlEventActions_DesktopAlertPreviewCommanded);
        controlEventActions.SendEmailCommanded             -= new EventHandler(this.controlEventActions_SendEmailCommanded);
        controlEventActions.EmailSettingsCommanded         -= new EventHandler(this.controlEventActions_EmailSettingsCommanded);
        controlEventActions.PopupReminderPreviewCommanded  -= new EventHandler(this.controlEventActions_PopupReminderPreviewCommanded);
        controlEventActions.SendTextMessageCommanded       -= new EventHandler(this.controlEventActions_SendTextMessageCommanded);
        controlEventActions.VoiceMessageSettingsCommanded  -= new EventHandler(this.controlEventActions_VoiceMessageSettingsCommanded);
        controlEventActions.SendEmailCancelled             -= new EventHandler(this.controlEventActions_SendEmailCancelled);
        controlEventActions.VoiceReminderPreviewCommanded  -= new EventHandler(this.controlEventActions_VoiceReminderPreviewCommanded);
        controlEventActions.SendVoiceMessageCommanded      -= new EventHandler(this.controlEventActions_SendVoiceMessageCommanded);
        controlEventActions.SendTextMessageCancelled       -= new EventHandler(this.controlEventActions_SendTextMessageCancelled);
        ultraComboEditorDuration.Validating                -= new CancelEventHandler(this.ultraComboEditorDuration_Validating);
        ultraComboEditorDuration.ValueChanged              -= new EventHandler(this.ultraComboEditorDuration_ValueChanged);
        ultraTextEditorCalendarName.Validating             -= new CancelEventHandler(this.ultraTextEditorCalendarName_Validating);
        // Removing this handler keeps any later visibility change from calling SaveSettings on a
        // control that is being torn down.
        this.VisibleChanged                                -= new EventHandler(this.ControlWizardDefaults_VisibleChanged);
      }
      catch { }

      // Dispose of the preview appointment
      if (m_appointment != null)
        m_appointment.Dispose();

      if (disposing && components != null)
        components.Dispose();

      base.Dispose(disposing);
    }

    /// <summary>
    /// Builds the layout: a top panel with the info label and name editor sits above a tab control
    /// with the Appearance and Event Defaults pages, and a desktop alert component is used by the
    /// preview. It also attaches every handler that Dispose removes.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
      Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
      Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
      Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
      Infragistics.Win.ValueListItem valueListItem4 = new Infragistics.Win.ValueListItem();
      Infragistics.Win.ValueListItem valueListItem5 = new Infragistics.Win.ValueListItem();
      Infragistics.Win.ValueListItem valueListItem6 = new Infragistics.Win.ValueListItem();
      Infragistics.Win.ValueListItem valueListItem7 = new Infragistics.Win.ValueListItem();
      Infragistics.Win.ValueListItem valueListItem8 = new Infragistics.Win.ValueListItem();
      Infragistics.Win.ValueListItem valueListItem9 = new Infragistics.Win.ValueListItem();
      Infragistics.Win.ValueListItem valueListItem10 = new Infragistics.Win.ValueListItem();
      Infragistics.Win.ValueListItem valueListItem11 = new Infragistics.Win.ValueListItem();
      Infragistics.Win.ValueListItem valueListItem12 = new Infragistics.Win.ValueListItem();
      Infragistics.Win.ValueListItem valueListItem13 = new Infragistics.Win.ValueListItem();
      Infragistics.Win.ValueListItem valueListItem14 = new Infragistics.Win.ValueListItem();
      Infragistics.Win.ValueListItem valueListItem15 = new Infragistics.Win.ValueListItem();
      Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
      Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
      Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
      Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
      Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ControlWizardDefaults));
      Infragistics.Win.Appearance appearance32 = new Infragistics.Win.Appearance();
      this.ultraTabPageControl2 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
      this.controlAppearanceProperties = new Pribedex.Applications.Selmezo.ControlAppearanceProperties();
      this.ultraTabPageControlAction = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
      this.controlEventActions = new Pribedex.Applications.Selmezo.ControlEventActions();
      this.ultraLabelEventDefaults = new Infragistics.Win.Misc.UltraLabel();
      this.panel1 = new System.Windows.Forms.Panel();
      this.ultraLabelDefaultEventLength = new Infragistics.Win.Misc.UltraLabel();
      this.ultraComboEditorDuration = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
      this.ultraLabel6 = new Infragistics.Win.Misc.UltraLabel();
      this.ultraTextEditorCalendarName = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
      this.ultraTabControl = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
      this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
      this.ultraLabelInfo1 = new Infragistics.Win.Misc.UltraLabel();
      this.ultraDesktopAlert = new Infragistics.Win.Misc.UltraDesktopAlert(this.components);
      this.panel2 = new System.Windows.Forms.Panel();
      this.ultraPanel1 = new Infragistics.Win.Misc.UltraPanel();
      this.panel3 = new System.Windows.Forms.Panel();
      this.ultraTabPageControl2.SuspendLayout();
      this.ultraTabPageControlAction.SuspendLayout();
      this.panel1.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.ultraComboEditorDuration)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditorCalendarName)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.ultraTabControl)).BeginInit();
      this.ultraTabControl.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.ultraDesktopAlert)).BeginInit();
      this.panel2.SuspendLayout();
      this.ultraPanel1.ClientArea.SuspendLayout();
      this.ultraPanel1.SuspendLayout();
      this.panel3.SuspendLayout();
      this.SuspendLayout();
      // 
      // ultraTabPageControl2
      // 
      this.ultraTabPageControl2.Controls.Add(this.controlAppearanceProperties);
      this.ultraTabPageControl2.Location = new System.Drawing.Point(1, 31);
      this.ultraTabPageControl2.Name = "ultraTabPageControl2";
      this.ultraTabPageControl2.Size = new System.Drawing.Size(738, 341);
      // 
      // controlAppearanceProperties
      // 
      appearance2.AlphaLevel = ((short)(255));
      appearance2.BorderAlpha = Infragistics.Win.Alpha.Opaque;
      appearance2.FontData.Name = "Arial";
      appearance2.FontData.SizeInPoints = 8F;
      this.controlAppearanceProperties.Appearance = appearance2;
      this.controlAppearanceProperties.BackColor = System.Drawing.Color.Transparent;
      this.controlAppearanceProperties.Dock = System.Windows.Forms.DockStyle.Fill;
      this.controlAppearanceProperties.Location = new System.Drawing.Point(0, 0);
      this.controlAppearanceProperties.MinimumSize = new System.Drawing.Size(385, 115);
      this.controlAppearanceProperties.Name = "controlAppearanceProperties";
      this.controlAppearanceProperties.Padding = new System.Windows.Forms.Padding(10);
      this.controlAppearanceProperties.Size = new System.Drawing.Size(738, 341);
      this.controlAppearanceProperties.TabIndex = 0;
      this.controlAppearanceProperties.AppearanceChanged += new System.EventHandler(this.controlAppearanceProperties_AppearanceChanged);
      // 
      // ultraTabPageControlAction
      // 
      this.ultraTabPageControlAction.Controls.Add(this.controlEventActions);
      this.ultraTabPageControlAction.Controls.Add(this.ultraLabelEventDefaults);
      this.ultraTabPageControlAction.Controls.Add(this.panel1);
      this.ultraTabPageControlAction.Location = new System.Drawing.Point(-10000, -10000);
      this.ultraTabPageControlAction.Name = "ultraTabPageControlAction";
      this.ultraTabPageControlAction.Size = new System.Drawing.Size(738, 341);
      // 
      // controlEventActions
      // 
      this.controlEventActions.ActionIsForTask = false;
      this.controlEventActions.Appointment = null;
      this.controlEventActions.AutoScroll = true;
      this.controlEventActions.BackColor = System.Drawing.Color.Transparent;
      this.controlEventActions.Calendar = null;
      this.controlEventActions.Caption = "Default event action(s)";
      this.controlEventActions.Dock = System.Windows.Forms.DockStyle.Fill;
      this.controlEventActions.Location = new System.Drawing.Point(0, 39);
      this.controlEventActions.MinimumSize = new System.Drawing.Size(732, 278);
      this.controlEventActions.Name = "controlEventActions";
      this.controlEventActions.Padding = new System.Windows.Forms.Padding(10, 0, 10, 10);
      this.controlEventActions.PreviewEmailButtonText = "Preview";
      this.controlEventActions.PreviewTextMessageButtonText = "Preview";
      this.controlEventActions.PreviewVoiceMessageButtonText = "Send Now";
      this.controlEventActions.Size = new System.Drawing.Size(738, 278);
      this.controlEventActions.TabIndex = 1;
      this.controlEventActions.PopupReminderPreviewCommanded += new System.EventHandler(this.controlEventActions_PopupReminderPreviewCommanded);
      this.controlEventActions.DesktopAlertPreviewCommanded += new System.EventHandler(this.controlEventActions_DesktopAlertPreviewCommanded);
      this.controlEventActions.SendEmailCommanded += new System.EventHandler(this.controlEventActions_SendEmailCommanded);
      this.controlEventActions.SendEmailCancelled += new System.EventHandler(this.controlEventActions_SendEmailCancelled);
      this.controlEventActions.SendTextMessageCommanded += new System.EventHandler(this.controlEventActions_SendTextMessageCommanded);
      this.controlEventActions.SendTextMessageCancelled += new System.EventHandler(this.controlEventActions_SendTextMessageCancelled);
      this.controlEventActions.VoiceReminderPreviewCommanded += new System.EventHandler(this.controlEventActions_VoiceReminderPreviewCommanded);
      this.controlEventActions.SendVoiceMessageCommanded += new System.EventHandler(this.controlEventActions_SendVoiceMessageCommanded);
      this.controlEventActions.RunProgramPreviewCommanded += new System.EventHandler(this.controlEventActions_RunProgramPreviewCommanded);
      this.controlEventActions.EmailSettingsCommanded += new System.EventHandler(this.controlEventActions_EmailSettingsCommanded);
      this.controlEventActions.TextMessageSettingsCommanded += new System.EventHandler(this.controlEventActions_TextMessageSettingsCommanded);
      this.controlEventActions.VoiceMessageSettingsCommanded += new System.EventHandler(this.controlEventActions_VoiceMessageSettingsCommanded);
      // 
      // ultraLabelEventDefaults
      // 
      appearance5.BackColor = System.Drawing.Color.Transparent;
      appearance5.Image = global::Pribedex.Applications.Selmezo.Properties.Resources.Help;
      appearance5.ImageVAlign = Infragistics.Win.VAlign.Middle;
      appearance5.TextVAlignAsString = "Middle";
      this.ultraLabelEventDefaults.Appearance = appearance5;
      this.ultraLabelEventDefaults.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.ultraLabelEventDefaults.ImageSize = new System.Drawing.Size(24, 24);
      this.ultraLabelEventDefaults.Location = new System.Drawing.Point(0, 315);
      this.ultraLabelEventDefaults.Name = "ultraLabelEventDefaults";
      this.ultraLabelEventDefaults.Padding = new System.Drawing.Size(5, 5);
      this.ultraLabelEventDefaults.Size = new System.Drawing.Size(738, 26);
      this.ultraLabelEventDefaults.TabIndex = 2;
      this.ultraLabelEventDefaults.Text = "These settings will be the defaults when creating new events belonging to this cal" +
    "endar.";
      // 
      // panel1
      // 
      this.panel1.Controls.Add(this.ultraLabelDefaultEventLength);
      this.panel1.Controls.Add(this.ultraComboEditorDuration);
      this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
      this.panel1.Location = new System.Drawing.Point(0, 0);
      this.panel1.Name = "panel1";
      this.panel1.Size = new System.Drawing.Size(738, 39);
      this.panel1.TabIndex = 0;
      // 
      // ultraLabelDefaultEventLength
      // 
      appearance6.BackColor = System.Drawing.Color.Transparent;
      this.ultraLabelDefaultEventLength.Appearance = appearance6;
      this.ultraLabelDefaultEventLength.AutoSize = true;
      this.ultraLabelDefaultEventLength.Location = new System.Drawing.Point(11, 16);
      this.ultraLabelDefaultEventLength.Name = "ultraLabelDefaultEventLength";
      this.ultraLabelDefaultEventLength.Size = new System.Drawing.Size(180, 14);
      this.ultraLabelDefaultEventLength.TabIndex = 0;
      this.ultraLabelDefaultEventLength.Text = "Default event length in Month view:";
      // 
      // ultraComboEditorDuration
      // 
      valueListItem1.DataValue = "0 minutes";
      valueListItem1.DisplayText = "";
      valueListItem2.DataValue = "1 minute";
      valueListItem2.DisplayText = "";
      valueListItem3.DataValue = "2 minutes";
      valueListItem3.DisplayText = "";
      valueListItem4.DataValue = "5 minutes";
      valueListItem4.DisplayText = "";
      valueListItem5.DataValue = "10 minutes";
      valueListItem5.DisplayText = "";
      valueListItem6.DataValue = "15 minutes";
      valueListItem6.DisplayText = "";
      valueListItem7.DataValue = "30 minutes";
      valueListItem7.DisplayText = "";
      valueListItem8.DataValue = "1 hour";
      valueListItem8.DisplayText = "";
      valueListItem9.DataValue = "2 hours";
      valueListItem9.DisplayText = "";
      valueListItem10.DataValue = "3 hours";
      valueListItem10.DisplayText = "";
      valueListItem11.DataValue = "4 hours";
      valueListItem11.DisplayText = "";
      valueListItem12.DataValue = "8 hours";
      valueListItem12.DisplayText = "";
      valueListItem13.DataValue = "12 hours";
      valueListItem13.DisplayText = "";
      valueListItem14.DataValue = "16 hours";
      valueListItem14.DisplayText = "";
      valueListItem15.DataValue = "All day";
      valueListItem15.DisplayText = "";
      this.ultraComboEditorDuration.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2,
            valueListItem3,
            valueListItem4,
            valueListItem5,
            valueListItem6,
            valueListItem7,
            valueListItem8,
            valueListItem9,
            valueListItem10,
            valueListItem11,
            valueListItem12,
            valueListItem13,
            valueListItem14,
            valueListItem15});
      this.ultraComboEditorDuration.Location = new System.Drawing.Point(192, 12);
      this.ultraComboEditorDuration.Name = "ultraComboEditorDuration";
      this.ultraComboEditorDuration.Size = new System.Drawing.Size(117, 21);
      this.ultraComboEditorDuration.TabIndex = 1;
      this.ultraComboEditorDuration.Text = "1 hour";
      this.ultraComboEditorDuration.TextRenderingMode = Infragistics.Win.TextRenderingMode.ClearTypeGridFit;
      this.ultraComboEditorDuration.ValueChanged += new System.EventHandler(this.ultraComboEditorDuration_ValueChanged);
      this.ultraComboEditorDuration.Validating += new System.ComponentModel.CancelEventHandler(this.ultraComboEditorDuration_Validating);
      // 
      // ultraLabel6
      // 
      appearance1.BackColor = System.Drawing.Color.Transparent;
      this.ultraLabel6.Appearance = appearance1;
      this.ultraLabel6.AutoSize = true;
      this.ultraLabel6.Location = new System.Drawing.Point(3, 43);
      this.ultraLabel6.Name = "ultraLabel6";
      this.ultraLabel6.Size = new System.Drawing.Size(85, 14);
      this.ultraLabel6.TabIndex = 1;
      this.ultraLabel6.Text = "Calendar name:";
      // 
      // ultraTextEditorCalendarName
      // 
      this.ultraTextEditorCalendarName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.ultraTextEditorCalendarName.Location = new System.Drawing.Point(94, 39);
      this.ultraTextEditorCalendarName.Name = "ultraTextEditorCalendarName";
      this.ultraTextEditorCalendarName.Size = new System.Drawing.Size(645, 21);
      this.ultraTextEditorCalendarName.TabIndex = 2;
      this.ultraTextEditorCalendarName.TextRenderingMode = Infragistics.Win.TextRenderingMode.ClearTypeGridFit;
      this.ultraTextEditorCalendarName.Validating += new System.ComponentModel.CancelEventHandler(this.ultraTextEditorCalendarName_Validating);
      // 
      // ultraTabControl
      // 
      this.ultraTabControl.Controls.Add(this.ultraTabPageControlAction);
      this.ultraTabControl.Controls.Add(this.ultraTabSharedControlsPage1);
      this.ultraTabControl.Controls.Add(this.ultraTabPageControl2);
      this.ultraTabControl.Dock = System.Windows.Forms.DockStyle.Fill;
      this.ultraTabControl.ImageSize = new System.Drawing.Size(24, 24);
      this.ultraTabControl.Location = new System.Drawing.Point(0, 0);
      this.ultraTabControl.Name = "ultraTabControl";
      this.ultraTabControl.SharedControlsPage = this.ultraTabSharedControlsPage1;
      this.ultraTabControl.Size = new System.Drawing.Size(742, 375);
      this.ultraTabControl.TabIndex = 3;
      appearance3.Image = global::Pribedex.Applications.Selmezo.Properties.Resources.ColorHS;
      ultraTab1.Appearance = appearance3;
      ultraTab1.Key = "Appearance";
      ultraTab1.TabPage = this.ultraTabPageControl2;
      ultraTab1.Text = "Appearance";
      appearance4.Image = global::Pribedex.Applications.Selmezo.Properties.Resources.defaults;
      ultraTab2.Appearance = appearance4;
      ultraTab2.Key = "Event Defaults";
      ultraTab2.TabPage = this.ultraTabPageControlAction;
      ultraTab2.Text = "Event Defaults";
      this.ultraTabControl.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1,
            ultraTab2});
      // 
      // ultraTabSharedControlsPage1
      // 
      this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
      this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
      this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(738, 341);
      // 
      // ultraLabelInfo1
      // 
      this.ultraLabelInfo1.Dock = System.Windows.Forms.DockStyle.Top;
      this.ultraLabelInfo1.Location = new System.Drawing.Point(0, 0);
      this.ultraLabelInfo1.Name = "ultraLabelInfo1";
      this.ultraLabelInfo1.Padding = new System.Drawing.Size(2, 2);
      this.ultraLabelInfo1.Size = new System.Drawing.Size(742, 37);
      this.ultraLabelInfo1.TabIndex = 0;
      this.ultraLabelInfo1.Text = resources.GetString("ultraLabelInfo1.Text");
      // 
      // ultraDesktopAlert
      // 
      this.ultraDesktopAlert.AllowMove = Infragistics.Win.DefaultableBoolean.True;
      this.ultraDesktopAlert.AnimationScrollDirectionAutoClose = Infragistics.Win.Misc.AnimationScrollDirection.AutoUp;
      this.ultraDesktopAlert.AnimationScrollDirectionShow = Infragistics.Win.Misc.AnimationScrollDirection.DescendingUp;
      this.ultraDesktopAlert.AnimationSpeed = Infragistics.Win.Misc.AnimationSpeed.Fast;
      this.ultraDesktopAlert.AnimationStyleAutoClose = Infragistics.Win.Misc.AnimationStyle.Scroll;
      this.ultraDesktopAlert.AnimationStyleShow = Infragistics.Win.Misc.AnimationStyle.PersianBlind;
      appearance32.Image = ((object)(resources.GetObject("appearance32.Image")));
      this.ultraDesktopAlert.Appearance = appearance32;
      this.ultraDesktopAlert.AutoClose = Infragistics.Win.DefaultableBoolean.False;
      this.ultraDesktopAlert.CloseButtonVisible = Infragistics.Win.DefaultableBoolean.True;
      this.ultraDesktopAlert.DropDownButtonVisible = Infragistics.Win.DefaultableBoolean.False;
      this.ultraDesktopAlert.ImageSize = new System.Drawing.Size(55, 55);
      this.ultraDesktopAlert.MultipleWindowDisplayStyle = Infragistics.Win.Misc.MultipleWindowDisplayStyle.UseSeparateWindows;
      this.ultraDesktopAlert.Opacity = 0.9F;
      this.ultraDesktopAlert.Style = Infragistics.Win.Misc.DesktopAlertStyle.XPResNotification;
      this.ultraDesktopAlert.TextRenderingMode = Infragistics.Win.TextRenderingMode.ClearTypeGridFit;
      this.ultraDesktopAlert.TreatCaptionAsLink = Infragistics.Win.DefaultableBoolean.True;
      this.ultraDesktopAlert.TreatFooterTextAsLink = Infragistics.Win.DefaultableBoolean.True;
      this.ultraDesktopAlert.TreatTextAsLink = Infragistics.Win.DefaultableBoolean.True;
      // 
      // panel2
      // 
      this.panel2.Controls.Add(this.ultraPanel1);
      this.panel2.Controls.Add(this.panel3);
      this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
      this.panel2.Location = new System.Drawing.Point(0, 0);
      this.panel2.Name = "panel2";
      this.panel2.Size = new System.Drawing.Size(742, 441);
      this.panel2.TabIndex = 0;
      // 
      // ultraPanel1
      // 
      // 
      // ultraPanel1.ClientArea
      // 
      this.ultraPanel1.ClientArea.Controls.Add(this.ultraTabControl);
      this.ultraPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.ultraPanel1.Location = new System.Drawing.Point(0, 66);
      this.ultraPanel1.Name = "ultraPanel1";
      this.ultraPanel1.Size = new System.Drawing.Size(742, 375);
      this.ultraPanel1.TabIndex = 4;
      // 
      // panel3
      // 
      this.panel3.Controls.Add(this.ultraLabelInfo1);
      this.panel3.Controls.Add(this.ultraLabel6);
      this.panel3.Controls.Add(this.ultraTextEditorCalendarName);
      this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
      this.panel3.Location = new System.Drawing.Point(0, 0);
      this.panel3.Name = "panel3";
      this.panel3.Size = new System.Drawing.Size(742, 66);
      this.panel3.TabIndex = 5;
      // 
      // ControlWizardDefaults
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
      this.BackColor = System.Drawing.Color.Transparent;
      this.Controls.Add(this.panel2);
      this.MinimumSize = new System.Drawing.Size(742, 441);
      this.Name = "ControlWizardDefaults";
      this.Size = new System.Drawing.Size(742, 441);
      this.VisibleChanged += new System.EventHandler(this.ControlWizardDefaults_VisibleChanged);
      this.ultraTabPageControl2.ResumeLayout(false);
      this.ultraTabPageControlAction.ResumeLayout(false);
      this.panel1.ResumeLayout(false);
      this.panel1.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.ultraComboEditorDuration)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditorCalendarName)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.ultraTabControl)).EndInit();
      this.ultraTabControl.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.ultraDesktopAlert)).EndInit();
      this.panel2.ResumeLayout(false);
      this.ultraPanel1.ClientArea.ResumeLayout(false);
      this.ultraPanel1.ResumeLayout(false);
      this.panel3.ResumeLayout(false);
      this.panel3.PerformLayout();
      this.ResumeLayout(false);

    }
    
    /// <summary>
    /// Passes the voice message settings request on to the host, with this control as sender and
    /// null arguments.
    /// </summary>
    private void controlEventActions_VoiceMessageSettingsCommanded(object sender, EventArgs e)
    {
      // Notify the host that we want to view/edit voice message settings
      if (this.VoiceMessageSettingsCommanded != null)
        this.VoiceMessageSettingsCommanded(this, null);
    }

    /// <summary>
    /// Unlike the email and text handlers, this send is not awaited, so only exceptions that
    /// SendVoiceMessage throws before it returns reach the catch below.
    /// </summary>
    private void controlEventActions_SendVoiceMessageCommanded(object sender, EventArgs e)
    {
      try
      {
        // Create a new event data object from the controls
        EventData data = Utilities.CreateEventData(m_appointment);

        // Write the control data into the event data object
        controlEventActions.WriteActionData(m_appointment, data);

        // Put the data back in the appointment
        m_appointment.Tag = new SerializableEventData(data);

        ((ControlEventActionVoiceMessage)sender).SendVoiceMessage(m_appointment);
      }
      catch (Exception ex)
      {
        ErrorHandler.DisplayError(ex);
      }
    }

    /// <summary>
    /// Speaks the voice reminder text from the current template and the program's email name. Speak
    /// blocks until the speech finishes, and the using block disposes the synthesizer even if Speak
    /// throws.
    /// </summary>
    private void controlEventActions_VoiceReminderPreviewCommanded(object sender, EventArgs e)
    {
      try
      {
        // Create a new event data object from the controls
        EventData data = Utilities.CreateEventData(m_appointment);

        // Write the control data into the event data object
        controlEventActions.WriteActionData(m_appointment, data);

        // Put the data back in the appointment
        m_appointment.Tag = new SerializableEventData(data);

        using (System.Speech.Synthesis.SpeechSynthesizer synthesizer = new System.Speech.Synthesis.SpeechSynthesizer())
        {
          // Create the final body
          string body = ReminderSender.GetVoiceReminderBody(data.Reminder.Voice.Template, ProgramSettings.EmailName, m_appointment);

          // Say it
          synthesizer.Speak(body);
        }
      }
      catch (Exception ex)
      {
        ErrorHandler.DisplayError(ex);
      }
    }

  }
}
