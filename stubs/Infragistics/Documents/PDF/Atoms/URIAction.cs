// Stand-in for the missing rest of the control library: a link action of a PDF file.
namespace Infragistics.Documents.PDF.Atoms
{
	/// <summary>An action that opens a web address.</summary>
	internal class URIAction : AtomBase
	{
		private string uri;

		/// <summary>Creates the action.</summary>
		public URIAction( string uri )
		{
			this.uri = uri;
		}

		/// <summary>Writes the action dictionary.</summary>
		protected override void WriteBody( Writer writer )
		{
			writer.Write( "<< /Type /Action /S /URI /URI " + Writer.LiteralString( this.uri ) + " >>" );
		}
	}
}
