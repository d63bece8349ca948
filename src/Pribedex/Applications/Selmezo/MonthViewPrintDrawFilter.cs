using System.Drawing;
using Infragistics.Win;

namespace Pribedex.Applications.Selmezo
{
    /// <summary>
    /// Draw filter of the printed schedule views (daily, weekly, monthly, tri-fold, yearly): text
    /// is drawn in the chosen font size, and without date colours the dates and events print in
    /// black on white.
    /// </summary>
    public class MonthViewPrintDrawFilter : IUIElementDrawFilter
    {
        private readonly bool m_dateColors;
        private readonly bool m_eventDateColors;
        private readonly int m_fontSizeOverride;

        /// <summary>
        /// Creates the filter.
        /// </summary>
        /// <param name="dateColors">True to keep the colours of the dates.</param>
        /// <param name="eventDateColors">True to keep the colours of the dates that have events.</param>
        /// <param name="fontSizeOverride">The font size in points, or -1 to keep the views' own.</param>
        public MonthViewPrintDrawFilter(bool dateColors, bool eventDateColors, int fontSizeOverride)
        {
            m_dateColors = dateColors;
            m_eventDateColors = eventDateColors;
            m_fontSizeOverride = fontSizeOverride;
        }

        /// <summary>Gets the font size in points the text prints in, or -1 when the views' own is kept.</summary>
        public int FontSizeOverride
        {
            get { return m_fontSizeOverride; }
        }

        /// <summary>Gets a value indicating whether the dates keep their colours.</summary>
        public bool DateColors
        {
            get { return m_dateColors || m_eventDateColors; }
        }

        /// <summary>
        /// Sets the font size and, without date colours, black text on white before an element draws.
        /// </summary>
        public bool DrawElement(DrawPhase drawPhase, ref UIElementDrawParams drawParams)
        {
            if (m_fontSizeOverride > 0)
                drawParams.AppearanceData.FontData.SizeInPoints = m_fontSizeOverride;
            if (!DateColors)
            {
                drawParams.AppearanceData.ForeColor = Color.Black;
                drawParams.AppearanceData.BackColor = Color.White;
            }
            // False keeps the element's own drawing with the changed appearance.
            return false;
        }

        /// <summary>
        /// Filters every element that draws text, before it draws.
        /// </summary>
        public DrawPhase GetPhasesToFilter(ref UIElementDrawParams drawParams)
        {
            return drawParams.Element is TextUIElement ? DrawPhase.BeforeDrawElement : DrawPhase.None;
        }
    }
}
