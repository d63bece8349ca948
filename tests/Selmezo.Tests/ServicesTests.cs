using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Pribedex.Applications.Selmezo;
using Pribedex.Utilities.Licensing;
using Xunit;

namespace Selmezo.Tests
{
    /// <summary>
    /// Outside services reached through the program's own settings: mail goes to the server of
    /// the e-mail settings (here a plain SMTP stand-in on a loopback port), a text message to the
    /// carrier's e-mail gateway through that server, and the calendar service's sign-in refuses.
    /// </summary>
    public class ServicesTests
    {
        /// <summary>
        /// Stand-in for a mail server: a plain SMTP receiver on a free loopback port that takes
        /// each message and records its sender, recipients and text. It offers no login and no
        /// encryption.
        /// </summary>
        internal sealed class LocalMailServer : IDisposable
        {
            internal sealed class Mail
            {
                public string From = "";
                public List<string> To = new List<string>();
                public string Data = "";
            }

            private readonly TcpListener m_listener;
            private readonly List<Mail> m_mails = new List<Mail>();
            private readonly ManualResetEventSlim m_received = new ManualResetEventSlim(false);

            public LocalMailServer()
            {
                m_listener = new TcpListener(IPAddress.Loopback, 0);
                m_listener.Start();
                Port = ((IPEndPoint)m_listener.LocalEndpoint).Port;
                Thread thread = new Thread(Serve) { IsBackground = true };
                thread.Start();
            }

            public int Port { get; private set; }

            public List<Mail> Mails
            {
                get { lock (m_mails) { return m_mails.ToList(); } }
            }

            public bool WaitForMail(int milliseconds)
            {
                return m_received.Wait(milliseconds);
            }

            private void Serve()
            {
                try
                {
                    while (true)
                    {
                        using (TcpClient client = m_listener.AcceptTcpClient())
                        {
                            Talk(client.GetStream());
                        }
                    }
                }
                catch (Exception)
                {
                    // The listener was stopped.
                }
            }

            private void Talk(NetworkStream stream)
            {
                StreamReader reader = new StreamReader(stream, Encoding.ASCII);
                StreamWriter writer = new StreamWriter(stream, Encoding.ASCII) { NewLine = "\r\n", AutoFlush = true };
                writer.WriteLine("220 localhost mail stand-in");
                Mail mail = new Mail();
                string line;
                while ((line = reader.ReadLine()) != null)
                {
                    string verb = line.Split(' ')[0].ToUpperInvariant();
                    if (verb == "EHLO")
                    {
                        writer.WriteLine("250-localhost");
                        writer.WriteLine("250 8BITMIME");
                    }
                    else if (verb == "HELO" || verb == "NOOP")
                    {
                        writer.WriteLine("250 OK");
                    }
                    else if (verb == "RSET")
                    {
                        mail = new Mail();
                        writer.WriteLine("250 OK");
                    }
                    else if (verb == "MAIL")
                    {
                        mail.From = Address(line);
                        writer.WriteLine("250 OK");
                    }
                    else if (verb == "RCPT")
                    {
                        mail.To.Add(Address(line));
                        writer.WriteLine("250 OK");
                    }
                    else if (verb == "DATA")
                    {
                        writer.WriteLine("354 End data with <CR><LF>.<CR><LF>");
                        StringBuilder data = new StringBuilder();
                        while ((line = reader.ReadLine()) != null && line != ".")
                        {
                            data.Append(line.StartsWith("..") ? line.Substring(1) : line).Append("\r\n");
                        }
                        mail.Data = data.ToString();
                        lock (m_mails)
                        {
                            m_mails.Add(mail);
                        }
                        mail = new Mail();
                        writer.WriteLine("250 OK queued");
                        m_received.Set();
                    }
                    else if (verb == "QUIT")
                    {
                        writer.WriteLine("221 Bye");
                        return;
                    }
                    else
                    {
                        writer.WriteLine("502 Command not implemented");
                    }
                }
            }

            private static string Address(string line)
            {
                int start = line.IndexOf('<');
                int end = line.IndexOf('>', start + 1);
                return start >= 0 && end > start ? line.Substring(start + 1, end - start - 1) : "";
            }

            public void Dispose()
            {
                m_listener.Stop();
            }
        }

        /// <summary>
        /// Stand-in for the web proxy of the proxy settings (and, behind it, the web, which can't
        /// be had here): a plain HTTP proxy on a free loopback port that answers every plain web
        /// request itself with a short text and records the address asked for. It opens no
        /// tunnels, so a secure (https) service stays out of reach.
        /// </summary>
        internal sealed class LocalWebProxy : IDisposable
        {
            private readonly TcpListener m_listener;
            private readonly List<string> m_requests = new List<string>();

            public LocalWebProxy()
            {
                m_listener = new TcpListener(IPAddress.Loopback, 0);
                m_listener.Start();
                Port = ((IPEndPoint)m_listener.LocalEndpoint).Port;
                Thread thread = new Thread(Serve) { IsBackground = true };
                thread.Start();
            }

            public int Port { get; private set; }

            public const string Answer = "proxy stand-in";

            public List<string> Requests
            {
                get { lock (m_requests) { return m_requests.ToList(); } }
            }

            private void Serve()
            {
                try
                {
                    while (true)
                    {
                        using (TcpClient client = m_listener.AcceptTcpClient())
                        {
                            NetworkStream stream = client.GetStream();
                            StreamReader reader = new StreamReader(stream, Encoding.ASCII);
                            string request = reader.ReadLine() ?? "";
                            string line;
                            while (!string.IsNullOrEmpty(line = reader.ReadLine()))
                            {
                            }
                            lock (m_requests)
                            {
                                m_requests.Add(request);
                            }
                            bool tunnel = request.StartsWith("CONNECT ", StringComparison.OrdinalIgnoreCase);
                            byte[] body = Encoding.ASCII.GetBytes(tunnel ? "" : Answer);
                            string head = (tunnel ? "HTTP/1.1 502 Bad Gateway" : "HTTP/1.1 200 OK") + "\r\n" +
                                "Content-Type: text/plain\r\nContent-Length: " + body.Length + "\r\nConnection: close\r\n\r\n";
                            byte[] bytes = Encoding.ASCII.GetBytes(head);
                            stream.Write(bytes, 0, bytes.Length);
                            stream.Write(body, 0, body.Length);
                            stream.Flush();
                        }
                    }
                }
                catch (Exception)
                {
                    // The listener was stopped.
                }
            }

            public void Dispose()
            {
                m_listener.Stop();
            }
        }

        /// <summary>
        /// Points the program's e-mail settings at the mail stand-in, and puts the settings back
        /// as they were when disposed.
        /// </summary>
        private sealed class MailSettings : IDisposable
        {
            private static readonly string[] Names =
            {
                "EmailAccountType", "EmailName", "EmailAddress", "EmailServerName", "EmailServerPort", "EmailUseSSL",
                "EmailAuthenticationRequired", "EmailUsername", "EmailEncryptedPassword", "EmailTested",
                "SMSAccountType", "SMSPhoneNumber", "SMSCarrierName", "SMSGateway", "SMSTested",
            };

            private readonly Dictionary<string, object> m_saved = new Dictionary<string, object>();
            private readonly LicenseUtil m_licence;

            public MailSettings(int port)
            {
                foreach (string name in Names)
                {
                    m_saved[name] = typeof(ProgramSettings).GetProperty(name).GetValue(null);
                }
                m_licence = Utilities.LicenseUtil;
                // As at program start: the unregistered copy's licence object, which holds the key
                // that stored passwords are encrypted with.
                if (Utilities.LicenseUtil == null)
                {
                    Utilities.LicenseUtil = new LicenseUtil(1);
                }
                ProgramSettings.EmailAccountType = EmailAccountType.SMTP;
                ProgramSettings.EmailName = "Ann Smith";
                ProgramSettings.EmailAddress = "ann@example.org";
                ProgramSettings.EmailServerName = "localhost";
                ProgramSettings.EmailServerPort = (uint)port;
                ProgramSettings.EmailUseSSL = false;
                ProgramSettings.EmailAuthenticationRequired = false;
                ProgramSettings.EmailUsername = "ann";
                ProgramSettings.EmailEncryptedPassword = Encryption.EncryptDecrypt("secret", Utilities.LicenseUtil.SystemKey, true);
                ProgramSettings.EmailTested = false;
            }

            public void Dispose()
            {
                foreach (KeyValuePair<string, object> saved in m_saved)
                {
                    typeof(ProgramSettings).GetProperty(saved.Key).SetValue(null, saved.Value);
                }
                Utilities.LicenseUtil = m_licence;
            }
        }

        /// <summary>
        /// Runs an async click handler of a window on this thread with a window message loop, the
        /// way a click runs it, until done() holds or the time is up.
        /// </summary>
        private static void Click(object owner, string handler, Func<bool> done)
        {
            SynchronizationContext previous = SynchronizationContext.Current;
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            try
            {
                MethodInfo method = owner.GetType().GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic);
                Assert.NotNull(method);
                method.Invoke(owner, new object[] { owner, EventArgs.Empty });
                // Longer than the mail client's own 30-second time-out, so a stalled send ends in
                // its error box (and the failure shows the error) rather than in no box at all.
                DateTime until = DateTime.Now.AddSeconds(45);
                while (!done() && DateTime.Now < until)
                {
                    Application.DoEvents();
                    Thread.Sleep(10);
                }
            }
            finally
            {
                SynchronizationContext.SetSynchronizationContext(previous);
            }
        }

        private static Control Find(Control parent, string name)
        {
            return parent.Controls.Find(name, true).FirstOrDefault();
        }

        /// <summary>
        /// Closes the first of the program's message boxes that shows, and keeps its text.
        /// </summary>
        private sealed class MessageBoxCloser : IDisposable
        {
            private readonly System.Windows.Forms.Timer m_timer = new System.Windows.Forms.Timer { Interval = 50 };

            public MessageBoxCloser()
            {
                m_timer.Tick += delegate
                {
                    FormMessageBox box = Application.OpenForms.OfType<FormMessageBox>().FirstOrDefault(f => f.Visible);
                    if (box != null)
                    {
                        m_timer.Stop();
                        Shown = (string)typeof(FormMessageBox).GetProperty("Message", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(box) ?? "";
                        box.Close();
                    }
                };
                m_timer.Start();
            }

            /// <summary>Gets the text of the box closed; null while none showed.</summary>
            public string Shown { get; private set; }

            public void Dispose()
            {
                m_timer.Dispose();
            }
        }

        [Fact]
        public void ErrorReport_IsMailedThroughTheServerOfTheEmailSettings()
        {
            using (LocalMailServer server = new LocalMailServer())
            using (new MailSettings(server.Port))
            {
                // The settings ask for a login that the server does not offer: the report goes
                // out without one, and the setting is turned off.
                ProgramSettings.EmailAuthenticationRequired = true;
                Stack<Exception> errors = new Stack<Exception>();
                errors.Push(new InvalidOperationException("Disk full"));

                using (FormError form = new FormError(errors))
                using (MessageBoxCloser box = new MessageBoxCloser())
                {
                    form.Show();
                    Click(form, "ultraButtonSend_Click", () => box.Shown != null);
                    // The thank-you note, not the send error (which has the reason on a line of
                    // its own).
                    Assert.NotNull(box.Shown);
                    Assert.DoesNotContain("\n", box.Shown);
                }

                Assert.True(server.WaitForMail(1000));
                LocalMailServer.Mail mail = server.Mails.Single();
                Assert.Equal("ann@example.org", mail.From);
                Assert.Equal(new List<string> { "support@helpdesk.example" }, mail.To);
                Assert.Contains("Subject: SelmeZo Execution Error", mail.Data);
                Assert.False(ProgramSettings.EmailAuthenticationRequired);
            }
        }

        [Fact]
        public void ErrorReport_AnUnreachableServerIsReported()
        {
            int port;
            using (LocalMailServer closed = new LocalMailServer())
            {
                port = closed.Port;
            }
            using (new MailSettings(port))
            using (MessageBoxCloser box = new MessageBoxCloser())
            {
                Stack<Exception> errors = new Stack<Exception>();
                errors.Push(new InvalidOperationException("Disk full"));
                using (FormError form = new FormError(errors))
                {
                    form.Show();
                    Click(form, "ultraButtonSend_Click", () => box.Shown != null);
                }

                // The error message box: its text, then the reason on the next line.
                Assert.NotNull(box.Shown);
                Assert.Contains("\n", box.Shown);
            }
        }

        [Fact]
        public void TextMessage_GoesToTheCarriersGatewayThroughTheEmailServer()
        {
            using (LocalMailServer server = new LocalMailServer())
            using (new MailSettings(server.Port))
            {
                ProgramSettings.SMSAccountType = SMSAccountType.MOBILE_CARRIER;
                ProgramSettings.SMSPhoneNumber = "(555) 010-2000";
                ProgramSettings.SMSCarrierName = "Verizon";
                ProgramSettings.SMSTested = false;

                using (Form form = new Form())
                {
                    ControlTextMessagingSettings settings = new ControlTextMessagingSettings();
                    form.Controls.Add(settings);
                    form.Show();
                    Control status = Find(settings, "ultraLabelStatus");
                    Click(settings, "ultraButtonTest_Click", () => status.Text.Length > 0);
                    Assert.Equal("Success", status.Text);
                }

                Assert.True(server.WaitForMail(1000));
                LocalMailServer.Mail mail = server.Mails.Single();
                Assert.Equal("ann@example.org", mail.From);
                Assert.Equal(new List<string> { "5550102000@vtext.com" }, mail.To);
                Assert.Contains("Test message", mail.Data);
                Assert.Equal("5550102000@vtext.com", ProgramSettings.SMSGateway);
                Assert.True(ProgramSettings.SMSTested);
            }
        }

        /// <summary>
        /// Points the program's proxy settings at the proxy stand-in, and puts them (and the
        /// program's web proxy) back when disposed.
        /// </summary>
        private sealed class ProxySettings : IDisposable
        {
            private readonly bool m_flag = ProgramSettings.ProxyFlag;
            private readonly bool m_usesIE = ProgramSettings.ProxyUsesIE;
            private readonly string m_server = ProgramSettings.ProxyServer;
            private readonly uint m_port = ProgramSettings.ProxyPort;
            private readonly bool m_authentication = ProgramSettings.ProxyAuthenticationFlag;
            private readonly IWebProxy m_proxy = WebRequest.DefaultWebProxy;
            private readonly LicenseUtil m_licence = Utilities.LicenseUtil;

            public ProxySettings(int port)
            {
                if (Utilities.LicenseUtil == null)
                {
                    Utilities.LicenseUtil = new LicenseUtil(1);
                }
                ProgramSettings.ProxyFlag = true;
                ProgramSettings.ProxyUsesIE = false;
                // Typed as the settings page's test takes it: the address with its scheme.
                ProgramSettings.ProxyServer = "http://localhost";
                ProgramSettings.ProxyPort = (uint)port;
                ProgramSettings.ProxyAuthenticationFlag = false;
            }

            public void Dispose()
            {
                ProgramSettings.ProxyFlag = m_flag;
                ProgramSettings.ProxyUsesIE = m_usesIE;
                ProgramSettings.ProxyServer = m_server;
                ProgramSettings.ProxyPort = m_port;
                ProgramSettings.ProxyAuthenticationFlag = m_authentication;
                WebRequest.DefaultWebProxy = m_proxy;
                Utilities.LicenseUtil = m_licence;
            }
        }

        [Fact]
        public void ProxyTest_DownloadsThroughTheProxyOfTheSettings()
        {
            using (LocalWebProxy proxy = new LocalWebProxy())
            using (new ProxySettings(proxy.Port))
            using (Form form = new Form())
            using (MessageBoxCloser box = new MessageBoxCloser())
            {
                ControlProxySettings page = new ControlProxySettings();
                form.Controls.Add(page);
                form.Show();
                Click(page, "ultraButtonProxyTest_Click", () => box.Shown != null);

                Assert.Equal(new List<string> { "GET http://www.calendar-app.example/proxy_test.txt HTTP/1.1" }, proxy.Requests);
                // The success note, not the failure (which has the error on lines of its own).
                Assert.NotNull(box.Shown);
                Assert.DoesNotContain("\n", box.Shown);
            }
        }

        [Fact]
        public void ProxySettings_WhenSavedCarryTheProgramsWebRequests()
        {
            using (LocalWebProxy proxy = new LocalWebProxy())
            using (new ProxySettings(proxy.Port))
            using (FormMain main = new FormMain())
            using (ControlProxySettings page = new ControlProxySettings())
            {
                WebRequest.DefaultWebProxy = null;
                page.SaveSettings();

                using (WebDownload download = new WebDownload(10000))
                {
                    Assert.Equal(LocalWebProxy.Answer, download.DownloadString("http://www.calendar-maker.example/download/"));
                }
                Assert.Equal(new List<string> { "GET http://www.calendar-maker.example/download/ HTTP/1.1" }, proxy.Requests);
            }
        }

        [Fact]
        public async System.Threading.Tasks.Task CalendarService_TheSignInRefusesAndNoCalendarIsRead()
        {
            // The program holds no sign-in secrets for the calendar service, so the sign-in
            // refuses, every time, before any request leaves the machine.
            GoogleCalendar.ResetAuthentication();
            for (int i = 0; i < 2; i++)
            {
                Exception refused = await Assert.ThrowsAnyAsync<Exception>(() => GoogleCalendar.GetCalendarListAsync());
                Assert.Equal("Not signed in to the calendar service.", refused.Message);
            }
        }
    }
}
