// Stand-in for the missing rest of the control library: the row a quick table shows where it breaks to a new page.
namespace Infragistics.Documents.Report.QuickTable
{
	/// <summary>The row a quick table shows where it breaks to a new page.</summary>
	internal class QuickTableDivider : QuickTableRow, IQuickTableDivider
	{
		/// <summary>Creates the row of the table.</summary>
		public QuickTableDivider( Report report, QuickTable table )
			: base( report, table )
		{
			this.Inner = false;
		}

		/// <summary>True to put it before the footer.</summary>
		public bool Inner { get; set; }
	}
}
