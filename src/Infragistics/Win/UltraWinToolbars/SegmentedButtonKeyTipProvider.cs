/*
 * Lets key tips reach the segmented drop-down part of a popup tool, answering every key tip query
 * from that popup tool. The tool being displayed is captured once, in the constructor. When that
 * tool is not the popup tool itself and has an underlying tool, Activate, Alignment and Location
 * first call AttachToUnderlyingTool on it. They then call AttachToUnderlyingTool on the tool that
 * call returned, inside a finally block. Every other member reads the popup tool directly.
 */
using System;
using Infragistics.Win;
using System.Drawing;

namespace Infragistics.Win.UltraWinToolbars
{
    // The PopupTool as a KeyTipProvider for a segmented button.
    // This is used when the ToolBeingDisplayed is not the owning PopupTool -- i.e. the KeyTip
    // should be associated with the PopupTool but is meant for an underlying chevron tool.
    internal class SegmentedButtonKeyTipProvider : IKeyTipProvider
    {
        private PopupToolBase popupTool;
        private ToolBase toolBeingDisplayed;

        public SegmentedButtonKeyTipProvider(PopupToolBase popupTool)
        {
            this.popupTool = popupTool;
            // This is a snapshot: later changes to the popup tool's ToolBeingDisplayed are not
            // seen by this provider.
            this.toolBeingDisplayed = popupTool.ToolBeingDisplayed;
        }

        bool IKeyTipProvider.Activate()
        {
            // The attach path is taken only when the displayed tool is a different tool with an
            // underlying tool; otherwise the drop-down is requested from the popup tool directly.
            if (this.toolBeingDisplayed != popupTool && toolBeingDisplayed.UnderlyingTool != null)
            {
                ToolBase attachedTool = null;
                try
                {
                    attachedTool = this.toolBeingDisplayed.AttachToUnderlyingTool();

                    return this.popupTool.DropDownOnKeyTipActivation(this);
                }
                finally
                {
                    // Because this is a finally block, the second attach call still runs if
                    // DropDownOnKeyTipActivation throws, as long as the first call returned a
                    // tool.
                    if (attachedTool != null)
                        attachedTool.AttachToUnderlyingTool();
                }
            }
            return popupTool.DropDownOnKeyTipActivation(this);
        }

        bool IKeyTipProvider.Equals(IKeyTipProvider provider)
        {
            // Equality is by reference, so two providers wrapping the same popup tool are not
            // equal.
            return this == provider;
        }

        ContentAlignment IKeyTipProvider.Alignment
        {
            get
            {
                if (this.toolBeingDisplayed != popupTool && toolBeingDisplayed.UnderlyingTool != null)
                {
                    ToolBase attachedTool = null;
                    try
                    {
                        attachedTool = this.toolBeingDisplayed.AttachToUnderlyingTool();

                        Point viewportLocation;
                        ContentAlignment alignment;
                        // The location output is discarded here; Location makes the same call
                        // around the same attach step and keeps only the point.
                        this.popupTool.GetKeyTipForSegmentedButtonLocationInfo(out viewportLocation, out alignment);

                        return alignment;
                    }
                    finally
                    {
                        if (attachedTool != null)
                            attachedTool.AttachToUnderlyingTool();
                    }
                }

                Point viewportLoc;
                ContentAlignment align;
                // This is the same lookup without any attach step, used when the displayed tool is
                // the popup tool or has no underlying tool.
                this.popupTool.GetKeyTipForSegmentedButtonLocationInfo(out viewportLoc, out align);

                return align;
            }
        }

        string IKeyTipProvider.AutoGeneratePrefix 
        { 
            get { return null; } 
        }

        string IKeyTipProvider.Caption
        {
            get { return this.popupTool.CaptionResolved; }
        }

        bool IKeyTipProvider.DeactivateParentContainersOnActivate
        {
            get { return true; }
        }

        IKeyTipContainer IKeyTipProvider.GetContainer()
        {
            return this.popupTool;
        }

        bool IKeyTipProvider.IsEnabled
        {
            get
            {
                return this.popupTool.EnabledResolved;
            }
        }

        bool IKeyTipProvider.IsVisible
        {
            get
            {
                // The key tip is hidden when the displayed tool has no UI element yet or the arrow
                // is not drawn as a separate segment.
                return this.toolBeingDisplayed.UIElement != null && this.popupTool.DisplayDropDownArrowSegmented;
            }
        }

        string IKeyTipProvider.KeyTipValue
        {
            get { return this.popupTool.KeyTipForSegmentedButton; }
        }

        Point IKeyTipProvider.Location
        {
            get
            {
                if (this.toolBeingDisplayed != popupTool && toolBeingDisplayed.UnderlyingTool != null)
                {
                    ToolBase attachedTool = null;
                    try
                    {
                        attachedTool = this.toolBeingDisplayed.AttachToUnderlyingTool();

                        Point viewportLocation;
                        ContentAlignment alignment;
                        this.popupTool.GetKeyTipForSegmentedButtonLocationInfo(out viewportLocation, out alignment);

                        return viewportLocation;
                    }
                    finally
                    {
                        if (attachedTool != null)
                            attachedTool.AttachToUnderlyingTool();
                    }
                }

                Point viewportLoc;
                ContentAlignment align;
                this.popupTool.GetKeyTipForSegmentedButtonLocationInfo(out viewportLoc, out align);
                
                return viewportLoc;
            }
        }

        char IKeyTipProvider.Mnemonic 
        { 
            get
            {
                // The mnemonic is taken from the popup tool's own IKeyTipProvider caption rather
                // than from CaptionResolved, which the Caption property above returns.
                return Utilities.GetFirstMnemonicChar(((IKeyTipProvider)this.popupTool).Caption);
            }
        }   

    }

}
