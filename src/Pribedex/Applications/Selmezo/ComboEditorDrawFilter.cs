/*
 * Gives each value-list item in a combo editor drop-down the colours and font of its own
 * appearance, and resets unreadable colour pairs. GetPhasesToFilter requests only the
 * before-draw-back-colour phase of ValueListItemUIElement. DrawElement passes each call to
 * InitAppearance, which edits drawParams.AppearanceData in place. Because DrawElement returns
 * false, the default painting then uses those edited values.
 */
using System;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using System.Drawing;

namespace Pribedex.Applications.Selmezo
{
    public class ComboEditorDrawFilter : IUIElementDrawFilter
    {

        #region Private Methods

        /// <summary>
        /// Runs before the back colour is drawn, so the changed appearance is what the item is painted
        /// with.
        /// </summary>
        private static void InitAppearance(ref UIElementDrawParams drawParams)
        {
            try
            {
                if (drawParams.Element is ValueListItemUIElement)
                {

                    // The item's own appearance is the source; the draw parameters are the target
                    // that painting reads.
                    ValueListItem oItem = ((ValueListItemUIElement)drawParams.Element).ValueListItem;

                    if (oItem.HasAppearance)
                    {
                        // The item's appearance is copied only when its fore and back colours are
                        // both non-transparent and different from each other, and at least one of
                        // them differs from the current draw colours.
                        if ( !(oItem.Appearance.ForeColor.A == 0) )
                        {
                            if ( !(oItem.Appearance.BackColor.A == 0) )
                            {
                                if (oItem.Appearance.BackColor.ToArgb() != oItem.Appearance.ForeColor.ToArgb())
                                {
                                    if (drawParams.AppearanceData.BackColor.ToArgb() != oItem.Appearance.BackColor.ToArgb()
                                        || drawParams.AppearanceData.ForeColor.ToArgb() != oItem.Appearance.ForeColor.ToArgb())
                                    {
                                        drawParams.AppearanceData.BackColor = oItem.Appearance.BackColor;
                                        drawParams.AppearanceData.BackColor2 = oItem.Appearance.BackColor2;
                                        drawParams.AppearanceData.BackGradientStyle = oItem.Appearance.BackGradientStyle;
                                        drawParams.AppearanceData.ForeColor = oItem.Appearance.ForeColor;
                                        drawParams.AppearanceData.FontData.Name = oItem.Appearance.FontData.Name;
                                        drawParams.AppearanceData.FontData.Bold = oItem.Appearance.FontData.Bold;
                                        drawParams.AppearanceData.FontData.Italic = oItem.Appearance.FontData.Italic;
                                        drawParams.AppearanceData.FontData.Underline = oItem.Appearance.FontData.Underline;
                                        drawParams.AppearanceData.FontData.SizeInPoints = oItem.Appearance.FontData.SizeInPoints;
                                        // Text is forced to left alignment whenever the item's
                                        // appearance is copied.
                                        drawParams.AppearanceData.TextHAlign = HAlign.Left;
                                    }
                                }
                            }
                        }
                        
                    }

                    // This fallback runs for every item, whether or not it has its own appearance.
                    // ToArgb comparisons include alpha. For example, white text over
                    // Color.Transparent, or identical fore and back colours, becomes black on
                    // white with no gradient.
                    if (
                        (drawParams.AppearanceData.ForeColor.ToArgb() == drawParams.AppearanceData.BackColor.ToArgb()) 
                        || 
                        (
                            drawParams.AppearanceData.ForeColor.ToArgb() == Color.White.ToArgb() 
                            &&
                            drawParams.AppearanceData.BackColor.A == 0
                        )
                        )
                    {
                        drawParams.AppearanceData.ForeColor = Color.Black;
                        drawParams.AppearanceData.BackColor = Color.White;
                        drawParams.AppearanceData.BackGradientStyle = GradientStyle.None;
                    }
                }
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
                // Restricting the filter to the back-colour phase is what lets InitAppearance
                // change colours before anything is painted.
                if (drawParams.Element is ValueListItemUIElement)
                    return DrawPhase.BeforeDrawBackColor;
            }
            catch (Exception) { }

            return DrawPhase.None;
        }


        #endregion //IUIElementDrawFilter Members

    }
}
