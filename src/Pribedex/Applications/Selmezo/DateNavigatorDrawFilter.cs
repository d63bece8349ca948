/*
 * Selects which elements this draw filter handles: only image-and-text dependent text elements, at
 * the before-draw-element phase. Any exception from the check is shown through
 * ErrorHandler.DisplayError, and None is then returned.
 */
using Infragistics.Win;
using Infragistics.Win.ImageAndTextUIElement;
using System;

namespace Pribedex.Applications.Selmezo
{
    public partial class DateNavigatorDrawFilter : IUIElementDrawFilter
    {
        #region IUIElementDrawFilter Members

        public DrawPhase GetPhasesToFilter(ref UIElementDrawParams drawParams)
        {
            try
            {
                if (drawParams.Element is ImageAndTextDependentTextUIElement)
                    return DrawPhase.BeforeDrawElement;
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }

            return DrawPhase.None;
        }
        #endregion //IUIElementDrawFilter Members

    }
}
