// Stand-in for the missing rest of the control library: which edge of a timeline header element the user may drag to resize.
using System;

namespace Infragistics.Win.UltraWinSchedule.TimelineView
{
	/// <summary>Which edge of a timeline header element the user may drag to resize.</summary>
	[Flags]
	internal enum HeaderAdjustmentSupport
	{
		/// <summary>No edge.</summary>
		None = 0,
		/// <summary>The right edge (column width).</summary>
		Right = 1,
		/// <summary>The bottom edge (row height).</summary>
		Bottom = 2,
	}
}
