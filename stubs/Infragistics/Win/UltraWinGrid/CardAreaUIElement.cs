// Stand-in for the missing rest of the control library: the element holding the cards of a card-view band.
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
	/// The element holding the cards of a card-view band.
	/// </summary>
	public partial class CardAreaUIElement : UIElement
	{
		/// <summary>Creates the element under its parent.</summary>
		public CardAreaUIElement( UIElement parent ) : base( parent )
		{
		}
	}
}
