using System;
using System.Windows.Forms;
using Infragistics.Win.UltraWinSchedule;

namespace Pribedex.Applications.Selmezo
{
    /// <summary>
    /// The main window's calendar list pane (calendars, categories, priorities, locations) on
    /// the left.
    /// </summary>
    public partial class FormMain
    {
        #region Fields

        private ControlCalendarItems m_controlCalendarItems = null;

        #endregion

        #region Joining pieces

        partial void InitializeCalendarList()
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

                m_controlCalendarItems.SelectedCalendarChanged += new EventHandler(controlCalendarItems_SelectedCalendarChanged);
                m_controlCalendarItems.CalendarVisibilityChanged += new EventHandler(controlCalendarItems_CalendarVisibilityChanged);
                m_controlCalendarItems.DeleteCommanded += new EventHandler(controlCalendarItems_DeleteCommanded);
                this.CalendarListChanged += new EventHandler(calendarList_Changed);

                this.Controls.Add(m_controlCalendarItems);
                m_controlCalendarItems.UpdateCalendars();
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

        /// <summary>
        /// Adds an event calendar from the calendar list pane (undoable) and selects it there.
        /// </summary>
        /// <returns>The new calendar.</returns>
        public Owner AddCalendarFromPane()
        {
            Owner calendar = CreateNewCalendar(null, GetText("NEW_CALENDAR", "New Calendar"), false, false, true);
            m_controlCalendarItems.SelectedCalendar = calendar;
            return calendar;
        }

        /// <summary>
        /// Deletes the calendar selected in the calendar list pane and its items, as one undoable
        /// step.
        /// </summary>
        /// <param name="prompt">Whether the user confirms first.</param>
        /// <returns>True when the calendar was deleted.</returns>
        public bool DeleteSelectedCalendar(bool prompt)
        {
            Owner calendar = m_controlCalendarItems.SelectedCalendar;
            if (calendar == null || calendar.Locked)
            {
                return false;
            }
            if (prompt && FormMessageBox.Show(this, calendar.Name, GetText("DELETE_CALENDAR", "Delete calendar"), MessageBoxButtons.OKCancel, MessageBoxIcon.Question) != DialogResult.OK)
            {
                return false;
            }
            UndoDeleteCalendarGroup undo = new UndoDeleteCalendarGroup();
            Utilities.UndoStack.BeginEdit(undo);
            undo.DeleteCalendar(calendar);
            bool deleted = DeleteCalendar(calendar, false, true);
            Utilities.UndoStack.EndEdit();
            return deleted;
        }

        #endregion

        #region Event Handlers

        private void calendarList_Changed(object sender, EventArgs e)
        {
            if (m_controlCalendarItems != null)
            {
                m_controlCalendarItems.UpdateCalendars();
            }
        }

        private void controlCalendarItems_SelectedCalendarChanged(object sender, EventArgs e)
        {
            UpdateDeleteEnabled();
        }

        private void controlCalendarItems_CalendarVisibilityChanged(object sender, EventArgs e)
        {
            UpdateVisibleAppointments(true);
        }

        private void controlCalendarItems_DeleteCommanded(object sender, EventArgs e)
        {
            try
            {
                DeleteSelectedCalendar(true);
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }

        #endregion
    }
}
