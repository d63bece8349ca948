// Stand-in for the missing rest of the control library: the grid's ultra drop down base.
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
	/// The grid's ultra drop down base.
	/// </summary>
	public abstract partial class UltraDropDownBase : UltraGridBase
	{
	}
}
