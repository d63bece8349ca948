// Stand-in for the missing rest of the control library: loads a report from XML.
using System;
using System.Xml;

namespace Infragistics.Documents.Report.IO.XML
{
	/// <summary>Loads a report's model from XML; not available in this engine.</summary>
	internal class Reader
	{
		/// <summary>Creates the reader for the report.</summary>
		public Reader( Report report )
		{
		}

		/// <summary>Refuses: loading a model is not supported.</summary>
		public void Read( XmlTextReader reader )
		{
			throw new NotSupportedException( "Loading a report from XML is not supported." );
		}
	}
}
