// Stand-in for the missing rest of the control library: the values of combo event ids.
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
	/// The values of combo event ids.
	/// </summary>
	public enum ComboEventIds
	{
		/// <summary>ValueChanged.</summary>
		ValueChanged,
	}
}
