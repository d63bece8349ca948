// Stand-in for the missing rest of the control library: how much of the grid is redrawn when the mouse moves over cells.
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
	/// How much of the grid is redrawn when the mouse moves over cells.
	/// </summary>
	public enum CellHottrackInvalidationStyle
	{
		/// <summary>Default.</summary>
		Default,
		/// <summary>Always.</summary>
		Always,
		/// <summary>Never.</summary>
		Never,
	}
}
