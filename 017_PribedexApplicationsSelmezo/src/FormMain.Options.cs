using System;

namespace Pribedex.Applications.Selmezo
{
    /// <summary>
    /// The main window's options window.
    /// </summary>
    public partial class FormMain
    {
        partial void ShowOptionsScreen()
        {
            ShowOptions(null);
        }

        /// <summary>
        /// Opens the options window on the main window's calendar data.
        /// </summary>
        /// <param name="initialTabKey">The tab shown first, or null.</param>
        public void ShowOptions(string initialTabKey)
        {
            using (FormOptions form = new FormOptions(m_calendarInfo, initialTabKey))
            {
                form.ShowDialog(this);
            }
        }
    }
}
