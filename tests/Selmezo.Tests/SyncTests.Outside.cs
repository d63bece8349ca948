/*
 * Drives the outside-calendar screens from the main window the way a user would. A menu command is
 * clicked, and a timer runs a step on each tick while the screen it opened shows, then closes that
 * screen. Where a screen is not shown, its private button handlers are invoked directly through
 * reflection. Public calendars come from a local HTTP server that the program reaches through its
 * proxy settings; these are saved first and put back in finally. Sign-ins to the calendar, task
 * and contact services fail, and the tests read the resulting error lines from an ErrorLog
 * listener.
 */
using System;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Windows.Forms;
using Infragistics.Win.UltraWinExplorerBar;
using Infragistics.Win.UltraWinSchedule;
using Pribedex.Applications.Selmezo;
using Pribedex.Applications.Selmezo.Data;
using Pribedex.Utilities.Licensing;
using Xunit;

namespace Selmezo.Tests
{
    /// <summary>
    /// Outside calendars as a new user meets them: two public calendars added one after the other,
    /// the sign-in of the calendar, task and contact services (which refuses here: the program
    /// holds no sign-in secrets), and a subscribed calendar's properties.
    /// </summary>
    public partial class SyncTests
    {
        /// <summary>
        /// Calls a private event handler of a screen as its control raises it.
        /// </summary>
        private static void Raise(object screen, string handler)
        {
            // The handler gets the screen as sender and empty event args, so it must take (object,
            // EventArgs); an exception thrown inside it arrives wrapped in a
            // TargetInvocationException.
            screen.GetType().GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(screen, new object[] { screen, EventArgs.Empty });
        }

        [Fact]
        public void AddPublicCalendars_EachCalendarAddedHasItsOwnPlaceInTheCalendarList()
        {
            // The licence, the default proxy and the proxy settings are all process-wide, so each
            // is kept here and restored in finally.
            LicenseUtil licence = Utilities.LicenseUtil;
            IWebProxy proxy = WebRequest.DefaultWebProxy;
            bool flag = ProgramSettings.ProxyFlag, usesIE = ProgramSettings.ProxyUsesIE, authentication = ProgramSettings.ProxyAuthenticationFlag;
            string server = ProgramSettings.ProxyServer;
            uint port = ProgramSettings.ProxyPort;
            using (new ErrorLog())
            using (LocalPublicCalendarServer calendars = new LocalPublicCalendarServer())
            using (FormMain main = new FormMain())
            {
                // These are the two calendar names that the local server's list offers.
                string[] names = { "Test Holidays", "Test Chess" };
                try
                {
                    Utilities.LicenseUtil = new LicenseUtil(1);
                    ProgramSettings.ProxyFlag = true;
                    ProgramSettings.ProxyUsesIE = false;
                    ProgramSettings.ProxyServer = "localhost";
                    ProgramSettings.ProxyPort = (uint)calendars.Port;
                    ProgramSettings.ProxyAuthenticationFlag = false;
                    // Applies the proxy settings just made, so the program's web requests go to
                    // the local server's port.
                    main.InitializeProxy();

                    // The list arrives from the server after the screen opens, so the step waits
                    // until both names are in its explorer bar. It then adds each calendar by
                    // making its item active and clicking the calendar button.
                    using (Drive<FormAddPublicCalendars>((screen, ticks) =>
                    {
                        UltraExplorerBarItem[] items = ((UltraExplorerBar)Find(screen, "ultraExplorerBar")).Groups.Cast<UltraExplorerBarGroup>()
                            .SelectMany(g => g.Items.Cast<UltraExplorerBarItem>()).Where(i => names.Contains(i.Key)).ToArray();
                        // Returning false keeps the timer polling; if the list never fills, Drive
                        // closes the screen after 200 shown ticks.
                        if (items.Length < names.Length)
                            return false;
                        foreach (UltraExplorerBarItem item in items)
                        {
                            item.Active = true;
                            ((Button)Find(screen, "ultraButtonCalendar")).PerformClick();
                        }
                        return true;
                    }))
                    {
                        // The timer ticks on the message loop while the command runs, and the
                        // using disposes it once the click has returned.
                        ClickMenu(main, "File", "Add Public Calendars");
                    }

                    foreach (string name in names)
                    {
                        // SingleOrDefault also fails the test if a name was added twice.
                        Owner added = main.CalendarInfo.Owners.Cast<Owner>().SingleOrDefault(o => o.Name == name);
                        Assert.NotNull(added);
                        // Each calendar needs its own node in the calendar pane, titled with its
                        // name; ?. turns a missing node into a null that fails the comparison.
                        Assert.Equal(name, main.ControlCalendarItems.GetCalendarNode(added)?.Text);
                    }
                }
                finally
                {
                    // Only the calendars with the test names are deleted. ToList copies them
                    // first, because deleting changes Owners.
                    foreach (Owner added in main.CalendarInfo.Owners.Cast<Owner>().Where(o => names.Contains(o.Name)).ToList())
                        main.DeleteCalendar(added, false, false);
                    Utilities.LicenseUtil = licence;
                    ProgramSettings.ProxyFlag = flag;
                    ProgramSettings.ProxyUsesIE = usesIE;
                    ProgramSettings.ProxyServer = server;
                    ProgramSettings.ProxyPort = port;
                    ProgramSettings.ProxyAuthenticationFlag = authentication;
                    WebRequest.DefaultWebProxy = proxy;
                }
            }
        }

        [Fact]
        public void AddGoogleTasks_TheSignInRefusesWithNoSecretsToSignInWith()
        {
            // The menus are captioned from the language file.
            TestLanguage.UseEnglish();
            // ErrorLog silences the error handler and records its trace lines for the whole test,
            // including while the window is built.
            using (ErrorLog log = new ErrorLog())
            using (FormMain main = new FormMain())
            {
                // The step does nothing and lets the screen close after its tenth shown tick,
                // about half a second at 50 ms a tick.
                using (Drive<FormAddGoogleTasks>((screen, ticks) => ticks >= 10))
                {
                    ClickMenu(main, "File", SR.GetString("ADD_GOOGLE_TASKS"));
                }

                // The failed sign-in is recorded as an InvalidOperationException whose message is
                // the language file's text.
                Assert.Contains("Selmezo: InvalidOperationException: " + SR.GetString("UNABLE_TO_CONNECT_TO_GOOGLE_CALENDAR"), log.Text);
            }
        }

        [Fact]
        public void CalendarProperties_GoogleSyncNowSignsInAndReportsTheRefusal()
        {
            TestLanguage.UseEnglish();
            using (ErrorLog log = new ErrorLog())
            using (FormMain main = new FormMain())
            {
                Owner calendar = main.CreateNewCalendar("Team " + Guid.NewGuid().ToString("N"), string.Empty, false, false, false);
                try
                {
                    // Sync settings with an address give Sync Now a calendar to sign in for. The
                    // dialog is never shown; only its handler runs.
                    Utilities.GetCalendarData(calendar).GoogleSync = new GoogleSyncSettings { CalendarAddress = "team@group.calendar" };
                    using (FormCalendarProperties form = new FormCalendarProperties(main, calendar))
                    {
                        Raise(form, "ultraButtonGoogleSyncNow_Click");
                    }

                    Assert.Contains("Selmezo: InvalidOperationException: Not signed in to the calendar service.", log.Text);
                }
                finally
                {
                    main.DeleteCalendar(calendar, false, false);
                }
            }
        }

        [Fact]
        public void SyncContactsWithGoogle_SyncNowSignsInAndReportsTheRefusal()
        {
            bool enabled = ProgramSettings.SyncContactsWithGoogle;
            try
            {
                using (ErrorLog log = new ErrorLog())
                using (FormMain main = new FormMain())
                {
                    using (Drive<FormSyncContactsWithGoogle>((screen, ticks) =>
                    {
                        // On the first shown tick the step enables sync and clicks Sync Now; after
                        // that it only waits for tick 10 to close the screen.
                        if (ticks == 1)
                        {
                            ((Infragistics.Win.UltraWinEditors.UltraCheckEditor)Find(screen, "ultraCheckEditorEnable")).Checked = true;
                            ((Button)Find(screen, "ultraButtonSyncNow")).PerformClick();
                        }
                        return ticks >= 10;
                    }))
                    {
                        ClickMenu(main, "Tools", "Sync Contacts with Google");
                    }

                    Assert.Contains("Selmezo: InvalidOperationException: Not signed in to the contact service.", log.Text);
                }
            }
            finally
            {
                // The screen may store the checked option, so the setting is restored here.
                ProgramSettings.SyncContactsWithGoogle = enabled;
            }
        }

        [Fact]
        public void CalendarProperties_ASubscribedCalendarIsNeverPublishedToItsSource()
        {
            TestLanguage.UseEnglish();
            using (new ErrorLog())
            using (LocalPublicCalendarServer server = new LocalPublicCalendarServer())
            using (FormMain main = new FormMain())
            {
                // Subscribes a new calendar to the local server's calendar address.
                Owner calendar = main.SubscribeWebcal(server.CalendarUrl, false);
                try
                {
                    using (FormCalendarProperties form = new FormCalendarProperties(main, calendar))
                    {
                        form.Show();
                        Raise(form, "ultraButtonGoogleSyncNow_Click");
                        // The subscribe page: its address (the subscription's), then Subscribe Now.
                        Control subscribe = (Control)typeof(FormCalendarProperties).GetField("controlSubscribeSettings", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
                        // The subscribe page's only text box gets the subscription address before
                        // the page's subscribe handler runs.
                        subscribe.Controls.OfType<TextBox>().Single().Text = server.CalendarUrl;
                        Raise(form, "controlSubscribeSettings_SubscribeCommanded");
                        // Another colour, then Ok.
                        ControlAppearanceProperties colours = (ControlAppearanceProperties)typeof(FormCalendarProperties).GetField("controlAppearanceProperties", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
                        // The appearance is read, changed and set back through the property, so
                        // the control receives the new colour as a change.
                        Infragistics.Win.AppearanceBase colour = colours.Appearance;
                        colour.BackColor = System.Drawing.Color.Orange;
                        colours.Appearance = colour;
                        Raise(form, "ultraButtonOK_Click");
                    }

                    // The server records every request line, so the absence of PUT lines means
                    // nothing was written to the source.
                    Assert.DoesNotContain(server.Requests, r => r.StartsWith("PUT"));
                }
                finally
                {
                    main.DeleteCalendar(calendar, false, false);
                }
            }
        }
    }
}
