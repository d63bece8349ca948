// Stand-in for the missing rest of the control library: the grid's main element: the caption, group-by box and data area.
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
	/// The grid's main element: the caption, group-by box and data area.
	/// </summary>
	public partial class UltraGridUIElement : ControlUIElementBase
	{
		private readonly UltraGridLayout layout;

		/// <summary>Creates the element of the layout's grid.</summary>
		public UltraGridUIElement( Control control, UltraGridLayout layout ) : base( control ) { this.layout = layout; }

		/// <summary>The layout shown.</summary>
		public UltraGridLayout Layout { get { return this.layout; } }
	}
}
