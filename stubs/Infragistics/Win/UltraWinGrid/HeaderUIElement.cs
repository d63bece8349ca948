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
	/// The element of a column or group header: its caption drawn in the header appearance; a drag on its right edge sizes its column.
	/// </summary>
	public partial class HeaderUIElement : AdjustableUIElement
	{
		/// <summary>Creates the element under its parent.</summary>
		public HeaderUIElement( UIElement parent ) : base( parent, true, false )
		{
		}

		/// <summary>The header's right edge sizes it where the header allows sizing.</summary>
		public override bool Adjustable { get { return this.Header != null && this.Header.AllowSizing; } }

		/// <summary>A press on the sizing edge sizes the header: the click that follows is not a sorting left click.</summary>
		protected override void OnElementAdjustmentStart( bool isUpDownAdjustment, bool initialUpDownAdjustmentPointInBottomBorder, bool isLeftRightAdjustment, bool initialLeftRightAdjustmentPointInRightBorder )
		{
			UltraGridUIElement main = this.ControlElement as UltraGridUIElement;
			if ( main != null )
				main.mouseDownButton = MouseButtons.None;
		}

		/// <summary>Sets the header's new width (its shown width and the drag) and lays the grid out again.</summary>
		public override void ApplyAdjustment( Point delta )
		{
			this.Header.InternalSetWidth( this.Rect.Width + delta.X, false );
			this.ControlElement.DirtyChildElements( true );
		}

		/// <summary>Headers in the layout's header appearance, else in the control colours.</summary>
		protected override void InitAppearance( ref AppearanceData appearance, ref AppearancePropFlags requestedProps )
		{
			UltraGridBase grid = this.Control as UltraGridBase;
			MergeOrControlColors( grid == null ? null : grid.DisplayLayout.Override.HeaderAppearance, ref appearance, ref requestedProps );
		}

		/// <summary>Merges the given appearance (if any), then fills what it leaves unset with the control colours, the text centred vertically.</summary>
		internal static void MergeOrControlColors( AppearanceBase source, ref AppearanceData appearance, ref AppearancePropFlags requestedProps )
		{
			if ( source != null )
				source.MergeData( ref appearance, ref requestedProps );
			if ( !appearance.HasPropertyBeenSet( AppearancePropFlags.BackColor ) )
				appearance.BackColor = SystemColors.Control;
			if ( !appearance.HasPropertyBeenSet( AppearancePropFlags.ForeColor ) )
				appearance.ForeColor = SystemColors.ControlText;
			if ( !appearance.HasPropertyBeenSet( AppearancePropFlags.TextVAlign ) )
				appearance.TextVAlign = VAlign.Middle;
		}

		/// <summary>A thin border (the 3D borders of Mono's control painting fill the element over its back colour).</summary>
		public override UIElementBorderStyle BorderStyle { get { return UIElementBorderStyle.Solid; } }

		/// <summary>The header's caption, and a small triangle when its column is sorted.</summary>
		protected override void DrawForeground( ref UIElementDrawParams drawParams )
		{
			HeaderBase header = this.Header;
			if ( header == null )
				return;
			Rectangle rect = this.RectInsideBorders;
			rect.Inflate( -3, 0 );
			UltraGridColumn column = header is ColumnHeader ? ( (ColumnHeader)header ).Column : null;
			SortIndicator sort = column != null ? column.SortIndicator : SortIndicator.None;
			if ( ( sort == SortIndicator.Ascending || sort == SortIndicator.Descending ) && rect.Width > 20 )
			{
				int cx = rect.Right - 6, cy = rect.Top + rect.Height / 2;
				Point[] triangle = sort == SortIndicator.Ascending
					? new Point[] { new Point( cx - 4, cy + 2 ), new Point( cx + 4, cy + 2 ), new Point( cx, cy - 2 ) }
					: new Point[] { new Point( cx - 4, cy - 2 ), new Point( cx + 4, cy - 2 ), new Point( cx, cy + 2 ) };
				drawParams.Graphics.FillPolygon( SystemBrushes.ControlDark, triangle );
				rect.Width -= 14;
			}
			drawParams.DrawString( rect, header.Caption, false, false );
		}

		/// <summary>A left click on a column header sorts by its column when the layout sorts on header clicks
		/// (ascending first, then turning the order round), in one sort change; with SortMulti and Ctrl the column is added to the sort.</summary>
		protected override void OnClick()
		{
			ColumnHeader header = this.Header as ColumnHeader;
			UltraGridColumn column = header != null ? header.Column : null;
			UltraGridBase grid = this.Control as UltraGridBase;
			UltraGridUIElement main = this.ControlElement as UltraGridUIElement;
			if ( ( main != null && ( main.TakeGroupByDropped() || main.mouseDownButton != MouseButtons.Left ) ) || column == null || grid == null || column.Band == null || column.SortIndicator == SortIndicator.Disabled )
				return;
			HeaderClickAction action = grid.DisplayLayout.Override.HeaderClickAction;
			if ( action == HeaderClickAction.Default )
				action = grid.HeaderClickActionDefault;
			if ( action != HeaderClickAction.SortSingle && action != HeaderClickAction.SortMulti )
				return;
			SortedColumnsCollection sorted = column.Band.SortedColumns;
			bool descending = sorted.GetColumnIndex( column ) >= 0 && column.SortIndicator == SortIndicator.Ascending;
			bool keepOthers = action == HeaderClickAction.SortMulti && ( Control.ModifierKeys & Keys.Control ) != 0;
			sorted.Add( column, descending, column.IsGroupByColumn, !keepOthers );
			this.ControlElement.DirtyChildElements( true );
		}
	}
}
