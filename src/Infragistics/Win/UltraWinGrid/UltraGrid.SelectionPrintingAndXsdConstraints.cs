#region Infragistics Source Cleanup Region

#if DEBUG
#endif
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.IO;
using System.Data;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using System.Drawing.Design;
using System.Data.Common;
using System.ComponentModel.Design.Serialization;
using System.ComponentModel.Design.Serialization;

using System.Security.Permissions;
using Infragistics.Win.UltraWinGrid.Design;
using Infragistics.Win;
using Infragistics.Shared;
using Infragistics.Shared.Serialization;
using System.Runtime.CompilerServices;
using System.Collections.Generic;

#endregion Infragistics Source Cleanup Region

namespace Infragistics.Win.UltraWinGrid
{
	#region UltraGrid

	public partial class UltraGrid : UltraGridBase
		,ISelectionManager

	{
		#region Events

		#region DoubleClickCell

		/// <summary>
		/// DoubleClickCell event.
		/// </summary>
		[LocalizedDescription("LD_UltraGrid_E_DoubleClickCell")]
		public event DoubleClickCellEventHandler DoubleClickCell
		{
			add    { this.EventsOptimized.AddHandler(EVENT_DOUBLECLICKCELL, value); }
			remove { this.EventsOptimized.RemoveHandler(EVENT_DOUBLECLICKCELL, value); }
		}


		#endregion DoubleClickCell

		#endregion Events

		#region ISelectionManager Members

		Infragistics.Shared.ISelectableItem ISelectionManager.ItemNearestPoint( System.Drawing.Point point,
			ISelectableItem lastItem )
		{
			if ( null == lastItem )
				return null;

			bool useRowLayout = false;

			if ( lastItem is ColumnHeader )
				useRowLayout = ((ColumnHeader)lastItem).Band.UseRowLayoutResolved;
			else if ( lastItem is UltraGridCell )
				useRowLayout = ((UltraGridCell)lastItem).Band.UseRowLayoutResolved;
			else if (lastItem is GroupHeader)
				useRowLayout = ((GroupHeader)lastItem).Band.UseRowLayoutResolved;

			if ( useRowLayout )
			{
				UIElement elem = this.DisplayLayout.UIElementInternal;
				RowColRegionIntersectionUIElement regionElem = null != elem
					? (RowColRegionIntersectionUIElement)elem.GetDescendant( typeof( RowColRegionIntersectionUIElement ),
						this.ActiveColScrollRegion, this.ActiveRowScrollRegion )
					: null;

				if ( null != regionElem )
				{
					if ( lastItem is ColumnHeader )
						return LayoutUtility.FindNearesetColumnHeader( regionElem, ((ColumnHeader)lastItem).Band, point );
						
					if ( lastItem is UltraGridCell)
						return LayoutUtility.FindNearesetCell( regionElem, ((UltraGridCell)lastItem).Band, point );

					if ( lastItem is GroupHeader )
						return LayoutUtility.FindNearesetGroupHeader( regionElem, ((GroupHeader)lastItem).Band, point );
				}

				return null;
			}

			// If it is in CardView, Use the CardArea
			CardAreaUIElement cardArea = this.GetCardAreaFromItem(lastItem);
			if ( cardArea != null )
				return cardArea.GetItemNearestPoint( point, lastItem );

			System.Type itemType = lastItem.GetType();

			VisibleRow nearestRow					= null;
			VisibleHeader nearestHeader				= null;

			if ( itemType == typeof( UltraGridRow ) || 
				typeof( UltraGridRow ).IsAssignableFrom( itemType ) ||
				GridUtils.IsObjectOfType( itemType, typeof( UltraGridCell ) ) )
			{
				if ( this.ActiveRowScrollRegion == null )
					return lastItem;

				nearestRow = this.ActiveRowScrollRegion.GetNearestSameBandRow( point,
					(GridItemBase)lastItem );

				if ( itemType != typeof( UltraGridRow ) && 
					!typeof( UltraGridRow ).IsAssignableFrom( itemType ) )
				{
					if ( this.ActiveColScrollRegion == null )
						return lastItem;

					nearestHeader = this.ActiveColScrollRegion.GetNearestSameBandHeader( point,
						(GridItemBase)lastItem );
				}
			}
			else if ( itemType != typeof( UltraGridRow ) &&
				!typeof( UltraGridRow ).IsAssignableFrom( itemType ) )
			{
				if ( this.ActiveColScrollRegion == null )
					return lastItem;

				nearestHeader = this.ActiveColScrollRegion.GetNearestSameBandHeader( point,
					(GridItemBase)lastItem );
			}

			if ( itemType == typeof( UltraGridRow ) || 
				typeof( UltraGridRow ).IsAssignableFrom( itemType ) )
			{
				if ( null == nearestRow )
					return lastItem;

				return nearestRow.Row;
			}
			else if ( itemType == typeof( GroupHeader ) )
			{
				if ( null == nearestHeader )
					return lastItem;
				
				return nearestHeader.Header;
			}
			else if ( itemType == typeof( ColumnHeader ) )
			{
				if ( nearestHeader != null )
				{
					// Get the correct column header.
					// 
					GridItemBase gridItemAtPoint = this.HeaderItemFromPoint( point,
						this.ActiveRowScrollRegion, this.ActiveColScrollRegion );
					if ( null != gridItemAtPoint && gridItemAtPoint.Band == ((GridItemBase)lastItem).Band 
						&& gridItemAtPoint.GetType() == typeof( ColumnHeader ) )
					{
						ColScrollRegion colScrollRegion = this.ActiveColScrollRegion;

						// Make sure to return the header correctly in case of pivots.
						// 
						if ( ! colScrollRegion.IsPivotItemFixedHeaderItem( )
							|| gridItemAtPoint.Band.IsHeaderFixed( colScrollRegion, (HeaderBase)gridItemAtPoint ) 
							|| ! gridItemAtPoint.Band.AreNonFixedHeadersScrolledUnderneathFixedHeaders ( colScrollRegion )
							|| colScrollRegion.fixedToNonFixedAreaBoundaryCrossed )
						{
							if ( ! gridItemAtPoint.Band.IsHeaderFixed( colScrollRegion, (HeaderBase)gridItemAtPoint )
								|| colScrollRegion.IsPivotItemFixedHeaderItem( )
								|| ! gridItemAtPoint.Band.AreNonFixedHeadersScrolledUnderneathFixedHeaders( colScrollRegion ) )
								return (ColumnHeader)gridItemAtPoint;
						}
					}

					HeaderBase refHeader = nearestHeader.Header;

					// Origin could be zero, in which case the refX would become +PreRowAreaExtent which
					// would cause the hit test to akwardly fail (missing the last header) iff the mouse x
					// was greater than the last header's right edge.
					//
					int adjustOrigin;
					if (nearestHeader.Origin - nearestHeader.Header.Band.PreRowAreaExtent != 0) {
						adjustOrigin = nearestHeader.Origin;
					} else {
						adjustOrigin = 0;
					}
					int refX = point.X - (adjustOrigin - this.ActiveColScrollRegion.Position); 

					// Only deduct the offset if the header is fixed.
					// 
					if ( nearestHeader.Header.Band.IsHeaderFixed( this.ActiveColScrollRegion, nearestHeader.Header ) )
						refX -= nearestHeader.Header.Band.GetFixedHeaders_OriginDelta( this.ActiveColScrollRegion );

					// Adjust point.Y by the height of the preceding band column headers.
					// 
					// ------------------------------------------------------------------------
					int refY = 1;
					if ( ((GridItemBase)lastItem).Band.LevelCountResolved > 1 
						&& ((GridItemBase)lastItem).GetType() != typeof( GroupHeader ) 
						&& ((GridItemBase)lastItem).Band.GroupsDisplayed )
					{
						UIElement gridBase = this.DisplayLayout.GetUIElement( false );

						if ( null != gridBase )
						{
							UIElement headerElement = gridBase.GetDescendant( typeof( HeaderUIElement ),
								this.ActiveColScrollRegion, 
								this.ActiveRowScrollRegion,
								lastItem );

							if ( null != headerElement && null != headerElement.Parent )
							{
								headerElement = headerElement.Parent;

								refY = point.Y - ( ((GridItemBase)lastItem).Band.GetTotalHeaderHeight( )
									+ headerElement.Rect.Top );
							}
						}
					}
					// ------------------------------------------------------------------------

					UltraGridColumn column = null;
					if ( refHeader.IsGroup )
						column = refHeader.Group.GetColumnAtOffset( null,
							refX, refY, false, false);
					else
						column = refHeader.Column;

					if ( column != null )
						return column.Header;
				}
			}
			else if ( GridUtils.IsObjectOfType(itemType, typeof( UltraGridCell ) ) &&
				nearestRow != null &&
				nearestHeader != null)
			{
				UltraGridRow refRow = nearestRow.Row;
				HeaderBase refHeader = nearestHeader.Header;
				int refX = point.X - ( nearestHeader.Origin + 
					this.ActiveColScrollRegion.Origin - this.ActiveColScrollRegion.Position );

				// Only deduct the offset if the column is fixed.
				// 
				if ( nearestHeader.Header.Band.IsHeaderFixed( this.ActiveColScrollRegion, nearestHeader.Header ) )
					refX -= nearestHeader.Header.Band.GetFixedHeaders_OriginDelta( this.ActiveColScrollRegion );

				int refY = point.Y - nearestRow.GetTopOfRowInClient();

				UltraGridColumn column = null;
				if ( refHeader.IsGroup )
					column = refHeader.Group.GetColumnAtOffset( refRow,
						refX, refY, false, false);
				else
					column = refHeader.Column;

				if ( column != null )
				{
					UltraGridCell aCell = null;
					aCell = nearestRow.Row.Cells[column];
					
					if ( aCell != null )
						return aCell;
				}
			}

			return lastItem;
		}

		private bool ContinueScrolling( ref System.Drawing.Point mouseLoc )
		{
			MouseButtons actualPressedButtons = MouseButtons.Left;
			// MouseUp is not always fired when the mouse is dragged across a column
			// and over the header, so if the left button is released we will exit the loop
			if ( ( Control.MouseButtons & actualPressedButtons ) != actualPressedButtons )
				return false;
			
			mouseLoc = this.DisplayLayout.Grid.EditorContainerControl.PointToClient( Cursor.Position );
			
			return true;
		}

		void Infragistics.Win.ISelectionManager.DoDragScrollVertical( int timerInterval )
		{
			Point mouseLoc = new Point(0,0);			
			if ( this.ContinueScrolling( ref mouseLoc ) )
			{
				// Scroll the pivot cards if dragging in card-view.
				//
				if ( null != this.cardAreaPivot && !this.cardAreaPivot.Disposed )
				{
					this.cardAreaPivot.ScrollCardVertically( mouseLoc );
				}
				else
				{
					this.ActiveRowScrollRegion.DoDragScroll( mouseLoc, timerInterval );
				}
			}
		}

		void Infragistics.Win.ISelectionManager.DoDragScrollHorizontal( int timerInterval )
		{
			Point mouseLoc = new Point(0,0);
			if ( this.ContinueScrolling( ref mouseLoc ) )
			{
				// Scroll the pivot cards if dragging in card-view. The scroll direction is
				// based on the mouse loc inside the control.
				//
				if ( null != this.cardAreaPivot && !this.cardAreaPivot.Disposed )
				{
					// Update before scrolling cards so everything gets positioned based of
					// new mouse loc.
					// 
					this.Update();

					if ( mouseLoc.X > this.cardAreaPivot.Rect.Left + this.cardAreaPivot.Rect.Width / 2 )
						this.cardAreaPivot.ScrollCardArea( 1 );
					else
						this.cardAreaPivot.ScrollCardArea( -1 );

					this.Update( );
				}
				else
				{
					this.ActiveColScrollRegion.DoDragScroll( mouseLoc, timerInterval );
				}
			}
		}

		bool Infragistics.Win.ISelectionManager.DoesDragNeedScrollVertical( System.Drawing.Point mouseLoc,
			ref int timerInterval )
		{
			// Scroll the pivot cards if dragging in card-view.
			//
			if ( null != this.cardAreaPivot && !this.cardAreaPivot.Disposed )
			{
				return this.cardAreaPivot.DoesDragNeedScrollVertical( mouseLoc, ref timerInterval );
			}

			// A dragged column can only be dropped over the headers, which are static,
			// so there is no need to scroll vertically while dragging a column.
			//
			if ( this.isDragging && this.dragEffect != null && this.dragEffect.DragStrategy != null 
				&& this.dragEffect.DragStrategy is DragStrategyColumn )
				return false;

			return this.ActiveRowScrollRegion.DoesDragNeedScroll( mouseLoc, ref timerInterval );
		}

		bool Infragistics.Win.ISelectionManager.DoesDragNeedScrollHorizontal( 
			System.Drawing.Point mouseLoc, ref int timerInterval )
		{
			// Scroll the pivot cards if dragging in card-view.
			//
			if ( null != this.cardAreaPivot && !this.cardAreaPivot.Disposed )
			{
				return this.cardAreaPivot.DoesDragNeedScrollHorizontal( mouseLoc, ref timerInterval );
			}

			return this.ActiveColScrollRegion.DoesDragNeedScroll( mouseLoc, ref timerInterval );
		}

		void Infragistics.Win.ISelectionManager.OnMouseUp(ref Infragistics.Win.MouseMessageInfo msginfo)
		{
		}

		#endregion // ISelectionManager Members

		private GridItemBase HeaderItemFromPoint( Point point,
			RowScrollRegion rowScrollRegion, ColScrollRegion colScrollRegion )
		{
			GridItemBase retVal = null;
			UIElement gridBase = this.DisplayLayout.GetUIElement( false );

			if ( null != gridBase )
			{
				UIElement elem = gridBase.ElementFromPoint( point );

				if ( null != elem )
					elem = elem.GetAncestor( typeof( HeaderUIElement ) );

				if ( null != elem )
				{
					RowColRegionIntersectionUIElement regionElem = 
						(RowColRegionIntersectionUIElement)elem.GetAncestor( 
						typeof( RowColRegionIntersectionUIElement ) );

					if ( null != regionElem )
					{
						if ( null == rowScrollRegion ||
							regionElem.RowScrollRegion == rowScrollRegion )
						{
							if ( null == colScrollRegion ||
								regionElem.ColScrollRegion == colScrollRegion )
								retVal = ((HeaderUIElement)elem).Header;
						}
					}
				}
			}

			return retVal;
		}

		#region Default Size and Constraints

		/// <summary>
		/// This property specifies the default size of the control when it is instantiated. 
		/// </summary>
		/// <value>A Size structure representing the default size of the control</value>
		protected override Size DefaultSize 
		{ 
			get 
			{
				// If the outlook groupby row is displayed then we need at least 40 pixels,
				// 15 for the header, and 25 for one row with all default settings like
				// cell height and such.
				return new Size(550,80); 
			}
		}

		#endregion // Default Size and Constraints


		#region OnClickForwarded and OnDoubleClickForwarded


		internal void OnClickForwarded( EventArgs e ) { this.OnClick( e ); }
		internal void OnDoubleClickForwarded( EventArgs e ) { this.OnDoubleClick( e ); }

		#endregion OnClickForwarded and OnDoubleClickForwarded

		#region Public Properties

		#region RowUpdateCancelAction


		/// <summary>
		/// Returns or sets the behavior when the row is updated
		/// </summary>
		/// <remarks>
		/// <p class="body">You can control what action the grid takes when EndEdit is called passing
		/// false in the return value for CanCommit method. UltraGrid library does that to cancel editing
		/// if data errors occur. You can control this behavior by setting your row update cancel action
		/// appropriately using the <b>RowUpdateCancelAction</b> property.</p>
		/// </remarks>
		[LocalizedDescription("LD_UltraGrid_P_RowUpdateCancelAction")]
		[LocalizedCategory("LC_Behavior")]
		public RowUpdateCancelAction RowUpdateCancelAction
		{
			get { return this.rowUpdateCancelAction; }
			set
			{
				if ( this.rowUpdateCancelAction == value )
					return;

				if ( ! Enum.IsDefined(typeof(RowUpdateCancelAction), value) )
					throw new InvalidEnumArgumentException("RowUpdateCancelAction", (int)value, typeof(RowUpdateCancelAction));

				this.rowUpdateCancelAction = value;
				this.NotifyPropChange( PropertyIds.RowUpdateCancelAction );
			}
		}

		/// <summary>
		/// Called during design time deserialization to determine whether to persist the value.
		/// </summary>
		/// <returns>Returns true if the property value is not the same as the default value of the property and so needs it needs to be serialized</returns>
		protected bool ShouldSerializeRowUpdateCancelAction()
		{
			return RowUpdateCancelAction.CancelUpdate != this.RowUpdateCancelAction;
		}

		/// <summary>
		/// Resets the property value back to its default value.
		/// </summary>
		public void ResetRowUpdateCancelAction()
		{
			this.RowUpdateCancelAction = Infragistics.Win.UltraWinGrid.RowUpdateCancelAction.CancelUpdate;
		}

		#endregion RowUpdateCancelAction

		#endregion // Public Properties

		#region Printing Support

		private void CopyPropertiesToPrintRow( UltraGridRow printRow )
		{
			UltraGridLayout printLayout = printRow.Layout;
			if ( null != printLayout )
			{
				if ( printLayout.IsPrintLayout || printLayout.IsExportLayout )
				{
					UltraGridRow orig = this.GetRowFromPrintRow( printRow, false );
					if ( null != orig )
						printRow.CopyRowPropertiesFrom( orig, printLayout.RetainRowPropertyCategories );
				}
			}
		}

		private static UltraGridRow FindAncestorGroupByRow( UltraGridColumn column, UltraGridRow row )
		{
			for ( ; null != row; row = row.ParentRow )
			{
				if ( row is UltraGridGroupByRow )
				{
					UltraGridGroupByRow gbyRow = (UltraGridGroupByRow)row;
					if ( column.CanInitializeFrom( gbyRow.Column ) )
						return gbyRow;
				}
			}

			return null;
		}

		/// <summary>
		/// Returns the corresponding row in this grid to the passed in row belonging to the
		/// print layout.
		/// </summary>
		/// <param name="printRow">Row in the print layout.</param>
		/// <returns>Corresponding row in this grid.</returns>
		public UltraGridRow GetRowFromPrintRow( UltraGridRow printRow )
		{
			return this.GetRowFromPrintRow( printRow, true );
		}

		/// <summary>
		/// Returns the corresponding row in this grid to the passed in row belonging to the
		/// print layout.
		/// </summary>
		/// <param name="printRow">Row in the print layout.</param>
		/// <param name="create">Determines whether to lazily create rows if they exist in this grid's collection.</param>
		/// <returns>Corresponding row in this grid.</returns>
		public UltraGridRow GetRowFromPrintRow( UltraGridRow printRow, bool create )
		{
			return this.GetCorrespondingRow( printRow, this.DisplayLayout, create );
		}

		/// <summary>
		/// Returns the corresponding row in the specified layout to the passed in row from this
		/// grid.
		/// </summary>
		/// <param name="gridRow">Row in this grid.</param>
		/// <param name="layout">Corresponding layout.</param>
		/// <param name="create">true to lazily create rows, false to not lazily create any rows (true could slow down performance).</param>
		/// <returns>A corresponding row in the print layout.</returns>
		public UltraGridRow GetPrintRowFromRow( UltraGridRow gridRow, UltraGridLayout layout, bool create )
		{
			return this.GetCorrespondingRow( gridRow, layout, create );
		}

		/// <summary>
		/// Returns the corresponding rows in this grid to the passed in rows belonging to the
		/// print layout.
		/// </summary>
		/// <param name="printRows">Rows in the print layout.</param>
		/// <param name="create">Determines whether to lazily create rows if they exist in this grid's collection.</param>
		/// <returns>Corresponding rows in this grid.</returns>
		public RowsCollection GetRowsFromPrintRows( RowsCollection printRows, bool create )
		{
			return this.GetCorrespondingRows( printRows, this.DisplayLayout, create );
		}

		/// <summary>
		/// Returns the corresponding rows in the specified layout to the passed in rows from this
		/// grid.
		/// </summary>
		/// <param name="gridRows">Rows in this grid.</param>
		/// <param name="layout">Corresponding layout.</param>
		/// <param name="create">true to lazily create rows, false to not lazily create any rows (true could slow down performance).</param>
		/// <returns>Corresponding rows in the print layout.</returns>
		public RowsCollection GetPrintRowsFromRows( RowsCollection gridRows, UltraGridLayout layout, bool create )
		{
			return this.GetCorrespondingRows( gridRows, layout, create );
		}

		private UltraGridRow GetCorrespondingRow( UltraGridRow originalRow, UltraGridLayout layout, bool create )
		{
			if ( null == originalRow )
				return null;


			if ( originalRow is UltraGridGroupByRow )
			{
				UltraGridGroupByRow origGbyRow = (UltraGridGroupByRow)originalRow;
				UltraGridRow regularRow = this.GetCorrespondingRow( origGbyRow.FindFirstRegularRow( ), layout, create );

				return FindAncestorGroupByRow( origGbyRow.Column, regularRow );
			}

			UltraGridBand band = originalRow.Band;
			if ( null == band.ParentBand )
				return layout.Rows.GetRowFromPrintRow( originalRow, create );

			UltraGridRow parentRow = this.GetCorrespondingRow( originalRow.FindActualAncestorRow, layout, true );
			if ( null == parentRow )
				return null;

			UltraGridBand correspBand = this.GetBandFromPrintBand( originalRow.Band, layout );
			if ( null != correspBand && ( create 
				|| parentRow.HaveChildRowsBeenCreated( correspBand ) ) )
			{
				if ( null != parentRow.ChildBands )
					return ( parentRow.ChildBands.Exists( correspBand )
						? parentRow.ChildBands[ correspBand ].Rows.GetRowFromPrintRow( originalRow, create )
						: null );
			}

			return null;
		}

		private RowsCollection GetCorrespondingRows( RowsCollection originalRows, UltraGridLayout layout, bool create )
		{
			if ( null == originalRows )
				return null;

			UltraGridRow orig = originalRows.ParentRow;

			if ( null == orig )
				return layout.Rows;

			UltraGridRow parentRow = this.GetCorrespondingRow( orig, layout, create );

			if ( null == parentRow )
				return null;

			if ( parentRow is UltraGridGroupByRow )
				return ((UltraGridGroupByRow)parentRow).Rows;

			return parentRow.ChildBands[ originalRows.Band.Key ].Rows;
		}

		private UltraGridBand GetBandFromPrintBand( UltraGridBand originalBand, UltraGridLayout layout )
		{
			if ( null == originalBand )
				return null;

			foreach ( UltraGridBand band in layout.SortedBands )
			{
				if ( band.Key == originalBand.Key 
					&& band.HierarchicalLevel == originalBand.HierarchicalLevel )
					return band;
			}

			return null;
		}

		#endregion // Printing Support

		#region Export Methods

		#region Export( IUltraGridExporter exporter )

		/// <summary>
		/// Exports the data from the grid into any IUltraGridExporter object.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public void Export( IUltraGridExporter exporter )
		{
			if ( null == exporter )
				throw new ArgumentNullException( "exporter" );

			UltraGridLayout prntLayout = new UltraGridLayout( );

			try
			{
				prntLayout.InternalSetIsExportLayout( true );

				prntLayout.RetainRowPropertyCategories = RowPropertyCategories.All;

				// Initialize the print grid's refence before initializing the rows in the print
				// layout because the rows may need to be re-initialized when setting the max band
				// depth.
				//
				prntLayout.InitGrid( this );
			
				// Initialize the rows
				// 
				try
				{
					this.printing_DontInitializeRows = true;

					// Set MaxBandDepth before initializing properties from display layout which will
					// initialize rows. If we don't set the max band depth before initializing rows,
					// the max band depth will be recalculated causing a performance hit when setting
					// it as we will have do init/re-init all the rows.
					//
					if ( null != this.DisplayLayout )
						prntLayout.MaxBandDepth = this.DisplayLayout.MaxBandDepth;

					// Call ListManagerUpdated before copying objects
					// from the base layout collections
					prntLayout.ListManagerUpdated( );

					prntLayout.InitializeFrom( this.DisplayLayout, PropertyCategories.All );
					
					// Ensure all the formulas are calculated on the original grid
					//
					this.DisplayLayout.EnsureAllFormulasCalculated( );
				}
				finally
				{
					this.printing_DontInitializeRows = false;

					// Call ApplyLoadedBands to copy over any layouts loaded from xml.
					//
					prntLayout.ApplyLoadedBands( );

					// Copy row specific information such as the expanded flag from the
					// original layout.
					//
					UltraGridRow.CopyPrintRelatedSettings( this.Rows, prntLayout.Rows );
				}

				exporter.BeginExport(prntLayout, prntLayout.Rows);

				// The flag passed to EndExport tells the export engine
				// if the export was truncated because it exceeded some internal
				// maximum (such as the 64k row maximum of the Excel binary format)
				bool truncated = !prntLayout.Rows.InternalTraverseRowsHelper( exporter );

				exporter.EndExport( truncated );
			}
			finally
			{
				prntLayout.Dispose( );
			}
		}

		#endregion // Export( IUltraGridExporter exporter )
	
		#endregion // Export Methods		
	
		#region Focus Management

		private void InvalidateActiveRowCell( )
		{
			UltraGridCell aCell = this.ActiveCell;
			UltraGridRow aRow = this.ActiveRow;

			if ( null != aCell )
				aCell.InvalidateItem( );
			else if ( null != aRow )
				aRow.InvalidateItem( );
		}
		
		/// <summary>
		/// When the grid gets focus, make sure to invalidate the active row and cell so the highlight
		/// colors are drawn. This is only if row appearance, cell appearance etc... FocusAppearance 
		/// is set.
		/// </summary>
		/// <param name="e">Standard EventArgs parameter.</param>
		protected override void OnGotFocus( EventArgs e )
		{
			this.InvalidateActiveRowCell( );

			this.AccessibilityNotifyClientsInternal( AccessibleEvents.Focus, 0 );

			base.OnGotFocus( e );
		}

		/// <summary>
		/// Called when the grid loses focus. Invalidates the active row and cell so the highlight
		/// appearances are removed if FocusAppearance is set in them or any of the ancestors.
		/// </summary>
		/// <param name="e">Standard EventArgs parameter.</param>
		protected override void OnLostFocus( EventArgs e )
		{
			base.OnLostFocus( e );	            

			this.InvalidateActiveRowCell( );
        }
			
		#endregion // Focus Management
		 
		#region SupportsEditorWithMask Method
	
		/// <summary>Returns true if an attached editor supports rendering and manipulating 
		/// the value based on the mask-related properties on the editor and the elements.</summary>
		protected override bool SupportsEditorWithMask
		{
			get
			{
				return true;
			}
		}
 
		#endregion // SupportsEditorWithMask Method

		#region HeaderClickActionDefault

		/// <summary>
		/// The grid's header click action default.
		/// </summary>
		[Browsable( false )]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		internal override HeaderClickAction HeaderClickActionDefault
		{
			get
			{
				return ViewStyleBand.OutlookGroupBy == this.DisplayLayout.ViewStyleBand
					? HeaderClickAction.SortMulti
					: HeaderClickAction.Select;
			}
		}

		#endregion // HeaderClickActionDefault

		#region ClearXsdConstraints

		private static void ApplyBandLevelXsdConstraints( Infragistics.Win.Xml.Schema.XsdValueSetConstraint xsdValueSetConstraint, UltraGridBand band, XsdConstraintFlags constraintFlags )
		{
			if ( null == band )
				return;

			if ( xsdValueSetConstraint.HasMaxOccurrences && 0 != ( XsdConstraintFlags.MaxRows & constraintFlags ) )
			{
				band.MaxRows = xsdValueSetConstraint.MaxOccurrences;
				band.XsdSuppliedConstraints |= XsdConstraintFlags.MaxRows;
			}

			if ( xsdValueSetConstraint.HasMinOccurrences && 0 != ( XsdConstraintFlags.MinRows & constraintFlags ) )
			{
				band.MinRows = xsdValueSetConstraint.MinOccurrences;
				band.XsdSuppliedConstraints |= XsdConstraintFlags.MinRows;
			}
		}

		private static void ApplyColumnLevelXsdConstraints( Infragistics.Win.Xml.Schema.XsdValueConstraint xsdValueConstraint, UltraGridColumn column, XsdConstraintFlags constraintFlags )
		{
			if ( null == column )
				return;

			if ( xsdValueConstraint.HasDefaultValue && 0 != ( XsdConstraintFlags.DefaultValue & constraintFlags ) )
			{
				object defaultValue = Infragistics.Win.ValueConstraint.ValueToDataValue( 
					xsdValueConstraint.DefaultValue, column.DataType, null, null );

				if ( null != defaultValue )
				{
					column.DefaultCellValue = defaultValue;
					column.XsdSuppliedConstraints |= XsdConstraintFlags.DefaultValue;
				}
			}

			Infragistics.Win.ValueConstraint vc = xsdValueConstraint.Constraint;

			if ( vc.HasEnumeration && 0 != ( XsdConstraintFlags.Enumeration & constraintFlags ) )
			{
				column.ValueList = vc.Enumeration;
				column.XsdSuppliedConstraints |= XsdConstraintFlags.Enumeration;
			}

			if ( vc.HasFixedValue && 0 != ( XsdConstraintFlags.FixedValue & constraintFlags ) )
			{
				object fixedValue = Infragistics.Win.ValueConstraint.ValueToDataValue( 
					vc.FixedValue, column.DataType, null, null );

				if ( null != fixedValue )
				{
					column.DefaultCellValue = fixedValue;
					column.XsdSuppliedConstraints |= XsdConstraintFlags.FixedValue;

					// Set the constraints fixed value as well. Even if another value got into the cells
					// while using databinding and such, FixupData call on the ValueConstraint object 
					// in the UltraGridColumn will fix it.
					//
					column.Constraint.FixedValue = fixedValue;
				}
			}

			if ( vc.HasMaxExclusive && 0 != ( XsdConstraintFlags.MaxExclusive & constraintFlags ) )
			{
				column.MaxValueExclusive = vc.MaxExclusive;
				column.XsdSuppliedConstraints |= XsdConstraintFlags.MaxExclusive;
			}

			if ( vc.HasMaxInclusive && 0 != ( XsdConstraintFlags.MaxInclusive & constraintFlags ) )
			{
				column.MaxValue = vc.MaxInclusive;
				column.XsdSuppliedConstraints |= XsdConstraintFlags.MaxInclusive;
			}

			if ( vc.HasMaxLength && 0 != ( XsdConstraintFlags.MaxLength & constraintFlags ) )
			{
				column.MaxLength = vc.MaxLength;
				column.XsdSuppliedConstraints |= XsdConstraintFlags.MaxLength;
			}

			if ( vc.HasMinExclusive && 0 != ( XsdConstraintFlags.MinExclusive & constraintFlags ) )
			{
				column.MinValueExclusive = vc.MinExclusive;
				column.XsdSuppliedConstraints |= XsdConstraintFlags.MinExclusive;
			}

			if ( vc.HasMinInclusive && 0 != ( XsdConstraintFlags.MinInclusive & constraintFlags ) )
			{
				column.MinValue = vc.MinInclusive;
				column.XsdSuppliedConstraints |= XsdConstraintFlags.MinInclusive;
			}

			if ( vc.HasMinLength && 0 != ( XsdConstraintFlags.MinLength & constraintFlags ) )
			{
				column.MinLength = vc.MinLength;
				column.XsdSuppliedConstraints |= XsdConstraintFlags.MinLength;
			}

			if ( vc.HasNullable && 0 != ( XsdConstraintFlags.Nullable & constraintFlags ) )
			{
				column.Nullable = DefaultableBoolean.True == vc.Nullable
					? Nullable.Automatic
					: Nullable.Disallow;
				column.XsdSuppliedConstraints |= XsdConstraintFlags.Nullable;
			}

			if ( vc.HasRegexPattern && 0 != ( XsdConstraintFlags.RegexPattern & constraintFlags ) )
			{
				column.RegexPattern = vc.RegexPattern;
				column.XsdSuppliedConstraints |= XsdConstraintFlags.RegexPattern;
			}
		}
	
		private static void ClearBandLevelXsdConstraints( UltraGridBand band )
		{
			if ( null == band )
				return;

			if ( 0 != ( band.XsdSuppliedConstraints & XsdConstraintFlags.MaxRows ) )
				band.ResetMaxRows( );

			if ( 0 != ( band.XsdSuppliedConstraints & XsdConstraintFlags.MinRows ) )
				band.ResetMinRows( );
		}

		private static void ClearColumnLevelXsdConstraints( UltraGridColumn column )
		{
			if ( null == column )
				return;

			if ( 0 != ( column.XsdSuppliedConstraints & XsdConstraintFlags.DefaultValue ) )
				column.ResetDefaultCellValue( );

			if ( 0 != ( column.XsdSuppliedConstraints & XsdConstraintFlags.Enumeration ) )
				column.ResetValueList( );

			if ( 0 != ( column.XsdSuppliedConstraints & XsdConstraintFlags.FixedValue ) )
				column.ResetDefaultCellValue( );

			if ( 0 != ( column.XsdSuppliedConstraints & XsdConstraintFlags.MaxExclusive ) )
				column.ResetMaxValueExclusive( );

			if ( 0 != ( column.XsdSuppliedConstraints & XsdConstraintFlags.MaxInclusive ) )
				column.ResetMaxValue( );

			if ( 0 != ( column.XsdSuppliedConstraints & XsdConstraintFlags.MaxLength ) )
				column.ResetMaxLength( );

			if ( 0 != ( column.XsdSuppliedConstraints & XsdConstraintFlags.MinExclusive ) )
				column.ResetMinValueExclusive( );

			if ( 0 != ( column.XsdSuppliedConstraints & XsdConstraintFlags.MinInclusive ) )
				column.ResetMinValue( );

			if ( 0 != ( column.XsdSuppliedConstraints & XsdConstraintFlags.MinLength ) )
				column.ResetMinLength( );

			if ( 0 != ( column.XsdSuppliedConstraints & XsdConstraintFlags.Nullable ) )
				column.ResetNullable( );

			if ( 0 != ( column.XsdSuppliedConstraints & XsdConstraintFlags.RegexPattern ) )
				column.ResetRegexPattern( );
		}

		/// <summary>
		/// Clears the constraints introduced through XSD.
		/// </summary>
		public void ClearXsdConstraints( )
		{	
			foreach ( UltraGridBand band in this.DisplayLayout.SortedBands )
			{
				ClearBandLevelXsdConstraints( band );

				foreach ( UltraGridColumn column in band.Columns )
					ClearColumnLevelXsdConstraints( column );
			}

			if ( null != this.ControlUIElement )
			{
				this.ControlUIElement.DirtyChildElements( true );
				this.ControlUIElement.VerifyChildElements( true );
			}
		}

		#endregion // ClearXsdConstraints

		#region EnforceXsdConstraints

		/// <summary>
		/// Applies restrictions such as column cell length indicated in the specified XSD to the input cells while the user is editing.
		/// </summary>
		/// <param name="stream">Stream containing the xsd</param>
		public void EnforceXsdConstraints( System.IO.Stream stream )
		{
			this.EnforceXsdConstraints( stream, XsdConstraintFlags.All );
		}

		/// <summary>
		/// Applies restrictions such as column cell length indicated in the specified XSD to the input cells while the user is editing.
		/// </summary>
		/// <param name="filePath">Path to the file containing the xsd</param>
		public void EnforceXsdConstraints( string filePath )
		{
			this.EnforceXsdConstraints( filePath, XsdConstraintFlags.All );
		}

		/// <summary>
		/// Applies restrictions such as column cell length indicated in the specified XSD to the input cells while the user is editing.
		/// </summary>
		/// <param name="stream">Stream containing the xsd</param>
		/// <param name="constraintFlags">Determines which constraints to apply</param>
		public void EnforceXsdConstraints( System.IO.Stream stream, XsdConstraintFlags constraintFlags )
		{	
			System.Xml.XmlReaderSettings settings = new System.Xml.XmlReaderSettings( );
			settings.XmlResolver = null;
			System.Xml.XPath.XPathDocument xpathDoc;
			using ( System.Xml.XmlReader reader = System.Xml.XmlReader.Create( stream, settings ) )
				xpathDoc = new System.Xml.XPath.XPathDocument( reader );		
			this.EnforceXsdConstraintsHelper( xpathDoc, constraintFlags );
		}
		
		/// <summary>
		/// Applies restrictions such as column cell length indicated in the specified XSD to the input cells while the user is editing.
		/// </summary>
		/// <param name="filePath">Path to the file containing the xsd</param>
		/// <param name="constraintFlags">Determines which constraints to apply</param>
		public void EnforceXsdConstraints( string filePath, XsdConstraintFlags constraintFlags )
		{
			System.Xml.XmlReaderSettings settings = new System.Xml.XmlReaderSettings( );
			settings.XmlResolver = null;
			System.Xml.XPath.XPathDocument xpathDoc;
			using ( System.Xml.XmlReader reader = System.Xml.XmlReader.Create( filePath, settings ) )
				xpathDoc = new System.Xml.XPath.XPathDocument( reader );
			this.EnforceXsdConstraintsHelper( xpathDoc, constraintFlags );
		}
		
		private void EnforceXsdConstraintsHelper( System.Xml.XPath.XPathDocument xpathDoc, 
			XsdConstraintFlags constraintFlags )
		{
			if ( null == this.DataSource )
				throw new Exception( SR.GetString( "LE_UltraGrid_XSD_MissingDataSource" ) );

			foreach ( UltraGridBand band in this.DisplayLayout.SortedBands )
			{
				string bandName = GetBandNameFromDataSource( band );
				Infragistics.Win.Xml.Schema.XsdValueSetConstraint xsdValueSetConstraint = new Infragistics.Win.Xml.Schema.XsdValueSetConstraint( bandName, xpathDoc );
				
				if ( xsdValueSetConstraint.FoundValueSet )
				{
					ApplyBandLevelXsdConstraints( xsdValueSetConstraint, band, constraintFlags );

					foreach ( UltraGridColumn column in band.Columns )
					{
						string columnName = column.Key;
						Infragistics.Win.Xml.Schema.XsdValueConstraint xsdValueConstraint = xsdValueSetConstraint.GetConstraintsOnXsdValue( columnName );

						if ( null != xsdValueConstraint && xsdValueConstraint.FoundValue )
						{
							if ( 0 == ( XsdConstraintFlags.ImplicitXsdBaseTypeConstraints & constraintFlags ) )
								xsdValueConstraint.Constraint.ValidateAsType = ValidateAsType.None;

							ApplyColumnLevelXsdConstraints( xsdValueConstraint, column, constraintFlags );
						}
					}
				}
			}
		}

		private static string GetBandNameFromDataSource( UltraGridBand band )
		{
			DataView dataView = band.List as DataView;

			if ( null == dataView )
			{
				DataRowView dataRowView = band.List as DataRowView;

				if ( null != dataRowView )
					dataView = dataRowView.DataView;
			}

			if ( null != dataView && null != dataView.Table )
				return dataView.Table.TableName;

			return band.Key;
		}

		#endregion // EnforceXsdConstraints
	}

	#endregion UltraGrid
}
