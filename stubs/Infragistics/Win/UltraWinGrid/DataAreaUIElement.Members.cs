// Stand-in for the missing rest of the control library: members of DataAreaUIElement that its callers use (generated scaffold, defaults only).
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
	/// Members of DataAreaUIElement that its callers use; generated scaffold with defaults, to be given real behaviour.
	/// </summary>
	partial class DataAreaUIElement
	{
		/// <summary>Whether scrolling must repaint instead of moving the window's pixels.</summary>
		internal bool dontUseUseScrollWindow;

		/// <summary>Layout (kept as set).</summary>
		internal UltraGridLayout Layout { get; set; }

		/// <summary>RowLayoutDesignerElement (kept as set).</summary>
		internal bool RowLayoutDesignerElement { get; set; }
	}
}
