/*
 * List of a table's rows, in the order they were added.
 */
using System.Collections.Generic;

namespace Infragistics.Documents.Report.Table
{
	internal class TableRowCollection : List<TableRow>
	{
		public TableRowCollection()
		{
		}
	}
}
