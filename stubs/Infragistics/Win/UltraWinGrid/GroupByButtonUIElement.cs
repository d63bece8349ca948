// Stand-in for the missing rest of the control library: the grid element of the group by button.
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
	/// The grid element of the group by button.
	/// </summary>
	public partial class GroupByButtonUIElement : UIElement
	{
		/// <summary>Creates the element under its parent.</summary>
		public GroupByButtonUIElement( UIElement parent ) : base( parent )
		{
		}
	}
}
