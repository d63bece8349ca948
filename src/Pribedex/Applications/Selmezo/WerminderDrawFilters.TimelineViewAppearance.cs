using System.Drawing;
using Infragistics.Win;
using Infragistics.Win.UltraWinSchedule;
using Pribedex.Applications.Selmezo.Data;

namespace Pribedex.Applications.Selmezo
{
    public partial class TimelineViewDrawFilter
    {
        /// <summary>
        /// Changes the draw parameters of a timeline element before it paints, by the rules of the
        /// week and month views: an item left in the default colours gets white text when both the
        /// control style and the desktop theme are Midnight, and the add prompt names what a click
        /// adds to the default calendar (a task, a note or an event).
        /// </summary>
        private static void InitAppearance(ref UIElementDrawParams drawParams)
        {
            if (drawParams.AppearanceData.BackColor.A == 0 && IsBlack(drawParams.AppearanceData.ForeColor))
            {
                Appointment appt = drawParams.Element.GetContext(typeof(Appointment), true) as Appointment;
                if (appt != null && !appt.IsVariance && appt.RecurringAppointmentRoot != null)
                    appt = appt.RecurringAppointmentRoot;
                UltraControlBase ctl = drawParams.Element.Control as UltraControlBase;
                if (appt != null && appt.Appearance.BackColor.A == 0 && IsBlack(appt.Appearance.ForeColor)
                    && ctl != null && ctl.StyleLibraryName != null && ctl.StyleLibraryName.Contains("Midnight")
                    && ProgramSettings.ThemeFileDesktop.Contains("Midnight"))
                {
                    drawParams.AppearanceData.ForeColor = Color.White;
                }
            }

            if (drawParams.Element is ClickToAddAppointmentUIElement && m_mainForm != null)
            {
                TextUIElement newItem = (TextUIElement)drawParams.Element.GetDescendant(typeof(TextUIElement));
                Owner owner = m_mainForm.DefaultCalendar;
                if (newItem != null && owner != null)
                {
                    if (owner.Tag is SerializableTaskCalendarData)
                        newItem.Text = SR.GetString("CLICK_TO_ADD_A_TASK");
                    else if (owner.Tag is SerializableNoteCalendarData)
                        newItem.Text = SR.GetString("CLICK_TO_ADD_A_NOTE");
                    else
                        newItem.Text = SR.GetString("CLICK_TO_ADD_AN_EVENT");
                }
            }
        }

        /// <summary>True for a colour with no red, green or blue (black, or no colour set).</summary>
        private static bool IsBlack(Color color)
        {
            return color.R == 0 && color.G == 0 && color.B == 0;
        }
    }
}
