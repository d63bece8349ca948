// Stand-in for the missing rest of the control library: a quick table of a report.
namespace Infragistics.Documents.Report.QuickTable
{
	/// <summary>A table of fixed-width columns, with an optional header, footer and divider.</summary>
	public interface IQuickTable
	{
		/// <summary>Adds a column of the width in points.</summary>
		void AddColumn( float width );
		/// <summary>Adds a row.</summary>
		IQuickTableRow AddRow();
		/// <summary>The header row.</summary>
		IQuickTableHeader Header { get; }
	}
}
