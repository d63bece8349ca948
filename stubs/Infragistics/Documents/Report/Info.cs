// Stand-in for the missing rest of the control library: the document information of a report.
using System;
using System.Collections.Generic;

namespace Infragistics.Documents.Report
{
	/// <summary>The document information of a report and its custom properties.</summary>
	public class Info : IInfo
	{
		private Dictionary<string, string> properties = new Dictionary<string, string>();

		/// <summary>Creates the information stamped with the current time.</summary>
		public Info()
		{
			this.Created = this.Modified = DateTime.Now;
		}

		/// <summary>Title.</summary>
		public string Title { get; set; }
		/// <summary>Subject.</summary>
		public string Subject { get; set; }
		/// <summary>Keywords.</summary>
		public string Keywords { get; set; }
		/// <summary>Category.</summary>
		public string Category { get; set; }
		/// <summary>Author.</summary>
		public string Author { get; set; }
		/// <summary>Company.</summary>
		public string Company { get; set; }
		/// <summary>Manager.</summary>
		public string Manager { get; set; }
		/// <summary>Creator.</summary>
		public string Creator { get; set; }
		/// <summary>Created.</summary>
		public DateTime Created { get; set; }
		/// <summary>Modified.</summary>
		public DateTime Modified { get; set; }

		/// <summary>The custom properties.</summary>
		internal Dictionary<string, string> Properties { get { return this.properties; } }

		/// <summary>Adds or replaces a custom property.</summary>
		public void AddProperty( string name, string value )
		{
			this.properties[name] = value;
		}
	}
}
