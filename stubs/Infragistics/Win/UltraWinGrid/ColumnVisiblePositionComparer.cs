// Stand-in for the missing rest of the control library: the grid's column visible position comparer.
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
	/// The grid's column visible position comparer.
	/// </summary>
	public partial class ColumnVisiblePositionComparer
	{
	}
}
