// Stand-in for the missing rest of the control library: members of GridEventManager that its callers use (generated scaffold, defaults only).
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
	/// Members of GridEventManager that its callers use; generated scaffold with defaults, to be given real behaviour.
	/// </summary>
	partial class GridEventManager
	{
		/// <summary>InProgress.</summary>
		internal bool InProgress( object a0 = null )
		{
			return default( bool );
		}
	}
}
