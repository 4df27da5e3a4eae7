using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using LanScanner;
using Xunit;

/// <summary>
/// FormOnvif against a SOAP listener of the test's own on loopback, which accepts the logins the
/// test chooses and records how each request came.
/// </summary>
public class OnvifSoapTests
{
    const string Prefix = "http://127.0.0.6:8089/";

    class SoapListener : IDisposable
    {
        readonly HttpListener listener = new HttpListener();
        public readonly List<string> seen = new List<string>();
        public Func<string, bool> accepts;   // "basic", "ws" or "none"
        public bool fault;

        public SoapListener()
        {
            listener.Prefixes.Add(Prefix);
            listener.Start();
            new Thread(serve) { IsBackground = true }.Start();
        }

        void serve()
        {
            while (listener.IsListening)
            {
                HttpListenerContext c;
                try { c = listener.GetContext(); } catch { return; }
                string body = new StreamReader(c.Request.InputStream).ReadToEnd();
                string how = c.Request.Headers["Authorization"] != null ? "basic" : body.Contains("UsernameToken") ? "ws" : "none";
                lock (seen) seen.Add(how);
                string reply;
                if (!accepts(how))
                {
                    c.Response.StatusCode = 401;
                    c.Response.AddHeader("WWW-Authenticate", "Basic realm=\"test\"");
                    reply = "";
                }
                else
                    reply = fault ? soap("<s:Fault><s:Reason><s:Text>Sender not authorized</s:Text></s:Reason></s:Fault>") : answer(body);
                var data = Encoding.UTF8.GetBytes(reply);
                c.Response.ContentType = "application/soap+xml";
                c.Response.OutputStream.Write(data, 0, data.Length);
                c.Response.Close();
            }
        }

        static string soap(string body)
        {
            return "<s:Envelope xmlns:s='http://www.w3.org/2003/05/soap-envelope' xmlns:trt='http://www.onvif.org/ver10/media/wsdl' xmlns:tt='http://www.onvif.org/ver10/schema'><s:Body>" + body + "</s:Body></s:Envelope>";
        }

        static string profile(string token, int w, int h)
        {
            return $"<trt:Profiles token='{token}'><tt:Name>{token}</tt:Name><tt:VideoSourceConfiguration><tt:SourceToken>src</tt:SourceToken></tt:VideoSourceConfiguration>" +
                   $"<tt:VideoEncoderConfiguration><tt:Resolution><tt:Width>{w}</tt:Width><tt:Height>{h}</tt:Height></tt:Resolution></tt:VideoEncoderConfiguration></trt:Profiles>";
        }

        static string answer(string body)
        {
            if (body.Contains("GetCapabilities"))
                return soap($"<tt:Media><tt:XAddr>{Prefix}media</tt:XAddr></tt:Media>");
            if (body.Contains("GetProfiles"))
                return soap("<trt:GetProfilesResponse>" + profile("small", 640, 360) + profile("big", 1920, 1080) + "</trt:GetProfilesResponse>");
            string token = Regex.Match(body, "ProfileToken>([^<]+)<").Groups[1].Value;
            if (body.Contains("GetStreamUri"))
                return soap($"<trt:GetStreamUriResponse><trt:MediaUri><tt:Uri>rtsp://127.0.0.6/{token}</tt:Uri></trt:MediaUri></trt:GetStreamUriResponse>");
            return soap("<trt:GetSnapshotUriResponse/>");
        }

        public void Dispose()
        {
            listener.Stop();
            listener.Close();
        }
    }

    /// <summary>
    /// Starts FormOnvif from the main window with the login; returns its log and the page it wrote.
    /// </summary>
    static (string log, string page) run(string pass)
    {
        string log = null, page = null;
        ProgramRun.FirstStart();
        ProgramRun.Run(f =>
        {
            TestEnv.WhenShown<FormOnvif>(o =>
            {
                TestEnv.Find<ComboBox>(o, "comboBoxUser").Text = "admin";
                TestEnv.Find<TextBox>(o, "textBoxPass").Text = pass;
                TestEnv.Click(o, "buttonStart");
                var txt = TestEnv.Find<TextBox>(o, "txtLog");
                ProgramRun.WaitFor(() => !o.Visible || txt.Text.Contains("Authorization error") || txt.Text.Contains("Failed"), 20000);
                log = txt.Text;
                if (o.Visible) o.Close();
            });
            using (var o = new FormOnvif(f, Prefix + "device", ""))
                if (o.ShowDialog(f) == DialogResult.OK)
                    page = File.ReadAllText(o.urlFileName);
        });
        return (log, page);
    }

    [Fact]
    public void LoginsAreTriedAsHttpThenWsSecurityThenNoneAndProfilesAreSortedMainSub()
    {
        using (var soap = new SoapListener())
        {
            soap.accepts = how => how == "ws";
            var r = run("secret");
            Assert.Equal(new[] { "none", "basic", "ws" }, soap.seen.Take(3));
            Assert.True(soap.seen.Skip(3).All(s => s == "ws"));
            Assert.Matches("MAIN</span> big \\(1920x1080\\)[^<]*<br>\\s*<span class='mono'>rtsp://admin:secret@127.0.0.6/big", r.page);
            Assert.Matches("SUB</span> small \\(640x360\\)[^<]*<br>\\s*<span class='mono'>rtsp://admin:secret@127.0.0.6/small", r.page);

        }
    }

    [Fact]
    public void AFaultAnswerEndsInTheAuthorizationError()
    {
        using (var soap = new SoapListener())
        {
            soap.accepts = how => true;
            soap.fault = true;
            var r = run("secret");
            Assert.Contains("Authorization error – tasks terminated", r.log);
            Assert.Null(r.page);
            // Http (no challenge, so no login is sent), then WS-Security, then none: each gets the fault
            Assert.Equal(new[] { "none", "ws", "none" }, soap.seen);
        }
    }
}
