// Stand-in for the missing rest of the control library: what went wrong in a copy, paste or clear on several cells.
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
	/// What went wrong in a copy, paste or clear on several cells.
	/// </summary>
	public partial class MultiCellOperationErrorInfo
	{
	}
}
