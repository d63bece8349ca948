// Stand-in for the missing rest of the control library: members of UltraGridCell that its callers use (generated scaffold, defaults only).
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
	/// Members of UltraGridCell that its callers use; generated scaffold with defaults, to be given real behaviour.
	/// </summary>
	partial class UltraGridCell
	{
		/// <summary>HasCell.</summary>
		internal bool HasCell( object a0 = null )
		{
			return default( bool );
		}

		/// <summary>Makes the cell the grid's active cell (the cell alone when it is in no grid).</summary>
		/// <returns>True when the activation was cancelled.</returns>
		public bool Activate()
		{
			UltraGrid grid = this.Row.GetGrid() as UltraGrid;
			if ( grid == null )
			{
				this.IsActiveCell = true;
				return false;
			}
			grid.ActiveCell = this;
			return grid.ActiveCell != this;
		}
	

		/// <summary>The cell's value as the data source holds it (the same as Value here).</summary>
		public object DataValue
		{
			get { return this.Value; }
			set { this.Value = value; }
		}
	}
}
