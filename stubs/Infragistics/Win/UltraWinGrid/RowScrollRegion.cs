// Stand-in for the missing rest of the control library: a row scroll region: a horizontal strip of the grid scrolled up and down on its own.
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
	/// A row scroll region: a horizontal strip of the grid scrolled up and down on its own.
	/// </summary>
	public partial class RowScrollRegion : SubObjectBase
	{
	}
}
