// Stand-in for the missing rest of the control library: the element of a column or group header: its caption drawn in the header appearance.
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
	/// The element of a column or group header: its caption drawn in the header appearance.
	/// </summary>
	public partial class HeaderUIElement : UIElement
	{
		/// <summary>Creates the element under its parent.</summary>
		public HeaderUIElement( UIElement parent ) : base( parent )
		{
		}
	}
}
