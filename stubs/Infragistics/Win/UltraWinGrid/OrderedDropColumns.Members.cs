// Stand-in for the missing rest of the control library: members of OrderedDropColumns that its callers use (generated scaffold, defaults only).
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
	/// Members of OrderedDropColumns that its callers use; generated scaffold with defaults, to be given real behaviour.
	/// </summary>
	partial class OrderedDropColumns
	{
		/// <summary>Dispose.</summary>
		internal void Dispose(  )
		{
			
		}

		/// <summary>GetPositionInfo.</summary>
		internal PositionInfo GetPositionInfo( object a0 = null )
		{
			return default( PositionInfo );
		}

		/// <summary>Valid (kept as set).</summary>
		internal bool Valid { get; set; }
	}
}
