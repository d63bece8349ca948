/*
 * Checks that NtpClient moves on to the next time server when the one it last used stays silent.
 * Two UDP listeners share port 123 on separate loopback addresses: the first never answers, and
 * the second answers with the current time. Through reflection, the test marks the silent one as
 * the last valid server and clears the initialized flag, so the next read of
 * DeltaBetweenSystemAndNTP measures afresh. Both ends read the same clock, so the delta must be
 * under a second. The server list and the valid-server index are put back afterwards.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using Pribedex.Applications.Selmezo;
using Xunit;

namespace Selmezo.Tests
{
    /// <summary>
    /// The difference between the local clock and network time, measured against time servers
    /// that are plain NTP stand-ins on loopback addresses (port 123).
    /// </summary>
    public class ServicesNtpTests
    {
        private const BindingFlags STATIC = BindingFlags.Static | BindingFlags.NonPublic;

        /// <summary>A time server on a loopback address that answers each request with the current time, or stays silent.</summary>
        private sealed class LocalTimeServer : IDisposable
        {
            private readonly Socket m_socket = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);

            public LocalTimeServer(string address, bool answers)
            {
                // Separate loopback addresses let both servers bind the same port.
                m_socket.Bind(new IPEndPoint(IPAddress.Parse(address), 123));
                // A silent server still binds its address, so requests sent to it get no reply and
                // the client must time out.
                if (answers)
                    new Thread(Serve) { IsBackground = true }.Start();
            }

            private void Serve()
            {
                try
                {
                    // The request buffer is reused as the reply, so every byte not overwritten
                    // below is echoed back.
                    byte[] data = new byte[48];
                    // ReceiveFrom overwrites this with the sender's address, which SendTo then
                    // answers.
                    EndPoint client = new IPEndPoint(IPAddress.Any, 0);
                    while (true)
                    {
                        m_socket.ReceiveFrom(data, ref client);
                        // The NTP timestamp counts from the start of 1900 in UTC.
                        TimeSpan since1900 = DateTime.UtcNow - new DateTime(1900, 1, 1, 0, 0, 0, DateTimeKind.Utc);
                        ulong seconds = (ulong)since1900.Ticks / TimeSpan.TicksPerSecond;
                        // The remainder ticks are scaled to units of 1/2^32 of a second. For
                        // example, half a second is 5,000,000 ticks, giving (5,000,000 << 32) /
                        // 10,000,000 = 2^31. The remainder is below 2^24, so the shifted value
                        // fits in a ulong.
                        ulong fraction = ((ulong)since1900.Ticks % TimeSpan.TicksPerSecond << 32) / TimeSpan.TicksPerSecond;
                        data[0] = 0x24;
                        // Writes each value big-endian: i = 0 puts the lowest byte at offsets 43
                        // and 47. The seconds go to bytes 40–43 and the fraction to 44–47, the
                        // transmit timestamp, and only the low 32 bits of the seconds are kept.
                        for (int i = 0; i < 4; i++)
                        {
                            data[43 - i] = (byte)(seconds >> (8 * i));
                            data[47 - i] = (byte)(fraction >> (8 * i));
                        }
                        m_socket.SendTo(data, client);
                    }
                }
                catch (SocketException)
                {
                }
                catch (ObjectDisposedException)
                {
                }
            }

            public void Dispose()
            {
                m_socket.Close();
            }
        }

        [Fact]
        public void Ntp_DeltaIsNearZeroWhenTheKnownServerTimesOutBeforeAnotherAnswers()
        {
            string[] servers = NtpClient.NtpServers;
            FieldInfo validServer = typeof(NtpClient).GetField("m_validServer", STATIC);
            // The current value is kept so the finally block can restore it.
            object valid = validServer.GetValue(null);
            using (new LocalTimeServer("127.0.0.77", false))
            using (new LocalTimeServer("127.0.0.78", true))
            {
                try
                {
                    // The server that answered last time (the first) no longer answers; the next one does.
                    NtpClient.NtpServers = new[] { "127.0.0.77", "127.0.0.78" };
                    // Index 0 marks the silent first server as the one that answered last. The
                    // value must be a uint, because reflection does not convert an int to a uint
                    // field.
                    validServer.SetValue(null, 0u);
                    // Clearing the flag makes the next read measure again instead of reusing an
                    // earlier result.
                    typeof(NtpClient).GetField("m_initialized", STATIC).SetValue(null, false);
                    TimeSpan delta = NtpClient.DeltaBetweenSystemAndNTP;
                    Assert.True(Math.Abs(delta.TotalSeconds) < 1, "Delta between local and network time on the same clock: " + delta);
                }
                finally
                {
                    NtpClient.NtpServers = servers;
                    validServer.SetValue(null, valid);
                }
            }
        }
    }
}
