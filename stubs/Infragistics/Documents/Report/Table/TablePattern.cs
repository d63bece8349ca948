// Stand-in for the missing rest of the control library: the settings new parts of a report table take.
namespace Infragistics.Documents.Report.Table
{
	/// <summary>The settings the rows of a table take.</summary>
	internal class TablePattern
	{
		private TableRowPattern row = new TableRowPattern();

		/// <summary>The row settings.</summary>
		public TableRowPattern Row { get { return this.row; } }
	}
}
