// Stand-in for the missing rest of the control library: members of UltraGridUIElement that its callers use (generated scaffold, defaults only).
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
	/// Members of UltraGridUIElement that its callers use; generated scaffold with defaults, to be given real behaviour.
	/// </summary>
	partial class UltraGridUIElement
	{
		/// <summary>Grid (kept as set).</summary>
		internal UltraGrid Grid { get; set; }

		/// <summary>Fits the element to the grid's client area, and lays the children out if asked.</summary>
		internal void InternalInitializeRect( bool verify )
		{
			if ( this.Control != null )
				this.Rect = this.Control.ClientRectangle;
			if ( verify )
				this.VerifyChildElements( false );
		}

		/// <summary>inVerifyChildElements (kept as set).</summary>
		internal bool inVerifyChildElements { get; set; }
	}
}
