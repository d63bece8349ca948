// Stand-in for the missing rest of the control library: event data of UltraDataSource.CellDataUpdating.
using System.ComponentModel;

namespace Infragistics.Win.UltraWinDataSource
{
	/// <summary>
	/// Event data of the CellDataUpdating event: the row, column and new value; setting Cancel keeps the old value.
	/// </summary>
	public class CellDataUpdatingEventArgs : CancelEventArgs
	{
		private UltraDataRow row;
		private UltraDataColumn column;

		/// <summary>Creates the event data.</summary>
		public CellDataUpdatingEventArgs( UltraDataRow row, UltraDataColumn column, object newValue )
		{
			this.row = row;
			this.column = column;
			this.NewValue = newValue;
		}

		/// <summary>The row whose value is changing.</summary>
		public UltraDataRow Row { get { return this.row; } }

		/// <summary>The column whose value is changing.</summary>
		public UltraDataColumn Column { get { return this.column; } }

		/// <summary>The value about to be set.</summary>
		public object NewValue { get; set; }
	}
}
