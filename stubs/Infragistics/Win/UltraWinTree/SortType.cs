// Stand-in for the missing rest of the control library: how the nodes of a tree are sorted.
namespace Infragistics.Win.UltraWinTree
{
	/// <summary>How nodes are sorted by their text.</summary>
	public enum SortType
	{
		/// <summary>Inherit the setting.</summary>
		Default,
		/// <summary>Not sorted.</summary>
		None,
		/// <summary>Ascending.</summary>
		Ascending,
		/// <summary>Descending.</summary>
		Descending,
		/// <summary>Ascending, ignoring case.</summary>
		AscendingCaseInsensitive,
		/// <summary>Descending, ignoring case.</summary>
		DescendingCaseInsensitive,
	}
}
