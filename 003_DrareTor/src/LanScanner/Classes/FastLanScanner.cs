using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using LanScanner.Classes;

/// <summary>
/// Scans a range of IPv4 addresses: ping (and TCP connects with _doTcp) finds the live hosts,
/// then each live host is probed for its MAC, vendor, host name, web, RTSP, RDP and ONVIF services
/// as the flags say. The caches keep what was found between scans until "Clear cache".
/// </summary>
public class FastLanScanner
{
    [Flags]
    public enum ProbeResult
    {
        None = 0,
        Http80 = 1,
        Http8080 = 2,
        Http8000 = 4,
        Https443 = 8,
        Rtsp554 = 16,
        Rdp3389 = 32
    }

    public class DeviceInfo
    {
        public string Ip { get; set; } = "";
        public string Mac { get; set; } = "";
        public string Vendor { get; set; } = "";
        public string Hostname { get; set; } = "";
        public bool IsAlive { get; set; }
        public bool AuthRequired { get; set; }
        public bool IsOnvif { get; set; }
        public string OnvifUrl { get; set; } = "";
        public ProbeResult Probe { get; set; } = ProbeResult.None;
        public DateTime LastSeen { get; set; }
    }

    // ping is always done
    public bool _doTcp = true;
    public bool _doMac = true;
    public bool _doHttp = true;
    public bool _doOnvif = true;
    public bool _doRDP = true;
    public bool _doHostname = true;
    public bool _doVendor = true;

    public int pingTimeout = 500;
    public int connectTimeout = 400;
    public int onvifWait = 1200;
    public int dnsTimeout = 2000;
    public int maxParallel = 64;

    /// <summary>
    /// Vendor and host name per device (by MAC, by IP for a device without one): found earlier or
    /// set by the user, they win over what a scan finds.
    /// </summary>
    public static ConcurrentDictionary<string, DeviceInfo> deviceFingerprintCache = new ConcurrentDictionary<string, DeviceInfo>(StringComparer.OrdinalIgnoreCase);
    public static ConcurrentDictionary<string, string> arpCache = new ConcurrentDictionary<string, string>();
    public static ConcurrentDictionary<string, string> hostnameCache = new ConcurrentDictionary<string, string>();
    public static ConcurrentDictionary<string, bool> rdpCache = new ConcurrentDictionary<string, bool>();

    static readonly int[] probePorts = { 80, 443, 554, 3389, 8080, 8000 };

    public static bool MACisValid(string mac)
    {
        return !string.IsNullOrEmpty(mac) && Regex.IsMatch(mac, "^[0-9A-Fa-f]{2}(:[0-9A-Fa-f]{2}){5}$");
    }

    public static string fingerprintKey(DeviceInfo d)
    {
        return MACisValid(d.Mac) ? d.Mac : d.Ip;
    }

    #region ranges

    /// <summary>
    /// "a.b.c.d/nn" or "a.b.c.d-a.b.c.e"; null with the reason in error when the text is not one
    /// of them. Network and broadcast addresses of a subnet are left out.
    /// </summary>
    public static List<IPAddress> ParseRange(string range, out string error)
    {
        error = "";
        range = (range ?? "").Trim();
        uint first, last;
        var m = Regex.Match(range, @"^(\d+\.\d+\.\d+\.\d+)/(\d+)$");
        var m2 = Regex.Match(range, @"^(\d+\.\d+\.\d+\.\d+)\s*-\s*(\d+\.\d+\.\d+\.\d+)$");
        if (m.Success && toUint(m.Groups[1].Value, out uint ip) && int.TryParse(m.Groups[2].Value, out int bits) && bits >= 16 && bits <= 32)
        {
            uint mask = bits == 32 ? 0xFFFFFFFF : ~(0xFFFFFFFF >> bits);
            first = ip & mask;
            last = first | ~mask;
            if (bits < 31)
            {
                first++;
                last--;
            }
        }
        else if (m2.Success && toUint(m2.Groups[1].Value, out first) && toUint(m2.Groups[2].Value, out last) && first <= last && last - first < 65536)
        {
        }
        else
        {
            error = "Bad scan range: \"" + range + "\" (a.b.c.d/nn with nn from 16 to 32, or a.b.c.d-a.b.c.e)";
            return null;
        }
        var result = new List<IPAddress>();
        for (ulong i = first; i <= last; i++)
            result.Add(fromUint((uint)i));
        return result;
    }

    static bool toUint(string text, out uint value)
    {
        value = 0;
        if (!IPAddress.TryParse(text, out IPAddress a) || a.AddressFamily != AddressFamily.InterNetwork || text.Split('.').Any(p => p.Length > 3))
            return false;
        var b = a.GetAddressBytes();
        value = (uint)(b[0] << 24 | b[1] << 16 | b[2] << 8 | b[3]);
        return true;
    }

    static IPAddress fromUint(uint v)
    {
        return new IPAddress(new[] { (byte)(v >> 24), (byte)(v >> 16), (byte)(v >> 8), (byte)v });
    }

    /// <summary>
    /// The subnets of the machine's up IPv4 interfaces other than loopback, at most /24 each.
    /// </summary>
    public static List<string> DefaultRanges()
    {
        var ranges = new List<string>();
        foreach (var ni in NetworkInterface.GetAllNetworkInterfaces())
        {
            if (ni.OperationalStatus != OperationalStatus.Up || ni.NetworkInterfaceType == NetworkInterfaceType.Loopback)
                continue;
            foreach (var ua in ni.GetIPProperties().UnicastAddresses)
            {
                if (ua.Address.AddressFamily != AddressFamily.InterNetwork || IPAddress.IsLoopback(ua.Address))
                    continue;
                // the prefix from the mask: Mono has no PrefixLength
                int bits = 24;
                try { bits = Math.Max(24, ua.IPv4Mask.GetAddressBytes().Sum(b => Convert.ToString(b, 2).Count(c => c == '1'))); } catch { }
                ranges.Add(ua.Address + "/" + bits);
            }
        }
        return ranges.Distinct().ToList();
    }

    #endregion

    #region ARP

    /// <summary>
    /// IP to MAC (upper case, ':' separated) from the text of /proc/net/arp or of "arp -a".
    /// Incomplete entries are left out.
    /// </summary>
    public static Dictionary<string, string> ParseArpTable(string text)
    {
        var result = new Dictionary<string, string>();
        foreach (Match m in Regex.Matches(text ?? "", @"^\s*(\d+\.\d+\.\d+\.\d+)\s.*?([0-9A-Fa-f]{2}([:-][0-9A-Fa-f]{2}){5})", RegexOptions.Multiline))
        {
            string mac = m.Groups[2].Value.ToUpper().Replace("-", ":");
            if (mac != "00:00:00:00:00:00" && mac != "FF:FF:FF:FF:FF:FF")
                result[m.Groups[1].Value] = mac;
        }
        return result;
    }

    static string readArpTable()
    {
        try
        {
            if (File.Exists("/proc/net/arp"))
                return File.ReadAllText("/proc/net/arp");
            var psi = new ProcessStartInfo("arp", "-a") { UseShellExecute = false, RedirectStandardOutput = true, CreateNoWindow = true };
            using (var p = Process.Start(psi))
            {
                string text = p.StandardOutput.ReadToEnd();
                p.WaitForExit(3000);
                return text;
            }
        }
        catch (Exception ex)
        {
            Log.AddException(ex);
            return "";
        }
    }

    #endregion

    /// <summary>
    /// Scans the addresses; progress gets the number of addresses done. Only live hosts are
    /// returned, in address order.
    /// </summary>
    public async Task<List<DeviceInfo>> ScanAsync(IList<IPAddress> addresses, OnvifListener onvif, IProgress<int> progress, CancellationToken ct = default(CancellationToken))
    {
        var found = new ConcurrentBag<DeviceInfo>();
        int done = 0;
        using (var gate = new SemaphoreSlim(maxParallel))
        {
            var tasks = addresses.Select(async ip =>
            {
                await gate.WaitAsync(ct).ConfigureAwait(false);
                try
                {
                    if (await isAlive(ip).ConfigureAwait(false))
                        found.Add(new DeviceInfo { Ip = ip.ToString(), IsAlive = true });
                }
                finally
                {
                    gate.Release();
                    progress?.Report(Interlocked.Increment(ref done));
                }
            }).ToList();
            await Task.WhenAll(tasks).ConfigureAwait(false);

            Dictionary<string, string> arp = _doMac ? ParseArpTable(readArpTable()) : new Dictionary<string, string>();
            if (_doOnvif && onvif != null)
                foreach (var d in found)
                    onvif.Probe(IPAddress.Parse(d.Ip));

            await Task.WhenAll(found.Select(async d =>
            {
                await gate.WaitAsync(ct).ConfigureAwait(false);
                try { await probeHost(d, arp).ConfigureAwait(false); }
                finally { gate.Release(); }
            })).ConfigureAwait(false);
        }

        if (_doOnvif && onvif != null && found.Count > 0)
            await Task.Delay(onvifWait, ct).ConfigureAwait(false);

        var list = found.OrderBy(d => IPAddress.Parse(d.Ip).GetAddressBytes(), new BytesComparer()).ToList();
        foreach (var d in list)
        {
            if (_doOnvif && onvif != null && onvif.devices.TryGetValue(d.Ip, out string url))
            {
                d.IsOnvif = true;
                d.OnvifUrl = url;
            }
            if (deviceFingerprintCache.TryGetValue(fingerprintKey(d), out DeviceInfo fp))
            {
                d.Vendor = fp.Vendor;
                d.Hostname = fp.Hostname;
            }
            else if (d.Vendor != "" || d.Hostname != "")
                deviceFingerprintCache[fingerprintKey(d)] = new DeviceInfo { Ip = d.Ip, Mac = d.Mac, Vendor = d.Vendor, Hostname = d.Hostname };
            d.LastSeen = DateTime.Now;
        }
        return list;
    }

    class BytesComparer : IComparer<byte[]>
    {
        public int Compare(byte[] x, byte[] y)
        {
            for (int i = 0; i < Math.Min(x.Length, y.Length); i++)
                if (x[i] != y[i])
                    return x[i].CompareTo(y[i]);
            return x.Length.CompareTo(y.Length);
        }
    }

    async Task<bool> isAlive(IPAddress ip)
    {
        try
        {
            using (var ping = new Ping())
            {
                // the reply is awaited no longer than the timeout: Mono's ping may not return
                var send = ping.SendPingAsync(ip, pingTimeout);
                if (await Task.WhenAny(send, Task.Delay(pingTimeout * 2)).ConfigureAwait(false) == send && (await send.ConfigureAwait(false)).Status == IPStatus.Success)
                    return true;
            }
        }
        catch { }
        if (!_doTcp)
            return false;
        var connects = probePorts.Select(p => canConnect(ip, p)).ToList();
        return (await Task.WhenAll(connects).ConfigureAwait(false)).Any(r => r);
    }

    async Task<bool> canConnect(IPAddress ip, int port)
    {
        using (var client = new TcpClient(AddressFamily.InterNetwork))
        {
            try
            {
                var connect = client.ConnectAsync(ip, port);
                if (await Task.WhenAny(connect, Task.Delay(connectTimeout)).ConfigureAwait(false) != connect)
                    return false;
                await connect.ConfigureAwait(false);
                return client.Connected;
            }
            catch
            {
                return false;
            }
        }
    }

    async Task probeHost(DeviceInfo d, Dictionary<string, string> arp)
    {
        var ip = IPAddress.Parse(d.Ip);

        if (_doMac && !IPAddress.IsLoopback(ip))
        {
            if (arp.TryGetValue(d.Ip, out string mac))
                arpCache[d.Ip] = mac;
            d.Mac = arpCache.TryGetValue(d.Ip, out mac) ? mac : "";
        }

        if (_doVendor && MACisValid(d.Mac))
            d.Vendor = MacVendors.OuiDb.TryGetValue(d.Mac.Substring(0, 8).ToUpper(), out string vendor) ? vendor : "";

        var work = new List<Task>();
        if (_doHostname)
            work.Add(Task.Run(async () =>
            {
                if (!hostnameCache.TryGetValue(d.Ip, out string name))
                {
                    try
                    {
                        var lookup = Dns.GetHostEntryAsync(ip);
                        if (await Task.WhenAny(lookup, Task.Delay(dnsTimeout)).ConfigureAwait(false) != lookup)
                            name = "";
                        else
                        {
                            var entry = await lookup.ConfigureAwait(false);
                            name = entry.HostName == d.Ip ? "" : entry.HostName;
                        }
                    }
                    catch { name = ""; }
                    hostnameCache[d.Ip] = name;
                }
                d.Hostname = name;
            }));

        if (_doHttp)
        {
            var ports = new Dictionary<int, ProbeResult>
            {
                { 80, ProbeResult.Http80 }, { 8080, ProbeResult.Http8080 }, { 8000, ProbeResult.Http8000 },
                { 443, ProbeResult.Https443 }, { 554, ProbeResult.Rtsp554 }
            };
            work.Add(Task.Run(async () =>
            {
                var open = await Task.WhenAll(ports.Select(async kv => (kv.Value, await canConnect(ip, kv.Key).ConfigureAwait(false)))).ConfigureAwait(false);
                lock (d)
                    foreach (var o in open.Where(o => o.Item2))
                        d.Probe |= o.Item1;
                foreach (var kv in ports.Where(kv => kv.Key != 443 && kv.Key != 554 && open.Any(o => o.Item1 == kv.Value && o.Item2)))
                    if (await httpStatus(ip, kv.Key).ConfigureAwait(false) == 401)
                    {
                        d.AuthRequired = true;
                        break;
                    }
            }));
        }

        if (_doRDP)
            work.Add(Task.Run(async () =>
            {
                if (!rdpCache.TryGetValue(d.Ip, out bool rdp))
                    rdpCache[d.Ip] = rdp = await canConnect(ip, 3389).ConfigureAwait(false);
                if (rdp)
                    lock (d)
                        d.Probe |= ProbeResult.Rdp3389;
            }));

        await Task.WhenAll(work).ConfigureAwait(false);
    }

    /// <summary>
    /// Status code of "GET /" on the port; 0 when there is no HTTP answer.
    /// </summary>
    async Task<int> httpStatus(IPAddress ip, int port)
    {
        try
        {
            using (var client = new TcpClient(AddressFamily.InterNetwork))
            {
                var connect = client.ConnectAsync(ip, port);
                if (await Task.WhenAny(connect, Task.Delay(connectTimeout)).ConfigureAwait(false) != connect)
                    return 0;
                await connect.ConfigureAwait(false);
                var stream = client.GetStream();
                byte[] request = Encoding.ASCII.GetBytes("GET / HTTP/1.0\r\nHost: " + ip + "\r\nConnection: close\r\n\r\n");
                await stream.WriteAsync(request, 0, request.Length).ConfigureAwait(false);
                var buffer = new byte[256];
                var read = stream.ReadAsync(buffer, 0, buffer.Length);
                if (await Task.WhenAny(read, Task.Delay(connectTimeout * 3)).ConfigureAwait(false) != read)
                    return 0;
                var m = Regex.Match(Encoding.ASCII.GetString(buffer, 0, await read.ConfigureAwait(false)), @"^HTTP/\d\.\d (\d{3})");
                return m.Success ? int.Parse(m.Groups[1].Value) : 0;
            }
        }
        catch
        {
            return 0;
        }
    }
}
