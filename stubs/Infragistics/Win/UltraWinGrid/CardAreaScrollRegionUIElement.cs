// Stand-in for the missing rest of the control library: the element showing the cards of a card-view band in one scroll region.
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
	/// The element showing the cards of a card-view band in one scroll region.
	/// </summary>
	public class CardAreaScrollRegionUIElement : UIElement
	{
		/// <summary>Creates the element under its parent.</summary>
		public CardAreaScrollRegionUIElement( UIElement parent ) : base( parent )
		{
		}
	}
}
