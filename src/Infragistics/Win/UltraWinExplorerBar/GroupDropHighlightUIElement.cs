using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

using Infragistics.Shared;
using Infragistics.Win.AppStyling;


namespace Infragistics.Win.UltraWinExplorerBar
{
    /// <summary>
    /// UIElement class for drawing drag n drop highlight lines and triangles which indicate where the group will end up being dropped.
    /// </summary>
	public class GroupDropHighlightUIElement : UIElement
    {
        #region Private Variables

		private ItemPosition GroupPosition = ItemPosition.Next;

        #endregion Private Variables

        #region Constructors

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="parent">GroupAreaUIElement which contains this UIElement.</param>
        /// <param name="groupElement">GroupUIElement for the current group being drawn.</param>
		public GroupDropHighlightUIElement( GroupAreaUIElement parent, GroupUIElement groupElement ) : base( parent )
		{
            this.Initialize(groupElement);
		}

        #endregion Constructors

        #region Overriden Base Methods

        /// <summary>Called during the draw operation to draw the foreground of the element.</summary>
        /// <param name="drawParams">A <see cref="UIElementDrawParams"/> struct that provides helper methods and refrences for drawing the UI element.</param>
        /// <remarks>
        /// <para class="body">The <see cref="UIElement" /> element is responsible drawing all items in the visible region of its <see cref="UIElement.Rect" />. This include any child elements that may be located within the bounds of the parent. The <b>DrawForeground </b>method should provide the drawing instructions for the all items drawn by the element after the borders and background have been drawn.</para>
        /// </remarks>
        protected override void DrawForeground(ref UIElementDrawParams drawParams)
		{
            // The brush and pen are disposed at the end, so any early exit added here would leak
            // GDI handles.
            Brush brush  = new SolidBrush(System.Drawing.Color.Red);
            Pen   pen    = new Pen(       System.Drawing.Color.Red);
            Point[]  rgPts = new Point[3];
            int   offset = 4;
            
            #region Group Drop Position
            //
            switch( this.GroupPosition )
			{	
				// Previous and Next share one drawing: triangles at all four corners and a line at
				// Top + offset. The element is centred on the boundary between groups.
				case ItemPosition.Previous:
				case ItemPosition.Next:
                    rgPts[0] = new Point(this.Rect.Left, this.Rect.Bottom);
                    rgPts[1] = new Point(this.Rect.Left, this.Rect.Bottom - offset);
					rgPts[2] = new Point(Rect.Left + offset * 2, this.Rect.Bottom - offset - 1);
                    drawParams.Graphics.FillPolygon(brush, rgPts);

                    rgPts[0] = new Point(this.Rect.Right, this.Rect.Bottom);
                    rgPts[1] = new Point(this.Rect.Right, this.Rect.Bottom - offset);
                    rgPts[2] = new Point(this.Rect.Right - offset * 2, this.Rect.Bottom - offset - 1);
                    drawParams.Graphics.FillPolygon(brush, rgPts);

                    drawParams.Graphics.DrawLine(pen, this.Rect.Left, this.Rect.Top + offset, this.Rect.Right - 1, this.Rect.Top + offset);      

                    rgPts[0] = new Point(this.Rect.Left, this.Rect.Top);
                    rgPts[1] = new Point(this.Rect.Left, this.Rect.Top + offset);
					rgPts[2] = new Point(Rect.Left + offset * 2, this.Rect.Top + offset);
                    drawParams.Graphics.FillPolygon(brush, rgPts);

                    rgPts[0] = new Point(this.Rect.Right, this.Rect.Top);
                    rgPts[1] = new Point(this.Rect.Right, this.Rect.Top + offset);
                    rgPts[2] = new Point(this.Rect.Right - offset * 2, this.Rect.Top + offset);
                    drawParams.Graphics.FillPolygon(brush, rgPts);

                    drawParams.Graphics.DrawLine(pen, this.Rect.Left, this.Rect.Top + offset, this.Rect.Right - 1, this.Rect.Top + offset);
                    
					break;

				// A drop at First draws triangles and a line along the top edge. A drop at Last
				// draws them along the bottom edge, with the larger offset of 7.
				case ItemPosition.First:
                    offset = 7;

					rgPts[0] = new Point(this.Rect.Left,    this.Rect.Top);
					rgPts[1] = new Point(this.Rect.Left,    this.Rect.Top + offset );
					rgPts[2] = new Point(this.Rect.Left + (offset + 1), this.Rect.Top );
		            drawParams.Graphics.FillPolygon(brush, rgPts );
                    
					rgPts[0] = new Point(this.Rect.Right - 1,    this.Rect.Top);
					rgPts[1] = new Point(this.Rect.Right - 1,    this.Rect.Top + offset );
					rgPts[2] = new Point(this.Rect.Right - offset - 1, this.Rect.Top );
                    drawParams.Graphics.FillPolygon(brush, rgPts );
                    
                    drawParams.Graphics.DrawLine(pen, this.Rect.Right - 1, this.Rect.Top, this.Rect.Right - 1, this.Rect.Top + (offset - 1) );
                    drawParams.Graphics.DrawLine(pen, this.Rect.Left, this.Rect.Top, this.Rect.Right - 1, this.Rect.Top );
					break;

				case ItemPosition.Last:
                    offset = 7;

					rgPts[0] = new Point(this.Rect.Left,    this.Rect.Bottom - 1 );
					rgPts[1] = new Point(this.Rect.Left,    this.Rect.Bottom - offset - 1 );
					rgPts[2] = new Point(this.Rect.Left + (offset + 1), this.Rect.Bottom - 1 );
                    drawParams.Graphics.FillPolygon(brush, rgPts );
                    
					rgPts[0] = new Point(this.Rect.Right - 1,    this.Rect.Bottom - 1 );
					rgPts[1] = new Point(this.Rect.Right - 1,    this.Rect.Bottom - offset - 1 );
					rgPts[2] = new Point(this.Rect.Right - offset - 1, this.Rect.Bottom - 1 );
                    drawParams.Graphics.FillPolygon(brush, rgPts );

                    drawParams.Graphics.DrawLine(pen, this.Rect.Right - 1, this.Rect.Bottom - 1, this.Rect.Right - 1, this.Rect.Bottom - offset );
                    drawParams.Graphics.DrawLine(pen, this.Rect.Left, this.Rect.Bottom - 1, this.Rect.Right - 1, this.Rect.Bottom - 1 );

					break;
			}
			//Free up the memory for brush, pen
			brush.Dispose();		
			pen.Dispose();			

            #endregion Group Drop Position
		}

        /// <summary>
        /// Called during the draw operation to draw the background of the element; this element draws none.
        /// </summary>
        /// <param name="drawParams">A <see cref="UIElementDrawParams"/> struct that provides helper methods and refrences for drawing the UI element.</param>
        protected override void DrawBackColor(ref UIElementDrawParams drawParams)
        {
        }
        #endregion Overriden Base Methods	
  
        #region Private/Internal Methods

        /// <summary>
        /// Reads the drop position from the bar's drag info and sizes the marker from the target
        /// group's rect. On a null group element or no drop group, it asserts and leaves the
        /// previous position and rect unchanged.
        /// </summary>
        internal void Initialize(GroupUIElement groupElement)
		{
            if (groupElement == null)
            {
                Debug.Assert(false, "GroupUIElement is null in GroupDropHighlightUIElement.cs constructor.");
                return;
            }

            if (groupElement.Group.ExplorerBar.GroupDragDropInfo.DropGroup == null)
			{
				Debug.Assert(false,"Group Drop is NULL in GroupDropHighlightUIElement.cs constructor.");
				return;
			}

            this.GroupPosition = groupElement.Group.ExplorerBar.GroupDragDropInfo.DropPosition;

            switch (this.GroupPosition)
            {
                // An unrecognised position leaves Rect untouched.
                default:
                    return;
                case ItemPosition.First:
                    this.Rect = new Rectangle(groupElement.Rect.Left, groupElement.Rect.Top, groupElement.Rect.Width, ItemAreaInnerUIElement.DROP_HIGHLIGHT_HEIGHT);
                    break;
                case ItemPosition.Last:
                    this.Rect = new Rectangle(groupElement.Rect.Left, groupElement.Rect.Bottom - 1 - ItemAreaInnerUIElement.DROP_HIGHLIGHT_HEIGHT, groupElement.Rect.Width, ItemAreaInnerUIElement.DROP_HIGHLIGHT_HEIGHT);
                    break;
                case ItemPosition.Previous:
                    // Previous and Next straddle the group edge by half the highlight height. In
                    // explorer-bar style they also shift by half the group spacing, so the marker
                    // lands in the gap between groups.
                    this.Rect = new Rectangle(groupElement.Rect.Left, groupElement.Rect.Top - (ItemAreaInnerUIElement.DROP_HIGHLIGHT_HEIGHT / 2), groupElement.Rect.Width, ItemAreaInnerUIElement.DROP_HIGHLIGHT_HEIGHT);
                    if (groupElement.ExplorerBar.IsExplorerBarStyle && groupElement.ExplorerBar.GroupSpacingResolved > 0)              
                        this.Rect = new Rectangle(this.Rect.Left, this.Rect.Top - (groupElement.ExplorerBar.GroupSpacingResolved / 2), this.Rect.Width, this.Rect.Height);
                    break;

                case ItemPosition.Next:
                    this.Rect = new Rectangle(groupElement.Rect.Left, groupElement.Rect.Bottom - 1 - (ItemAreaInnerUIElement.DROP_HIGHLIGHT_HEIGHT / 2), groupElement.Rect.Width, ItemAreaInnerUIElement.DROP_HIGHLIGHT_HEIGHT);
                    if (groupElement.ExplorerBar.IsExplorerBarStyle && groupElement.ExplorerBar.GroupSpacingResolved > 0)
                        this.Rect = new Rectangle(this.Rect.Left, this.Rect.Top + (groupElement.ExplorerBar.GroupSpacingResolved / 2), this.Rect.Width, this.Rect.Height);
                    break;
            }
        }

        #endregion Private/Internal Methods
    }
}
