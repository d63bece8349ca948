// Stand-in for the missing rest of the control library: where a day cell of the week view sits in its row.
namespace Infragistics.Win.UltraWinSchedule.WeekView
{
	/// <summary>Where a day cell of the week view sits in its row: the whole row, or the top or bottom half (the two weekend days share a row).</summary>
	public enum DaySizeAndPositionInfo
	{
		/// <summary>The day fills its row.</summary>
		FullRow,
		/// <summary>The day fills the top half of its row.</summary>
		TopHalfOfRow,
		/// <summary>The day fills the bottom half of its row.</summary>
		BottomHalfOfRow,
	}
}
