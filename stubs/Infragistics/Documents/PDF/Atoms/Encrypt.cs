// Stand-in for the missing rest of the control library: the encryption dictionary of a PDF file.
namespace Infragistics.Documents.PDF.Atoms
{
	/// <summary>The encryption dictionary; documents are not encrypted by this engine (Generate refuses first).</summary>
	internal class Encrypt : AtomBase
	{
		/// <summary>Writes an empty dictionary.</summary>
		protected override void WriteBody( Writer writer )
		{
			writer.Write( "<< >>" );
		}
	}
}
