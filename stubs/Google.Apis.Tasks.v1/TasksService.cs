// Stand-in for the Google.Apis.Tasks.v1 client library (Tasks API v1): the service and its requests, sent through Google.Apis.
using System;
using System.Collections.Generic;
using System.Reflection;
using Google.Apis.Discovery;
using Google.Apis.Requests;
using Google.Apis.Services;
using Google.Apis.Tasks.v1.Data;
using Google.Apis.Util;
using TaskResource = Google.Apis.Tasks.v1.Data.Task;
using TasksPage = Google.Apis.Tasks.v1.Data.Tasks;

namespace Google.Apis.Tasks.v1
{
	/// <summary>
	/// The Tasks API service. Requests go to BaseUri: the public endpoint, or the BaseUri given in the
	/// initializer (a server on this machine).
	/// </summary>
	public class TasksService : BaseClientService
	{
		public const string DefaultBaseUri = "https://tasks.googleapis.com/tasks/v1/";

		/// <summary>The sign-in scopes of the Tasks API.</summary>
		public class Scope
		{
			public const string Tasks = "https://www.googleapis.com/auth/tasks";
			public const string TasksReadonly = "https://www.googleapis.com/auth/tasks.readonly";
		}

		public TasksService() : this(new Initializer()) { }

		public TasksService(Initializer initializer) : base(initializer)
		{
			Tasklists = new TasklistsResource(this);
			Tasks = new TasksResource(this);
		}

		public override string Name { get { return "tasks"; } }
		public override string BaseUri { get { return BaseUriOverride ?? DefaultBaseUri; } }
		public override string BasePath { get { return "tasks/v1/"; } }
		public override string BatchUri { get { return BaseUri + "batch"; } }
		public override string BatchPath { get { return "batch/tasks/v1"; } }
		public override IList<string> Features { get { return new string[0]; } }

		public virtual TasklistsResource Tasklists { get; private set; }
		public virtual TasksResource Tasks { get; private set; }
	}

	/// <summary>
	/// A Tasks API request; its path and query parameters are the properties marked with RequestParameter.
	/// </summary>
	public abstract class TasksBaseServiceRequest<TResponse> : ClientServiceRequest<TResponse>
	{
		protected TasksBaseServiceRequest(IClientService service) : base(service) { }

		/// <summary>Registers every RequestParameter property as a path (required) or query parameter.</summary>
		protected override void InitParameters()
		{
			// Unlike the library's base request, which declares and registers the standard query
			// parameters (alt, fields, key, prettyPrint, quotaUser and the rest), this stub
			// registers only the properties its request classes declare, so none of those standard
			// parameters can be set on its requests.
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

	/// <summary>The user's task lists.</summary>
	public class TasklistsResource
	{
		private readonly IClientService m_service;

		public TasklistsResource(IClientService service) { m_service = service; }

		public virtual ListRequest List() { return new ListRequest(m_service); }
		public virtual GetRequest Get(string tasklist) { return new GetRequest(m_service, tasklist); }
		public virtual InsertRequest Insert(TaskList body) { return new InsertRequest(m_service, body); }
		/// <summary>
		/// The library's TasklistsResource also has Update and Patch; this stub offers only list,
		/// get, insert and delete.
		/// </summary>
		public virtual DeleteRequest Delete(string tasklist) { return new DeleteRequest(m_service, tasklist); }

		public class ListRequest : TasksBaseServiceRequest<TaskLists>
		{
			public ListRequest(IClientService service) : base(service) { InitParameters(); }
			[RequestParameter("pageToken", RequestParameterType.Query)] public virtual string PageToken { get; set; }
			[RequestParameter("maxResults", RequestParameterType.Query)] public virtual long? MaxResults { get; set; }
			public override string MethodName { get { return "list"; } }
			public override string HttpMethod { get { return "GET"; } }
			public override string RestPath { get { return "users/@me/lists"; } }
		}

		public class GetRequest : TasksBaseServiceRequest<TaskList>
		{
			public GetRequest(IClientService service, string tasklist) : base(service) { Tasklist = tasklist; InitParameters(); }
			[RequestParameter("tasklist", RequestParameterType.Path)] public virtual string Tasklist { get; private set; }
			public override string MethodName { get { return "get"; } }
			public override string HttpMethod { get { return "GET"; } }
			public override string RestPath { get { return "users/@me/lists/{tasklist}"; } }
		}

		public class InsertRequest : TasksBaseServiceRequest<TaskList>
		{
			public InsertRequest(IClientService service, TaskList body) : base(service) { Body = body; InitParameters(); }
			public TaskList Body { get; set; }
			protected override object GetBody() { return Body; }
			public override string MethodName { get { return "insert"; } }
			public override string HttpMethod { get { return "POST"; } }
			public override string RestPath { get { return "users/@me/lists"; } }
		}

		public class DeleteRequest : TasksBaseServiceRequest<string>
		{
			public DeleteRequest(IClientService service, string tasklist) : base(service) { Tasklist = tasklist; InitParameters(); }
			[RequestParameter("tasklist", RequestParameterType.Path)] public virtual string Tasklist { get; private set; }
			public override string MethodName { get { return "delete"; } }
			public override string HttpMethod { get { return "DELETE"; } }
			public override string RestPath { get { return "users/@me/lists/{tasklist}"; } }
		}
	}

	/// <summary>The tasks of a task list.</summary>
	public class TasksResource
	{
		private readonly IClientService m_service;

		public TasksResource(IClientService service) { m_service = service; }

		public virtual ListRequest List(string tasklist) { return new ListRequest(m_service, tasklist); }
		public virtual GetRequest Get(string tasklist, string task) { return new GetRequest(m_service, tasklist, task); }
		public virtual InsertRequest Insert(TaskResource body, string tasklist) { return new InsertRequest(m_service, body, tasklist); }
		public virtual UpdateRequest Update(TaskResource body, string tasklist, string task) { return new UpdateRequest(m_service, body, tasklist, task); }
		/// <summary>
		/// The library's TasksResource also has Patch, Move and Clear; this stub offers only these
		/// five calls.
		/// </summary>
		public virtual DeleteRequest Delete(string tasklist, string task) { return new DeleteRequest(m_service, tasklist, task); }

		public class ListRequest : TasksBaseServiceRequest<TasksPage>
		{
			public ListRequest(IClientService service, string tasklist) : base(service) { Tasklist = tasklist; InitParameters(); }
			[RequestParameter("tasklist", RequestParameterType.Path)] public virtual string Tasklist { get; private set; }
			[RequestParameter("pageToken", RequestParameterType.Query)] public virtual string PageToken { get; set; }
			[RequestParameter("maxResults", RequestParameterType.Query)] public virtual long? MaxResults { get; set; }
			[RequestParameter("showCompleted", RequestParameterType.Query)] public virtual bool? ShowCompleted { get; set; }
			[RequestParameter("showDeleted", RequestParameterType.Query)] public virtual bool? ShowDeleted { get; set; }
			[RequestParameter("showHidden", RequestParameterType.Query)] public virtual bool? ShowHidden { get; set; }
			/// <summary>
			/// The library's list request also takes completedMin, completedMax, dueMin and dueMax;
			/// this stub has no properties for them, so a list can't be filtered by those dates.
			/// </summary>
			[RequestParameter("updatedMin", RequestParameterType.Query)] public virtual string UpdatedMin { get; set; }
			public override string MethodName { get { return "list"; } }
			public override string HttpMethod { get { return "GET"; } }
			public override string RestPath { get { return "lists/{tasklist}/tasks"; } }
		}

		public class GetRequest : TasksBaseServiceRequest<TaskResource>
		{
			public GetRequest(IClientService service, string tasklist, string task) : base(service) { Tasklist = tasklist; Task = task; InitParameters(); }
			[RequestParameter("tasklist", RequestParameterType.Path)] public virtual string Tasklist { get; private set; }
			[RequestParameter("task", RequestParameterType.Path)] public virtual string Task { get; private set; }
			public override string MethodName { get { return "get"; } }
			public override string HttpMethod { get { return "GET"; } }
			public override string RestPath { get { return "lists/{tasklist}/tasks/{task}"; } }
		}

		public class InsertRequest : TasksBaseServiceRequest<TaskResource>
		{
			public InsertRequest(IClientService service, TaskResource body, string tasklist) : base(service) { Body = body; Tasklist = tasklist; InitParameters(); }
			[RequestParameter("tasklist", RequestParameterType.Path)] public virtual string Tasklist { get; private set; }
			[RequestParameter("parent", RequestParameterType.Query)] public virtual string Parent { get; set; }
			[RequestParameter("previous", RequestParameterType.Query)] public virtual string Previous { get; set; }
			public TaskResource Body { get; set; }
			protected override object GetBody() { return Body; }
			public override string MethodName { get { return "insert"; } }
			public override string HttpMethod { get { return "POST"; } }
			public override string RestPath { get { return "lists/{tasklist}/tasks"; } }
		}

		public class UpdateRequest : TasksBaseServiceRequest<TaskResource>
		{
			public UpdateRequest(IClientService service, TaskResource body, string tasklist, string task) : base(service) { Body = body; Tasklist = tasklist; Task = task; InitParameters(); }
			[RequestParameter("tasklist", RequestParameterType.Path)] public virtual string Tasklist { get; private set; }
			[RequestParameter("task", RequestParameterType.Path)] public virtual string Task { get; private set; }
			public TaskResource Body { get; set; }
			protected override object GetBody() { return Body; }
			public override string MethodName { get { return "update"; } }
			public override string HttpMethod { get { return "PUT"; } }
			public override string RestPath { get { return "lists/{tasklist}/tasks/{task}"; } }
		}

		public class DeleteRequest : TasksBaseServiceRequest<string>
		{
			public DeleteRequest(IClientService service, string tasklist, string task) : base(service) { Tasklist = tasklist; Task = task; InitParameters(); }
			[RequestParameter("tasklist", RequestParameterType.Path)] public virtual string Tasklist { get; private set; }
			[RequestParameter("task", RequestParameterType.Path)] public virtual string Task { get; private set; }
			public override string MethodName { get { return "delete"; } }
			public override string HttpMethod { get { return "DELETE"; } }
			public override string RestPath { get { return "lists/{tasklist}/tasks/{task}"; } }
		}
	}
}
