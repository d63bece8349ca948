// Stand-in for the missing rest of the control library: how the grid loads rows from its data source.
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
	/// How the grid loads rows from its data source.
	/// </summary>
	public enum LoadStyle
	{
		/// <summary>PreloadRows.</summary>
		PreloadRows,
		/// <summary>LoadOnDemand.</summary>
		LoadOnDemand,
	}
}
