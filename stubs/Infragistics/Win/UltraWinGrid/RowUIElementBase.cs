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

		/// <summary>The row's colours (seen behind cells that draw no back colour): the highlight when selected, else its own appearance, else the window colour.</summary>
		protected override void InitAppearance( ref AppearanceData appearance, ref AppearancePropFlags requestedProps )
		{
			UltraGridRow row = this.GetContext( typeof( UltraGridRow ) ) as UltraGridRow;
			if ( row != null && row.Selected && !appearance.HasPropertyBeenSet( AppearancePropFlags.BackColor ) )
				appearance.BackColor = SystemColors.Highlight;
			if ( row != null && row.HasAppearance )
				row.Appearance.MergeData( ref appearance, ref requestedProps );
			if ( !appearance.HasPropertyBeenSet( AppearancePropFlags.BackColor ) )
				appearance.BackColor = SystemColors.Window;
		}

		/// <summary>A double click on the row outside its cells raises the grid's DoubleClickRow.</summary>
		protected override void OnDoubleClick( bool adjustableArea )
		{
			UltraGridUIElement main = this.ControlElement as UltraGridUIElement;
			if ( main != null )
				main.OnRowDoubleClick( this.GetContext( typeof( UltraGridRow ) ) as UltraGridRow, null );
		}
	}
}
