// Stand-in for the missing rest of the control library: the sort order of a list view column.
namespace Infragistics.Win.UltraWinListView
{
	/// <summary>The sort order of a column.</summary>
	public enum Sorting
	{
		/// <summary>Not sorted.</summary>
		None,
		/// <summary>Ascending.</summary>
		Ascending,
		/// <summary>Descending.</summary>
		Descending,
	}
}
