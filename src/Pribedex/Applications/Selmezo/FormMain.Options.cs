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
            DateTime firstShown = m_formMonthView.FirstDisplayedDate;
            Infragistics.Win.UltraWinSchedule.FirstDayOfWeek firstDay = m_calendarInfo.FirstDayOfWeek;
            using (FormOptions form = new FormOptions(m_calendarInfo, initialTabKey))
            {
                if (form.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
                {
                    // A new first day of the week lays the month view's weeks out again from the
                    // active day's month; the view keeps what it showed: its whole month, or the
                    // weeks that start nearest its first shown day, under a heading that follows.
                    if (m_calendarInfo.FirstDayOfWeek != firstDay)
                    {
                        if (ProgramSettings.MonthViewWholeMonth)
                        {
                            m_formMonthView.ShowWholeMonth();
                        }
                        else
                        {
                            m_formMonthView.MonthView.ScrollDayIntoView(firstShown.AddDays(3), true);
                        }
                        m_formMonthView.UpdateDateRangeLabel();
                    }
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
