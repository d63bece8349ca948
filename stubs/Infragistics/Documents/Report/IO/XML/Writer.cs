// Stand-in for the missing rest of the control library: saves a report as XML.
using System;
using System.Xml;

namespace Infragistics.Documents.Report.IO.XML
{
	/// <summary>Saves a report's model as XML; not available in this engine.</summary>
	internal class Writer
	{
		/// <summary>Creates the writer of the report.</summary>
		public Writer( Report report )
		{
		}

		/// <summary>Refuses: saving the model is not supported.</summary>
		public void Write( XmlTextWriter writer )
		{
			throw new NotSupportedException( "Saving a report as XML is not supported." );
		}
	}
}
