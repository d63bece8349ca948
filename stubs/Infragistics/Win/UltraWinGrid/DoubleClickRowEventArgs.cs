// Stand-in for the missing rest of the control library: the data of a double click on a grid row.
using System;
using System.ComponentModel;

namespace Infragistics.Win.UltraWinGrid
{
	/// <summary>The data of a double click on a grid row.</summary>
	public class DoubleClickRowEventArgs : EventArgs
	{
		private readonly UltraGridRow row;
		private readonly RowArea rowArea;

		/// <summary>Creates the event data.</summary>
		public DoubleClickRowEventArgs( UltraGridRow row, RowArea rowArea )
		{
			this.row = row;
			this.rowArea = rowArea;
		}

		/// <summary>The row double-clicked.</summary>
		public UltraGridRow Row { get { return this.row; } }

		/// <summary>The part of the row double-clicked.</summary>
		public RowArea RowArea { get { return this.rowArea; } }
	}
}
