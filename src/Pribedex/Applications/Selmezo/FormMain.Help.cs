using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Windows.Forms;
using System.Xml;

namespace Pribedex.Applications.Selmezo
{
    /// <summary>
    /// The main window's Help menu (help topics, the update check, the upgrade screens, the About
    /// window) and the configuration wizard of the Tools menu, which also runs on a first start.
    /// </summary>
    public partial class FormMain
    {
        /// <summary>The commands added to the Help menu.</summary>
        private static readonly string[] HELP_COMMANDS = { "Help Topics", "Check for Updates", "Upgrade to Pro", "Upgrade to Ultimate", "About" };

        /// <summary>The command added to the Tools menu that opens the configuration wizard.</summary>
        private const string WIZARD_COMMAND = "Configuration Wizard";

        /// <summary>How long the update check waits for the update server, in milliseconds.</summary>
        private const int UPDATE_TIMEOUT = 15000;

        /// <summary>
        /// Adds the configuration wizard to the Tools menu and the help commands to the Help menu.
        /// </summary>
        partial void InitializeHelpCommands()
        {
            AddMenuCommands("Tools", WIZARD_COMMAND);
            AddMenuCommands("Help", HELP_COMMANDS);
        }

        /// <summary>
        /// Answers the Help menu's commands and the configuration wizard command.
        /// </summary>
        /// <param name="key">The tool key.</param>
        partial void ProcessHelpToolClick(string key)
        {
            switch (key)
            {
                case "Help Topics":
                    Utilities.ShowHelp(this, "index.html");
                    break;
                case "Check for Updates":
                    CheckForUpdates(false);
                    break;
                case "Upgrade to Pro":
                    using (FormAboutLite form = new FormAboutLite(this, FormAboutLite.UpgradeType.TO_PRO))
                    {
                        form.ShowDialog(this);
                    }
                    break;
                case "Upgrade to Ultimate":
                    ShowUpgradeToUltimateForm(this);
                    break;
                case "About":
                    ShowAbout();
                    break;
                case WIZARD_COMMAND:
                    ShowConfigurationWizard();
                    break;
            }
        }

        /// <summary>
        /// Runs what a program start shows once the window is up: the configuration wizard on a
        /// first start (until it has run once), the desktop calendar (full or mini) when it was open
        /// at the last exit, and the update check when the settings make it due.
        /// </summary>
        public void RunStartScreens()
        {
            try
            {
                if (!ProgramSettings.WizardExecuted)
                {
                    ShowConfigurationWizard();
                }
                if (ProgramSettings.DesktopCalendarEnabled)
                {
                    ShowDesktopCalendar(ProgramSettings.DesktopCalendarMiniMode);
                }
                if (IsUpdateCheckDue(DateTime.Now))
                {
                    CheckForUpdates(true);
                }
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }

        /// <summary>
        /// Opens the configuration wizard and records that it has run.
        /// </summary>
        public void ShowConfigurationWizard()
        {
            ProgramSettings.WizardExecuted = true;
            using (FormConfigurationWizard wizard = new FormConfigurationWizard())
            {
                wizard.ShowDialog(this);
            }
        }

        /// <summary>
        /// Opens the About window; when it asks to end the program (an expired trial), the program
        /// ends.
        /// </summary>
        public void ShowAbout()
        {
            bool exit;
            using (FormAboutPortable about = new FormAboutPortable(false))
            {
                about.ShowDialog(this);
                exit = about.ExitApplication;
            }
            if (exit)
            {
                ExitAndUnload();
            }
        }

        /// <summary>
        /// Gets a value indicating whether the automatic update check is due: it is on in the
        /// settings and, by their interval, the last check was long enough ago.
        /// </summary>
        /// <param name="now">The current time.</param>
        public static bool IsUpdateCheckDue(DateTime now)
        {
            if (!ProgramSettings.CheckForUpdates)
            {
                return false;
            }
            DateTime last = ProgramSettings.CheckForUpdatesMostRecent;
            switch (ProgramSettings.CheckForUpdatesWhen)
            {
                case "Daily":
                    return last.Date < now.Date;
                case "Weekly":
                    return last <= now.AddDays(-7);
                case "Monthly":
                    return last <= now.AddMonths(-1);
                default:
                    return true;
            }
        }

        /// <summary>
        /// Checks the update server (<see cref="ProgramSettings.UpdateServerAddress"/>) for newer
        /// versions beside the window and then shows the updater with them; when there are none or
        /// the server can't be reached, says so (unless quiet).
        /// </summary>
        /// <param name="quiet">True for the automatic check, which only shows newer versions.</param>
        public void CheckForUpdates(bool quiet)
        {
            SetCurrentStatus("Checking for updates");
            System.Threading.Tasks.Task.Run(() =>
            {
                List<VersionData> versions = null;
                Exception error = null;
                try
                {
                    versions = GetAvailableUpdates(ProgramSettings.UpdateServerAddress, Utilities.GetCurrentVersionString());
                }
                catch (Exception ex)
                {
                    error = ex;
                }
                if (!this.IsDisposed && this.IsHandleCreated)
                {
                    this.BeginInvoke(new Action(() => ShowUpdateResult(versions, error, quiet)));
                }
            });
        }

        /// <summary>
        /// Shows the result of an update check: the updater with the newer versions, or a message.
        /// </summary>
        private void ShowUpdateResult(List<VersionData> versions, Exception error, bool quiet)
        {
            SetCurrentStatus("Ready");
            string title = SR.GetString("SELMEZO_UPDATER");
            if (error != null)
            {
                if (!quiet)
                {
                    FormMessageBox.Show(this, "The update server (" + ProgramSettings.UpdateServerAddress + ") could not be reached:\n" + error.Message,
                        title, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                return;
            }
            ProgramSettings.CheckForUpdatesMostRecent = DateTime.Now;
            if (versions.Count == 0)
            {
                if (!quiet)
                {
                    FormMessageBox.Show(this, Utilities.GetProgramName() + " " + Utilities.GetCurrentVersionString() + " is the latest version.",
                        title, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                return;
            }
            using (FormCheckForUpdates form = new FormCheckForUpdates(this, versions))
            {
                form.ShowDialog(this);
            }
        }

        /// <summary>
        /// Reads the update server's version list and gives the versions newer than the current
        /// one, the latest first.
        /// </summary>
        /// <param name="address">The address of the version list.</param>
        /// <param name="currentVersion">The running version, e.g. "1.0.0".</param>
        /// <exception cref="WebException">The server can't be reached.</exception>
        public static List<VersionData> GetAvailableUpdates(string address, string currentVersion)
        {
            WebRequest request = WebRequest.Create(address);
            request.Timeout = UPDATE_TIMEOUT;
            string xml;
            using (WebResponse response = request.GetResponse())
            using (StreamReader reader = new StreamReader(response.GetResponseStream()))
            {
                xml = reader.ReadToEnd();
            }

            Version current = new Version(currentVersion);
            List<VersionData> versions = new List<VersionData>();
            foreach (VersionData version in ReadVersionList(xml))
            {
                Version release;
                if (Version.TryParse(version.Release, out release) && release > current)
                {
                    versions.Add(version);
                }
            }
            versions.Sort((a, b) => new Version(b.Release).CompareTo(new Version(a.Release)));
            return versions;
        }

        /// <summary>
        /// Reads a version list: &lt;versions&gt; with a &lt;version release="1.2.3" date="..."&gt;
        /// per release, holding a &lt;change&gt; per change.
        /// </summary>
        /// <param name="xml">The list.</param>
        public static List<VersionData> ReadVersionList(string xml)
        {
            XmlDocument document = new XmlDocument();
            document.LoadXml(xml);
            List<VersionData> versions = new List<VersionData>();
            foreach (XmlElement element in document.SelectNodes("/versions/version"))
            {
                VersionData version = new VersionData();
                version.Release = element.GetAttribute("release");
                version.Date = element.GetAttribute("date");
                version.Changes = new List<string>();
                foreach (XmlElement change in element.SelectNodes("change"))
                {
                    version.Changes.Add(change.InnerText);
                }
                versions.Add(version);
            }
            return versions;
        }
    }
}
