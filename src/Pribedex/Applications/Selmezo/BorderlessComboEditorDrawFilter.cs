/*
 * Paints UltraComboEditor controls without a border on a white background, and styles their text
 * according to the control's Tag: bold for a DistributionList, and underlined for an email
 * address, either bare or enclosed in angle brackets at the end. The filter only changes
 * appearance data before the element draws. It always returns false, so the default drawing still
 * runs with the changed appearance.
 */
using System;
using System.Linq;
using Infragistics.Win;
using System.Drawing;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinListView;
using Pribedex.Applications.Selmezo.Data;

namespace Pribedex.Applications.Selmezo
{
    public class BorderlessComboEditorDrawFilter : IUIElementDrawFilter
    {
        #region IUIElementDrawFilter Members

        public bool DrawElement(DrawPhase drawPhase, ref UIElementDrawParams drawParams)
        {
            try
            {
                // Runs for the combo editor's control element itself, so the transparent border
                // and white back colour apply to the whole control.
                if (drawParams.ControlElement is UltraComboEditorUIElement)
                {
                    drawParams.AppearanceData.BorderAlpha = Alpha.Transparent;
                    drawParams.AppearanceData.BackColor = Color.White;
                }

                if (drawParams.Element is EditorWithTextUIElement)
                {
                    // The cast assumes the hosting control is an UltraComboEditor. For any other
                    // control it throws, the catch below swallows it, and no text styling is
                    // applied.
                    UltraComboEditor oControl = (UltraComboEditor)drawParams.ControlElement.Control;
                    object oTag = oControl.Tag;
                    if (oTag != null)
                    {
                        if (oTag is DistributionList)
                        {
                            drawParams.AppearanceData.FontData.Bold = DefaultableBoolean.True;
                        }
                        else if (Utilities.IsValidEmailAddress(oTag.ToString()))
                        {
                            drawParams.AppearanceData.FontData.Underline = DefaultableBoolean.True;
                        }
                        else
                        {
                            int iPos;
                            string sTagStr = oTag.ToString().Trim();
                            if (sTagStr.EndsWith(">") && sTagStr.Contains("<"))
                            {
                                iPos = sTagStr.IndexOf("<") + 1;
                                if (Utilities.IsValidEmailAddress(sTagStr.Substring(iPos, sTagStr.Length - iPos - 1)))
                                {
                                    drawParams.AppearanceData.FontData.Underline = DefaultableBoolean.True;
                                }
                            }

                        }
                    }
                }
            }
            catch (Exception) { }

            return false;
        }

        public DrawPhase GetPhasesToFilter(ref UIElementDrawParams drawParams)
        {
            // Only the before-draw-element phase is requested, for every element, so the type
            // checks in DrawElement decide what gets changed.
            return DrawPhase.BeforeDrawElement;
        }

        #endregion //IUIElementDrawFilter Members

    }
}
