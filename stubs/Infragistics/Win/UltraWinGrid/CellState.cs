// Stand-in for the missing rest of the control library: the state of a cell that a merged cell follows.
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
	/// The state of a cell that a merged cell follows.
	/// </summary>
	public enum CellState
	{
		/// <summary>Normal.</summary>
		Normal,
		/// <summary>Active.</summary>
		Active,
		/// <summary>Selected.</summary>
		Selected,
		/// <summary>Hidden.</summary>
		Hidden,
	}
}
