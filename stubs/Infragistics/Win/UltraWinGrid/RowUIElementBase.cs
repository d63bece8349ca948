// Stand-in for the missing rest of the control library: the base of the row elements.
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
	/// The base of the row elements.
	/// </summary>
	public partial class RowUIElementBase : UIElement
	{
		/// <summary>Creates the element under its parent.</summary>
		public RowUIElementBase( UIElement parent ) : base( parent )
		{
		}
	}
}
