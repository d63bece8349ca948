// Stand-in for the missing rest of the control library: the values of row scroll action.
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
	/// The values of row scroll action.
	/// </summary>
	public enum RowScrollAction
	{
		/// <summary>LastRow.</summary>
		LastRow,
		/// <summary>LineDown.</summary>
		LineDown,
		/// <summary>LineUp.</summary>
		LineUp,
	}
}
