// Stand-in for the missing rest of the control library: the checked item list interface of the grid.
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
	/// The checked item list interface of the grid.
	/// </summary>
	public interface ICheckedItemList
	{
		/// <summary>The checked items' values.</summary>
		object Value { get; set; }

		/// <summary>The text of a list of values, joined by the separator.</summary>
		string GetText( System.Collections.IList values, string listSeparator );
	}
}
