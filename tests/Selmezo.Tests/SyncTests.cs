/*
 * Holds the machinery that these tests share, along with tests on public calendars,
 * login-protected subscriptions, a shared database server and the outside sign-ins. A local HTTP
 * server on a loopback port answers the calendar list and any calendar address, records each
 * request line, and can demand a basic login. ErrorLog captures the error handler's trace lines,
 * Drive runs a step on a timer while a given screen shows, and ClickMenu opens a main-window menu
 * and clicks one of its commands. The shared database tests take the server from environment
 * variables, reset the Database singleton to act as a program start, and run the sync timer's tick
 * by hand to poll.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Infragistics.Win.UltraWinExplorerBar;
using Infragistics.Win.UltraWinSchedule;
using Pribedex.Applications.Selmezo;
using Pribedex.Applications.Selmezo.Data;
using Pribedex.Utilities.Licensing;
using Xunit;
using Timer = System.Windows.Forms.Timer;

namespace Selmezo.Tests
{
    /// <summary>
    /// Adding and syncing outside calendars, task lists and contacts from the main window's File
    /// and Tools menus: public calendars come from a web server (here a plain HTTP stand-in on a
    /// loopback port, reached through the program's proxy setting); the sign-in of the outside
    /// calendar, task and contact services refuses.
    /// </summary>
    public partial class SyncTests
    {
        /// <summary>
        /// Stand-in for the public calendar server, reached as the program's web proxy: answers
        /// the calendar list (calendars.xml) with two calendars whose addresses are on this server,
        /// and any .ics address with a calendar of one event.
        /// </summary>
        private sealed class LocalPublicCalendarServer : IDisposable
        {
            /// <summary>
            /// Port 0 lets the system pick a free loopback port, which is read once the listener
            /// has started.
            /// </summary>
            private readonly TcpListener m_listener = new TcpListener(IPAddress.Loopback, 0);
            /// <summary>
            /// Request lines are added on the serving thread and copied out by Requests, so both
            /// lock this list.
            /// </summary>
            private readonly List<string> m_requests = new List<string>();
            private readonly string m_login;

            public LocalPublicCalendarServer() : this(null)
            {
            }

            /// <param name="login">"user:password" the server asks for (HTTP basic), or null for none.</param>
            public LocalPublicCalendarServer(string login)
            {
                // This is the Authorization value to expect: "Basic " followed by the base64 of
                // the ASCII user:password, so "a:b" gives "Basic YTpi". It is null when no login
                // is required.
                m_login = login == null ? null : "Basic " + Convert.ToBase64String(Encoding.ASCII.GetBytes(login));
                m_listener.Start();
                Port = ((IPEndPoint)m_listener.LocalEndpoint).Port;
                // The thread is a background thread, so an accept still waiting never keeps the
                // test process alive.
                new Thread(Serve) { IsBackground = true }.Start();
            }

            public int Port { get; private set; }

            /// <summary>
            /// Every .ics address gets the same one-event calendar; this address is the one the
            /// list names first.
            /// </summary>
            public string CalendarUrl { get { return "http://localhost:" + Port + "/holidays.ics"; } }

            /// <summary>
            /// Returns a copy, so a caller can enumerate it while the server keeps recording.
            /// </summary>
            public List<string> Requests { get { lock (m_requests) { return m_requests.ToList(); } } }

            private void Serve()
            {
                // Any exception ends the loop and the server answers no more. This includes the
                // one a stopped listener's accept throws and a failed read or write on one client.
                try
                {
                    while (true)
                    {
                        // Each connection carries one request, which is answered and closed,
                        // matching the Connection: close header sent back.
                        using (TcpClient client = m_listener.AcceptTcpClient())
                        {
                            NetworkStream stream = client.GetStream();
                            StreamReader reader = new StreamReader(stream, Encoding.ASCII);
                            // This is the request line; it is an empty string when the client
                            // closed before sending one.
                            string request = reader.ReadLine() ?? "";
                            string line;
                            // When no login is required, every request counts as logged in.
                            bool loggedIn = m_login == null;
                            // Headers are read up to the blank line that ends them; a request body
                            // is never read.
                            while (!string.IsNullOrEmpty(line = reader.ReadLine()))
                            {
                                // Because of |=, one matching Authorization line among all the
                                // headers is enough.
                                loggedIn |= line == "Authorization: " + m_login;
                            }
                            lock (m_requests)
                            {
                                // The line is recorded before the login check, so refused requests
                                // also appear in Requests.
                                m_requests.Add(request);
                            }
                            if (!loggedIn)
                            {
                                // A 401 with a basic challenge is what makes an HTTP client send
                                // credentials in a new request.
                                byte[] refusal = Encoding.ASCII.GetBytes("HTTP/1.1 401 Unauthorized\r\nWWW-Authenticate: Basic realm=\"calendars\"\r\n" +
                                    "Content-Length: 0\r\nConnection: close\r\n\r\n");
                                stream.Write(refusal, 0, refusal.Length);
                                // continue leaves the using block, which closes this connection
                                // before the next accept.
                                continue;
                            }
                            // A request line that contains calendars.xml gets an XML list of two
                            // calendars whose URLs point back to this server. Every other request
                            // gets an iCalendar text with one all-day event.
                            string body = request.Contains("calendars.xml")
                                ? "<?xml version=\"1.0\"?><calendars><calendar name=\"Test Holidays\"><category>Holidays</category>" +
                                  "<url>" + CalendarUrl + "</url><description>Days off</description><source>test</source></calendar>" +
                                  "<calendar name=\"Test Chess\"><category>Sports</category><url>http://localhost:" + Port + "/chess.ics</url>" +
                                  "<description>Tournaments</description><source>test</source></calendar></calendars>"
                                : "BEGIN:VCALENDAR\r\nVERSION:2.0\r\nPRODID:-//Test//EN\r\nBEGIN:VEVENT\r\nUID:day-off-1\r\n" +
                                  "DTSTART;VALUE=DATE:20270704\r\nDTEND;VALUE=DATE:20270705\r\nSUMMARY:Day Off\r\nEND:VEVENT\r\nEND:VCALENDAR\r\n";
                            // Content-Length counts the UTF-8 bytes of the body, not its
                            // characters.
                            byte[] bytes = Encoding.UTF8.GetBytes(body);
                            byte[] head = Encoding.ASCII.GetBytes("HTTP/1.1 200 OK\r\nContent-Type: text/plain\r\nContent-Length: " +
                                bytes.Length + "\r\nConnection: close\r\n\r\n");
                            stream.Write(head, 0, head.Length);
                            stream.Write(bytes, 0, bytes.Length);
                            stream.Flush();
                        }
                    }
                }
                catch (Exception)
                {
                    // The listener was stopped.
                }
            }

            /// <summary>
            /// Stopping the listener makes the blocked accept throw, which ends the serving loop
            /// through its catch.
            /// </summary>
            public void Dispose()
            {
                m_listener.Stop();
            }
        }

        /// <summary>
        /// Records the program's error log (the trace lines of the error handler).
        /// </summary>
        private sealed class ErrorLog : TraceListener, IDisposable
        {
            private readonly StringBuilder m_text = new StringBuilder();
            /// <summary>
            /// Field initialisers run before the constructor body, so this keeps the Silent value
            /// from before this listener set it.
            /// </summary>
            private readonly bool m_silent = ErrorHandler.Silent;

            public ErrorLog()
            {
                // Silent stays set for the listener's lifetime and is restored from m_silent on
                // dispose.
                ErrorHandler.Silent = true;
                Trace.Listeners.Add(this);
            }

            /// <summary>
            /// Reads lock the text because trace lines may be written from other threads while a
            /// test reads it.
            /// </summary>
            public string Text { get { lock (m_text) { return m_text.ToString(); } } }

            public override void Write(string message) { lock (m_text) { m_text.Append(message); } }

            public override void WriteLine(string message) { lock (m_text) { m_text.AppendLine(message); } }

            /// <summary>
            /// A using block's Dispose() calls this with true; the listener unregisters itself and
            /// puts Silent back to its earlier value.
            /// </summary>
            protected override void Dispose(bool disposing)
            {
                Trace.Listeners.Remove(this);
                ErrorHandler.Silent = m_silent;
                base.Dispose(disposing);
            }
        }

        /// <summary>
        /// Loads the English texts as the program does at its start (screens fill some lists only
        /// then), and puts the language back as it was when disposed.
        /// </summary>
        private sealed class EnglishTexts : IDisposable
        {
            /// <summary>
            /// This is the private field behind SR's current language, read and written directly so
            /// that whatever value it held can be put back unchanged.
            /// </summary>
            private static readonly FieldInfo Current = typeof(SR).GetField("m_currentLanguage", BindingFlags.Static | BindingFlags.NonPublic);
            private readonly object m_previous = Current.GetValue(null);

            public EnglishTexts()
            {
                // The language file is taken from the test run's base directory.
                string file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "language_en.tsv");
                SR.CurrentLanguage = new LanguageFile { FullFileName = file, LanguageCode = "en", LanguageName = "English" };
            }

            public void Dispose()
            {
                // The saved value is written straight into the field rather than through the
                // CurrentLanguage setter.
                Current.SetValue(null, m_previous);
            }
        }

        private static Control Find(Control parent, string name)
        {
            // Searches all descendants; the assertion fails the test if no control has the name,
            // and the first match is returned.
            Control[] found = parent.Controls.Find(name, true);
            Assert.NotEmpty(found);
            return found[0];
        }

        /// <summary>
        /// Searches depth-first through nested drop-downs by exact caption, and returns null when
        /// no item matches.
        /// </summary>
        private static ToolStripItem FindMenuItem(ToolStripItemCollection items, string text)
        {
            foreach (ToolStripItem item in items)
            {
                if (item.Text == text)
                    return item;
                ToolStripDropDownItem dropDown = item as ToolStripDropDownItem;
                ToolStripItem inner = dropDown == null ? null : FindMenuItem(dropDown.DropDownItems, text);
                if (inner != null)
                    return inner;
            }
            return null;
        }

        /// <summary>
        /// Clicks a command of one of the main window's menus, as a user opens the menu and picks it.
        /// </summary>
        private static void ClickMenu(FormMain main, string menu, string command)
        {
            ToolStripDropDownItem menuItem = null;
            // Tool strips are sought only among the main window's controls and their direct
            // children. The first strip that holds the menu caption wins, because ?? stops later
            // strips from replacing it.
            foreach (ToolStrip strip in main.Controls.OfType<Control>().SelectMany(c => c is ToolStrip ? new[] { c } : c.Controls.OfType<Control>()).OfType<ToolStrip>())
            {
                menuItem = menuItem ?? FindMenuItem(strip.Items, menu) as ToolStripDropDownItem;
            }
            Assert.NotNull(menuItem);
            // Opening the drop-down raises its opening events before the command is sought, as a
            // user's click would; it is hidden again before the command is clicked.
            menuItem.ShowDropDown();
            ToolStripItem item = FindMenuItem(menuItem.DropDownItems, command);
            menuItem.HideDropDown();
            Assert.NotNull(item);
            item.PerformClick();
        }

        /// <summary>
        /// Runs <paramref name="step"/> on every timer tick while a screen of type T shows (with the
        /// count of ticks it has shown, until it returns true), then closes the screen; gives up
        /// after about ten seconds.
        /// </summary>
        private static Timer Drive<T>(Func<T, int, bool> step) where T : Form
        {
            // At 50 ms a tick, more than 200 shown ticks closes a screen after about 10 seconds.
            // More than 400 ticks in all stops the timer after about 20 seconds, even if no screen
            // ever appeared.
            Timer timer = new Timer { Interval = 50 };
            int ticks = 0, shownTicks = 0;
            timer.Tick += delegate
            {
                // Only a visible form of type T counts, so a screen that is still loading or
                // already hidden is skipped.
                T screen = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
                ticks++;
                // shownTicks counts only ticks on which the screen is present, and it is raised
                // before step sees it, so the first call gets 1. step always runs before the
                // time-out check.
                if (screen != null && (step(screen, ++shownTicks) || shownTicks > 200))
                {
                    timer.Stop();
                    screen.Close();
                }
                else if (ticks > 400)
                {
                    // No screen ever showed, so the timer stops without closing anything.
                    timer.Stop();
                }
            };
            timer.Start();
            // The caller disposes the returned timer, normally with using, after the click that
            // opens the screen.
            return timer;
        }

        private static string Env(string name, string fallback)
        {
            // An unset or empty variable gives the fallback.
            string value = Environment.GetEnvironmentVariable(name);
            return string.IsNullOrEmpty(value) ? fallback : value;
        }

        private static string TempDir()
        {
            // Each call gives a new GUID folder under SelmezoSyncTests in the temp path.
            string dir = Path.Combine(Path.GetTempPath(), "SelmezoSyncTests", Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        private static object Scalar(string sql, string name)
        {
            // Uses the same environment variables and fallbacks as SharedDatabaseSettings, so the
            // test queries the server that the program writes to.
            MySql.Data.MySqlClient.MySqlConnectionStringBuilder builder = new MySql.Data.MySqlClient.MySqlConnectionStringBuilder
            {
                Server = Env("SELMEZO_MYSQL_HOST", "localhost"),
                Port = uint.Parse(Env("SELMEZO_MYSQL_PORT", "3306")),
                UserID = Env("SELMEZO_MYSQL_USER", "selmezo"),
                Password = Env("SELMEZO_MYSQL_PASSWORD", "selmezo"),
                Database = "SelmeZo",
            };
            using (MySql.Data.MySqlClient.MySqlConnection connection = new MySql.Data.MySqlClient.MySqlConnection(builder.ConnectionString))
            using (MySql.Data.MySqlClient.MySqlCommand command = connection.CreateCommand())
            {
                connection.Open();
                command.CommandText = sql;
                // @name is always bound, even when sql does not use it.
                command.Parameters.AddWithValue("@name", name);
                // ExecuteScalar gives the first column of the first row, or null when there are no
                // rows; a database NULL comes back as DBNull and is also turned into null.
                object value = command.ExecuteScalar();
                return value is DBNull ? null : value;
            }
        }

        /// <summary>
        /// Points the settings at the shared database server of this machine (MariaDB, see README) with
        /// categories, priorities and locations shared; stops the program's shared database and clears
        /// the server setting when disposed.
        /// </summary>
        private sealed class SharedDatabaseSettings : IDisposable
        {
            /// <summary>
            /// The licence is kept here and restored on dispose.
            /// </summary>
            private readonly LicenseUtil m_license = Utilities.LicenseUtil;

            public SharedDatabaseSettings()
            {
                // The settings go to a file in a new temporary folder, so the changes made here
                // are written there.
                ProgramSettings.SetSettingsFile(Path.Combine(TempDir(), "ProgramSettings.xml"));
                // The licence's system key is the same key that encrypts the password below.
                Utilities.LicenseUtil = new LicenseUtil(1) { SystemKey = "test-system-key" };
                ProgramSettings.DatabaseServerName = Env("SELMEZO_MYSQL_HOST", "localhost");
                ProgramSettings.DatabaseServerPort = uint.Parse(Env("SELMEZO_MYSQL_PORT", "3306"));
                ProgramSettings.DatabaseUsername = Env("SELMEZO_MYSQL_USER", "selmezo");
                // The password is stored encrypted with that key, in the form the program reads
                // it.
                ProgramSettings.DatabaseEncryptedPassword = Encryption.EncryptDecrypt(Env("SELMEZO_MYSQL_PASSWORD", "selmezo"), "test-system-key", true);
                ProgramSettings.ShareItemAttributes = true;
            }

            /// <summary>A new start of the program: it has no shared database running yet.</summary>
            public void NewProgramStart()
            {
                // Clearing the private singleton field makes the next Database.Instance build a
                // new database object, as at a fresh program start.
                typeof(Database).GetField("m_instance", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, null);
            }

            /// <summary>The program's poll of the server (the tick of its sync timer).</summary>
            public void Poll()
            {
                // Runs the sync timer's handler on the current instance at once, instead of
                // waiting for the timer.
                typeof(Database).GetMethod("timer_Tick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(Database.Instance, new object[] { null, EventArgs.Empty });
            }

            public void Dispose()
            {
                // The running instance is shut down before its field is cleared.
                Database.Instance.Shutdown();
                // The next test to use the shared database starts it afresh (its sync timer runs again).
                NewProgramStart();
                ProgramSettings.DatabaseServerName = "";
                ProgramSettings.ShareItemAttributes = false;
                Utilities.LicenseUtil = m_license;
            }
        }

        [Fact]
        public void SharedDatabase_TheProgramConnectsToTheServerOfItsSettingsAsItsWindowLoads()
        {
            using (new ErrorLog())
            using (SharedDatabaseSettings settings = new SharedDatabaseSettings())
            {
                // The verified name is cleared first, so the assertion shows it was verified while
                // this window loaded.
                ProgramSettings.DatabaseUsernameVerified = "";
                settings.NewProgramStart();
                using (FormMain main = new FormMain())
                {
                    main.Show();
                    // Lets the messages queued by Show run, including the form's load.
                    Application.DoEvents();
                    // The server took the login: the options' server page now offers its log and Sync Now.
                    Assert.Equal(ProgramSettings.DatabaseUsername, ProgramSettings.DatabaseUsernameVerified);
                }
            }
        }

        [Fact]
        public void SharedDatabase_ACategoryAddedOnOneComputerIsAddedOnTheOtherAtItsNextPoll()
        {
            using (new ErrorLog())
            using (SharedDatabaseSettings settings = new SharedDatabaseSettings())
            {
                string name = "Shared " + Guid.NewGuid().ToString("N");
                long head;
                settings.NewProgramStart();
                using (FormMain first = new FormMain())
                {
                    Assert.True(Database.Instance.Reconnect(), Database.Instance.ConnectionError);
                    // This is the newest transaction id on the server, or 0 when the table is
                    // empty. With transactions up to 57, head is 57 and both programs read only
                    // what follows it.
                    head = Convert.ToInt64(Scalar("SELECT IFNULL(MAX(TransactionId), 0) FROM Transactions", null));
                    // The first program starts reading at head, so its poll below deals only with
                    // what it adds now.
                    ProgramSettings.DatabaseLastTransaction = head;
                    first.Categories.AddCategory(name);
                    // The poll sends the new category, and the query then finds its row in
                    // Categories.
                    settings.Poll();
                    Assert.NotNull(Scalar("SELECT CategoryId FROM Categories WHERE CategoryName = @name", name));
                    Database.Instance.Shutdown();
                }

                // The other computer: it lacks the category (taken out here unshared, the data folder
                // being the one beside the program) and has read the server up to before the change.
                ProgramSettings.DatabaseLastTransaction = head;
                settings.NewProgramStart();
                using (FormMain second = new FormMain())
                {
                    // Sharing is off while the category is removed, so the removal stays local and
                    // is not sent to the server; sharing is switched back on before reconnecting.
                    ProgramSettings.ShareItemAttributes = false;
                    second.Categories.RemoveCategory(name);
                    ProgramSettings.ShareItemAttributes = true;
                    Assert.True(Database.Instance.Reconnect(), Database.Instance.ConnectionError);
                    // The category is confirmed missing before the poll, so finding it afterwards
                    // shows the poll brought it.
                    Assert.DoesNotContain(second.Categories.CategoryValues, c => c.Name == name);
                    // The poll reads the server's transactions after head, among them the first
                    // program's new category.
                    settings.Poll();
                    Assert.Contains(second.Categories.CategoryValues, c => c.Name == name);
                }
            }
        }

        [Fact]
        public void SharedDatabase_TheServerLogOfTheOptionsNamesTheCategoryAddedHere()
        {
            using (new ErrorLog())
            using (SharedDatabaseSettings settings = new SharedDatabaseSettings())
            {
                string name = "Logged " + Guid.NewGuid().ToString("N");
                settings.NewProgramStart();
                using (FormMain main = new FormMain())
                {
                    Assert.True(Database.Instance.Reconnect(), Database.Instance.ConnectionError);
                    main.Categories.AddCategory(name);
                    // The poll sends the category to the server, and the server log generated next
                    // names it.
                    settings.Poll();
                    // What the options' View Log button opens.
                    string log = File.ReadAllText(Database.Instance.GenerateLogFile());
                    Assert.Contains("created category '" + name + "'.", log);
                }
            }
        }

        [Fact]
        public void AddPublicCalendars_FromTheFileMenuAddsTheListedCalendarWithItsEvents()
        {
            LicenseUtil licence = Utilities.LicenseUtil;
            IWebProxy proxy = WebRequest.DefaultWebProxy;
            bool flag = ProgramSettings.ProxyFlag, usesIE = ProgramSettings.ProxyUsesIE, authentication = ProgramSettings.ProxyAuthenticationFlag;
            string server = ProgramSettings.ProxyServer;
            uint port = ProgramSettings.ProxyPort;
            using (LocalPublicCalendarServer calendars = new LocalPublicCalendarServer())
            using (FormMain main = new FormMain())
            {
                // added stays null until the calendar is found, so the finally deletes only a
                // calendar that was really added.
                Owner added = null;
                try
                {
                    Utilities.LicenseUtil = new LicenseUtil(1);
                    // The program's proxy setting leads its web requests to the stand-in.
                    ProgramSettings.ProxyFlag = true;
                    ProgramSettings.ProxyUsesIE = false;
                    ProgramSettings.ProxyServer = "localhost";
                    ProgramSettings.ProxyPort = (uint)calendars.Port;
                    ProgramSettings.ProxyAuthenticationFlag = false;
                    main.InitializeProxy();

                    // Records that the list showed, so that a list which never arrived fails with
                    // its own message rather than as a missing calendar.
                    bool clicked = false;
                    using (Drive<FormAddPublicCalendars>((screen, ticks) =>
                    {
                        UltraExplorerBar bar = (UltraExplorerBar)Find(screen, "ultraExplorerBar");
                        UltraExplorerBarItem item = bar.Groups.Cast<UltraExplorerBarGroup>().SelectMany(g => g.Items.Cast<UltraExplorerBarItem>())
                            .FirstOrDefault(i => i.Key == "Test Holidays");
                        // Returning false keeps polling until the list has loaded.
                        if (item == null)
                            return false;
                        item.Active = true;
                        ((Button)Find(screen, "ultraButtonCalendar")).PerformClick();
                        clicked = true;
                        return true;
                    }))
                    {
                        ClickMenu(main, "File", "Add Public Calendars");
                    }

                    // The message lists the request lines the server received, to tell a failed
                    // fetch from an empty list.
                    Assert.True(clicked, "The public calendar list never showed; requests: " + string.Join(", ", calendars.Requests));
                    added = main.CalendarInfo.Owners.Cast<Owner>().SingleOrDefault(o => o.Name == "Test Holidays");
                    Assert.NotNull(added);
                    // The added calendar is locked and subscribed to the address that the list
                    // gave for it.
                    Assert.True(added.Locked);
                    Assert.Equal(calendars.CalendarUrl, Utilities.GetCalendarData(added).Subscribe.Source);
                    // Single requires that the calendar holds exactly the one event served.
                    Appointment dayOff = main.CalendarInfo.Appointments.Cast<Appointment>().Single(a => a.Owner == added);
                    Assert.Equal("Day Off", dayOff.Subject);
                    // The event starts on the date given in the served DTSTART.
                    Assert.Equal(new DateTime(2027, 7, 4), dayOff.StartDateTime.Date);
                    // The list was fetched by its path calendars/calendars.xml through the proxy.
                    Assert.Contains(calendars.Requests, r => r.Contains("/calendars/calendars.xml"));
                }
                finally
                {
                    if (added != null)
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
        public void SubscribedCalendarOnAServerThatAsksForALogin_AsksTheUserAndReadsTheCalendar()
        {
            // This server answers 401 until a request carries the basic login it was given.
            using (LocalPublicCalendarServer server = new LocalPublicCalendarServer("anna:secret"))
            using (FormMain main = new FormMain())
            {
                Owner calendar = main.CreateNewCalendar("Club " + Guid.NewGuid().ToString("N"), string.Empty, false, false, false);
                try
                {
                    CalendarData data = Utilities.GetCalendarData(calendar);
                    // The subscription has the server's address and no saved login yet.
                    data.Subscribe = new SubscribeSettings { Source = server.CalendarUrl };
                    // WorkOffline is static, so it is set off before the subscribe call.
                    FormConnectToServer.WorkOffline = false;
                    bool asked = false;
                    // On the first shown tick the step fills in the login dialog and clicks OK,
                    // then returns true so that Drive closes the screen.
                    using (Drive<FormConnectToServer>((screen, ticks) =>
                    {
                        asked = true;
                        Find(screen, "ultraTextEditorUsername").Text = "anna";
                        Find(screen, "ultraTextEditorPassword").Text = "secret";
                        ((Button)Find(screen, "ultraButtonOK")).PerformClick();
                        return true;
                    }))
                    {
                        // Subscribe reads the calendar once the login is given, and returns true.
                        Assert.True(main.Synchronizer.Subscribe(calendar, false));
                    }

                    Assert.True(asked);
                    Assert.Equal("Day Off", main.CalendarInfo.Appointments.Cast<Appointment>().Single(a => a.Owner == calendar).Subject);
                    // The user name is kept; the password only when the user asks for it.
                    Assert.Equal("anna", data.Subscribe.Authentication.Username);
                    // The empty string shows the password was not stored.
                    Assert.Equal("", data.Subscribe.Authentication.EncryptedPassword);
                }
                finally
                {
                    main.DeleteCalendar(calendar, false, false);
                }
            }
        }

        [Fact]
        public void AddGoogleCalendar_TheSignInRefusesAndTheScreenClosesWithoutACalendar()
        {
            // The menus are captioned from the language file.
            TestLanguage.UseEnglish();
            // Clears any sign-in state left by earlier tests, so the sign-in is tried afresh.
            GoogleCalendar.ResetAuthentication();
            using (FormMain main = new FormMain())
            {
                int calendars = main.CalendarInfo.Owners.Count;
                string message = null;
                // The refusal is told in the program's message box, which closes the screen.
                using (Drive<FormMessageBox>((box, ticks) =>
                {
                    // The box's private Message property is read, then returning true closes the
                    // box.
                    message = (string)typeof(FormMessageBox).GetProperty("Message", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(box);
                    return true;
                }))
                {
                    ClickMenu(main, "File", SR.GetString("ADD_GOOGLE_CALENDAR"));
                }

                Assert.NotNull(message);
                Assert.Contains(SR.GetString("SELMEZO_IS_UNABLE_TO_CONNECT_TO_GOOGLE_CALENDAR"), message);
                // No add screen stays open and no calendar was added.
                Assert.Empty(Application.OpenForms.OfType<FormAddGoogleCalendar>());
                Assert.Equal(calendars, main.CalendarInfo.Owners.Count);
            }
        }

        [Fact]
        public void AddGoogleTasks_TheSignInRefusesAndNoTaskListIsOffered()
        {
            // The menus are captioned from the language file.
            TestLanguage.UseEnglish();
            using (ErrorLog log = new ErrorLog())
            using (FormMain main = new FormMain())
            {
                int calendars = main.CalendarInfo.Owners.Count;
                // -1 marks that the count was never read, so a screen that never showed fails
                // against 0.
                int offered = -1;
                using (Drive<FormAddGoogleTasks>((screen, ticks) =>
                {
                    // The step waits ten shown ticks for the sign-in to fail before counting the
                    // first group's items.
                    if (ticks < 10)
                        return false;
                    offered = ((UltraExplorerBar)Find(screen, "ultraExplorerBar")).Groups[0].Items.Count;
                    return true;
                }))
                {
                    ClickMenu(main, "File", SR.GetString("ADD_GOOGLE_TASKS"));
                }

                Assert.Equal(0, offered);
                // The sign-in's refusal is the error the screen logged.
                Assert.Contains("Selmezo: ", log.Text);
                Assert.Equal(calendars, main.CalendarInfo.Owners.Count);
            }
        }

        [Fact]
        public void AddExchangeCalendar_WithNoSyncedMailboxTheScreenClosesAtOnce()
        {
            using (FormMain main = new FormMain())
            {
                int calendars = main.CalendarInfo.Owners.Count;
                bool hadToClose = false;
                // The step returns true, and so closes the screen, only after more than 20 shown
                // ticks, about a second. A false hadToClose means the screen closed, or never
                // showed, within that time.
                using (Drive<FormAddExchangeCalendar>((screen, ticks) => hadToClose = ticks > 20))
                {
                    ClickMenu(main, "File", "Add Exchange Calendar");
                }

                Assert.False(hadToClose);
                Assert.Equal(calendars, main.CalendarInfo.Owners.Count);
            }
        }

        [Fact]
        public void SyncContactsWithGoogle_SyncNowKeepsTheChosenSettings()
        {
            bool enabled = ProgramSettings.SyncContactsWithGoogle;
            bool deletions = ProgramSettings.SyncContactDeletionsWithGoogle;
            try
            {
                // Both options start off, so the assertions below pass only if the screen stored
                // them.
                ProgramSettings.SyncContactsWithGoogle = false;
                ProgramSettings.SyncContactDeletionsWithGoogle = false;
                // EnglishTexts loads the English texts as at program start, which some screens
                // need before they fill their lists; the menu caption below is in English as well.
                using (new EnglishTexts())
                using (FormMain main = new FormMain())
                {
                    string lastSynced = null;
                    using (Drive<FormSyncContactsWithGoogle>((screen, ticks) =>
                    {
                        // On the first tick the step checks both options and clicks Sync Now;
                        // returning false keeps the screen open.
                        if (ticks == 1)
                        {
                            ((Infragistics.Win.UltraWinEditors.UltraCheckEditor)Find(screen, "ultraCheckEditorEnable")).Checked = true;
                            ((Infragistics.Win.UltraWinEditors.UltraCheckEditor)Find(screen, "ultraCheckEditorSyncDelections")).Checked = true;
                            ((Button)Find(screen, "ultraButtonSyncNow")).PerformClick();
                            return false;
                        }
                        if (ticks < 10)
                            return false;
                        // The label is read after ten ticks, once the failed sync has had time to
                        // report.
                        lastSynced = Find(screen, "ultraLabelLastSynced").Text;
                        return true;
                    }))
                    {
                        ClickMenu(main, "Tools", "Sync Contacts with Google");
                    }

                    Assert.True(ProgramSettings.SyncContactsWithGoogle);
                    Assert.True(ProgramSettings.SyncContactDeletionsWithGoogle);
                    // The sign-in failed, so the label still reads as never synced: the language
                    // file's label text, a space, then its word for never.
                    Assert.Equal(SR.GetString("LAST_SYNCED_LABEL") + " " + SR.GetString("NEVER"), lastSynced);
                }
            }
            finally
            {
                ProgramSettings.SyncContactsWithGoogle = enabled;
                ProgramSettings.SyncContactDeletionsWithGoogle = deletions;
            }
        }
    }
}
