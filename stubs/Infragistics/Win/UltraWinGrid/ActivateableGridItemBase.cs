// Stand-in for the missing rest of the control library: the base of grid items that can be the active item (rows, cells).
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
	/// The base of grid items that can be the active item (rows, cells).
	/// </summary>
	public abstract class ActivateableGridItemBase : GridItemBase
	{
	}
}
