// Stand-in for the missing rest of the control library: the icon showing a data error of a cell or row.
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
	/// The icon showing a data error of a cell or row.
	/// </summary>
	public partial class DataErrorIconUIElement : UIElement
	{
		/// <summary>Creates the element under its parent.</summary>
		public DataErrorIconUIElement( UIElement parent ) : base( parent )
		{
		}
	}
}
