/*
 * Group box whose draw filter asks to handle one extra draw phase for the dependent text element
 * of its header, while DrawElement always returns false so the default drawing still runs.
 */
using System;

using Infragistics.Win;
using Infragistics.Win.Misc;

namespace Pribedex.Applications.Selmezo {
    public class ControlGroupBox : UltraGroupBox {
        public ControlGroupBox() {
            DrawFilter = new GroupBoxDrawFilter();
        }
    }

    public class GroupBoxDrawFilter : IUIElementDrawFilter {
        public bool DrawElement(DrawPhase drawPhase, ref UIElementDrawParams drawParams) {
            return false;
        }
        public DrawPhase GetPhasesToFilter(ref UIElementDrawParams drawParams) {
            try {
                if (drawParams.Element is Infragistics.Win.ImageAndTextUIElement.ImageAndTextDependentTextUIElement) {
                    // A raw numeric DrawPhase value is requested only for this text element type.
                    return (DrawPhase)65536;
                }
            } catch (Exception) {
                // Ignore
            }
            return DrawPhase.None;
        }
    }
}
