using System;
using System.IO;
using System.Linq;
using System.Net;
using Infragistics.Win.UltraWinSchedule;
using Pribedex.Applications.Selmezo.Data;

namespace Pribedex.Applications.Selmezo
{
    /// <summary>
    /// The operations of the synchronizer on calendars.
    /// </summary>
    public partial class CalendarSynchronizer
    {
        /// <summary>
        /// Handles a change of the progress of the running operation.
        /// </summary>
        public delegate void CurrentPercentCompleteChangeEventHandler(object sender, SynchronizerEventArgs e);

        /// <summary>
        /// Occurs when the progress of the running operation changes.
        /// </summary>
        public event CurrentPercentCompleteChangeEventHandler CurrentPercentCompleteChangeEvent;

        /// <summary>
        /// Gets the progress of the running operation, 0 to 100.
        /// </summary>
        public int CurrentPercentComplete { get; private set; }

        /// <summary>
        /// Sets the progress and raises <see cref="CurrentPercentCompleteChangeEvent"/>.
        /// </summary>
        protected void ReportProgress(CalendarSynchronizerJobType jobType, int percent, string message)
        {
            this.CurrentPercentComplete = Math.Max(0, Math.Min(100, percent));
            CurrentPercentCompleteChangeEvent?.Invoke(this, new SynchronizerEventArgs(jobType, this.CurrentPercentComplete, message));
        }

        /// <summary>
        /// Writes a calendar to its publish destination (a file path, or a web or FTP address)
        /// as an iCalendar file, and notes when it was tried and done.
        /// </summary>
        /// <param name="calendar">The calendar.</param>
        /// <param name="suppressErrors">True to report no error to the user.</param>
        /// <returns>True when published.</returns>
        public bool Publish(Owner calendar, bool suppressErrors)
        {
            CalendarData data = Utilities.GetCalendarData(calendar);
            if (data == null || data.Publish == null || string.IsNullOrEmpty(data.Publish.Destination))
            {
                return false;
            }
            PublishSettings settings = data.Publish;
            settings.LastAttempted = DateTime.Now.ToString();
            ReportProgress(CalendarSynchronizerJobType.PUBLISH, 0, calendar.Name);
            try
            {
                Uri uri;
                bool remote = Uri.TryCreate(settings.Destination, UriKind.Absolute, out uri) && !uri.IsFile;
                string file = remote ? Path.Combine(Path.GetTempPath(), "Selmezo_" + Guid.NewGuid().ToString("N") + ".ics") : settings.Destination;
                CalendarImportExport.ExportICalendar(Utilities.CalendarInfo, calendar, file, settings.IncludeReminders,
                    settings.IncludeAppearance, settings.ExcludeOlderEvents, suppressErrors).Wait();
                if (remote)
                {
                    using (WebClient client = new WebClient())
                    {
                        client.Credentials = GetCredentials(settings.Authentication);
                        string method = uri.Scheme.StartsWith("ftp", StringComparison.OrdinalIgnoreCase) ? WebRequestMethods.Ftp.UploadFile : "PUT";
                        try
                        {
                            client.UploadFile(uri, method, file);
                        }
                        catch (WebException ex) when (!suppressErrors && IsRefused(ex))
                        {
                            AuthenticationSettings authentication = settings.Authentication;
                            client.Credentials = AskForCredentials(uri, ref authentication) ?? throw ex;
                            settings.Authentication = authentication;
                            client.UploadFile(uri, method, file);
                        }
                    }
                    File.Delete(file);
                }
                settings.LastCompleted = DateTime.Now.ToString();
                return true;
            }
            catch (Exception ex)
            {
                ErrorHandler.StackError(ex);
                if (!suppressErrors)
                {
                    ErrorHandler.DisplayError(ex);
                }
                return false;
            }
            finally
            {
                ReportProgress(CalendarSynchronizerJobType.PUBLISH, 100, calendar.Name);
            }
        }

        /// <summary>
        /// Reads a calendar's subscribed source (a file path, or a web or FTP address) into the
        /// calendar, and notes when it was tried and done.
        /// </summary>
        /// <param name="calendar">The calendar.</param>
        /// <param name="suppressErrors">True to report no error to the user.</param>
        /// <returns>True when read.</returns>
        public bool Subscribe(Owner calendar, bool suppressErrors)
        {
            CalendarData data = Utilities.GetCalendarData(calendar);
            if (data == null || data.Subscribe == null || string.IsNullOrEmpty(data.Subscribe.Source))
            {
                return false;
            }
            SubscribeSettings settings = data.Subscribe;
            settings.LastAttempted = DateTime.Now.ToString();
            ReportProgress(CalendarSynchronizerJobType.SUBSCRIBE, 0, calendar.Name);
            string file = settings.Source;
            bool downloaded = false;
            try
            {
                Uri uri;
                string source = settings.Source.StartsWith("webcal://", StringComparison.OrdinalIgnoreCase) ? "http://" + settings.Source.Substring(9) : settings.Source;
                if (Uri.TryCreate(source, UriKind.Absolute, out uri) && !uri.IsFile)
                {
                    file = Path.Combine(Path.GetTempPath(), "Selmezo_" + Guid.NewGuid().ToString("N") + ".ics");
                    using (WebClient client = new WebClient())
                    {
                        client.Credentials = GetCredentials(settings.Authentication);
                        try
                        {
                            client.DownloadFile(uri, file);
                        }
                        catch (WebException ex) when (!suppressErrors && IsRefused(ex))
                        {
                            AuthenticationSettings authentication = settings.Authentication;
                            client.Credentials = AskForCredentials(uri, ref authentication) ?? throw ex;
                            settings.Authentication = authentication;
                            client.DownloadFile(uri, file);
                        }
                    }
                    downloaded = true;
                }
                CalendarImportExport.ImportICalendar(Utilities.CalendarInfo, calendar, null, file, false, settings.IncludeReminders,
                    settings.IncludeAppearance, false, false, data.Visible, settings.ExcludeOlderEvents, suppressErrors).Wait();
                settings.LastCompleted = DateTime.Now.ToString();
                return true;
            }
            catch (Exception ex)
            {
                ErrorHandler.StackError(ex);
                if (!suppressErrors)
                {
                    ErrorHandler.DisplayError(ex);
                }
                return false;
            }
            finally
            {
                if (downloaded && File.Exists(file))
                {
                    File.Delete(file);
                }
                ReportProgress(CalendarSynchronizerJobType.SUBSCRIBE, 100, calendar.Name);
            }
        }

        /// <summary>
        /// Syncs a calendar with the outside calendar service it is linked to, through the
        /// program's sign-in (<see cref="GoogleCalendar"/>): reads the service calendar's events
        /// in (unless the calendar only shares to the service) and sends the local events the
        /// service lacks (unless it only takes from it), then notes when it was done. A failure,
        /// such as the sign-in's refusal, is shown to the user.
        /// </summary>
        /// <returns>True when synced.</returns>
        public bool SyncWithGoogle(Owner calendar)
        {
            CalendarData data = Utilities.GetCalendarData(calendar);
            if (data == null || data.GoogleSync == null)
            {
                return false;
            }
            GoogleSyncSettings settings = data.GoogleSync;
            ReportProgress(CalendarSynchronizerJobType.GOOGLE_SYNC, 0, calendar.Name);
            try
            {
                // The service calls (sign-in and requests) run off this thread, which waits for
                // them; the calendar is changed here.
                if (settings.SyncDirection != GoogleSyncSettings.SyncDirectionType.ShareToGoogle)
                {
                    GoogleCalendar.ReadEvents(calendar, System.Threading.Tasks.Task.Run(() => GoogleCalendar.GetEventsAsync(settings.CalendarAddress)).GetAwaiter().GetResult());
                }
                if (settings.SyncDirection != GoogleSyncSettings.SyncDirectionType.OneWayFromGoogle)
                {
                    foreach (Appointment appointment in Utilities.CalendarInfo.Appointments.Cast<Appointment>().Where(a => a.Owner == calendar).ToList())
                    {
                        EventData eventData = Utilities.GetEventData(appointment);
                        if (eventData != null && string.IsNullOrEmpty(eventData.GoogleId))
                        {
                            Google.Apis.Calendar.v3.Data.Event body = GoogleCalendar.ToGoogleEvent(appointment);
                            eventData.GoogleId = System.Threading.Tasks.Task.Run(() => GoogleCalendar.InsertEventAsync(body, settings.CalendarAddress)).GetAwaiter().GetResult();
                        }
                    }
                }
                settings.LastSyncTicks = DateTime.UtcNow.Ticks;
                settings.LastSync = DateTime.Now.ToString();
                return true;
            }
            catch (Exception ex)
            {
                ErrorHandler.StackError(ex);
                ErrorHandler.DisplayError(ex);
                return false;
            }
            finally
            {
                ReportProgress(CalendarSynchronizerJobType.GOOGLE_SYNC, 100, calendar.Name);
            }
        }

        /// <summary>
        /// Returns true when the server refused the request for want of a login.
        /// </summary>
        private static bool IsRefused(WebException ex)
        {
            HttpWebResponse response = ex.Response as HttpWebResponse;
            FtpWebResponse ftpResponse = ex.Response as FtpWebResponse;
            return (response != null && response.StatusCode == HttpStatusCode.Unauthorized) ||
                (ftpResponse != null && ftpResponse.StatusCode == FtpStatusCode.NotLoggedIn);
        }

        /// <summary>
        /// Asks the user for the login of a server (<see cref="FormConnectToServer"/>); the user
        /// name, SSL choice and, when the user wants it kept, the password go into the
        /// calendar's authentication settings. Returns null when the user works offline.
        /// </summary>
        private static ICredentials AskForCredentials(Uri uri, ref AuthenticationSettings authentication)
        {
            if (FormConnectToServer.WorkOffline)
            {
                return null;
            }
            if (authentication == null)
            {
                authentication = new AuthenticationSettings();
            }
            string key = Utilities.LicenseUtil == null ? "" : Utilities.LicenseUtil.SystemKey;
            using (FormConnectToServer form = authentication.SavePassword && authentication.EncryptedPassword.Length > 0
                ? new FormConnectToServer(uri, authentication.Username, Pribedex.Utilities.Licensing.Encryption.EncryptDecrypt(authentication.EncryptedPassword, key, false), authentication.UseSSL)
                : new FormConnectToServer(uri, authentication.Username, authentication.UseSSL))
            {
                if (form.ShowDialog(Utilities.MainForm) != System.Windows.Forms.DialogResult.OK)
                {
                    return null;
                }
                authentication.Username = form.Username;
                authentication.UseSSL = form.UseSSL;
                authentication.SavePassword = form.RememberPassword;
                authentication.EncryptedPassword = form.RememberPassword ? Pribedex.Utilities.Licensing.Encryption.EncryptDecrypt(form.Password, key, true) : "";
                return new NetworkCredential(form.Username, form.Password);
            }
        }

        private static ICredentials GetCredentials(AuthenticationSettings authentication)
        {
            if (authentication == null || string.IsNullOrEmpty(authentication.Username))
            {
                return CredentialCache.DefaultCredentials;
            }
            string password = Pribedex.Utilities.Licensing.Encryption.EncryptDecrypt(authentication.EncryptedPassword,
                Utilities.LicenseUtil == null ? "" : Utilities.LicenseUtil.SystemKey, false);
            return new NetworkCredential(authentication.Username, password);
        }
    }

    /// <summary>
    /// Data of the progress event of the <see cref="CalendarSynchronizer"/>.
    /// </summary>
    public class SynchronizerEventArgs : EventArgs
    {
        /// <summary>
        /// Initializes a new instance with the progress and what is being done.
        /// </summary>
        public SynchronizerEventArgs(CalendarSynchronizerJobType jobType, int percentComplete, string message)
        {
            this.JobType = jobType;
            this.CurrentPercentComplete = percentComplete;
            this.Message = message ?? "";
        }

        /// <summary>
        /// Gets the kind of operation running.
        /// </summary>
        public CalendarSynchronizerJobType JobType { get; private set; }

        /// <summary>
        /// Gets the progress, 0 to 100.
        /// </summary>
        public int CurrentPercentComplete { get; private set; }

        /// <summary>
        /// Gets what is being done.
        /// </summary>
        public string Message { get; private set; }
    }
}
