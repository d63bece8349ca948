// Stand-in for the missing rest of the control library: dragging items within a grid bag layout.
namespace Infragistics.Win.Layout
{
	/// <summary>Dragging items within a grid bag layout.</summary>
	public class GridBagLayoutDragStrategy
	{
		/// <summary>Where a dragged item is dropped relative to the target item.</summary>
		public enum DropLocation
		{
			/// <summary>Not dropped.</summary>
			None,
			/// <summary>To the left.</summary>
			Left,
			/// <summary>Above.</summary>
			Top,
			/// <summary>To the right.</summary>
			Right,
			/// <summary>Below.</summary>
			Bottom,
		}
	}
}
