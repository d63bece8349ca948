// Stand-in for the missing rest of the control library: the values of gdi draw string flags.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Shared;
using Infragistics.Win.UltraWinGrid;

namespace Infragistics.Win
{
	/// <summary>
	/// The values of gdi draw string flags.
	/// </summary>
	[Flags]
	public enum GdiDrawStringFlags
	{
		/// <summary>NoClipping.</summary>
		NoClipping = 1,
		/// <summary>UseGdiPlusTextRendering.</summary>
		UseGdiPlusTextRendering = 2,
		/// <summary>UseGdiTextRendering.</summary>
		UseGdiTextRendering = 4,
	}
}
