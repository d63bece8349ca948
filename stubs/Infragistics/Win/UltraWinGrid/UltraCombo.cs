// Stand-in for the missing rest of the control library: a drop-down combo that shows its bound rows in a grid.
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
	/// A drop-down combo that shows its bound rows in a grid.
	/// </summary>
	public partial class UltraCombo : UltraGridBase
	{
		private UltraGridUIElement element;

		/// <summary>The combo's main element.</summary>
		protected override ControlUIElementBase ControlUIElement
		{
			get
			{
				if ( this.element == null )
					this.element = new UltraGridUIElement( this, null );
				return this.element;
			}
		}
	}
}
