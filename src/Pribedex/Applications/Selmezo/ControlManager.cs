using Infragistics.Win.UltraWinSchedule;

namespace Pribedex.Applications.Selmezo
{
    /// <summary>
    /// The main window's hand-over point for items that a window other than their editor deals
    /// with (<see cref="FormMain.ControlManager"/>). The task editor asks it before it sends a
    /// task's e-mail or text message itself: true means another window took the item over, and
    /// the editor leaves the sending to it.
    /// </summary>
    public class ControlManager
    {
        /// <summary>
        /// Opens an item in the window that deals with it instead of its editor, if there is one.
        /// No window of this program takes a task's e-mail or text message over from the task
        /// editor (the editor sends them itself), so nothing is opened and the result is false.
        /// </summary>
        /// <param name="item">The task (or other item) about to be sent.</param>
        /// <returns>True when another window took the item over.</returns>
        public bool OpenWithForm(Appointment item)
        {
            return false;
        }
    }
}
