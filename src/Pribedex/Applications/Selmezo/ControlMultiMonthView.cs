/*
 * Multi-month calendar view that differs from its base only by discarding exceptions raised during
 * window message processing.
 */
using System.Windows.Forms;
using Infragistics.Win.UltraWinSchedule;

namespace Pribedex.Applications.Selmezo {
    public class ControlMultiMonthView : UltraMonthViewMulti {
        public ControlMultiMonthView() {
        }

        protected override void WndProc(ref Message m) {
            try {
                base.WndProc(ref m);
            } catch (System.Exception) { }
        }
    }
}
