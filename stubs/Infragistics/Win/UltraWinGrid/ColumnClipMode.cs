// Stand-in for the missing rest of the control library: the values of column clip mode.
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
	/// The values of column clip mode.
	/// </summary>
	public enum ColumnClipMode
	{
		/// <summary>Default.</summary>
		Default,
		/// <summary>RepeatClippedColumns.</summary>
		RepeatClippedColumns,
		/// <summary>RepeatFixedColumns.</summary>
		RepeatFixedColumns,
	}
}
