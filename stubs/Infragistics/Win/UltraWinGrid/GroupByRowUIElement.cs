// Stand-in for the missing rest of the control library: the grid element of a group-by row: its description across the row.
using System;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinGrid
{
	/// <summary>
	/// The grid element of a group-by row: its description across the row, after its expansion indicator.
	/// </summary>
	public class GroupByRowUIElement : RowUIElementBase
	{
		/// <summary>Creates the element under its parent.</summary>
		public GroupByRowUIElement( UIElement parent ) : base( parent )
		{
		}

		/// <summary>Where the description starts (after the expansion indicator).</summary>
		internal int TextLeft { get; set; }

		/// <summary>The highlight when selected, else the layout's group-by row appearance, else the control colours.</summary>
		protected override void InitAppearance( ref AppearanceData appearance, ref AppearancePropFlags requestedProps )
		{
			UltraGridRow row = this.GetContext( typeof( UltraGridRow ) ) as UltraGridRow;
			UltraGridBase grid = this.Control as UltraGridBase;
			if ( row != null && row.Selected )
			{
				appearance.BackColor = SystemColors.Highlight;
				appearance.ForeColor = SystemColors.HighlightText;
			}
			HeaderUIElement.MergeOrControlColors( grid == null ? null : grid.DisplayLayout.Override.GroupByRowAppearance, ref appearance, ref requestedProps );
		}

		/// <summary>A line below the row.</summary>
		public override UIElementBorderStyle BorderStyle { get { return UIElementBorderStyle.Solid; } }

		/// <summary>The line below the row only.</summary>
		public override Border3DSide BorderSides { get { return Border3DSide.Bottom; } }

		/// <summary>The row's description.</summary>
		protected override void DrawForeground( ref UIElementDrawParams drawParams )
		{
			UltraGridRow row = this.GetContext( typeof( UltraGridRow ) ) as UltraGridRow;
			Rectangle rect = this.RectInsideBorders;
			int left = Math.Max( rect.Left, this.TextLeft );
			rect = new Rectangle( left, rect.Top, rect.Right - left, rect.Height );
			if ( row != null && rect.Width > 0 )
				drawParams.DrawString( rect, row.Description, false, false );
		}
	}
}
