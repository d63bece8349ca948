namespace Infragistics.Win.UltraWinToolbars
{
    using System;
    using System.Drawing;
    using Infragistics.Win;
    using System.Windows.Forms;

    /// <summary>
    /// UI element for the drop-down button of a PopupTool.
    /// </summary>
    public class PopupToolDropDownButtonUIElement : UIElement
    {
        #region Private Data Memebers

            // For legacy Office 2003 style popup controls, we need to draw a pressed 
            // button for the dropped down arrow, as well as the ability to draw
            // the actual drawn down arrow pressed when the popup control is open.
            // 
            private bool isMouseOver;
            /// <summary>
            /// Created lazily by ArrowElement and reused afterwards; each call to that getter
            /// re-initializes it with the current arrow size rather than allocating a new element.
            /// </summary>
            private ArrowUIElement arrowElement;

            /// <summary>
            /// Created lazily so non-ribbon drop-down buttons, which never show captions, do not
            /// allocate text elements.
            /// </summary>
            private TextUIElement textElementLine1, textElementLine2;

        #endregion // Private Data Memebers

        #region Constructor

            /// <summary>
            /// The tool is stored only as the primary context; Tool, ToolbarsManager and every
            /// state check read it back from there, so InitializeElement can retarget the element
            /// to another tool.
            /// </summary>
            internal PopupToolDropDownButtonUIElement( UIElement parent, ToolBase tool )
                : base( parent )
            { this.PrimaryContext = tool; }

        #endregion // Constructor

        #region Base Overrides

            #region BorderSides

                // For legacy toolbars (2003 and XP styles) while the popup tools
                // are open, we should draw the border between the buttons.
                // 
                /// <summary>
                /// Border sides of this element. Can be retrieved from the context.
                /// </summary>
                public override Border3DSide BorderSides
                {
                    get
                    {
                        // A null tool falls straight through to the base border sides.
                        ToolBase tool = this.Tool;
                        if ( null != tool )
                        {
                            // Can be null when the tool doesn't have a reference to a ToolbarsManager.
                            //
                            if ( null == this.ToolbarsManager )
                                return default( Border3DSide );

                            // Without a popup tool there is no open or segmented state to consult,
                            // so the base sides apply.
                            PopupToolBase popupTool = tool.PopupTool;
                            if ( null != popupTool )
                            {
                                // For open popup controls, we want to let the the parent draw the left border.
                                // 
                                if ( popupTool.IsOpen || false == popupTool.DisplayDropDownArrowSegmented )
                                {
                                    // The left side is masked out of the parent's sides so the
                                    // shared edge between the main button and the arrow is drawn
                                    // once by the parent, not twice.
                                    if ( tool.ToolbarsManager.IsNonOffice2000Style )
                                        return this.Parent.BorderSides & ( Border3DSide.Top | Border3DSide.Right | Border3DSide.Bottom );
                                }
                            }
                        }

                        return base.BorderSides;
                    }
                }

            #endregion // BorderSides

            #region BorderStyle
            
                // For legacy toolbars (2003 and XP styles) while the popup tools
                // are open, we should draw the border between the buttons.
                // 
                /// <summary>
                /// Border style of the element
                /// </summary>
                public override UIElementBorderStyle BorderStyle
                {
                    get
                    {
                        // Can be null when the tool doesn't have a reference to a ToolbarsManager.
                        //
                        if ( null == this.ToolbarsManager )
                            return UIElementBorderStyle.Default;

                        // The high contrast scenic style does draw borders around buttons.
                        // 
                        if ( this.ToolbarsManager.StyleResolved == ToolbarStyle.ScenicRibbon 
                            && Utilities.IsHighContrast )
                            return UIElementBorderStyle.Solid;

                        // Tool is dereferenced here without a null check, so this getter expects a
                        // tool whenever a ToolbarsManager is found.
                        PopupToolBase popupTool = this.Tool.PopupTool;
                        if ( null != popupTool && popupTool.IsOpen )
                        {
                            // Office2000 draws its own soft inset or raised frame; the other
                            // styles inherit the parent's style so both halves of the split button
                            // match.
                            if ( this.ToolbarsManager.StyleResolved == ToolbarStyle.Office2000 )
                                return UIElementBorderStyle.InsetSoft;
                            else
                                return this.Parent.BorderStyle;
                        }
                        else if ( this.ToolbarsManager.StyleResolved == ToolbarStyle.Office2000 )
                            return this.Tool.IsActiveTool ? UIElementBorderStyle.RaisedSoft : UIElementBorderStyle.None;
                        else
                            return this.Parent.BorderStyle;
                    }
                }
            #endregion // BorderStyle

            #region ClipSelf
                /// <summary>
                /// Specifies if the element clips its children
                /// </summary>
                protected override bool ClipSelf
                {
                    get
                    {
                        // Rounded corners need clipping, or the children would paint over the
                        // cut-away corner pixels.
                        if ( this.CalculateRoundCorners() != Infragistics.Win.Corners.None )
                            return true;

                        return base.ClipSelf;
                    }
                }
            #endregion // ClipSelf

            #region DrawBackColor
                /// <summary>
                /// Called to draw the background color
                /// </summary>
                /// <param name="drawParams">A UIElementDrawParams structure passed by reference</param>
                protected override void DrawBackColor(ref UIElementDrawParams drawParams)
                {
                    // Tool is dereferenced without a check, so drawing requires a tool.
                    ToolBase tool = this.Tool;
                    PopupToolBase popupTool = tool.PopupTool;
                    PopupToolUIElement popupToolUIElement = this.parentElement as PopupToolUIElement;

                    // For ribbon buttons, only draw the background when it isn't transparent.
                    if ( null != popupTool && null != popupToolUIElement )
                    {
                        if ( popupTool.ButtonStyle == UIElementButtonStyle.Office2007RibbonButton
                            || popupTool.ButtonStyle == UIElementButtonStyle.ScenicRibbonButton )
                        {
                            // A transparent alpha is what InitAppearance assigns in the
                            // non-popup-appearance path, so nothing is painted in that case and
                            // the parent shows through.
                            if ( Alpha.Transparent != drawParams.AppearanceData.BackColorAlpha )
                            {
                                Rectangle rect = this.Rect;

                                // Large ribbon tools fill the whole parent rectangle, so the
                                // separator area gets one uniform fill instead of two overlapping
                                // ones.
                                if ( popupTool.IsLargeRibbonTool )
                                {
                                    // Draw the full tool. Or else the area where the separator line is would appear
                                    // darker.
                                    // 
                                    rect = popupToolUIElement.Rect;
                                    drawParams.DrawBackColor(  ref drawParams.AppearanceData, rect, drawParams.InvalidRect, this.Enabled );
                                }
                                else
                                    base.DrawBackColor( ref drawParams );
                            }
                        }
                    }

                    // For the scenic ribbon buttons, draw the additional shadow.
                    // 
                    if ( UIElementButtonStyle.ScenicRibbonButton == tool.ButtonStyle )
                    {
                        // Checked state buttons and open or checked small popup tools get the
                        // pressed shadow; large popup tools never do here.
                        bool drawShadow = false;

                        StateButtonTool stateButtonTool = tool as StateButtonTool;
                        if ( null != stateButtonTool )
                        {
                            drawShadow = stateButtonTool.Checked && StateButtonToolbarDisplayStyle.Button == stateButtonTool.ToolbarDisplayStyle;
                        }
                        else if ( null != popupTool && ! popupTool.IsLargeRibbonTool )
                        {
                            drawShadow = popupTool.Checked || popupTool.IsOpen;
                        }
                        
                        if ( drawShadow )
                            ButtonToolUIElement.DrawScenicRibbonPressedShadow( ref drawParams, this.Rect );
                    }
                }
            #endregion // DrawBackColor

            #region DrawBorders

                /// <summary>
                /// Called to draw the borders of the element
                /// </summary>
                /// <param name="drawParams">A UIElementDrawParams structure passed by reference</param>
                protected override void DrawBorders(ref UIElementDrawParams drawParams)
                {
                    // Added support for rounded ribbon button look.
                    // 
                    UIElementButtonStyle style = this.Tool.ButtonStyle;
                    // The three ribbon styles below handle their own borders; when
                    // ShouldDrawRoundedBorders is false they draw no border at all instead of
                    // falling back to the base.
                    bool isBROStyle = UIElementButtonStyle.Office2007RibbonButton == style;
                    bool isWVROStyle = UIElementButtonStyle.WindowsVistaRibbonOrbButton == style;
                    bool isScenicRibbonButton = UIElementButtonStyle.ScenicRibbonButton == style;

                    if ( isBROStyle || isWVROStyle || isScenicRibbonButton )
                    {
                        if ( this.ShouldDrawRoundedBorders )
                        {
                            UIElementButtonState buttonState = this.ButtonState;
                            Infragistics.Win.Corners roundedCorners = this.CalculateRoundCorners( );

                            if ( isBROStyle )
                            {
                                DrawUtility.DrawOffice2007RibbonButtonBorders( ref drawParams, buttonState,
                                    this.Tool.EnabledResolved, roundedCorners );
                            }
                            else if ( isScenicRibbonButton )
                            {
                                // In high contrast the scenic style uses the plain base border so
                                // it follows system colours.
                                if ( Utilities.IsHighContrast )
                                    base.DrawBorders( ref drawParams );
                                else
                                    DrawUtility.DrawScenicRibbonButtonBorders( ref drawParams, buttonState,
                                        roundedCorners );
                            }
                            else if ( isWVROStyle )
                            {
                                DrawUtility.DrawWindowsVistaToolbarButtonBorders( ref drawParams, roundedCorners );
                            }
                        }

                        // Returning here stops the ribbon styles from also getting the base border
                        // on top of their own.
                        return;
                    }

                    base.DrawBorders( ref drawParams );
                }

            #endregion // DrawBorders

            #region DrawImageBackground

            /// <summary>
            /// Called to draw the background of the image portion of the element.
            /// </summary>
            /// <param name="drawParams"></param>
            protected override void DrawImageBackground( ref UIElementDrawParams drawParams )
            {
                // We don't want to draw the image background for popup tools drop down button.
                // We don't have to pass this call on because we handle background and border drawing
                // ourselves.
            }

            #endregion // DrawImageBackground

            #region InitAppearance

                /// <summary>
                /// Init the appearance of the element
                /// </summary>
                /// <param name="appearance">Structure passed by reference to set the resolved appearance</param>
                /// <param name="requestedProps">Flags specifying the requested properties</param>
                protected override void InitAppearance(ref AppearanceData appearance, ref AppearancePropFlags requestedProps)
                {
                    // For legacy Office 2003 style popup controls, we need to draw a pressed 
                    // button for the dropped down arrow, as well as the ability to draw
                    // the actual drawn down arrow pressed when the popup control is open.
                    // 
                    PopupToolBase popupTool = ( null != this.Tool ) ? this.Tool.PopupTool : null;
                    // Null when the parent is not a PopupToolUIElement, which turns off the popup
                    // appearance for segmented ribbon arrows.
                    PopupToolUIElement popupToolUIElement = this.parentElement as PopupToolUIElement;
                    bool usePopupControlAppearance = false;
                    bool useHighlightAppearance = false;
                    bool isOpenOrOpening = false;
                    
                    if ( null != popupTool )
                    {
                        UIElementButtonStyle style = popupTool.ButtonStyle;
                        if ( style == UIElementButtonStyle.Office2007RibbonButton
                            || style == UIElementButtonStyle.ScenicRibbonButton )
                        {
                            if ( popupTool.IsSegmentedDropDownArrowStyle && null != popupToolUIElement )
                            {
                                // While open or opening, the arrow always takes the popup's
                                // pressed look, whatever the mouse is doing.
                                isOpenOrOpening = popupTool.IsOpen || popupTool.IsOpening;

                                if ( isOpenOrOpening )
                                    usePopupControlAppearance = true;
                                else if ( popupTool.DrawAsActive && popupToolUIElement.IsMouseOver )
                                {
                                    // Mouse over the parent but not this arrow: the arrow half
                                    // gets the lighter highlight so the two segments look
                                    // distinct. Mouse over the arrow itself keeps the normal
                                    // appearance.
                                    if ( this.IsMouseOver )
                                        usePopupControlAppearance = false;
                                    else
                                    {
                                        usePopupControlAppearance = true;
                                        useHighlightAppearance = true;
                                    }
                                }
                                else if ( DropDownArrowStyle.SegmentedStateButton == popupTool.DropDownArrowStyleResolved
                                        && popupTool.Checked )
                                        usePopupControlAppearance = true;
                            }
                        }
                    }

                    if ( usePopupControlAppearance )
                    {
                        if ( ! useHighlightAppearance )
                        {
                            UIElementButtonType buttonType = UIElementButtonType.SplitButtonDropDown;
                            UIElementButtonState buttonState = this.ButtonState;

                            // Hot is stripped while open so the pressed look is not mixed with the
                            // hover look.
                            if ( isOpenOrOpening )
                                buttonState &= ~UIElementButtonState.Hot;

                            object info = new ToolBase.ResolveAppearanceRibbonButtonInfo( 
                                buttonType, buttonState );

                            popupTool.ResolveAppearance( false, ref appearance, ref requestedProps,
                                popupTool.DrawAsActive, popupTool.IsPressed, info );
                        }
                        else
                        {
                            #region Highlight appearance
                            // Use highlight appearance.
                            //
                            if ( 0 != ( AppearancePropFlags.BackColor & requestedProps ) )
                            {
                                // Each highlight value is only set when nothing earlier has set
                                // it, and its flag is then cleared so the base call does not
                                // resolve it again.
                                if ( ! appearance.HasPropertyBeenSet( AppearancePropFlags.BackColor ) )
                                {
                                    if ( popupTool.ButtonStyle == UIElementButtonStyle.ScenicRibbonButton )
                                        appearance.BackColor = ScenicRibbonColorTable.Colors.ButtonHighlightLightenColor;
                                    else
                                        appearance.BackColor = Office2007ColorTable.Colors.ButtonHighlightBorderInner;

                                    requestedProps &= ~AppearancePropFlags.BackColor;
                                }
                            }

                            if ( 0 != ( AppearancePropFlags.BackGradientStyle & requestedProps ) )
                            {
                                if ( ! appearance.HasPropertyBeenSet( AppearancePropFlags.BackGradientStyle ) )
                                {
                                    appearance.BackGradientStyle = GradientStyle.None;
                                    requestedProps &= ~AppearancePropFlags.BackGradientStyle;
                                }
                            }

                            if ( 0 != ( AppearancePropFlags.BackHatchStyle & requestedProps ) )
                            {
                                if ( ! appearance.HasPropertyBeenSet( AppearancePropFlags.BackHatchStyle ) )
                                {
                                    appearance.BackHatchStyle = BackHatchStyle.None;
                                    requestedProps &= ~AppearancePropFlags.BackHatchStyle;
                                }
                            }
                            #endregion // Highlight appearance
                        }
                    }
                    else
                    {
                        // For the legacy 2003 case make it transparent if it hasn't been set already.
                        // 
                        if ( 0 != ( AppearancePropFlags.BackColorAlpha & requestedProps ) )
                        {
                            // Outside the popup-appearance path the arrow defaults to transparent;
                            // DrawBackColor then skips the fill for ribbon buttons.
                            if ( ! appearance.HasPropertyBeenSet( AppearancePropFlags.BackColorAlpha ) )
                            {
                                appearance.BackColorAlpha = Alpha.Transparent;
                                requestedProps &= ~AppearancePropFlags.BackColorAlpha;
                            }
                        }
                    }

                    // Call the base class implementation at the end to resolve any unresolved props.
                    base.InitAppearance( ref appearance, ref requestedProps );
                }

            #endregion // InitAppearance

            #region OnMouseDown

                // For legacy Office 2003 style popup controls, we need to draw a pressed 
                // button for the dropped down arrow, as well as the ability to draw
                // the actual drawn down arrow pressed when the popup control is open.
                // 
                /// <summary>
                /// Called when a mouse down event occurs. Return true if the event was handled and should not be allowed to propagate.
                /// </summary>
                /// <param name="e">MouseEventArgs that contains the event data</param>
                /// <param name="adjustableArea">True if the mouse action related to the position has occurred over an item that can recieve focus</param>
                /// <param name="captureMouseForElement">Set this parameter to the element for which the mouse should be captured. After MouseDown, all mouse activity will be sent to this element until MouseUp occurs, bypassing the UIElement hit detection.</param>
                protected override bool OnMouseDown( System.Windows.Forms.MouseEventArgs e, bool adjustableArea, 
                    ref UIElement captureMouseForElement )
                {
                    // Clicks go to the parent popup element so the arrow segment acts as part of
                    // the whole split button.
                    PopupToolUIElement popupToolUIElement = this.Parent as PopupToolUIElement;
                    if ( null != popupToolUIElement )
                        return popupToolUIElement.ForwardOnMouseDown( e, adjustableArea, ref captureMouseForElement );
                    else
                        return base.OnMouseDown( e, adjustableArea, ref captureMouseForElement );
                }

            #endregion // OnMouseDown

            #region OnMouseEnter

                /// <summary>
                /// Called when the mouse enters the UIElement
                /// </summary>
                protected override void OnMouseEnter( )
                {
                    // This flag drives the per-segment highlight choice in InitAppearance.
                    this.isMouseOver = true;
                    base.OnMouseEnter( );
                }

            #endregion // OnMouseEnter

            #region OnMouseLeave

                /// <summary>
                /// Called when the mouse leaves the UIElement
                /// </summary>
                protected override void OnMouseLeave( )
                {
                    this.isMouseOver = false;
                    base.OnMouseLeave( );
                }

            #endregion // OnMouseLeave

            #region Region
            
                /// <summary>
                /// Region of the this element.
                /// </summary>
                public override Region Region
                {
                    get
                    {
                        // With rounded corners, the region is built from this element's own
                        // rectangle, matching the corners drawn in DrawBorders.
                        Corners roundedCorners = this.CalculateRoundCorners();

                        // Use the Rect instead of the region of the parent which may be the scroll button
                        // container element.
                        // 
                        if ( Corners.None != roundedCorners )
                            return DrawUtility.CreateBorderRegion( this.Rect , UIElementBorderStyle.RoundedRectangle4, roundedCorners );

                        return base.Region;
                    }
                }
            #endregion // Region

            #region PositionChildElements
                /// <summary>
                /// Positions the child elements of the UIElement. Derived classes should override this method to position their child elements. They should not call the base implementation
                /// </summary>
                protected override void PositionChildElements()
                {
                    Rectangle rect = this.Rect;
                    Rectangle arrowRect = new Rectangle( 0, 0, 0, 0 );
                    ( (System.Collections.ArrayList)this.ChildElements ).Clear( );
                    
                    // The getter also refreshes the arrow size, so the size read here is current.
                    arrowRect.Size = this.ArrowElement.Image.Size;

                    ToolBase tool = this.Tool;
                    bool isLargeRibbonTool = null != tool ? tool.IsLargeRibbonTool : false;
                    // Tool is dereferenced here even though the line above allows null, so a tool
                    // is required.
                    ToolBase.LargeRibbonButtonTextInfoCache textInfo = tool.LargeRibbonButtonTextInfo;
                    if ( isLargeRibbonTool && textInfo != null && 0 != textInfo.LineCount )
                    {
                        Rectangle line1Rect, line2Rect;

                        Rectangle textAreaRect = new Rectangle( Point.Empty, textInfo.TotalTextSize );
                        // The text block is centred in the element; line 1 sits at the top of that
                        // block and line 2 at its bottom.
                        DrawUtility.AdjustHAlign( HAlign.Center, ref textAreaRect, rect );
                        DrawUtility.AdjustVAlign( VAlign.Middle, ref textAreaRect, rect );

                        line1Rect = new Rectangle( Point.Empty, textInfo.Line1Size );
                        DrawUtility.AdjustHAlign( HAlign.Center, ref line1Rect, textAreaRect );
                        DrawUtility.AdjustVAlign( VAlign.Top, ref line1Rect, textAreaRect );

                        line2Rect = new Rectangle( Point.Empty, textInfo.Line2Size );
                        DrawUtility.AdjustHAlign( HAlign.Center, ref line2Rect, textAreaRect );
                        DrawUtility.AdjustVAlign( VAlign.Bottom, ref line2Rect, textAreaRect );

                        // With a single line, the arrow is centred in the line 2 slot under the
                        // caption. With two lines, it sits at the right of line 2's rectangle.
                        if ( textInfo.LineCount < 2 )
                        {
                            DrawUtility.AdjustHAlign( HAlign.Center, ref arrowRect, line2Rect );
                            DrawUtility.AdjustVAlign( VAlign.Middle, ref arrowRect, line2Rect );
                        }
                        else
                        {
                            DrawUtility.AdjustHAlign( HAlign.Right, ref arrowRect, line2Rect );
                            DrawUtility.AdjustVAlign( VAlign.Middle, ref arrowRect, line2Rect );
                        }

                        this.TextElementLine1.Text = textInfo.Line1;
                        this.TextElementLine1.Rect = line1Rect;
                        this.ChildElements.Add( this.TextElementLine1 );

                        // Line 2 is added only for two-line captions; its rectangle is still used
                        // above to place the arrow.
                        if ( textInfo.LineCount == 2 )
                        {
                            this.TextElementLine2.Text = textInfo.Line2;
                            this.TextElementLine2.Rect = line2Rect;
                            this.ChildElements.Add( this.TextElementLine2 );
                        }
                    }
                    else
                    {
                        // Example: a 20x30 element at (0,0) with a 5x3 arrow gets an offset of
                        // (7,13); integer division rounds the centring down.
                        arrowRect.Offset( rect.Left + ( rect.Width - arrowRect.Width ) / 2, rect.Top + ( rect.Height - arrowRect.Height ) / 2 );
                    }

                    // The arrow is added last, after any text, so it paints on top of the
                    // captions.
                    this.ArrowElement.Rect = arrowRect;
                    this.ChildElements.Add( this.ArrowElement );
                }
            #endregion // PositionChildElements

        #endregion // Base Overrides

        #region Properties

            #region Private/Internal properties
            
                #region Tool
            /// <summary>
            /// Returns the <see cref="ToolBase"/>
            /// </summary>
            public ToolBase Tool
            {
                get
                {
                    return this.PrimaryContext as ToolBase;
                }
            }
                #endregion // Tool


                #region ToolbarsManager

                /// <summary>
                /// Returns the <see cref="UltraToolbarsManager"/> of the tool.
                /// </summary>
                public UltraToolbarsManager ToolbarsManager
                {
                    get
                    {
                        return this.Tool.ToolbarsManager;
                    }
                }

                #endregion // ToolbarsManager

                #region ArrowElement

                // Instantiate an Arrow UIElement and use that to project the arrow so we can
                // use the drop down arrow state of the popup control.
                // 
                internal ArrowUIElement ArrowElement
                {
                    get
                    {
                        ArrowUIElement.ArrowSize size;
                        if ( null != this.Tool.PopupTool )
                            size = this.Tool.PopupTool.ArrowSize;
                        else if ( this.Tool.UseLargeImagesOnToolbarResolved )
                            size = ArrowUIElement.ArrowSize.ExtraLarge;
                        else
                            size = ArrowUIElement.ArrowSize.Small;
                        
                        if ( null == this.arrowElement )
                            this.arrowElement = new ArrowUIElement( this, this.Tool.ToolbarsManager, 
                                ArrowUIElement.ArrowOrientation.Down, size );
                        else
                            this.arrowElement.Initialize( ArrowUIElement.ArrowOrientation.Down, size );

                        return this.arrowElement;
                    }
                }

                #endregion // ArrowElement

                #region ButtonState

                /// <summary>
                /// Open, opening or checked means pressed, which takes priority over hot; otherwise
                /// the state is hot only when the tool is drawn as active.
                /// </summary>
                private UIElementButtonState ButtonState
                {
                    get
                    {
                        UIElementButtonState buttonState = default( UIElementButtonState );
                        PopupToolBase popupTool = this.Tool.PopupTool;
                        if ( null != popupTool )
                        {
                            // Pressed and Hot are never set together here.
                            if ( popupTool.IsOpen || popupTool.IsOpening || popupTool.Checked )
                                buttonState |= UIElementButtonState.Pressed;
                            else if ( popupTool.DrawAsActive )
                                buttonState |= UIElementButtonState.Hot;
                        }

                        return buttonState;
                    }
                }

                #endregion // ButtonState

                #region IsInButtonGroup

            private bool IsInButtonGroup
            {
                get
                {
                    return null != this.GetRibbonButtonGroupUIElement( );
                }
            }

                #endregion // IsInButtonGroup

                #region IsMouseOver

            internal bool IsMouseOver
            { get { return this.isMouseOver; } }

                #endregion // IsMouseOver

                #region ShouldDrawRoundedBorders

                internal bool ShouldDrawRoundedBorders
                {
                    get
                    {
                        ToolBase tool = this.Tool;
                        if ( null == tool )
                            return false;

                        switch ( tool.ButtonStyle )
                        {
                            case UIElementButtonStyle.Office2007RibbonButton:
                            case UIElementButtonStyle.WindowsVistaRibbonOrbButton:
                            case UIElementButtonStyle.ScenicRibbonButton:
                                break;
                            default:
                                return false;
                        }

                        PopupToolBase popupTool = this.Tool.PopupTool;
                        if ( null == popupTool )
                            return false;

                        if ( ! popupTool.IsSegmentedDropDownArrowStyle )
                            return false;

                        // Rounded borders appear only while the segment is active, checked, open
                        // or opening, so an idle segmented button draws no border.
                        return tool.DrawAsActive 
                            || popupTool.Checked 
                            || popupTool.IsOpen 
                            || popupTool.IsOpening;
                    }
                }

                #endregion // ShouldDrawRoundedBorders

            #endregion // Private/Internal properties

        #endregion // Properties

            #region TextElementLine1
            private TextUIElement TextElementLine1
            {
                get
                {
                    if ( null == this.textElementLine1 )
                    {
                        this.textElementLine1 = new TextUIElement( this, null );
                        // The hotkey prefix is copied only when the element is first created;
                        // later changes on the tool are not picked up.
                        this.textElementLine1.HotkeyPrefix = this.Tool.HotkeyPrefix;
                        this.textElementLine1.MultiLine = true;
                    }

                    return this.textElementLine1;
                }
            }
            #endregion // TextElementLine1

            #region TextElementLine2
            private TextUIElement TextElementLine2
            {
                get
                {
                    if ( null == this.textElementLine2 )
                    {
                        this.textElementLine2 = new TextUIElement( this, null );
                        this.textElementLine2.TextHAlign = HAlign.Left;
                        this.textElementLine2.HotkeyPrefix = this.Tool.HotkeyPrefix;
                        this.textElementLine2.MultiLine = true;
                    }

                    return this.textElementLine2;
                }
            }
            #endregion // TextElementLine2

        #region Methods
    
            #region GetRibbonButtonGroupUIElement

                private RibbonButtonGroupUIElement GetRibbonButtonGroupUIElement( )
                {
                    // Only the parent and grandparent are searched, unlike CalculateRoundCorners,
                    // which searches all ancestors.
                    UIElement elem = this.Parent;
                    if ( elem is RibbonButtonGroupUIElement )
                        return (RibbonButtonGroupUIElement)elem;
                    else
                    {
                        if ( null == elem )
                            return null;

                        elem = elem.Parent;
                        return elem as RibbonButtonGroupUIElement;
                    }
                }

            #endregion // GetRibbonButtonGroupUIElement

            #region InitializeElement

            /// <summary>
            /// Reinitializes and element.
            /// </summary>
            /// <param name="tool"></param>
            internal void InitializeElement( ToolBase tool )
            {
                this.PrimaryContext = tool;
            }

            #endregion // InitializeElement

            #region CalculateRoundCorners

            private Infragistics.Win.Corners CalculateRoundCorners( )
            {
                if ( ! this.ShouldDrawRoundedBorders )
                    return Infragistics.Win.Corners.None;

                PopupToolBase popupTool = this.Tool.PopupTool;

                Infragistics.Win.Corners corners = Infragistics.Win.Corners.None;
                RibbonButtonGroupUIElement ribbonGroupElement = null;

                ribbonGroupElement = this.GetAncestor( typeof( RibbonButtonGroupUIElement ) ) as RibbonButtonGroupUIElement;

                if ( null == ribbonGroupElement )
                {
                    // Outside a button group, a large tool's arrow sits below the image so its
                    // bottom corners round. A scenic button rounds none, and other styles round
                    // the right side.
                    if ( this.Tool.PopupTool.IsLargeRibbonTool )
                        return Corners.BottomLeft | Corners.BottomRight;

                    if ( this.Tool.ButtonStyle == UIElementButtonStyle.ScenicRibbonButton )
                        return Corners.None;

                    return Corners.TopRight | Corners.BottomRight;
                }

                corners = Corners.None;

                // ShouldDrawRoundedBorders already required a popup tool, so this condition never
                // holds and grouped arrows get no rounded corners.
                if ( this.Rect.Right == ribbonGroupElement.Rect.Right && null == popupTool )
                    corners |= Corners.TopRight | Corners.BottomRight;

                return corners;
            }

            #endregion // CalculateRoundCorners

        #endregion // Methods
    }
}
