// Stand-in for the missing rest of the control library: how the list view fits its columns to its width.
namespace Infragistics.Win.UltraWinListView
{
	/// <summary>How the columns are fitted to the width of the list view.</summary>
	public enum AutoFitColumns
	{
		/// <summary>Not fitted.</summary>
		None,
		/// <summary>All columns are resized.</summary>
		ResizeAllColumns,
	}
}
