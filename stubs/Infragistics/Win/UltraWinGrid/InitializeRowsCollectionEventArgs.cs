// Stand-in for the missing rest of the control library: the arguments of the event raised when a rows collection is made.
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
	/// The arguments of the event raised when a rows collection is made.
	/// </summary>
	public class InitializeRowsCollectionEventArgs : EventArgs
	{
		private readonly RowsCollection rows;

		/// <summary>Creates the arguments for the rows.</summary>
		public InitializeRowsCollectionEventArgs( RowsCollection rows ) { this.rows = rows; }

		/// <summary>The rows made.</summary>
		public RowsCollection Rows { get { return this.rows; } }
	}
}
