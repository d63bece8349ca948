using System;

namespace Pribedex.Applications.Selmezo
{
    /// <summary>
    /// The main window's year view: twelve months of the main window's calendar data, shown by
    /// the View menu's "Year View".
    /// </summary>
    public partial class FormMain
    {
        private FormYearView m_formYearView = null;

        partial void InitializeYearView()
        {
            m_formYearView = new FormYearView();
            m_formYearView.CalendarInfo = m_calendarInfo;
            AddView("Year View", m_formYearView);
        }

        partial void GetYearViewDisplayedDates(ref DateTime first, ref DateTime last)
        {
            if (this.IsYearViewActive)
            {
                first = m_formYearView.FirstDisplayedDate;
                last = m_formYearView.LastDisplayedDate;
            }
        }

        /// <summary>
        /// Gets the year view window.
        /// </summary>
        public FormYearView YearView
        {
            get { return m_formYearView; }
        }

        /// <summary>
        /// Gets a value indicating whether the year view is the active view.
        /// </summary>
        public bool IsYearViewActive
        {
            get { return m_formYearView != null && this.ActiveMdiChild == m_formYearView; }
        }
    }
}
