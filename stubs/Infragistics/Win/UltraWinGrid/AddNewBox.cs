// Stand-in for the missing rest of the control library: the add-new box above the grid: a button for each band that adds a row.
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
	/// The add-new box above the grid: a button for each band that adds a row.
	/// </summary>
	public partial class AddNewBox : SubObjectBase
	{
		private bool hidden = true;

		/// <summary>Whether the box is hidden.</summary>
		public bool Hidden { get { return this.hidden; } set { this.hidden = value; } }
	}
}
