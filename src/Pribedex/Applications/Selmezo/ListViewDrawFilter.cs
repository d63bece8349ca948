/*
 * Keeps a list view item's own text color when the item is selected or active. GetPhasesToFilter
 * asks only for the before-draw phase of text display elements. DrawElement then copies the owning
 * item's foreground color into the draw appearance.
 */
using System;

using Infragistics.Win;
using Infragistics.Win.UltraWinListView;

namespace Pribedex.Applications.Selmezo
{
    public class ListViewDrawFilter : IUIElementDrawFilter
    {
        private static void InitAppearance(ref UIElementDrawParams drawParams)
        {
            try
            {
                if (drawParams.Element is EditorWithTextDisplayTextUIElement)
                {
                    // The true argument lets GetContext search parent elements for the owning
                    // item, so this can be null.
                    UltraListViewItem oItem = drawParams.Element.GetContext(typeof(UltraListViewItem), true) as UltraListViewItem;
                    if (oItem != null)
                    {
                        if (oItem.IsSelected || oItem.IsActive)
                        {
                            drawParams.AppearanceData.ForeColor = oItem.Appearance.ForeColor;
                        }
                    }
                }
            }
            catch (Exception) { }
        }

        public bool DrawElement(DrawPhase drawPhase, ref UIElementDrawParams drawParams)
        {
            try
            {
                ListViewDrawFilter.InitAppearance(ref drawParams);
            }
            catch (Exception) { }
            // False tells the control to paint the element normally, using the altered appearance.
            return false;
        }

        public DrawPhase GetPhasesToFilter(ref UIElementDrawParams drawParams)
        {
            try
            {
                if (drawParams.Element is EditorWithTextDisplayTextUIElement)
                {
                    return DrawPhase.BeforeDrawElement;
                }
            }
            catch (Exception) { }
            // Elements that are not text display elements are never passed to DrawElement.
            return DrawPhase.None;
        }
    }
}
