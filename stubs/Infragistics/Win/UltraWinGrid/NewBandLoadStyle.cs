// Stand-in for the missing rest of the control library: whether a band added to the data source is shown.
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
	/// Whether a band added to the data source is shown.
	/// </summary>
	public enum NewBandLoadStyle
	{
		/// <summary>Show.</summary>
		Show,
		/// <summary>Hide.</summary>
		Hide,
	}
}
