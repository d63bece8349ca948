using System;

namespace Pribedex.Applications.Selmezo
{
    /// <summary>
    /// The main window's timeline view: the main window's calendar data along a time line, shown
    /// by the View menu's "Timeline View".
    /// </summary>
    public partial class FormMain
    {
        private FormTimelineView m_formTimelineView = null;

        partial void InitializeTimelineView()
        {
            m_formTimelineView = new FormTimelineView();
            m_formTimelineView.CalendarInfo = m_calendarInfo;
            m_formTimelineView.KeyDown += (sender, e) => KeyEvent(false, e);
            // A drag of items goes to BeginDrag and EndDrag (FormMain.Undo.cs), as in the day, week and month views.
            m_formTimelineView.AppointmentsDragging += View_AppointmentsDragging;
            m_formTimelineView.AppointmentsDragDrop += View_AppointmentsDragDrop;
            AddView("Timeline View", m_formTimelineView);
        }

        partial void GetTimelineViewDisplayedDates(ref DateTime first, ref DateTime last)
        {
            if (this.IsTimelineViewActive)
            {
                first = m_formTimelineView.FirstDisplayedDate;
                last = m_formTimelineView.LastDisplayedDate;
            }
        }

        /// <summary>
        /// Gets the timeline view window.
        /// </summary>
        public FormTimelineView TimelineView
        {
            get { return m_formTimelineView; }
        }

        /// <summary>
        /// Gets a value indicating whether the timeline view is the active view.
        /// </summary>
        public bool IsTimelineViewActive
        {
            get { return m_formTimelineView != null && this.ActiveMdiChild == m_formTimelineView; }
        }
    }
}
