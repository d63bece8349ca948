// Stand-in for the missing rest of the control library: the base of the column and group headers: caption, position, size, selection and dragging.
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
	/// The base of the column and group headers: caption, position, size, selection and dragging.
	/// </summary>
	public abstract partial class HeaderBase : GridItemBase, Infragistics.Win.Layout.ILayoutItem
	{
		/// <summary>The accessible object of a header.</summary>
		public class HeaderAccessibleObjectBase : AccessibleObject
		{
			private readonly HeaderBase header;
			private readonly AccessibleObject parent;

			/// <summary>Creates the object for the header under the parent.</summary>
			public HeaderAccessibleObjectBase( HeaderBase header, AccessibleObject parent ) { this.header = header; this.parent = parent; }

			/// <summary>The header.</summary>
			public HeaderBase Header { get { return this.header; } }

			/// <summary>The control the header is drawn on.</summary>
			internal Control GetMarshallingControl()
			{
				return this.header != null && this.header.Band != null && this.header.Band.Layout != null ? this.header.Band.Layout.Grid : null;
			}

			/// <summary>The parent object.</summary>
			public override AccessibleObject Parent { get { return this.parent; } }

			/// <summary>The parent object as the headers' accessible object.</summary>
			internal HeadersCollection.HeadersAccessibleObject ParentInternal { get { return this.parent as HeadersCollection.HeadersAccessibleObject; } }
		}

		/// <summary>DefaultHeaderCaption, as the derived item resolves it.</summary>
		internal virtual string DefaultHeaderCaption { get { return default( string ); } set { } }

		/// <summary>Draggable, as the derived item resolves it.</summary>
		protected internal virtual bool Draggable { get { return default( bool ); } set { } }

		/// <summary>PivotOnRowScrollRegion, as the derived item resolves it.</summary>
		internal virtual bool PivotOnRowScrollRegion { get { return default( bool ); } set { } }

		/// <summary>PivotOnColScrollRegion, as the derived item resolves it.</summary>
		internal virtual bool PivotOnColScrollRegion { get { return default( bool ); } set { } }

		/// <summary>Group, as the derived item resolves it.</summary>
		public virtual UltraGridGroup Group { get { return default( UltraGridGroup ); } set { } }

		/// <summary>Extent, as the derived item resolves it.</summary>
		internal virtual int Extent { get { return default( int ); } set { } }

		/// <summary>RowSelectorExtent, as the derived item resolves it.</summary>
		internal virtual int RowSelectorExtent { get { return default( int ); } set { } }

		/// <summary>GetActualWidth; the derived item supplies its own.</summary>
		internal virtual int GetActualWidth(bool ignoreDraggingWidth)
		{
			return default( int );
		}

		/// <summary>Height, as the derived item resolves it.</summary>
		public virtual int Height { get { return default( int ); } set { } }

		/// <summary>GetFirstVisibleCol; the derived item supplies its own.</summary>
		internal virtual UltraGridColumn GetFirstVisibleCol(bool includeNonActivateable)
		{
			return default( UltraGridColumn );
		}

		/// <summary>GetNextVisibleCol; the derived item supplies its own.</summary>
		internal virtual UltraGridColumn GetNextVisibleCol(UltraGridColumn column, bool includeNonActivateable)
		{
			return default( UltraGridColumn );
		}

		/// <summary>GetPrevVisibleCol; the derived item supplies its own.</summary>
		internal virtual UltraGridColumn GetPrevVisibleCol(UltraGridColumn column, bool includeNonActivateable)
		{
			return default( UltraGridColumn );
		}

		/// <summary>GetLastVisibleCol; the derived item supplies its own.</summary>
		internal virtual UltraGridColumn GetLastVisibleCol(bool includeNonActivateable)
		{
			return default( UltraGridColumn );
		}

		/// <summary>GetVisibleColAbove; the derived item supplies its own.</summary>
		internal virtual UltraGridColumn GetVisibleColAbove(UltraGridColumn column, bool topMost, bool includeNonActivateable)
		{
			return default( UltraGridColumn );
		}

		/// <summary>GetVisibleColBelow; the derived item supplies its own.</summary>
		internal virtual UltraGridColumn GetVisibleColBelow(UltraGridColumn column, bool bottomMost, bool includeNonActivateable)
		{
			return default( UltraGridColumn );
		}

		/// <summary>Hidden, as the derived item resolves it.</summary>
		internal virtual bool Hidden { get { return default( bool ); } set { } }

		/// <summary>AdjustForCellLevel; the derived item supplies its own.</summary>
		internal virtual void AdjustForCellLevel(ref Rectangle rect, UltraGridRow row)
		{
			
		}

		/// <summary>AdjustForCellPicture; the derived item supplies its own.</summary>
		internal virtual bool AdjustForCellPicture( ref Rectangle rect, ref Rectangle pictureRect, ref AppearanceData resolvedCellAppearance )
		{
			return default( bool );
		}

		/// <summary>AllowSizing, as the derived item resolves it.</summary>
		internal virtual bool AllowSizing { get { return default( bool ); } set { } }

		/// <summary>AllowRowSummaries, as the derived item resolves it.</summary>
		internal virtual bool AllowRowSummaries { get { return default( bool ); } set { } }

		/// <summary>HasFilterIcons, as the derived item resolves it.</summary>
		internal virtual bool HasFilterIcons { get { return default( bool ); } set { } }

		/// <summary>OnClickFilterDropDown; the derived item supplies its own.</summary>
		internal virtual void OnClickFilterDropDown( HeaderUIElement headerElem, bool shiftKeyDown )
		{
			
		}

		/// <summary>OnClickSummaryRowsButton; the derived item supplies its own.</summary>
		internal virtual void OnClickSummaryRowsButton( HeaderUIElement headerElement )
		{
			
		}

		/// <summary>Synchronize; the derived item supplies its own.</summary>
		internal virtual void Synchronize()
		{
			
		}

		/// <summary>OverallOrigin, as the derived item resolves it.</summary>
		internal virtual int OverallOrigin { get { return default( int ); } set { } }

		/// <summary>GetResizeRange; the derived item supplies its own.</summary>
		internal virtual void GetResizeRange( ref int minWidth, ref int maxWidth )
		{
			
		}

		/// <summary>InitSynchronization; the derived item supplies its own.</summary>
		internal virtual void InitSynchronization()
		{
			
		}

		/// <summary>GetRelativeColSyncPosition; the derived item supplies its own.</summary>
		internal virtual int GetRelativeColSyncPosition( UltraGridColumn column )
		{
			return default( int );
		}

		/// <summary>GetTotalColSyncPositions; the derived item supplies its own.</summary>
		internal virtual int GetTotalColSyncPositions( ColScrollRegion exclusiveRegion )
		{
			return default( int );
		}

		/// <summary>InternalSetWidth; the derived item supplies its own.</summary>
		internal virtual void InternalSetWidth( int newWidth, bool autofit )
		{
			
		}

		/// <summary>AllowSwapping, as the derived item resolves it.</summary>
		internal virtual bool AllowSwapping { get { return default( bool ); } set { } }

		/// <summary>IsValidDropArea; the derived item supplies its own.</summary>
		internal virtual bool IsValidDropArea(DropLocationInfo dropLocationInfo, Point point)
		{
			return default( bool );
		}

		/// <summary>CreateSwapList; the derived item supplies its own.</summary>
		internal virtual void CreateSwapList(ValueList swapDropDown)
		{
			
		}

		/// <summary>Swap; the derived item supplies its own.</summary>
		internal virtual void Swap(HeaderBase swapItem)
		{
			
		}

		/// <summary>SetOrigin; the derived item supplies its own.</summary>
		internal virtual void SetOrigin( int origin )
		{
			
		}

		/// <summary>AddColsToSyncColsList; the derived item supplies its own.</summary>
		internal virtual void AddColsToSyncColsList( SynchedBandAbove pSynchedBandAbove )
		{
			
		}

		/// <summary>GetColAtRelativeSyncPosition; the derived item supplies its own.</summary>
		internal virtual UltraGridColumn GetColAtRelativeSyncPosition( int nRelativeSyncPosition, int nLevel, int nTotalSyncPositions, ColScrollRegion exclusiveRegion )
		{
			return default( UltraGridColumn );
		}

		/// <summary>ActivationResolved, as the derived item resolves it.</summary>
		internal virtual Activation ActivationResolved { get { return default( Activation ); } set { } }

		/// <summary>SortIndicator, as the derived item resolves it.</summary>
		internal virtual SortIndicator SortIndicator { get { return default( SortIndicator ); } set { } }

		/// <summary>The size a layout manager prefers for the header.</summary>
		public virtual Size PreferredSize { get { return this.SizeResolved; } }

		/// <summary>The smallest size a layout manager gives the header.</summary>
		public virtual Size MinimumSize { get { return new Size( 0, 0 ); } }

		/// <summary>Whether the header takes part in the layout (not hidden).</summary>
		public virtual bool IsVisible { get { return !this.Hidden; } }

		/// <summary>SelectChangeType, as the derived item resolves it.</summary>
		internal virtual SelectChange SelectChangeType { get { return default( SelectChange ); } set { } }

		/// <summary>SelectionStrategyDefault, as the derived item resolves it.</summary>
		internal virtual ISelectionStrategy SelectionStrategyDefault { get { return default( ISelectionStrategy ); } set { } }

		/// <summary>AddToCollection; the derived item supplies its own.</summary>
		internal virtual void AddToCollection( Selected selected )
		{
			
		}

		/// <summary>RemoveFromCollection; the derived item supplies its own.</summary>
		internal virtual void RemoveFromCollection( Selected selected )
		{
			
		}

		/// <summary>SetInitialSelection; the derived item supplies its own.</summary>
		internal virtual void SetInitialSelection( Selected currentSelection, Selected initialSelection )
		{
			
		}

		/// <summary>CalcSelectionRange; the derived item supplies its own.</summary>
		internal virtual void CalcSelectionRange( Selected newSelection, bool clearExistingSelection, bool select, Selected initialSelection )
		{
			
		}

		/// <summary>InternalSelect; the derived item supplies its own.</summary>
		internal virtual void InternalSelect( bool value )
		{
			
		}

		/// <summary>GetColumn; the derived item supplies its own.</summary>
		internal virtual UltraGridColumn GetColumn()
		{
			return default( UltraGridColumn );
		}

		/// <summary>DefaultVisiblePosition, as the derived item resolves it.</summary>
		internal virtual int DefaultVisiblePosition { get { return default( int ); } set { } }

		/// <summary>VisiblePosition, as the derived item resolves it.</summary>
		public virtual int VisiblePosition { get { return this.visiblePositionValue ?? this.DefaultVisiblePosition; } set { this.visiblePositionValue = value; } }
		private int? visiblePositionValue;

		/// <summary>ShouldSerializeVisiblePosition; the derived item supplies its own.</summary>
		protected virtual bool ShouldSerializeVisiblePosition()
		{
			return default( bool );
		}

		/// <summary>SizeResolved, as the derived item resolves it.</summary>
		public virtual System.Drawing.Size SizeResolved { get { return default( System.Drawing.Size ); } set { } }

		/// <summary>DefaultTextOrientation, as the derived item resolves it.</summary>
		internal virtual TextOrientationInfo DefaultTextOrientation { get { return default( TextOrientationInfo ); } set { } }

		/// <summary>ShouldSerialize; the derived item supplies its own.</summary>
		protected internal new virtual bool ShouldSerialize()
		{
			return default( bool );
		}

		/// <summary>InitializeFrom; the derived item supplies its own.</summary>
		internal virtual void InitializeFrom( HeaderBase source, Infragistics.Win.UltraWinGrid.PropertyCategories propertyCategories )
		{
			
		}

		/// <summary>IsGroup, as the derived item resolves it.</summary>
		internal virtual bool IsGroup { get { return default( bool ); } set { } }

		/// <summary>FirstItem, as the derived item resolves it.</summary>
		internal virtual bool FirstItem { get { return default( bool ); } set { } }

		/// <summary>LastItem, as the derived item resolves it.</summary>
		internal virtual bool LastItem { get { return default( bool ); } set { } }

		/// <summary>Selected, as the derived item resolves it.</summary>
		public virtual bool Selected { get { return default( bool ); } set { } }

		/// <summary>Selectable, as the derived item resolves it.</summary>
		protected internal virtual bool Selectable { get { return default( bool ); } set { } }

		/// <summary>RowLayoutColumnInfo, as the derived item resolves it.</summary>
		protected internal virtual RowLayoutColumnInfo RowLayoutColumnInfo { get { return default( RowLayoutColumnInfo ); } set { } }

	}
}
