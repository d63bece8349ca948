// Stand-in for the missing rest of the control library: how a list view column sizes itself.
namespace Infragistics.Win.UltraWinListView
{
	/// <summary>How a column is sized to its content.</summary>
	public enum ColumnAutoSizeMode
	{
		/// <summary>Not sized.</summary>
		None,
		/// <summary>To the header.</summary>
		Header,
		/// <summary>To the items.</summary>
		AllItems,
		/// <summary>To the items and the header.</summary>
		AllItemsAndHeader,
		/// <summary>The last column takes the rest of the width.</summary>
		LastColumn,
	}
}
