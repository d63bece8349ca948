// Stand-in for the missing rest of the control library: the header row of a quick table.
namespace Infragistics.Documents.Report.QuickTable
{
	/// <summary>The header row of a quick table: repeated on every page by default.</summary>
	internal class QuickTableHeader : QuickTableRow, IQuickTableHeader
	{
		/// <summary>Creates the row of the table.</summary>
		public QuickTableHeader( Report report, QuickTable table )
			: base( report, table )
		{
			this.Repeat = true;
		}

		/// <summary>True to repeat it on every page.</summary>
		public bool Repeat { get; set; }
	}
}
