using System;
using System.Windows.Forms;

namespace Pribedex.Applications.Selmezo
{
    /// <summary>
    /// The main window's task tray icon: with "Minimize to the task tray when closed" on, closing
    /// the window hides it to the tray (after the hide message, while that is on) instead of
    /// ending the program.
    /// </summary>
    public partial class FormMain
    {
        private NotifyIcon m_trayIcon = null;

        /// <summary>
        /// Gets the task tray icon (null until the window was first hidden to the tray).
        /// </summary>
        public NotifyIcon TrayIcon
        {
            get { return m_trayIcon; }
        }

        /// <summary>
        /// Answers a close by the user when the settings ask to minimize to the task tray: shows the
        /// hide message first while it is on (OK hides the window, Cancel keeps it open), then
        /// hides the window to the tray.
        /// </summary>
        /// <returns>True when the close is called off (the window hidden or kept open).</returns>
        private bool HideToTaskTray()
        {
            if (!ProgramSettings.MinimizeToTaskTrayWhenClosed)
            {
                return false;
            }
            if (ProgramSettings.EnableHideMainWindowMessage)
            {
                using (FormHideMainWindow message = new FormHideMainWindow())
                {
                    if (message.ShowDialog(this) != DialogResult.OK)
                    {
                        return true;
                    }
                }
            }

            if (m_trayIcon == null)
            {
                m_trayIcon = new NotifyIcon(this.components);
                m_trayIcon.DoubleClick += delegate { ShowFromTaskTray(); };
                // The tray menu: back to the window, or end the program (the main window has no
                // exit command of its own, and its close only hides it while this setting is on).
                ContextMenuStrip menu = new ContextMenuStrip(this.components);
                menu.Items.Add(GetText("SHOW_MAIN_SELMEZO_WINDOW", "Show main SelmeZo window"), null, delegate { ShowFromTaskTray(); });
                menu.Items.Add(GetText("QUIT", "Quit"), null, delegate { ExitAndUnload(); });
                m_trayIcon.ContextMenuStrip = menu;
            }
            m_trayIcon.Icon = this.Icon;
            // A tray tooltip holds at most 63 characters.
            m_trayIcon.Text = this.Text.Length > 63 ? this.Text.Substring(0, 63) : this.Text;
            m_trayIcon.Visible = true;
            Hide();
            return true;
        }

        /// <summary>
        /// Shows the window again from the task tray and takes the icon out of the tray.
        /// </summary>
        public void ShowFromTaskTray()
        {
            Show();
            if (this.WindowState == FormWindowState.Minimized)
            {
                this.WindowState = FormWindowState.Normal;
            }
            Activate();
            if (m_trayIcon != null)
            {
                m_trayIcon.Visible = false;
            }
        }
    }
}
