// Stand-in for the missing rest of the control library: the rows of one child band under a parent row.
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
	/// The rows of one child band under a parent row.
	/// </summary>
	public partial class UltraGridChildBand : SubObjectBase
	{
	}
}
