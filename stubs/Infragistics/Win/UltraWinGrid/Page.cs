// Stand-in for the missing rest of the control library: one printed page of the grid.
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
	/// One printed page of the grid.
	/// </summary>
	public partial class Page
	{
	}
}
