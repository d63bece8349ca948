// Stand-in for the missing rest of the control library: the levels of an index.
using System.Collections.Generic;

namespace Infragistics.Documents.Report.Index
{
	/// <summary>The levels of the index, top first.</summary>
	public class IndexLevelCollection : List<IndexLevel>
	{
	}
}
