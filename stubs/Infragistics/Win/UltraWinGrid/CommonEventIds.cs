// Stand-in for the missing rest of the control library: the values of common event ids.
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
	/// The values of common event ids.
	/// </summary>
	public enum CommonEventIds
	{
		/// <summary>BeforeCustomRowFilterDialog.</summary>
		BeforeCustomRowFilterDialog,
		/// <summary>BeforeRowFilterDropDown.</summary>
		BeforeRowFilterDropDown,
	}
}
