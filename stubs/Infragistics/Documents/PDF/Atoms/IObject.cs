// Stand-in for the missing rest of the control library: an indirect object of a PDF file.
namespace Infragistics.Documents.PDF.Atoms
{
	/// <summary>An indirect object of the file: numbered when added to the document, written once.</summary>
	internal interface IObject
	{
		/// <summary>Object number.</summary>
		int Id { get; set; }
		/// <summary>The document the object belongs to.</summary>
		PdfDocument Document { get; set; }
		/// <summary>Called once the object has its number, to add the objects it depends on.</summary>
		void AddNotify();
		/// <summary>Writes "n 0 obj ... endobj".</summary>
		void Write( Writer writer );
	}
}
