// Stand-in for the missing rest of the control library: the document information of an XPS document.
using System;

namespace Infragistics.Documents.XPS
{
	/// <summary>The document information of an XPS document.</summary>
	public class XpsInfo
	{
		/// <summary>Category.</summary>
		public string Category { get; set; }
		/// <summary>Title.</summary>
		public string Title { get; set; }
		/// <summary>Subject.</summary>
		public string Subject { get; set; }
		/// <summary>Keywords.</summary>
		public string Keywords { get; set; }
		/// <summary>Creator.</summary>
		public string Creator { get; set; }
		/// <summary>Created.</summary>
		public DateTime Created { get; set; }
		/// <summary>Modified.</summary>
		public DateTime Modified { get; set; }
		/// <summary>Adds a custom property.</summary>
		public void AddProperty( string name, string value ) { }
	}
}
