// Stand-in for the missing rest of the control library: the data area of the grid: its scroll regions and rows.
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
	/// The data area of the grid: its scroll regions and rows.
	/// </summary>
	public partial class DataAreaUIElement : UIElement
	{
		/// <summary>Creates the element under its parent.</summary>
		public DataAreaUIElement( UIElement parent ) : base( parent )
		{
		}
	}
}
