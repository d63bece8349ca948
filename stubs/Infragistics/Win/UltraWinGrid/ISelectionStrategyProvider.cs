// Stand-in for the missing rest of the control library: an object that gives the selection strategy for its selectable items.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Shared;

namespace Infragistics.Win.UltraWinGrid
{
	/// <summary>
	/// An object that gives the selection strategy for its selectable items.
	/// </summary>
	public interface ISelectionStrategyProvider
	{
		/// <summary>The strategy for selecting columns.</summary>
		ISelectionStrategy SelectionStrategyColumn { get; }
	}
}
