// Stand-in for the missing rest of the control library: the values of filter value list options.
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
	/// The values of filter value list options.
	/// </summary>
	[Flags]
	public enum FilterValueListOptions
	{
		/// <summary>Default.</summary>
		Default = 0,
		/// <summary>AddToExisting.</summary>
		AddToExisting = 1,
		/// <summary>DisableGridLoadingMessage.</summary>
		DisableGridLoadingMessage = 2,
		/// <summary>None.</summary>
		None = 4,
	}
}
