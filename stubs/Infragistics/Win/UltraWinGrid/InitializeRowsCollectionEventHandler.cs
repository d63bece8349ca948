// Stand-in for the missing rest of the control library: the handler of the event raised when a rows collection is made.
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
	/// The handler of the event raised when a rows collection is made.
	/// </summary>
	public delegate void InitializeRowsCollectionEventHandler( object sender, InitializeRowsCollectionEventArgs e );
}
