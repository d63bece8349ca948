// Stand-in for the missing rest of the control library: the provide row layout column info interface of the grid.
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
	/// The provide row layout column info interface of the grid.
	/// </summary>
	public partial interface IProvideRowLayoutColumnInfo
	{
	}
}
