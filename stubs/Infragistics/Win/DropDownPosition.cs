// Stand-in for the missing rest of the control library: where a drop-down opens beside its owner.
namespace Infragistics.Win
{
	/// <summary>Where a drop-down opens beside its owner.</summary>
	public enum DropDownPosition
	{
		/// <summary>Below, left edges lined up.</summary>
		BelowExclusionRect,
		/// <summary>Above.</summary>
		AboveExclusionRect,
		/// <summary>To the left.</summary>
		LeftOfExclusionRect,
		/// <summary>To the right.</summary>
		RightOfExclusionRect,
	}
}
