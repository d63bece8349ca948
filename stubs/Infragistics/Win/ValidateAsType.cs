// Stand-in for the missing rest of the control library: the values of validate as type.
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
	/// The values of validate as type.
	/// </summary>
	public enum ValidateAsType
	{
		/// <summary>None.</summary>
		None,
	}
}
