// Stand-in for the missing rest of the control library: members of SummaryDialog that its callers use (generated scaffold, defaults only).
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
	/// Members of SummaryDialog that its callers use; generated scaffold with defaults, to be given real behaviour.
	/// </summary>
	partial class SummaryDialog
	{
		/// <summary>InboxControlStyler (kept as set).</summary>
		internal object InboxControlStyler { get; set; }

		/// <summary>Shows the dialog for the column's summaries; true when the user accepted changes.</summary>
		internal bool Show( UltraGridColumn column )
		{
			if ( column != null && column.Header != null )
				this.Text = column.Key;
			return this.ShowDialog() == DialogResult.OK;
		}
	}
}
