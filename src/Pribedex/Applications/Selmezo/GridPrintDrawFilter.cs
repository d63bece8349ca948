/*
 * Draw filter for grid printing. It requests the before-draw-element phase for the grid, row,
 * row-cell-area, editor, check box, progress bar, progress bar fill and text elements, and
 * additionally the before-draw-borders phase for cells. DrawElement passes each call to the
 * protected static InitAppearance, which a subclass cannot override, and returns false so the
 * default drawing proceeds. The ColorFirstColumnOnly setting is static, so it is shared by every
 * instance.
 */
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinProgressBar;
using System;


namespace Pribedex.Applications.Selmezo
{
    public class GridPrintDrawFilter : IUIElementDrawFilter
    {
        #region Minimal Stuff

        /// <summary>
        /// Static, so assigning ColorFirstColumnOnly on any filter affects all of them for the life
        /// of the process.
        /// </summary>
        private static bool m_colorFirstColumnOnly = false;

        #endregion //Minimal Stuff

        #region Public Properties

        public static bool ColorFirstColumnOnly
        {
            get { return m_colorFirstColumnOnly; }
            set { m_colorFirstColumnOnly = value; }
        }
        #endregion //Public Properties

        #region Private Methods

        protected static void InitAppearance(ref UIElementDrawParams drawParams)
        {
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
                // The first matching type wins; only a CellUIElement that matches none of the
                // earlier types reaches the two-phase request at the end.
                if (drawParams.Element is UltraGridUIElement)
                    return DrawPhase.BeforeDrawElement;
                else if (drawParams.Element is RowUIElement)
                    return DrawPhase.BeforeDrawElement;
                else if (drawParams.Element is RowCellAreaUIElement)
                    return DrawPhase.BeforeDrawElement;
                else if (drawParams.Element is EditorWithTextUIElement)
                    return DrawPhase.BeforeDrawElement;
                else if (drawParams.Element is CheckEditorCheckBoxUIElement)
                    return DrawPhase.BeforeDrawElement;
                else if (drawParams.Element is ProgressBarUIElement)
                    return DrawPhase.BeforeDrawElement;
                else if (drawParams.Element is ProgressBarFillUIElement)
                    return DrawPhase.BeforeDrawElement;
                else if (drawParams.Element is TextUIElement)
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
