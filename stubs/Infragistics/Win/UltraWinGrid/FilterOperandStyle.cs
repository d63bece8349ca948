// Stand-in for the missing rest of the control library: the values of filter operand style.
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
	/// The values of filter operand style.
	/// </summary>
	public enum FilterOperandStyle
	{
		/// <summary>Combo.</summary>
		Combo,
		/// <summary>DropDownList.</summary>
		DropDownList,
		/// <summary>FilterUIProvider.</summary>
		FilterUIProvider,
	}
}
