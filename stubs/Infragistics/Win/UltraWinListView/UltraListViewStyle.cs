// Stand-in for the missing rest of the control library: the views of the list view.
namespace Infragistics.Win.UltraWinListView
{
	/// <summary>The views of <see cref="UltraListView"/>.</summary>
	public enum UltraListViewStyle
	{
		/// <summary>Items in columns, with sub-item columns.</summary>
		Details,
		/// <summary>A list of small icons.</summary>
		List,
		/// <summary>Icons.</summary>
		Icons,
		/// <summary>Large icons.</summary>
		LargeIcon,
		/// <summary>One column of items.</summary>
		SingleColumn,
		/// <summary>Thumbnails.</summary>
		Thumbnails,
		/// <summary>Tiles.</summary>
		Tiles,
	}
}
