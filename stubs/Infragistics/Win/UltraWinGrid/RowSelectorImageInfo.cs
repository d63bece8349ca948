// Stand-in for the missing rest of the control library: the images drawn in row selectors (active row, add row, data changed).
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
	/// The images drawn in row selectors (active row, add row, data changed).
	/// </summary>
	public partial class RowSelectorImageInfo : SubObjectBase
	{
	}
}
