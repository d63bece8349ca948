// Stand-in for the missing rest of the control library: the values of filter comparision operator.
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
	/// The values of filter comparision operator.
	/// </summary>
	public enum FilterComparisionOperator
	{
		/// <summary>Equals.</summary>
		Equals,
		/// <summary>NotEquals.</summary>
		NotEquals,
	}
}
