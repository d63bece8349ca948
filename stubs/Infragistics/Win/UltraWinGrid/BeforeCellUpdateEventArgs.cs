// Stand-in for the missing rest of the control library: the arguments of the grid's event raised before a cell's value is updated.
using System.ComponentModel;

namespace Infragistics.Win.UltraWinGrid
{
	/// <summary>The arguments of the event raised before a cell takes a new value; cancel keeps the old one.</summary>
	public class BeforeCellUpdateEventArgs : CancelEventArgs
	{
		/// <summary>Creates the arguments for the cell and the value it is about to take.</summary>
		public BeforeCellUpdateEventArgs( UltraGridCell cell, object newValue )
		{
			this.Cell = cell;
			this.NewValue = newValue;
		}

		/// <summary>The cell.</summary>
		public UltraGridCell Cell { get; private set; }

		/// <summary>The value the cell is about to take.</summary>
		public object NewValue { get; private set; }
	}
}
