// Stand-in for the missing rest of the control library: one filter condition of a column: an operator and an operand.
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
	/// One filter condition of a column: an operator and an operand.
	/// </summary>
	public class FilterCondition
	{
	}
}
