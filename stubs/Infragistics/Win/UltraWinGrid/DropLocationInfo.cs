// Stand-in for the missing rest of the control library: where a dragged item would drop: the target item and side.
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
	/// Where a dragged item would drop: the target item and side.
	/// </summary>
	public partial class DropLocationInfo
	{
	}
}
