// Stand-in for the missing rest of the control library: event data of UltraDataSource.CellDataUpdated.
using System;

namespace Infragistics.Win.UltraWinDataSource
{
	/// <summary>
	/// Event data of the CellDataUpdated event: the row and column whose value changed.
	/// </summary>
	public class CellDataUpdatedEventArgs : EventArgs
	{
		private UltraDataRow row;
		private UltraDataColumn column;

		/// <summary>Creates the event data.</summary>
		public CellDataUpdatedEventArgs( UltraDataRow row, UltraDataColumn column )
		{
			this.row = row;
			this.column = column;
		}

		/// <summary>The row whose value changed.</summary>
		public UltraDataRow Row { get { return this.row; } }

		/// <summary>The column whose value changed.</summary>
		public UltraDataColumn Column { get { return this.column; } }
	}
}
