// Stand-in for the missing rest of the control library: the cells of a WorksheetRow.
using System.Collections.Generic;

namespace Infragistics.Documents.Excel
{
	/// <summary>
	/// The cells of a worksheet row; indexing past the end creates the cells up to the index.
	/// </summary>
	public class WorksheetCellCollection
	{
		private List<WorksheetCell> list = new List<WorksheetCell>();

		/// <summary>Number of cells reached so far.</summary>
		public int Count { get { return this.list.Count; } }

		/// <summary>The cell at the column index, created when first reached.</summary>
		public WorksheetCell this[int index]
		{
			get
			{
				while ( this.list.Count <= index )
					this.list.Add( new WorksheetCell() );
				return this.list[index];
			}
		}
	}
}
