// Stand-in for the missing rest of the control library: the data of a click on a grid cell.
using System;
using System.ComponentModel;

namespace Infragistics.Win.UltraWinGrid
{
	/// <summary>The data of a click on a grid cell.</summary>
	public class ClickCellEventArgs : EventArgs
	{
		private readonly UltraGridCell cell;

		/// <summary>Creates the event data.</summary>
		public ClickCellEventArgs( UltraGridCell cell )
		{
			this.cell = cell;
		}

		/// <summary>The cell clicked.</summary>
		public UltraGridCell Cell { get { return this.cell; } }
	}
}
