// Stand-in for the missing rest of the control library: the dragged column headers in their drop order.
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
	/// The dragged column headers in their drop order.
	/// </summary>
	internal partial class OrderedDropColumns
	{
	}
}
