// Stand-in for the missing rest of the control library: the values of cell border merge style.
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
	/// The values of cell border merge style.
	/// </summary>
	public enum CellBorderMergeStyle
	{
		/// <summary>Always.</summary>
		Always,
		/// <summary>Never.</summary>
		Never,
	}
}
