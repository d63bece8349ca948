// Stand-in for the missing rest of the control library: the arguments of the event raised before a cell's edit area grows to fit its text.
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
	/// The arguments of the event raised before a cell's edit area grows to fit its text.
	/// </summary>
	public partial class CancelableAutoSizeEditEventArgs : CancelEventArgs
	{
	}
}
