// Stand-in for the missing rest of the control library: the handler of the grid's DoubleClickCell event.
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
	/// The handler of the grid's DoubleClickCell event.
	/// </summary>
	public delegate void DoubleClickCellEventHandler( object sender, DoubleClickCellEventArgs e );
}
