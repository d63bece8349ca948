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
                if (form.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
                {
                    // The week numbers and the desktop calendar's status bar follow the options at once.
                    m_formMonthView.UpdateWeekHeader();
                    m_formYearView.UpdateWeekHeader();
                    if (m_desktopCalendar != null && !m_desktopCalendar.IsDisposed)
                    {
                        m_desktopCalendar.RefreshWithCurrentOptions();
                    }
                    if (m_miniDesktopCalendar != null && !m_miniDesktopCalendar.IsDisposed)
                    {
                        m_miniDesktopCalendar.RefreshWithCurrentOptions();
                    }
                }
            }
        }
    }
}
