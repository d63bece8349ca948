/*
 * Drives two main-window features end to end. The proxy test saves proxy settings that point at a
 * one-connection local listener and opens the main window as on a restart. It then checks that an
 * ordinary web request is routed through that listener. The translation editor test loads a small
 * language file, types a translation into a grid cell, opens Find and Replace on the selected text
 * and saves. Both tests change process-wide values (program settings, the default web proxy, the
 * current language, the main form and the licence helper) and restore each one in their finally
 * blocks.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Pribedex.Applications.Selmezo;
using Pribedex.Utilities.Licensing;
using Xunit;

namespace Selmezo.Tests
{
    /// <summary>
    /// The saved proxy applied when the main window loads, and editing grid cells in the translation editor.
    /// </summary>
    public class GridEditTests
    {
        /// <summary>
        /// Each call makes a new folder under the temp path, named by a GUID, so separate runs
        /// never read each other's files.
        /// </summary>
        private static string TempDir()
        {
            string dir = Path.Combine(Path.GetTempPath(), "SelmezoGridEditTests", Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        /// <summary>
        /// Reads a private instance field by name. With a wrong name, GetField returns null and the
        /// GetValue call throws, which fails the test.
        /// </summary>
        private static object Field(object owner, string name)
        {
            return owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        [Fact]
        public void Proxy_TheSavedProxyCarriesARequestAfterTheMainWindowLoads()
        {
            TestLanguage.UseEnglish();
            // Every global value the test touches is captured first, so the finally block can put
            // each one back exactly.
            bool flag = ProgramSettings.ProxyFlag, usesIE = ProgramSettings.ProxyUsesIE, auth = ProgramSettings.ProxyAuthenticationFlag;
            string server = ProgramSettings.ProxyServer;
            uint port = ProgramSettings.ProxyPort;
            IWebProxy previousProxy = WebRequest.DefaultWebProxy;
            FormMain previousMain = Utilities.MainForm;
            LicenseUtil licence = Utilities.LicenseUtil;
            // Port 0 lets the system choose a free port. The real port is read from LocalEndpoint
            // when the proxy settings are written.
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            string requestLine = null;
            // The thread accepts one connection and keeps its first line, the request line. It
            // skips headers up to the blank line, answers with a fixed body and closes the
            // connection.
            Thread proxy = new Thread(() =>
            {
                using (TcpClient client = listener.AcceptTcpClient())
                using (NetworkStream stream = client.GetStream())
                {
                    StreamReader reader = new StreamReader(stream, Encoding.ASCII);
                    requestLine = reader.ReadLine();
                    string line;
                    while (!string.IsNullOrEmpty(line = reader.ReadLine()))
                    {
                    }
                    // A Content-Length of 7 matches the seven-byte body proxied. Connection: close
                    // ends the exchange, so the client does not wait for more.
                    byte[] answer = Encoding.ASCII.GetBytes("HTTP/1.1 200 OK\r\nContent-Length: 7\r\nConnection: close\r\n\r\nproxied");
                    stream.Write(answer, 0, answer.Length);
                }
            });
            // As a background thread, it cannot keep the process alive if it is still blocked in
            // AcceptTcpClient because no request arrived.
            proxy.IsBackground = true;
            proxy.Start();
            FormMain main = null;
            try
            {
                // A licence helper is supplied only when none is set. The original value, null or
                // not, is put back in finally.
                if (Utilities.LicenseUtil == null)
                {
                    Utilities.LicenseUtil = new LicenseUtil(1);
                }
                ProgramSettings.ProxyFlag = true;
                ProgramSettings.ProxyUsesIE = false;
                ProgramSettings.ProxyAuthenticationFlag = false;
                ProgramSettings.ProxyServer = "localhost";
                ProgramSettings.ProxyPort = (uint)((IPEndPoint)listener.LocalEndpoint).Port;
                // With the default proxy cleared, any proxy in use afterwards can only come from
                // the main window applying the saved settings.
                WebRequest.DefaultWebProxy = null;

                // A restart: the window is made and shown; Options is never opened.
                main = new FormMain();
                main.Show();
                // DoEvents runs the queued window messages, so loading finishes before the request
                // is made.
                Application.DoEvents();

                // The host is never contacted directly. The listener answers for it, so receiving
                // the proxied body shows the saved proxy was applied.
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create("http://selmezo-proxy-test.example/page");
                request.Timeout = 10000;
                using (WebResponse response = request.GetResponse())
                using (StreamReader body = new StreamReader(response.GetResponseStream()))
                {
                    Assert.Equal("proxied", body.ReadToEnd());
                }
                // Join shows that the listener thread finished. The request line must carry the
                // absolute URL, which is the form an HTTP client uses when it sends a request to a
                // proxy.
                Assert.True(proxy.Join(5000));
                Assert.Equal("GET http://selmezo-proxy-test.example/page HTTP/1.1", requestLine);
            }
            finally
            {
                if (main != null)
                {
                    main.IsDisposing = true;
                    main.Dispose();
                }
                listener.Stop();
                WebRequest.DefaultWebProxy = previousProxy;
                Utilities.MainForm = previousMain;
                Utilities.LicenseUtil = licence;
                ProgramSettings.ProxyFlag = flag;
                ProgramSettings.ProxyUsesIE = usesIE;
                ProgramSettings.ProxyAuthenticationFlag = auth;
                ProgramSettings.ProxyServer = server;
                ProgramSettings.ProxyPort = port;
            }
        }

        [Fact]
        public void TranslationEditor_ATranslationTypedInACellIsSavedAndFindAndReplaceOpens()
        {
            TestLanguage.UseEnglish();
            LanguageFile previous = SR.CurrentLanguage;
            string dir = TempDir();
            // Save writes to language_xx.tsv under SaveDataLocation, not back to the loaded temp
            // file, so that is the file checked and then deleted.
            string saved = Path.Combine(ProgramSettings.SaveDataLocation, "language_xx.tsv");
            string file = Path.Combine(dir, "language_xx.tsv");
            // Tab-separated columns: key, English source, translation, then more columns. The
            // first row is the header. GREETING and FAREWELL start with an empty translation.
            File.WriteAllText(file, "Key\ten\txx\t\t\nCURRENT_LANGUAGE\tEnglish\tTestish\tX\t\nLANGUAGE_NAME\tEnglish\tTestish\tX\t\n"
                + "GREETING\tHello {0}\t\t\t\nFAREWELL\tGoodbye\t\t\t\n", new UTF8Encoding(false));
            LanguageFile language = new LanguageFile { FullFileName = file, LanguageCode = "xx" };
            language.Load();
            FormTranslationEditor editor = null;
            try
            {
                // The save folder is created so that Save can write into it.
                Directory.CreateDirectory(ProgramSettings.SaveDataLocation);
                SR.CurrentLanguage = language;
                editor = new FormTranslationEditor();
                editor.Show();
                Application.DoEvents();
                UltraGrid grid = (UltraGrid)Field(editor, "ultraGrid");
                // Single fails the test unless exactly one row has the key GREETING.
                UltraGridRow row = grid.Rows.Cast<UltraGridRow>().Single(r => (string)r.GetCellValue("Key") == "GREETING");

                // The source text can't be edited; the translation is typed into a text box over its cell.
                grid.ActiveCell = row.Cells["Source Text"];
                grid.PerformAction(UltraGridAction.EnterEditMode);
                Assert.False(grid.ActiveCell.IsInEditMode);
                grid.ActiveCell = row.Cells["Translation"];
                grid.PerformAction(UltraGridAction.EnterEditMode);
                Assert.True(grid.ActiveCell.IsInEditMode);
                // The editing text box is a child of the grid, and only the visible one is the
                // active editor. It must lie wholly inside the grid's client area.
                TextBox box = grid.Controls.OfType<TextBox>().Single(t => t.Visible);
                Assert.True(grid.ClientRectangle.Contains(box.Bounds));
                box.Text = "Bonjour {0}";
                // Text set in the box already shows in the cell's Text before the edit is
                // committed.
                Assert.Equal("Bonjour {0}", row.Cells["Translation"].Text);

                // Find and Replace opens over the editor with the cell's selected text to look for.
                box.Select(0, 7);
                // FindAndReplace and Save are private, so they are invoked by reflection with no
                // arguments.
                editor.GetType().GetMethod("FindAndReplace", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(editor, null);
                FormTranslationSearchReplace find = (FormTranslationSearchReplace)Field(editor, "m_findReplaceForm");
                Assert.True(find.Visible);
                Assert.Equal("Bonjour", find.FindText);
                find.Hide();

                // Save must end the edit and hide the text box. It must then write the GREETING
                // line with the translation in the third column.
                editor.GetType().GetMethod("Save", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(editor, null);
                Assert.False(row.Cells["Translation"].IsInEditMode);
                Assert.False(box.Visible);
                Assert.Contains("GREETING\tHello {0}\tBonjour {0}\t\t", File.ReadAllLines(saved));
            }
            finally
            {
                if (editor != null)
                {
                    // m_dirty is cleared first, so Close sees no unsaved changes.
                    typeof(FormTranslationEditor).GetField("m_dirty", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(editor, false);
                    editor.Close();
                    editor.Dispose();
                }
                SR.CurrentLanguage = previous;
                // The written file is removed and the earlier language restored, so other tests
                // start from the usual state.
                File.Delete(saved);
            }
        }
    }
}
