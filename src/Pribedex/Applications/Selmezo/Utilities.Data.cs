using System;
using System.Collections.Generic;
using Pribedex.Applications.Selmezo.Data;

namespace Pribedex.Applications.Selmezo
{
    /// <summary>
    /// Helpers of the data layer: undo, custom fields, licence state, item data as text, reminders, text and time, files.
    /// </summary>
    public static partial class Utilities
    {


        private static UndoStack s_undoStack;

        private static int s_sortSuspendCount;

        /// <summary>
        /// Gets or sets the custom field manager.
        /// </summary>
        public static CustomFieldManager CustomFields { get; set; }

        /// <summary>
        /// Gets or sets the licence helper; the licence checks read it.
        /// </summary>
        public static Pribedex.Utilities.Licensing.LicenseUtil LicenseUtil { get; set; }

        /// <summary>
        /// Gets or sets the undo stack (created on first use).
        /// </summary>
        public static UndoStack UndoStack
        {
            get
            {
                if (s_undoStack == null)
                {
                    s_undoStack = new UndoStack();
                }
                return s_undoStack;
            }
            set { s_undoStack = value; }
        }

        /// <summary>
        /// Gets a value indicating whether sorting of the item lists is held back.
        /// </summary>
        public static bool IsSortSuspended
        {
            get { return s_sortSuspendCount > 0; }
        }

        /// <summary>
        /// Holds back sorting of the item lists while many items change; calls nest.
        /// </summary>
        public static void SuspendSort()
        {
            s_sortSuspendCount++;
        }

        /// <summary>
        /// Ends one <see cref="SuspendSort"/>.
        /// </summary>
        public static void ResumeSort()
        {
            if (s_sortSuspendCount > 0)
            {
                s_sortSuspendCount--;
            }
        }

        /// <summary>
        /// Gets the licence state. No key is made or accepted here, so the copy is an
        /// unregistered one: a new install until the licence helper is set up, then in its trial
        /// for the helper's trial days counted from the first day the state was asked for on this
        /// machine, and an expired trial after that or when the recorded first day is after today.
        /// </summary>
        public static LicenseStatusEnum GetLicenseStatus()
        {
            if (LicenseUtil == null || LicenseUtil.TrialDayCount <= 0)
            {
                return LicenseStatusEnum.LICENSE_UNREGISTERED_NEW_INSTALL;
            }
            DateTime start = GetTrialStartDate();
            return start <= DateTime.Today && DateTime.Today < start.AddDays(LicenseUtil.TrialDayCount)
                ? LicenseStatusEnum.LICENSE_UNREGISTERED_ACTIVE_TRIAL
                : LicenseStatusEnum.LICENSE_UNREGISTERED_EXPIRED_TRIAL;
        }

        /// <summary>
        /// Gets the first day the licence state was asked for on this machine (as recorded, also
        /// when after today), recording today when none is recorded yet.
        /// </summary>
        private static DateTime GetTrialStartDate()
        {
            string folder = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Pribedex", "SelmeZo");
            string file = System.IO.Path.Combine(folder, "trial.start");
            long ticks;
            if (System.IO.File.Exists(file) && long.TryParse(System.IO.File.ReadAllText(file).Trim(), out ticks) && ticks > 0)
            {
                return new DateTime(Math.Min(ticks, DateTime.MaxValue.Ticks));
            }
            try
            {
                System.IO.Directory.CreateDirectory(folder);
                System.IO.File.WriteAllText(file, DateTime.Today.Ticks.ToString());
            }
            catch (Exception ex)
            {
                ErrorHandler.StackError(ex);
            }
            return DateTime.Today;
        }

        /// <summary>
        /// Gets the program's version as text, e.g. "1.2.3".
        /// </summary>
        public static string GetCurrentVersionString()
        {
            Version v = typeof(Utilities).Assembly.GetName().Version;
            return v.Major + "." + v.Minor + "." + v.Build;
        }

        /// <summary>
        /// Gets the program's name as shown in message box titles.
        /// </summary>
        public static string GetProgramName()
        {
            return "SelmeZo";
        }

        /// <summary>
        /// Gets the time stamp put on changed items: the current time in UTC.
        /// </summary>
        public static DateTime GetCurrentTimestamp()
        {
            return DateTime.UtcNow;
        }

        /// <summary>
        /// Gets the time stamp (UTC) of a local time.
        /// </summary>
        public static DateTime GetTimestampFromLocalTime(DateTime localTime)
        {
            return localTime.ToUniversalTime();
        }

        /// <summary>
        /// Waits the given number of milliseconds while the window keeps handling its messages.
        /// </summary>
        public static void Wait(int milliseconds)
        {
            DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
            // Only the main window's thread pumps its messages. The program's workers (reminder checker,
            // backups) are background threads of their own and just sleep: under Mono, InvokeRequired
            // can be false on them too, and a worker pumping takes the UI thread's X events.
            FormMain main = MainForm;
            System.Threading.Thread current = System.Threading.Thread.CurrentThread;
            bool worker = current.IsBackground && !current.IsThreadPoolThread;
            bool uiThread = !worker && (main != null && main.IsHandleCreated ? !main.InvokeRequired : !current.IsBackground);
            while (DateTime.Now < end)
            {
                if (uiThread)
                    System.Windows.Forms.Application.DoEvents();
                System.Threading.Thread.Sleep(Math.Max(0, Math.Min(50, (int)(end - DateTime.Now).TotalMilliseconds)));
            }
        }

        /// <summary>
        /// Compares two event data records field by field (by their saved form).
        /// </summary>
        public static bool EventDataIsDifferent(EventData a, EventData b)
        {
            return EventDataToString(a) != EventDataToString(b);
        }

        /// <summary>
        /// Compares two contacts field by field (by their saved form); a contact without link
        /// data and one with empty link data are the same.
        /// </summary>
        public static bool ContactDataIsDifferent(ContactData a, ContactData b)
        {
            ContactData x = ProtoBuf.Serializer.DeepClone(a);
            ContactData y = ProtoBuf.Serializer.DeepClone(b);
            x.ItemLinks = x.ItemLinks ?? new ItemLinkData();
            y.ItemLinks = y.ItemLinks ?? new ItemLinkData();
            return ProtoToString(x) != ProtoToString(y);
        }

        /// <summary>
        /// Writes event data as text (Base64 of its protobuf form), as kept in the database.
        /// </summary>
        public static string EventDataToString(EventData data)
        {
            return ProtoToString(data);
        }

        /// <summary>
        /// Reads event data written by <see cref="EventDataToString"/>; null when unreadable.
        /// </summary>
        public static EventData EventDataFromString(string text)
        {
            return ProtoFromString<EventData>(text);
        }

        /// <summary>
        /// Writes calendar data as text (Base64 of its protobuf form).
        /// </summary>
        public static string EventCalendarDataToString(CalendarData data)
        {
            return ProtoToString(data);
        }

        /// <summary>
        /// Reads calendar data written by <see cref="EventCalendarDataToString"/>; null when
        /// unreadable.
        /// </summary>
        public static CalendarData EventCalendarDataFromString(string text)
        {
            return ProtoFromString<CalendarData>(text);
        }

        /// <summary>
        /// Writes appearance data as text (Base64 of its protobuf form).
        /// </summary>
        public static string AppearanceDataToString(AppearanceData data)
        {
            return ProtoToString(data);
        }

        /// <summary>
        /// Reads appearance data written by <see cref="AppearanceDataToString"/>; null when
        /// unreadable.
        /// </summary>
        public static AppearanceData AppearanceDataFromString(string text)
        {
            return ProtoFromString<AppearanceData>(text);
        }

        private static string ProtoToString<T>(T data) where T : class
        {
            if (data == null)
            {
                return "";
            }
            using (System.IO.MemoryStream stream = new System.IO.MemoryStream())
            {
                ProtoBuf.Serializer.Serialize(stream, data);
                return Convert.ToBase64String(stream.ToArray());
            }
        }

        private static T ProtoFromString<T>(string text) where T : class
        {
            if (string.IsNullOrEmpty(text))
            {
                return null;
            }
            try
            {
                using (System.IO.MemoryStream stream = new System.IO.MemoryStream(Convert.FromBase64String(text)))
                {
                    return ProtoBuf.Serializer.Deserialize<T>(stream);
                }
            }
            catch (FormatException)
            {
                return null;
            }
            catch (ProtoBuf.ProtoException)
            {
                return null;
            }
        }

        /// <summary>
        /// Joins category names into one string, separated by commas.
        /// </summary>
        public static string CategoriesToString(List<string> categories)
        {
            return categories == null ? "" : string.Join(", ", categories);
        }

        /// <summary>
        /// Splits a string of category names written by <see cref="CategoriesToString"/> (commas
        /// or semicolons) into the names.
        /// </summary>
        public static List<string> CategoryNamesFromString(string categories)
        {
            List<string> names = new List<string>();
            if (!string.IsNullOrEmpty(categories))
            {
                foreach (string part in categories.Split(new char[] { ',', ';' }))
                {
                    string name = part.Trim();
                    if (name.Length > 0 && !names.Contains(name))
                    {
                        names.Add(name);
                    }
                }
            }
            return names;
        }

        /// <summary>
        /// Gets a value indicating whether a creator name is the given user (case ignored).
        /// </summary>
        public static bool IsCurrentUser(string creator, string userName)
        {
            return string.Equals(creator ?? "", userName ?? "", StringComparison.OrdinalIgnoreCase);
        }

        private static ReminderStatus FindStatus(List<ReminderStatus> statusList, string userName)
        {
            if (statusList != null)
            {
                foreach (ReminderStatus status in statusList)
                {
                    if (IsCurrentUser(status.UserName, userName))
                    {
                        return status;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Gets a user's state of the first (index 0) or second (index 1) popup reminder.
        /// </summary>
        public static ReminderStatus GetPopupReminderStatus(ReminderSettings reminder, int index, string userName)
        {
            if (reminder == null)
            {
                return null;
            }
            PopupReminderSettings popup = index == 0 ? reminder.Popup : reminder.Popup2;
            return popup == null ? null : FindStatus(popup.Status, userName);
        }

        /// <summary>
        /// Gets a user's state of the first (index 0) or second (index 1) desktop alert.
        /// </summary>
        public static ReminderStatus GetDesktopAlertStatus(ReminderSettings reminder, int index, string userName)
        {
            if (reminder == null)
            {
                return null;
            }
            DesktopAlertSettings alert = index == 0 ? reminder.DesktopAlert : reminder.DesktopAlert2;
            return alert == null ? null : FindStatus(alert.Status, userName);
        }

        /// <summary>
        /// Gets a value indicating whether the user dismissed the popup reminder.
        /// </summary>
        public static bool IsPopupReminderDismissed(ReminderSettings reminder, int index, string userName)
        {
            ReminderStatus status = GetPopupReminderStatus(reminder, index, userName);
            return status != null && status.Dismissed;
        }

        /// <summary>
        /// Gets a value indicating whether the user dismissed the desktop alert.
        /// </summary>
        public static bool IsDesktopAlertDismissed(ReminderSettings reminder, int index, string userName)
        {
            ReminderStatus status = GetDesktopAlertStatus(reminder, index, userName);
            return status != null && status.Dismissed;
        }

        /// <summary>
        /// Gets a value indicating whether the user snoozed the popup reminder.
        /// </summary>
        public static bool IsPopupReminderSnoozed(ReminderSettings reminder, int index, string userName)
        {
            ReminderStatus status = GetPopupReminderStatus(reminder, index, userName);
            return status != null && !status.Dismissed && status.SnoozeInfo != null;
        }

        /// <summary>
        /// Gets a value indicating whether the user snoozed the desktop alert.
        /// </summary>
        public static bool IsDesktopAlertSnoozed(ReminderSettings reminder, int index, string userName)
        {
            ReminderStatus status = GetDesktopAlertStatus(reminder, index, userName);
            return status != null && !status.Dismissed && status.SnoozeInfo != null;
        }

        /// <summary>
        /// Reads a length of time such as "15 minutes", "1 hour", "2 days", "1 week", "3 months",
        /// "1 year" or "0 minutes" (a number alone is minutes). Months and years are counted from
        /// <paramref name="from"/>.
        /// </summary>
        /// <returns>False when the text is not a length of time.</returns>
        public static bool StringToTimespan(DateTime from, string text, ref TimeSpan result)
        {
            return StringToTimespan(from, text, ref result, false);
        }

        /// <summary>
        /// Reads a length of time; see <see cref="StringToTimespan(DateTime, string, ref TimeSpan)"/>.
        /// </summary>
        /// <param name="allowZero">False to refuse a zero length.</param>
        public static bool StringToTimespan(DateTime from, string text, ref TimeSpan result, bool allowZero)
        {
            if (string.IsNullOrWhiteSpace(text))
            {
                return false;
            }
            string[] parts = text.Trim().Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            double amount;
            if (!double.TryParse(parts[0], System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.CurrentCulture, out amount) &&
                !double.TryParse(parts[0], System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out amount))
            {
                return false;
            }
            string unit = parts.Length > 1 ? parts[1].ToLowerInvariant() : "minutes";
            TimeSpan span;
            if (unit.StartsWith("min")) span = TimeSpan.FromMinutes(amount);
            else if (unit.StartsWith("h")) span = TimeSpan.FromHours(amount);
            else if (unit.StartsWith("d")) span = TimeSpan.FromDays(amount);
            else if (unit.StartsWith("w")) span = TimeSpan.FromDays(7 * amount);
            else if (unit.StartsWith("mo")) span = from.AddMonths((int)amount) - from;
            else if (unit.StartsWith("y")) span = from.AddYears((int)amount) - from;
            else if (unit.StartsWith("s")) span = TimeSpan.FromSeconds(amount);
            else return false;
            if (span < TimeSpan.Zero || (span == TimeSpan.Zero && !allowZero && amount != 0))
            {
                return false;
            }
            result = span;
            return true;
        }

        /// <summary>
        /// Writes a length of time in the largest whole unit, e.g. "15 minutes", "1 hour",
        /// "2 days", "1 week".
        /// </summary>
        /// <param name="span">The length of time.</param>
        /// <param name="abbreviate">True for short units ("15 min", "1 hr").</param>
        public static string TimeSpanToString(TimeSpan span, bool abbreviate)
        {
            long minutes = (long)Math.Round(Math.Abs(span.TotalMinutes));
            if (minutes != 0 && minutes % (7 * 24 * 60) == 0) return Plural(minutes / (7 * 24 * 60), abbreviate ? "wk" : "week");
            if (minutes != 0 && minutes % (24 * 60) == 0) return Plural(minutes / (24 * 60), abbreviate ? "day" : "day");
            if (minutes != 0 && minutes % 60 == 0) return Plural(minutes / 60, abbreviate ? "hr" : "hour");
            return Plural(minutes, abbreviate ? "min" : "minute");
        }

        /// <summary>
        /// Writes a length of time rounded to its largest unit, e.g. "about 3 hours" is "3 hours".
        /// </summary>
        public static string TimeSpanToRoundedString(TimeSpan span)
        {
            span = span.Duration();
            if (span.TotalDays >= 7) return Plural((long)Math.Round(span.TotalDays / 7), "week");
            if (span.TotalDays >= 1) return Plural((long)Math.Round(span.TotalDays), "day");
            if (span.TotalHours >= 1) return Plural((long)Math.Round(span.TotalHours), "hour");
            return Plural((long)Math.Round(span.TotalMinutes), "minute");
        }

        private static string Plural(long n, string unit)
        {
            return n + " " + unit + (n == 1 ? "" : "s");
        }

        /// <summary>
        /// Writes a time of day in the short time format.
        /// </summary>
        public static string GetShortTimeString(DateTime time)
        {
            return time.ToShortTimeString();
        }

        /// <summary>
        /// Writes a date, and its time unless <paramref name="dateOnly"/>.
        /// </summary>
        /// <param name="dateTime">The date and time.</param>
        /// <param name="dateOnly">True to leave the time out.</param>
        /// <param name="longDate">True for the long date format.</param>
        public static string GetFormattedDateTimeString(DateTime dateTime, bool dateOnly, bool longDate)
        {
            string date = longDate ? dateTime.ToLongDateString() : dateTime.ToShortDateString();
            return dateOnly ? date : date + " " + GetShortTimeString(dateTime);
        }

        /// <summary>
        /// Reads yes/no text: "true", "yes", "y", "1", "x" and "on" are true.
        /// </summary>
        public static bool StringToBoolean(string text)
        {
            string t = (text ?? "").Trim().ToLowerInvariant();
            return t == "true" || t == "yes" || t == "y" || t == "1" || t == "x" || t == "on";
        }

        /// <summary>
        /// Reads a colour given by name ("Red"), as "#RRGGBB" or as "R,G,B".
        /// </summary>
        /// <returns>False when the text is no colour.</returns>
        public static bool StringToColor(string text, ref System.Drawing.Color color)
        {
            string t = (text ?? "").Trim();
            if (t.Length == 0)
            {
                return false;
            }
            try
            {
                string[] rgb = t.Split(',');
                if (rgb.Length == 3)
                {
                    color = System.Drawing.Color.FromArgb(int.Parse(rgb[0].Trim()), int.Parse(rgb[1].Trim()), int.Parse(rgb[2].Trim()));
                    return true;
                }
                System.Drawing.Color c = System.Drawing.ColorTranslator.FromHtml(t);
                if (c.IsEmpty || (c.A == 0 && !c.IsKnownColor))
                {
                    return false;
                }
                color = c;
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Reads a date and a time of day into one date and time.
        /// </summary>
        /// <param name="date">The date text.</param>
        /// <param name="time">The time text; empty for midnight.</param>
        /// <param name="result">The date and time read.</param>
        /// <param name="showError">True to tell the user when the text cannot be read.</param>
        /// <returns>False when either cannot be read.</returns>
        public static bool StringToDateTime(string date, string time, ref DateTime result, bool showError = false)
        {
            DateTime d;
            TimeSpan t = TimeSpan.Zero;
            if (!DateTime.TryParse(date, out d) || (!string.IsNullOrWhiteSpace(time) && !StringToTimeOfDay(time, ref t, false)))
            {
                if (showError)
                {
                    FormMessageBox.Show(SR.GetString("DATE_AND_TIME") + ": " + (date + " " + time).Trim(), SR.GetString("ERROR"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                }
                return false;
            }
            result = d.Date + t;
            return true;
        }

        /// <summary>
        /// Reads a date and time written in one string.
        /// </summary>
        /// <param name="text">The date and time text.</param>
        /// <param name="result">The date and time read.</param>
        /// <param name="dateOnly">True to keep only the date.</param>
        /// <returns>False when the text cannot be read.</returns>
        public static bool StringToDateTime(string text, ref DateTime result, bool dateOnly)
        {
            DateTime d;
            if (!DateTime.TryParse(text, out d) && !DateTime.TryParse(text, System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out d))
            {
                return false;
            }
            result = dateOnly ? d.Date : d;
            return true;
        }

        /// <summary>
        /// Reads a time of day such as "9:30", "9:30 PM" or "21:30".
        /// </summary>
        /// <param name="text">The text.</param>
        /// <param name="result">The time after midnight.</param>
        /// <param name="allowMidnightEnd">True to read "24:00" as the end of the day.</param>
        public static bool StringToTimeOfDay(string text, ref TimeSpan result, bool allowMidnightEnd)
        {
            string t = (text ?? "").Trim();
            if (allowMidnightEnd && t == "24:00")
            {
                result = TimeSpan.FromDays(1);
                return true;
            }
            DateTime parsed;
            if (DateTime.TryParse("2000-01-01 " + t, System.Globalization.CultureInfo.CurrentCulture, System.Globalization.DateTimeStyles.None, out parsed) ||
                DateTime.TryParse("2000-01-01 " + t, System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out parsed))
            {
                result = parsed.TimeOfDay;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Gets the date with the time of day read from text (midnight when unreadable).
        /// </summary>
        public static DateTime GetDateTime(DateTime date, string time)
        {
            TimeSpan t = TimeSpan.Zero;
            StringToTimeOfDay(time, ref t, true);
            return date.Date + t;
        }

        /// <summary>
        /// Gets a value indicating whether text is a well-formed e-mail address.
        /// </summary>
        public static bool IsValidEmailAddress(string address)
        {
            return !string.IsNullOrEmpty(address) &&
                System.Text.RegularExpressions.Regex.IsMatch(address.Trim(), @"^[^@\s]+@[^@\s]+\.[^@\s]+$");
        }

        /// <summary>
        /// Turns HTML into plain text: line breaks for breaks and block ends, tags dropped,
        /// entities decoded. Text without tags comes back as it is.
        /// </summary>
        public static string HtmlToPlainText(string html)
        {
            if (string.IsNullOrEmpty(html) || html.IndexOf('<') < 0)
            {
                return html ?? "";
            }
            string text = System.Text.RegularExpressions.Regex.Replace(html, @"<(script|style|head)[^>]*>.*?</\1>", "",
                System.Text.RegularExpressions.RegexOptions.Singleline | System.Text.RegularExpressions.RegexOptions.IgnoreCase);
            text = System.Text.RegularExpressions.Regex.Replace(text, @"<br\s*/?>|</p>|</div>|</li>|</tr>", "\r\n",
                System.Text.RegularExpressions.RegexOptions.IgnoreCase);
            text = System.Text.RegularExpressions.Regex.Replace(text, @"<[^>]*>", "");
            return System.Net.WebUtility.HtmlDecode(text).Trim();
        }

        /// <summary>
        /// Makes a web request with the given method, content type and body.
        /// </summary>
        public static System.Net.HttpWebRequest CreateWebRequest(string url, string method, string contentType, string body)
        {
            System.Net.HttpWebRequest request = (System.Net.HttpWebRequest)System.Net.WebRequest.Create(url);
            request.Method = method;
            request.ContentType = contentType;
            if (!string.IsNullOrEmpty(body))
            {
                byte[] bytes = System.Text.Encoding.UTF8.GetBytes(body);
                request.ContentLength = bytes.Length;
                using (System.IO.Stream stream = request.GetRequestStream())
                {
                    stream.Write(bytes, 0, bytes.Length);
                }
            }
            return request;
        }

        /// <summary>
        /// Gets a value indicating whether the ranges [a1, a2] and [b1, b2] overlap.
        /// </summary>
        public static bool SegmentsIntersect(int a1, int a2, int b1, int b2)
        {
            return Math.Max(a1, b1) <= Math.Min(a2, b2);
        }

        /// <summary>
        /// Makes a colour lighter (factor above 1) or darker (below 1).
        /// </summary>
        public static System.Drawing.Color AdjustBrightness(System.Drawing.Color color, float factor)
        {
            Func<int, int> f = c => Math.Max(0, Math.Min(255, factor <= 1 ? (int)(c * factor) : (int)(c + (255 - c) * (factor - 1))));
            return System.Drawing.Color.FromArgb(color.A, f(color.R), f(color.G), f(color.B));
        }

        /// <summary>
        /// Gets a value indicating whether two saved appearances differ (null differs from any
        /// appearance but another null).
        /// </summary>
        public static bool AppearancesAreDifferent(AppearanceData a, AppearanceData b)
        {
            if (a == null || b == null)
            {
                return !(a == null && b == null);
            }
            return a.BackColorArgb1 != b.BackColorArgb1 || a.BackColorArgb2 != b.BackColorArgb2 ||
                a.BackGradientStyle != b.BackGradientStyle || a.FontColorArgb != b.FontColorArgb ||
                (a.FontName ?? "") != (b.FontName ?? "") || a.FontSize != b.FontSize ||
                a.Bold != b.Bold || a.Italic != b.Italic || a.Underline != b.Underline || a.TextAlign != b.TextAlign;
        }

        /// <summary>
        /// Describes how a task repeats, e.g. "Repeats every 2 weeks after completion"; empty
        /// when it does not repeat.
        /// </summary>
        public static string GetTaskRepeatDescription(TaskData data)
        {
            if (data == null || data.Repeat == null || data.Repeat.RepeatValue <= 0)
            {
                return "";
            }
            string unit = data.Repeat.RepeatType.ToString().ToLowerInvariant();
            if (data.Repeat.RepeatValue == 1)
            {
                unit = unit.TrimEnd('s');
            }
            return "Repeats every " + (data.Repeat.RepeatValue == 1 ? "" : data.Repeat.RepeatValue + " ") + unit +
                (data.Repeat.CalculateUsingCompletionDate ? " after completion" : "");
        }

        /// <summary>
        /// Gets the user name and (decrypted) password of the e-mail account in the settings.
        /// </summary>
        public static void GetEmailCredentials(ref string username, ref string password)
        {
            username = ProgramSettings.EmailUsername;
            password = Pribedex.Utilities.Licensing.Encryption.EncryptDecrypt(ProgramSettings.EmailEncryptedPassword,
                LicenseUtil == null ? "" : LicenseUtil.SystemKey, false);
        }

        /// <summary>
        /// Gets the user name and (decrypted) password of the text and voice message service
        /// account in the settings.
        /// </summary>
        public static void GetSmsVoiceServiceCredentials(ref string username, ref string password)
        {
            username = ProgramSettings.SMSUsername;
            password = Pribedex.Utilities.Licensing.Encryption.EncryptDecrypt(ProgramSettings.SMSEncryptedPassword,
                LicenseUtil == null ? "" : LicenseUtil.SystemKey, false);
        }

        /// <summary>
        /// Reads a CSV file (first line: column names) into a table of text columns. Quoted
        /// fields may hold commas, doubled quotes and line breaks.
        /// </summary>
        public static System.Data.DataTable ParseCsvFile(string fileName)
        {
            System.Data.DataTable table = new System.Data.DataTable(System.IO.Path.GetFileNameWithoutExtension(fileName));
            List<List<string>> rows = ParseCsv(System.IO.File.ReadAllText(fileName));
            if (rows.Count == 0)
            {
                return table;
            }
            foreach (string name in rows[0])
            {
                string column = name.Trim();
                string unique = column;
                for (int i = 2; table.Columns.Contains(unique); i++)
                {
                    unique = column + " " + i;
                }
                table.Columns.Add(unique, typeof(string));
            }
            for (int r = 1; r < rows.Count; r++)
            {
                if (rows[r].Count == 1 && rows[r][0].Length == 0)
                {
                    continue;
                }
                System.Data.DataRow row = table.NewRow();
                for (int c = 0; c < table.Columns.Count; c++)
                {
                    row[c] = c < rows[r].Count ? rows[r][c] : "";
                }
                table.Rows.Add(row);
            }
            return table;
        }

        private static List<List<string>> ParseCsv(string text)
        {
            List<List<string>> rows = new List<List<string>>();
            List<string> row = new List<string>();
            System.Text.StringBuilder field = new System.Text.StringBuilder();
            bool quoted = false;
            for (int i = 0; i < text.Length; i++)
            {
                char c = text[i];
                if (quoted)
                {
                    if (c == '"' && i + 1 < text.Length && text[i + 1] == '"')
                    {
                        field.Append('"');
                        i++;
                    }
                    else if (c == '"')
                    {
                        quoted = false;
                    }
                    else
                    {
                        field.Append(c);
                    }
                }
                else if (c == '"')
                {
                    quoted = true;
                }
                else if (c == ',')
                {
                    row.Add(field.ToString());
                    field.Clear();
                }
                else if (c == '\r' || c == '\n')
                {
                    if (c == '\r' && i + 1 < text.Length && text[i + 1] == '\n')
                    {
                        i++;
                    }
                    row.Add(field.ToString());
                    field.Clear();
                    rows.Add(row);
                    row = new List<string>();
                }
                else
                {
                    field.Append(c);
                }
            }
            if (field.Length > 0 || row.Count > 0)
            {
                row.Add(field.ToString());
                rows.Add(row);
            }
            return rows;
        }

        /// <summary>
        /// Makes sure a file can be read as an iCalendar file: a file that holds calendar lines
        /// but lacks the BEGIN:VCALENDAR / END:VCALENDAR frame is copied with the frame added.
        /// </summary>
        /// <returns>The file to read: the file itself, or the framed copy.</returns>
        public static string ValidateICSFile(string fileName)
        {
            string text = System.IO.File.ReadAllText(fileName);
            bool hasBegin = text.IndexOf("BEGIN:VCALENDAR", StringComparison.OrdinalIgnoreCase) >= 0;
            bool hasEnd = text.IndexOf("END:VCALENDAR", StringComparison.OrdinalIgnoreCase) >= 0;
            if (hasBegin && hasEnd)
            {
                return fileName;
            }
            string body = text.Trim();
            if (!hasBegin)
            {
                body = "BEGIN:VCALENDAR\r\nVERSION:2.0\r\n" + body;
            }
            if (!hasEnd)
            {
                body = body + "\r\nEND:VCALENDAR";
            }
            string copy = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "Selmezo_" + Guid.NewGuid().ToString("N") + ".ics");
            System.IO.File.WriteAllText(copy, body + "\r\n");
            return copy;
        }

        /// <summary>
        /// Gets the style sheet of the details shown for an item (printed when
        /// <paramref name="forPrinting"/>).
        /// </summary>
        public static string GetDetailsCss(bool forPrinting)
        {
            string size = forPrinting ? "10pt" : "9pt";
            return "<style type=\"text/css\">" +
                "body { font-family: Segoe UI, Arial, sans-serif; font-size: " + size + "; }" +
                "h1 { font-size: 140%; margin: 0 0 4px 0; }" +
                "td.label { color: #555555; padding-right: 8px; vertical-align: top; }" +
                "</style>";
        }
    }
}
