// Stand-in for the missing rest of the control library: the arguments of the grid's after col pos changed event.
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
	/// The arguments of the grid's after col pos changed event.
	/// </summary>
	public partial class AfterColPosChangedEventArgs : EventArgs
	{
	}
}
