// Stand-in for the missing rest of the control library: event data of UltraDataSource.RowDeleted.
using System;

namespace Infragistics.Win.UltraWinDataSource
{
	/// <summary>
	/// Event data of the RowDeleted event: the row concerned.
	/// </summary>
	public class RowDeletedEventArgs : EventArgs
	{
		private UltraDataRow row;

		/// <summary>Creates the event data for the row.</summary>
		public RowDeletedEventArgs( UltraDataRow row )
		{
			this.row = row;
		}

		/// <summary>The row concerned.</summary>
		public UltraDataRow Row { get { return this.row; } }
	}
}
