// Stand-in for the missing rest of the control library: one logical page of a printed grid: its rows and columns.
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
	/// One logical page of a printed grid: its rows and columns.
	/// </summary>
	public partial class LogicalPageInfo
	{
	}
}
