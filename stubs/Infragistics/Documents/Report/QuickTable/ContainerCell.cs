// Stand-in for the missing rest of the control library: a cell of a quick table row holding other content.
namespace Infragistics.Documents.Report.QuickTable
{
	/// <summary>A cell for other content; no content is added to it, so it shows as an empty cell of its columns.</summary>
	internal class ContainerCell : QuickTableCell, IContainerCell
	{
		/// <summary>Creates an empty cell.</summary>
		public ContainerCell( Report report )
			: base( report )
		{
		}

		/// <summary>Container cells are quick table cells.</summary>
		public override ElementType Type { get { return ElementType.QuickTableCell; } }
	}
}
