// Stand-in for the missing rest of the control library: the document information of a PDF document.
using System;

namespace Infragistics.Documents.PDF
{
	/// <summary>The document information (title, author, dates and custom properties).</summary>
	public interface IPdfInfo
	{
		/// <summary>Title.</summary>
		string Title { get; set; }
		/// <summary>Subject.</summary>
		string Subject { get; set; }
		/// <summary>Keywords.</summary>
		string Keywords { get; set; }
		/// <summary>Author.</summary>
		string Author { get; set; }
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
