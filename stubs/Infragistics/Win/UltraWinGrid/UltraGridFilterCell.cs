// Stand-in for the missing rest of the control library: the grid's ultra grid filter cell.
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
	/// The grid's ultra grid filter cell.
	/// </summary>
	public partial class UltraGridFilterCell : UltraGridCell
	{
		/// <summary>Creates the filter cell of the column in the filter row.</summary>
		internal UltraGridFilterCell( UltraGridRow row, UltraGridColumn column ) : base( row, column )
		{
		}
	}
}
