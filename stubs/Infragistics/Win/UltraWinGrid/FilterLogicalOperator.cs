// Stand-in for the missing rest of the control library: the values of filter logical operator.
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
	/// The values of filter logical operator.
	/// </summary>
	public enum FilterLogicalOperator
	{
		/// <summary>And.</summary>
		And,
		/// <summary>Or.</summary>
		Or,
	}
}
