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

        /// <summary>The desktop calendar's pane layout file, in the settings folder.</summary>
        public const string DESKTOP_CALENDAR_LAYOUT_FILE = "DesktopCalendarLayout.xml";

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
                    // Where the user left it (its Move and Resize save the place for the screen it was on).
                    System.Drawing.Rectangle place = ProgramSettings.GetDesktopCalendarRect(System.Windows.Forms.Screen.FromPoint(new System.Drawing.Point(ProgramSettings.DesktopCalendarLeft, ProgramSettings.DesktopCalendarTop)).WorkingArea);
                    if (place.Width > 0 && place.Height > 0)
                    {
                        m_desktopCalendar.Bounds = place;
                    }
                    m_desktopCalendar.DockingFile = System.IO.Path.Combine(ProgramSettings.SettingsFolder, DESKTOP_CALENDAR_LAYOUT_FILE);
                    m_desktopCalendar.MainForm = this;
                    m_desktopCalendar.CalendarInfo = m_calendarInfo;
                    m_desktopCalendar.SwitchToMiniMode += delegate { ShowDesktopCalendar(true); };
                    m_desktopCalendar.HideDesktopCalendar += delegate { HideDesktopCalendar(); };
                    m_desktopCalendar.ShowMainWindow += delegate { Show(); Activate(); };
                    m_desktopCalendar.RefreshWithCurrentOptions();
                    // Its Undo follows the main window's undo stack.
                    FormDesktopCalendar desktop = m_desktopCalendar;
                    UndoStack undoStack = Utilities.UndoStack;
                    EventHandler followUndo = delegate { desktop.UpdateUndo(undoStack); };
                    undoStack.EnableUndoChanged += followUndo;
                    desktop.Disposed += delegate { undoStack.EnableUndoChanged -= followUndo; };
                    desktop.UpdateUndo(undoStack);
                    // It goes with the main window, on the window's thread (nothing else closes it at exit).
                    this.Disposed += delegate { desktop.Dispose(); };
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
                    // Where the user left it (its Move saves the place; a place off the screen is moved when shown).
                    m_miniDesktopCalendar.Location = new System.Drawing.Point(ProgramSettings.DesktopCalendarMiniLeft, ProgramSettings.DesktopCalendarMiniTop);
                    m_miniDesktopCalendar.CalendarInfo = m_calendarInfo;
                    m_miniDesktopCalendar.SwitchToFullMode += delegate { ShowDesktopCalendar(false); };
                    m_miniDesktopCalendar.ShowMainWindow += delegate { Show(); Activate(); };
                    m_miniDesktopCalendar.RefreshWithCurrentOptions();
                }
                return m_miniDesktopCalendar;
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Shows the desktop calendar (View menu "Desktop Calendar") or its mini mode, hiding the other one.
        /// </summary>
        /// <param name="mini">Whether to show the mini desktop calendar.</param>
        public void ShowDesktopCalendar(bool mini)
        {
            ProgramSettings.DesktopCalendarEnabled = true;
            ProgramSettings.DesktopCalendarMiniMode = mini;
            System.Windows.Forms.Form other = mini ? (System.Windows.Forms.Form)m_desktopCalendar : m_miniDesktopCalendar;
            if (other != null && !other.IsDisposed)
            {
                other.Hide();
            }
            System.Windows.Forms.Form form = mini ? (System.Windows.Forms.Form)this.MiniDesktopCalendar : this.DesktopCalendar;
            form.Show();
            form.Activate();
            if (!mini)
            {
                // Made and shown, it is set up: its day count, tab, tooltip and place handlers run from now on.
                m_desktopCalendar.Initialized = true;
                // Shown, it lists the tasks and shows what the main window's status bar shows.
                m_desktopCalendar.RefreshTaskList();
                UpdateStatusBar();
            }
        }

        /// <summary>
        /// Hides the desktop calendar (its Hide button); while EnableHideDesktopMessage is set, the
        /// user confirms first (FormHideDesktopCalendar, whose "don't show again" clears the setting).
        /// </summary>
        public void HideDesktopCalendar()
        {
            if (ProgramSettings.EnableHideDesktopMessage)
            {
                using (FormHideDesktopCalendar message = new FormHideDesktopCalendar())
                {
                    if (message.ShowDialog(m_desktopCalendar) != System.Windows.Forms.DialogResult.OK)
                    {
                        return;
                    }
                }
            }
            ProgramSettings.DesktopCalendarEnabled = false;
            m_desktopCalendar.Hide();
        }

        /// <summary>
        /// Writes the desktop calendar's pane layout once it was shown (and so read its layout).
        /// </summary>
        private void SaveDesktopCalendarLayout()
        {
            if (m_desktopCalendar != null && !m_desktopCalendar.IsDisposed && m_desktopCalendar.IsHandleCreated)
            {
                m_desktopCalendar.SaveSettings(System.IO.Path.Combine(ProgramSettings.SettingsFolder, DESKTOP_CALENDAR_LAYOUT_FILE));
            }
        }

        #endregion
    }
}
