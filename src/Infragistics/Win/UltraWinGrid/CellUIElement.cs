using System;
using System.Drawing;
using System.Windows.Forms;

using Infragistics.Win;
using Infragistics.Win.Layout;
using Infragistics.Shared;

namespace Infragistics.Win.UltraWinGrid
{
	/// <summary>
	/// Cell's user interface element.
	/// </summary>
	/// <remarks>
	/// <p class="body">The CellUIElement is an element that is a child of a row in the UltraGrid. For rows that have cells, 
	/// there is, by default, one CellUIElement for each visible column in the associated band. Therefore, the number of 
	/// CellUIElements contained by a RowUIElement should equal the number of visible columns in the associated band. Further, 
	/// each CellUIElement contains a TextUIElement, which holds the text to be displayed in the cell. It also may contain 
	/// other types of elements, depending on your cell settings.</p>
	/// </remarks>
	public class CellUIElement : CellUIElementBase
	{
		#region Private Members

		// Holds a reference to the merged cell element
		// the cell element is contained in
		//
		private MergedCellUIElement mergedCellElem = null;

		#endregion Private Members

		#region Constructor

		/// <summary>
		/// Creates a new UltraGridCell UI element instance.
		/// </summary>
		/// <param name="parent">Parent element.</param>
		internal CellUIElement( UIElement parent )
			: base( parent )
		{}

		/// <summary>
		/// Creates a new UltraGridCell UI element instance.
		/// </summary>
		/// <param name="parent">Parent element.</param>
		/// <param name="column">Indicates column of cell.</param>
		public CellUIElement( UIElement parent, UltraGridColumn column )
			: base( parent, column )
		{}

		#endregion Constructor

		#region GetCellTextHelper

		internal string GetCellTextHelper()
		{
			UltraGridRow row = this.Row;
			UltraGridColumn column = this.Column;

            object cellValue;

			// Plain text reads the raw value and skips formatting, so a null or DBNull value is
			// shown as the column's null text.
			if ( this.CellDisplayStyle == CellDisplayStyle.PlainText )
			{
                cellValue = row.GetCellValue( column );

				if ( null == cellValue || DBNull.Value == cellValue )
				{
					// Don't use the getter becuase it will allocate the cell object.
					//
					return column.NullTextResolved;
				}
				else
					return cellValue.ToString( );
			}
			else
			{
                // Every other display style uses the row's formatted text, and only a null result
                // is replaced with the column's null text.
                string ret = row.GetCellText( column );

                if ( ret == null )
                {
                    // Don't use the getter becuase it will allocate the cell object.
                    //
                    ret = column.NullTextResolved;
                }

				return ret;
			}
		}

		#endregion GetCellTextHelper

		#region DrawForeground

		/// <summary>
        /// Draws the string inside the cell's rect. Override this with DrawImage or other custom drawing if you don't
		/// want to use DrawString.
		/// </summary>
		/// <param name="drawParams">UI element draw parameters.</param>
		/// <remarks>
		/// <p class="body">It usually only makes sense to override the immediate 
		/// parent to this element (typically DrawForeground), however logic is provided to restore the 
		/// default implementation to child classes by setting the IgnoreBaseImplementation member of the 
		/// UIElementDrawParams to true. The UIElementDrawParams.IgnoreBaseImplementation member can be 
		/// set by derived classes to prevent the DrawForeground, DrawImage and DrawBorders methods of 
		/// the parent UIElement class from getting called. This allows a derived class to provide custom 
		/// drawing logic that bypasses the UI element's default drawing. The UIElementDrawParams object 
		/// is passed around in the drawing methods for this purpose.</p>
		/// </remarks>
		/// <seealso cref="Draw"/>
		/// <seealso cref="DrawElement"/>
		/// <seealso cref="DrawChildren"/>
		/// <seealso cref="DrawImageBackground"/>
		/// <seealso cref="DrawBackColor"/>
		/// <seealso cref="DrawBorders"/>
		protected override void DrawForeground( ref UIElementDrawParams drawParams )
		{
			// In full editor display the embedded editor element draws the text itself, so drawing
			// it here would paint it a second time.
			if ( this.CellDisplayStyle == CellDisplayStyle.FullEditorDisplay )
			{
				return;
			}

			EmbeddableEditorOwnerInfo ownerInfo = this.Column.EditorOwnerInfo;
            
			string text = this.GetCellTextHelper();

			Rectangle rect = this.RectInsideBorders;

			Size size = new Size ( 0, 0 );
			// Padding is removed from both sides: with a padding of 2x1 and a 100x20 inner rect,
			// the text is drawn in a 96x18 rect.
			ownerInfo.GetPadding( this, out size );

			rect.Inflate( -size.Width, -size.Height );

			drawParams.DrawString( rect, text, ownerInfo.IsMultiLine( this ), ownerInfo.WrapText( this ) );
		}

		#endregion DrawForeground

		#region DrawImageBackground

		/// <summary>
        /// Draws the image background. Override this with DrawImage or other custom drawing if you don't
		/// want to use DrawString.
		/// </summary>
		/// <param name="drawParams">UI element draw parameters.</param>
		/// <remarks>
		/// <p class="body">It usually only makes sense to override the immediate 
		/// parent to this element (typically DrawForeground), however logic is provided to restore the 
		/// default implementation to child classes by setting the IgnoreBaseImplementation member of the 
		/// UIElementDrawParams to true. The UIElementDrawParams.IgnoreBaseImplementation member can be 
		/// set by derived classes to prevent the DrawForeground, DrawImage and DrawBorders methods of 
		/// the parent UIElement class from getting called. This allows a derived class to provide custom 
		/// drawing logic that bypasses the UI element's default drawing. The UIElementDrawParams object 
		/// is passed around in the drawing methods for this purpose.</p>
		/// </remarks>
		/// <seealso cref="Draw"/>
		/// <seealso cref="DrawElement"/>
		/// <seealso cref="DrawChildren"/>
		/// <seealso cref="DrawForeground"/>
		/// <seealso cref="DrawBackColor"/>
		/// <seealso cref="DrawBorders"/>
		protected override void DrawImageBackground( ref UIElementDrawParams drawParams )
		{
			// Outside full editor display the cell draws its own image background as usual.
			if ( this.CellDisplayStyle != CellDisplayStyle.FullEditorDisplay )
			{
				base.DrawImageBackground( ref drawParams );
				return;
			}

			// In the Full Editor Display mode only button style cells draw the image background.
			//
			if ( !this.Column.IsColumnStyleButton(this.Row) )
				return;

			// Since in-place buttons draw themselves, don't paint the cell background
			// if visual styles are enabled.
			//
			if ( drawParams.UsesThemes )
				return;

			base.DrawImageBackground( ref drawParams );
		}

		#endregion DrawImageBackground

		#region DrawBackColor

		/// <summary>
        /// Draws the cell's background color and image. Override this with DrawImageBackground or other custom drawing if you don't
		/// want to use DrawForeground.
		/// </summary>
		/// <param name="drawParams">UI element draw parameters.</param>
		/// <remarks>
		/// <p class="body">It usually only makes sense to override the immediate 
		/// parent to this element (typically DrawForeground), however logic is provided to restore the 
		/// default implementation to child classes by setting the IgnoreBaseImplementation member of the 
		/// UIElementDrawParams to true. The UIElementDrawParams.IgnoreBaseImplementation member can be 
		/// set by derived classes to prevent the DrawForeground, DrawImage and DrawBorders methods of 
		/// the parent UIElement class from getting called. This allows a derived class to provide custom 
		/// drawing logic that bypasses the UI element's default drawing. The UIElementDrawParams object 
		/// is passed around in the drawing methods for this purpose.</p>
		/// </remarks>
		/// <seealso cref="Draw"/>
		/// <seealso cref="DrawElement"/>
		/// <seealso cref="DrawChildren"/>
		/// <seealso cref="DrawForeground"/>
		/// <seealso cref="DrawImageBackground"/>
		/// <seealso cref="DrawBorders"/>
		protected override void DrawBackColor( ref UIElementDrawParams drawParams )
		{
			// In full editor display the child editor or button paints the back color, so the cell
			// skips it.
			if ( this.CellDisplayStyle != CellDisplayStyle.FullEditorDisplay )
				base.DrawBackColor( ref drawParams );
		}

		#endregion DrawBackColor
		
		#region PositionChildElementsHelper

		// PositionChildElements
		internal override void PositionChildElementsHelper( UltraGridColumn column, UltraGridRow row, RowScrollRegion rsr, ColScrollRegion csr )
		{
			RowPromptUIElement extractedRowPromptElement;

			// The prompt element taken out of the old children is added back after positioning, so
			// it is reused across passes rather than recreated.
			this.PositionChildElementsHelperHelper( column, row, rsr, csr, out extractedRowPromptElement );

			// if we extracted the prompt element from the original child elements
			// set it as the extracted prompt element for the next position pass
			//
			RowPromptUIElement.AddRowPromptElementHelper( row, this, null, extractedRowPromptElement );
		}

		private void PositionChildElementsHelperHelper( UltraGridColumn column, UltraGridRow row, RowScrollRegion rsr, ColScrollRegion csr, out RowPromptUIElement extractedRowPromptElement )
		{
			// Reinitialize the editor that was last used.
			//
			embeddableEditorLastUsed = null;

			UltraGridCell cell = row.GetCellIfAllocated( column );

			EmbeddableUIElementBase embeddableEditorElement = null;

			CellButtonUIElement buttonElem			   = null;
			EditButtonUIElement editButtonElem		   = null;
			DataErrorIconUIElement dataErrorIconElement = null;

			extractedRowPromptElement = null;

			if ( this.childElementsCollection != null )
			{
				// first, extract any existing elements that are there
				//
				embeddableEditorElement = this.FindEmbeddableUIElement( true );

				if ( this.childElementsCollection.Count > 0 )
				{
					buttonElem = (CellButtonUIElement)UIElement.ExtractExistingElement( 
						this.childElementsCollection, 
						typeof(CellButtonUIElement), 
						true	// preserve in uiElementsToDisposeCached
						);

					editButtonElem = (EditButtonUIElement)UIElement.ExtractExistingElement( 
						this.childElementsCollection, 
						typeof(EditButtonUIElement), 
						true	// preserve in uiElementsToDisposeCached
						);

					dataErrorIconElement = (DataErrorIconUIElement)UIElement.ExtractExistingElement( 
						this.childElementsCollection, 
						typeof(DataErrorIconUIElement), 
						true	// preserve in uiElementsToDisposeCached
						);

					extractedRowPromptElement = (RowPromptUIElement)UIElement.ExtractExistingElement( 
						this.childElementsCollection, 
						typeof(RowPromptUIElement), 
						true
						);

					// Toss any old child elements (like the button) 
					//
					this.childElementsCollection.Clear();
				}
			}

			UltraGridLayout layout = row.Layout;

			bool isGrid = layout.Grid is UltraGrid;

			Rectangle rectInsideBorders = this.RectInsideBorders;

			// The error icon is placed first and shrinks rectInsideBorders, so the buttons and
			// editor placed after it only get the space that remains.
			if ( row.HasDataError( column ) )
			{
				CellUIElement.PositionDataErrorIcon(
					column, row, this, this.ChildElements, dataErrorIconElement, ref rectInsideBorders );
			}

			// A cell-level style overrides the column style only when it is not Default.
			ColumnStyle cellStyle = cell != null && cell.Style != ColumnStyle.Default
				? cell.Style
				: column.Style;

			bool createButtonElement = ColumnStyle.Button == cellStyle;
			bool createEditButtonElement = ColumnStyle.EditButton == cellStyle;

            // If it is edit button style then pull out the EditButton settings if the
            // per row style is EditButton and per column also EditButton.
            //
            if ((createButtonElement || createEditButtonElement) && 
				cell != null && cell.Style == ColumnStyle.Default)
            {
                // If specific editor is specified then don't show the button
                if (cell.Editor != null || cell.EditorComponent != null)
                    createButtonElement = createEditButtonElement = false;
            }

			// Button and edit button elements are only created when the control is an UltraGrid.
			if ( isGrid && createButtonElement && column.ShouldBtnElementBeCreated( row, rsr, csr ) )
			{
                if ( buttonElem == null )
					buttonElem = new CellButtonUIElement( this );

                // set the uielement's rect
                buttonElem.Rect = rectInsideBorders;

				this.ChildElements.Add( buttonElem );

				// Since we are positioning the button even the back color of the button will
				// be drawn which will take precendence over the cell ui element's back color.
				// So draw the cell as if it were in edit mode.
				//
				cellDisplayStyle = CellDisplayStyle.FullEditorDisplay;
				return;
			}
			else
			{
				if ( isGrid && createEditButtonElement && column.Layout.IsDisplayLayout )
				{
                    Infragistics.Win.AppearanceData appData = new Infragistics.Win.AppearanceData();
                    Infragistics.Win.AppearancePropFlags targetFlags = AppearancePropFlags.AllRender;

                    this.InitAppearance( ref appData, ref targetFlags );

					// Space for the button can be reserved even when no real button is created;
					// the space holder then fills that space.
					if ( column.ShouldBtnElementSpaceBeReserved( row, ref appData, rsr, csr) )
					{
						Rectangle btnRect = rectInsideBorders;

						// Make sure that the button elements not draw over the cell's vertical scrollbar (if any).
						int btnLeft = Math.Max( rectInsideBorders.Left, btnRect.Right - SystemInformation.VerticalScrollBarWidth );

						btnRect.Width = btnRect.Width - ( btnLeft - btnRect.X );
						btnRect.X = btnLeft;

						// The text area ends where the button begins.
						rectInsideBorders.Width = btnRect.Left - rectInsideBorders.Left;
                    
                        if ( column.ShouldBtnElementBeCreated( row, rsr, csr ) )
                        {
                            if ( editButtonElem == null )
							    editButtonElem = new EditButtonUIElement( this );

                            editButtonElem.Rect = btnRect;              
                            this.ChildElements.Add( editButtonElem );
                        }
                        else
                        {
                            // Add a space holder child ui element. This ui element will simply paint
                            // an empty edit button looking button so the user can click on it nevertheless.
                            //
                            EditButtonSpaceHolderUIElement spaceHolderUIElement = new EditButtonSpaceHolderUIElement( this );
                            spaceHolderUIElement.Rect = btnRect;
                            this.ChildElements.Add( spaceHolderUIElement );
                        }
					}
				}
			}
			
			// Check if the cell value is an Image.  If so, the image renderer
			// is used to display it.
			//
			object cellValue;
			// The value is read only when the column asks for an image check, so other columns
			// skip reading the value here.
			if ( column.ShouldCheckForImageCellValue )
				cellValue = row.GetCellValue( column );
			else
				cellValue = null;

			if ( cellValue is Image )
			{
				// An Image value is always drawn by an image renderer. If the column's editor is
				// not one, the layout's shared renderer is used instead.
				cellDisplayStyle = CellDisplayStyle.FullEditorDisplay; 
				EmbeddableEditorBase editor = column.GetEditor(row);

				if ( !( editor is EmbeddableImageRenderer ) )
					editor = layout.ImageRenderer;

				// If we didn't create a previous editor or it doesn't pertain to the
				// same editor then set embeddableEditorElement to null.
				//
				if ( null != embeddableEditorElement && embeddableEditorElement.Editor != editor )
					embeddableEditorElement = null;

				// Set the embeddableEditorLastUsed member.
				// 
				this.embeddableEditorLastUsed = editor;

				EmbeddableUIElementBase oldEmbeddableEditorElement = embeddableEditorElement;

                embeddableEditorElement = editor.GetEmbeddableElement( 
					this, column.EditorOwnerInfo, this, 
					false, false, false, 
					// Supply the previously used embeddable element.
					oldEmbeddableEditorElement );

				embeddableEditorElement.Rect = rectInsideBorders;

				this.ChildElements.Add( embeddableEditorElement );
				return;
			}

            // The helper may hand back the reused element or a new one; null means no editor
            // element is added.
            embeddableEditorElement = this.GetEmbeddableEditorElementHelper( column, row, rsr, csr, cell, embeddableEditorElement );

			if ( null != embeddableEditorElement )
			{
				// Set the rect property on the child element
				//
				embeddableEditorElement.Rect = rectInsideBorders;

				// Add this child
				//
				this.ChildElements.Add( embeddableEditorElement );
			}
		}

		internal static void PositionDataErrorIcon(
			UltraGridColumn column, UltraGridRow row, UIElement parent,
			UIElementsCollection childElements, DataErrorIconUIElement dataErrorIconElement, ref Rectangle textRect )
		{
			AppearanceData appearanceData;

			Image image = row.GetDataErrorImage( column, out appearanceData );

			// MinImageRectPadding is the gap around the icon, and 16 is the width used when there
			// is no image.
			const int MinImageRectPadding = 4;

			const int MinErrorImageRectWidth = 16;

			int borderLength = MinErrorImageRectWidth;
			if ( null != image )
			{
				// The icon widths doesn't change because its based on n*2^m sizes but the icon
				// heights can and so we need to adjust the rect's width to accomodate for it.
				//
				borderLength = MinImageRectPadding
					+ (int)( (float)image.Width * Math.Min( 1, (float)( textRect.Height - MinImageRectPadding ) / image.Height ) );

				// Make sure it doesn't got beyond the 1/3 of the width of the cell.
				//
				borderLength = Math.Min( borderLength, Math.Max( textRect.Width / 3, MinErrorImageRectWidth ) );

				// Make sure it's not greater than the actual width of the cell
				borderLength = Math.Min( borderLength, textRect.Width );
			}

			// Carve out the rect for the error image.
			//
			Rectangle dataErrorIconRect = textRect;
			dataErrorIconRect.Width = borderLength;

			// Now accomodate for the data error image rect
			//
			if ( HAlign.Right == appearanceData.ImageHAlign )
			{
				// Accomodate for error image rect
				textRect.Width = textRect.Width - borderLength;

				dataErrorIconRect.X = textRect.Right;
			}
			else
			{
				textRect.X = textRect.X + borderLength;
				
				// Accomodate for error image rect
				textRect.Width = textRect.Width - borderLength;
			}

			// Get the data error icon element.
			//
			if ( null == dataErrorIconElement )
				dataErrorIconElement = new DataErrorIconUIElement( parent );

			dataErrorIconElement.InitImageAppData( ref appearanceData );

			dataErrorIconElement.Rect = dataErrorIconRect;

			childElements.Add( dataErrorIconElement );
		}

		#endregion PositionChildElementsHelper
		#region SupportsUpDownAdjustmentsFromPoint
		/// <summary>
		/// Indicates whether the element should support being modified using up and down arrows keys via the SelectCell method of the UltraGridBase class.
		/// </summary>
		/// <param name="point">Specifies the point that the mouse last clicked on to determine the current edit row.</param>
		/// <returns>Returns a boolean indicating whether the element should be modified up/down keys</returns>
		/// <remarks>
		/// <p class="body">When the SelectCell method of UltraGridBase is called with an action of <see cref="GridKeyAction.DoEdit"/>,  
		/// the element underneath the specified point is determined. The grid then determines which rows contain elements that support the 
		/// edit operation. This method can be used to override that process and provide a custom implementation.</p>
		/// </remarks>
		public override bool SupportsUpDownAdjustmentsFromPoint(Point point)
		{
			// The base check must pass first. A merged cell can only be adjusted from its last
			// row, so the merged group changes once.
			if ( false == base.SupportsUpDownAdjustmentsFromPoint(point) )
				return false;

			MergedCell mergedCell = this.MergedCellElement != null ? this.MergedCellElement.MergedCell : null;

			if ( mergedCell != null )
			{
				// DO NOT adjust merged cells.
				// 
				if ( this.Row != mergedCell.EndRow )
					return false;
			}

			return true;
		}
		#endregion //SupportsUpDownAdjustmentsFromPoint

		#region SetMergedCellElement

		internal void SetMergedCellElement( MergedCellUIElement mergedCellElem )
		{
			this.mergedCellElem = mergedCellElem;
		}

		#endregion SetMergedCellElement

		#region 	MergedCellElement

		internal MergedCellUIElement MergedCellElement
		{
			get
			{
				// A disposed merged element is dropped here, so callers never get a stale
				// reference.
				if ( null != mergedCellElem && mergedCellElem.Disposed )
					mergedCellElem = null;

				return mergedCellElem;
			}
		}

		#endregion 	MergedCellElement

		#region IsElementDrawn

		/// <summary>
		/// Returns true if the element or any of its parents or ancesstors are not positionable, hidden, or not visible. 
		/// Returns false otherwise.
		/// </summary>
		public override bool IsElementDrawn
		{
			get
			{
				// If the cell is part of a merged cell, then don't draw the cell element because
				// in such a case the merged cell element draws the merged cells and the underlying
				// non-merged cell element shouldn't be drawn.
				//
				if ( null != this.MergedCellElement )
					return false;

				return base.IsElementDrawn;
			}
		}

		#endregion // IsElementDrawn
	}
}
