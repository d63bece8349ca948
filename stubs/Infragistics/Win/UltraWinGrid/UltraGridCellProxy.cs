// Stand-in for the missing rest of the control library: the editor owner that shows a cell's value in a row-layout proxy.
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
	/// The editor owner that shows a cell's value in a row-layout proxy.
	/// </summary>
	internal class UltraGridCellProxy
	{
	}
}
