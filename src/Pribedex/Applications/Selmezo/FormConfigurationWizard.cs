/*
 * Runs a tab-based setup wizard whose Back and Next buttons step through whichever tabs are left
 * after the constructor removes some of them. The constructor reads the license status, removes
 * the pages it does not use, and keeps the proxy page only when a test download fails. The
 * tab-change handler is the hub for each page: it sets the title, the help page name and the
 * button layout, and it prepares the controls that page needs. Proxy settings are saved when the
 * user leaves the proxy page or closes the form on it. Google calendars chosen on their page are
 * created locally and synchronized when the user presses Next or Finish there. The Google page
 * control is only built in the Load handler, so calendars cannot be added before the form has
 * loaded.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Net;
using Pribedex.Applications.Selmezo.Data;
using Infragistics.Win.UltraWinSchedule;
using Google.Apis.Calendar.v3.Data;

namespace Pribedex.Applications.Selmezo
{
    public partial class FormConfigurationWizard : LocalizableForm
    {
        #region Constants

        /// <summary>
        /// Tab keys assigned to the tabs in InitializeComponent; the constructor removes tabs by
        /// these keys and the tab-change switch branches on them, so renaming one here renames it
        /// everywhere.
        /// </summary>
        private const string TAB_WELCOME = "WELCOME";
        private const string TAB_UPGRADE = "UPGRADE";
        private const string TAB_THEME = "THEME";
        private const string TAB_PROXY_SETTINGS = "PROXY";
        private const string TAB_ADD_GOOGLE_CALENDER = "GOOGLE";
        private const string TAB_ADD_EXCHANGE_CALENDER = "EXCHANGE";
        private const string TAB_ADD_PUBLIC_CALENDAR = "PUBLIC";
        private const string TAB_EMAIL_SETTINGS = "EMAIL";
        private const string TAB_TEXT_MESSAGE_SETTINGS = "TEXT_MESSAGE";
        private const string TAB_EVENT_DEFAULTS = "DEFAULTS";
        private const string TAB_PURCHASE = "PURCHASE";

        #endregion Constants

        #region Member Variables

        /// <summary>
        /// Help page name passed to Utilities.ShowHelp; the tab-change handler sets it, and it
        /// stays empty until that handler has run for a tab.
        /// </summary>
        private string m_helpUrl = "";
        /// <summary>
        /// Set from the license status in the constructor; on the purchase tab it chooses between
        /// the thank-you panel and the purchase panel.
        /// </summary>
        private bool m_registered = false;
        /// <summary>
        /// Becomes true once the event-defaults tab has been shown.
        /// </summary>
        private bool m_saveEventDefaults = false;

        #endregion Member Variables

        #region Constructor

        /// <summary>
        /// InitializeComponent must run first, because every later step reads the controls and tabs
        /// it creates.
        /// </summary>
        public FormConfigurationWizard()
        {
            InitializeComponent();

            InitializeStrings();
            controlWizardUpgrade.MainForm = Utilities.MainForm;

            // The three registered statuses, including those with a missing or expired contract,
            // all count as registered; every other status counts as unregistered.
            switch (Utilities.GetLicenseStatus())
            {
                case LicenseStatusEnum.LICENSE_REGISTERED:
                case LicenseStatusEnum.LICENSE_REGISTERED_MISSING_CONTRACT:
                case LicenseStatusEnum.LICENSE_REGISTERED_EXPIRED_CONTRACT:
                    m_registered = true;
                    break;
                default:
                    m_registered = false;
                    break;

            }

            // Remove unused tabs
            this.ultraTabControl.Tabs.Remove(ultraTabControl.Tabs[TAB_WELCOME]);
            // Tabs are removed by key, so the remaining ones keep their designer order: Upgrade,
            // Proxy (only if needed), Google, Public, at indices 0 to 3 (or 0 to 2 without Proxy).
            this.ultraTabControl.Tabs.Remove(ultraTabControl.Tabs[TAB_THEME]);
            this.ultraTabControl.Tabs.Remove(ultraTabControl.Tabs[TAB_EMAIL_SETTINGS]);
            this.ultraTabControl.Tabs.Remove(ultraTabControl.Tabs[TAB_TEXT_MESSAGE_SETTINGS]);
            this.ultraTabControl.Tabs.Remove(ultraTabControl.Tabs[TAB_EVENT_DEFAULTS]);
            this.ultraTabControl.Tabs.Remove(ultraTabControl.Tabs[TAB_PURCHASE]);

            // IsProxyNeeded performs a synchronous download, so the constructor blocks until it
            // finishes or fails.
            if (!IsProxyNeeded())
            {
                this.ultraTabControl.Tabs.Remove(ultraTabControl.Tabs[TAB_PROXY_SETTINGS]);
            }

            // Removing until exchange support is complete.
            this.ultraTabControl.Tabs.Remove(ultraTabControl.Tabs[TAB_ADD_EXCHANGE_CALENDER]);

            // Force white for editors on dark themes.
            if (Utilities.ForceWhiteEditorLabels())
            {
                // Applies only to the title label; ThemeSelected repeats this check when the theme
                // changes later.
                this.ultraLabelTitle.Appearance.ForeColor = Color.White;
            }

        }

        #endregion Constructor

        #region IsProxyNeeded

        /// <summary>
        /// Returns false only when the download completes without an exception; any exception, such
        /// as a connection or proxy failure, is swallowed and leaves the result true.
        /// </summary>
        private bool IsProxyNeeded()
        {
            // Determine if a proxy is needed for internet connection

            bool p = true;
            try
            {
                // GetTempFileName already creates an empty file at this path, so the File.Exists
                // check that follows passes whenever DownloadFile returns without throwing.
                string path = Path.GetTempFileName();
                using (System.Net.WebClient wc = new System.Net.WebClient())
                {
                    wc.DownloadFile("http://www.reminder-vendor.example", path);
                    if (File.Exists(path))
                    {
                        p = false;
                        File.Delete(path);
                    }
                }

            }
            catch (Exception) { }

            return p;
        }

        #endregion IsProxyNeeded

        #region Dispose

        /// <summary>
        /// The unsubscriptions work even though each uses a new delegate, because C# delegate
        /// equality compares the target and the method. Any error while unsubscribing is ignored,
        /// so disposal of the components and of the base form still runs.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            try
            {
                // Unsubscribe from Events
                this.ultraButtonHelp.Click -= new EventHandler(ultraButtonHelp_Click);
                this.ultraButtonFinish.Click -= new EventHandler(ultraButtonFinish_Click);
                this.ultraButtonBack.Click -= new EventHandler(ultraButtonBack_Click);
                this.ultraButtonNext.Click -= new EventHandler(ultraButtonNext_Click);
                this.controlWizardDefaults.NameChanged -= new EventHandler(controlWizardDefaults_NameChanged);
                this.controlWizardDefaults.AppearanceChanged -= new EventHandler(controlWizardDefaults_AppearanceChanged);

                this.FormClosed -= new FormClosedEventHandler(FormConfigurationWizard_FormClosed);
                this.KeyDown -= new KeyEventHandler(FormConfigurationWizard_KeyDown);
            }
            catch { }

            // Components are disposed only on an explicit Dispose, not from a finalizer.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion Dispose

        #region InitializeStrings

        /// <summary>
        /// Until SR is initialized, the designer's English texts stay on the buttons, the title and
        /// the caption.
        /// </summary>
        protected override void InitializeStrings()
        {
            if (SR.IsInitialized)
            {
                this.ultraButtonHelp.Text = SR.GetString("HELP");
                this.ultraButtonFinish.Text = SR.GetString("FINISH");
                this.ultraButtonBack.Text = "< " + SR.GetString("BACK");
                this.ultraButtonNext.Text = SR.GetString("NEXT") + " >";
                // The upgrade prompt is used as the first title because the Upgrade tab is the
                // first tab left after the constructor's removals.
                this.ultraLabelTitle.Text = SR.GetString("PLEASE_CONSIDER_UPGRADING_TO_SELMEZO_PRO");
                this.Text = SR.GetString("SELMEZO_CONFIGURATION_WIZARD");
            }
        }

        #endregion InitializeStrings

        #region AddGoogleCalendars

        /// <summary>
        /// Creates a local calendar for each selected Google calendar that has no local counterpart
        /// yet, so entries that are already linked are skipped. A single try surrounds the loop, so
        /// an exception stops the remaining entries, shows the error, and leaves the calendars
        /// created so far in place.
        /// </summary>
        private void AddGoogleCalendars()
        {
            try
            {
                CalendarListEntry[] Calendars = controlWizardAddGoogleCalendar1.SelectedCalendars;



                foreach (CalendarListEntry calendarEntry in Calendars)
                {
                    // A null result means no local calendar is linked to this entry yet; only
                    // those entries reach the creation branch.
                    Owner ownerSource = GoogleCalendar.GetLocalCalendar(calendarEntry);
                    if (ownerSource == null)
                    {
                        string Name = calendarEntry.Summary;

                        // The Google read-only state becomes the Locked flag of the new calendar.
                        bool ReadOnly = GoogleCalendar.IsCalendarReadOnly(calendarEntry);


                        ownerSource = Utilities.MainForm.CreateNewCalendar(Name, SR.GetString("ADD_GOOGLE_CALENDAR"), false, false, true);
                        ownerSource.Locked = ReadOnly;
                        // The sync settings are attached to the calendar data of the new owner.
                        // The Google calendar Id becomes the sync address, which links the two.
                        CalendarData calendarData = Utilities.GetCalendarData(ownerSource);
                        calendarData.GoogleSync = new GoogleSyncSettings();
                        calendarData.GoogleSync.CalendarAddress = calendarEntry.Id;
                        calendarData.GoogleSync.ApplyDefaultsToNewEvents = true;
                        calendarData.GoogleSync.IncludeReminders = true;
                        calendarData.GoogleSync.LastSyncTicks = -1;
                        calendarData.GoogleSync.SyncDirection = 0;
                        calendarData.GoogleSync.Frequency = "Automatically";

                        // Set color from google
                        Infragistics.Win.AppearanceBase appearance = ownerSource.HeaderAppearance;


                        // Colors are applied only when Google supplies them; otherwise the header
                        // keeps the default appearance of the new calendar.
                        if (!String.IsNullOrEmpty(calendarEntry.BackgroundColor))
                        {
                            appearance.BackColor = ColorTranslator.FromHtml(calendarEntry.BackgroundColor);
                            // The second gradient color is the background color passed through
                            // ModifyBrightness with a factor of 0.80, which forms the vertical
                            // gradient set below.
                            appearance.BackColor2 = RGBHSL.ModifyBrightness(appearance.BackColor, .80f);
                        }

                        if (!String.IsNullOrEmpty(calendarEntry.ForegroundColor))
                        {
                            appearance.ForeColor = ColorTranslator.FromHtml(calendarEntry.ForegroundColor);
                        }

                        appearance.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;

                        // The calendar list is refreshed before the sync starts, so the new colors
                        // show in the list.
                        Utilities.MainForm.UpdateCalendarListAppearance();

                        // Perform synchronize
                        Utilities.MainForm.Synchronizer.SyncWithGoogle(ownerSource);
                    }
                }
            }
            catch (Exception ee)
            {
                ErrorHandler.DisplayError(ee);
            }
        }

        #endregion AddGoogleCalendars

        #region ultraButtonNext_Click

        /// <summary>
        /// Calendars are added before moving on, so Next from the Google page commits its selection
        /// just as Finish does.
        /// </summary>
        private void ultraButtonNext_Click(object sender, EventArgs e)
        {
            try
            {
                if (ultraTabControl.SelectedTab.Key == TAB_ADD_GOOGLE_CALENDER)
                {
                    // Add any new Calendars selected on this page
                    AddGoogleCalendars();
                }


                // For example, with Proxy kept, Next on Upgrade (index 0) selects index 1. At the
                // last index, i equals Tabs.Count and nothing changes.
                int i = ultraTabControl.SelectedTab.Index + 1;
                if (i < ultraTabControl.Tabs.Count)
                {
                    // Both the active and the selected tab are set, so the focus and the shown
                    // page stay together; setting the selection raises SelectedTabChanged.
                    ultraTabControl.ActiveTab = ultraTabControl.Tabs[i];
                    ultraTabControl.SelectedTab = ultraTabControl.Tabs[i];
                }
            }
            catch (Exception ee)
            {
                ErrorHandler.DisplayError(ee);
            }
        }

        #endregion ultraButtonNext_Click

        #region ultraButtonBack_Click

        private void ultraButtonBack_Click(object sender, EventArgs e)
        {
            try
            {
                // On the first tab, i is -1, so Back does nothing.
                int i = ultraTabControl.SelectedTab.Index - 1;
                if (i >= 0)
                {
                    ultraTabControl.ActiveTab = ultraTabControl.Tabs[i];
                    ultraTabControl.SelectedTab = ultraTabControl.Tabs[i];
                }
            }
            catch (Exception ee)
            {
                ErrorHandler.DisplayError(ee);
            }
        }

        #endregion ultraButtonBack_Click

        #region controlWizardDefaults_AppearanceChanged

        private void controlWizardDefaults_AppearanceChanged(object sender, EventArgs e)
        {
            try
            {
                // Pushes the appearance of the calendar that the defaults page is editing to the
                // main form.
                Utilities.MainForm.UpdateCalendarAppearance(controlWizardDefaults.Calendar, true);
            }
            catch (Exception ee)
            {
                ErrorHandler.DisplayError(ee);
            }
        }

        #endregion controlWizardDefaults_AppearanceChanged

        #region controlWizardDefaults_NameChanged

        private void controlWizardDefaults_NameChanged(object sender, EventArgs e)
        {
            try
            {
                // Rebuilds the main calendar list so that a renamed calendar shows its new name.
                Utilities.MainForm.UpdateCalendarList();
            }
            catch (Exception ee)
            {
                ErrorHandler.DisplayError(ee);
            }
        }

        #endregion controlWizardDefaults_NameChanged

        #region FormConfigurationWizard_FormClosed

        private void FormConfigurationWizard_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                // Closing while on the proxy page saves its settings here, because the tab-change
                // handler saves them only when the user leaves that page.
                if (ultraTabControl.SelectedTab.Key == TAB_PROXY_SETTINGS)
                {
                    // Save proxy settings
                    this.controlWizardProxy.SaveSettings();
                }
            }
            catch (Exception ee)
            {
                ErrorHandler.DisplayError(ee);
            }
        }

        #endregion FormConfigurationWizard_FormClosed

        #region ultraButtonFinish_Click

        private void ultraButtonFinish_Click(object sender, EventArgs e)
        {
            try
            {
                // Calendars are added before Close, so Escape, which calls this handler, also
                // commits the Google selection.
                if (ultraTabControl.SelectedTab.Key == TAB_ADD_GOOGLE_CALENDER)
                {
                    // Add any new Calendars selected on this page
                    AddGoogleCalendars();
                }

                this.Close();
            }
            catch (Exception ee)
            {
                ErrorHandler.DisplayError(ee);
            }
        }

        #endregion ultraButtonFinish_Click

        #region ultraButtonHelp_Click

        private void ultraButtonHelp_Click(object sender, EventArgs e)
        {
            try
            {
                Utilities.ShowHelp(this, m_helpUrl);
            }
            catch (Exception ee)
            {
                ErrorHandler.DisplayError(ee);
            }
        }

        #endregion ultraButtonHelp_Click

        #region FormConfigurationWizard_KeyDown

        /// <summary>
        /// KeyPreview is set in the designer, so these keys reach the form even while a child
        /// control has focus.
        /// </summary>
        private void FormConfigurationWizard_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F1)
            {
                ultraButtonHelp_Click(sender, null);
            }
            else if (e.KeyCode == Keys.Escape)
            {
                // Escape is routed through Finish rather than a bare Close, so the Google page's
                // additions happen there too.
                ultraButtonFinish_Click(this, null);
            }
        }

        #endregion FormConfigurationWizard_KeyDown

        #region ultraTabControl_SelectedTabChanged

        /// <summary>
        /// Every change first shows both buttons and lays them out again, then the case for the new
        /// tab hides or moves them as it needs.
        /// </summary>
        private void ultraTabControl_SelectedTabChanged(object sender, Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventArgs e)
        {
            try
            {
                ultraButtonBack.Visible = true;
                ultraButtonNext.Visible = true;
                // With the designer sizes, Next.Left 100 minus Back.Width 85 minus 6 gives 9,
                // which is Back's designer position; the public-calendars and purchase cases move
                // Back to 100, into Next's hidden place.
                ultraButtonBack.Left = ultraButtonNext.Left - ultraButtonBack.Width - 6;

                // PreviousSelectedTab can be null when there was no prior selection, so the
                // null-conditional access avoids a null reference here.
                if (e.PreviousSelectedTab?.Key == TAB_PROXY_SETTINGS)
                {
                    // Save proxy settings
                    this.controlWizardProxy.SaveSettings();
                }

                // A key that matches no case leaves the title and the help page unchanged.
                switch (e.Tab.Key)
                {
                    case TAB_WELCOME:
                        ultraLabelTitle.Text = SR.GetString("WELCOME_TO_THE_SELMEZO_CONFIGURATION_WIZARD");
                        ultraButtonBack.Visible = false;
                        m_helpUrl = "wizardwelcome.html";
                        break;

                    case TAB_UPGRADE:
                        ultraLabelTitle.Text = SR.GetString("PLEASE_CONSIDER_UPGRADING_TO_SELMEZO_PRO");
                        ultraButtonBack.Visible = false;
                        m_helpUrl = "wizardwelcome.html";
                        break;

                    case TAB_THEME:
                        ultraLabelTitle.Text = SR.GetString("WHICH_COLOR_DO_YOU_LIKE");
                        m_helpUrl = "wizardwelcome.html";
                        break;

                    case TAB_PROXY_SETTINGS:
                        ultraLabelTitle.Text = SR.GetString("CONFIGURE_PROXY_SERVER_SETTINGS");
                        m_helpUrl = "wizardproxy.html";
                        break;

                    case TAB_ADD_GOOGLE_CALENDER:
                        ultraLabelTitle.Text = SR.GetString("ADD_GOOGLE_CALENDAR");
                        m_helpUrl = "wizardcalendars.html";
                        break;

                    case TAB_ADD_EXCHANGE_CALENDER:
                        ultraLabelTitle.Text = SR.GetString("ADD_EXCHANGE_SERVER_CALENDAR");
                        m_helpUrl = "wizardcalendars.html";
                        break;


                    case TAB_ADD_PUBLIC_CALENDAR:
                        ultraLabelTitle.Text = SR.GetString("ADD_PUBLIC_CALENDARS_AND_HOLIDAYS");
                        // The main form's calendar data and synchronizer are handed to the control
                        // each time this tab is entered, and then the list is rebuilt, so it
                        // reflects calendars added on earlier pages.
                        controlWizardAddCalendars.CalendarInfo = Utilities.MainForm.CalendarInfo;
                        controlWizardAddCalendars.Synchronizer = Utilities.MainForm.Synchronizer;
                        controlWizardAddCalendars.UpdateCalendarList();
                        m_helpUrl = "wizardcalendars.html";
                        // This is the last tab left after the constructor's removals, so Next is
                        // hidden and Finish shown in its place.
                        ultraButtonBack.Left = ultraButtonNext.Left;
                        ultraButtonFinish.Visible = true;
                        ultraButtonNext.Visible = false;
                        break;

                    case TAB_EMAIL_SETTINGS:
                        ultraLabelTitle.Text = SR.GetString("SETUP_SELMEZO_TO_SEND_EMAIL_REMINDERS");
                        m_helpUrl = "wizardemail.html";
                        break;

                    case TAB_TEXT_MESSAGE_SETTINGS:
                        ultraLabelTitle.Text = SR.GetString("SETUP_SELMEZO_TO_SEND_TEXT_MESSAGE_REMINDERS");
                        m_helpUrl = "wizardtextmessage.html";
                        break;

                    case TAB_EVENT_DEFAULTS:
                        ultraLabelTitle.Text = SR.GetString("CONFIGURE_DEFAULT_EVENT_AND_REMINDER_SETTINGS");
                        UltraCalendarInfo calendarInfo = Utilities.MainForm.CalendarInfo;
                        // Takes the first owner that is not the unassigned owner, has a non-empty
                        // name and carries serializable calendar data; if none qualifies, the
                        // control's Calendar stays as it was, which the designer sets to null.
                        foreach (Owner o in calendarInfo.Owners)
                        {
                            if (o != calendarInfo.Owners.UnassignedOwner && o != null
                                && o.Name.Length > 0
                                    && o.Tag is Pribedex.Applications.Selmezo.Data.SerializableCalendarData)
                            {
                                controlWizardDefaults.Contacts = Utilities.MainForm.Contacts;
                                controlWizardDefaults.Calendar = o;
                                break;
                            }
                        }
                        m_helpUrl = "wizarddefaults.html";
                        m_saveEventDefaults = true;
                        break;

                    // Only one of the two panels is made visible; both start hidden or behind each
                    // other on the same page, and the license status chosen in the constructor
                    // decides which.
                    case TAB_PURCHASE:
                        ultraButtonBack.Left = ultraButtonNext.Left;
                        ultraButtonNext.Visible = false;
                        if (m_registered)
                        {
                            ultraLabelTitle.Text = SR.GetString("THANK_YOU_EXCLAMATION");
                            controlWizardThankYou.Visible = true;
                        }
                        else
                        {
                            ultraLabelTitle.Text = SR.GetString("VIEW_PURCHASING_INFORMATION");
                            controlWizardPurchase.Visible = true;
                        }
                        m_helpUrl = "wizardpurchase.html";
                        break;
                }
            }
            catch (Exception ee)
            {        
                ErrorHandler.DisplayError(ee);
            }
        }

        #endregion ultraTabControl_SelectedTabChanged

        #region FormConfigurationWizard_Load

        private void FormConfigurationWizard_Load(object sender, EventArgs e)
        {
            // The Google page control is built and placed on page 5 only here, so
            // AddGoogleCalendars depends on Load having run; the sizes and padding match the
            // Exchange page control.
            this.controlWizardAddGoogleCalendar1 = new ControlWizardAddGoogleCalendar();

            //
            // controlWizardAddGoogleCalendar1
            // 
            this.controlWizardAddGoogleCalendar1.BackColor = System.Drawing.Color.Transparent;
            this.controlWizardAddGoogleCalendar1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.controlWizardAddGoogleCalendar1.Location = new System.Drawing.Point(0, 0);
            this.controlWizardAddGoogleCalendar1.MaximumSize = new System.Drawing.Size(742, 441);
            this.controlWizardAddGoogleCalendar1.MinimumSize = new System.Drawing.Size(742, 441);
            this.controlWizardAddGoogleCalendar1.Name = "controlWizardAddGoogleCalendar1";
            this.controlWizardAddGoogleCalendar1.Padding = new System.Windows.Forms.Padding(0, 12, 0, 0);
            this.controlWizardAddGoogleCalendar1.Size = new System.Drawing.Size(742, 441);
            this.controlWizardAddGoogleCalendar1.TabIndex = 3;
            // 
            // ultraTabPageControl5 (TAB_ADD_GOOGLE_CALENDER)
            // 
            this.ultraTabPageControl5.Controls.Add(this.controlWizardAddGoogleCalendar1);
        }

        #endregion FormConfigurationWizard_Load

        #region controlWizardAppearanceTheme_ThemeSelected

        /// <summary>
        /// Runs after a theme is chosen. It sets the title color to white or resets it to the
        /// default, so switching from a dark theme to a light one undoes the white set earlier.
        /// </summary>
        private void controlWizardAppearanceTheme_ThemeSelected(object sender, EventArgs e)
        {
            try
            {
                // Force white for editors on dark themes.
                if (Utilities.ForceWhiteEditorLabels())
                {
                    this.ultraLabelTitle.Appearance.ForeColor = Color.White;
                }
                else
                {
                    this.ultraLabelTitle.Appearance.ResetForeColor();
                }
            }
            catch (Exception ee)
            {
                ErrorHandler.DisplayError(ee);
            }
        }

        #endregion controlWizardAppearanceTheme_ThemeSelected
    }
}
