// Stand-in for the missing rest of the control library: the appearance indexes of a timeline view's header appearances.

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>The appearance indexes of a timeline view's header appearances.</summary>
	internal static class TimelineViewAppearanceIndex
	{
		/// <summary>The column header appearance.</summary>
		internal const int ColumnHeader = 1;
		/// <summary>The owner header appearance.</summary>
		internal const int OwnerHeader = 2;
	}
}
