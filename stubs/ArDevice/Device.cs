// Stand-in for the AR data-acquisition module (no real module exists here), written from ../shared/PROTOCOL.md.
// UDP search/setting on 54320, TCP commands on 54321, data chunks by UDP to the TCP peer's port 54331.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace ArDevice
{
    /// <summary>A remote-trigger recording (0xC001). Newest is recording 1.</summary>
    public class Recording
    {
        public int Rate { get; internal set; }
        public int Seconds { get; internal set; }
        /// <summary>Start time in the module's clock (whole seconds).</summary>
        public DateTime Start { get; internal set; }
        internal DateTime StartedUtc;
        internal bool Stopped;
        public bool Running { get { return !Stopped && (DateTime.UtcNow - StartedUtc).TotalSeconds < Seconds; } }
    }

    public class Device : IDisposable
    {
        public const int UdpPort = 54320, TcpPort = 54321, DataPort = 54331, ChunkSize = 1024;
        public const long CardSize = 2L * 1024 * 1024 * 1024;
        const string TimeFmt = "yyyy/MM/dd HH:mm:ss";
        static readonly byte[] Ok = Encoding.ASCII.GetBytes("command ok");
        static readonly byte[] Err = Encoding.ASCII.GetBytes("command error");

        public string Name { get; private set; } = "AR-0001";
        public string Alias { get; private set; } = "";
        public IPAddress Ip { get; private set; } = IPAddress.Parse("127.0.0.1");
        public IPAddress Mask { get; private set; } = IPAddress.Parse("255.0.0.0");
        public IPAddress Gateway { get; private set; } = IPAddress.Parse("127.0.0.1");
        public byte[] Mac { get; private set; } = { 0x00, 0x11, 0x22, 0x33, 0x44, 0x55 };
        public string SdPath { get; private set; }
        public bool Overwrite { get; private set; }
        public bool AutoDelete { get; private set; }
        /// <summary>A copy of the recordings, newest (recording 1) first.</summary>
        public IList<Recording> Recordings { get { lock (sync) return recordings.ToList(); } }

        readonly object sync = new object();
        readonly List<Recording> recordings = new List<Recording>();
        readonly List<string> log = new List<string>();
        readonly List<Socket> clients = new List<Socket>();
        readonly List<Thread> threads = new List<Thread>();
        TimeSpan clockOffset = TimeSpan.Zero;
        string settings = "[SCHEDULE]\r\nENABLE=1\r\nCOUNT=2\r\nS000=2026/12/14 10:00:00,1000,30\r\nS001=2026/12/14 12:00:00,500,60\r\n"
            + "[PUSH]\r\nSRATE=1000\r\nACQ=30\r\n[THRESHOLD]\r\nENABLE=0\r\nSRATE=1000\r\nACQ=30\r\nLOW=-10000\r\nUP=10000\r\n";
        int mode;
        byte[] prepared;
        int perFileCnt;
        volatile bool running;
        Socket udp, dataSock;
        TcpListener listener;

        public Device(params string[] args)
        {
            SdPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SD");
            args = args ?? new string[0];
            for (int i = 0; i < args.Length; i++)
            {
                if (i + 1 >= args.Length) throw new ArgumentException("missing value for " + args[i]);
                string v = args[++i];
                switch (args[i - 1])
                {
                    case "--name": Name = v; break;
                    case "--alias": Alias = v; break;
                    case "--ip": Ip = IPAddress.Parse(v); break;
                    case "--mask": Mask = IPAddress.Parse(v); break;
                    case "--gateway": Gateway = IPAddress.Parse(v); break;
                    case "--mac":
                        Mac = v.Split(':', '-').Select(h => Convert.ToByte(h, 16)).ToArray();
                        if (Mac.Length != 6) throw new ArgumentException("bad MAC " + v);
                        break;
                    case "--sd": SdPath = Path.GetFullPath(v); break;
                    default: throw new ArgumentException("unknown option " + args[i - 1]);
                }
            }
        }

        /// <summary>Sample value in mg of a row and channel (0 X, 1 Y, 2 Z) at a rate; t = row / rate.</summary>
        public static short Sample(int row, int channel, int rate)
        {
            double t = (double)row / rate;
            switch (channel)
            {
                case 0: return (short)Math.Round(1000 * Math.Sin(2 * Math.PI * t));
                case 1: return (short)Math.Round(1000 * Math.Cos(2 * Math.PI * t));
                default: return (short)(1000 - row % 100);
            }
        }

        /// <summary>An AR data file: 16-byte header, then rate * seconds rows of X, Y, Z (int16 big-endian).</summary>
        public static byte[] MakeArFile(int rate, int seconds, DateTime start)
        {
            int rows = rate * seconds;
            var b = new byte[16 + rows * 6];
            b[0] = (byte)(rate >> 8); b[1] = (byte)rate; b[3] = 3;
            b[4] = (byte)(start.Year - 2000); b[5] = (byte)start.Month; b[6] = (byte)start.Day;
            b[7] = (byte)start.Hour; b[8] = (byte)start.Minute; b[9] = (byte)start.Second;
            int p = 16;
            for (int r = 0; r < rows; r++)
                for (int c = 0; c < 3; c++)
                {
                    short s = Sample(r, c, rate);
                    b[p++] = (byte)(s >> 8); b[p++] = (byte)s;
                }
            return b;
        }

        DateTime Now { get { var n = DateTime.Now + clockOffset; return n.AddTicks(-(n.Ticks % TimeSpan.TicksPerSecond)); } }

        void Log(string ev) { lock (sync) log.Add(Now.ToString(TimeFmt, CultureInfo.InvariantCulture) + "," + ev); }

        /// <summary>Fills an empty or missing SD folder, binds the sockets and starts the threads; returns at once.</summary>
        public void Start()
        {
            if (running) return;
            MakeDefaultCard();
            try
            {
                udp = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);
                udp.EnableBroadcast = true;
                udp.Bind(new IPEndPoint(IPAddress.Any, UdpPort));
                dataSock = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);
                listener = new TcpListener(IPAddress.Any, TcpPort);
                listener.Server.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
                listener.Start();
            }
            catch { CloseAll(); throw; }
            running = true;
            Log("Start " + Name);
            Spawn(UdpLoop);
            Spawn(AcceptLoop);
        }

        /// <summary>Closes every socket and waits for the threads, so the ports can be bound again at once.</summary>
        public void Stop()
        {
            if (!running) return;
            running = false;
            CloseAll();
            Thread[] ts;
            lock (threads) ts = threads.ToArray();
            foreach (var t in ts) if (t != Thread.CurrentThread) t.Join(2000);
        }

        public void Dispose() { Stop(); }

        void CloseAll()
        {
            try { listener?.Stop(); } catch { }
            try { udp?.Close(); } catch { }
            try { dataSock?.Close(); } catch { }
            lock (clients) foreach (var c in clients) try { c.Close(); } catch { }
        }

        void Spawn(ThreadStart f)
        {
            var t = new Thread(() =>
            {
                try { f(); } catch (Exception) { }
                finally { lock (threads) threads.Remove(Thread.CurrentThread); }
            }) { IsBackground = true };
            lock (threads) threads.Add(t);
            t.Start();
        }

        void MakeDefaultCard()
        {
            if (Directory.Exists(SdPath) && Directory.EnumerateFileSystemEntries(SdPath).Any()) return;
            Directory.CreateDirectory(Path.Combine(SdPath, "D0001"));
            Directory.CreateDirectory(Path.Combine(SdPath, "D0002"));
            Directory.CreateDirectory(Path.Combine(SdPath, "LOG"));
            File.WriteAllBytes(Path.Combine(SdPath, "D0001", "A0001.AR"), MakeArFile(100, 10, new DateTime(2026, 1, 15, 9, 0, 0)));
            File.WriteAllBytes(Path.Combine(SdPath, "D0002", "A0002.AR"), MakeArFile(1000, 60, new DateTime(2026, 1, 15, 10, 30, 0)));
            File.WriteAllText(Path.Combine(SdPath, "LOG", "SYSLOG.TXT"),
                "2026/01/15 08:59:58,Power on\r\n2026/01/15 09:00:00,Trigger start 100 Hz 10 s\r\n"
                + "2026/01/15 10:30:00,Trigger start 1000 Hz 60 s\r\n2026/01/15 10:31:00,Trigger stop\r\n", Encoding.ASCII);
        }

        // ---- UDP search and network setting ----

        byte[] Record(byte kind)
        {
            var r = new byte[55];
            r[0] = kind;
            var n = Encoding.ASCII.GetBytes(Name);
            Array.Copy(n, 0, r, 1, Math.Min(16, n.Length));
            var a = Encoding.ASCII.GetBytes(Alias);
            Array.Copy(a, 0, r, 17, Math.Min(20, a.Length));
            Array.Copy(Ip.GetAddressBytes(), 0, r, 37, 4);
            Array.Copy(Mask.GetAddressBytes(), 0, r, 41, 4);
            Array.Copy(Gateway.GetAddressBytes(), 0, r, 45, 4);
            Array.Copy(Mac, 0, r, 49, 6);
            return r;
        }

        void UdpLoop()
        {
            var buf = new byte[2048];
            while (running)
            {
                EndPoint from = new IPEndPoint(IPAddress.Any, 0);
                int n;
                try { n = udp.ReceiveFrom(buf, ref from); }
                catch (Exception) { if (!running) return; continue; }
                if (n < 1) continue;
                byte[] reply = null;
                lock (sync)
                {
                    if (buf[0] == 0x01)
                    {
                        reply = Record(0x81);
                        Console.WriteLine("UDP search from " + from);
                    }
                    else if (buf[0] == 0x02 && n >= 39)
                    {
                        bool mine = Enumerable.Range(0, 6).All(i => buf[1 + i] == Mac[i]);
                        Console.WriteLine("UDP setting from " + from + (mine ? " (applied)" : " (other MAC, ignored)"));
                        if (mine)
                        {
                            Alias = Encoding.ASCII.GetString(buf, 7, 20).TrimEnd('\0');
                            Ip = new IPAddress(buf.Skip(27).Take(4).ToArray());
                            Mask = new IPAddress(buf.Skip(31).Take(4).ToArray());
                            Gateway = new IPAddress(buf.Skip(35).Take(4).ToArray());
                            Log("Network setting: alias " + Alias + ", IP " + Ip + ", mask " + Mask + ", gateway " + Gateway);
                            reply = Record(0x82);
                        }
                    }
                    else Console.WriteLine("UDP unknown request 0x" + buf[0].ToString("X2") + " (" + n + " bytes) from " + from);
                }
                if (reply != null) try { udp.SendTo(reply, from); } catch (Exception) { }
            }
        }

        // ---- TCP commands ----

        void AcceptLoop()
        {
            while (running)
            {
                Socket s;
                try { s = listener.AcceptSocket(); }
                catch (Exception) { if (!running) return; continue; }
                lock (clients) clients.Add(s);
                Console.WriteLine("TCP connect from " + s.RemoteEndPoint);
                Log("Connect from " + ((IPEndPoint)s.RemoteEndPoint).Address);
                Spawn(() => Serve(s));
            }
        }

        static bool ReadAll(Socket s, byte[] b, int n)
        {
            for (int got = 0; got < n;)
            {
                int r = s.Receive(b, got, n - got, SocketFlags.None);
                if (r <= 0) return false;
                got += r;
            }
            return true;
        }

        void Serve(Socket s)
        {
            var peer = ((IPEndPoint)s.RemoteEndPoint).Address;
            try
            {
                var head = new byte[6];
                while (running && ReadAll(s, head, 6))
                {
                    int cmd = head[0] << 8 | head[1], param = head[2] << 8 | head[3], n = head[4] << 8 | head[5];
                    var data = new byte[n];
                    if (n > 0 && !ReadAll(s, data, n)) break;
                    byte[] reply, chunks = null;
                    int offset = 0, count = 0;
                    lock (sync)
                    {
                        try { reply = Handle(cmd, param, data); }
                        catch (Exception e) { reply = Err; Console.WriteLine("TCP 0x" + cmd.ToString("X4") + " failed: " + e.Message); }
                        if (cmd == 0xB004 && reply == Ok)
                        {
                            chunks = prepared;
                            offset = param * perFileCnt * ChunkSize;
                            count = Math.Min(perFileCnt * ChunkSize, prepared.Length - offset);
                        }
                    }
                    s.Send(reply);
                    int nchunks = (count + ChunkSize - 1) / ChunkSize;
                    Console.WriteLine("TCP 0x" + cmd.ToString("X4") + " " + param + " -> " + reply.Length + " bytes"
                        + (chunks != null ? ", " + nchunks + " chunks to " + peer + ":" + DataPort : ""));
                    if (chunks != null) SendChunks(peer, chunks, offset, count);
                }
            }
            catch (Exception) { }
            finally
            {
                try { s.Close(); } catch { }
                lock (clients) clients.Remove(s);
            }
        }

        void SendChunks(IPAddress peer, byte[] src, int offset, int count)
        {
            Thread.Sleep(50);
            var to = new IPEndPoint(peer, DataPort);
            for (int i = 0; i * ChunkSize < count && running; i++)
            {
                int len = Math.Min(ChunkSize, count - i * ChunkSize);
                var d = new byte[4 + len];
                d[0] = (byte)(i >> 24); d[1] = (byte)(i >> 16); d[2] = (byte)(i >> 8); d[3] = (byte)i;
                Array.Copy(src, offset + i * ChunkSize, d, 4, len);
                dataSock.SendTo(d, to);
                if (i % 4 == 3) Thread.Sleep(1);
            }
        }

        static byte[] Text(string s) { return Encoding.ASCII.GetBytes(s); }

        /// <summary>The card's files in listing order: directories by name, files by name in each, indices from 1.</summary>
        List<Tuple<int, int, string, string, string>> Listing()
        {
            var l = new List<Tuple<int, int, string, string, string>>();
            if (!Directory.Exists(SdPath)) return l;
            var dirs = Directory.GetDirectories(SdPath).OrderBy(Path.GetFileName, StringComparer.Ordinal).ToArray();
            for (int d = 0; d < dirs.Length; d++)
            {
                var files = Directory.GetFiles(dirs[d]).OrderBy(Path.GetFileName, StringComparer.Ordinal).ToArray();
                for (int f = 0; f < files.Length; f++)
                    l.Add(Tuple.Create(d + 1, f + 1, Path.GetFileName(dirs[d]), Path.GetFileName(files[f]), files[f]));
            }
            return l;
        }

        byte[] Handle(int cmd, int param, byte[] data)
        {
            string arg = Encoding.ASCII.GetString(data);
            switch (cmd)
            {
                case 0xA001:
                    return Text("1.00," + (recordings.Any(r => r.Running) ? "Recording" : "Idle") + ",3.02," + (Directory.Exists(SdPath) ? 1 : 0));
                case 0xA002:
                    return Text(Now.ToString(TimeFmt, CultureInfo.InvariantCulture));
                case 0xA003:
                    DateTime t;
                    if (!DateTime.TryParseExact(arg.Trim('\0', ' ', '\r', '\n'), TimeFmt, CultureInfo.InvariantCulture, DateTimeStyles.None, out t)) return Err;
                    clockOffset = t - DateTime.Now;
                    Log("Clock set");
                    return Ok;
                case 0xA004:
                    return Text(settings);
                case 0xA005:
                    settings = arg;
                    Log("Trigger settings written");
                    return Ok;
                case 0xA006:
                    return Text(string.Join("\r\n", log));
                case 0xA007:
                    if (param > 1) return Err;
                    if (param != mode) Log("Mode " + (param == 1 ? "data transfer" : "commands"));
                    mode = param;
                    return Ok;
                case 0xB001:
                    {
                        var l = Listing();
                        long used = l.Sum(e => new FileInfo(e.Item5).Length);
                        var sb = new StringBuilder(CardSize + "," + used);
                        foreach (var e in l)
                            sb.Append("\r\n").Append(e.Item1.ToString("D4")).Append(',').Append(e.Item2.ToString("D4")).Append(',')
                              .Append(e.Item3).Append(',').Append(e.Item4).Append(',').Append(new FileInfo(e.Item5).Length);
                        return Text(sb.ToString());
                    }
                case 0xB002:
                    {
                        var parts = arg.Trim('\0', ' ', '\r', '\n').Split('\\', '/');
                        var hit = parts.Length == 2 ? Listing().FirstOrDefault(e => e.Item3 == parts[0] && e.Item4 == parts[1]) : null;
                        if (hit == null) return Err;
                        File.Delete(hit.Item5);
                        Log("Delete " + parts[0] + "\\" + parts[1]);
                        return Ok;
                    }
                case 0xB003:
                    Directory.CreateDirectory(SdPath);
                    foreach (var d in Directory.GetDirectories(SdPath)) Directory.Delete(d, true);
                    foreach (var f in Directory.GetFiles(SdPath)) File.Delete(f);
                    Log("Format SD card");
                    return Ok;
                case 0xB004:
                    return prepared != null && (long)param * perFileCnt * ChunkSize < prepared.Length ? Ok : Err;
                case 0xB005:
                    return new byte[] { (byte)(Overwrite ? 1 : 0), (byte)(AutoDelete ? 1 : 0) };
                case 0xB006:
                    Overwrite = (param & 1) != 0;
                    AutoDelete = (param & 2) != 0;
                    Log("SD switches: overwrite " + (Overwrite ? 1 : 0) + ", auto-delete " + (AutoDelete ? 1 : 0));
                    return Ok;
                case 0xC001:
                    {
                        if (data.Length != 2) return Err;
                        int rate = data[0] << 8 | data[1];
                        if (rate == 0 || param == 0) return Err;
                        StopRunning();
                        recordings.Insert(0, new Recording { Rate = rate, Seconds = param, Start = Now, StartedUtc = DateTime.UtcNow });
                        if (recordings.Count > 4) recordings.RemoveAt(4);
                        Log("Trigger start " + rate + " Hz " + param + " s");
                        return Ok;
                    }
                case 0xC002:
                    StopRunning();
                    return Ok;
                case 0xD001:
                    {
                        if (data.Length != 13) return Err;
                        byte x = 0;
                        for (int i = 0; i < 12; i++) x ^= data[i];
                        int cnt = data[2] << 8 | data[3], dir = data[6] << 8 | data[7], file = data[8] << 8 | data[9], idx = data[10] << 8 | data[11];
                        if (x != data[12] || (data[0] << 8 | data[1]) != 13 || cnt == 0) return Err;
                        byte[] p = null;
                        if (idx == 0)
                        {
                            var hit = Listing().FirstOrDefault(e => e.Item1 == dir && e.Item2 == file);
                            if (hit != null) p = File.ReadAllBytes(hit.Item5);
                        }
                        else if (idx <= recordings.Count)
                        {
                            var r = recordings[idx - 1];
                            p = MakeArFile(r.Rate, r.Seconds, r.Start);
                        }
                        if (p == null) return Err;
                        prepared = p;
                        perFileCnt = cnt;
                        return Ok;
                    }
                case 0xD002:
                    if (prepared == null) return Err;
                    int len = prepared.Length;
                    return new byte[] { 3, (byte)(len >> 24), (byte)(len >> 16), (byte)(len >> 8), (byte)len };
                default:
                    return Err;
            }
        }

        /// <summary>Stops a running recording; it keeps the elapsed whole seconds (at least 1).</summary>
        void StopRunning()
        {
            var r = recordings.FirstOrDefault(e => e.Running);
            if (r == null) return;
            r.Seconds = Math.Max(1, Math.Min(r.Seconds, (int)(DateTime.UtcNow - r.StartedUtc).TotalSeconds));
            r.Stopped = true;
            Log("Trigger stop, " + r.Seconds + " s recorded");
        }
    }
}
