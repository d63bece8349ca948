// Stand-in for the missing rest of the control library: the kinds of measured report elements.
namespace Infragistics.Documents.Report
{
	/// <summary>The kind of a measured element.</summary>
	internal enum ElementType
	{
		/// <summary>Text.</summary>
		Text,
		/// <summary>Horizontal line.</summary>
		Rule,
		/// <summary>Table row.</summary>
		TableRow,
		/// <summary>Quick table.</summary>
		QuickTable,
		/// <summary>Quick table row.</summary>
		QuickTableRow,
		/// <summary>Quick table cell.</summary>
		QuickTableCell,
		/// <summary>Table cell.</summary>
		TableCell,
	}
}
