using System;
using Pribedex.Applications.Selmezo.Data;

namespace Pribedex.Applications.Selmezo
{
    /// <summary>
    /// Helpers of the calendar syncs with outside services.
    /// </summary>
    public static partial class Utilities
    {
        /// <summary>
        /// Gives the local time of a calendar's last sync with the outside calendar service.
        /// </summary>
        /// <param name="settings">The calendar's sync settings.</param>
        /// <param name="time">The local time of the last sync.</param>
        /// <returns>False when the calendar has never been synced (ticks of 0 or less).</returns>
        public static bool GetLastGoogleSyncLocal(GoogleSyncSettings settings, out DateTime time)
        {
            time = DateTime.MinValue;
            if (settings == null || settings.LastSyncTicks <= 0 || settings.LastSyncTicks > DateTime.MaxValue.Ticks)
            {
                return false;
            }
            time = new DateTime(settings.LastSyncTicks, DateTimeKind.Utc).ToLocalTime();
            return true;
        }

        /// <summary>
        /// Clears the outside service ids of a calendar's events once the calendar no longer syncs
        /// with that service, so a later sync takes them as new items.
        /// </summary>
        public static void CleanupSyncIds(Infragistics.Win.UltraWinSchedule.Owner calendar)
        {
            CalendarData data = GetCalendarData(calendar);
            if (data == null || data.GoogleSync != null)
                return;
            foreach (Infragistics.Win.UltraWinSchedule.Appointment appointment in calendar.CalendarInfo.Appointments)
            {
                EventData eventData = appointment.Owner == calendar && appointment.Tag is SerializableEventData ? GetEventData(appointment) : null;
                if (eventData != null)
                    eventData.GoogleId = "";
            }
        }
    }
}
