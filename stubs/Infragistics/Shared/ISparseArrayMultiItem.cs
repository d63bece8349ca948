// Stand-in for the missing rest of the control library: an item of a sparse array that takes up several slots.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;

namespace Infragistics.Shared
{
	/// <summary>
	/// An item of a sparse array that takes up several slots.
	/// </summary>
	public interface ISparseArrayMultiItem
	{
	}
}
