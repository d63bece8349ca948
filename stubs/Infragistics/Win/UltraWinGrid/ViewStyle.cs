// Stand-in for the missing rest of the control library: whether the grid shows one band or all its bands.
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
	/// Whether the grid shows one band or all its bands.
	/// </summary>
	public enum ViewStyle
	{
		/// <summary>SingleBand.</summary>
		SingleBand,
		/// <summary>MultiBand.</summary>
		MultiBand,
	}
}
