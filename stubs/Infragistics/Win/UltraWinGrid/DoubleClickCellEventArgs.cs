// Stand-in for the missing rest of the control library: the arguments of the grid's DoubleClickCell event: the cell double-clicked.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Shared;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinGrid
{
	/// <summary>
	/// The arguments of the grid's DoubleClickCell event: the cell double-clicked.
	/// </summary>
	public class DoubleClickCellEventArgs : EventArgs
	{
		private readonly UltraGridCell cell;

		/// <summary>Creates the arguments for the cell.</summary>
		public DoubleClickCellEventArgs( UltraGridCell cell ) { this.cell = cell; }

		/// <summary>The cell double-clicked.</summary>
		public UltraGridCell Cell { get { return this.cell; } }
	}
}
