// Stand-in for the missing rest of the control library: the values of child row.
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
	/// The values of child row.
	/// </summary>
	public enum ChildRow
	{
		/// <summary>First.</summary>
		First,
		/// <summary>Last.</summary>
		Last,
	}
}
