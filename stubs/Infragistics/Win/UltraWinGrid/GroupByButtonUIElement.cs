// Stand-in for the missing rest of the control library: the grid element of the group by button: a group-by column's caption in the group-by box.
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
	/// The grid element of the group by button: a group-by column's caption in the group-by box, drawn as its header.
	/// </summary>
	public partial class GroupByButtonUIElement : UIElement
	{
		/// <summary>Creates the element under its parent.</summary>
		public GroupByButtonUIElement( UIElement parent ) : base( parent )
		{
		}

		/// <summary>The layout's header appearance, else the control colours.</summary>
		protected override void InitAppearance( ref AppearanceData appearance, ref AppearancePropFlags requestedProps )
		{
			UltraGridBase grid = this.Control as UltraGridBase;
			HeaderUIElement.MergeOrControlColors( grid == null ? null : grid.DisplayLayout.Override.HeaderAppearance, ref appearance, ref requestedProps );
		}

		/// <summary>A thin border.</summary>
		public override UIElementBorderStyle BorderStyle { get { return UIElementBorderStyle.Solid; } }

		/// <summary>A click turns the order of the rows by the column round (the rows stay grouped by it).</summary>
		protected override void OnClick()
		{
			UltraGridUIElement main = this.ControlElement as UltraGridUIElement;
			ColumnHeader header = this.Header as ColumnHeader;
			if ( ( main != null && main.TakeGroupByDropped() ) || header == null || header.Column == null || header.Column.Band == null )
				return;
			UltraGridColumn column = header.Column;
			column.Band.SortedColumns.Add( column, column.SortIndicator == SortIndicator.Ascending, true );
			if ( main != null )
				main.DirtyChildElements( true );
		}

		/// <summary>The column's caption.</summary>
		protected override void DrawForeground( ref UIElementDrawParams drawParams )
		{
			Rectangle rect = this.RectInsideBorders;
			rect.Inflate( -4, 0 );
			if ( this.Header != null )
				drawParams.DrawString( rect, this.Header.Caption, false, false );
		}
	}
}
