/*
 * Holds two draw filters that change an element's appearance just before it is drawn and then let
 * the default drawing proceed. For each element, GetPhasesToFilter picks out certain element types
 * and asks for the BeforeDrawElement phase. DrawElement is then called for that phase, adjusts the
 * appearance through InitAppearance, and returns false. Every step catches and discards
 * exceptions, so a failure leaves the element drawn as it would be without the filter.
 */
using System;
using Microsoft.Win32;
using System.Windows.Forms;

using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinSchedule;
using Infragistics.Win.UltraWinSchedule.TimelineView;
using Infragistics.Win.UltraWinExplorerBar;

namespace Pribedex.Applications.Selmezo
{
    /// <summary>
    /// Makes a combo editor's drawn area take its colours, gradient and font styles from the
    /// combo's own Appearance.
    /// </summary>
    public class ComboEditorGradientDrawFilter : IUIElementDrawFilter
    {
        private static void InitAppearance(ref UIElementDrawParams drawParams)
        {
            try
            {
                // If the owning control is not an UltraComboEditor, the cast throws, and the empty
                // catch leaves the appearance unchanged.
                if (drawParams.Element is EditorWithComboUIElement)
                {
                    // as this DrawFilter is attached to the ultra combo editor controls
                    // we can safely cast his to a combo editor
                    UltraComboEditor combo = (UltraComboEditor)drawParams.ControlElement.Control;
                    // set backcolor, backcolor2, forecolor and style from the combo's appearance
                    drawParams.AppearanceData.BackColor = combo.Appearance.BackColor;
                    drawParams.AppearanceData.BackColor2 = combo.Appearance.BackColor2;
                    drawParams.AppearanceData.ForeColor = combo.Appearance.ForeColor;
                    drawParams.AppearanceData.BackGradientStyle = combo.Appearance.BackGradientStyle;

                    // Only the font name and the bold, italic and underline flags are copied. The
                    // font size is left as it was already resolved.
                    drawParams.AppearanceData.FontData.Name = combo.Appearance.FontData.Name;
                    drawParams.AppearanceData.FontData.Bold = combo.Appearance.FontData.Bold;
                    drawParams.AppearanceData.FontData.Italic = combo.Appearance.FontData.Italic;
                    drawParams.AppearanceData.FontData.Underline = combo.Appearance.FontData.Underline;
                }
            }
            catch (Exception)
            {
            }
        }

        public bool DrawElement(DrawPhase drawPhase, ref Infragistics.Win.UIElementDrawParams drawParams)
        {
            try
            {
                ComboEditorGradientDrawFilter.InitAppearance(ref drawParams);
            }
            catch (Exception) { }
            // Returning false tells the control that the filter did not draw the element itself,
            // so normal drawing runs with the modified appearance.
            return false;
        }

        public DrawPhase GetPhasesToFilter(ref Infragistics.Win.UIElementDrawParams drawParams)
        {
            try
            {
                if (drawParams.Element is Infragistics.Win.EditorWithComboUIElement)
                    return DrawPhase.BeforeDrawElement;
            }
            catch (Exception) { }
            // return DrawPhase.None to show that this filter was not used
            return DrawPhase.None;
        }
    }

    public partial class TimelineViewDrawFilter : IUIElementDrawFilter
    {
        /// <summary>
        /// This is static, so every instance of the filter shares the one form. It can only be set
        /// from outside.
        /// </summary>
        static FormMain m_mainForm;
        public static FormMain MainForm
        {
            set { m_mainForm = value; }
        }

        public bool DrawElement(DrawPhase drawPhase, ref Infragistics.Win.UIElementDrawParams drawParams)
        {
            try
            {
                // InitAppearance belongs to this class but is declared in another part of the
                // partial class.
                TimelineViewDrawFilter.InitAppearance(ref drawParams);
            }
            catch (Exception) { }
            return (false);
        }

        public DrawPhase GetPhasesToFilter(ref Infragistics.Win.UIElementDrawParams drawParams)
        {
            try
            {
                // Timeslots, owner headers, appointments, click-to-add areas and text display
                // elements are filtered. Every other element is drawn without changes.
                if (drawParams.Element is Infragistics.Win.UltraWinSchedule.TimelineView.TimeSlotUIElement
                    || drawParams.Element is Infragistics.Win.UltraWinSchedule.TimelineView.OwnerHeaderUIElement
                    || drawParams.Element is Infragistics.Win.UltraWinSchedule.TimelineView.AppointmentUIElement
                    || drawParams.Element is Infragistics.Win.UltraWinSchedule.ClickToAddAppointmentUIElement
                    || drawParams.Element is Infragistics.Win.TextUIElement
                    || drawParams.Element is Infragistics.Win.EditorWithTextDisplayTextUIElement
                    )
                    return (DrawPhase.BeforeDrawElement);
            }
            catch (Exception) { }
            return DrawPhase.None;
        }
    }
}
