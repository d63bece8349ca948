// Stand-in for the missing rest of the control library: a column scroll region: a vertical strip of the grid scrolled sideways on its own.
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
	/// A column scroll region: a vertical strip of the grid scrolled sideways on its own.
	/// </summary>
	public partial class ColScrollRegion : SubObjectBase
	{
		/// <summary>Creates a region.</summary>
		public ColScrollRegion() { }

		/// <summary>Creates a region of the given width (as a designer writes it).</summary>
		public ColScrollRegion( int extent ) { this.Extent = extent; }
	}
}
