// Stand-in for the missing rest of the control library: what a column drag shows: the drop indicator of the grid.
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
	/// What a column drag shows: the drop indicator of the grid.
	/// </summary>
	public partial class DragEffect
	{
	}
}
