// Stand-in for the missing rest of the control library: the element of the group-by box.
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
	/// The element of the group-by box.
	/// </summary>
	public class GroupByBoxUIElement : UIElement
	{
		/// <summary>Creates the element under its parent.</summary>
		public GroupByBoxUIElement( UIElement parent ) : base( parent )
		{
		}
	}
}
