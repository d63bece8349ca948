using System;
using System.Windows.Forms;
using Infragistics.Win.UltraWinSchedule;
using Infragistics.Win.UltraWinToolbars;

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

        /// <summary>The keys of the pane's context menus: on a calendar and on a group (or no node).</summary>
        private const string CALENDAR_MENU = "Calendar Menu";
        private const string CALENDAR_GROUP_MENU = "Calendar Group Menu";

        /// <summary>The main window's calendar commands each context menu offers.</summary>
        private static readonly string[] CALENDAR_COMMANDS = { "New Calendar", "Calendar Properties", "Merge Calendars", "Delete" };
        private static readonly string[] CALENDAR_GROUP_COMMANDS = { "New Calendar", "New Group", "Merge Calendars" };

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
                m_controlCalendarItems.ViewTypeChanged += new EventHandler(controlCalendarItems_ViewTypeChanged);
                m_controlCalendarItems.SelectedCategoryChanged += new EventHandler(controlCalendarItems_SelectedCalendarChanged);
                m_controlCalendarItems.SelectedPriorityChanged += new EventHandler(controlCalendarItems_SelectedCalendarChanged);
                m_controlCalendarItems.SelectedLocationChanged += new EventHandler(controlCalendarItems_SelectedCalendarChanged);
                m_controlCalendarItems.CategoryVisibilityChanged += new EventHandler(controlCalendarItems_CalendarVisibilityChanged);
                m_controlCalendarItems.PriorityVisibilityChanged += new EventHandler(controlCalendarItems_CalendarVisibilityChanged);
                m_controlCalendarItems.LocationVisibilityChanged += new EventHandler(controlCalendarItems_CalendarVisibilityChanged);
                m_controlCalendarItems.DoubleClickCalendar += delegate { ProcessPaneCommand("Calendar Properties"); };
                m_controlCalendarItems.DoubleClickCategory += delegate { ProcessPaneCommand("Categories"); };
                m_controlCalendarItems.DoubleClickPriority += delegate { ProcessPaneCommand("Priorities"); };
                m_controlCalendarItems.DoubleClickLocation += delegate { ProcessPaneCommand("Locations"); };
                m_controlCalendarItems.RightClickCalendarName += delegate { ShowCalendarMenu(CALENDAR_MENU, CALENDAR_COMMANDS); };
                m_controlCalendarItems.RightClickCalendarGroup += delegate { ShowCalendarMenu(CALENDAR_GROUP_MENU, CALENDAR_GROUP_COMMANDS); };
                ButtonTool newGroup = new ButtonTool("New Group");
                newGroup.SharedProps.Caption = GetText("NEW_GROUP", "New Group");
                this.ultraToolbarsManager.Tools.Add(newGroup);
                this.CalendarListChanged += new EventHandler(calendarList_Changed);

                this.Controls.Add(m_controlCalendarItems);
                m_controlCalendarItems.UpdateCalendars();
                m_controlCalendarItems.UpdateCategories();
                m_controlCalendarItems.UpdatePriorities();
                m_controlCalendarItems.UpdateLocations();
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

        /// <summary>
        /// Opens a context menu of the calendar list pane (or of a list's item row), made at its first use from the main
        /// window's existing command tools (their clicks go to the menus' own handlers).
        /// </summary>
        /// <param name="key">The key of the menu.</param>
        /// <param name="commands">The keys of the command tools it holds.</param>
        private void ShowCalendarMenu(string key, string[] commands)
        {
            if (!this.ultraToolbarsManager.Tools.Exists(key))
            {
                PopupMenuTool menu = new PopupMenuTool(key);
                this.ultraToolbarsManager.Tools.Add(menu);
                foreach (string command in commands)
                {
                    if (this.ultraToolbarsManager.Tools.Exists(command))
                    {
                        menu.Tools.AddTool(command);
                    }
                }
            }
            this.ultraToolbarsManager.ShowPopup(key, m_controlCalendarItems);
        }

        /// <summary>
        /// Answers a double-click in the pane with the Tools menu command of the same screen.
        /// </summary>
        private void ProcessPaneCommand(string key)
        {
            try
            {
                ProcessItemToolClick(key);
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }

        #endregion

        #region Event Handlers

        private void controlCalendarItems_ViewTypeChanged(object sender, EventArgs e)
        {
            // The views colour items by the list shown in the pane (read by the draw filters).
            ProgramSettings.CalendarItemViewType = (CalendarItemViewType)Enum.Parse(typeof(CalendarItemViewType), m_controlCalendarItems.DisplayType.ToString());
            UpdateDisplayType(true);
        }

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
