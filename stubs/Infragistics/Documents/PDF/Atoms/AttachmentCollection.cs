// Stand-in for the missing rest of the control library: the attached files of a PDF file.
using System.Collections.Generic;

namespace Infragistics.Documents.PDF.Atoms
{
	/// <summary>The files attached to the document.</summary>
	internal class AttachmentCollection : List<Attachment>
	{
	}
}
