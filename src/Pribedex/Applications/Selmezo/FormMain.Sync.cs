using System;
using System.IO;
using Infragistics.Win.UltraWinSchedule;
using Pribedex.Applications.Selmezo.Data;

namespace Pribedex.Applications.Selmezo
{
    /// <summary>
    /// The main window's links to outside calendars: syncing with a calendar service and
    /// subscribing to calendar files.
    /// </summary>
    public partial class FormMain
    {
        /// <summary>The commands that add outside calendars and task lists, added to the File menu.</summary>
        private static readonly string[] SYNC_ADD_COMMANDS = { "Add Google Calendar", "Add Google Tasks", "Add Exchange Calendar", "Add Public Calendars" };

        /// <summary>The commands that sync with outside services, added to the Tools menu.</summary>
        private static readonly string[] SYNC_TOOL_COMMANDS = { "Sync Contacts with Google" };

        partial void InitializeSyncCommands()
        {
            AddMenuCommands("File", SYNC_ADD_COMMANDS);
            AddMenuCommands("Tools", SYNC_TOOL_COMMANDS);
        }

        partial void ProcessSyncToolClick(string key)
        {
            switch (key)
            {
                case "Add Google Calendar":
                    ShowItemScreen(new FormAddGoogleCalendar(this));
                    break;
                case "Add Google Tasks":
                    ShowItemScreen(new FormAddGoogleTasks());
                    break;
                case "Add Exchange Calendar":
                    ShowItemScreen(new FormAddExchangeCalendar(this));
                    break;
                case "Add Public Calendars":
                    ShowItemScreen(new FormAddPublicCalendars(m_calendarInfo, this.Synchronizer));
                    break;
                case "Sync Contacts with Google":
                    ShowItemScreen(new FormSyncContactsWithGoogle());
                    break;
            }
            // The add screens put calendars straight into the calendar info; the lists show them now.
            if (Array.IndexOf(SYNC_ADD_COMMANDS, key) >= 0)
            {
                UpdateCalendarList();
            }
        }

        /// <summary>
        /// Syncs a calendar with the outside calendar service it is linked to, if any.
        /// </summary>
        public void Sync(Owner calendar)
        {
            if (GoogleCalendar.IsGoogleCalendar(calendar))
            {
                this.Synchronizer.SyncWithGoogle(calendar);
            }
        }

        /// <summary>
        /// Adds a calendar subscribed to an iCalendar address (webcal:// is read as http://) and
        /// reads it in once.
        /// </summary>
        /// <param name="url">The address of the calendar file.</param>
        /// <param name="showProperties">Whether to open the new calendar's properties.</param>
        /// <returns>The new calendar.</returns>
        public Owner SubscribeWebcal(string url, bool showProperties)
        {
            string source = url.StartsWith("webcal", StringComparison.OrdinalIgnoreCase) ? "http" + url.Substring(6) : url;
            string name = Path.GetFileNameWithoutExtension(source.TrimEnd('/'));
            Owner calendar = CreateNewCalendar(string.IsNullOrEmpty(name) ? SR.GetString("SUBSCRIBE") : name, SR.GetString("SUBSCRIBE"), showProperties, false, true);
            CalendarData data = Utilities.GetCalendarData(calendar);
            data.Subscribe = new SubscribeSettings { Source = source, UpdateInterval = "Every week", LastAttempted = DateTime.Now.ToString() };
            calendar.Locked = true;
            calendar.Tag = new SerializableCalendarData(data);
            this.Synchronizer.Subscribe(calendar, true);
            return calendar;
        }
    }
}
