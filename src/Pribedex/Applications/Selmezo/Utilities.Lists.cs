using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Drawing;
using System.Drawing.Printing;
using System.Text;
using Infragistics.Win.UltraWinSchedule;
using Pribedex.Applications.Selmezo.Data;

namespace Pribedex.Applications.Selmezo
{
    /// <summary>
    /// Helpers of the item lists (events, tasks, notes) and the search: finding an item by its
    /// UID, selecting items in the calendar, the week of a date, time stamps and tooltips.
    /// </summary>
    public static partial class Utilities
    {
        /// <summary>
        /// Gets the first day of the week that holds the date, by the calendar's first day of the
        /// week (Tools > Options; by default the current culture's).
        /// </summary>
        public static DateTime GetFirstDayOfWeek(DateTime date)
        {
            System.DayOfWeek first = (System.DayOfWeek)(int)MainForm.CalendarInfo.FirstDayOfWeekResolved;
            int offset = ((int)date.DayOfWeek - (int)first + 7) % 7;
            return date.Date.AddDays(-offset);
        }

        /// <summary>
        /// Makes the appointment the only selected appointment of the calendar.
        /// </summary>
        public static void SelectAppointment(Appointment appointment, UltraCalendarInfo calendarInfo)
        {
            SelectAppointments(new List<Appointment> { appointment }, calendarInfo);
        }

        /// <summary>
        /// Makes the appointments the selected appointments of the calendar (null entries are
        /// skipped).
        /// </summary>
        public static void SelectAppointments(IEnumerable<Appointment> appointments, UltraCalendarInfo calendarInfo)
        {
            if (calendarInfo == null)
                return;
            calendarInfo.SelectedAppointments.Clear();
            foreach (Appointment appointment in appointments)
            {
                if (appointment != null && !calendarInfo.SelectedAppointments.Contains(appointment))
                    calendarInfo.SelectedAppointments.Add(appointment);
            }
        }

        /// <summary>
        /// Finds the appointment of the calendar with the UID: for a recurring event the
        /// occurrence that starts and ends at the given times, else the event itself; null when
        /// no event has the UID.
        /// </summary>
        public static Appointment GetAppointment(UltraCalendarInfo calendarInfo, string uid, DateTime start, DateTime end)
        {
            if (calendarInfo == null || string.IsNullOrEmpty(uid))
                return null;
            foreach (Appointment appointment in calendarInfo.Appointments)
            {
                EventData data = GetEventData(appointment);
                if (data == null || data.UID != uid)
                    continue;
                if (appointment.IsRecurringAppointmentRoot)
                {
                    foreach (Appointment occurrence in calendarInfo.GetAppointmentsInRange(start, end))
                    {
                        if (occurrence.RecurringAppointmentRoot == appointment && occurrence.StartDateTime == start && occurrence.EndDateTime == end)
                            return occurrence;
                    }
                }
                return appointment;
            }
            return null;
        }

        /// <summary>
        /// Turns a time stamp kept in the settings (a round-trip UTC time, or a word such as
        /// "Never") into the local time as text.
        /// </summary>
        public static string GetLocalTimeFromTimestampString(string timestamp)
        {
            DateTime time;
            if (DateTime.TryParse(timestamp, CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind, out time))
            {
                if (time.Kind == DateTimeKind.Utc)
                    time = time.ToLocalTime();
                return time.ToString(CultureInfo.CurrentCulture);
            }
            return timestamp ?? string.Empty;
        }

        /// <summary>
        /// Tells whether the file can be opened for reading and writing by itself (no other
        /// program is writing it).
        /// </summary>
        public static bool IsFileReady(string fileName)
        {
            try
            {
                using (FileStream stream = File.Open(fileName, FileMode.Open, FileAccess.ReadWrite, FileShare.None))
                {
                    return stream.Length >= 0;
                }
            }
            catch (IOException)
            {
                return false;
            }
            catch (UnauthorizedAccessException)
            {
                return false;
            }
        }

        /// <summary>
        /// Gets the tooltip text of an event, task or note: its subject, its time, its location
        /// and its description, one a line; empty for an item without subject.
        /// </summary>
        public static string GetEventTooltip(Appointment appointment)
        {
            if (appointment == null || string.IsNullOrEmpty(appointment.Subject))
                return string.Empty;
            StringBuilder text = new StringBuilder(appointment.Subject);
            if (appointment.AllDayEvent)
                text.Append("\n").Append(appointment.StartDateTime.ToShortDateString());
            else
                text.Append("\n").Append(appointment.StartDateTime.ToString("g")).Append(" - ").Append(appointment.EndDateTime.ToString("g"));
            if (!string.IsNullOrEmpty(appointment.Location))
                text.Append("\n").Append(appointment.Location);
            if (!string.IsNullOrEmpty(appointment.Description))
                text.Append("\n\n").Append(appointment.Description);
            return text.ToString();
        }
    
        /// <summary>
        /// Opens a new message in the mail program with the addresses, subject and body (a
        /// mailto link; the mail program attaches no files from such a link, so the attached
        /// files are named at the end of the body).
        /// </summary>
        public static void SendEmail(string to, string cc, string bcc, string subject, string body, IEnumerable<string> attachments)
        {
            StringBuilder text = new StringBuilder(body ?? string.Empty);
            if (attachments != null)
            {
                foreach (string file in attachments)
                    text.Append("\n").Append(file);
            }
            List<string> fields = new List<string>();
            if (!string.IsNullOrEmpty(cc))
                fields.Add("cc=" + Uri.EscapeDataString(cc));
            if (!string.IsNullOrEmpty(bcc))
                fields.Add("bcc=" + Uri.EscapeDataString(bcc));
            if (!string.IsNullOrEmpty(subject))
                fields.Add("subject=" + Uri.EscapeDataString(subject));
            if (text.Length > 0)
                fields.Add("body=" + Uri.EscapeDataString(text.ToString()));
            string link = "mailto:" + Uri.EscapeUriString(to ?? string.Empty);
            if (fields.Count > 0)
                link += "?" + string.Join("&", fields.ToArray());
            OpenWebPage(link);
        }

        /// <summary>
        /// Gets the body of an e-mail about a task: the item name and title, its start and due dates when set, then its details (as plain text when asked).
        /// </summary>
        public static string GetTaskEmailBody(Appointment task, string itemName, bool plainText)
        {
            TaskData data = GetTaskData(task);
            StringBuilder text = new StringBuilder(itemName + ": " + task.Subject);
            if (task.StartDateTime.Year > 1)
                text.Append("\n").Append(SR.GetString("START_DATE")).Append(": ").Append(GetFormattedDateTimeString(task.StartDateTime, task.AllDayEvent, false));
            if (task.EndDateTime.Year > 1)
                text.Append("\n").Append(SR.GetString("DUE_DATE")).Append(": ").Append(GetFormattedDateTimeString(task.EndDateTime, task.AllDayEvent, false));
            string details = data != null ? data.Details : task.Description;
            if (!string.IsNullOrEmpty(details))
                text.Append("\n\n").Append(plainText ? HtmlToPlainText(details) : details);
            return text.ToString();
        }

        /// <summary>
        /// Gets the files attached to a task or an event (none for other items).
        /// </summary>
        public static List<string> GetAttachedFiles(Appointment appointment)
        {
            TaskData task = GetTaskData(appointment);
            if (task != null)
                return new List<string>(task.FileLinks);
            EventData data = appointment.Tag is SerializableEventData ? GetEventData(appointment) : null;
            return data != null ? new List<string>(data.FileLinks) : new List<string>();
        }

        /// <summary>
        /// Prints the details of the contacts (name, e-mail addresses, phone numbers), one block a
        /// contact, on the default printer.
        /// </summary>
        public static System.Threading.Tasks.Task PrintContactDetails(List<ContactData> contacts)
        {
            List<string> lines = new List<string>();
            foreach (ContactData contact in contacts)
            {
                lines.Add(contact.FileAs.Length > 0 ? contact.FileAs : contact.FullName);
                foreach (string email in contact.GetEmailAddresses())
                    lines.Add("    " + email);
                foreach (PhoneType type in Enum.GetValues(typeof(PhoneType)))
                {
                    string phone = contact.GetPhoneNumber(type);
                    if (phone.Length > 0)
                        lines.Add("    " + type + ": " + phone);
                }
                lines.Add(string.Empty);
            }
            return System.Threading.Tasks.Task.Run(() =>
            {
                using (PrintDocument document = new PrintDocument())
                using (Font font = new Font(FontFamily.GenericSansSerif, 10f))
                {
                    int next = 0;
                    document.DocumentName = "Contacts";
                    document.PrintPage += (sender, e) =>
                    {
                        float y = e.MarginBounds.Top;
                        while (next < lines.Count && y + font.Height <= e.MarginBounds.Bottom)
                        {
                            e.Graphics.DrawString(lines[next++], font, Brushes.Black, e.MarginBounds.Left, y);
                            y += font.Height;
                        }
                        e.HasMorePages = next < lines.Count;
                    };
                    document.Print();
                }
            });
        }
    }
}
