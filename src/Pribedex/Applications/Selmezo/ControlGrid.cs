using System;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;

namespace Pribedex.Applications.Selmezo {
    /// <summary>
    /// The grid of the program's lists (events, tasks, notes, contacts, distribution lists and
    /// the settings tables): an UltraGrid that hides the main form's tooltip when the wheel turns
    /// and never lets a window message exception reach the message loop.
    /// </summary>
    public class ControlGrid : UltraGrid {
        public ControlGrid() {
        }

        /// <summary>
        /// Scrolls as usual, then hides the main form's tooltip, which would otherwise stay over a
        /// row that has moved away.
        /// </summary>
        protected override void OnMouseWheel(MouseEventArgs e) {
            try {
                base.OnMouseWheel(e);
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
