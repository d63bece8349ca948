using System;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinSchedule;

namespace Pribedex.Applications.Selmezo
{
    /// <summary>
    /// The main window's item tooltip, shown above the pointer for the lists and views.
    /// </summary>
    public partial class FormMain
    {
        /// <summary>
        /// Shows the tooltip of an event, task or note above the pointer (when tooltips are on and
        /// the item has a subject).
        /// </summary>
        /// <param name="appointment">The item.</param>
        /// <param name="owner">The control the pointer is over.</param>
        public void ShowTooltip(Appointment appointment, Control owner)
        {
            if (!m_enableTooltips || appointment == null || appointment.Subject.Length == 0)
            {
                return;
            }
            string tooltip = Utilities.GetEventTooltip(appointment);
            if (tooltip.Length == 0)
            {
                return;
            }

            HideTooltip();
            FormTooltip form = new FormTooltip();
            Point pointer = Cursor.Position;
            form.UpdateRegion(form.Width / 2);
            form.Location = new Point(pointer.X - (form.Width / 2), pointer.Y - form.Height);
            form.TooltipText = tooltip;
            form.Show(owner.FindForm());
            m_tooltipForm = form;
        }
    }
}
