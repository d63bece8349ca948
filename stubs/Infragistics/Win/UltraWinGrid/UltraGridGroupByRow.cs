// Stand-in for the missing rest of the control library: the grid's ultra grid group by row.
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
	/// The grid's ultra grid group by row.
	/// </summary>
	public partial class UltraGridGroupByRow : UltraGridRow
	{
	}
}
