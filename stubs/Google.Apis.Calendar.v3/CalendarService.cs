// Stand-in for the Google.Apis.Calendar.v3 client library (Calendar API v3): the service and its requests, sent through Google.Apis.
using System;
using System.Collections.Generic;
using System.Reflection;
using Google.Apis.Calendar.v3.Data;
using Google.Apis.Discovery;
using Google.Apis.Requests;
using Google.Apis.Services;
using Google.Apis.Util;
using CalendarResource = Google.Apis.Calendar.v3.Data.Calendar;

namespace Google.Apis.Calendar.v3
{
	/// <summary>
	/// The Calendar API service. Requests go to BaseUri: the public endpoint, or the BaseUri given in
	/// the initializer (a server on this machine).
	/// </summary>
	public class CalendarService : BaseClientService
	{
		public const string DefaultBaseUri = "https://www.googleapis.com/calendar/v3/";

		/// <summary>The sign-in scopes of the Calendar API.</summary>
		public class Scope
		{
			/// <summary>
			/// The library's Scope class has further constants, such as read-only events access;
			/// this stub defines only these three.
			/// </summary>
			public const string Calendar = "https://www.googleapis.com/auth/calendar";
			public const string CalendarReadonly = "https://www.googleapis.com/auth/calendar.readonly";
			public const string CalendarEvents = "https://www.googleapis.com/auth/calendar.events";
		}

		public CalendarService() : this(new Initializer()) { }

		public CalendarService(Initializer initializer) : base(initializer)
		{
			CalendarList = new CalendarListResource(this);
			Calendars = new CalendarsResource(this);
			Events = new EventsResource(this);
			Colors = new ColorsResource(this);
		}

		public override string Name { get { return "calendar"; } }
		public override string BaseUri { get { return BaseUriOverride ?? DefaultBaseUri; } }
		public override string BasePath { get { return "calendar/v3/"; } }
		/// <summary>
		/// In this stub the batch address is the base address plus "batch", so it also follows
		/// BaseUriOverride; the library's BatchUri is the separate batch endpoint that BatchPath
		/// names.
		/// </summary>
		public override string BatchUri { get { return BaseUri + "batch"; } }
		public override string BatchPath { get { return "batch/calendar/v3"; } }
		public override IList<string> Features { get { return new string[0]; } }

		/// <summary>
		/// This stub exposes only these four resources; the library's service also has Acl,
		/// Channels, Freebusy and Settings resources.
		/// </summary>
		public virtual CalendarListResource CalendarList { get; private set; }
		public virtual CalendarsResource Calendars { get; private set; }
		public virtual EventsResource Events { get; private set; }
		public virtual ColorsResource Colors { get; private set; }
	}

	/// <summary>
	/// A Calendar API request; its path and query parameters are the properties marked with RequestParameter.
	/// </summary>
	public abstract class CalendarBaseServiceRequest<TResponse> : ClientServiceRequest<TResponse>
	{
		protected CalendarBaseServiceRequest(IClientService service) : base(service) { }

		/// <summary>Registers every RequestParameter property as a path (required) or query parameter.</summary>
		protected override void InitParameters()
		{
			base.InitParameters();
			foreach (PropertyInfo property in GetType().GetProperties(BindingFlags.Instance | BindingFlags.Public))
			{
				RequestParameterAttribute attribute = (RequestParameterAttribute)Attribute.GetCustomAttribute(property, typeof(RequestParameterAttribute));
				if (attribute == null || RequestParameters.ContainsKey(attribute.Name))
					continue;
				bool path = attribute.Type == RequestParameterType.Path;
				RequestParameters.Add(attribute.Name, new Parameter
				{
					Name = attribute.Name,
					IsRequired = path,
					ParameterType = path ? "path" : "query",
				});
			}
		}
	}

	/// <summary>The user's calendar list.</summary>
	public class CalendarListResource
	{
		private readonly IClientService m_service;

		public CalendarListResource(IClientService service) { m_service = service; }

		/// <summary>
		/// The library's calendar list resource also offers Insert, Delete, Patch, Update and
		/// Watch; this stub can only list the entries and get one of them.
		/// </summary>
		public virtual ListRequest List() { return new ListRequest(m_service); }
		public virtual GetRequest Get(string calendarId) { return new GetRequest(m_service, calendarId); }

		public class ListRequest : CalendarBaseServiceRequest<CalendarList>
		{
			public ListRequest(IClientService service) : base(service) { InitParameters(); }
			[RequestParameter("pageToken", RequestParameterType.Query)] public virtual string PageToken { get; set; }
			[RequestParameter("maxResults", RequestParameterType.Query)] public virtual int? MaxResults { get; set; }
			[RequestParameter("showDeleted", RequestParameterType.Query)] public virtual bool? ShowDeleted { get; set; }
			[RequestParameter("showHidden", RequestParameterType.Query)] public virtual bool? ShowHidden { get; set; }
			[RequestParameter("syncToken", RequestParameterType.Query)] public virtual string SyncToken { get; set; }
			public override string MethodName { get { return "list"; } }
			public override string HttpMethod { get { return "GET"; } }
			public override string RestPath { get { return "users/me/calendarList"; } }
		}

		public class GetRequest : CalendarBaseServiceRequest<CalendarListEntry>
		{
			public GetRequest(IClientService service, string calendarId) : base(service) { CalendarId = calendarId; InitParameters(); }
			[RequestParameter("calendarId", RequestParameterType.Path)] public virtual string CalendarId { get; private set; }
			public override string MethodName { get { return "get"; } }
			public override string HttpMethod { get { return "GET"; } }
			public override string RestPath { get { return "users/me/calendarList/{calendarId}"; } }
		}
	}

	/// <summary>Calendars by id.</summary>
	public class CalendarsResource
	{
		private readonly IClientService m_service;

		public CalendarsResource(IClientService service) { m_service = service; }

		/// <summary>
		/// The library's calendars resource also has Clear, Patch and Update; this stub has only
		/// Get, Insert and Delete.
		/// </summary>
		public virtual GetRequest Get(string calendarId) { return new GetRequest(m_service, calendarId); }
		public virtual InsertRequest Insert(CalendarResource body) { return new InsertRequest(m_service, body); }
		public virtual DeleteRequest Delete(string calendarId) { return new DeleteRequest(m_service, calendarId); }

		public class GetRequest : CalendarBaseServiceRequest<CalendarResource>
		{
			public GetRequest(IClientService service, string calendarId) : base(service) { CalendarId = calendarId; InitParameters(); }
			[RequestParameter("calendarId", RequestParameterType.Path)] public virtual string CalendarId { get; private set; }
			public override string MethodName { get { return "get"; } }
			public override string HttpMethod { get { return "GET"; } }
			public override string RestPath { get { return "calendars/{calendarId}"; } }
		}

		public class InsertRequest : CalendarBaseServiceRequest<CalendarResource>
		{
			public InsertRequest(IClientService service, CalendarResource body) : base(service) { Body = body; InitParameters(); }
			public CalendarResource Body { get; set; }
			protected override object GetBody() { return Body; }
			public override string MethodName { get { return "insert"; } }
			public override string HttpMethod { get { return "POST"; } }
			public override string RestPath { get { return "calendars"; } }
		}

		public class DeleteRequest : CalendarBaseServiceRequest<string>
		{
			public DeleteRequest(IClientService service, string calendarId) : base(service) { CalendarId = calendarId; InitParameters(); }
			[RequestParameter("calendarId", RequestParameterType.Path)] public virtual string CalendarId { get; private set; }
			public override string MethodName { get { return "delete"; } }
			public override string HttpMethod { get { return "DELETE"; } }
			public override string RestPath { get { return "calendars/{calendarId}"; } }
		}
	}

	/// <summary>The events of a calendar.</summary>
	public class EventsResource
	{
		private readonly IClientService m_service;

		public EventsResource(IClientService service) { m_service = service; }

		/// <summary>
		/// The library's events resource also has Import, Move, Patch, QuickAdd and Watch; this
		/// stub builds only these six requests.
		/// </summary>
		public virtual ListRequest List(string calendarId) { return new ListRequest(m_service, calendarId); }
		public virtual GetRequest Get(string calendarId, string eventId) { return new GetRequest(m_service, calendarId, eventId); }
		public virtual InsertRequest Insert(Event body, string calendarId) { return new InsertRequest(m_service, body, calendarId); }
		public virtual UpdateRequest Update(Event body, string calendarId, string eventId) { return new UpdateRequest(m_service, body, calendarId, eventId); }
		public virtual DeleteRequest Delete(string calendarId, string eventId) { return new DeleteRequest(m_service, calendarId, eventId); }
		public virtual InstancesRequest Instances(string calendarId, string eventId) { return new InstancesRequest(m_service, calendarId, eventId); }

		public class ListRequest : CalendarBaseServiceRequest<Events>
		{
			public ListRequest(IClientService service, string calendarId) : base(service) { CalendarId = calendarId; InitParameters(); }
			[RequestParameter("calendarId", RequestParameterType.Path)] public virtual string CalendarId { get; private set; }
			/// <summary>
			/// The library's list request takes more query parameters than these, such as orderBy,
			/// timeZone and maxAttendees; this stub sends none of them.
			/// </summary>
			[RequestParameter("pageToken", RequestParameterType.Query)] public virtual string PageToken { get; set; }
			[RequestParameter("maxResults", RequestParameterType.Query)] public virtual int? MaxResults { get; set; }
			[RequestParameter("showDeleted", RequestParameterType.Query)] public virtual bool? ShowDeleted { get; set; }
			[RequestParameter("singleEvents", RequestParameterType.Query)] public virtual bool? SingleEvents { get; set; }
			[RequestParameter("timeMin", RequestParameterType.Query)] public virtual DateTime? TimeMin { get; set; }
			[RequestParameter("timeMax", RequestParameterType.Query)] public virtual DateTime? TimeMax { get; set; }
			[RequestParameter("updatedMin", RequestParameterType.Query)] public virtual DateTime? UpdatedMin { get; set; }
			[RequestParameter("syncToken", RequestParameterType.Query)] public virtual string SyncToken { get; set; }
			[RequestParameter("q", RequestParameterType.Query)] public virtual string Q { get; set; }
			[RequestParameter("iCalUID", RequestParameterType.Query)] public virtual string ICalUID { get; set; }
			public override string MethodName { get { return "list"; } }
			public override string HttpMethod { get { return "GET"; } }
			public override string RestPath { get { return "calendars/{calendarId}/events"; } }
		}

		public class GetRequest : CalendarBaseServiceRequest<Event>
		{
			public GetRequest(IClientService service, string calendarId, string eventId) : base(service) { CalendarId = calendarId; EventId = eventId; InitParameters(); }
			[RequestParameter("calendarId", RequestParameterType.Path)] public virtual string CalendarId { get; private set; }
			[RequestParameter("eventId", RequestParameterType.Path)] public virtual string EventId { get; private set; }
			public override string MethodName { get { return "get"; } }
			public override string HttpMethod { get { return "GET"; } }
			public override string RestPath { get { return "calendars/{calendarId}/events/{eventId}"; } }
		}

		public class InsertRequest : CalendarBaseServiceRequest<Event>
		{
			public InsertRequest(IClientService service, Event body, string calendarId) : base(service) { Body = body; CalendarId = calendarId; InitParameters(); }
			[RequestParameter("calendarId", RequestParameterType.Path)] public virtual string CalendarId { get; private set; }
			/// <summary>
			/// The library's insert, update and delete requests also accept a sendUpdates
			/// parameter; in this stub sendNotifications is the only way to choose notifications.
			/// </summary>
			[RequestParameter("sendNotifications", RequestParameterType.Query)] public virtual bool? SendNotifications { get; set; }
			public Event Body { get; set; }
			protected override object GetBody() { return Body; }
			public override string MethodName { get { return "insert"; } }
			public override string HttpMethod { get { return "POST"; } }
			public override string RestPath { get { return "calendars/{calendarId}/events"; } }
		}

		public class UpdateRequest : CalendarBaseServiceRequest<Event>
		{
			public UpdateRequest(IClientService service, Event body, string calendarId, string eventId) : base(service) { Body = body; CalendarId = calendarId; EventId = eventId; InitParameters(); }
			[RequestParameter("calendarId", RequestParameterType.Path)] public virtual string CalendarId { get; private set; }
			[RequestParameter("eventId", RequestParameterType.Path)] public virtual string EventId { get; private set; }
			[RequestParameter("sendNotifications", RequestParameterType.Query)] public virtual bool? SendNotifications { get; set; }
			public Event Body { get; set; }
			protected override object GetBody() { return Body; }
			public override string MethodName { get { return "update"; } }
			public override string HttpMethod { get { return "PUT"; } }
			public override string RestPath { get { return "calendars/{calendarId}/events/{eventId}"; } }
		}

		public class DeleteRequest : CalendarBaseServiceRequest<string>
		{
			public DeleteRequest(IClientService service, string calendarId, string eventId) : base(service) { CalendarId = calendarId; EventId = eventId; InitParameters(); }
			[RequestParameter("calendarId", RequestParameterType.Path)] public virtual string CalendarId { get; private set; }
			[RequestParameter("eventId", RequestParameterType.Path)] public virtual string EventId { get; private set; }
			[RequestParameter("sendNotifications", RequestParameterType.Query)] public virtual bool? SendNotifications { get; set; }
			public override string MethodName { get { return "delete"; } }
			public override string HttpMethod { get { return "DELETE"; } }
			public override string RestPath { get { return "calendars/{calendarId}/events/{eventId}"; } }
		}

		public class InstancesRequest : CalendarBaseServiceRequest<Events>
		{
			public InstancesRequest(IClientService service, string calendarId, string eventId) : base(service) { CalendarId = calendarId; EventId = eventId; InitParameters(); }
			[RequestParameter("calendarId", RequestParameterType.Path)] public virtual string CalendarId { get; private set; }
			[RequestParameter("eventId", RequestParameterType.Path)] public virtual string EventId { get; private set; }
			[RequestParameter("pageToken", RequestParameterType.Query)] public virtual string PageToken { get; set; }
			[RequestParameter("showDeleted", RequestParameterType.Query)] public virtual bool? ShowDeleted { get; set; }
			public override string MethodName { get { return "instances"; } }
			public override string HttpMethod { get { return "GET"; } }
			public override string RestPath { get { return "calendars/{calendarId}/events/{eventId}/instances"; } }
		}
	}

	/// <summary>The colour palettes.</summary>
	public class ColorsResource
	{
		private readonly IClientService m_service;

		public ColorsResource(IClientService service) { m_service = service; }

		public virtual GetRequest Get() { return new GetRequest(m_service); }

		public class GetRequest : CalendarBaseServiceRequest<Colors>
		{
			public GetRequest(IClientService service) : base(service) { InitParameters(); }
			public override string MethodName { get { return "get"; } }
			public override string HttpMethod { get { return "GET"; } }
			public override string RestPath { get { return "colors"; } }
		}
	}
}
