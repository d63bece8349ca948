// Stand-in for the missing rest of the control library: how far an adjustable element may be dragged.
using System.Drawing;

namespace Infragistics.Win
{
	/// <summary>How far an adjustable element may be dragged in each direction, and the bars shown while dragging.</summary>
	public struct UIElementAdjustmentRangeParams
	{
		/// <summary>Largest move to the left.</summary>
		public int maxDeltaLeft;
		/// <summary>Largest move to the right.</summary>
		public int maxDeltaRight;
		/// <summary>Largest move up.</summary>
		public int maxDeltaUp;
		/// <summary>Largest move down.</summary>
		public int maxDeltaDown;
		/// <summary>The bar shown while dragging left or right.</summary>
		public Rectangle leftRightAdjustmentBar;
		/// <summary>The bar shown while dragging up or down.</summary>
		public Rectangle upDownAdjustmentBar;
	}
}
