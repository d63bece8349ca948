// Stand-in for the missing rest of the control library: the rows of the all-day area taken in one column of the day view.
using System.Collections;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>The rows of the all-day event area that are taken in one column of the day view.</summary>
	internal class LogicalColumnHelper
	{
		private BitArray rowsUsed = new BitArray( UltraDayView.MAX_ALL_DAY_EVENT_ROWS );

		/// <summary>One flag per all-day row: true when an event takes it in this column.</summary>
		internal BitArray RowsUsed
		{
			get { return this.rowsUsed; }
		}
	}
}
