/*
 * Adjusts the appearance of grid elements before they draw. Every filtered element gets
 * left-aligned text, and black text over a transparent background turns white when the desktop
 * theme file setting contains "Midnight". GetPhasesToFilter selects the grid, row, cell,
 * row-cell-area, editor and text elements at the before-draw-element phase. DrawElement sends each
 * call to InitAppearance, and returning false lets the default drawing use the adjusted appearance
 * data.
 */
using System;
using System.Linq;
using Infragistics.Win;
using System.Drawing;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;

namespace Pribedex.Applications.Selmezo
{
    public class UpcomingEventsDrawFilter : IUIElementDrawFilter
    {
        #region Private Methods

        protected static void InitAppearance(ref UIElementDrawParams drawParams)
        {

            try
            {
                if (drawParams.Element == null)
                    return;
                // A background counts as transparent when its alpha is 0.
                if (drawParams.AppearanceData.BackColor.A == 0)
                {
                    // Only the RGB channels are tested, so any colour with zero red, green and
                    // blue qualifies, whatever its alpha. For example, Color.Black on
                    // Color.Transparent becomes white under a theme file name containing
                    // "Midnight"; that Contains check is case-sensitive.
                    if (drawParams.AppearanceData.ForeColor.R == 0)
                        if (drawParams.AppearanceData.ForeColor.G == 0)
                            if (drawParams.AppearanceData.ForeColor.B == 0)
                                if (ProgramSettings.ThemeFileDesktop.Contains("Midnight"))
                                {
                                    drawParams.AppearanceData.ForeColor = Color.White;
                                }
                }
                // Left alignment is applied to every filtered element, after the colour check,
                // whether or not the colour changed.
                drawParams.AppearanceData.TextHAlign = HAlign.Left;
            }
            catch (Exception) { }
        }

        #endregion //Private Methods

        #region IUIElementDrawFilter Members

        public bool DrawElement(DrawPhase drawPhase, ref UIElementDrawParams drawParams)
        {
            try
            {
                InitAppearance(ref drawParams);
            }
            catch (Exception) { }

            return false;
        }

        public DrawPhase GetPhasesToFilter(ref UIElementDrawParams drawParams)
        {
            try
            {
                // The first matching type wins, and every match requests the same single phase.
                if (drawParams.Element is Infragistics.Win.UltraWinGrid.UltraGridUIElement)
                    return DrawPhase.BeforeDrawElement;
                else if (drawParams.Element is Infragistics.Win.UltraWinGrid.RowUIElement)
                    return DrawPhase.BeforeDrawElement;
                else if (drawParams.Element is Infragistics.Win.UltraWinGrid.CellUIElement)
                    return DrawPhase.BeforeDrawElement;
                else if (drawParams.Element is Infragistics.Win.UltraWinGrid.RowCellAreaUIElement)
                    return DrawPhase.BeforeDrawElement;
                else if (drawParams.Element is Infragistics.Win.EditorWithTextUIElement)
                    return DrawPhase.BeforeDrawElement;
                else if (drawParams.Element is Infragistics.Win.TextUIElement)
                    return DrawPhase.BeforeDrawElement;
            }
            catch (Exception) { }
            return DrawPhase.None;
        }

        #endregion //IUIElementDrawFilter Members
    }
}
