/*
 * Runs one calendar through a full subscribe-and-publish cycle against a local HTTP listener. The
 * listener returns its iCalendar text for any request other than a PUT, and for a PUT it stores
 * the body as its new text and counts the PUT. The test adds an owner whose tagged settings point
 * both the subscribe source (in webcal form) and the publish destination at that one address. It
 * then subscribes, checks the imported recurring appointment, renames it, publishes, and checks
 * the text the listener now holds. The listener's serving thread and the test thread share its
 * Calendar and Puts properties.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Infragistics.Win.UltraWinSchedule;
using Pribedex.Applications.Selmezo;
using Pribedex.Applications.Selmezo.Data;
using Xunit;

namespace Selmezo.Tests
{
    /// <summary>
    /// A calendar kept in step with a web calendar server through its own subscribe and publish
    /// settings; here the server is a plain HTTP stand-in on a free loopback port.
    /// </summary>
    public class ServicesCycleTests
    {
        /// <summary>
        /// Stand-in for a web calendar server: answers a GET with the calendar it holds and
        /// keeps the body of a PUT as its calendar.
        /// </summary>
        private sealed class LocalCalendarServer : IDisposable
        {
            private readonly HttpListener m_listener = new HttpListener();

            public LocalCalendarServer(string calendar)
            {
                // Binding port 0 lets the system pick a free port. The probe is stopped at once so
                // that the HttpListener can claim that port.
                TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
                probe.Start();
                int port = ((IPEndPoint)probe.LocalEndpoint).Port;
                probe.Stop();
                Url = "http://localhost:" + port + "/calendars/home.ics";
                Calendar = calendar;
                // The prefix covers every path on the port, so the calendar path in Url is served
                // by it.
                m_listener.Prefixes.Add("http://localhost:" + port + "/");
                m_listener.Start();
                // A background thread does not keep the test process alive after the test ends.
                new Thread(Serve) { IsBackground = true }.Start();
            }

            public string Url { get; private set; }

            public string Calendar { get; private set; }

            public int Puts { get; private set; }

            private void Serve()
            {
                try
                {
                    while (true)
                    {
                        // Blocks until a request arrives. Once Dispose closes the listener, this
                        // call throws and the catch ends the thread.
                        HttpListenerContext context = m_listener.GetContext();
                        // Every method other than PUT is answered as a read of the held calendar.
                        if (context.Request.HttpMethod == "PUT")
                        {
                            using (StreamReader reader = new StreamReader(context.Request.InputStream, Encoding.UTF8))
                            {
                                Calendar = reader.ReadToEnd();
                            }
                            Puts++;
                            context.Response.StatusCode = 201;
                        }
                        else
                        {
                            byte[] body = Encoding.UTF8.GetBytes(Calendar);
                            context.Response.ContentType = "text/calendar";
                            context.Response.OutputStream.Write(body, 0, body.Length);
                        }
                        // Closing the response sends it; until then the client keeps waiting for
                        // it.
                        context.Response.Close();
                    }
                }
                catch (Exception)
                {
                    // The listener was stopped.
                }
            }

            public void Dispose()
            {
                m_listener.Close();
            }
        }

        /// <summary>
        /// One event repeating weekly four times, with the CRLF line ends that iCalendar uses.
        /// </summary>
        private const string Ics =
            "BEGIN:VCALENDAR\r\nVERSION:2.0\r\nPRODID:-//Test//EN\r\n" +
            "BEGIN:VEVENT\r\nUID:team-1\r\nDTSTART:20270301T090000\r\nDTEND:20270301T100000\r\n" +
            "SUMMARY:Team meeting\r\nRRULE:FREQ=WEEKLY;COUNT=4\r\nEND:VEVENT\r\n" +
            "END:VCALENDAR\r\n";

        [Fact]
        public void SubscribedCalendarIsReadFromItsServerAndPublishedBack()
        {
            // The import asks the program's main window whether it runs on the window's thread.
            if (Utilities.MainForm == null) Utilities.MainForm = new FormMain();
            UltraCalendarInfo info = new UltraCalendarInfo();
            // The assertions below look for the imported appointment in this same info object.
            Utilities.CalendarInfo = info;
            using (LocalCalendarServer server = new LocalCalendarServer(Ics))
            {
                Owner calendar = info.Owners.Add("home", "Home");
                CalendarData data = new CalendarData { CalendarID = "home" };
                // The calendar's own settings point at the server (the webcal form of its address).
                data.Subscribe = new SubscribeSettings { Source = "webcal://" + server.Url.Substring("http://".Length) };
                data.Publish = new PublishSettings { Destination = server.Url };
                calendar.Tag = new SerializableCalendarData(data);
                CalendarSynchronizer synchronizer = new CalendarSynchronizer();

                Assert.True(synchronizer.Subscribe(calendar, true));
                // Single fails unless exactly one appointment belongs to this owner, so the four
                // weekly repeats must arrive as one appointment carrying a recurrence.
                Appointment team = info.Appointments.Cast<Appointment>().Single(a => a.Owner == calendar);
                Assert.Equal("Team meeting", team.Subject);
                Assert.NotNull(team.Recurrence);
                // After a successful subscribe, the last-completed text must have changed from
                // "Never".
                Assert.NotEqual("Never", data.Subscribe.LastCompleted);

                team.Subject = "Team meeting (moved)";
                Assert.True(synchronizer.Publish(calendar, true));
                // Exactly one PUT reached the server, so the publish sent the calendar once.
                Assert.Equal(1, server.Puts);
                Assert.Contains("SUMMARY:Team meeting (moved)", server.Calendar);
                // The weekly recurrence rule must survive the round trip through import and
                // export.
                Assert.Contains("RRULE:FREQ=WEEKLY", server.Calendar);
            }
        }
    }
}
