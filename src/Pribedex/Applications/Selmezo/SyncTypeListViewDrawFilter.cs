/*
 * Before each list-view image element draws, replaces its image with the image from the owning
 * UltraListViewItem's appearance. GetPhasesToFilter limits the filter to
 * UltraListViewImageUIElement at the before-draw-element phase. DrawElement passes each call to
 * InitAppearance and returns false, so the default drawing paints the replaced image.
 */
using System;
using Infragistics.Win;
using Infragistics.Win.UltraWinListView;
using System.Drawing;

namespace Pribedex.Applications.Selmezo
{
    public class SyncTypeListViewDrawFilter : IUIElementDrawFilter
    {
        #region Private Methods

        private static void InitAppearance(ref UIElementDrawParams drawParams)
        {
            try
            {
                if (drawParams.Element is UltraListViewImageUIElement)
                {
                    UltraListViewImageUIElement oElement = (UltraListViewImageUIElement)drawParams.Element;
                    // When the element has no list-view item in its context, its image is left as
                    // it is.
                    UltraListViewItem oItem = oElement.GetContext(typeof(UltraListViewItem)) as UltraListViewItem;
                    // If the appearance image is not an Image, the "as" cast yields null and the
                    // element is given no image.
                    if (oItem != null)
                        oElement.Image = oItem.Appearance.Image as Image;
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
                if (drawParams.Element is UltraListViewImageUIElement)
                    return DrawPhase.BeforeDrawElement;
            }
            catch (Exception) { }

            return DrawPhase.None;
        }

        #endregion //IUIElementDrawFilter Members
    }
}
