// Stand-in for the missing rest of the control library: the values of fixed row style.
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
	/// The values of fixed row style.
	/// </summary>
	public enum FixedRowStyle
	{
		/// <summary>Bottom.</summary>
		Bottom,
		/// <summary>Top.</summary>
		Top,
	}
}
