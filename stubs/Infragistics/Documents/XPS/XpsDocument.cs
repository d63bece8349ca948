// Stand-in for the missing rest of the control library: an XPS document writer.
using System;
using System.Collections.Generic;
using System.IO;

namespace Infragistics.Documents.XPS
{
	/// <summary>
	/// An XPS document. XPS output is not available in this engine: creating one fails at once, so
	/// publishing a report as XPS reports the fact instead of writing an empty file.
	/// </summary>
	public class XpsDocument
	{
		/// <summary>Refuses: XPS output is not supported.</summary>
		public XpsDocument()
		{
			throw new NotSupportedException( "Publishing as XPS is not supported; publish as PDF." );
		}

		/// <summary>Document information.</summary>
		public XpsInfo Info { get; private set; }
		/// <summary>Temporary buffer.</summary>
		public Infragistics.Documents.Utils.FileBuffer FileBuffer { get; set; }
		/// <summary>The pages.</summary>
		public IList<IXpsPage> Pages { get; private set; }
		/// <summary>Attaches a file.</summary>
		public void AttachFile( Stream stream, string name, string mimeType ) { }
		/// <summary>Adds a page.</summary>
		public IXpsPage AddPage( float width, float height ) { return null; }
		/// <summary>Adds a bookmark.</summary>
		public IBookmark AddBookmark( int pageIndex, float x, float y, string title ) { return null; }
		/// <summary>Writes the document.</summary>
		public void Generate( Stream stream ) { }
	}
}
