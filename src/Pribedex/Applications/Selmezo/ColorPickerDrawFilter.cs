/*
 * Replaces the image area of an image-and-text element with a swatch of the colour last set
 * through CurrentColor, outlined in black. A colour with alpha 0 is shown as a green-on-white
 * diagonal hatch instead of a solid fill. GetPhasesToFilter requests only the before-draw-borders
 * phase, and only for that element type. DrawElement returns false, so the default drawing of that
 * phase still runs.
 */
using System;
using Infragistics.Win.ImageAndTextUIElement;
using System.Drawing;
using Infragistics.Win;
using System.Drawing.Drawing2D;

namespace Pribedex.Applications.Selmezo
{
    public class ColorPickerDrawFilter : IUIElementDrawFilter
    {
        #region Private Variables

        /// <summary>
        /// Stays white until CurrentColor is assigned; the property is write-only, so the filter
        /// only reads this field while drawing.
        /// </summary>
        private Color m_color = Color.White;

        #endregion //Private Variables

        #region Public Properties

        public Color CurrentColor
        {
            set { m_color = value; }
        }

        #endregion //Public Properties

        #region IUIElementDrawFilter Members

        public bool DrawElement(DrawPhase drawPhase, ref UIElementDrawParams drawParams)
        {
            if (drawParams.Element is ImageAndTextDependentImageUIElement)
            {

                // Any colour whose alpha is 0 takes this branch, whatever its RGB values; for
                // example, Color.Transparent is drawn as the hatch.
                if (m_color.A == 0)
                {
                    using (HatchBrush hBrush = new HatchBrush(HatchStyle.LightUpwardDiagonal, Color.Green, Color.White))
                    {
                        drawParams.Graphics.FillRectangle(hBrush, drawParams.Element.Rect);
                        drawParams.Graphics.DrawRectangle(Pens.Black, drawParams.Element.Rect);
                    }
                }
                else
                {
                    using (SolidBrush brush = new SolidBrush(m_color))
                    {
                        drawParams.Graphics.FillRectangle(brush, drawParams.Element.Rect);
                        drawParams.Graphics.DrawRectangle(Pens.Black, drawParams.Element.Rect);
                    }
                }
            }

            return false;
        }

        public DrawPhase GetPhasesToFilter(ref UIElementDrawParams drawParams)
        {
            try
            {
                // Any exception in the type check falls through to None, so the element is then
                // drawn without this filter.
                if (drawParams.Element is ImageAndTextDependentImageUIElement)
                    return DrawPhase.BeforeDrawBorders;
            }
            catch (Exception) { }
            return DrawPhase.None;
        }


        #endregion //IUIElementDrawFilter Members

    }
}
