// Stand-in for the missing rest of the control library: the indirect objects of a PDF document.
using System.Collections.Generic;

namespace Infragistics.Documents.PDF.Atoms
{
	/// <summary>The indirect objects of a document in number order.</summary>
	internal class ObjectCollection : List<IObject>
	{
	}
}
