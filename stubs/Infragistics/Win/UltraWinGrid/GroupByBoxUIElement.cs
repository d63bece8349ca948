// Stand-in for the missing rest of the control library: the element of the group-by box: a button for each group-by column, or the prompt.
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
	/// The element of the group-by box: a button for each group-by column (laid out by the grid element), or the box's prompt when there is none.
	/// </summary>
	public class GroupByBoxUIElement : UIElement
	{
		/// <summary>Creates the element under its parent.</summary>
		public GroupByBoxUIElement( UIElement parent ) : base( parent )
		{
		}

		/// <summary>The box's appearance, else a dark control colour.</summary>
		protected override void InitAppearance( ref AppearanceData appearance, ref AppearancePropFlags requestedProps )
		{
			UltraGridBase grid = this.Control as UltraGridBase;
			if ( grid != null )
				grid.DisplayLayout.GroupByBox.Appearance.MergeData( ref appearance, ref requestedProps );
			if ( !appearance.HasPropertyBeenSet( AppearancePropFlags.BackColor ) )
				appearance.BackColor = SystemColors.ControlDark;
			if ( !appearance.HasPropertyBeenSet( AppearancePropFlags.ForeColor ) )
				appearance.ForeColor = SystemColors.ControlLightLight;
			if ( !appearance.HasPropertyBeenSet( AppearancePropFlags.TextVAlign ) )
				appearance.TextVAlign = VAlign.Middle;
		}

		/// <summary>The prompt, when no column is grouped by.</summary>
		protected override void DrawForeground( ref UIElementDrawParams drawParams )
		{
			UltraGridBase grid = this.Control as UltraGridBase;
			if ( grid == null || this.HasChildElements )
				return;
			Rectangle rect = this.RectInsideBorders;
			rect.Inflate( -6, 0 );
			drawParams.DrawString( rect, grid.DisplayLayout.GroupByBox.Prompt ?? string.Empty, false, false );
		}
	}
}
