using System;
using System.Windows.Forms;

namespace Pribedex.Applications.Selmezo
{
    /// <summary>
    /// The main window's side panes: the calendar list (calendars, categories, priorities,
    /// locations) on the left and the details of the selected item on the right.
    /// </summary>
    public partial class FormMain
    {
        #region Fields

        private ControlCalendarItems m_controlCalendarItems = null;
        private ControlDetails m_controlDetails = null;

        #endregion

        #region Joining pieces

        partial void InitializePanes()
        {
            try
            {
                ControlCalendarItems.MainForm = this;
                m_controlCalendarItems = new ControlCalendarItems();
                m_controlCalendarItems.CalendarInfo = m_calendarInfo;
                m_controlCalendarItems.Categories = m_categories;
                m_controlCalendarItems.Priorities = m_priorities;
                m_controlCalendarItems.Locations = m_locations;
                m_controlCalendarItems.Dock = DockStyle.Left;
                m_controlCalendarItems.Width = 220;

                m_controlDetails = new ControlDetails();
                m_controlDetails.MainForm = this;
                m_controlDetails.Dock = DockStyle.Right;
                m_controlDetails.Width = 260;

                this.Controls.Add(m_controlDetails);
                this.Controls.Add(m_controlCalendarItems);
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayCriticalError(ex);
            }
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets the calendar list pane.
        /// </summary>
        public ControlCalendarItems ControlCalendarItems
        {
            get { return m_controlCalendarItems; }
        }

        /// <summary>
        /// Gets the details pane, which shows the selected event, task, note or contact.
        /// </summary>
        public ControlDetails DetailsPane
        {
            get { return m_controlDetails; }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Enables the Delete command when something deletable is selected.
        /// </summary>
        public void UpdateDeleteEnabled()
        {
            if (this.ultraToolbarsManager.Tools.Exists("Delete"))
            {
                this.ultraToolbarsManager.Tools["Delete"].SharedProps.Enabled =
                    m_calendarInfo.SelectedAppointments.Count > 0 || m_controlCalendarItems.SelectedCalendar != null;
            }
        }

        #endregion
    }
}
