using System;
using System.Collections.Concurrent;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;

/// <summary>
/// Owns the WS-Discovery UDP socket while the main window is open: sends a Probe by unicast to a
/// host's UDP 3702 and takes the ProbeMatch (and Hello) answers. devices maps the sender's IP to
/// its device service URL. Nothing is sent to the multicast group.
/// </summary>
public class OnvifListener : IDisposable
{
    public const int DiscoveryPort = 3702;

    public ConcurrentDictionary<string, string> devices = new ConcurrentDictionary<string, string>();

    private readonly UdpClient udp;
    private readonly Thread receiver;
    private volatile bool closing = false;

    public OnvifListener()
    {
        udp = new UdpClient(new IPEndPoint(IPAddress.Any, 0));
        receiver = new Thread(receive) { IsBackground = true, Name = "OnvifListener" };
        receiver.Start();
    }

    public int Port
    {
        get { return ((IPEndPoint)udp.Client.LocalEndPoint).Port; }
    }

    public void Probe(IPAddress ip)
    {
        string probe =
            "<?xml version=\"1.0\" encoding=\"utf-8\"?>" +
            "<s:Envelope xmlns:s=\"http://www.w3.org/2003/05/soap-envelope\" xmlns:a=\"http://schemas.xmlsoap.org/ws/2004/08/addressing\">" +
            "<s:Header>" +
            "<a:Action s:mustUnderstand=\"1\">http://schemas.xmlsoap.org/ws/2005/04/discovery/Probe</a:Action>" +
            "<a:MessageID>uuid:" + Guid.NewGuid() + "</a:MessageID>" +
            "<a:ReplyTo><a:Address>http://schemas.xmlsoap.org/ws/2004/08/addressing/role/anonymous</a:Address></a:ReplyTo>" +
            "<a:To s:mustUnderstand=\"1\">urn:schemas-xmlsoap-org:ws:2005:04:discovery</a:To>" +
            "</s:Header>" +
            "<s:Body><Probe xmlns=\"http://schemas.xmlsoap.org/ws/2005/04/discovery\">" +
            "<d:Types xmlns:d=\"http://schemas.xmlsoap.org/ws/2005/04/discovery\" xmlns:dp0=\"http://www.onvif.org/ver10/network/wsdl\">dp0:NetworkVideoTransmitter</d:Types>" +
            "</Probe></s:Body></s:Envelope>";
        try
        {
            byte[] data = Encoding.UTF8.GetBytes(probe);
            udp.Send(data, data.Length, new IPEndPoint(ip, DiscoveryPort));
        }
        catch (Exception ex)
        {
            Log.Add("ONVIF probe " + ip + ": " + ex.Message);
        }
    }

    /// <summary>
    /// The first address of XAddrs in a ProbeMatch or Hello message; null for other messages.
    /// </summary>
    public static string ParseXAddr(string message)
    {
        if (message == null || !Regex.IsMatch(message, @"(ProbeMatch|Hello)\b"))
            return null;
        var m = Regex.Match(message, @"<(?:\w+:)?XAddrs>\s*([^<\s]+)");
        return m.Success ? m.Groups[1].Value : null;
    }

    private void receive()
    {
        while (!closing)
        {
            try
            {
                var from = new IPEndPoint(IPAddress.Any, 0);
                byte[] data = udp.Receive(ref from);
                string url = ParseXAddr(Encoding.UTF8.GetString(data));
                if (url != null)
                    devices[from.Address.ToString()] = url;
            }
            catch (SocketException)
            {
                // a refused probe (ICMP port unreachable) ends one receive, not the listener
            }
            catch (ObjectDisposedException)
            {
                return;
            }
            catch (Exception ex)
            {
                if (!closing)
                    Log.AddException(ex);
            }
        }
    }

    public void Dispose()
    {
        closing = true;
        udp.Close();
    }
}
