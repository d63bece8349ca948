// Stand-in for the missing rest of the control library: the parts of the timeline metrics that must be measured again.
using System;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>The parts of the timeline metrics that must be measured again.</summary>
	[Flags]
	public enum DirtyMetricsContext
	{
		/// <summary>Nothing.</summary>
		None = 0,
		/// <summary>The column headers.</summary>
		ColumnHeader = 1,
		/// <summary>The owner headers.</summary>
		OwnerHeader = 2,
		/// <summary>The owner scroll bar.</summary>
		OwnerScrollBar = 4,
		/// <summary>The activities.</summary>
		Activity = 8,
		/// <summary>The logical day.</summary>
		LogicalDay = 16,
		/// <summary>Everything measured per owner.</summary>
		AllOwnerMetrics = OwnerHeader | OwnerScrollBar | Activity,
		/// <summary>Everything.</summary>
		All = ColumnHeader | OwnerHeader | OwnerScrollBar | Activity | LogicalDay,
	}
}
