using System;

namespace Pribedex.Applications.Selmezo
{
    /// <summary>
    /// The main window's desktop calendars: the full desktop calendar window and its mini mode,
    /// both showing the main window's calendar data.
    /// </summary>
    public partial class FormMain
    {
        #region Fields

        private FormDesktopCalendar m_desktopCalendar = null;
        private FormDesktopCalendarMini m_miniDesktopCalendar = null;

        #endregion

        #region Properties

        /// <summary>
        /// Gets the desktop calendar window (created on first use, on the main window's data).
        /// </summary>
        public FormDesktopCalendar DesktopCalendar
        {
            get
            {
                if (m_desktopCalendar == null || m_desktopCalendar.IsDisposed)
                {
                    m_desktopCalendar = new FormDesktopCalendar();
                    m_desktopCalendar.MainForm = this;
                    m_desktopCalendar.CalendarInfo = m_calendarInfo;
                }
                return m_desktopCalendar;
            }
        }

        /// <summary>
        /// Gets the mini desktop calendar window (created on first use, on the main window's data).
        /// </summary>
        public FormDesktopCalendarMini MiniDesktopCalendar
        {
            get
            {
                if (m_miniDesktopCalendar == null || m_miniDesktopCalendar.IsDisposed)
                {
                    m_miniDesktopCalendar = new FormDesktopCalendarMini();
                    m_miniDesktopCalendar.CalendarInfo = m_calendarInfo;
                }
                return m_miniDesktopCalendar;
            }
        }

        #endregion
    }
}
