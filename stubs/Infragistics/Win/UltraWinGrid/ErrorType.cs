// Stand-in for the missing rest of the control library: the values of error type.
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
	/// The values of error type.
	/// </summary>
	public enum ErrorType
	{
		/// <summary>Printing.</summary>
		Printing,
	}
}
