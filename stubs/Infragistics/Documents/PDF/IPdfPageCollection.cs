// Stand-in for the missing rest of the control library: the pages of a PDF document.
using System.Collections.Generic;

namespace Infragistics.Documents.PDF
{
	/// <summary>The pages of a document.</summary>
	public interface IPdfPageCollection : IEnumerable<IPdfPage>
	{
		/// <summary>Number of pages.</summary>
		int Count { get; }
		/// <summary>The page at the index.</summary>
		IPdfPage this[int index] { get; }
	}
}
