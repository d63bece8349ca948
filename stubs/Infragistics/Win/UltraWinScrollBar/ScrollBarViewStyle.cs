// Stand-in for the missing rest of the control library: how a scroll bar is drawn.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;

namespace Infragistics.Win.UltraWinScrollBar
{
	/// <summary>
	/// How a scroll bar is drawn.
	/// </summary>
	public enum ScrollBarViewStyle
	{
		/// <summary>The default look.</summary>
		Default,
		/// <summary>Standard look.</summary>
		Standard,
		/// <summary>Office 2007 look.</summary>
		Office2007,
	}
}
