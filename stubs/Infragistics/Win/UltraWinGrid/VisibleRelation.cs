// Stand-in for the missing rest of the control library: the values of visible relation.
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
	/// The values of visible relation.
	/// </summary>
	public enum VisibleRelation
	{
		/// <summary>Next.</summary>
		Next,
		/// <summary>Previous.</summary>
		Previous,
	}
}
