// Stand-in for the missing rest of the control library: the cells of a quick table row.
using System.Collections.Generic;

namespace Infragistics.Documents.Report.QuickTable
{
	/// <summary>The cells of a row in order.</summary>
	internal class QuickTableCellCollection : List<QuickTableCell>
	{
	}
}
