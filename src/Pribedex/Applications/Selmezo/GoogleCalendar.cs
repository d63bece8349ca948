using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Google.Apis.Calendar.v3;
using Google.Apis.Calendar.v3.Data;
using Google.Apis.Services;
using Infragistics.Win.UltraWinSchedule;
using Pribedex.Applications.Selmezo.Data;

namespace Pribedex.Applications.Selmezo
{
    /// <summary>
    /// The link between local calendars and the outside calendar service: finds the local copy of
    /// a service calendar, reads the calendar list and a calendar's events, and sends new and
    /// changed events. Requests go through the signed-in account (<see cref="ClientCredentials"/>);
    /// without a sign-in they fail.
    /// </summary>
    public static class GoogleCalendar
    {
        /// <summary>Key of the combo item for a one-way sync from the service.</summary>
        public const string ONE_WAY_FROM_GOOGLE = "1-way: Google Calendar to SelmeZo";

        /// <summary>Key of the combo item for a one-way sync to the service.</summary>
        public const string ONE_WAY_TO_GOOGLE = "1-way: SelmeZo to Google Calendar";

        private static CalendarService m_service = null;

        /// <summary>
        /// Forgets the service connection, so the next request signs in again.
        /// </summary>
        public static void ResetAuthentication()
        {
            m_service = null;
        }

        /// <summary>
        /// Returns the service connection, signing in on first use.
        /// </summary>
        private static async Task<CalendarService> GetServiceAsync()
        {
            if (m_service == null)
            {
                var credential = await ClientCredentials.GetCredentialAsync();
                if (credential == null)
                {
                    throw new InvalidOperationException("Not signed in to the calendar service.");
                }
                m_service = new CalendarService(new BaseClientService.Initializer { HttpClientInitializer = credential, ApplicationName = "SelmeZo" });
            }
            return m_service;
        }

        /// <summary>
        /// Reads the calendars of the signed-in account.
        /// </summary>
        public static async Task<IList<CalendarListEntry>> GetCalendarListAsync()
        {
            CalendarService service = await GetServiceAsync();
            List<CalendarListEntry> calendars = new List<CalendarListEntry>();
            string pageToken = null;
            do
            {
                CalendarListResource.ListRequest request = service.CalendarList.List();
                request.PageToken = pageToken;
                CalendarList page = await request.ExecuteAsync();
                if (page.Items != null)
                {
                    calendars.AddRange(page.Items);
                }
                pageToken = page.NextPageToken;
            }
            while (!string.IsNullOrEmpty(pageToken));
            return calendars;
        }

        /// <summary>
        /// Reads the events of a service calendar (signing in on first use).
        /// </summary>
        public static async Task<IList<Event>> GetEventsAsync(string calendarId)
        {
            CalendarService service = await GetServiceAsync();
            List<Event> events = new List<Event>();
            string pageToken = null;
            do
            {
                EventsResource.ListRequest request = service.Events.List(calendarId);
                request.PageToken = pageToken;
                Events page = await request.ExecuteAsync();
                if (page.Items != null)
                {
                    events.AddRange(page.Items);
                }
                pageToken = page.NextPageToken;
            }
            while (!string.IsNullOrEmpty(pageToken));
            return events;
        }

        /// <summary>
        /// Adds an event to a service calendar (signing in on first use) and returns the id the
        /// service gave it.
        /// </summary>
        public static async Task<string> InsertEventAsync(Event body, string calendarId)
        {
            CalendarService service = await GetServiceAsync();
            Event created = await service.Events.Insert(body, calendarId).ExecuteAsync();
            return created.Id;
        }

        /// <summary>
        /// Makes the service's form of a local event: title, description, place and times.
        /// </summary>
        public static Event ToGoogleEvent(Appointment appointment)
        {
            Event body = new Event
            {
                Summary = appointment.Subject,
                Description = appointment.Description,
                Location = appointment.Location,
            };
            if (appointment.AllDayEvent)
            {
                body.Start = new EventDateTime { Date = appointment.StartDateTime.ToString("yyyy-MM-dd") };
                body.End = new EventDateTime { Date = appointment.EndDateTime.ToString("yyyy-MM-dd") };
            }
            else
            {
                body.Start = new EventDateTime { DateTime = appointment.StartDateTime };
                body.End = new EventDateTime { DateTime = appointment.EndDateTime };
            }
            return body;
        }

        /// <summary>
        /// Brings the events read from a service calendar into the local calendar synced with
        /// it: an event is matched by its service id, added when new and removed when the
        /// service has cancelled it.
        /// </summary>
        public static void ReadEvents(Owner calendar, IList<Event> events)
        {
            foreach (Event item in events)
            {
                Appointment appointment = null;
                foreach (Appointment local in Utilities.CalendarInfo.Appointments)
                {
                    EventData data = local.Owner == calendar ? Utilities.GetEventData(local) : null;
                    if (data != null && data.GoogleId == item.Id)
                    {
                        appointment = local;
                        break;
                    }
                }
                if (item.Status == "cancelled" || item.Start == null || item.End == null)
                {
                    if (appointment != null)
                    {
                        Utilities.CalendarInfo.Appointments.Remove(appointment);
                    }
                    continue;
                }
                bool allDay = item.Start.DateTime == null;
                DateTime start = allDay ? DateTime.Parse(item.Start.Date) : item.Start.DateTime.Value;
                DateTime end = allDay ? DateTime.Parse(item.End.Date) : item.End.DateTime.Value;
                if (appointment == null)
                {
                    appointment = Utilities.CalendarInfo.Appointments.Add(start, end, item.Summary ?? "");
                    appointment.Owner = calendar;
                    appointment.Tag = new SerializableEventData(new EventData { UID = Guid.NewGuid().ToString(), GoogleId = item.Id });
                }
                appointment.Subject = item.Summary ?? "";
                appointment.Description = item.Description ?? "";
                appointment.Location = item.Location ?? "";
                appointment.AllDayEvent = allDay;
                appointment.StartDateTime = start;
                appointment.EndDateTime = end;
            }
        }

        /// <summary>
        /// Returns the local calendar synced with a service calendar, or null when there is none.
        /// </summary>
        public static Owner GetLocalCalendar(CalendarListEntry calendar)
        {
            if (calendar == null || Utilities.CalendarInfo == null)
            {
                return null;
            }
            foreach (Owner owner in Utilities.CalendarInfo.Owners)
            {
                CalendarData data = owner.Tag is SerializableCalendarData ? Utilities.GetCalendarData(owner) : null;
                if (data != null && data.GoogleSync != null && data.GoogleSync.CalendarAddress == calendar.Id)
                {
                    return owner;
                }
            }
            return null;
        }

        /// <summary>
        /// Returns true when the local calendar is synced with the service.
        /// </summary>
        public static bool IsGoogleCalendar(Owner calendar)
        {
            CalendarData data = calendar != null && calendar.Tag is SerializableCalendarData ? Utilities.GetCalendarData(calendar) : null;
            return data != null && data.GoogleSync != null;
        }

        /// <summary>
        /// Returns true when the account may only read the service calendar.
        /// </summary>
        public static bool IsCalendarReadOnly(CalendarListEntry calendar)
        {
            return calendar == null || (calendar.AccessRole != "owner" && calendar.AccessRole != "writer");
        }

        /// <summary>
        /// Returns true when the local calendar only takes changes from the service.
        /// </summary>
        public static bool IsCalendarReadOnly(Owner calendar)
        {
            CalendarData data = calendar != null && calendar.Tag is SerializableCalendarData ? Utilities.GetCalendarData(calendar) : null;
            return data != null && data.GoogleSync != null && data.GoogleSync.SyncDirection == GoogleSyncSettings.SyncDirectionType.OneWayFromGoogle;
        }

        /// <summary>
        /// Turns the key of a sync direction combo item into the direction.
        /// </summary>
        public static GoogleSyncSettings.SyncDirectionType StringToSyncDir(string value)
        {
            if (value == ONE_WAY_FROM_GOOGLE)
            {
                return GoogleSyncSettings.SyncDirectionType.OneWayFromGoogle;
            }
            if (value == ONE_WAY_TO_GOOGLE)
            {
                return GoogleSyncSettings.SyncDirectionType.ShareToGoogle;
            }
            return GoogleSyncSettings.SyncDirectionType.TwoWay;
        }

        /// <summary>
        /// Sends a changed event to the service calendar its calendar is synced with. A failure
        /// (no sign-in, no connection) is logged; the event goes with the next sync.
        /// </summary>
        public static async void UpdateGoogleEvent(Appointment appointment)
        {
            try
            {
                CalendarData calendarData = Utilities.GetCalendarData(appointment.Owner);
                EventData eventData = Utilities.GetEventData(appointment);
                if (calendarData == null || calendarData.GoogleSync == null || eventData == null
                    || string.IsNullOrEmpty(eventData.GoogleId)
                    || calendarData.GoogleSync.SyncDirection == GoogleSyncSettings.SyncDirectionType.OneWayFromGoogle)
                {
                    return;
                }
                Event body = ToGoogleEvent(appointment);
                body.Id = eventData.GoogleId;
                CalendarService service = await GetServiceAsync();
                await service.Events.Update(body, calendarData.GoogleSync.CalendarAddress, eventData.GoogleId).ExecuteAsync();
            }
            catch (Exception ex)
            {
                ErrorHandler.StackError(ex);
            }
        }
    }
}
