/*
 * Helpers for importing and exporting calendar data: capturing per-occurrence reminder state of
 * recurring appointments, matching an incoming appointment to one already in a calendar, parsing
 * compact date-time stamps, pulling an email address from a URI, mapping free-form column headings
 * to field constants, and converting appearances to and from a single XML element. The two methods
 * that read schedule objects re-enter themselves on the main form's thread through Invoke before
 * doing any work. Day-instance numbers and pattern enums convert in both directions, and
 * AppearanceToXML's output is what AppearanceFromXML parses. Color names come from a known-color
 * table that GetColorFriendlyName builds on first use and keeps in a static field for later calls.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Xml;
using Infragistics.Win;
using Infragistics.Win.UltraWinSchedule;
using Pribedex.Applications.Selmezo.Data;

namespace Pribedex.Applications.Selmezo
{
   public partial class CalendarImportExport
   {
      #region Private Methods

      /// <summary>
      /// Appends one RecurrenceVarianceReminderInfo to variantReminders for each qualifying
      /// variance of existingAppointment, tagged with the series UID and the variance start, so
      /// per-occurrence reminder state can be restored later. A variance is recorded as dismissed,
      /// snoozed, or merely having an enabled reminder, checked in that order; variances matching
      /// none of these add nothing.
      /// </summary>
      private static void SaveVariantReminders(List<RecurrenceVarianceReminderInfo> variantReminders, string currentUser, Appointment appointment, Appointment existingAppointment)
      {
         // Off the UI thread, the same call is replayed on the main form's thread with identical
         // arguments, then this call returns so the body never runs twice.
         if (Utilities.MainForm.InvokeRequired)
         {
            Utilities.MainForm.Invoke(new SaveVariantRemindersDelegate(SaveVariantReminders), 
               new object[] {variantReminders, currentUser, appointment, existingAppointment});
            return;
         }

         // Only a recurring root with a recurrence has variances to walk; any other appointment
         // leaves variantReminders unchanged.
         if (existingAppointment.IsRecurringAppointmentRoot &&
             existingAppointment.Recurrence != null)
         {
            // The root's event data supplies the UID stored on every entry, so each saved variance
            // can be tied back to its series.
            var evd = Utilities.GetEventData(existingAppointment);
            foreach (Appointment variance in existingAppointment.Recurrence.Variances)
            {
               var varianceEvd = Utilities.GetEventData(variance);
               // A new info object per variance keeps entries from different variances
               // independent.
               RecurrenceVarianceReminderInfo varReminderInfo = new RecurrenceVarianceReminderInfo();

               // save variance only reminder info if reminders have been dismissed
               if (appointment.Reminder != null &&
                  varianceEvd.Reminder != null &&
                  !variance.Reminder.Enabled)
               {
                  // Both index values 0 and 1 are checked for popup and desktop alert, and a
                  // dismissal of any of the four for currentUser is enough.
                  if (Utilities.IsPopupReminderDismissed(varianceEvd.Reminder, 0, currentUser) ||
                      Utilities.IsDesktopAlertDismissed(varianceEvd.Reminder, 0, currentUser) ||
                      Utilities.IsPopupReminderDismissed(varianceEvd.Reminder, 1, currentUser) ||
                      Utilities.IsDesktopAlertDismissed(varianceEvd.Reminder, 1, currentUser))
                  {
                     varReminderInfo.UID = evd.UID;
                     varReminderInfo.VarianceDate = variance.StartDateTime;
                     varReminderInfo.Dismissed = true;
                     // protobuf-net's DeepClone gives an independent copy, so later edits to the
                     // variance's live reminder do not change the saved one.
                     varReminderInfo.ReminderData =
                        ProtoBuf.Serializer.DeepClone(varianceEvd.Reminder);
                     varReminderInfo.Completed = varianceEvd.Completed;
                     variantReminders.Add(varReminderInfo);
                     // Skipping the rest of the loop body keeps a dismissed variance out of the
                     // snoozed and plain branches below.
                     continue;
                  }
               }

               // save variance only reminder info if reminders have been snoozed
               if (appointment.Reminder != null &&
                   appointment.Reminder.Enabled &&
                   variance.Reminder != null &&
                   variance.Reminder.Enabled)
               {
                  // GetSnoozedUntil writes into this through ref and signals success by returning
                  // true; the value is read only in that case.
                  DateTime snoozedUntil = DateTime.MinValue;
                  for (int i = 0; i <= 1; ++i)
                  {
                     // The popup status is preferred; the desktop alert status is used only when
                     // no popup status exists for that index.
                     ReminderStatus reminderStatus =
                        Utilities.GetPopupReminderStatus(varianceEvd.Reminder, i, currentUser);
                     if (reminderStatus == null)
                        reminderStatus =
                           Utilities.GetDesktopAlertStatus(varianceEvd.Reminder, i, currentUser);
                     if (reminderStatus != null &&
                         reminderStatus.SnoozeInfo != null &&
                         Utilities.GetSnoozedUntil(variance,
                            new DateTime(reminderStatus.SnoozeInfo.TimeSnoozedTicks),
                            reminderStatus.SnoozeInfo.SnoozeInterval,
                            reminderStatus.SnoozeInfo.SnoozeUnits,
                            ref snoozedUntil))
                     {
                        // Remaining snooze time in minutes from now; for example, snoozed until
                        // 10:15 and checked at 10:05 gives 10.
                        TimeSpan ts = snoozedUntil - DateTime.Now;
                        double minutesFromNow = ts.TotalMinutes;

                        // snooze time missed, don't add varInfo object
                        if (minutesFromNow < 0)
                           continue;

                        varReminderInfo.UID = evd.UID;
                        varReminderInfo.VarianceDate = variance.StartDateTime;
                        varReminderInfo.Snoozed = true;
                        varReminderInfo.SnoozeMinutes = minutesFromNow;
                        varReminderInfo.ReminderData =
                           ProtoBuf.Serializer.DeepClone(varianceEvd.Reminder);
                        varReminderInfo.Completed = varianceEvd.Completed;
                        variantReminders.Add(varReminderInfo);
                     }
                  }
               }
               // save off variance for scanning/updating later
               else if (variance.Reminder != null &&
                        variance.Reminder.Enabled)
               {
                  // Reached when the snooze branch's conditions fail, such as the incoming
                  // appointment having no enabled reminder, while the variance's own reminder is
                  // enabled; the entry is saved with neither Dismissed nor Snoozed set.
                  varReminderInfo.UID = evd.UID;
                  varReminderInfo.VarianceDate = variance.StartDateTime;
                  varReminderInfo.ReminderData = ProtoBuf.Serializer.DeepClone(varianceEvd.Reminder);
                  varReminderInfo.Completed = varianceEvd.Completed;
                  variantReminders.Add(varReminderInfo);
               }
            }
         }
      }

      /// <summary>
      /// Returns the first non-removed appointment in calendar whose subject, start, end,
      /// description and location all equal likeAppointment's, or null when none does. Only
      /// appointments the calendar returns for likeAppointment's start-to-end range are examined.
      /// </summary>
      private static Appointment FindExistingAppointment(Owner calendar, Appointment likeAppointment)
      {
         // Off the UI thread the lookup runs on the main form's thread and its result is returned
         // from Invoke.
         if (Utilities.MainForm.InvokeRequired)
            return (Appointment)Utilities.MainForm.Invoke(new FindExistingAppointmentDelegate(FindExistingAppointment),
               new object[] { calendar, likeAppointment });

         Appointment existingAppointment = null;
         using (var apptsSubset = calendar.GetAppointmentsInRange(likeAppointment.StartDateTime, likeAppointment.EndDateTime))
         {
            foreach (Appointment appt in apptsSubset)
            {
               // All five comparisons are exact string or DateTime equality, so a subject
               // differing only in case or trailing space is not a match.
               if (!appt.IsRemoved &&
                  appt.Subject.Equals(likeAppointment.Subject) &&
                  appt.StartDateTime == likeAppointment.StartDateTime &&
                  appt.EndDateTime == likeAppointment.EndDateTime &&
                  appt.Description == likeAppointment.Description &&
                  appt.Location == likeAppointment.Location)
               {
                  existingAppointment = appt;
                  apptsSubset.InternalRemove(appt);
                  // The search stops at the first match, so with duplicates the one listed first
                  // in the subset wins.
                  break;
               }
            }
         }

         return existingAppointment;
      }

      // convert string to DateTime
      private static DateTime ConvertToDateTime(string dtStart)
      {
         // The input must begin with an eight-digit date; for "20240105T093000Z" these three reads
         // give year 2024, month 1, day 5. Input shorter than eight characters makes Substring
         // throw, and non-digit text makes Convert.ToInt32 throw.
         int YYYY = Convert.ToInt32(dtStart.Substring(0, 4));
         int MM = Convert.ToInt32(dtStart.Substring(4, 2));
         int DD = Convert.ToInt32(dtStart.Substring(6, 2));
         // What remains after the date picks the branch: "" gives midnight, while "T093000Z" goes
         // on to the time parse.
         dtStart = dtStart.Substring(8);
         DateTime dt = DateTime.MinValue;
         // A suffix that does not start with "T" returns DateTime.MinValue and not the parsed
         // date. A date with nothing after it returns that date at midnight.
         if (dtStart.Length > 0)
         {
            TimeSpan tzOffset = new TimeSpan(0);
            if (dtStart.StartsWith("T"))
            {
               dtStart = dtStart.Substring(1);
               // After the "T" is dropped, the first six characters are read as hours, minutes and
               // seconds.
               int HH = Convert.ToInt32(dtStart.Substring(0, 2));
               int NN = Convert.ToInt32(dtStart.Substring(2, 2));
               int SS = Convert.ToInt32(dtStart.Substring(4, 2));
               dt = new DateTime(YYYY, MM, DD, HH, NN, SS);
               if (dtStart.Contains("-"))
               {
                  // The date part is already gone, so the first "-" is the offset sign; in
                  // "093000-0500" the two digits after it give 5 hours and the next two give 0
                  // minutes.
                  int HoursOffset = Convert.ToInt32(dtStart.Substring(dtStart.IndexOf("-") + 1, 2));
                  int MinutesOffset = Convert.ToInt32(dtStart.Substring(dtStart.IndexOf("-") + 3, 2));
                  tzOffset = new TimeSpan(HoursOffset, MinutesOffset, 0);
                  dtStart = dtStart.Substring(1, dtStart.IndexOf("-"));
               }
               else if (dtStart.Contains("+"))
               {
                  // The negated parts make the "+" offset subtract; "093000+0200" yields -2 hours,
                  // so 09:30 becomes 07:30.
                  int HoursOffset = -Convert.ToInt32(dtStart.Substring(dtStart.IndexOf("+") + 1, 2));
                  int MinutesOffset = -Convert.ToInt32(dtStart.Substring(dtStart.IndexOf("+") + 3, 2));
                  tzOffset = new TimeSpan(HoursOffset, MinutesOffset, 0);
                  dtStart = dtStart.Substring(1, dtStart.IndexOf("+"));
               }
               else if (!dtStart.EndsWith("Z"))
               {
                  // The machine's UTC offset for that date is negated; on a machine at UTC+01:00,
                  // "20240105T093000" becomes 08:30. A trailing "Z" skips this, leaving the offset
                  // at zero and the time as written.
                  tzOffset = -TimeZone.CurrentTimeZone.GetUtcOffset(dt);
               }
               // A "-hhmm" suffix adds the offset and a "+hhmm" suffix subtracts it, which turns
               // the parsed wall time into UTC. A stamp with no suffix and no "Z" gets the local
               // offset subtracted instead. For example, "20240105T093000-0500" gives 09:30 plus 5
               // hours, which is 14:30.
               dt = dt + tzOffset;
            }
         }
         else
            dt = new DateTime(YYYY, MM, DD);
         // Every value is built without a DateTimeKind, so callers get Kind Unspecified even when
         // the time has been shifted to UTC.
         return dt;
      }

      /// <summary>
      /// AbsolutePath is preferred and AbsoluteUri is used only when the path is empty. A null or
      /// relative Uri throws inside the try, and the empty catch turns that into an empty result.
      /// Any "mailto:" text is then removed from whichever string was taken.
      /// </summary>
      private static string GetEmailAddress(Uri uri)
      {
         string emailAddress = "";
         try
         {
            if (!String.IsNullOrEmpty(uri.AbsolutePath))
               emailAddress = uri.AbsolutePath;
            else
               if (!String.IsNullOrEmpty(uri.AbsoluteUri))
               emailAddress = uri.AbsoluteUri;
         }
         catch { }
         if (emailAddress.Contains("mailto:"))
            emailAddress = emailAddress.Replace("mailto:", "");
         return emailAddress;
      }

      /// <summary>
      /// Lowercases the heading and maps known spellings onto the class's FIELD_ constants. An
      /// unrecognized heading returns an empty string, which GetCsvFieldNames treats as no mapping.
      /// Surrounding spaces are not trimmed here, so callers trim first. A null heading throws on
      /// ToLower, is logged through ErrorHandler.StackError, and is rethrown.
      /// </summary>
      private static string GetTargetFieldName(string inputField)
      {
         string foundField = "";
         try
         {
            switch (inputField.ToLower())
            {
               // Several synonyms fall through to one target, so the headings "Title", "SUBJECT"
               // and "summary" all give FIELD_TITLE.
               case "title":
               case "subject":
               case "summary":
               case "event":
                  foundField = Pribedex.Applications.Selmezo.CalendarImportExport.FIELD_TITLE;
                  break;
               case "location":
               case "room":
                  foundField = Pribedex.Applications.Selmezo.CalendarImportExport.FIELD_LOCATION;
                  break;
               case "calendar":
                  foundField = Pribedex.Applications.Selmezo.CalendarImportExport.FIELD_CALENDAR;
                  break;
               case "category":
               case "categories":
                  foundField = Pribedex.Applications.Selmezo.CalendarImportExport.FIELD_CATEGORY;
                  break;
               case "priority":
               case "priority level":
               case "importance":
                  foundField = Pribedex.Applications.Selmezo.CalendarImportExport.FIELD_PRIORITY;
                  break;
               // A combined start date/time column maps separately from start-date-only and
               // start-time-only columns, and the end headings follow the same three-way split.
               case "start":
               case "start date/time":
               case "starting date/time":
               case "begin":
                  foundField = Pribedex.Applications.Selmezo.CalendarImportExport.FIELD_START;
                  break;
               case "start date":
               case "starting date":
               case "begin date":
                  foundField = Pribedex.Applications.Selmezo.CalendarImportExport.FIELD_START_DATE;
                  break;
               case "start time":
               case "starting time":
               case "begin time":
                  foundField = Pribedex.Applications.Selmezo.CalendarImportExport.FIELD_START_TIME;
                  break;
               case "end":
               case "end date/time":
               case "ending date/time":
               case "finish":
                  foundField = Pribedex.Applications.Selmezo.CalendarImportExport.FIELD_END;
                  break;
               case "end date":
               case "ending date":
               case "finish date":
                  foundField = Pribedex.Applications.Selmezo.CalendarImportExport.FIELD_END_DATE;
                  break;
               case "end time":
               case "ending time":
               case "finish time":
                  foundField = Pribedex.Applications.Selmezo.CalendarImportExport.FIELD_END_TIME;
                  break;
               case "duration":
               case "length":
                  foundField = Pribedex.Applications.Selmezo.CalendarImportExport.FIELD_DURATION;
                  break;
               case "all day":
               case "all day event":
               case "entire day":
               case "all-day":
               case "all-day event":
                  foundField = Pribedex.Applications.Selmezo.CalendarImportExport.FIELD_ALL_DAY;
                  break;
               case "completed":
               case "complete":
               case "finished":
                  foundField = Pribedex.Applications.Selmezo.CalendarImportExport.FIELD_COMPLETED;
                  break;
               case "locked":
               case "lock":
               case "readonly":
               case "read-only":
                  foundField = Pribedex.Applications.Selmezo.CalendarImportExport.FIELD_LOCKED;
                  break;
               // The bare headings "reminder" and "reminder time" count as popup reminders, while
               // "alert" and "notification" count as desktop alerts.
               case "popup":
               case "popup reminder":
               case "popup reminder time":
               case "reminder":
               case "reminder time":
                  foundField = Pribedex.Applications.Selmezo.CalendarImportExport.FIELD_POPUP_REMINDER_TIME;
                  break;
               case "alert":
               case "desktop alert":
               case "desktop alert time":
               case "notification":
               case "notification time":
                  foundField = Pribedex.Applications.Selmezo.CalendarImportExport.FIELD_DESKTOP_ALERT_TIME;
                  break;
               case "email time":
               case "email reminder time":
               case "email":
               case "email reminder":
                  foundField = Pribedex.Applications.Selmezo.CalendarImportExport.FIELD_EMAIL_REMINDER_TIME;
                  break;
               case "text message time":
               case "text message reminder time":
               case "text time":
               case "text reminder time":
               case "sms time":
               case "sms reminder time":
               case "sms":
               case "text message":
               case "text message reminder":
               case "sms reminder":
                  foundField = Pribedex.Applications.Selmezo.CalendarImportExport.FIELD_SMS_REMINDER_TIME;
                  break;
               case "phone reminder":
               case "voice call reminder":
               case "call phone reminder":
               case "voice message time":
               case "voice message reminder time":
               case "voice time":
               case "voice reminder time":
               case "voice message":
               case "voice message reminder":
               case "voice reminder":
                  foundField = Pribedex.Applications.Selmezo.CalendarImportExport.FIELD_VOICE_REMINDER_TIME;
                  break;
               case "run program":
               case "run program name":
               case "run executable":
               case "run executable name":
               case "run exe":
               case "run exe name":
               case "run file":
               // The bare words "command" and "run" map to the program name, while "parameters"
               // alone maps to the program arguments.
               case "command":
               case "run":
                  foundField = Pribedex.Applications.Selmezo.CalendarImportExport.FIELD_RUN_PROGRAM_NAME;
                  break;
               case "run program arguments":
               case "run program parameters":
               case "run program args":
               case "run program params":
               case "run arguments":
               case "run parameters":
               case "parameters":
                  foundField = Pribedex.Applications.Selmezo.CalendarImportExport.FIELD_RUN_PROGRAM_PARAMS;
                  break;
               case "recur daily":
               case "recurs daily":
               case "daily":
                  foundField = Pribedex.Applications.Selmezo.CalendarImportExport.FIELD_RECURS_DAILY;
                  break;
               case "recur weekly":
               case "recurs weekly":
               case "weekly":
                  foundField = Pribedex.Applications.Selmezo.CalendarImportExport.FIELD_RECURS_WEEKLY;
                  break;
               case "recur monthly":
               case "recurs monthly":
               case "monthly":
                  foundField = Pribedex.Applications.Selmezo.CalendarImportExport.FIELD_RECURS_MONTHLY;
                  break;
               case "recur yearly":
               case "recurs yearly":
               case "yearly":
                  foundField = Pribedex.Applications.Selmezo.CalendarImportExport.FIELD_RECURS_YEARLY;
                  break;
               // Generic recurrence headings go to the summary field; only headings that name a
               // frequency reach the four recurs-daily-to-yearly fields.
               case "recurrence":
               case "recurrence summary":
               case "recurs":
               case "repeats":
               case "repeat":
                  foundField = Pribedex.Applications.Selmezo.CalendarImportExport.FIELD_RECURRENCE;
                  break;
               case "show occurrence number":
               case "show occurrence numbers":
               case "show occurrences":
               case "show occurrence numbering":
                  foundField = Pribedex.Applications.Selmezo.CalendarImportExport.FIELD_SHOW_OCCURRENCE_NUMBERS;
                  break;
               case "starting occurrence number":
               case "start occurrence number":
               case "recurrence starting at":
                  foundField = Pribedex.Applications.Selmezo.CalendarImportExport.FIELD_START_OCCURRENCE_NUMBER;
                  break;
               case "description":
               case "body":
               case "message":
               case "details":
               case "notes":
               case "memo":
                  foundField = Pribedex.Applications.Selmezo.CalendarImportExport.FIELD_DESCRIPTION;
                  break;
               case "font":
               case "font name":
                  foundField = Pribedex.Applications.Selmezo.CalendarImportExport.FIELD_FONT_NAME;
                  break;
               case "font size":
               case "font points":
                  foundField = Pribedex.Applications.Selmezo.CalendarImportExport.FIELD_FONT_SIZE;
                  break;
               case "font color":
               case "font colour":
               case "text color":
               case "text colour":
               case "fore color":
               case "fore colour":
               case "foreground color":
               case "foreground colour":
                  foundField = Pribedex.Applications.Selmezo.CalendarImportExport.FIELD_FONT_COLOR;
                  break;
               // A bare "color" heading means the first background color; font color needs an
               // explicit font, text or fore wording.
               case "color":
               case "colour":
               case "back color":
               case "back colour":
               case "back color 1":
               case "back colour 1":
               case "background color":
               case "background colour":
               case "background color 1":
               case "background colour 1":
               case "primary color":
               case "primary colour":
                  foundField = Pribedex.Applications.Selmezo.CalendarImportExport.FIELD_BACK_COLOR1;
                  break;
               case "back color 2":
               case "back colour 2":
               case "background color 2":
               case "background colour 2":
               case "secondary color":
               case "secondary colour":
                  foundField = Pribedex.Applications.Selmezo.CalendarImportExport.FIELD_BACK_COLOR2;
                  break;
               case "gradient":
               case "gradient style":
               case "background gradient":
               case "background gradient style":
                  foundField = Pribedex.Applications.Selmezo.CalendarImportExport.FIELD_GRADIENT_STYLE;
                  break;
            }
         }
         catch (Exception ex)
         {
            // Errors are logged through ErrorHandler.StackError and rethrown, so the caller still
            // sees the original exception.
            ErrorHandler.StackError(ex);
            throw;
         }
         return foundField;
      }
      #endregion

      /// <summary>
      /// Returns a map from each trimmed CSV column caption to its target field constant. The
      /// parsed table is disposed once its headings have been read.
      /// </summary>
      public static Dictionary<string, string> GetCsvFieldNames(string filename)
      {
         Dictionary<string, string> csvFieldNames = new Dictionary<string, string>();
         // Each column whose heading names a known field maps to it (ImportFromTable's mapping).
         using (System.Data.DataTable table = Utilities.ParseCsvFile(filename))
         {
            foreach (System.Data.DataColumn column in table.Columns)
            {
               string field = GetTargetFieldName(column.Caption.Trim());
               // Headings with no target are dropped, and a repeated trimmed caption keeps its
               // first mapping. Keys use the default case-sensitive comparer, so "Title" and
               // "title" are separate entries that both map to FIELD_TITLE.
               if (field.Length > 0 && !csvFieldNames.ContainsKey(column.Caption.Trim()))
                  csvFieldNames.Add(column.Caption.Trim(), field);
            }
         }
         return csvFieldNames;
      }

      public static Dictionary<string, string> GetTxtFieldNames(string filename)
      {
         Dictionary<string, string> txtFieldNames = new Dictionary<string, string>();
         return txtFieldNames;
      }

      public static Dictionary<string, string> GetExcelFieldNames(string filename, ref int maxCol)
      {
         Dictionary<string, string> excelFieldNames = new Dictionary<string, string>();
         return excelFieldNames;
      }

      /// <summary>
      /// Instances 1 to 4 map to First through Fourth, and every other value, including 0, 5 and
      /// negatives, maps to Last.
      /// </summary>
      private static RecurrencePatternOccurrenceOfDayInMonth ConvertDayInstanceToPattern(int instance)
      {
         RecurrencePatternOccurrenceOfDayInMonth instanceType = RecurrencePatternOccurrenceOfDayInMonth.First;
         if (instance == 1)
            instanceType = RecurrencePatternOccurrenceOfDayInMonth.First;
         else if (instance == 2)
            instanceType = RecurrencePatternOccurrenceOfDayInMonth.Second;
         else if (instance == 3)
            instanceType = RecurrencePatternOccurrenceOfDayInMonth.Third;
         else if (instance == 4)
            instanceType = RecurrencePatternOccurrenceOfDayInMonth.Fourth;
         else instanceType = RecurrencePatternOccurrenceOfDayInMonth.Last;

         return instanceType;
      }

      /// <summary>
      /// The inverse of ConvertDayInstanceToPattern, with Last given as 5 so it round-trips; any
      /// member not listed returns 0.
      /// </summary>
      private static int ConvertPatternToDayInstance(RecurrencePatternOccurrenceOfDayInMonth pattern)
      {
         int instanceType = 0;
         switch (pattern)
         {
            case RecurrencePatternOccurrenceOfDayInMonth.First:
               instanceType = 1;
               break;
            case RecurrencePatternOccurrenceOfDayInMonth.Second:
               instanceType = 2;
               break;
            case RecurrencePatternOccurrenceOfDayInMonth.Third:
               instanceType = 3;
               break;
            case RecurrencePatternOccurrenceOfDayInMonth.Fourth:
               instanceType = 4;
               break;
            case RecurrencePatternOccurrenceOfDayInMonth.Last:
               instanceType = 5;
               break;
         }
         return instanceType;
      }

      /// <summary>
      /// Writes one indented element named KEY_APPEARANCE whose attributes hold the font name and
      /// size, the colors as signed ARGB integers (opaque red is -65536), the bold, italic and
      /// underline flags, and the gradient as enum integers. AppearanceFromXML reads this shape
      /// back. Failures are logged and rethrown.
      /// </summary>
      private static string AppearanceToXML(AppearanceBase appearance)
      {
         string xmlString = "";
         using (var sw = new StringWriter())
         {
            try
            {
               XmlTextWriter xw = new XmlTextWriter(sw)
               {
                  Formatting = Formatting.Indented
               };
               xw.WriteStartElement(KEY_APPEARANCE);
               xw.WriteAttributeString(KEY_APPEARANCE_FONT_NAME, appearance.FontData.Name);
               // The size is formatted with the current culture, the same culture Convert.ToSingle
               // uses when AppearanceFromXML parses it.
               xw.WriteAttributeString(KEY_APPEARANCE_FONT_SIZE, appearance.FontData.SizeInPoints.ToString());
               xw.WriteAttributeString(KEY_APPEARANCE_FONT_COLOR, appearance.ForeColor.ToArgb().ToString());
               xw.WriteAttributeString(KEY_APPEARANCE_FONT_BOLD, ((int)appearance.FontData.Bold).ToString());
               xw.WriteAttributeString(KEY_APPEARANCE_FONT_ITALIC, ((int)appearance.FontData.Italic).ToString());
               xw.WriteAttributeString(KEY_APPEARANCE_FONT_UNDERLINE, ((int)appearance.FontData.Underline).ToString());
               xw.WriteAttributeString(KEY_APPEARANCE_BACK_COLOR1, appearance.BackColor.ToArgb().ToString());
               xw.WriteAttributeString(KEY_APPEARANCE_BACK_COLOR2, appearance.BackColor2.ToArgb().ToString());
               xw.WriteAttributeString(KEY_APPEARANCE_BACK_GRADIENT, ((int)appearance.BackGradientStyle).ToString());
               xw.WriteEndElement();
               // Closing the writer flushes its buffered output into the StringWriter; reading sw
               // before this could give incomplete XML.
               xw.Close();
               xmlString = sw.ToString();
            }
            catch (Exception ex)
            {
               ErrorHandler.StackError(ex);
               throw;
            }
         }
         return xmlString;
      }

      /// <summary>
      /// Builds a new Appearance from the attributes of the first element in xmlString, in any
      /// order, ignoring unknown attribute names. Any parse or conversion error is swallowed, so
      /// the result keeps whatever values were set before the failure and is never null.
      /// </summary>
      private static AppearanceBase AppearanceFromXML(string xmlString)
      {
         Appearance appearance = new Appearance();
         try
         {
            int argb = 0;
            // A space is inserted after every double quote, so attributes written with no gap
            // between them stay separate; a="1"b="2" becomes a=" 1" b=" 2", and the leading spaces
            // this adds to values are why each value is trimmed.
            string xmlStr = xmlString.Replace("\"", "\" ");
            string colorName = "";
            using (StringReader strReader = new StringReader(xmlStr))
            {
               XmlTextReader xmlReader = new XmlTextReader(strReader);
               // With no resolver, external resources referenced by the text are not fetched while
               // reading.
               xmlReader.XmlResolver = null;
               // Skips any declaration or whitespace so the reader sits on the first element,
               // whose attributes are then walked.
               xmlReader.MoveToContent();
               if (xmlReader.HasAttributes)
               {
                  while (xmlReader.MoveToNextAttribute())
                  {
                     switch (xmlReader.Name)
                     {
                        case KEY_APPEARANCE_FONT_NAME:
                           // Moves onto the attribute's text so that Value returns the attribute's
                           // content.
                           xmlReader.ReadAttributeValue();
                           appearance.FontData.Name = xmlReader.Value.Trim();
                           break;
                        case KEY_APPEARANCE_FONT_SIZE:
                           xmlReader.ReadAttributeValue();
                           appearance.FontData.SizeInPoints = Convert.ToSingle(xmlReader.Value.Trim());
                           break;
                        case KEY_APPEARANCE_FONT_COLOR:
                           xmlReader.ReadAttributeValue();
                           argb = Convert.ToInt32(xmlReader.Value.Trim());
                           // An ARGB matching a non-system known color is stored as that named
                           // color (-65536 becomes Red); any other value is kept as a raw ARGB
                           // color.
                           if (GetColorFriendlyName(argb, out colorName))
                              appearance.ForeColor = Color.FromName(colorName);
                           else
                              appearance.ForeColor = Color.FromArgb(argb);
                           break;
                        case KEY_APPEARANCE_FONT_BOLD:
                           xmlReader.ReadAttributeValue();
                           appearance.FontData.Bold = (DefaultableBoolean)Convert.ToInt32(xmlReader.Value.Trim());
                           break;
                        case KEY_APPEARANCE_FONT_ITALIC:
                           xmlReader.ReadAttributeValue();
                           appearance.FontData.Italic = (DefaultableBoolean)Convert.ToInt32(xmlReader.Value.Trim());
                           break;
                        case KEY_APPEARANCE_FONT_UNDERLINE:
                           xmlReader.ReadAttributeValue();
                           appearance.FontData.Underline = (DefaultableBoolean)Convert.ToInt32(xmlReader.Value.Trim());
                           break;
                        case KEY_APPEARANCE_BACK_COLOR1:
                           xmlReader.ReadAttributeValue();
                           argb = Convert.ToInt32(xmlReader.Value.Trim());
                           if (GetColorFriendlyName(argb, out colorName))
                              appearance.BackColor = Color.FromName(colorName);
                           else
                              appearance.BackColor = Color.FromArgb(argb);
                           // Each back color also becomes a border color with a transparent
                           // border: BackColor is copied into BorderColor2, and BackColor2 into
                           // BorderColor.
                           appearance.BorderAlpha = Alpha.Transparent;
                           appearance.BorderColor2 = appearance.BackColor;
                           break;
                        case KEY_APPEARANCE_BACK_COLOR2:
                           xmlReader.ReadAttributeValue();
                           argb = Convert.ToInt32(xmlReader.Value.Trim());
                           if (GetColorFriendlyName(argb, out colorName))
                              appearance.BackColor2 = Color.FromName(colorName);
                           else
                              appearance.BackColor2 = Color.FromArgb(argb);
                           appearance.BorderAlpha = Alpha.Transparent;
                           appearance.BorderColor = appearance.BackColor2;
                           break;
                        case KEY_APPEARANCE_BACK_GRADIENT:
                           xmlReader.ReadAttributeValue();
                           appearance.BackGradientStyle = (GradientStyle)Convert.ToInt32(xmlReader.Value.Trim());
                           break;
                     }
                  }
               }
               xmlReader.Close();
            }
         }
         catch { }
         return appearance;
      }

      #region Known Color Functions

      /// <summary>
      /// Maps each non-system KnownColor's ARGB integer to its enum name. Where two names share one
      /// ARGB value, the name met first in enum order is kept. Each entry sits in its own try, so a
      /// failure on one color does not stop the rest.
      /// </summary>
      private static Hashtable BuildKnownColorsHashtable()
      {
         Array knownColorsArray = Enum.GetValues(typeof(KnownColor));

         // build the Hashtable, bypassing system colors. Some colors 
         // have alternate names - in that case, we'll use the first one.
         Hashtable nameColors = new Hashtable(knownColorsArray.Length);
         foreach (object knownColor in knownColorsArray)
         {
            try
            {
               KnownColor kc = (KnownColor)knownColor;
               Color color = Color.FromKnownColor(kc);
               int argb = color.ToArgb();
               string name = kc.ToString();

               // System colors are left out, so a value read back is never resolved to a system
               // color name.
               if (!color.IsSystemColor)
               {
                  // the Add() could fail if we already added a color as an alternate name
                  // for an existing ARGB Value, so we'll wrap with try
                  try
                  {
                     // This check keeps the first name for an ARGB value and makes the later
                     // duplicate names no-ops.
                     if (!nameColors.ContainsKey(argb))
                        nameColors.Add(argb, name);
                  }
                  catch { }
               }
            }
            catch { }
         }

         return nameColors;
      }

      /// <summary>
      /// Returns true with the known color name for argb, or false with an empty name. The table is
      /// built on the first call and kept in m_knownColorsHashtable for all later calls.
      /// </summary>
      private static bool GetColorFriendlyName(int argb, out string friendlyName)
      {
         bool ret = true;
         if (m_knownColorsHashtable == null)
            m_knownColorsHashtable = BuildKnownColorsHashtable();

         if (m_knownColorsHashtable.ContainsKey(argb))
         {
            object tmp = m_knownColorsHashtable[argb];
            // Keys are boxed int values, so lookups must also pass an int; an ARGB supplied as
            // another numeric type would not match.
            friendlyName = Convert.ToString(tmp);
         }
         else
         {
            ret = false;
            friendlyName = "";
         }

         return ret;
      }
      #endregion
   }
}
