// Stand-in for the missing rest of the control library: a row of a Worksheet.
namespace Infragistics.Documents.Excel
{
	/// <summary>
	/// A row of a worksheet and its cells.
	/// </summary>
	public class WorksheetRow
	{
		private int index;
		private WorksheetCellCollection cells = new WorksheetCellCollection();

		internal WorksheetRow( int index )
		{
			this.index = index;
		}

		/// <summary>Zero-based position of the row.</summary>
		public int Index { get { return this.index; } }

		/// <summary>The cells; a cell is created when first reached.</summary>
		public WorksheetCellCollection Cells { get { return this.cells; } }

		/// <summary>Sets the value of the cell at the column index.</summary>
		public void SetCellValue( int columnIndex, object value )
		{
			this.cells[columnIndex].Value = value;
		}
	}
}
