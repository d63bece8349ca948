using System;
using System.Windows.Forms;
using System.Drawing;

using Infragistics.Shared;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinExplorerBar
{
    /// <summary>
    /// UIElement class for drawing the arrow which controls the expand collapse state of the groups.
    /// </summary>
	public class GroupExpansionIndicatorUIElement : ExpansionIndicatorUIElement
	{
        #region Constructor

		/// <summary>
		/// Constructor.
		/// </summary>
        /// <param name="parent">GroupAreaUIElement which contains this UIElement.</param>
		public GroupExpansionIndicatorUIElement(UIElement parent) : base(parent)
		{
		}
       
        #endregion Constructor

        #region Properties

        /// <summary>
        /// The group is found from the element's context, looking up through the parents, and may
        /// be null.
        /// </summary>
        internal UltraExplorerBarGroup Group
		{
			get	
			{
                return this.GetContext( typeof ( UltraExplorerBarGroup ), true ) as UltraExplorerBarGroup;
			}
		}
		
		/// <summary>
		/// Returns true if the group is expanded.
		/// </summary>
		public override bool IsOpen
		{
			get
			{
				return null != this.Group && this.Group.Expanded;	
			}
		}

        #endregion Properties

        #region	Private/Internal Methods

		/// <summary>
		/// Does nothing for disabled groups or groups that cannot be modified.
		/// </summary>
		protected override void Toggle()
		{
			if ( null != Group 
                && this.Group.EnabledResolved
                && this.Group.CanBeModified )
				Group.Expanded = !Group.Expanded;
		}

		#endregion Private/Internal Methods
				
		#region	Base class overrides


		/// <summary>
		/// Called when not handled by derived elements.
		/// </summary>
		/// <param name="e">The mouse event arguments</param>
		/// <param name="adjustableArea">True if we are in the adjustable area of the border</param>
		/// <param name="captureMouseForElement">A reference to the element that should capture the mouse (i.e. a splitter bar within a container)</param>
		/// <returns>True if further processing needs to be aborted.</returns>
		/// <remarks>
		/// <p class="body">Type: <see cref="UIElement"/></p>
		/// <p class="body">Override this method to provide custom mouse operations for the element.</p>
		/// </remarks>
		protected override bool OnMouseDown(MouseEventArgs e, bool adjustableArea, ref UIElement captureMouseForElement)
		{
			// we only care to do anything if the left button was pressed
			//
			if ((e.Button & MouseButtons.Left) != MouseButtons.Left)
				return base.OnMouseDown (e, adjustableArea, ref captureMouseForElement);

			// Only the left button toggles. The element is invalidated so the arrow redraws, and
			// false lets mouse processing continue.
			Toggle();
			this.Invalidate();
			
			return false;
		}

		/// <summary>
		/// Called during the draw operation to draw the image of the element.
		/// </summary>
		/// <param name="drawParams">A <see cref="UIElementDrawParams"/> struct that provides helper methods and refrences for drawing the UI element.</param>
		protected override void DrawImage(ref UIElementDrawParams drawParams)
		{
			if (Group == null)
				return;

			System.Drawing.Image img = Group.ExpansionIndicatorImage;

			if (img == null)
				return;

			drawParams.DrawImage(img,drawParams.Element.Rect, false, null);			
		}

        /// <summary>
        /// Left empty so the base class does not draw an arrow over the group's image.
        /// </summary>
        protected override void DrawForeground( ref UIElementDrawParams drawParams )
		{
            // overriden to do nothing in this element
		}

        protected override void DrawBorders( ref UIElementDrawParams drawParams )
		{
            // draw the borders
            drawParams.DrawBorders();
		}

		#endregion Base class overrides
    }
}			
