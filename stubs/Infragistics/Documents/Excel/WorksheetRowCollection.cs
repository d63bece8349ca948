// Stand-in for the missing rest of the control library: the rows of a Worksheet.
using System.Collections.Generic;

namespace Infragistics.Documents.Excel
{
	/// <summary>
	/// The rows of a worksheet; indexing past the end creates the rows up to the index.
	/// </summary>
	public class WorksheetRowCollection
	{
		private List<WorksheetRow> list = new List<WorksheetRow>();

		/// <summary>Number of rows reached so far.</summary>
		public int Count { get { return this.list.Count; } }

		/// <summary>The row at the index, created when first reached.</summary>
		public WorksheetRow this[int index]
		{
			get
			{
				while ( this.list.Count <= index )
					this.list.Add( new WorksheetRow( this.list.Count ) );
				return this.list[index];
			}
		}
	}
}
