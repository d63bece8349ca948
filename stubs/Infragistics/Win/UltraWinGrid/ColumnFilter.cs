// Stand-in for the missing rest of the control library: the filter conditions of a column.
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
	/// The filter conditions of a column.
	/// </summary>
	public partial class ColumnFilter : SubObjectBase
	{
	}
}
