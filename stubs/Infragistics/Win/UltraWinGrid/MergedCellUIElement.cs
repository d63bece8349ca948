// Stand-in for the missing rest of the control library: the element of a merged cell: one cell drawn across several rows.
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
	/// The element of a merged cell: one cell drawn across several rows.
	/// </summary>
	public partial class MergedCellUIElement : UIElement
	{
		/// <summary>Creates the element under its parent.</summary>
		public MergedCellUIElement( UIElement parent ) : base( parent )
		{
		}
	}
}
