// Stand-in for the missing rest of the control library: the grid's grid event manager.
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
	/// The grid's grid event manager.
	/// </summary>
	public partial class GridEventManager
	{
	}
}
