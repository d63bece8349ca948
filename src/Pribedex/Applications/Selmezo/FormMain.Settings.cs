using System;
using System.Net;
using System.Windows.Forms;

namespace Pribedex.Applications.Selmezo
{
    /// <summary>
    /// The main window's members that rest on the program settings: the data folder, the
    /// calendar new items go to, the global hot keys and the proxy.
    /// </summary>
    public partial class FormMain
    {
        #region Joining pieces

        partial void GetDataFolder(ref string folder)
        {
            folder = ProgramSettings.SaveDataLocation;
        }

        partial void GetSelectedCalendarName(ref string name)
        {
            name = ProgramSettings.SelectedCalendarName;
        }

        partial void SetSelectedCalendarName(string name)
        {
            ProgramSettings.SelectedCalendarName = name;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets the global hot key that shows the main window.
        /// </summary>
        public Shortcut GlobalHotKeyMainWindow
        {
            get { return (Shortcut)ProgramSettings.HotkeyMainWindow; }
            set { ProgramSettings.HotkeyMainWindow = (int)value; }
        }

        /// <summary>
        /// Gets or sets the global hot key that shows the full desktop calendar.
        /// </summary>
        public Shortcut GlobalHotKeyDesktopCalendarFull
        {
            get { return (Shortcut)ProgramSettings.HotkeyDesktopCalendarFull; }
            set { ProgramSettings.HotkeyDesktopCalendarFull = (int)value; }
        }

        /// <summary>
        /// Gets or sets the global hot key that shows the mini desktop calendar.
        /// </summary>
        public Shortcut GlobalHotKeyDesktopCalendarMini
        {
            get { return (Shortcut)ProgramSettings.HotkeyDesktopCalendarMini; }
            set { ProgramSettings.HotkeyDesktopCalendarMini = (int)value; }
        }

        /// <summary>
        /// Gets or sets the global hot key that creates a new event.
        /// </summary>
        public Shortcut GlobalHotKeyNewEvent
        {
            get { return (Shortcut)ProgramSettings.HotkeyNewEvent; }
            set { ProgramSettings.HotkeyNewEvent = (int)value; }
        }

        /// <summary>
        /// Gets or sets the global hot key that creates a new contact.
        /// </summary>
        public Shortcut GlobalHotKeyNewContact
        {
            get { return (Shortcut)ProgramSettings.HotkeyNewContact; }
            set { ProgramSettings.HotkeyNewContact = (int)value; }
        }

        /// <summary>
        /// Gets or sets the global hot key that dismisses all reminders.
        /// </summary>
        public Shortcut GlobalHotKeyDismissAllReminders
        {
            get { return (Shortcut)ProgramSettings.HotkeyDismissAllReminders; }
            set { ProgramSettings.HotkeyDismissAllReminders = (int)value; }
        }

        /// <summary>
        /// Gets or sets the global hot key that opens the search.
        /// </summary>
        public Shortcut GlobalHotKeySearch
        {
            get { return (Shortcut)ProgramSettings.HotkeySearch; }
            set { ProgramSettings.HotkeySearch = (int)value; }
        }

        #endregion

        #region Settings

        /// <summary>
        /// Applies the saved proxy as the main window loads, before anything it starts goes to the
        /// web (the proxy page says a change may need a restart: the setting is read at start).
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            try
            {
                InitializeProxy();
                LoadAppearanceTheme(ProgramSettings.ThemeFile);
                // With a database server set, the shared database connects and starts polling it.
                if (ProgramSettings.DatabaseServerName.Length > 0) _ = Database.Instance;
            }
            catch (Exception ex)
            {
                ErrorHandler.StackError(ex);
            }
            base.OnLoad(e);
        }

        /// <summary>
        /// Applies the proxy of the settings to the program's web requests.
        /// </summary>
        public void InitializeProxy()
        {
            if (!ProgramSettings.ProxyFlag || ProgramSettings.ProxyUsesIE)
            {
                WebRequest.DefaultWebProxy = WebRequest.GetSystemWebProxy();
                return;
            }

            // The server may be typed with its scheme ("http://proxy"), as the settings page's test
            // takes it, or without.
            string server = ProgramSettings.ProxyServer.Contains("://") ? ProgramSettings.ProxyServer : "http://" + ProgramSettings.ProxyServer;
            WebProxy proxy = new WebProxy(new UriBuilder(server) { Port = (int)ProgramSettings.ProxyPort }.Uri);
            if (ProgramSettings.ProxyAuthenticationFlag)
            {
                proxy.Credentials = new NetworkCredential(ProgramSettings.ProxyUsername,
                    Pribedex.Utilities.Licensing.Encryption.EncryptDecrypt(ProgramSettings.ProxyEncryptedPassword, Utilities.LicenseUtil.SystemKey, false));
            }
            WebRequest.DefaultWebProxy = proxy;
        }

        #endregion
    }
}
