// Stand-in for the missing rest of the control library: the group-by row's column, rows and first data row.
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
	/// The group-by row's column, rows and first data row.
	/// </summary>
	partial class UltraGridGroupByRow
	{
		/// <summary>The group-by column the row groups by.</summary>
		internal UltraGridColumn Column { get; set; }

		/// <summary>The first data row under the row (through nested group-by rows), or null.</summary>
		internal UltraGridRow FindFirstRegularRow(  )
		{
			foreach ( UltraGridRow row in this.Rows )
			{
				UltraGridGroupByRow group = row as UltraGridGroupByRow;
				UltraGridRow found = group != null ? group.FindFirstRegularRow() : row;
				if ( found != null )
					return found;
			}
			return null;
		}

		/// <summary>The rows under the row: data rows, or the group-by rows of the next group-by column.</summary>
		internal RowsCollection Rows { get; set; }
	}
}
