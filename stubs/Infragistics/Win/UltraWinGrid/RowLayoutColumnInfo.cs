// Stand-in for the missing rest of the control library: where a column or group sits in a band's row layout.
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
	/// Where a column or group sits in a band's row layout.
	/// </summary>
	public partial class RowLayoutColumnInfo : SubObjectBase
	{
	}
}
