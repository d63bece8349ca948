// Stand-in for the missing rest of the control library: the grid's selected items: rows, cells and columns.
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
	/// The grid's selected items: rows, cells and columns.
	/// </summary>
	public partial class Selected
	{
		private readonly SelectedRowsCollection rows = new SelectedRowsCollection();
		private readonly SelectedCellsCollection cells = new SelectedCellsCollection();
		private readonly SelectedColsCollection columns = new SelectedColsCollection();

		/// <summary>The selected rows.</summary>
		public SelectedRowsCollection Rows { get { return this.rows; } }

		/// <summary>The selected cells.</summary>
		public SelectedCellsCollection Cells { get { return this.cells; } }

		/// <summary>The selected column headers.</summary>
		public SelectedColsCollection Columns { get { return this.columns; } }
	}
}
