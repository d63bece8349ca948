using System;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGauge;

namespace Pribedex.Applications.Selmezo {
    /// <summary>
    /// The gauge that draws the analog and digital clocks of ControlClock: an UltraGauge that
    /// never lets a window message or painting exception reach the message loop.
    /// </summary>
    public class ControlGauge : UltraGauge {
        public ControlGauge() {
        }

        /// <summary>
        /// A failure while drawing a gauge leaves the control blank for that paint instead of
        /// closing the program; the clock redraws on its next tick.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e) {
            try {
                base.OnPaint(e);
            } catch (Exception ex) {
                ErrorHandler.StackError(ex);
            }
        }

        /// <summary>
        /// Exceptions thrown while handling a window message are discarded here and never reach the
        /// message loop.
        /// </summary>
        protected override void WndProc(ref Message m) {
            try {
                base.WndProc(ref m);
            } catch (System.Exception) { }
        }
    }
}
