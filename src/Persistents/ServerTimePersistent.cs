/*
 * Fetches the current UTC time by querying four configured NTP servers in parallel and keeping the
 * first answer. Now resets the shared result and starts one thread per server, all sharing a fresh
 * Countdown of 4. It then blocks until every thread has signalled or the first successful reply
 * zeroes the count. Each thread keeps its countdown in a thread-static field and publishes a time
 * only while that countdown is still the current one, so threads left over from an earlier call
 * cannot overwrite a newer result. A successful reply also restarts a stopwatch, which lets other
 * code derive later times without another query.
 */
using System;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using ua;
using static ZenviLor.Global.Settings.Setting;

namespace ZenviLor.Persistents
{
    /// <summary>
    /// A count that releases waiters once it reaches zero or below. For example, starting at 4,
    /// three Signal calls leave 1 and Wait keeps blocking; PulseAll then sets 0 and releases it,
    /// and a later Signal only takes it to -1.
    /// </summary>
    public class Countdown
    {
        private int _value;

        private readonly object _locker = new object();

        public Countdown() { }

        public Countdown(int initialCount)
        {
            _value = initialCount;
        }

        public void Signal()
        {
            AddCount(-1);
        }

        public void PulseAll()
        {
            lock (_locker)
            {
                _value = 0;
                Monitor.PulseAll(_locker);
            }
        }

        public void AddCount(int amount)
        {
            lock (_locker)
            {
                _value += amount;
                // Pulses on every call that leaves the count non-positive, so extra signals after
                // release change nothing for waiters.
                if (_value <= 0)
                    Monitor.PulseAll(_locker);
            }
        }

        public void Wait()
        {
            // The count is rechecked after each wakeup, so Wait returns only when it is zero or
            // below.
            lock (_locker)
                while (_value > 0)
                    Monitor.Wait(_locker);
        }
    }

    public static class ServerTime
    {
        private static bool _canConnectToServer = true;

        public static System.Diagnostics.Stopwatch timeSinceLastValue { get; private set; } = new System.Diagnostics.Stopwatch();
        public static long lastMilliseconds { get; private set; } = 0;

        private static DateTime _currentServerTime;
        
        private static readonly object Locker = new object();

        /// <summary>
        /// The countdown for the current Now call, replaced under ResultLocker at the start of each
        /// call.
        /// </summary>
        static Countdown _countdown;

        private static readonly object ResultLocker = new object();

        /// <summary>
        /// Each worker thread's own copy of the countdown it was started with, compared against
        /// _countdown before publishing.
        /// </summary>
        [ThreadStatic]
        static Countdown _threadCountdown;

        /// <summary>
        /// Reverses the four low bytes of x, turning a big-endian NTP field read by BitConverter on
        /// a little-endian machine into its value; for example, 0x04030201 becomes 0x01020304, and
        /// higher bits are dropped.
        /// </summary>
        private static uint SwapEndianness(ulong x)
        {
            return (uint)(((x & 0x000000ff) << 24) + ((x & 0x0000ff00) << 8) + ((x & 0x00ff0000) >> 8) + ((x & 0xff000000) >> 24));
        }

        private static void GetDateTimeFromServer(string ntpServer)
        {
            // If another thread has already published a time, skips the network and only signals.
            if (_currentServerTime == DateTime.MinValue)
                try
                {
                    var ntpData = new byte[48];

                    ntpData[0] = 0x1B; // LeapIndicator = 0 (no warning), VersionNum = 3 (IPv4 only), Mode = 3 (Client Mode)

                    var addresses = Dns.GetHostEntry(ntpServer).AddressList;
                    // Uses the first IPv4 address; if DNS returns none, First throws and the catch
                    // leaves this thread with only its signal.
                    var ipEndPoint = new IPEndPoint(addresses.First(a => a.AddressFamily == AddressFamily.InterNetwork), 123);

                    ulong milliseconds, txTm;

                    using (Socket socket = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp))
                    {
                        socket.Connect(ipEndPoint);
                        // A silent server holds its thread in Receive for up to 10 seconds before
                        // the timeout throws.
                        socket.ReceiveTimeout = 10000;
                        socket.Send(ntpData);
                        socket.Receive(ntpData);
                        socket.Close();
                    }

                    // Offset to get to the "Transmit Timestamp" field (time at which the reply 
                    // departed the server for the client, in 64-bit timestamp format."
                    const byte serverReplyTime = 40;

                    ulong intPart = BitConverter.ToUInt32(ntpData, serverReplyTime);

                    txTm = BitConverter.ToUInt32(ntpData, (serverReplyTime + 4));

                    intPart = SwapEndianness(intPart);
                    txTm = SwapEndianness(txTm);

                    // Seconds times 1000, plus the fraction scaled from 2^32 units to
                    // milliseconds, plus a configured number of seconds. For example, txTm
                    // 0x80000000 adds 2147483648*1000/4294967296 = 500 ms.
                    milliseconds = (intPart * 1000) + ((txTm * 1000) / 0x100000000UL) + (GetSysConfig(vf.Hz()).ToULong() * 1000);

                    var currentServerTime = new DateTime(1900, 1, 1, 0, 0, 0, DateTimeKind.Utc).AddMilliseconds(milliseconds);

                    // The check repeats under the lock so that only one thread publishes, and only
                    // if it belongs to the current call.
                    lock (ResultLocker)
                    if (_currentServerTime == DateTime.MinValue && _threadCountdown == _countdown)
                    {
                        _currentServerTime = currentServerTime;
                        timeSinceLastValue = new System.Diagnostics.Stopwatch();
                        timeSinceLastValue.Start();
                        lastMilliseconds = (long)milliseconds;
                        // Zeroing the count releases Now at once instead of waiting for slower
                        // servers.
                        _threadCountdown.PulseAll();
                    }
                }
                catch (Exception)
                {
                }
            // Every thread signals once, on success or failure, so four finished threads release
            // Now even when none succeeded.
            _threadCountdown.Signal();
        }
        public static DateTime Now
        {
            get
            {
                // Serializes callers, because the result fields and _countdown are shared by all
                // of them.
                lock (Locker)
                {
                    var ntpServers = new[] { GetSysConfig(vf.m()),
                                             GetSysConfig(vf.N()),
                                             GetSysConfig(vf.n()),
                                             GetSysConfig(vf.O()) };

                    var rnd = new Random();

                    lock (ResultLocker)
                    {
                        _currentServerTime = DateTime.MinValue;
                        // The count of four matches the number of servers started below.
                        _countdown = new Countdown(4);
                    }

                    var ntpServersShuffled = from s in ntpServers
                                             orderby rnd.NextDouble()
                                             select s;

                    foreach (string s in ntpServersShuffled.Take(4))
                    {
                        string server = s;
                        // Passing the countdown as the start argument lets the thread store it in
                        // its own thread-static field before querying.
                        var t = new Thread(d => { _threadCountdown = (Countdown)d; GetDateTimeFromServer(server); });
                        t.SetApartmentState(ApartmentState.STA);
                        t.Start(_countdown);
                    }

                    _countdown.Wait();

                    // When no server replied, DateTime.MinValue is returned to the caller.
                    if (_currentServerTime == DateTime.MinValue)
                        _canConnectToServer = false;
                    return _currentServerTime;
                }
            }
        }
    }
}
