// Stand-in for the missing rest of the control library: the values of multi cell operation.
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
	/// The values of multi cell operation.
	/// </summary>
	public enum MultiCellOperation
	{
		/// <summary>Copy.</summary>
		Copy,
		/// <summary>Cut.</summary>
		Cut,
		/// <summary>Delete.</summary>
		Delete,
		/// <summary>Paste.</summary>
		Paste,
		/// <summary>Redo.</summary>
		Redo,
		/// <summary>Undo.</summary>
		Undo,
	}
}
