/*
 * Drives the Help and Tools commands of the main window and the windows behind them, mostly
 * through reflection on private fields and methods. WithLicense writes a trial start day, reruns
 * the program's licence setup and restores both afterwards, so each test that builds a window
 * starts from a known licence. WindowCloser polls on a timer for a window to appear, works with it
 * and closes it, which lets a test call code that opens a modal window. Static settings, the error
 * handler's Silent flag and the main-form reference are shared by all tests, so each test saves
 * what it changes and puts it back in finally.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Infragistics.Win.UltraWinToolbars;
using Pribedex.Applications.Selmezo;
using Xunit;

namespace Selmezo.Tests
{
    /// <summary>
    /// The Help menu's jobs: the licence state the program starts in, the screens that ask for an
    /// upgrade, the configuration wizard, the update check and the error window.
    /// </summary>
    public partial class HelpTests
    {
        /// <summary>
        /// Walks from the runtime type up through each base type, because GetField with NonPublic
        /// finds private fields only on the type it is asked about, not those declared on a base
        /// class; the first match wins, and a name found nowhere ends in MissingFieldException
        /// naming the runtime type.
        /// </summary>
        private static object Field(object owner, string name)
        {
            for (Type type = owner.GetType(); type != null; type = type.BaseType)
            {
                FieldInfo field = type.GetField(name, BindingFlags.NonPublic | BindingFlags.Instance);
                if (field != null)
                    return field.GetValue(owner);
            }
            throw new MissingFieldException(owner.GetType().Name, name);
        }

        /// <summary>
        /// Only non-public instance methods of the runtime type are looked up, and args go through
        /// unchanged, so for an event handler the caller passes the sender and EventArgs itself.
        /// </summary>
        private static void Invoke(object owner, string method, params object[] args)
        {
            owner.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(owner, args);
        }

        /// <summary>The file in which the licence state keeps the first day of the trial.</summary>
        private static string TrialFile
        {
            // The tests overwrite this per-user file itself, which is why WithLicense keeps its
            // text and puts it back.
            get { return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Pribedex", "SelmeZo", "trial.start"); }
        }

        /// <summary>
        /// Runs a test with the licence helper the program start makes and the trial begun on the
        /// given day; the earlier state comes back afterwards.
        /// </summary>
        private static void WithLicense(DateTime trialStart, Action test)
        {
            // Null marks a file that did not exist, so the finally block deletes the file rather
            // than writing an empty one back.
            string saved = File.Exists(TrialFile) ? File.ReadAllText(TrialFile) : null;
            var previous = Utilities.LicenseUtil;
            try
            {
                Directory.CreateDirectory(Path.GetDirectoryName(TrialFile));
                // Written as the tick count of the given day, and before the licence setup runs
                // below, so that setup sees this start day rather than whatever the file held
                // before.
                File.WriteAllText(TrialFile, trialStart.Ticks.ToString());
                Type program = typeof(FormMain).Assembly.GetType("Pribedex.Applications.Selmezo.Program");
                // InitializeLicense is private and static on the program class, so it is reached
                // by reflection on the main form's assembly; the helper it leaves in
                // Utilities.LicenseUtil is what the test then reads, which is why the previous
                // helper is kept above.
                program.GetMethod("InitializeLicense", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null);
                test();
            }
            finally
            {
                // Restored even when the test fails, so later tests do not inherit this test's
                // licence helper or trial file.
                Utilities.LicenseUtil = previous;
                if (saved != null)
                    File.WriteAllText(TrialFile, saved);
                else
                    File.Delete(TrialFile);
            }
        }

        /// <summary>
        /// Closes the first open window of the given type once it shows, after doing something
        /// with it (from a timer, so a modal window never waits on the test).
        /// </summary>
        private sealed class WindowCloser<T> : IDisposable where T : Form
        {
            /// <summary>
            /// A Windows Forms timer raises Tick on the thread that pumps messages, so it still
            /// fires while a modal window runs its own message loop; every 100 ms the open windows
            /// are searched again.
            /// </summary>
            private readonly System.Windows.Forms.Timer m_timer = new System.Windows.Forms.Timer { Interval = 100 };

            public WindowCloser(Action<T> act)
            {
                // Counts ticks with no window found; after 300 of them, about 30 seconds at 100 ms
                // each, the closer gives up.
                int ticks = 0;
                m_timer.Tick += delegate
                {
                    // Only a visible window counts, so a form that exists but is not yet shown is
                    // passed over until a later tick.
                    T form = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
                    if (form != null)
                    {
                        // Stopped first so the window is handled only once; Seen is set before act
                        // runs, so it holds even when act throws.
                        m_timer.Stop();
                        Seen = true;
                        try
                        {
                            act(form);
                        }
                        finally
                        {
                            // act may already have closed or disposed the window, for example
                            // through a Finish handler, so Close is only called on one still
                            // showing.
                            if (!form.IsDisposed && form.Visible)
                                form.Close();
                        }
                    }
                    else if (++ticks > 300)
                    {
                        m_timer.Stop();
                        // On time-out every modal window is closed so a ShowDialog call under test
                        // returns and the test fails on Seen instead of hanging; ToList copies the
                        // list first because closing a form changes Application.OpenForms.
                        foreach (Form open in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                            open.Close();
                    }
                };
                m_timer.Start();
            }

            /// <summary>Gets whether the window showed.</summary>
            public bool Seen { get; private set; }

            /// <summary>
            /// Disposing the timer also stops it, so no tick reaches a window after the using block
            /// ends.
            /// </summary>
            public void Dispose()
            {
                m_timer.Dispose();
            }
        }

        [Fact]
        public void ProgramStart_LicenceIsAnUnregisteredTrialAndTheUpgradeWindowSaysSo()
        {
            WithLicense(DateTime.Today, () =>
            {
                Assert.NotNull(Utilities.LicenseUtil);
                Assert.Equal(LicenseStatusEnum.LICENSE_UNREGISTERED_ACTIVE_TRIAL, Utilities.GetLicenseStatus());
                Assert.Equal("", Utilities.LicenseUtil.ExpectedLicenseKey);
                using (FormAboutLite form = new FormAboutLite(null, FormAboutLite.UpgradeType.TO_PRO))
                {
                    // The licence text is read from the private label right after construction,
                    // without showing the window.
                    Assert.Equal("This copy is unregistered and in its trial period.", ((Control)Field(form, "ultraLabelLicense")).Text);
                }
            });
        }

        [Fact]
        public void ExpiredTrial_TheStartAboutWindowOffersOnlyQuitAndEndsTheProgram()
        {
            // A trial begun 31 days before today is expected to count as expired.
            WithLicense(DateTime.Today.AddDays(-31), () =>
            {
                Assert.Equal(LicenseStatusEnum.LICENSE_UNREGISTERED_EXPIRED_TRIAL, Utilities.GetLicenseStatus());
                using (FormAboutPortable about = new FormAboutPortable(true))
                {
                    // Shown first because a child control's Visible reads false while its form is
                    // hidden, whatever the button's own setting is.
                    about.Show();
                    Assert.False(((Control)Field(about, "ultraButtonOK")).Visible);
                    Assert.True(((Control)Field(about, "ultraButtonQuit")).Visible);
                    // Closing it any other way than Quit still ends the program.
                    about.Close();
                    Assert.True(about.ExitApplication);
                }
            });
        }

        [Fact]
        public void HelpMenu_HoldsItsCommandsAndAboutOpensTheAboutWindow()
        {
            // Silent is static and shared with other tests, so its old value is kept here and put
            // back in finally.
            bool wasSilent = ErrorHandler.Silent;
            ErrorHandler.Silent = true;
            try
            {
                WithLicense(DateTime.Today, () =>
                {
                    using (FormMain main = new FormMain())
                    {
                        // The toolbar manager is a private field of the main form; a popup menu's
                        // Tools list keeps menu order, so the array below checks both which
                        // commands there are and their order.
                        UltraToolbarsManager manager = (UltraToolbarsManager)Field(main, "ultraToolbarsManager");
                        PopupMenuTool help = (PopupMenuTool)manager.Tools["Help"];
                        string[] keys = help.Tools.Cast<ToolBase>().Select(t => t.Key).ToArray();
                        Assert.Equal(new[] { "Help Topics", "Check for Updates", "Upgrade to Pro", "Upgrade to Ultimate", "About" }, keys);
                        // The wizard's command lives in the Tools menu, not in Help.
                        Assert.Contains(((PopupMenuTool)manager.Tools["Tools"]).Tools.Cast<ToolBase>(), t => t.Key == "Configuration Wizard");

                        string version = null;
                        // Created before the click so its timer is already running when the About
                        // window opens; the callback copies the version text out, since the window
                        // is closed right after it.
                        using (WindowCloser<FormAboutPortable> closer = new WindowCloser<FormAboutPortable>(f => version = ((Control)Field(f, "ultraLabelVersion")).Text))
                        {
                            // The click handler is private, so it is called with the tool key the
                            // menu would pass; the Seen check after it passes only if the window
                            // showed before this call returned.
                            Invoke(main, "ProcessHelpToolClick", "About");
                            Assert.True(closer.Seen);
                        }
                        Assert.Equal(Utilities.GetCurrentVersionString(), version);
                    }
                });
            }
            finally
            {
                ErrorHandler.Silent = wasSilent;
            }
        }

        [Fact]
        public void ConfigurationWizard_FinishOnTheProxyPageWritesTheProxySettingsAndMarksTheWizardRun()
        {
            bool wasSilent = ErrorHandler.Silent;
            ErrorHandler.Silent = true;
            // Every setting this test changes or may lead the wizard to change, the default web
            // proxy and the main-form reference are saved here and restored in finally.
            bool proxyFlag = ProgramSettings.ProxyFlag;
            string proxyServer = ProgramSettings.ProxyServer;
            bool proxyUsesIE = ProgramSettings.ProxyUsesIE;
            IWebProxy defaultProxy = WebRequest.DefaultWebProxy;
            FormMain previous = Utilities.MainForm;
            try
            {
                WithLicense(DateTime.Today, () =>
                {
                    using (FormMain main = new FormMain())
                    {
                        Utilities.MainForm = main;
                        // Cleared first so the asserts after Finish show that the wizard itself
                        // set WizardExecuted, ProxyFlag and ProxyServer.
                        ProgramSettings.WizardExecuted = false;
                        ProgramSettings.ProxyFlag = false;
                        ProgramSettings.ProxyServer = "";
                        string pages = null;
                        using (WindowCloser<FormConfigurationWizard> closer = new WindowCloser<FormConfigurationWizard>(wizard =>
                        {
                            Infragistics.Win.UltraWinTabControl.UltraTabControl tabs = (Infragistics.Win.UltraWinTabControl.UltraTabControl)Field(wizard, "ultraTabControl");
                            // Tab keys are joined with commas so the page order can still be
                            // checked after the window is gone.
                            pages = string.Join(",", tabs.Tabs.Cast<Infragistics.Win.UltraWinTabControl.UltraTab>().Select(t => t.Key));
                            // Next from the first page (the upgrade page) reaches the proxy page.
                            Invoke(wizard, "ultraButtonNext_Click", wizard, EventArgs.Empty);
                            // The proxy controls sit one level down, inside the proxy page's own
                            // settings control, so two private fields are read in turn.
                            object proxy = Field(Field(wizard, "controlWizardProxy"), "controlProxySettings");
                            ((Infragistics.Win.UltraWinEditors.UltraCheckEditor)Field(proxy, "ultraCheckEditorProxy")).Checked = true;
                            ((Infragistics.Win.UltraWinEditors.UltraOptionSet)Field(proxy, "ultraOptionSetProxy")).CheckedIndex = 1;
                            ((Control)Field(proxy, "ultraTextEditorProxyServer")).Text = "proxy.test";
                            // Finish is pressed while still on the proxy page, so the pages after
                            // it are never visited.
                            Invoke(wizard, "ultraButtonFinish_Click", wizard, EventArgs.Empty);
                        }))
                        {
                            // The closer does all the work in the wizard; this call returns once
                            // it has been closed.
                            main.ShowConfigurationWizard();
                            Assert.True(closer.Seen);
                        }
                        Assert.Equal("UPGRADE,PROXY,GOOGLE,PUBLIC", pages);
                        Assert.True(ProgramSettings.WizardExecuted);
                        Assert.True(ProgramSettings.ProxyFlag);
                        Assert.Equal("proxy.test", ProgramSettings.ProxyServer);
                    }
                });
            }
            finally
            {
                Utilities.MainForm = previous;
                ProgramSettings.ProxyFlag = proxyFlag;
                ProgramSettings.ProxyServer = proxyServer;
                ProgramSettings.ProxyUsesIE = proxyUsesIE;
                WebRequest.DefaultWebProxy = defaultProxy;
                ErrorHandler.Silent = wasSilent;
            }
        }

        /// <summary>Stand-in for the update server: answers every request with a version list.</summary>
        private sealed class LocalUpdateServer : IDisposable
        {
            /// <summary>
            /// Each instance listens on its own loopback port, so servers made by different tests
            /// do not collide.
            /// </summary>
            private readonly HttpListener m_listener = new HttpListener();
            private readonly string m_list;

            public LocalUpdateServer(string list)
            {
                m_list = list;
                // Binding port 0 lets the system pick a free port; the probe is stopped at once so
                // HttpListener can take that port, leaving a short gap in which another process
                // could claim it.
                TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
                probe.Start();
                int port = ((IPEndPoint)probe.LocalEndpoint).Port;
                probe.Stop();
                // Url carries a path, but the prefix covers the whole host and port, so any path
                // on the port gets the same list.
                Url = "http://localhost:" + port + "/selmezo/versions.xml";
                m_listener.Prefixes.Add("http://localhost:" + port + "/");
                m_listener.Start();
                // On a background thread the blocking GetContext loop does not hold up the test
                // thread or keep the process alive.
                new Thread(Serve) { IsBackground = true }.Start();
            }

            public string Url { get; private set; }

            private void Serve()
            {
                try
                {
                    while (true)
                    {
                        // Throws once Dispose closes the listener; the empty catch below then ends
                        // the loop and the thread quietly.
                        HttpListenerContext context = m_listener.GetContext();
                        byte[] body = Encoding.UTF8.GetBytes(m_list);
                        context.Response.ContentType = "text/xml";
                        // Every request gets the whole list as UTF-8 XML, and closing the response
                        // sends it.
                        context.Response.OutputStream.Write(body, 0, body.Length);
                        context.Response.Close();
                    }
                }
                catch (Exception)
                {
                }
            }

            public void Dispose()
            {
                // After this the port no longer answers, which the last assert of the update test
                // relies on.
                m_listener.Close();
            }
        }

        [Fact]
        public void UpdateCheck_GivesTheNewerVersionsOfALocalServerLatestFirstAndFailsWhenItIsGone()
        {
            // Three releases listed oldest first, one older and two newer than the current version
            // passed below, so the test also shows the result is reordered.
            string list = "<versions>" +
                "<version release=\"0.9.0\" date=\"2026-01-10\"><change>Old</change></version>" +
                "<version release=\"2.0.0\" date=\"2026-06-01\"><change>Timeline view</change></version>" +
                "<version release=\"2.1.0\" date=\"2026-12-01\"><change>Faster year view</change><change>New sounds</change></version>" +
                "</versions>";
            string url;
            using (LocalUpdateServer server = new LocalUpdateServer(list))
            {
                url = server.Url;
                // From 1.0.0 only the newer releases come back, latest first: 2.1.0 then 2.0.0,
                // with 0.9.0 dropped, each carrying its change lines in file order.
                List<VersionData> versions = FormMain.GetAvailableUpdates(url, "1.0.0");
                Assert.Equal(new[] { "2.1.0", "2.0.0" }, versions.Select(v => v.Release).ToArray());
                Assert.Equal(new[] { "Faster year view", "New sounds" }, versions[0].Changes.ToArray());
                // A release equal to the current version is not newer, so from 2.1.0 the list is
                // empty.
                Assert.Empty(FormMain.GetAvailableUpdates(url, "2.1.0"));
            }
            // The server is disposed by now, so the same URL fails and the failure is expected to
            // surface as a WebException rather than an empty list.
            Assert.ThrowsAny<WebException>(() => FormMain.GetAvailableUpdates(url, "1.0.0"));
        }

        [Fact]
        public void UpdateCheck_IsDueByTheSettingsInterval()
        {
            // The three update settings are static, so they are saved first and restored in
            // finally.
            bool check = ProgramSettings.CheckForUpdates;
            string when = ProgramSettings.CheckForUpdatesWhen;
            DateTime last = ProgramSettings.CheckForUpdatesMostRecent;
            try
            {
                // A fixed now keeps every result independent of the clock.
                DateTime now = new DateTime(2026, 12, 13, 21, 0, 0);
                ProgramSettings.CheckForUpdates = true;
                // Last check three days back: Daily is due, Weekly is not; with the start-up
                // setting the check is due even one hour after the last.
                ProgramSettings.CheckForUpdatesMostRecent = now.AddDays(-3);
                ProgramSettings.CheckForUpdatesWhen = "Daily";
                Assert.True(FormMain.IsUpdateCheckDue(now));
                ProgramSettings.CheckForUpdatesWhen = "Weekly";
                Assert.False(FormMain.IsUpdateCheckDue(now));
                ProgramSettings.CheckForUpdatesMostRecent = now.AddHours(-1);
                ProgramSettings.CheckForUpdatesWhen = "When SelmeZo starts";
                Assert.True(FormMain.IsUpdateCheckDue(now));
                // With checking turned off no interval makes the check due.
                ProgramSettings.CheckForUpdates = false;
                Assert.False(FormMain.IsUpdateCheckDue(now));
            }
            finally
            {
                ProgramSettings.CheckForUpdates = check;
                ProgramSettings.CheckForUpdatesWhen = when;
                ProgramSettings.CheckForUpdatesMostRecent = last;
            }
        }

        [Fact]
        public void Errors_TheStackOfAnErrorIsShownInTheErrorWindowAndStartsAnewAfterwards()
        {
            bool wasSilent = ErrorHandler.Silent;
            ErrorHandler.Silent = true;
            try
            {
                // Displaying an error is expected to empty the stack, so it is checked straight
                // afterwards.
                ErrorHandler.DisplayError(new Exception("earlier"));
                Assert.Empty(ErrorHandler.ErrorStack);

                Exception inner = new InvalidOperationException("disk full");
                // StackError pushes, so the later error ends on top; a Stack enumerates from the
                // top, which gives saving failed before disk full.
                ErrorHandler.StackError(inner);
                ErrorHandler.StackError(new Exception("saving failed"));
                Stack<Exception> errors = ErrorHandler.ErrorStack;
                Assert.Equal(new[] { "saving failed", "disk full" }, errors.Select(e => e.Message).ToArray());
                using (FormError form = new FormError(errors))
                {
                    // The window shows the top of the stack, the error stacked last.
                    Assert.Equal("saving failed", ((Control)Field(form, "ultraTextEditorError")).Text);
                }

                // Displaying again clears the stack, so the next error starts a fresh one.
                ErrorHandler.DisplayError(new Exception("saving failed"));
                Assert.Empty(ErrorHandler.ErrorStack);
            }
            finally
            {
                ErrorHandler.Silent = wasSilent;
            }
        }
    }
}
