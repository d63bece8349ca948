// Stand-in for the missing rest of the control library: the document information of a report.
using System;

namespace Infragistics.Documents.Report
{
	/// <summary>The document information of a report.</summary>
	public interface IInfo
	{
		/// <summary>Title.</summary>
		string Title { get; set; }
		/// <summary>Subject.</summary>
		string Subject { get; set; }
		/// <summary>Keywords.</summary>
		string Keywords { get; set; }
		/// <summary>Category.</summary>
		string Category { get; set; }
		/// <summary>Author.</summary>
		string Author { get; set; }
		/// <summary>Company.</summary>
		string Company { get; set; }
		/// <summary>Manager.</summary>
		string Manager { get; set; }
		/// <summary>Creating application.</summary>
		string Creator { get; set; }
		/// <summary>Creation time.</summary>
		DateTime Created { get; set; }
		/// <summary>Last change.</summary>
		DateTime Modified { get; set; }
		/// <summary>Adds a custom property.</summary>
		void AddProperty( string name, string value );
	}
}
