// Stand-in for the missing rest of the control library: members of SummaryFooterUIElement that its callers use (generated scaffold, defaults only).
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
	/// Members of SummaryFooterUIElement that its callers use; generated scaffold with defaults, to be given real behaviour.
	/// </summary>
	partial class SummaryFooterUIElement
	{
		/// <summary>Initialize.</summary>
		internal void Initialize( object a0 = null, object a1 = null )
		{
			
		}

		/// <summary>SummaryDisplayAreaContext (kept as set).</summary>
		internal object SummaryDisplayAreaContext { get; set; }
	}
}
