using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinSchedule;
using Pribedex.Applications.Selmezo.Data;

namespace Pribedex.Applications.Selmezo
{
    /// <summary>
    /// Helpers used by the event and task editors and their controls.
    /// </summary>
    public static partial class Utilities
    {
        /// <summary>
        /// Writes a length of time as the duration editors show it, e.g. "30 minutes", "1 hour".
        /// </summary>
        /// <param name="duration">The length of time.</param>
        public static string GetDurationString(TimeSpan duration)
        {
            return TimeSpanToString(duration, false);
        }

        /// <summary>
        /// Writes the length of time between two moments; see <see cref="GetDurationString(TimeSpan)"/>.
        /// </summary>
        public static string GetDurationString(DateTime start, DateTime end)
        {
            return GetDurationString(end - start);
        }

        /// <summary>
        /// Makes plain text safe to show as HTML: ampersands, angle brackets and line breaks.
        /// Text that already holds HTML markup is returned as it is.
        /// </summary>
        public static string GetHtmlSafeStringAmps(string text)
        {
            if (string.IsNullOrEmpty(text) || text.TrimStart().StartsWith("<"))
                return text ?? string.Empty;
            return text.Replace("&", "&amp;").Replace("<", "&lt;").Replace(">", "&gt;").Replace("\r\n", "<br>").Replace("\n", "<br>");
        }

        /// <summary>
        /// Reads an HTML colour ("#ff0000", "red", "rgb(255,0,0)"); false when it is not one.
        /// </summary>
        public static bool ConvertColor(string text, ColorConverter converter, out Color color)
        {
            color = Color.Empty;
            if (string.IsNullOrEmpty(text))
                return false;
            text = text.Trim();
            try
            {
                if (text.StartsWith("rgb(", StringComparison.OrdinalIgnoreCase) && text.EndsWith(")"))
                {
                    string[] parts = text.Substring(4, text.Length - 5).Split(',');
                    color = Color.FromArgb(int.Parse(parts[0].Trim()), int.Parse(parts[1].Trim()), int.Parse(parts[2].Trim()));
                    return true;
                }
                object value = converter.ConvertFromInvariantString(text);
                if (value is Color)
                {
                    color = (Color)value;
                    return true;
                }
            }
            catch (Exception)
            {
            }
            return false;
        }

        /// <summary>
        /// Reads the week-of-month word the recurrence combos hold ("first" to "fourth", "last");
        /// anything else is the first.
        /// </summary>
        public static RecurrencePatternOccurrenceOfDayInMonth StringToRecurrencePatternOccurrenceOfDayInMonth(string text)
        {
            switch ((text ?? "").Trim().ToLowerInvariant())
            {
                case "second": return RecurrencePatternOccurrenceOfDayInMonth.Second;
                case "third": return RecurrencePatternOccurrenceOfDayInMonth.Third;
                case "fourth": return RecurrencePatternOccurrenceOfDayInMonth.Fourth;
                case "last": return RecurrencePatternOccurrenceOfDayInMonth.Last;
                default: return RecurrencePatternOccurrenceOfDayInMonth.First;
            }
        }

        /// <summary>
        /// Reads the day word the recurrence combos hold: a day name ("Monday"), "weekday",
        /// "weekend day" or "day" (any day); anything else is no day.
        /// </summary>
        public static RecurrencePatternDaysOfWeek StringToRecurrencePatternDaysOfWeek(string text)
        {
            switch ((text ?? "").Trim().ToLowerInvariant())
            {
                case "sunday": return RecurrencePatternDaysOfWeek.Sunday;
                case "monday": return RecurrencePatternDaysOfWeek.Monday;
                case "tuesday": return RecurrencePatternDaysOfWeek.Tuesday;
                case "wednesday": return RecurrencePatternDaysOfWeek.Wednesday;
                case "thursday": return RecurrencePatternDaysOfWeek.Thursday;
                case "friday": return RecurrencePatternDaysOfWeek.Friday;
                case "saturday": return RecurrencePatternDaysOfWeek.Saturday;
                case "weekday": return RecurrencePatternDaysOfWeek.Weekdays;
                case "weekend day": return RecurrencePatternDaysOfWeek.WeekendDays;
                case "day": return RecurrencePatternDaysOfWeek.Days;
                default: return RecurrencePatternDaysOfWeek.None;
            }
        }

        /// <summary>
        /// Gets the week-of-month word of a date for the recurrence combos: days 1-7 are "first",
        /// 8-14 "second", 15-21 "third", 22-28 "fourth" and later days "last".
        /// </summary>
        public static string DateToDayOfMonthOccurrenceString(DateTime date)
        {
            switch ((date.Day - 1) / 7)
            {
                case 0: return "first";
                case 1: return "second";
                case 2: return "third";
                case 3: return "fourth";
                default: return "last";
            }
        }

        /// <summary>
        /// Gets the appointments (other than the given one and its own series) that overlap the
        /// time from start to end; all-day appointments don't conflict.
        /// </summary>
        public static List<Appointment> GetConflictingAppointments(UltraCalendarInfo calendarInfo, Appointment appointment, DateTime start, DateTime end)
        {
            List<Appointment> conflicts = new List<Appointment>();
            if (calendarInfo == null || end <= start)
                return conflicts;
            foreach (Appointment other in calendarInfo.GetAppointmentsInRange(start, end, true))
            {
                if (other == appointment || other.AllDayEvent)
                    continue;
                if (appointment != null && (other.RecurringAppointmentRoot == appointment || (appointment.RecurringAppointmentRoot != null && other.RecurringAppointmentRoot == appointment.RecurringAppointmentRoot)))
                    continue;
                if (other.StartDateTime < end && other.EndDateTime > start)
                    conflicts.Add(other);
            }
            return conflicts;
        }

        /// <summary>
        /// Gets the first appointment that conflicts with the time, or null; see
        /// <see cref="GetConflictingAppointments"/>.
        /// </summary>
        public static Appointment GetConflictingAppointment(UltraCalendarInfo calendarInfo, Appointment appointment, DateTime start, DateTime end)
        {
            List<Appointment> conflicts = GetConflictingAppointments(calendarInfo, appointment, start, end);
            return conflicts.Count > 0 ? conflicts[0] : null;
        }

        /// <summary>
        /// Makes the reminders of a rescheduled event go off again: the users' dismissed and
        /// snoozed states and the record of sent e-mail and text messages are cleared.
        /// </summary>
        public static void ResetReminderStatus(Appointment appointment, ReminderSettings reminder)
        {
            if (reminder == null)
                return;
            if (reminder.Popup != null) reminder.Popup.Status.Clear();
            if (reminder.Popup2 != null) reminder.Popup2.Status.Clear();
            if (reminder.DesktopAlert != null) reminder.DesktopAlert.Status.Clear();
            if (reminder.DesktopAlert2 != null) reminder.DesktopAlert2.Status.Clear();
            if (reminder.Email != null) reminder.Email.TransmittedReminderWhen.Clear();
            if (reminder.TextMessage != null) reminder.TextMessage.TransmittedReminderWhen.Clear();
        }

        /// <summary>
        /// Gets a value indicating whether the item links name any item.
        /// </summary>
        public static bool HasItemLinks(ItemLinkData links)
        {
            return GetLinkCount(links) > 0;
        }

        /// <summary>
        /// Gets the number of items the links name (events, tasks, notes and contacts).
        /// </summary>
        public static int GetLinkCount(ItemLinkData links)
        {
            if (links == null)
                return 0;
            return links.EventIds.Count + links.TaskIds.Count + links.NoteIds.Count + links.ContactIds.Count;
        }

        /// <summary>
        /// Gets a value indicating whether the editors' labels are drawn white, as on the dark
        /// themes (a theme file whose name holds "Black" or "Dark").
        /// </summary>
        public static bool ForceWhiteEditorLabels()
        {
            string theme = System.IO.Path.GetFileName(ProgramSettings.ThemeFile ?? string.Empty);
            return theme.IndexOf("Black", StringComparison.OrdinalIgnoreCase) >= 0 || theme.IndexOf("Dark", StringComparison.OrdinalIgnoreCase) >= 0;
        }

        /// <summary>
        /// Shows an address or a place on a map in the web browser.
        /// </summary>
        /// <param name="owner">The window that asks.</param>
        /// <param name="address">The address or place.</param>
        public static void OpenURL(IWin32Window owner, string address)
        {
            if (string.IsNullOrWhiteSpace(address))
                return;
            string url = address.StartsWith("http://", StringComparison.OrdinalIgnoreCase) || address.StartsWith("https://", StringComparison.OrdinalIgnoreCase)
                ? address
                : "https://maps.google.com/maps?q=" + Uri.EscapeDataString(address.Trim());
            try
            {
                System.Diagnostics.Process.Start(url);
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }

        /// <summary>
        /// Fills a tooltip with a day's appointments: the long date as its title and one line an
        /// appointment (start time, or "All day", and subject), in start order.
        /// </summary>
        /// <param name="toolTipInfo">The tooltip to fill.</param>
        /// <param name="day">The day.</param>
        /// <param name="maxLines">The most appointments listed; -1 for all.</param>
        public static void UpdateDayTooltip(Infragistics.Win.UltraWinToolTip.UltraToolTipInfo toolTipInfo, Infragistics.Win.UltraWinSchedule.Day day, int maxLines)
        {
            List<Appointment> appointments = new List<Appointment>();
            foreach (Appointment appointment in day.Appointments)
                appointments.Add(appointment);
            appointments.Sort((a, b) => a.StartDateTime.CompareTo(b.StartDateTime));
            System.Text.StringBuilder text = new System.Text.StringBuilder();
            int count = 0;
            foreach (Appointment appointment in appointments)
            {
                if (maxLines >= 0 && count == maxLines)
                {
                    text.AppendLine("...");
                    break;
                }
                string when = appointment.AllDayEvent ? SR.GetString("ALL_DAY") : appointment.StartDateTime.ToShortTimeString();
                text.AppendLine(when + "  " + appointment.Subject);
                count++;
            }
            toolTipInfo.ToolTipTitle = day.Date.ToLongDateString();
            toolTipInfo.ToolTipText = text.ToString().TrimEnd();
        }

        /// <summary>
        /// Finds the calendar (of the main window's calendar data) with the given name, or null.
        /// </summary>
        public static Owner GetCalendar(string name)
        {
            if (CalendarInfo == null || string.IsNullOrEmpty(name))
                return null;
            foreach (Owner owner in CalendarInfo.Owners)
            {
                if (owner.Name == name)
                    return owner;
            }
            return null;
        }

        /// <summary>
        /// Gives an event the defaults of a calendar where the event has none of its own: the
        /// location, the categories and the reminders.
        /// </summary>
        public static void ApplyEventDefaults(CalendarData calendarData, EventData eventData, Appointment appointment)
        {
            if (calendarData == null || calendarData.EventDefaults == null)
                return;
            EventDefaultSettings defaults = calendarData.EventDefaults;
            if (appointment.Location.Length == 0 && defaults.Location.Length > 0)
                appointment.Location = defaults.Location;
            if (defaults.Data != null)
            {
                if (eventData.Categories.Count == 0)
                    eventData.Categories.AddRange(defaults.Data.Categories);
                if (defaults.Data.Reminder != null)
                    eventData.Reminder = ProtoBuf.Serializer.DeepClone(defaults.Data.Reminder);
            }
            eventData.ShowOccurrenceNumber = eventData.ShowOccurrenceNumber || defaults.ShowOccurrenceNumbers;
        }

        /// <summary>
        /// Gets the picture a desktop alert shows for an appointment: the calendar picture.
        /// </summary>
        public static Image GetDesktopAlertImage(Appointment appointment)
        {
            return Properties.Resources.calendar_16x16;
        }

        /// <summary>
        /// Writes an appointment's details as HTML: subject, time, location, calendar and
        /// description.
        /// </summary>
        /// <param name="appointment">The appointment.</param>
        /// <param name="forDisplay">True for the details pane (with its colours), false for copying and printing.</param>
        public static string GetDetailsHTML(Appointment appointment, bool forDisplay)
        {
            System.Text.StringBuilder html = new System.Text.StringBuilder();
            html.Append("<html><body style=\"font-family: Segoe UI, sans-serif; font-size: 10pt\">");
            html.Append("<b>").Append(System.Net.WebUtility.HtmlEncode(appointment.Subject)).Append("</b><br>");
            string when = appointment.AllDayEvent
                ? appointment.StartDateTime.ToLongDateString()
                : appointment.StartDateTime.ToString("f") + " - " + (appointment.EndDateTime.Date == appointment.StartDateTime.Date ? appointment.EndDateTime.ToShortTimeString() : appointment.EndDateTime.ToString("f"));
            if (appointment.StartDateTime.Year > 1) // undated notes and tasks stand at year 1
                html.Append(System.Net.WebUtility.HtmlEncode(when)).Append("<br>");
            if (appointment.Location.Length > 0)
                html.Append(System.Net.WebUtility.HtmlEncode(appointment.Location)).Append("<br>");
            if (appointment.Owner != null && appointment.Owner.Name.Length > 0)
                html.Append(System.Net.WebUtility.HtmlEncode(appointment.Owner.Name)).Append("<br>");
            string description = appointment.Tag is Data.SerializableEventData ? GetEventData(appointment).Description : appointment.Description;
            if (!string.IsNullOrEmpty(description))
                html.Append("<hr>").Append(GetHtmlSafeStringAmps(description));
            html.Append("</body></html>");
            return html.ToString();
        }

        /// <summary>
        /// Writes an appointment's details as HTML for the details pane, copying or printing; see
        /// <see cref="GetDetailsHTML(Appointment, bool)"/>. With <paramref name="showReminderStatus"/>
        /// a line tells whether a reminder is set.
        /// </summary>
        public static string GetDetailsHTML(Appointment appointment, bool forDisplay, bool showReminderStatus, bool showCalendar, bool showDescription, bool compact)
        {
            string html = GetDetailsHTML(appointment, forDisplay);
            if (showReminderStatus && IsReminderEnabled(appointment))
                html = html.Replace("</body>", "<br><i>" + System.Net.WebUtility.HtmlEncode(SR.GetString("REMINDER")) + "</i></body>");
            return html;
        }

        /// <summary>
        /// Writes an appointment's details as plain text.
        /// </summary>
        public static string GetDetailsPlainText(Appointment appointment, bool forDisplay, bool showCalendar, bool showDescription)
        {
            return HtmlToPlainText(GetDetailsHTML(appointment, forDisplay));
        }

        /// <summary>
        /// Writes a day's events as HTML: the long date, then one line an event (time and subject).
        /// </summary>
        public static string GetDayDetailsHTML(DateTime date, bool forDisplay)
        {
            System.Text.StringBuilder html = new System.Text.StringBuilder();
            html.Append("<html><body style=\"font-family: Segoe UI, sans-serif; font-size: 10pt\">");
            html.Append("<b>").Append(System.Net.WebUtility.HtmlEncode(date.ToLongDateString())).Append("</b><br>");
            if (CalendarInfo != null)
            {
                List<Appointment> appointments = new List<Appointment>();
                foreach (Appointment appointment in CalendarInfo.GetAppointmentsInRange(date.Date, date.Date.AddDays(1).AddTicks(-1)))
                    appointments.Add(appointment);
                appointments.Sort((a, b) => a.StartDateTime.CompareTo(b.StartDateTime));
                foreach (Appointment appointment in appointments)
                {
                    string when = appointment.AllDayEvent ? SR.GetString("ALL_DAY") : appointment.StartDateTime.ToShortTimeString();
                    html.Append(System.Net.WebUtility.HtmlEncode(when + "  " + appointment.Subject)).Append("<br>");
                }
            }
            html.Append("</body></html>");
            return html.ToString();
        }

        /// <summary>
        /// Writes a day's events as plain text; see <see cref="GetDayDetailsHTML"/>.
        /// </summary>
        public static string GetDayDetailsPlainText(DateTime date)
        {
            return HtmlToPlainText(GetDayDetailsHTML(date, false));
        }

        /// <summary>
        /// Writes a contact's details as HTML: name, company and job, e-mail addresses and
        /// phone numbers.
        /// </summary>
        public static string GetDetailsHTML(ContactData contact, bool forDisplay, bool showLinks, bool compact)
        {
            System.Text.StringBuilder html = new System.Text.StringBuilder();
            html.Append("<html><body style=\"font-family: Segoe UI, sans-serif; font-size: 10pt\">");
            string name = contact.FullName.Length > 0 ? contact.FullName : (contact.FirstName + " " + contact.LastName).Trim();
            html.Append("<b>").Append(System.Net.WebUtility.HtmlEncode(name)).Append("</b><br>");
            foreach (string line in new string[] { contact.JobTitle, contact.Company, contact.EmailAddress, contact.BusinessPhone, contact.HomePhone, contact.MobilePhoneNumber })
            {
                if (!string.IsNullOrEmpty(line))
                    html.Append(System.Net.WebUtility.HtmlEncode(line)).Append("<br>");
            }
            html.Append("</body></html>");
            return html.ToString();
        }

        /// <summary>
        /// Prints an appointment's details; see <see cref="PrintDetailsHTML(string, bool)"/>.
        /// </summary>
        public static System.Threading.Tasks.Task PrintDetailsHTML(Appointment appointment, bool preview)
        {
            return PrintDetailsHTML(GetDetailsHTML(appointment, false), preview);
        }

        /// <summary>
        /// Prints details written as HTML, as their plain text, on the default printer; with
        /// <paramref name="preview"/> the print preview is shown instead.
        /// </summary>
        public static System.Threading.Tasks.Task PrintDetailsHTML(string html, bool preview)
        {
            string[] lines = HtmlToPlainText(html).Replace("\r\n", "\n").Split('\n');
            int next = 0;
            using (System.Drawing.Printing.PrintDocument document = new System.Drawing.Printing.PrintDocument())
            using (Font font = new Font("Segoe UI", 10f))
            {
                document.BeginPrint += (sender, e) => next = 0;
                document.PrintPage += (sender, e) =>
                {
                    float y = e.MarginBounds.Top;
                    float lineHeight = font.GetHeight(e.Graphics);
                    while (next < lines.Length && y + lineHeight <= e.MarginBounds.Bottom)
                    {
                        e.Graphics.DrawString(lines[next], font, Brushes.Black, e.MarginBounds.Left, y);
                        y += lineHeight;
                        next++;
                    }
                    e.HasMorePages = next < lines.Length;
                };
                if (preview)
                {
                    using (PrintPreviewDialog dialog = new PrintPreviewDialog())
                    {
                        dialog.Document = document;
                        dialog.ShowDialog();
                    }
                }
                else
                {
                    document.Print();
                }
            }
            return System.Threading.Tasks.Task.FromResult(0);
        }

        /// <summary>
        /// Gets the largest of the values (0 for none).
        /// </summary>
        public static int Max(params int[] values)
        {
            int max = values.Length > 0 ? values[0] : 0;
            foreach (int value in values)
            {
                if (value > max)
                    max = value;
            }
            return max;
        }

        /// <summary>
        /// Gets a value indicating whether the rectangle lies wholly on one of the screens.
        /// </summary>
        public static bool IsRectVisible(Rectangle rect)
        {
            foreach (Screen screen in Screen.AllScreens)
            {
                if (screen.WorkingArea.Contains(rect))
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Gets the appointment that starts next after (or, going back, last before) the given
        /// one among the calendar's appointments, or null when there is none.
        /// </summary>
        /// <param name="appointment">The appointment to start from.</param>
        /// <param name="calendarInfo">The calendar data.</param>
        /// <param name="forward">True for the next appointment, false for the previous one.</param>
        public static Appointment GetNextAppointment(Appointment appointment, UltraCalendarInfo calendarInfo, bool forward)
        {
            Appointment found = null;
            if (appointment == null || calendarInfo == null)
                return null;
            DateTime start = appointment.StartDateTime;
            foreach (Appointment candidate in calendarInfo.Appointments)
            {
                if (candidate == appointment)
                    continue;
                if (forward)
                {
                    if (candidate.StartDateTime > start && (found == null || candidate.StartDateTime < found.StartDateTime))
                        found = candidate;
                }
                else if (candidate.StartDateTime < start && (found == null || candidate.StartDateTime > found.StartDateTime))
                {
                    found = candidate;
                }
            }
            return found;
        }
    }
}
