// Stand-in for the Google.Apis.Tasks.v1 client library (Tasks API v1): its data types, as JSON resources.
using System.Collections.Generic;
using Google.Apis.Requests;
using Newtonsoft.Json;

namespace Google.Apis.Tasks.v1.Data
{
	/// <summary>A task list.</summary>
	public class TaskList : IDirectResponseSchema
	{
		[JsonProperty("id")] public virtual string Id { get; set; }
		[JsonProperty("title")] public virtual string Title { get; set; }
		/// <summary>Last change, RFC 3339 text.</summary>
		[JsonProperty("updated")] public virtual string Updated { get; set; }
		[JsonProperty("selfLink")] public virtual string SelfLink { get; set; }
		[JsonProperty("kind")] public virtual string Kind { get; set; }
		[JsonProperty("etag")] public virtual string ETag { get; set; }
	}

	/// <summary>One page of task lists.</summary>
	public class TaskLists : IDirectResponseSchema
	{
		[JsonProperty("items")] public virtual IList<TaskList> Items { get; set; }
		[JsonProperty("nextPageToken")] public virtual string NextPageToken { get; set; }
		[JsonProperty("kind")] public virtual string Kind { get; set; }
		[JsonProperty("etag")] public virtual string ETag { get; set; }
	}

	/// <summary>A task.</summary>
	public class Task : IDirectResponseSchema
	{
		[JsonProperty("id")] public virtual string Id { get; set; }
		[JsonProperty("title")] public virtual string Title { get; set; }
		[JsonProperty("notes")] public virtual string Notes { get; set; }
		/// <summary>needsAction or completed.</summary>
		[JsonProperty("status")] public virtual string Status { get; set; }
		/// <summary>Due date, RFC 3339 text.</summary>
		[JsonProperty("due")] public virtual string Due { get; set; }
		/// <summary>Completion time, RFC 3339 text.</summary>
		[JsonProperty("completed")] public virtual string Completed { get; set; }
		[JsonProperty("deleted")] public virtual bool? Deleted { get; set; }
		[JsonProperty("hidden")] public virtual bool? Hidden { get; set; }
		/// <summary>The parent task's id, for a subtask.</summary>
		[JsonProperty("parent")] public virtual string Parent { get; set; }
		[JsonProperty("position")] public virtual string Position { get; set; }
		[JsonProperty("updated")] public virtual string Updated { get; set; }
		[JsonProperty("links")] public virtual IList<LinksData> Links { get; set; }
		[JsonProperty("selfLink")] public virtual string SelfLink { get; set; }
		[JsonProperty("kind")] public virtual string Kind { get; set; }
		[JsonProperty("etag")] public virtual string ETag { get; set; }

		public class LinksData
		{
			[JsonProperty("type")] public virtual string Type { get; set; }
			[JsonProperty("description")] public virtual string Description { get; set; }
			[JsonProperty("link")] public virtual string Link { get; set; }
		}
	}

	/// <summary>One page of tasks.</summary>
	public class Tasks : IDirectResponseSchema
	{
		[JsonProperty("items")] public virtual IList<Task> Items { get; set; }
		[JsonProperty("nextPageToken")] public virtual string NextPageToken { get; set; }
		[JsonProperty("kind")] public virtual string Kind { get; set; }
		[JsonProperty("etag")] public virtual string ETag { get; set; }
	}
}
