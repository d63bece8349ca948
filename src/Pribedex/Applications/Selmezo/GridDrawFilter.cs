/*
 * Selects grid elements for this draw filter: text elements at the before-draw-element phase,
 * cells at both the before-draw-element and before-draw-borders phases, and None for anything else
 * or on an exception.
 */
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using System;

namespace Pribedex.Applications.Selmezo
{
    public partial class GridDrawFilter : IUIElementDrawFilter
    {
        #region IUIElementDrawFilter Members

        public DrawPhase GetPhasesToFilter(ref UIElementDrawParams drawParams)
        {
            try
            {
                // The checks run in order and the first matching type wins, so a type that derives
                // from both listed types gets only the text-element phase.
                if (drawParams.Element is TextUIElement)
                    return DrawPhase.BeforeDrawElement;
                else if (drawParams.Element is CellUIElement)
                    return DrawPhase.BeforeDrawElement | DrawPhase.BeforeDrawBorders;
            }
            catch (Exception) { }

            return DrawPhase.None;
        }
        #endregion //IUIElementDrawFilter Members
    }
}
