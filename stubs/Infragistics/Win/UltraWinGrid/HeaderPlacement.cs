// Stand-in for the missing rest of the control library: the values of header placement.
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
	/// The values of header placement.
	/// </summary>
	public enum HeaderPlacement
	{
		/// <summary>FixedOnTop.</summary>
		FixedOnTop,
		/// <summary>OncePerGroupedRowIsland.</summary>
		OncePerGroupedRowIsland,
	}
}
