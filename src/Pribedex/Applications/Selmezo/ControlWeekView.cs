using System;
using System.Windows.Forms;
using Infragistics.Win.UltraWinSchedule;

namespace Pribedex.Applications.Selmezo {
    /// <summary>
    /// The week view used by FormWeekView: an UltraWeekView whose Ctrl+wheel goes to
    /// MouseWheelMoved subscribers (zoom) instead of scrolling.
    /// </summary>
    public class ControlWeekView : UltraWeekView {
        /// <summary>
        /// Raised for a mouse wheel turn made with Ctrl held.
        /// </summary>
        public event MouseEventHandler MouseWheelMoved = null;

        public ControlWeekView() {
        }

        /// <summary>
        /// With Ctrl held, the wheel goes only to MouseWheelMoved subscribers and the view does not
        /// scroll. Either way, the main form's tooltip is hidden afterwards.
        /// </summary>
        protected override void OnMouseWheel(MouseEventArgs e) {
            try {
                if ((ModifierKeys & Keys.Control) != 0) {
                    // This is ctrl-mouse wheel, so raise the MouseWheelMoved event
                    if (MouseWheelMoved != null)
                        MouseWheelMoved(this, e);
                } else {
                    // This is NOT a ctrl-mouse wheel, so do the default action
                    base.OnMouseWheel(e);
                }
                // Hide the tooltip
                if (Utilities.MainForm != null)
                    Utilities.MainForm.HideTooltip();
            } catch (Exception ex) {
                ErrorHandler.DisplayError(ex);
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
