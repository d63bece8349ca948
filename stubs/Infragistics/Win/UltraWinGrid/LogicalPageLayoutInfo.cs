// Stand-in for the missing rest of the control library: the header and footer layout of printed logical pages.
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
	/// The header and footer layout of printed logical pages.
	/// </summary>
	public partial class LogicalPageLayoutInfo
	{
	}
}
