using System;
using System.Threading;
using System.Net;
using System.Net.Sockets;

namespace Pribedex.Applications.Selmezo
{
    /// <summary>
    /// Manages connect with NTP server to get accurate time.
    /// </summary>
    public class NtpClient
    {
        #region Private Variables
        /// <summary>
        /// Local time minus network time. It is zero whenever no server answered.
        /// </summary>
        private static System.TimeSpan m_deltaBetweenSystemAndNTP = new System.TimeSpan(0, 0, 0);
        private static bool m_initialized = false;
        /// <summary>
        /// Sentinel for "no known good server". It works only while the list has fewer than 999
        /// entries.
        /// </summary>
        private const int INVALID_SERVER = 999;
        private static uint m_lastServer = 0;
        private static uint m_validServer = INVALID_SERVER;
        /// <summary>
        /// Receive timeout per server in milliseconds, so a scan over unresponsive servers can take
        /// about list length times 3 s.
        /// </summary>
        private const int REQUEST_TIMEOUT = 3000;
        private const int TIMES_FOR_EACH_SERVER = 1;
        private const byte OFF_TIME = 40;
        #endregion

        /// <summary>
        /// List of NTP Servers
        /// </summary>
        public static string[] NtpServers =
		{
			"time.nist.gov",
			"pool.ntp.org",
			"asia.pool.ntp.org",
			"oceania.pool.ntp.org",
			"north-america.pool.ntp.org",
			"south-america.pool.ntp.org",
			"africa.pool.ntp.org",
			"ntp1.inrim.it", "ntp2.inrim.it", 
			"nist1-ny.ustiming.org", "nist1-nj.ustiming.org", "nist1-nj2.ustiming.org", "nist1-ny2.ustiming.org", 
			"nist1-pa.ustiming.org", "time-c.nist.gov", "time-d.nist.gov", "nist1.aol-va.symmetricom.com", 
			"nist1-atl.ustiming.org", "wolfnisttime.com", 
			"nist1-chi.ustiming.org", "nist.time.nosc.us", "nist.expertsmi.com", "nist.netservicesgroup.com", "nisttime.carsoncity.k12.mi.us", "nist1-lnk.binary.net", 
			"wwv.nist.gov", "time-a.timefreq.bldrdoc.gov", "time-c.timefreq.bldrdoc.gov", "utcnist.colorado.edu", "utcnist2.colorado.edu", "ntp-nist.ldsbc.edu", 
			"nist1-lv.ustiming.org", "nist-time-server.eoni.com", "nist1.symmetricom.com", "nist1-la.ustiming.org",
		};


        /// <summary>
        /// Nos server exception
        /// </summary>
        public class NoServerFoundException : Exception
        {
            public NoServerFoundException()
                : base()
            {
            }

            public NoServerFoundException(string message)
                : base(message)
            {
            }

            public NoServerFoundException(string message, Exception inner)
                : base(message, inner)
            {
            }

            protected NoServerFoundException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            {
            }
        }

        /// <summary>
        /// Get the delta between system and NTP time
        /// </summary>
        public static System.TimeSpan DeltaBetweenSystemAndNTP
        {
            get
            {
                // The first read measures on the calling thread and blocks on the network. Later
                // reads return the stored value, and only Run refreshes it.
                if (!m_initialized)
                {
                    Initialize();
                }
                return m_deltaBetweenSystemAndNTP;
            }
        }

        /// <summary>
        /// Run the thread every 10 minutes to get network time and validate it against current time.
        /// </summary>
        public void Run()
        {
            try
            {
                // Measures again every 10 minutes until the main form is disposed.
                while (!Utilities.MainForm.IsDisposed)
                {
                    try
                    {
                        Initialize();
                        try
                        {
                            // The runtime raises ThreadAbortException again at the end of each
                            // catch block, so an abort still ends this loop despite the empty
                            // handlers.
                            Utilities.Wait(10 /*Minutes*/ * 60 /* Seconds */ * 1000 /* Milliseconds */);
                        }
                        catch (ThreadAbortException)
                        {
                        }
                    }
                    catch (Exception)
                    {
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Initialize calculates the delta between the local time and the most accurate network time currently available.
        /// If no NTP server is available the delta is 0.
        /// </summary>
        private static void Initialize()
        {
            try
            {
                System.Random rand = new Random(System.DateTime.Now.Millisecond);
                // With no known good server, the scan starts from a random entry. Otherwise it
                // resumes from the server that last answered.
                if (m_validServer == INVALID_SERVER)
                {
                    m_lastServer = (uint)rand.Next(0, NtpServers.Length);
                }
                else
                {
                    m_lastServer = m_validServer;
                }
                // Set before the network call, so the getter does not retry a failed measurement.
                m_initialized = true;
                try
                {
                    System.DateTime networkTime = GetNetworkTime();
                    // Read once the reply is in, so the time spent on lookups and silent servers
                    // is not counted as clock difference.
                    System.DateTime sysTime = System.DateTime.Now;
                    // Positive when the local clock is ahead. Example: local 10:00:05 against
                    // network 10:00:00 gives +5 s.
                    m_deltaBetweenSystemAndNTP = sysTime - networkTime;
                }
                catch (NoServerFoundException)
                {
                    m_deltaBetweenSystemAndNTP = new System.TimeSpan(0, 0, 0);
                }
            }
            catch
            {
                m_deltaBetweenSystemAndNTP = new System.TimeSpan(0, 0, 0);
            }
        }

        /// <summary>
        /// Gets the address of the next NTP server from the list of NTP servers.
        /// </summary>
        /// <returns></returns>
        private static IPAddress GetNextServerAddress()
        {
            // Advances before the lookup, so the first server tried is the one after m_lastServer,
            // wrapping to 0 at the end of the list.
            m_lastServer = (m_lastServer + 1) % (uint)(NtpServers.Length);
            IPAddress[] adrs = Dns.GetHostEntry(NtpServers[m_lastServer]).AddressList;
            if ((adrs == null) || (adrs.Length == 0))
            {
                throw new NoServerFoundException("No IP address found");
            }
            return adrs[0];
        }

        /// <summary>
        /// Gets the current Network time by asking all NTP servers until a single response if found.
        /// </summary>
        /// <returns></returns>
        private static System.DateTime GetNetworkTime()
        {
            System.DateTime res = System.DateTime.Now;
            try
            {
                // A known good server is tried first. Any failure forgets it and falls back to the
                // full scan.
                if (m_validServer != INVALID_SERVER)
                {
                    m_lastServer = m_validServer;
                    IPAddress[] adrs = Dns.GetHostEntry(NtpServers[m_validServer]).AddressList;
                    if ((adrs == null) || (adrs.Length == 0))
                    {
                        throw new NoServerFoundException("No IP address found");
                    }
                    res = GetNetworkTime(adrs[0]);
                    return res;
                }
            }
            catch
            {
                m_validServer = INVALID_SERVER;
            }
            // Tries each entry exactly once, moving past DNS and socket failures. It throws
            // NoServerFoundException only after all of them fail.
            for (int i = 0; i < NtpServers.Length; i++)
            {
                IPAddress adr;
                try
                {
                    adr = GetNextServerAddress();
                    res = GetNetworkTime(adr);
                }
                catch
                {
                    continue;
                }
                return res;
            }
            throw (new NoServerFoundException("no working server has been found"));
        }

        /// <summary>
        /// GetNetworkTime tries to get the current network time from an NTP server. 
        /// The IP address of the server is passed in and it may throw an exception if the server is not available. 
        /// </summary>
        /// <param name="ip"></param>
        /// <returns></returns>
        private static System.DateTime GetNetworkTime(IPAddress ip)
        {
            // NTP uses port 123
            IPEndPoint ipEndPoint = new IPEndPoint(ip, 123);

            // NTP uses UDP
            Socket socket = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);
            socket.ReceiveTimeout = REQUEST_TIMEOUT;
            socket.Connect(ipEndPoint);

            // stucture that defines the NTP packet, all zeroes except for the first byte
            byte[] ntpData = new byte[48];
            ntpData[0] = 0x23; //00100011
            for (int i = 1; i < 48; i++)
            {
                ntpData[i] = 0;
            }

            // send it off
            socket.Send(ntpData);

            // receive the response
            socket.Receive(ntpData);

            // get the transmit timestamp (see RFC 2030; XX is byte, X is bit)
            //unit of timestamp is seconds(first 32-bits) and a fraction of seconds (the following 32-bits)
            //                                            0  8  16 24      32 40 48 56     64 72 80 88       96 104 112 120
            //                                            [XXXXXXXX]  XXXXXXXX[XXXXXXXX]  [XXXXXXXX]  XXXXXXXX[XXXXXXXX]  [XXXXXXXX]
            byte[] integerByteArray = new byte[4] { ntpData[43], ntpData[42], ntpData[41], ntpData[40] };
            // The transmit timestamp sits in bytes 40 to 47 and is big-endian on the wire. The
            // bytes are reversed for BitConverter on a little-endian machine.
            byte[] fractionByteArray = new byte[4] { ntpData[47], ntpData[46], ntpData[45], ntpData[44] };

            System.UInt32 integerPart = BitConverter.ToUInt32(integerByteArray, 0); //must use UInt32 here since windows is little-endian
            System.UInt32 fractionPart = BitConverter.ToUInt32(fractionByteArray, 0);

            // The fraction counts units of 1/2^32 second. Example: integer 3,900,000,000 and
            // fraction 0x80000000 give 3,900,000,000,500 ms. Doing the math in long and ulong
            // keeps both products from overflowing 32 bits.
            long milliseconds = (integerPart * 1000L) + (long)((fractionPart * 1000UL) / 0x100000000UL);
            socket.Close();

            // **UTC** time: (NTP time is in UTC time so you must convert to local time before comparing)
            System.DateTime networkDateTime = new System.DateTime(1900, 1, 1);
            networkDateTime += System.TimeSpan.FromTicks(milliseconds * TimeSpan.TicksPerMillisecond);
            // Recorded only after a reply arrived, so a server becomes the preferred one only once
            // it has answered.
            m_validServer = m_lastServer;
            return networkDateTime.ToLocalTime(); //convert to local time
        }
    }
}
