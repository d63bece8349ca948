// Stand-in for the missing rest of the control library: the grid's drag strategy group.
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
	/// The grid's drag strategy group.
	/// </summary>
	internal class DragStrategyGroup : DragStrategy
	{
		/// <summary>Creates the strategy for dragging group headers of the band.</summary>
		internal DragStrategyGroup( UltraGridBand band, UltraGrid grid ) : base( band, grid )
		{
		}
	}
}
