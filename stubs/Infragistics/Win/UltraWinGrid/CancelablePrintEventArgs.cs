// Stand-in for the missing rest of the control library: the arguments of the grid's cancelable print event.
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
	/// The arguments of the grid's cancelable print event.
	/// </summary>
	public partial class CancelablePrintEventArgs : CancelEventArgs
	{
	}
}
