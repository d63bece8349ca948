// Stand-in for the missing rest of the control library: what went wrong when the grid wrote a value to its data source.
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
	/// What went wrong when the grid wrote a value to its data source.
	/// </summary>
	public partial class DataErrorInfo
	{
	}
}
