// Stand-in for the missing rest of the control library: the form of a PDF file.
namespace Infragistics.Documents.PDF.Atoms
{
	/// <summary>The interactive form that holds a signature field.</summary>
	internal class AcroForm : AtomBase
	{
		/// <summary>Creates the form.</summary>
		public AcroForm( Signature signature )
		{
		}

		/// <summary>Writes the form dictionary.</summary>
		protected override void WriteBody( Writer writer )
		{
			writer.Write( "<< /Fields [] >>" );
		}
	}
}
