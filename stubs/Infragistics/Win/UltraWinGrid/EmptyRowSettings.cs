// Stand-in for the missing rest of the control library: the settings of the empty rows shown below the last row.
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
	/// The settings of the empty rows shown below the last row.
	/// </summary>
	public partial class EmptyRowSettings : SubObjectBase
	{
	}
}
