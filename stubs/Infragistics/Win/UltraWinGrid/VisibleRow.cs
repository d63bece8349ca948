// Stand-in for the missing rest of the control library: a row shown in a row scroll region, with its top and band.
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
	/// A row shown in a row scroll region, with its top and band.
	/// </summary>
	public partial class VisibleRow
	{
		private UltraGridRow row;

		/// <summary>The row shown.</summary>
		internal UltraGridRow Row { get { return this.row; } set { this.row = value; } }
	}
}
