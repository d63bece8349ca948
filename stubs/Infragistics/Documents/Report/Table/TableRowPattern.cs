// Stand-in for the missing rest of the control library: the settings new rows of a report table take.
namespace Infragistics.Documents.Report.Table
{
	/// <summary>The settings the cells of a row take.</summary>
	internal class TableRowPattern
	{
		private TableCellPattern cell = new TableCellPattern();

		/// <summary>The cell settings.</summary>
		public TableCellPattern Cell { get { return this.cell; } }
	}
}
