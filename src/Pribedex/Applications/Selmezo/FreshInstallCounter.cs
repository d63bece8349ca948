/*
 * Clears ProgramSettings.NewInstall once a remote text file confirms the install, reading its
 * first line over HTTP through the system default proxy. Run does nothing unless the flag is set,
 * and it swallows every exception, so a failed download or read leaves the flag set and the caller
 * never sees an error.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.IO;
using System.IO.Compression;
using System.Management;
using System.ServiceProcess;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Windows.Forms.Integration;
using System.Collections.Concurrent;
using FileInfo = System.IO.FileInfo;
using Timer = System.Windows.Forms.Timer;
using System.Windows;

using Pribedex.Applications.Selmezo.Data;
using Encoding = System.Text.Encoding;
using ListBox = System.Windows.Forms.ListBox;
using Rectangle = System.Drawing.Rectangle;
using MySql.Data.MySqlClient;

namespace Pribedex.Applications.Selmezo
{
    public class FreshInstallCounter
    {
        /// <summary>
        /// Blocks the calling thread for the whole request, because OpenRead and ReadLine are
        /// synchronous.
        /// </summary>
        public void Run()
        {
            try
            {
                if (ProgramSettings.NewInstall)
                {
                    using (WebClient client = new WebClient())
                    {
                        // Sends the request through the system-wide default proxy.
                        client.Proxy = WebRequest.DefaultWebProxy;
                        string webSite = "";
                        try
                        {

                            webSite = "http://www.calendar-downloads.example/lite_usb_count.txt";
                        }
                        catch
                        {
                        }
                        if (webSite.Length > 0)
                        {
                            using (Stream stream = client.OpenRead(webSite))
                            {
                                using (StreamReader reader = new StreamReader(stream))
                                {
                                    string linein = reader.ReadLine();

                                    // Only an exact, case-sensitive match clears the flag.
                                    // ReadLine returns null on an empty response, which fails the
                                    // comparison, so the flag stays set and the next call to Run
                                    // checks again.
                                    if (linein == "Thank you for installing SelmeZo.") ProgramSettings.NewInstall = false;

                                    reader.Close();
                                }
                                stream.Close();
                            }
                        }
                    }

                }
            }
            catch
            {
            }
        }
    }
}
