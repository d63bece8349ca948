// Stand-in for the missing rest of the control library: where a dragged item is dropped relative to another.
namespace Infragistics.Win.UltraWinExplorerBar
{
	/// <summary>Where a dragged item is dropped relative to the item under the mouse.</summary>
	public enum ItemPosition
	{
		/// <summary>At the start of the group.</summary>
		First,
		/// <summary>At the end of the group.</summary>
		Last,
		/// <summary>Before the item.</summary>
		Previous,
		/// <summary>After the item.</summary>
		Next
	}
}
