// Stand-in for the Google.Apis.Calendar.v3 client library (Calendar API v3): its data types, as JSON resources.
using System;
using System.Collections.Generic;
using Google.Apis.Requests;
using Newtonsoft.Json;

namespace Google.Apis.Calendar.v3.Data
{
	/// <summary>An entry of the user's calendar list.</summary>
	public class CalendarListEntry : IDirectResponseSchema
	{
		/// <summary>
		/// Unlike the library's CalendarListEntry, this one has no notificationSettings or
		/// conferenceProperties, so those fields are dropped when a calendar list is read into it.
		/// </summary>
		[JsonProperty("id")] public virtual string Id { get; set; }
		[JsonProperty("summary")] public virtual string Summary { get; set; }
		[JsonProperty("summaryOverride")] public virtual string SummaryOverride { get; set; }
		[JsonProperty("description")] public virtual string Description { get; set; }
		[JsonProperty("location")] public virtual string Location { get; set; }
		[JsonProperty("timeZone")] public virtual string TimeZone { get; set; }
		/// <summary>owner, writer, reader or freeBusyReader.</summary>
		[JsonProperty("accessRole")] public virtual string AccessRole { get; set; }
		[JsonProperty("backgroundColor")] public virtual string BackgroundColor { get; set; }
		[JsonProperty("foregroundColor")] public virtual string ForegroundColor { get; set; }
		[JsonProperty("colorId")] public virtual string ColorId { get; set; }
		[JsonProperty("primary")] public virtual bool? Primary { get; set; }
		[JsonProperty("selected")] public virtual bool? Selected { get; set; }
		[JsonProperty("hidden")] public virtual bool? Hidden { get; set; }
		[JsonProperty("deleted")] public virtual bool? Deleted { get; set; }
		[JsonProperty("defaultReminders")] public virtual IList<EventReminder> DefaultReminders { get; set; }
		[JsonProperty("kind")] public virtual string Kind { get; set; }
		[JsonProperty("etag")] public virtual string ETag { get; set; }
	}

	/// <summary>One page of the calendar list.</summary>
	public class CalendarList : IDirectResponseSchema
	{
		[JsonProperty("items")] public virtual IList<CalendarListEntry> Items { get; set; }
		[JsonProperty("nextPageToken")] public virtual string NextPageToken { get; set; }
		[JsonProperty("nextSyncToken")] public virtual string NextSyncToken { get; set; }
		[JsonProperty("kind")] public virtual string Kind { get; set; }
		[JsonProperty("etag")] public virtual string ETag { get; set; }
	}

	/// <summary>A calendar's metadata.</summary>
	public class Calendar : IDirectResponseSchema
	{
		/// <summary>
		/// The library's Calendar also has conferenceProperties; this stub has no property for it,
		/// so that field is lost when a calendar is read.
		/// </summary>
		[JsonProperty("id")] public virtual string Id { get; set; }
		[JsonProperty("summary")] public virtual string Summary { get; set; }
		[JsonProperty("description")] public virtual string Description { get; set; }
		[JsonProperty("location")] public virtual string Location { get; set; }
		[JsonProperty("timeZone")] public virtual string TimeZone { get; set; }
		[JsonProperty("kind")] public virtual string Kind { get; set; }
		[JsonProperty("etag")] public virtual string ETag { get; set; }
	}

	/// <summary>A start or end: Date (yyyy-mm-dd) for an all-day event, else DateTime.</summary>
	public class EventDateTime : IDirectResponseSchema
	{
		[JsonProperty("date")] public virtual string Date { get; set; }
		[JsonProperty("dateTime")] public virtual DateTime? DateTime { get; set; }
		[JsonProperty("timeZone")] public virtual string TimeZone { get; set; }
		public virtual string ETag { get; set; }
	}

	/// <summary>An attendee of an event.</summary>
	public class EventAttendee : IDirectResponseSchema
	{
		[JsonProperty("id")] public virtual string Id { get; set; }
		[JsonProperty("email")] public virtual string Email { get; set; }
		[JsonProperty("displayName")] public virtual string DisplayName { get; set; }
		[JsonProperty("optional")] public virtual bool? Optional { get; set; }
		[JsonProperty("organizer")] public virtual bool? Organizer { get; set; }
		[JsonProperty("self")] public virtual bool? Self { get; set; }
		[JsonProperty("resource")] public virtual bool? Resource { get; set; }
		/// <summary>needsAction, declined, tentative or accepted.</summary>
		[JsonProperty("responseStatus")] public virtual string ResponseStatus { get; set; }
		[JsonProperty("comment")] public virtual string Comment { get; set; }
		[JsonProperty("additionalGuests")] public virtual int? AdditionalGuests { get; set; }
		public virtual string ETag { get; set; }
	}

	/// <summary>A reminder: method (email or popup) and minutes before the start.</summary>
	public class EventReminder : IDirectResponseSchema
	{
		[JsonProperty("method")] public virtual string Method { get; set; }
		[JsonProperty("minutes")] public virtual int? Minutes { get; set; }
		public virtual string ETag { get; set; }
	}

	/// <summary>An event.</summary>
	public class Event : IDirectResponseSchema
	{
		/// <summary>
		/// This stub's Event keeps only part of the library's fields: it has no attachments,
		/// conferenceData, hangoutLink, guestsCanModify, guestsCanInviteOthers or
		/// guestsCanSeeOtherGuests, so those JSON fields are dropped when a response is read into
		/// it and can never be sent.
		/// </summary>
		[JsonProperty("id")] public virtual string Id { get; set; }
		[JsonProperty("iCalUID")] public virtual string ICalUID { get; set; }
		[JsonProperty("summary")] public virtual string Summary { get; set; }
		[JsonProperty("description")] public virtual string Description { get; set; }
		[JsonProperty("location")] public virtual string Location { get; set; }
		[JsonProperty("colorId")] public virtual string ColorId { get; set; }
		/// <summary>confirmed, tentative or cancelled.</summary>
		[JsonProperty("status")] public virtual string Status { get; set; }
		[JsonProperty("transparency")] public virtual string Transparency { get; set; }
		[JsonProperty("visibility")] public virtual string Visibility { get; set; }
		[JsonProperty("start")] public virtual EventDateTime Start { get; set; }
		[JsonProperty("end")] public virtual EventDateTime End { get; set; }
		[JsonProperty("endTimeUnspecified")] public virtual bool? EndTimeUnspecified { get; set; }
		/// <summary>RRULE, EXRULE, RDATE and EXDATE lines of a recurring event.</summary>
		[JsonProperty("recurrence")] public virtual IList<string> Recurrence { get; set; }
		[JsonProperty("recurringEventId")] public virtual string RecurringEventId { get; set; }
		[JsonProperty("originalStartTime")] public virtual EventDateTime OriginalStartTime { get; set; }
		[JsonProperty("reminders")] public virtual RemindersData Reminders { get; set; }
		[JsonProperty("attendees")] public virtual IList<EventAttendee> Attendees { get; set; }
		[JsonProperty("organizer")] public virtual OrganizerData Organizer { get; set; }
		[JsonProperty("creator")] public virtual CreatorData Creator { get; set; }
		[JsonProperty("extendedProperties")] public virtual ExtendedPropertiesData ExtendedProperties { get; set; }
		[JsonProperty("sequence")] public virtual int? Sequence { get; set; }
		[JsonProperty("created")] public virtual DateTime? Created { get; set; }
		[JsonProperty("updated")] public virtual DateTime? Updated { get; set; }
		[JsonProperty("htmlLink")] public virtual string HtmlLink { get; set; }
		[JsonProperty("kind")] public virtual string Kind { get; set; }
		[JsonProperty("etag")] public virtual string ETag { get; set; }

		/// <summary>Whether the event uses the calendar's default reminders, or its own.</summary>
		public class RemindersData
		{
			[JsonProperty("useDefault")] public virtual bool? UseDefault { get; set; }
			[JsonProperty("overrides")] public virtual IList<EventReminder> Overrides { get; set; }
		}

		public class OrganizerData
		{
			[JsonProperty("id")] public virtual string Id { get; set; }
			[JsonProperty("email")] public virtual string Email { get; set; }
			[JsonProperty("displayName")] public virtual string DisplayName { get; set; }
			[JsonProperty("self")] public virtual bool? Self { get; set; }
		}

		public class CreatorData
		{
			[JsonProperty("id")] public virtual string Id { get; set; }
			[JsonProperty("email")] public virtual string Email { get; set; }
			[JsonProperty("displayName")] public virtual string DisplayName { get; set; }
			[JsonProperty("self")] public virtual bool? Self { get; set; }
		}

		/// <summary>Name/value pairs kept with the event: private to this copy, or shared with attendees.</summary>
		public class ExtendedPropertiesData
		{
			[JsonProperty("private")] public virtual IDictionary<string, string> Private__ { get; set; }
			[JsonProperty("shared")] public virtual IDictionary<string, string> Shared { get; set; }
		}
	}

	/// <summary>One page of events.</summary>
	public class Events : IDirectResponseSchema
	{
		/// <summary>
		/// Unlike the library's Events page, this one has no accessRole or description, so a list
		/// response loses them.
		/// </summary>
		[JsonProperty("items")] public virtual IList<Event> Items { get; set; }
		[JsonProperty("nextPageToken")] public virtual string NextPageToken { get; set; }
		[JsonProperty("nextSyncToken")] public virtual string NextSyncToken { get; set; }
		[JsonProperty("summary")] public virtual string Summary { get; set; }
		[JsonProperty("timeZone")] public virtual string TimeZone { get; set; }
		[JsonProperty("updated")] public virtual DateTime? Updated { get; set; }
		[JsonProperty("defaultReminders")] public virtual IList<EventReminder> DefaultReminders { get; set; }
		[JsonProperty("kind")] public virtual string Kind { get; set; }
		[JsonProperty("etag")] public virtual string ETag { get; set; }
	}

	/// <summary>A colour pair of the palette.</summary>
	public class ColorDefinition : IDirectResponseSchema
	{
		[JsonProperty("background")] public virtual string Background { get; set; }
		[JsonProperty("foreground")] public virtual string Foreground { get; set; }
		public virtual string ETag { get; set; }
	}

	/// <summary>The colour palettes of calendars and events, by colour id.</summary>
	public class Colors : IDirectResponseSchema
	{
		[JsonProperty("calendar")] public virtual IDictionary<string, ColorDefinition> Calendar { get; set; }
		[JsonProperty("event")] public virtual IDictionary<string, ColorDefinition> Event { get; set; }
		[JsonProperty("updated")] public virtual DateTime? Updated { get; set; }
		[JsonProperty("kind")] public virtual string Kind { get; set; }
		[JsonProperty("etag")] public virtual string ETag { get; set; }
	}
}
