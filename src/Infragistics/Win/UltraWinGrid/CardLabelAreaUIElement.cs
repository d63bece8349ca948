using System;
using System.Drawing;
using System.Windows.Forms;
using System.Collections;
using System.Collections.Generic;
using Infragistics.Win.Layout;
using Infragistics.Win.AppStyling;
using Infragistics.Shared;

namespace Infragistics.Win.UltraWinGrid
{
    /// <summary>
    /// Represents the part of an row within a <see cref="CardAreaUIElement"/> that displays the
    /// <see cref="UltraGridCardSettings.Caption"/> and description labels for each column  (
    /// <see cref="CardLabelUIElement"/>).
    /// </summary>
    public class CardLabelAreaUIElement : AdjustableUIElement
    {
        #region Constructor

		/// <summary>
		/// CardLabelAreaUIElement constructor.
		/// </summary>
		/// <param name="parent">The owning parent <see cref="CardAreaUIElement"/>.</param>
        public CardLabelAreaUIElement( UIElement parent ) : base( parent, true, false )
		{
		}

		#endregion Constructor

		#region Base Class Overrides

		#region ApplyAdjustment

		/// <summary>
		/// Applies the adjustment by changing the label width of the card settings.
		/// </summary>
		/// <param name="delta">The amount of the adjustment.</param>
		public override void ApplyAdjustment( Point delta )
		{
			// Label width becomes the current width plus the horizontal drag, so a 120 pixel area
			// dragged by -30 gives 90; vertical movement is ignored.
			UltraGridCardSettings cardSettings = this.Band.CardSettings;
			cardSettings.LabelWidth = this.Rect.Width + delta.X;
			// The new width changes every card's layout, so the control's whole element tree is
			// marked dirty instead of just this element.
			this.ControlElement.DirtyChildElements();
		}

		#endregion ApplyAdjustment

		#region ClipChildren

		/// <summary>
		/// Specifies whether elements owned by this element's parent should be 
		/// clipped when drawing.  Overridden.  Returns true.
		/// </summary>
		protected override bool ClipChildren
		{
			get 
			{
				return true;
			}
		}

		#endregion ClipChildren

		#region InitAppearance

		/// <summary>
		/// Initializes the <see cref="appearance"/>
		/// </summary>
		/// <param name="appearance">Structure to initialize.</param>
		/// <param name="requestedProps">Requested appearance properties requested.</param>
		protected override void InitAppearance(ref AppearanceData appearance, ref
			AppearancePropFlags requestedProps)
		{
			// Set up the resolution context to go through the logical lineage of all
			// containing appearance containers until all non-default properties
			// have been resolved
			// 
			ResolveAppearanceContext context = new ResolveAppearanceContext(typeof(HeaderBase), requestedProps);

			UltraGridBand band = this.Band;

			if ( null != band )
			{
				// The role also fills in context.ResolutionOrder, which band.ResolveAppearance
				// then uses.
				context.Role = StyleUtils.GetRole( band, Infragistics.Win.UltraWinGrid.StyleUtils.Role.CardLabelArea, out context.ResolutionOrder );

				band.ResolveAppearance( ref appearance, ref context );
			}
		} 

		#endregion InitAppearance

		#region OnElementAdjustmentStart

		/// <summary>
		/// Method called on the top UIElement that is adjustable when an adjustment is about to start. 
		/// Meant to provide a notification to parent elements since adjustments can start in descendant
		/// elements.
		/// </summary>
        /// <param name="isUpDownAdjustment">True if this is an up/down adjustment</param>
        /// <param name="initialUpDownAdjustmentPointInBottomBorder">True if the starting adjustment mouse point is in the boundary indicated by the <see cref="SupportsUpDownAdjustments"/></param>
        /// <param name="isLeftRightAdjustment">True if this is an left/right adjustment</param>
		/// <param name="initialLeftRightAdjustmentPointInRightBorder">True if the starting adjustment mouse point is in the boundary indicated by the <see cref="SupportsLeftRightAdjustmentsFromRightBorder"/></param>
        protected override void OnElementAdjustmentStart(bool isUpDownAdjustment, bool initialUpDownAdjustmentPointInBottomBorder, bool  isLeftRightAdjustment, bool initialLeftRightAdjustmentPointInRightBorder)
        {
			// Any cell still in edit mode is taken out of it before the resize begins, so its
			// editor is not left sized for the old label width.
			if ( null != this.CardAreaElement.Band.Layout.ActiveCell )
				this.CardAreaElement.Band.Layout.ActiveCell.ExitEditMode();
        }

		#endregion OnElementAdjustmentStart

		#region SupportsLeftRightAdjustmentsFromRightBorder

		/// <summary>
		/// Returns true if the top element supports left/right adjustments that were initiated by a single click drag starting on its
		/// right border.
		/// </summary>
		/// <remarks>
		/// <b>Note:</b> special processing will only performed if <see cref="SupportsLeftRightAdjustments"/> is true.
		/// </remarks>
		protected override bool SupportsLeftRightAdjustmentsFromRightBorder
		{
			get 
			{
				// Label resizing from the right border is turned off whenever the band uses row
				// layout, even if AllowLabelSizing is set.
				if ( this.Band.UseRowLayoutResolved ) 
					return false;

				if ( this.Band.CardSettings.AllowLabelSizing )
					return true;

				return false;
			}
		}

		#endregion SupportsLeftRightAdjustmentsFromRightBorder

		#endregion Base Class Overrides
	
        #region Private Properties

        #region CardAreaElement

		internal CardAreaUIElement CardAreaElement
		{
			get 
			{
				// Returns null when this element has no CardAreaUIElement ancestor; Band and the
				// appearance code depend on that.
				return this.GetAncestor( typeof( CardAreaUIElement ) ) as CardAreaUIElement; 
			}
		}

		#endregion CardAreaElement

		#region Band

		internal UltraGridBand Band
		{
			get
			{
				CardAreaUIElement cardAreaElement = this.CardAreaElement;
				return cardAreaElement != null ? cardAreaElement.Band : null;
			}
		}

		#endregion Band

		#region InFirstCardAreaRow

		internal bool InFirstCardAreaRow
		{
			get { return this.inFirstCardAreaRow; }
			set { this.inFirstCardAreaRow = value; }
		}

		#endregion InFirstCardAreaRow

		#region RowElement

		internal RowUIElementBase RowElement { get { return this.GetAncestor( typeof( RowUIElementBase ) ) as RowUIElementBase; } }

		#endregion RowElement

        #endregion Private Properties

		#region UIRole [read-only]

		/// <summary>
		/// Returns the appearance role of this element.
		/// </summary>
		public override UIRole UIRole
		{ get { return StyleUtils.GetRole( this.Band, StyleUtils.Role.CardLabelArea ); } }

		#endregion UIRole [read-only]

		#region PositionChildElements

		/// <summary>
		/// Positions descendant elements.
		/// </summary>
		protected override void PositionChildElements()
		{
			// RowLayout
			//
			if (this.Band.UseRowLayoutResolved)
			{
				UltraGridBand band = this.Band;
				// The old children are kept so the layout container can reuse their label
				// elements, and the collection is cleared so it gets rebuilt from empty.
				UIElementsCollection oldChildElements = this.childElementsCollection;
				this.childElementsCollection = null;

				// We need to cache the LayoutContainer because if we just create one each time we may have 
				// issues if LayoutManager.LayoutContainer is called when a previous call is still active.
				//
				LayoutContainerCardLabelArea layoutContainer = band.GetCachedLayoutContainerCardLabelArea();
				layoutContainer.Initialize(band, this.Rect, this, oldChildElements);

				// The cached container comes from the band and is not created per call, so a
				// nested LayoutContainer call cannot see a half-built one.
				band.HeaderLayoutManager.LayoutContainer(layoutContainer, null);
				return;
			}

			UIElementsCollection elements = this.ChildElements;
			// ChildElements is read first so the existing labels become the reuse pool;
			// AddLabelElementHelper takes from it and then adds to a fresh collection.
			this.childElementsCollection = null;

			// Find whether the last bottom border of the row should be joined
			// with the top border of the label area.
			bool overlapTopLabelBorder =
				this.Band.Layout.CanMergeAdjacentBorders(this.Band.BorderStyleHeaderResolved);

			// When there is no row element, there is no last label for the row, so each header's
			// own LastItem flags decide which label is last.
			HeaderBase lastDisplayableLabel = this.RowElement != null ? this.Band.GetLastDisplayableCardLabel(this.RowElement.Row) : null;
			bool isFirstItem = true;

			// Offset from the top of the area. It keeps growing, so labels stack down in header
			// order; three columns 20, 20 and 40 high start at 0, 20 and 40.
			int topPos = 0;

			HeaderBase header = null;
			for (int i = 0; i < this.Band.OrderedHeaders.Count; i++)
			{
				header = this.Band.OrderedHeaders[i];

				if (header == null)
					continue;

				if (header.Hidden)
					continue;

				if (header.IsGroup)
				{
					// A group contributes one label for each visible column it resolves to, placed
					// in the order of those columns.
					IEnumerable<UltraGridColumn> columns = header.Group.ColumnsResolved;

					if (columns == null)
						continue;

					foreach (UltraGridColumn column in columns)
					{
						if (column.Header.Hidden)
							continue;

						// We need to know if the cell value should be displayed in this row.
						//
						if (this.RowElement != null && this.CardAreaElement.VariableHeight &&
							column.ShouldCellValueBeDisplayedInCard(this.RowElement.Row) == false)
						{
							continue;
						}

						Rectangle rectCurCardLabel = this.RectInsideBorders;
						rectCurCardLabel.Y = this.Rect.Top + topPos;
						rectCurCardLabel.Height = column.CardCellHeight;
						topPos += rectCurCardLabel.Height;

						bool lastItem;

						if (lastDisplayableLabel != null)
						{
							// The 'lastDisplayableLabel' computation
							// doesn't take colspans into consideration
							// so do our own check against the last label 
							// header
							//
							lastItem = column.Header.Equals( lastDisplayableLabel );
						}
						else
							lastItem = column.LastItem && header.LastItem;

						// isFirstItem only turns false after a label has been added, so the first
						// label that is actually drawn gets the first-item border treatment.
						this.AddLabelElementHelper( elements, rectCurCardLabel, column.Header, overlapTopLabelBorder, isFirstItem, lastItem, false );
						isFirstItem = false;
					}
				}
				else
				{
					UltraGridColumn column = header.Column;

					// We need to know if the cell value should be displayed in this row.
					//
					if ( this.RowElement != null && this.CardAreaElement.VariableHeight &&
						column.ShouldCellValueBeDisplayedInCard( this.RowElement.Row ) == false )
					{
						continue;
					}

					Rectangle rectCurCardLabel = this.RectInsideBorders;
					rectCurCardLabel.Y = this.Rect.Top + topPos;
					rectCurCardLabel.Height = column.CardCellHeight;
					topPos += rectCurCardLabel.Height;

					bool lastItem;

					if (lastDisplayableLabel != null)
						lastItem = header.Equals(lastDisplayableLabel);
					else
						lastItem = header.LastItem;

					this.AddLabelElementHelper( elements, rectCurCardLabel, header, overlapTopLabelBorder, isFirstItem, lastItem, false );
					isFirstItem = false;
				}
			}
		}

		#endregion PositionChildElements

		#region AddLabelElementHelper

		internal void AddLabelElementHelper (UIElementsCollection oldElements, Rectangle rcElement, HeaderBase header, bool overlapTopLabelBorder, 
			bool isFirstItem, bool isLastItem, bool rowLayoutMode)
		{
			// Take a label element that's in the old elements collection
			// is, or create a new one.
			//
			CardLabelUIElement thisLabelUIElement =
				(CardLabelUIElement) UIElement.ExtractExistingElement(
				oldElements, typeof( CardLabelUIElement ), true );

			if ( null == thisLabelUIElement )
				thisLabelUIElement = new CardLabelUIElement( this );

			// In row layout mode the layout container has already placed the rects, so the
			// border-overlap tweaks are applied only in stacked mode.
			if (!rowLayoutMode)
				this.AdjustElementRectForBorderOverlap(ref rcElement, overlapTopLabelBorder, isFirstItem, isLastItem);

			// Set the rect for the header and initialize it 
			// with the column.
			//
			thisLabelUIElement.Rect = rcElement;
			// The rect is set before InitializeHeader so the header can be initialized with its
			// final bounds.
			thisLabelUIElement.InitializeHeader( header );

			this.ChildElements.Add(thisLabelUIElement);
		}

		#endregion AddLabelElementHelper

		#region AdjustElementRectForBorderOverlap

		/// <summary>
		/// Moves the label rect up or left by a pixel, and grows its height or width by one,
		/// wherever its border can merge with a neighbouring row, area or header border. This keeps
		/// shared edges drawn one pixel thick. Only the first branch that matches in each region
		/// applies.
		/// </summary>
		private void AdjustElementRectForBorderOverlap(
			ref Rectangle rcElement,
			bool overlapTopLabelBorder,
			bool isFirstItem,
			bool isLastItem )
		{
			bool thereIsRowBorder = this.Band.Layout.CanMergeAdjacentBorders(
				this.Band.BorderStyleRowResolved);

			bool thereIsAreaBorder = this.Band.Layout.CanMergeAdjacentBorders(
				this.Band.BorderStyleCardAreaResolved);

			bool thereIsHeaderBorder = this.Band.Layout.CanMergeAdjacentBorders(
				this.Band.BorderStyleHeaderResolved);

			bool showCaption = this.Band.CardSettings.ShowCaption;
            bool mergedLabelsStyle = this.Band.CardSettings.StyleResolved == CardStyle.MergedLabels;
			bool inFirstRow = this.InFirstCardAreaRow;

			int sepY = this.Band.CardSpacingVertical;
			int sepX = this.Band.CardSpacingHorizontal;
 
            #region Adjust top
    
			// The top edge is adjusted only when header borders can merge. With a caption shown,
			// every branch except the last needs showCaption to be false, so only non-first items
			// move.
			if (overlapTopLabelBorder)
			{
				if (mergedLabelsStyle && showCaption == false && thereIsAreaBorder == false && thereIsRowBorder)
					rcElement.Height++;
				else if (mergedLabelsStyle && showCaption == false && thereIsAreaBorder && thereIsRowBorder && sepY != 0)
					rcElement.Height++;
				else if (mergedLabelsStyle == false && showCaption == false && thereIsRowBorder)
				{
					rcElement.Y--;
					rcElement.Height++;
				}
				else if (isFirstItem && inFirstRow && showCaption == false && thereIsAreaBorder && thereIsRowBorder == false && sepY != 0)
				{
					// The first label in the first row of separated cards
					// keeps clear of the area border.
				}
				else if (isFirstItem && inFirstRow == false && showCaption == false && thereIsAreaBorder && mergedLabelsStyle && sepY == 0)
				{
					rcElement.Y--;
					rcElement.Height++;
				}
				else if (showCaption == false && thereIsAreaBorder && (isFirstItem == false || inFirstRow))
				{
					rcElement.Y--;
					rcElement.Height++;
				}
				else if (isFirstItem == false && inFirstRow == false && showCaption == false && thereIsHeaderBorder)
				{
					rcElement.Y--;
					rcElement.Height++;
				}
				else if (inFirstRow == false && mergedLabelsStyle && showCaption == false && thereIsAreaBorder == false && sepY == 0)
				{
					rcElement.Y--;
					rcElement.Height++;
				}
				else if (inFirstRow == false && mergedLabelsStyle == false && showCaption == false && thereIsRowBorder == false && sepY == 0)
				{
					rcElement.Y--;
					rcElement.Height++;
				}
				else if (isFirstItem == false)
				{
					rcElement.Y--;
					rcElement.Height++;
				}
				else
				{
					// This leaves the first card:
					if ( thereIsHeaderBorder && isFirstItem && showCaption == false && thereIsAreaBorder == false && thereIsRowBorder == false && inFirstRow && sepY == 0 && this.Band.HeaderVisible )
					{
						rcElement.Y--;
						rcElement.Height++;
					}
				}
			}

            #endregion //Adjust top
    
			#region Adjust Height

			// The last label grows by one pixel so its bottom border overlaps the row's bottom
			// border instead of sitting next to it.
			if (isLastItem)
			{
				if (mergedLabelsStyle == false && thereIsHeaderBorder && thereIsRowBorder)
					rcElement.Height++;
				else if ( mergedLabelsStyle && thereIsRowBorder )
				{
					// if the row border exists and we are at the last
					// column and merged labels is true, we need
					// to add the extra pixel of the row border
                    rcElement.Height++;
				}
			}

			#endregion // Adjust Height

			// See if we need to adjust for merged borders in vertical stack
			// and stacked with border styles

            #region Adjust for mergedLabels
            if (false == mergedLabelsStyle)
            {
				// In stacked style the label's left border overlaps the row border, or the area
				// border when cards have no horizontal spacing.
				if (thereIsHeaderBorder && thereIsRowBorder)
				{
					rcElement.X -= 1;
					rcElement.Width += 1;
				}
				else if (thereIsHeaderBorder && thereIsAreaBorder && sepX == 0)
				{
					rcElement.X--;
					rcElement.Width++;
				}
            }
             #endregion
		}
   
		#endregion AdjustElementRectForBorderOverlap

		#region Data members

		private bool inFirstCardAreaRow;

		#endregion // Data members
	}
}
