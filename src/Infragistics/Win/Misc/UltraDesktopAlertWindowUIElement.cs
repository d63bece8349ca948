/*
 * Root element of a desktop alert window, taking its border style and appearance from the owning
 * alert, laying out its children and letting the user drag the window. While the window info's
 * animation manager is animating, the whole content is a single WindowImageUIElement showing a
 * pre-rendered image. Otherwise a grip area (Office2007 style) or a caption area (the other style)
 * is stacked above the client area, and existing child elements are reused where possible. A left
 * press records the press point when moving is allowed, and later mouse moves turn the cursor
 * position minus that point into a location passed to the window info's Move.
 */
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.Misc.UltraWinDesktopAlert;
using Infragistics.Win.AppStyling;

namespace Infragistics.Win.Misc
{
    /// <summary>
    /// Represents and provides the user-interface behaviors for an <see cref="Control"/>-derived class.
    /// </summary>
    /// <remarks>
    /// <para class="body">ControlUIElement is used to delegate user-interface behavior to a UIElement-derived class.
    /// ControlUiElement also provides the standard draw the borders, fill the background.
    /// </para>
    /// </remarks>
    public class UltraDesktopAlertWindowUIElement : ControlUIElementBase
    {
        /// <summary>
        /// The window this element draws; the window info, the alert and the animation state are
        /// all reached through it.
        /// </summary>
        private UltraDesktopAlertWindow desktopAlertWindow;

        /// <summary>
        /// Client point of the left press that started a drag; OnMouseDown resets it to (-1,-1)
        /// when no drag starts, and OnMouseMove tests X &gt;= 0.
        /// </summary>
        private Point lastLeftButtonDown;

        /// <summary>
        /// Initializes a new, default instance of the <see cref="ControlUIElement"/> class.
        /// </summary>
        internal UltraDesktopAlertWindowUIElement(UltraDesktopAlertWindow desktopAlertWindow)
            : base( desktopAlertWindow, desktopAlertWindow.WindowInfo.DesktopAlert )
        {
            this.desktopAlertWindow = desktopAlertWindow;
        }

        /// <summary>
        /// Returns the border style of the window.
        /// </summary>
        public override UIElementBorderStyle BorderStyle
        {
            get 
            { 
                UltraDesktopAlertWindowInfo windowInfo = desktopAlertWindow.WindowInfo;
                // A missing window info leaves the cache null, which falls through to Solid.
                UltraDesktopAlertResolvedPropertyCache propertyCache = windowInfo != null ? windowInfo.DesktopAlertPropertyCache : null;

                // Only the non-Office2007 style gets a Custom3D border; Office2007 style and a
                // missing cache both get Solid.
                if (propertyCache != null && !propertyCache.IsOffice2007Style)
                    return UIElementBorderStyle.Custom3D;
                
                return UIElementBorderStyle.Solid;
            }
        }

        protected override bool ClipChildren { get { return true; } }

        public override UIRole UIRole
        {
            get
            {
                UltraDesktopAlert desktopAlert = desktopAlertWindow.DesktopAlert;
                // With no alert, or a component role of another type, no styling role is returned.
                UltraDesktopAlertRole role = desktopAlert != null ? desktopAlert.ComponentRole as UltraDesktopAlertRole : null;
                return role != null
                    ? role.GetRole(UltraDesktopAlertRoleInfo.ToInteger(UltraDesktopAlertApplicationStylingRole.DesktopAlertControlArea))
                    : null;
            }
        }

        protected override void InitAppearance(ref AppearanceData appearance, ref AppearancePropFlags requestedProps)
        {
            UltraDesktopAlert desktopAlert = this.desktopAlertWindow.DesktopAlert;

            // Appearance is resolved in the ControlBorders context; with no alert, the appearance
            // is left as it was passed in.
            if (null != desktopAlert)
                desktopAlert.AppearanceManager.ResolveWindowAppearance(
                    DesktopAlertAppearanceManager.ResolveWindowAppearanceContext.ControlBorders, 
                    ref appearance, ref requestedProps);
        }

        protected override void PositionChildElements()
        {
            UltraDesktopAlertWindowInfo windowInfo = null != this.desktopAlertWindow
                ? this.desktopAlertWindow.WindowInfo
                : null;

            if (null != windowInfo)
            {
                // The current children are kept so the layout code can pull existing elements out
                // of them and reuse them instead of creating new ones.
                UIElementsCollection oldChildren = this.ChildElements;

                DesktopAlertWindowAnimationManager animationManager = windowInfo.AnimationManager;

                // if we're animating, just place the WindowImageUIElement over the entire window
                if (animationManager.IsAnimating)
                {
                    // reuse if possible
                    WindowImageUIElement windowImageUIElement = UIElement.ExtractExistingElement(oldChildren, typeof(WindowImageUIElement), false) as WindowImageUIElement;

                    // When nothing could be reused, a new image element is built from the
                    // animation's window image; if the manager is already disposed, layout returns
                    // before the child collection is replaced.
                    if (null == windowImageUIElement)
                    {
                        // make sure it has not been disposed
                        if (animationManager.IsDisposed)
                            return;

                        windowImageUIElement = new WindowImageUIElement(this, animationManager.WindowImage, windowInfo.WindowSize);
                    }

                    Rectangle windowImageRect = Rectangle.Empty;
                    windowImageRect = new Rectangle(Point.Empty, windowInfo.WindowSize);
                    // The image rect is window-sized but shifted by WindowOriginOffset; e.g. a
                    // 200x100 window with an offset of (0,40) gives a rect of (0,40,200,100), and
                    // ClipChildren cuts off whatever falls outside this element.
                    windowImageRect.Offset(animationManager.WindowOriginOffset);
                    windowImageUIElement.Rect = windowImageRect;

                    // Clearing first makes the image element the only child while the window
                    // animates.
                    this.childElementsCollection = null;
                    this.ChildElements.Add(windowImageUIElement);

                    return;
                }

                // Cleared so each layout helper starts from an empty collection; old children that
                // the helper does not reuse are not added back.
                this.childElementsCollection = null;

                // The resolved style picks which layout runs: grip area plus client area, or
                // caption area plus client area.
                if (windowInfo.DesktopAlertPropertyCache.IsOffice2007Style)
                    this.PositionChildElementsOffice2007(windowInfo, oldChildren);
                else
                    this.PositionChildElementsWindowsLiveMessenger(windowInfo, oldChildren);
            }
        }

        private void PositionChildElementsOffice2007(UltraDesktopAlertWindowInfo windowInfo, UIElementsCollection oldElements)
        {
            Rectangle insideBorders = this.RectInsideBorders;
            Rectangle remainingRect = insideBorders;

            DesktopAlertMetricsBase metrics = windowInfo.Metrics;

            // First position a UIElement to draw the 'grip' region (the top area of the Alert) in Office2007 styling.
            GripAreaUIElement gripArea = null;
            
            gripArea = UIElement.ExtractExistingElement(oldElements, typeof(GripAreaUIElement), true) as GripAreaUIElement;

            if (null == gripArea)
                gripArea = new GripAreaUIElement(this);
            
            Rectangle rect = insideBorders;

            // The grip strip spans the full inside width at the fixed GripAreaHeight and sits at
            // the top inside the borders.
            rect.Height = Office2007Metrics.GripAreaHeight;

            gripArea.Rect = rect;

            this.ChildElements.Add(gripArea);

            // carve out the grip element
            remainingRect.Y += rect.Height;
            // The client area gets what is left below the grip; e.g. inside borders of
            // (1,1,298,98) with a grip height of 8 leave (1,9,298,90).
            remainingRect.Height -= rect.Height;

            // Layout the UltraDesktopAlertWindow's clientarea in the remaining space
            WindowClientAreaUIElement clientArea = null;

            clientArea = UIElement.ExtractExistingElement(oldElements, typeof(WindowClientAreaUIElement), true) as WindowClientAreaUIElement;

            if (null == clientArea)
                clientArea = new WindowClientAreaUIElement(this);

            // lay the client area out in the client rect.
            Rectangle clientRect = remainingRect;

            clientArea.Rect = clientRect;

            this.ChildElements.Add(clientArea);
        }

        private void PositionChildElementsWindowsLiveMessenger(UltraDesktopAlertWindowInfo windowInfo, UIElementsCollection oldElements)
        {
            Rectangle insideBorders = this.RectInsideBorders;
            Rectangle remainingRect = insideBorders;

            // The cast relies on the window info's Metrics being a WindowsLiveMessengerMetrics,
            // which that property creates when the owning alert is not in Office2007 style.
            WindowsLiveMessengerMetrics metrics = windowInfo.Metrics as WindowsLiveMessengerMetrics;

            // First position a UIElement to draw the Caption Area if it should be drawn.
            CaptionAreaUIElement captionArea = null;
            
            captionArea = UIElement.ExtractExistingElement(oldElements, typeof(CaptionAreaUIElement), true) as CaptionAreaUIElement;

            if (null == captionArea)
                captionArea = new CaptionAreaUIElement(this);
            
            Rectangle rect = insideBorders;

            // Unlike the grip, both width and height come from CaptionAreaSize, anchored at the
            // top-left inside the borders.
            rect.Size = metrics.CaptionAreaSize;

            captionArea.Rect = rect;

            this.ChildElements.Add(captionArea);

            // carve out an area for the caption element
            remainingRect.Y += rect.Height;
            // The client area gets the space below the caption, keeping the full inside width.
            remainingRect.Height -= rect.Height;

            // Layout the UltraDesktopAlertWindow's clientarea in the remaining space
            WindowClientAreaUIElement clientArea = null;

            clientArea = UIElement.ExtractExistingElement(oldElements, typeof(WindowClientAreaUIElement), true) as WindowClientAreaUIElement;

            if (null == clientArea)
                clientArea = new WindowClientAreaUIElement(this);

            // lay the client area out in the client rect.
            Rectangle clientRect = remainingRect;

            clientArea.Rect = clientRect;

            this.ChildElements.Add(clientArea);
        }

        protected override bool OnMouseDown(MouseEventArgs e, bool adjustableArea, ref UIElement captureMouseForElement)
        {
            // Reset first, so a press with another button, or while moving is not allowed, leaves
            // OnMouseMove doing nothing.
            this.lastLeftButtonDown = new Point(-1, -1);

            if (e.Button == MouseButtons.Left)
            {
                UltraDesktopAlert da = this.desktopAlertWindow.DesktopAlert;

                if (null != da && da.AllowMoveResolved)
                {
                    // Taking the mouse capture keeps move events coming to this element during the
                    // drag; the press point is stored in client coordinates.
                    captureMouseForElement = this;
                    this.lastLeftButtonDown = new Point(e.X, e.Y);
                }
            }


            return base.OnMouseDown(e, adjustableArea, ref captureMouseForElement);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            if (this.lastLeftButtonDown.X >= 0)
            {
                UltraDesktopAlertWindowInfo windowInfo = null != this.desktopAlertWindow
                    ? this.desktopAlertWindow.WindowInfo
                    : null;

                if (null != windowInfo)
                {
                    UltraDesktopAlert da = this.desktopAlertWindow.DesktopAlert;

                    if (null != da && da.AllowMoveResolved && this.ElementWithMouseCapture == this)
                    {
                        Point mousePos = System.Windows.Forms.Control.MousePosition;

                        // The new location is the screen cursor minus the press point; e.g. a
                        // press at (20,10) with the cursor at (500,300) asks for (480,290).
                        mousePos.Offset(
                            this.lastLeftButtonDown.X * -1,
                            this.lastLeftButtonDown.Y * -1);
                        // Move passes the point through VerifyScreenLocation and, when
                        // TileMultipleWindows is set, moves the window only if VerifyNoOverlap
                        // succeeds.
                        windowInfo.Move(mousePos);
                    }
                }
            }

            base.OnMouseMove(e);
        }

        internal LinkUIElement GetLinkElement(DesktopAlertLinkType linkType)
        {
            // The link type is passed as the context when searching, so the descendant link
            // element matching that type is returned, or null.
            return this.GetDescendant(typeof(LinkUIElement), linkType) as LinkUIElement;
        }

    }// end of class UltraDesktopAlertWindowUIElement
}
