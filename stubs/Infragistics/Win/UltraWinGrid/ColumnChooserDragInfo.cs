// Stand-in for the missing rest of the control library: what a column dragged out of the column chooser was dropped on.
namespace Infragistics.Win.UltraWinGrid
{
	/// <summary>
	/// What a column dragged out of the column chooser was dropped on (the group-by box, the column headers).
	/// </summary>
	internal class ColumnChooserDragInfo
	{
		/// <summary>Whether the column was dropped over the group-by box.</summary>
		internal DefaultableBoolean droppedOverGroupByBox = DefaultableBoolean.Default;

		/// <summary>Whether a group-by button was dropped over the column headers.</summary>
		internal DefaultableBoolean groupByButtonDroppedOverColumnHeaders = DefaultableBoolean.Default;
	}
}
