// Stand-in for the missing rest of the control library: the settings of the grid's print preview dialog.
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
	/// The settings of the grid's print preview dialog.
	/// </summary>
	public partial class PrintPreviewSettings
	{
	}
}
