// Stand-in for the missing rest of the control library: the values of include row types.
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
	/// The values of include row types.
	/// </summary>
	[Flags]
	public enum IncludeRowTypes
	{
		/// <summary>SpecialRows.</summary>
		SpecialRows = 1,
	}
}
