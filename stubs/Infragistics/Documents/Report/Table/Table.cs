// Stand-in for the missing rest of the control library: a table of a report.
namespace Infragistics.Documents.Report.Table
{
	/// <summary>A table: the pattern its new rows and cells take.</summary>
	internal class Table : ITable
	{
		/// <summary>The pattern of new rows and cells, or null.</summary>
		public TablePattern Pattern { get; set; }
	}
}
