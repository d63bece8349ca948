/*
 * Turns the application's appointments into iCalendar data with DDay.iCal, and reports what kind
 * of content an .ics file holds. ExportICalendar gathers every activity of one calendar owner and
 * hands them to ExportICalendarEvents, which has ExportAppointments fill an iCalendar and then
 * writes it to a file; when Google sync is set to cloud, the file is uploaded afterwards. The
 * meeting request, reply and cancellation methods each build a one-event calendar with METHOD
 * REQUEST, REPLY or CANCEL and return its serialized text. ExportAppointments also returns a text
 * summary of what it exported. GetICalendarType decides the file kind from the first loaded
 * calendar that holds events, to-dos or journals.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinSchedule;
using Infragistics.Win.UltraWinGrid;
using DDay.iCal;
using DDay.iCal.Serialization.iCalendar;
using Pribedex.Applications.Selmezo;
using Pribedex.Applications.Selmezo.Data;
using NodaTime;

namespace Pribedex.Applications.Selmezo
{
  /// <summary>
  /// Provides methods to import and export SelmeZo appointments using
  /// the iCalendar format.
  /// </summary>
  public partial class CalendarImportExport
  {
    #region locals...

    private const string KEY_APPEARANCE                       = "Appearance";
    private const string KEY_APPEARANCE_FONT_NAME             = "FontName";
    private const string KEY_APPEARANCE_FONT_SIZE             = "FontSize";
    private const string KEY_APPEARANCE_FONT_COLOR            = "FontColor";
    private const string KEY_APPEARANCE_FONT_BOLD             = "FontBold";
    private const string KEY_APPEARANCE_FONT_ITALIC           = "FontItalic";
    private const string KEY_APPEARANCE_FONT_UNDERLINE        = "FontUnderline";
    private const string KEY_APPEARANCE_BACK_COLOR1           = "BackColor1";
    private const string KEY_APPEARANCE_BACK_COLOR2           = "BackColor2";
    private const string KEY_APPEARANCE_BACK_GRADIENT         = "BackGradient";

    public const string FIELD_TITLE                           = "Title";
    public const string FIELD_LOCATION                        = "Location";
    public const string FIELD_CATEGORY                        = "Category";
    public const string FIELD_CALENDAR                        = "Calendar";
    public const string FIELD_PRIORITY                        = "Priority";
    public const string FIELD_START                           = "Start";
    public const string FIELD_START_DATE                      = "Start Date";
    public const string FIELD_START_TIME                      = "Start Time";
    public const string FIELD_END                             = "End";
    public const string FIELD_END_DATE                        = "End Date";
    public const string FIELD_END_TIME                        = "End Time";
    public const string FIELD_DURATION                        = "Duration";
    public const string FIELD_ALL_DAY                         = "All Day";
    public const string FIELD_COMPLETED                       = "Completed";
    public const string FIELD_LOCKED                          = "Locked";
    public const string FIELD_POPUP_REMINDER_TIME             = "Popup Reminder Time";
    public const string FIELD_DESKTOP_ALERT_TIME              = "Desktop Alert Time";
    public const string FIELD_EMAIL_REMINDER_TIME             = "Email Reminder Time";
    public const string FIELD_SMS_REMINDER_TIME               = "SMS Reminder Time";
    public const string FIELD_VOICE_REMINDER_TIME             = "Voice Reminder Time";
    public const string FIELD_RUN_PROGRAM_NAME                = "Run Program Name";
    public const string FIELD_RUN_PROGRAM_PARAMS              = "Run Program Parameters";
    public const string FIELD_RECURS_DAILY                    = "Recurs Daily";
    public const string FIELD_RECURS_WEEKLY                   = "Recurs Weekly";
    public const string FIELD_RECURS_MONTHLY                  = "Recurs Monthly";
    public const string FIELD_RECURS_YEARLY                   = "Recurs Yearly";
    public const string FIELD_RECURRENCE                      = "Recurrence";
    public const string FIELD_SHOW_OCCURRENCE_NUMBERS         = "Show Occurrence Numbers";
    public const string FIELD_START_OCCURRENCE_NUMBER         = "Starting Occurrence Number";
    public const string FIELD_DESCRIPTION                     = "Description";
    public const string FIELD_FONT_NAME                       = "Font Name";
    public const string FIELD_FONT_SIZE                       = "Font Size";
    public const string FIELD_FONT_COLOR                      = "Font Color";
    public const string FIELD_BACK_COLOR1                     = "Background Color 1";
    public const string FIELD_BACK_COLOR2                     = "Background Color 2";
    public const string FIELD_GRADIENT_STYLE                  = "Gradient Style";
    /// <summary>
    /// ExportICalendar compares the export result with this text and skips the cloud upload when
    /// they match.
    /// </summary>
    public const string RESULT_NO_UPDATE_REQUIRED             = "Calendar is up to date";

    private static DateTimeZone m_toTimeZone;

    /// <summary>
    /// Static, so one category list is shared by every caller; it is set only through the
    /// write-only CategoryList property.
    /// </summary>
    private static Categories m_categories;
    public static Categories CategoryList
    {
      set { m_categories = value; }
    }


    /// <summary>
    /// Exports all the events on the calendar
    /// </summary>
    /// <param name="calendar">Calendar whose events will be exported</param>
    /// <param name="filename"></param>
    public static async System.Threading.Tasks.Task<string> ExportICalendar(UltraCalendarInfo info, Owner calendar, 
       string filename, bool includeActions, bool includeAppearance, int excludeOldEvents, bool suppressErrors)
    {
      // Any exception from the export or the upload ends up in the catch below, which shows an
      // error dialog and makes the method return an empty string.
      try
      {
        // Every activity of the calendar across the whole date range is gathered; old ones are left out by the day count.
        Appointment[] apps = info.GetActivities(calendar, info.DateTimeInfo.MinDate, info.DateTimeInfo.MaxDate);
        // excludeOldEvents is a count of days before today; ExportAppointments drops events that
        // ended before that point.
        string result = ExportICalendarEvents(apps, filename, includeActions, includeAppearance, excludeOldEvents);
        if (result == RESULT_NO_UPDATE_REQUIRED)
          return result;
        // Only the CLOUD sync type triggers an upload; for any other type the file is written and
        // the summary is returned without uploading.
        switch (ProgramSettings.Sync[ExternalSync.GOOGLE].Type)
        {
          case SyncMethod.CLOUD:
            string errorMsg = "";
            uint conflicts;
            // When the upload reports failure, the message it gave back through errorMsg is shown
            // to the user; the export summary is still returned.
            if (!await ICalEditor.UploadCalendar(out conflicts, out errorMsg, filename, calendar, ProgramSettings.Sync[ExternalSync.GOOGLE].ID, suppressErrors))
              MessageBox.Show(errorMsg, "No Error Message found", MessageBoxButtons.OK, MessageBoxIcon.Error);
            break;
        }
        return result;
      }
      catch (Exception ex)
      {
        // The export may have left the wait cursor showing, so it is reset before the modal error
        // dialog appears.
        Cursor.Current = Cursors.Default;
        FormMessageBox.Show(String.Format(SR.GetString("AN_ERROR_OCCURRED_WHILE_EXPORTING_TO_X"),
          filename) + "\n" + ex.Message, SR.GetString("ERROR_EXPORTING_CALENDAR"), MessageBoxButtons.OK,
          MessageBoxIcon.Error);
      }
      // Reached only after a caught exception, so an empty string tells the caller the export
      // failed, as distinct from RESULT_NO_UPDATE_REQUIRED or a summary.
      return "";
    }

    /// <summary>
    /// Exports the specified event as a Meeting Request
    /// </summary>
    /// <param name="appointment"></param>
    /// <param name="newRequest">Indicates whether this is the initial request or a rescheduling</param>
    /// <param name="filename">Full path to save the file to</param>
    public static string ExportMeetingRequest(Appointment appointment, bool newRequest, string filename)
    {
      Cursor.Current = Cursors.WaitCursor;

      string icalData = "";

      try
      {
        using (iCalendar iCal = new iCalendar())
        {
          // METHOD REQUEST marks the calendar as an invitation rather than a plain event listing.
          iCal.Method = "REQUEST";
          // If the appointment is null or lacks SerializableEventData, nothing is serialized, no
          // file is written and an empty string is returned.
          if (appointment != null && appointment.Tag is SerializableEventData)
          {
            // Actions and appearance are both included, and 0 turns off the age filter, so this
            // appointment is never dropped for being old.
            ExportAppointments(new Appointment[] { appointment }, iCal, true, true, 0);
            iCal.ProductID = "-//PribeDex//SelmeZo//EN";

            // The same serializer produces both the returned text and the file at filename, so the
            // two have the same content.
            iCalendarSerializer ser = new iCalendarSerializer(iCal);
            icalData = ser.SerializeToString();
            ser.Serialize(filename);
          }
        }
      }
      catch (Exception ex)
      {
        ErrorHandler.StackError(ex);
        throw ex;
      }
      Cursor.Current = Cursors.Default;

      return icalData;
    }

    /// <summary>
    /// Builds a REPLY that reuses the request's UID and sequence number, so the organizer's client
    /// can match the answer to its invitation. Only the text is returned; no file is written.
    /// </summary>
    public static string ExportMeetingResponse(Appointment appointment, ICSMeetingResponseType response)
    {
      Cursor.Current = Cursors.WaitCursor;

      string icalData = "";

      try
      {
        using (iCalendar iCal = new iCalendar())
        {
          iCal.Method = "REPLY";
          if (appointment != null && appointment.Tag is SerializableEventData)
          {
            EventData ed = Utilities.GetEventData(appointment);
            // Sequence stays 0 when the appointment has no stored meeting request.
            int sequence = 0;
            if (ed.MeetingRequest != null)
            {
              sequence = ed.MeetingRequest.SequenceNumber;
            }
            DDay.iCal.Event e = iCal.Create<DDay.iCal.Event>();
            e.UID = ed.UID;
            // The replying attendee is the user's own address taken from the program settings.
            Attendee meAttend = new Attendee(new Uri("mailto:" + ProgramSettings.EmailAddress));

            // ACCEPTED is the default, so any response other than TENTATIVE or DECLINED is
            // reported as accepted.
            string partStat = "ACCEPTED";
            e.Summary = SR.GetString("ACCEPTED_LABEL_") + appointment.Subject;
            if (response == ICSMeetingResponseType.TENTATIVE)
            {
              e.Summary = SR.GetString("TENTATIVE_LABEL_") + appointment.Subject;
              partStat = "TENTATIVE";
            }
            else if (response == ICSMeetingResponseType.DECLINED)
            {
              e.Summary = SR.GetString("DECLINED_LABEL_") + appointment.Subject;
              partStat = "DECLINED";
            }
            meAttend.Parameters.Add("PARTSTAT", partStat);
            // The display name (CN) is added only when a name is configured, i.e. its length is
            // greater than 0.
            if (ProgramSettings.EmailName.Length > 0)
              meAttend.Parameters.Add("CN", ProgramSettings.EmailName);

            e.Attendees.Add(meAttend);
            // REQUEST-STATUS 2.0;Success tells the organizer the request was processed.
            e.AddProperty("REQUEST-STATUS", "2.0;Success");
            e.Sequence = sequence;

            iCal.ProductID = "-//PribeDex//SelmeZo//EN";

            icalData = new iCalendarSerializer(iCal).SerializeToString();
          }
        }
      }
      catch (Exception ex)
      {
        ErrorHandler.StackError(ex);
        throw ex;
      }
      Cursor.Current = Cursors.Default;

      return icalData;
    }

    /// <summary>
    /// Builds a CANCEL with the original UID and sequence and a Cancelled status, so receiving
    /// clients can remove the matching event; returns the text only.
    /// </summary>
    public static string ExportMeetingCancellation(Appointment appointment)
    {
      Cursor.Current = Cursors.WaitCursor;

      string icalData = "";

      try
      {
        using (iCalendar iCal = new iCalendar())
        {
          iCal.Method = "CANCEL";
          if (appointment != null && appointment.Tag is SerializableEventData)
          {
            EventData ed = Utilities.GetEventData(appointment);
            int sequence = 0;
            if (ed.MeetingRequest != null)
            {
              sequence = ed.MeetingRequest.SequenceNumber;
            }
            DDay.iCal.Event e = iCal.Create<DDay.iCal.Event>();

            e.UID = ed.UID;
            e.Summary = SR.GetString("CANCELLED_LABEL_") + appointment.Subject;
            e.Status = DDay.iCal.EventStatus.Cancelled;
            e.Sequence = sequence;

            iCal.ProductID = "-//PribeDex//SelmeZo//EN";

            icalData = new iCalendarSerializer(iCal).SerializeToString(iCal);
          }
        }
      }
      catch (Exception ex)
      {
        ErrorHandler.StackError(ex);
        throw ex;
      }
      Cursor.Current = Cursors.Default;

      return icalData;
    }

    /// <summary>
    /// Exports the specified events as an iCalendar file.
    /// </summary>
    /// <param name="appointments">Events to export</param>
    /// <param name="filename">Full path to save the file to</param>
    public static string ExportICalendarEvents(Appointment[] appointments, string filename, bool includeActions, bool includeAppearances)
    {
      // Passing 0 turns off the age filter, so every appointment given is considered.
      return ExportICalendarEvents(appointments, filename, includeActions, includeAppearances, 0);
    }

    private static string ExportICalendarEvents(Appointment[] appointments, string filename, bool includeActions, bool includeAppearances, int excludeOldEvents)
    {
      Cursor.Current = Cursors.WaitCursor;
      string s = "";
      using (iCalendar iCal = new iCalendar())
      {
        try
        {
          // With an empty array nothing is serialized, the file at filename is left untouched and
          // an empty string is returned.
          if (appointments.Length > 0)
          {
            s = ExportAppointments(appointments, iCal, includeActions, includeAppearances, excludeOldEvents);
            iCal.ProductID = "-//PribeDex//SelmeZo//EN";
            // The calendar name is taken from the first appointment's owner, so the array is
            // expected to belong to one owner.
            iCal.AddProperty("X-WR-CALNAME", appointments[0].Owner.Name);

            iCalendarSerializer ser = new iCalendarSerializer(iCal);
            // Serialization runs after every event and property has been added. If it throws, s
            // already holds the summary, and that summary is still returned after the error
            // dialog.
            ser.Serialize(filename);
          }
        }

        catch (Exception ex)
        {
          Cursor.Current = Cursors.Default;
          FormMessageBox.Show(String.Format(SR.GetString("AN_ERROR_OCCURRED_WHILE_EXPORTING_TO_X"),
            filename) + "\n" + ex.Message, SR.GetString("ERROR_EXPORTING_CALENDAR"), MessageBoxButtons.OK,
            MessageBoxIcon.Error);
        }
      }
      // Resets the cursor on both the success path and the error path.
      Cursor.Current = Cursors.Default;
      return s;
    }

    /// <summary>
    /// Adds one VEVENT per appointment to iCal and returns a text summary of what was added.
    /// Occurrences of a series are folded into their root, so each series is written once, together
    /// with its rule and exception dates. Variances are written as separate events that carry the
    /// root's UID and a RECURRENCE-ID. The excludeOldEvents count, when above 0, drops events that
    /// ended that many days before today.
    /// </summary>
    public static string ExportAppointments(Appointment[] appointments, iCalendar iCal, bool includeActions, bool includeAppearance, int excludeOldEvents)
    {
      string exportResult = "";
      int numRegularApps = 0;
      string resultsRegular = "";
      int numRecurringApps = 0;
      string resultsRecurring = "";
      int numRecurringVariances = 0;
      string resultsRecurringVariances = "";
      // UIDs of series roots already taken, used to skip further occurrences of the same series.
      Dictionary<string, Appointment> roots = new Dictionary<string, Appointment>();
      Dictionary<string, DDay.iCal.Event> unids = new Dictionary<string, DDay.iCal.Event>();
      // Adds a VTIMEZONE for the local zone; timed starts, ends and exception dates are all tied
      // to it.
      DDay.iCal.ITimeZone tzMy = iCal.AddLocalTimeZone();
      foreach (Appointment app in appointments)
      {
        // a may be replaced by its series root below, while app stays the element being looped
        // over.
        Appointment a = app;
        bool keepIt = true;

        // Appointments without SerializableEventData, and removed ones, are never exported.
        if (a.Tag is SerializableEventData && !a.IsRemoved)
        {
          // A plain occurrence is swapped for its root. For example, three occurrences of one
          // weekly series: the first adds the root's UID and is exported as the root, the next two
          // find that UID and are skipped. Variances are not swapped and are exported on their
          // own.
          if (a.RecurringAppointmentRoot != null && 
              !a.IsVariance)
          {
            a = a.RecurringAppointmentRoot;
            EventData ed = Utilities.GetEventData(a);
            if (roots.ContainsKey(ed.UID))
            {
              keepIt = false;
            }
            else
            {
              roots.Add(ed.UID, a);
            }
          }
        }
        else
          keepIt = false;

        // Example: with excludeOldEvents 30, the cutoff is today minus 30 days. A one-off event
        // whose end is before that is dropped; a series root is dropped only when
        // IsLastOccurrenceBeforeDate says its last occurrence falls before the cutoff.
        if (keepIt && excludeOldEvents > 0)
        {
          DateTime now = DateTime.Today;
          DateTime startDate = now.AddDays(-excludeOldEvents);
          if (!a.IsRecurringAppointmentRoot)
          {
            if (a.EndDateTime < startDate)
              keepIt = false;
          }
          else
          {
            if (a.IsRecurringAppointmentRoot && a.Recurrence != null)
              if (IsLastOccurrenceBeforeDate(a, startDate))
                keepIt = false;
          }
            
        }

        if (keepIt)
        {
          // Create adds the event to iCal straight away, so it is created only for appointments
          // that passed every check above.
          DDay.iCal.Event e = iCal.Create<DDay.iCal.Event>();
          EventData edata = Utilities.GetEventData(a);
          if (!unids.ContainsKey(edata.UID))
          {
            unids.Add(edata.UID, e);
          }
          if (a.Tag is SerializableEventData)
          {
            CalendarData edCalendar = Utilities.GetCalendarData(a.Owner);

            e.UID = edata.UID;
            // Organizer is the user's address unless the meeting request has a non-empty reply-to.
            // Required and optional recipients become attendees with RSVP TRUE, and a CN is added
            // when a contact matches the address.
            if (edata.MeetingRequest != null)
            {
              e.Organizer = new DDay.iCal.Organizer(ProgramSettings.EmailAddress);
              if (edata.MeetingRequest.ReplyTo.Length > 0)
              {
                e.Organizer = new DDay.iCal.Organizer(edata.MeetingRequest.ReplyTo);
              }
              List<string> recipients = Utilities.MainForm.Contacts.ResolveRequiredEmailAddresses(edata.MeetingRequest);
              List<string> recipientsOptional = Utilities.MainForm.Contacts.ResolveOptionalEmailAddresses(edata.MeetingRequest);
              foreach (string addr in recipients)
              {
                Attendee at = new Attendee(new Uri("mailto:" + addr));
                ContactData c = Utilities.MainForm.Contacts.GetContactFromEmailAddress(addr);
                if (c != null)
                  at.Parameters.Add("CN", c.FileAs);
                at.Parameters.Add("ROLE", "REQ-PARTICIPANT");
                at.Parameters.Add("RSVP", "TRUE");
                e.Attendees.Add(at);
              }
              foreach (string addr in recipientsOptional)
              {
                Attendee at = new Attendee(new Uri("mailto:" + addr));
                ContactData c = Utilities.MainForm.Contacts.GetContactFromEmailAddress(addr);
                if (c != null)
                  at.Parameters.Add("CN", c.FileAs);
                at.Parameters.Add("ROLE", "OPT-PARTICIPANT");
                at.Parameters.Add("RSVP", "TRUE");
                e.Attendees.Add(at);
              }
            }
            else if (edata.Reminder != null && edata.Reminder.Email != null && edata.Reminder.Email.SendAsMeetingRequest)
            {
              e.Organizer = new DDay.iCal.Organizer(ProgramSettings.EmailAddress);
              List<string> recipients = Utilities.MainForm.Contacts.ResolveRecipientEmailAddresses(edata.Reminder.Email);
              foreach (string addr in recipients)
              {
                Attendee at = new Attendee(new Uri("mailto:" + addr));
                ContactData c = Utilities.MainForm.Contacts.GetContactFromEmailAddress(addr);
                if (c != null)
                  at.Parameters.Add("CN", c.FileAs);
                at.Parameters.Add("ROLE", "REQ-PARTICIPANT");
                at.Parameters.Add("RSVP", "TRUE");
                e.Attendees.Add(at);
              }
            }

            // A variance takes the root's UID, which overrides the one set above, and gets a
            // RECURRENCE-ID equal to its original start in the local zone, so clients treat it as
            // a change to one occurrence of the series.
            if (a.IsVariance)
            {
              EventData ed = Utilities.GetEventData(a.RecurringAppointmentRoot);
              e.RecurrenceID = new iCalDateTime(a.OriginalStartDateTime).SetTimeZone(tzMy);
              e.UID = ed.UID;
            }
            // Everything in this block (the serialized event data, variance links, alarm and
            // program action) is written only when includeActions is set. Because of that,
            // variances are counted only when it is set.
            if (includeActions)
            {
              e.AddProperty("X-VM-SELMEZODATA", Utilities.EventDataToString(edata));
              if (a.IsVariance && !a.IsRemoved)
                if (a.RecurringAppointmentRoot != null)
                {
                  EventData ed = null;
                  if (a.RecurringAppointmentRoot.Tag is SerializableEventData)
                  {
                    ed = Utilities.GetEventData(a.RecurringAppointmentRoot);
                    e.AddProperty("X-VM-ROOTID", ed.UID);
                    // The original start is written in UTC using the "u" pattern, e.g. 2001-02-03
                    // 04:05:06Z.
                    e.AddProperty("X-VM-ORIGINALDATETIME", a.OriginalStartDateTime.ToUniversalTime().ToString("u"));
                    numRecurringVariances++;
                    resultsRecurringVariances += "- [" + a.StartDateTime.ToShortDateString() + "] " + a.Subject + "\n";
                  }
                }

              // An alarm is added only for events that have not started yet and only when a next
              // reminder time is found. Example: start 10:00 and reminder 09:45 give a trigger of
              // minus 15 minutes, i.e. 15 minutes before the start.
              if (edata.Reminder != null &&
                a.StartDateTime >= DateTime.Now)
              {
                DateTime reminderTime = new DateTime(1, 1, 1);
                if (Utilities.GetNextReminderTime(a, ref reminderTime))
                {
                  DDay.iCal.Alarm alarm = new DDay.iCal.Alarm();
                  DDay.iCal.Trigger t = new DDay.iCal.Trigger(-(a.StartDateTime - reminderTime));
                  alarm.Trigger = t;
                  e.Alarms.Add(alarm);
                }
              }
              // Written as "COMMAND=x", followed by " PARAMS=y" only when parameters are present.
              if (a.Action.Enabled || a.Action.Command.Length > 0)
              {
                string prop = "COMMAND=" + a.Action.Command;
                if (a.Action.Parameters.Length > 0)
                {
                  prop += " PARAMS=" + a.Action.Parameters;
                }
                e.AddProperty("X-VM-ACTIONEXE", prop);
              }
            }
            // A stored priority of 10 becomes 0, which iCalendar reads as undefined; every other
            // value is copied as is.
            if (edata.Priority == 10)
            {
              e.Priority = 0;
            }
            else
            {
              e.Priority = (int)edata.Priority;
            }
            if (edata.Categories.Count > 0)
            {
              foreach (string cat in edata.Categories)
              {
                // Surrounding whitespace is trimmed from each category before it is added.
                string c = cat.Trim();
                e.Categories.Add(c);
              }
            }
            // A series root takes its times from the recurrence pattern: start at
            // OccurrenceStartTime, end at start plus OccurrenceDuration, e.g. 09:00 plus 1:30
            // gives 10:30. All-day events use dates with no zone, timed events use the local zone.
            if (a.Recurrence != null)
            {
              if (a.AllDayEvent)
              {
                e.Start = new iCalDateTime(a.Recurrence.OccurrenceStartTime.Date);
                e.End = new iCalDateTime((a.Recurrence.OccurrenceStartTime.Date + a.Recurrence.OccurrenceDuration).Date);
              }
              else
              {
                e.Start = new iCalDateTime(a.Recurrence.OccurrenceStartTime).SetTimeZone(tzMy);
                e.End = (new iCalDateTime(a.Recurrence.OccurrenceStartTime + a.Recurrence.OccurrenceDuration)).SetTimeZone(tzMy);
              }
            }
            else if (!a.IsVariance && a.RecurringAppointmentRoot != null && a.RecurringAppointmentRoot.Recurrence != null)
            {
              if (a.AllDayEvent)
              {
                e.Start = new iCalDateTime(a.RecurringAppointmentRoot.Recurrence.OccurrenceStartTime.Date);
                e.End = new iCalDateTime((a.RecurringAppointmentRoot.Recurrence.OccurrenceStartTime.Date + a.RecurringAppointmentRoot.Recurrence.OccurrenceDuration).Date);
              }
              else
              {
                e.Start = new iCalDateTime(a.RecurringAppointmentRoot.Recurrence.OccurrenceStartTime).SetTimeZone(tzMy);
                e.End = (new iCalDateTime(a.RecurringAppointmentRoot.Recurrence.OccurrenceStartTime + a.RecurringAppointmentRoot.Recurrence.OccurrenceDuration)).SetTimeZone(tzMy);
              }
            }
            else
            {
              if (a.AllDayEvent)
              {
                e.Start = new iCalDateTime(a.StartDateTime.Date);
                e.End = new iCalDateTime(a.EndDateTime.Date);
              }
              else
              {
                e.Start = new iCalDateTime(a.StartDateTime).SetTimeZone(tzMy);
                e.End = new iCalDateTime(a.EndDateTime).SetTimeZone(tzMy);
              }
            }
            // Forces times on timed events so they are not written as bare dates, even when the
            // value carries no time part, e.g. a start at exactly 00:00.
            if (!a.AllDayEvent)
            {
              if (!e.Start.HasTime)
                e.Start.HasTime = true;
              if (!e.End.HasTime)
                e.End.HasTime = true;
            }
            if (e.IsAllDay != a.AllDayEvent)
            {
              e.IsAllDay = a.AllDayEvent;
            }
            // All-day events are marked as free time for clients that read this Microsoft
            // property.
            if (a.AllDayEvent)
            {
              e.AddProperty("X-MICROSOFT-CDO-BUSYSTATUS", "FREE");
            }

            // iCalendar all-day end dates are exclusive. A single all-day event on the 5th gets an
            // end on the 6th; a multi-day event ending on the 7th gets one day (86400 seconds)
            // added, giving the 8th.
            if (a.AllDayEvent)
            {
              if (a.IsMultiDay)
              {
                e.End = e.End.AddSeconds(86400);
              }
              else
              {
                e.End = new iCalDateTime(e.Start.Date.AddDays(1));
              }
            }
            e.Description = a.Description;
            e.Location = a.Location;
            e.Summary = a.Subject;
            
            // The series rule comes from GetRecurrencePattern, and each removed variance becomes
            // exception dates so that its occurrence is not shown.
            if (a.Recurrence != null)
            {
              DDay.iCal.RecurrencePattern r = GetRecurrencePattern(a);

              e.RecurrenceRules.Add(r);

              foreach (Appointment va in a.Recurrence.Variances)
              {
                if (va.IsRemoved)
                {
                  // Each removed occurrence is written twice, once in the local zone and once as a
                  // UTC value, and both have times set.
                  if (a.AllDayEvent)
                  {
                    DDay.iCal.Period p = new DDay.iCal.Period(new iCalDateTime(va.OriginalStartDateTime).SetTimeZone(tzMy));
                    p.StartTime.HasTime = true;
                    DDay.iCal.PeriodList pl = new DDay.iCal.PeriodList();
                    pl.Add(p);
                    e.ExceptionDates.Add(pl);

                    DDay.iCal.Period p2 = new DDay.iCal.Period(new iCalDateTime(new iCalDateTime(va.OriginalStartDateTime).UTC.AddSeconds(1).
                      AddSeconds(-1)));
                    p2.StartTime.HasTime = true;
                    DDay.iCal.PeriodList pl2 = new DDay.iCal.PeriodList();
                    pl2.Add(p2);
                    e.ExceptionDates.Add(pl2);
                  }
                  else
                  {
                    DDay.iCal.Period p = new DDay.iCal.Period(new iCalDateTime(va.OriginalStartDateTime).SetTimeZone(tzMy));
                    p.StartTime.HasTime = true;
                    DDay.iCal.PeriodList pl = new DDay.iCal.PeriodList();
                    pl.Add(p);
                    e.ExceptionDates.Add(pl);

                    DDay.iCal.Period p2 = new DDay.iCal.Period(new iCalDateTime(new iCalDateTime(va.OriginalStartDateTime).UTC));
                    p2.StartTime.HasTime = true;
                    DDay.iCal.PeriodList pl2 = new DDay.iCal.PeriodList();
                    pl2.Add(p2);
                    e.ExceptionDates.Add(pl2);
                  }
                }
              }
            }
            // Roots are counted as recurring and plain events as regular; each line has the form
            // "- [date] subject". Variances were counted earlier.
            if (a.Recurrence != null)
            {
              numRecurringApps++;
              resultsRecurring += "- [" + a.StartDateTime.ToShortDateString() + "] " + a.Subject + "\n";
            }
            else
              if (!a.IsVariance)
              {
                numRegularApps++;
                resultsRegular += "- [" + a.StartDateTime.ToShortDateString() + "] " + a.Subject + "\n";
              }
          }
        }
      }
      // A section is added only when its count is above zero, so the summary is empty when nothing
      // was exported.
      if (numRegularApps > 0)
      {
        exportResult += string.Format(SR.GetString("EXPORTED_N_NON_RECURRING_EVENTS"), numRegularApps) + "\n";
        exportResult += resultsRegular + "\n";
      }
      if (numRecurringApps > 0)
      {
        exportResult += string.Format(SR.GetString("EXPORTED_N_RECURRING_EVENTS"), numRecurringApps) + "\n";
        exportResult += resultsRecurring + "\n";
      }
      if (numRecurringVariances > 0)
      {
        exportResult += string.Format(SR.GetString("EXPORTED_N_RECURRING_EVENT_VARIANCES"), numRecurringVariances) + "\n";
        exportResult += resultsRecurringVariances + "\n";
      }

      return exportResult;
    }

    /// <summary>
    /// Returns the type of SelmeZo iCalendar file that is contained in the 
    /// specified file.
    /// </summary>
    /// <param name="filename"></param>
    /// <returns></returns>
    public static ICSCalendarFileType GetICalendarType(string filename)
    {
      // EVENTS is the default, and it is also what is returned when validating or loading the file
      // throws, because the exception is swallowed.
      ICSCalendarFileType ret = ICSCalendarFileType.EVENTS;
      try
      {
        // The path returned by ValidateICSFile is the one that gets loaded, not filename itself.
        string temp = Utilities.ValidateICSFile(filename);
        IList<DDay.iCal.IICalendar> iCals = DDay.iCal.iCalendar.LoadFromFile(temp);


        // Only the first calendar holding events, to-dos or journals decides the type. Events are
        // checked first, so a calendar with both events and to-dos counts as events; calendars
        // holding none of the three are passed over.
        foreach (DDay.iCal.IICalendar iCal in iCals)
        {
          if (iCal.Events.Count > 0)
          {
            // Exactly one event that has attendees is treated as a meeting; several events, or a
            // single event with no attendees, count as plain events.
            if (iCal.Events.Count == 1)
            {
              if (iCal.Events[0].Attendees != null && iCal.Events[0].Attendees.Count > 0)
                ret = ICSCalendarFileType.MEETING;
              else
                ret = ICSCalendarFileType.EVENTS;
            }
            else
            {
              ret = ICSCalendarFileType.EVENTS;
            }
            break;
          }
          if (iCal.Todos.Count > 0)
          {
            ret = ICSCalendarFileType.TASKS;
            break;
          }
          if (iCal.Journals.Count > 0)
          {
            ret = ICSCalendarFileType.NOTES;
            break;
          }
        }
      }
      catch (Exception)
      {
      }
      return ret;
    }

    #endregion
  }
}
