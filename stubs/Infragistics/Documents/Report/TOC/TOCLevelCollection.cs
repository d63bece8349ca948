// Stand-in for the missing rest of the control library: the levels of a table of contents.
using System.Collections.Generic;

namespace Infragistics.Documents.Report.TOC
{
	/// <summary>The levels of a table of contents, top first.</summary>
	public class TOCLevelCollection : List<TOCLevel>
	{
	}
}
