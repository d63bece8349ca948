using System;
using Infragistics.Win.AppStyling;

namespace Infragistics.Win
{
    /// <summary>
    /// An element used to manage adjustment of two pieces of ui at once.
    /// </summary>
    public class SplitterIntersectionUIElement : AdjustableUIElement
    {
        /// <summary>
        /// Creates a UIElementSplitterIntersection to manage adjustment of a pair of splitters.
        /// </summary>
        /// <param name="parent">This element's parent.</param>
        /// <param name="leftRightAdjustmentSplitter">The UIElementSplitter handling left-right adjustments.</param>
        /// <param name="upDownAdjustmentSplitter">The UIElementSplitter handling up-down adjustments.</param>
        public SplitterIntersectionUIElement(UIElement parent, SplitterUIElement leftRightAdjustmentSplitter, SplitterUIElement upDownAdjustmentSplitter) : base ( parent, true, true )
        {
            // Only the parent is checked here; a null splitter is caught by the common-ancestor
            // test in Initialize.
            if ( null == parent ) 
            {
                throw new System.ArgumentNullException();
            }

            this.Initialize(leftRightAdjustmentSplitter, upDownAdjustmentSplitter);
        }

        /// <summary>
        /// Initializes this UIElementSplitterIntersection to manage adjustment of a pair of UIElementSplitters.
        /// </summary>
        /// <param name="leftRightAdjustmentSplitter">The UIElementSplitter handling left-right adjustments.</param>
        /// <param name="upDownAdjustmentSplitter">The UIElementSplitter handling up-down adjustments.</param>
        public void Initialize(SplitterUIElement leftRightAdjustmentSplitter, SplitterUIElement upDownAdjustmentSplitter)
        {
            // SplitterUIElement folks might give us arbitrary SplitterUIElements, and if they don't share a common
            // parent things will get complicated, so abort.
            UIElement commonAncestor = UIElement.GetCommonAncestor ( leftRightAdjustmentSplitter, upDownAdjustmentSplitter );
            // Two splitters with no shared ancestor cannot be positioned relative to each other,
            // so the pairing is refused before any state changes.
            if ( null == commonAncestor ) 
            {
                throw new System.InvalidOperationException();
            }

            // Initialize can be called again to swap splitters, so the handlers on the previous
            // pair are detached first; otherwise the old splitters would keep moving this element.
            if ( null != this.leftRightAdjustmentSplitter ) 
            {
                this.leftRightAdjustmentSplitter.ElementAdjusted -= new Infragistics.Win.UIElementAdjustedEventHandler ( this.OnElementAdjusted );
            }

            if ( null != this.upDownAdjustmentSplitter ) 
            {
                this.upDownAdjustmentSplitter.ElementAdjusted -= new Infragistics.Win.UIElementAdjustedEventHandler ( this.OnElementAdjusted );
            }

            this.leftRightAdjustmentSplitter = leftRightAdjustmentSplitter;
            this.upDownAdjustmentSplitter = upDownAdjustmentSplitter;

            // The rect is taken from the new pair before the handlers are hooked, so the element
            // is placed correctly even if no adjustment ever fires.
            this.SynchronizePositionWithSplitters();

            this.leftRightAdjustmentSplitter.ElementAdjusted += new Infragistics.Win.UIElementAdjustedEventHandler ( this.OnElementAdjusted );
            this.upDownAdjustmentSplitter.ElementAdjusted += new Infragistics.Win.UIElementAdjustedEventHandler ( this.OnElementAdjusted );
        }

        private void OnElementAdjusted(object sender, UIElementAdjustedEventArgs e)
        {
            this.OnElementAdjusted (e);
        }

        /// <summary>
        /// Called when one of the underlying splitters is adjusted.
        /// </summary>
        public void OnElementAdjusted(UIElementAdjustedEventArgs e)
        {
            this.SynchronizePositionWithSplitters();
        }

        private void SynchronizePositionWithSplitters()
        {
            System.Drawing.Rectangle adjustmentSplitterRect = this.leftRightAdjustmentSplitter.Rect;
            System.Drawing.Rectangle upDownAdjustmentSplitterRect = this.upDownAdjustmentSplitter.Rect;
            // The intersection takes its horizontal extent from the left-right splitter and its
            // vertical extent from the up-down splitter. With a left-right splitter at
            // (100,0,4,300) and an up-down one at (0,150,400,4), the result is (100,150,4,4).
            this.Rect = new System.Drawing.Rectangle(adjustmentSplitterRect.Left, upDownAdjustmentSplitterRect.Top, adjustmentSplitterRect.Width, upDownAdjustmentSplitterRect.Height);
        }

        /// <summary>
        /// Adjusts both of the underlying splitters.
        /// </summary>
        public override void ApplyAdjustment(System.Drawing.Point delta)
        {
            // Each splitter gets only the component on its own axis, so a drag of (5,-3) moves the
            // left-right splitter by (5,0) and the up-down splitter by (0,-3).
            System.Drawing.Point leftRightAdjustmentDelta = new System.Drawing.Point ( delta.X, 0 );
            System.Drawing.Point upDownAdjustmentDelta = new System.Drawing.Point ( 0, delta.Y );

            this.leftRightAdjustmentSplitter.ApplyAdjustment ( leftRightAdjustmentDelta );
            this.upDownAdjustmentSplitter.ApplyAdjustment ( upDownAdjustmentDelta );

            // Both adjustments are applied before either notification is raised. Each notification
            // resyncs this element from both splitters, so both must already have moved.
            this.leftRightAdjustmentSplitter.OnElementAdjusted ( leftRightAdjustmentDelta );
            this.upDownAdjustmentSplitter.OnElementAdjusted ( upDownAdjustmentDelta );
        }
        /// <summary>
        /// Sets the BackColor and ForeColor instance variables.  Called once when the appearance is querried.
        /// </summary>
        /// <param name="appearance">AppearanceData object which was passed to this funtion's caller.  Style this variable.</param>
        /// <param name="requestedProps">Indicates what properties were queried.</param>
        protected override void InitAppearance(ref AppearanceData appearance, ref AppearancePropFlags requestedProps)
        {
            if (0 != (requestedProps & AppearancePropFlags.BackColor))
            {   // Default to the Control system color instead of Window because this element is just where
                // the horizontal and vertical squigly bars meet, not an area where tabs/etc are placed
                appearance.BackColor = System.Drawing.SystemColors.Control;
                // The flag is cleared so later stages in the appearance chain do not overwrite the
                // back color resolved here.
                requestedProps ^= AppearancePropFlags.BackColor;
            }           
        }

        /// <summary>
        /// Returns whether or not up and down adjustments are supported from the specified point.  If this 
        /// element isn't capable of adjustments down an axis, it should return false. Otherwise, it can return
        /// true when point is in a region where adjustments are supported.
        /// </summary>
        public override bool SupportsUpDownAdjustmentsFromPoint ( System.Drawing.Point point )
        {
            return this.upDownAdjustmentSplitter.SupportsUpDownAdjustmentsFromPoint ( point );
        }

        /// <summary>
        /// Returns whether or not left and right adjustments are supported from the specified point.  If this 
        /// element isn't capable of adjustments across an axis, it should return false. Otherwise, it can return
        /// true when point is in a region where adjustments are supported.
        /// </summary>
        public override bool SupportsLeftRightAdjustmentsFromPoint ( System.Drawing.Point point )
        {
            return this.leftRightAdjustmentSplitter.SupportsLeftRightAdjustmentsFromPoint ( point );
        }

        /// <summary>
        /// Retrieves the maximum amount the element can be adjusted vertically and horizontally from the specified point.
        /// </summary>
        public override void GetAdjustmentRange ( System.Drawing.Point point, out UIElementAdjustmentRangeParams range )
        {
            // The horizontal limits come from the left-right splitter. Only the vertical fields
            // are then overwritten from the up-down splitter, giving a range that joins both axes.
            this.leftRightAdjustmentSplitter.GetAdjustmentRange ( point, out range );
            UIElementAdjustmentRangeParams upDownRange;
            this.upDownAdjustmentSplitter.GetAdjustmentRange ( point, out upDownRange );
            range.maxDeltaUp = upDownRange.maxDeltaUp;
            range.maxDeltaDown = upDownRange.maxDeltaDown;
            range.upDownAdjustmentBar = upDownRange.upDownAdjustmentBar;
        }

        /// <summary>
        /// Returns whether or not the specified point is in a hot area.  The point is in client coordinates.
        /// </summary>
        public override bool PointInAdjustableArea ( System.Drawing.Point point )
        {
            return this.PointInElement ( point );
        }

        /// <summary>
        /// Returns which sides should have a border drawn around, if any.
        /// </summary>
        public override System.Windows.Forms.Border3DSide BorderSides
        {
            get
            {
                return System.Windows.Forms.Border3DSide.All;
            }
        }

        /// <summary>
        /// Draws the borders of this element
        /// </summary>
        /// <param name="drawParams">UIElementDrawParams object to use</param>
        protected override void DrawBorders(ref UIElementDrawParams drawParams)
        {
			System.Drawing.Rectangle shapeRect = this.Rect;

			// Flat mode draws one-pixel borders, otherwise two. Each corner square below is twice
			// that width, centered on a corner of the element.
			int borderWidth = drawParams.ControlElement.UltraControl.IsFlatMode ? 1 : 2;
            int borderDiameter = 2 * borderWidth;
		

			// Four inset corner pieces are drawn, one at each corner, each showing only the two
			// sides that face into the element, so the crossing bars read as continuous. The last
			// argument clips the drawing to this element's rect.
			drawParams.DrawBorders ( UIElementBorderStyle.Inset, System.Windows.Forms.Border3DSide.Right | System.Windows.Forms.Border3DSide.Bottom, drawParams.AppearanceData.BorderColor, 
				new System.Drawing.Rectangle ( shapeRect.Left - borderWidth, shapeRect.Top - borderWidth, borderDiameter, borderDiameter ), shapeRect );

			drawParams.DrawBorders ( UIElementBorderStyle.Inset, System.Windows.Forms.Border3DSide.Left | System.Windows.Forms.Border3DSide.Bottom, drawParams.AppearanceData.BorderColor, 
				new System.Drawing.Rectangle ( shapeRect.Right - borderWidth, shapeRect.Top - borderWidth, borderDiameter, borderDiameter ), shapeRect );

			drawParams.DrawBorders ( UIElementBorderStyle.Inset, System.Windows.Forms.Border3DSide.Left | System.Windows.Forms.Border3DSide.Top, drawParams.AppearanceData.BorderColor, 
				new System.Drawing.Rectangle ( shapeRect.Right - borderWidth, shapeRect.Bottom - borderWidth, borderDiameter, borderDiameter ), shapeRect );

			drawParams.DrawBorders ( UIElementBorderStyle.Inset, System.Windows.Forms.Border3DSide.Top | System.Windows.Forms.Border3DSide.Right, drawParams.AppearanceData.BorderColor, 
				new System.Drawing.Rectangle ( shapeRect.Left - borderWidth, shapeRect.Bottom - borderWidth, borderDiameter, borderDiameter ), shapeRect );
        }
    
        /// <summary>
        /// Gets the cursor that should be used when the mouse pointer is over the adjustable area.  If this element
        /// doesn't support up-down adjustments from the specified point, null is returned.
        /// </summary>
        public override System.Windows.Forms.Cursor GetAdjustableCursor(System.Drawing.Point point)
        {
            // Both axes available gives the four-way cursor; a single axis gives the split cursor
            // for that axis; neither gives null.
            if (this.leftRightAdjustmentSplitter.SupportsLeftRightAdjustmentsFromPoint(point))
            {
                if (this.upDownAdjustmentSplitter.SupportsUpDownAdjustmentsFromPoint(point))
                {
					return StyleUtilities.GetCursor( this, RoleState.Normal, System.Windows.Forms.Cursors.SizeAll );
                }
				return StyleUtilities.GetCursor( this, RoleState.Normal, System.Windows.Forms.Cursors.VSplit );
            }

            if ( this.upDownAdjustmentSplitter.SupportsUpDownAdjustmentsFromPoint(point))
            {
				return StyleUtilities.GetCursor( this, RoleState.Normal, System.Windows.Forms.Cursors.HSplit );
            }

            return null;
        }

        /// <summary>
        /// Returns the UI Role associated with this UI Element
        /// if any.
        /// </summary>
        public override Infragistics.Win.AppStyling.UIRole UIRole
        {
            get
            {
                // The UI Role may not be set until after we are already using the 
                // UIRole. If this is the case we need to update the UIRole 
                // we are using.
				//
                if ( this.roleCache.IsEmpty )
                {
                    // The cache is built on first use, and rebuilt while it stays empty, so a role
                    // registered after the first query is still picked up.
                    this.roleCache = new Infragistics.Win.AppStyling.UIRoleCache( this, "SplitterBarIntersection" );
                }

                return this.roleCache.Role;
            }
        }
        private SplitterUIElement leftRightAdjustmentSplitter;
        private SplitterUIElement upDownAdjustmentSplitter;
        private Infragistics.Win.AppStyling.UIRoleCache roleCache;
    }
}
