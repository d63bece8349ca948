// Stand-in for the missing rest of the control library: a worksheet of a Workbook.
namespace Infragistics.Documents.Excel
{
	/// <summary>
	/// A worksheet: a name and rows of cells.
	/// </summary>
	public class Worksheet
	{
		private Workbook workbook;
		private WorksheetRowCollection rows = new WorksheetRowCollection();

		internal Worksheet( Workbook workbook, string name )
		{
			this.workbook = workbook;
			this.Name = name;
		}

		/// <summary>The worksheet's name.</summary>
		public string Name { get; set; }

		/// <summary>The workbook of the worksheet.</summary>
		public Workbook Workbook { get { return this.workbook; } }

		/// <summary>The rows; a row is created when first reached.</summary>
		public WorksheetRowCollection Rows { get { return this.rows; } }
	}
}
