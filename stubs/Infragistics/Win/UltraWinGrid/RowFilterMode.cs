// Stand-in for the missing rest of the control library: the values of row filter mode.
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
	/// The values of row filter mode.
	/// </summary>
	public enum RowFilterMode
	{
		/// <summary>AllRowsInBand.</summary>
		AllRowsInBand,
		/// <summary>SiblingRowsOnly.</summary>
		SiblingRowsOnly,
	}
}
