// Stand-in for the missing rest of the control library: the line joining sibling rows in an outlook-style tree of bands.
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
	/// The line joining sibling rows in an outlook-style tree of bands.
	/// </summary>
	public partial class SiblingRowConnectorUIElement : UIElement
	{
		/// <summary>Creates the element under its parent.</summary>
		public SiblingRowConnectorUIElement( UIElement parent ) : base( parent )
		{
		}
	}
}
