// Stand-in for the missing rest of the control library: the footer row of a quick table.
namespace Infragistics.Documents.Report.QuickTable
{
	/// <summary>The footer row of a quick table: after the last row by default.</summary>
	internal class QuickTableFooter : QuickTableRow, IQuickTableFooter
	{
		/// <summary>Creates the row of the table.</summary>
		public QuickTableFooter( Report report, QuickTable table )
			: base( report, table )
		{
			this.Repeat = false;
		}

		/// <summary>True to repeat it on every page.</summary>
		public bool Repeat { get; set; }
	}
}
