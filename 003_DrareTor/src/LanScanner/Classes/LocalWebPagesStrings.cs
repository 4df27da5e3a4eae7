using static FastLanScanner;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text.Encodings.Web;

namespace LanScanner.Classes
{
    class LocalWebPagesStrings
    {
        private static string sect = "LocalWebPagesStrings";

        public enum InfoPageType
        {
            About = 0,
            Working = 1,
            Error = 2
        }

        /// <summary>
        /// Normalises a device field for display. Blank or null input becomes a dash; the markers
        /// "·" and "?" become the localised "not found" and "no data" texts; ".", "(null)" and
        /// "null" in any case become a dash with a leading space. Any other value is returned
        /// trimmed.
        /// </summary>
        static string Clean(string val)
        {
            if (string.IsNullOrWhiteSpace(val))
                return "—";

            val = val.Trim();

            // These checks must run after Trim so that padded markers such as " · " are still
            // recognised.
            if (val == "·")
                return LANG.Lang.getText(sect, "NotFound", "(not found)");

            if (val == "?")
                return LANG.Lang.getText(sect, "NoData", "(no data)");

            // The "?" test here never matches because the check above already returned for it.
            if (val == "." || val == "?" ||
                val.Equals("(null)", StringComparison.OrdinalIgnoreCase) ||
                val.Equals("null", StringComparison.OrdinalIgnoreCase))
                return " —";

            return val;
        }

        /// <summary>
        /// Encodes for a JavaScript string literal first, then HTML-encodes the result, because the
        /// value sits inside a quoted JS argument inside an HTML attribute. Null becomes an empty
        /// string.
        /// </summary>
        private static string JsAttr(string val)
        {
            return WebUtility.HtmlEncode(JavaScriptEncoder.Default.Encode(val ?? ""));
        }

        /// <summary>
        /// Builds the full details page for one device: an address card, a network card with MAC,
        /// vendor and hostname, a capabilities card built from the probe flags, and a status card
        /// with the last-seen time.
        /// </summary>
        public static string GenerateDetails(DeviceInfo d)
        {
            string port = LANG.Lang.getText(sect, "Port", "Port");

            string online = d.IsAlive
                ? "🟢 " + LANG.Lang.getText(sect, "Online", "Online")
                : "🔴 " + LANG.Lang.getText(sect, "Offline", "Offline");

            string auth = d.AuthRequired
                ? "<span class='auth'>🔒🔑 " + LANG.Lang.getText(sect, "Logins", "Logins req.") + " 🔑🔒</span>"
                + "  "
                : "";

            List<int> httpPorts = new();

            if (d.Probe.HasFlag(ProbeResult.Http80)) httpPorts.Add(80);
            if (d.Probe.HasFlag(ProbeResult.Http8080)) httpPorts.Add(8080);
            if (d.Probe.HasFlag(ProbeResult.Http8000)) httpPorts.Add(8000);

            // Sort keys put 80 first, then 8080, then 8000, whatever order the flags were added
            // in. For example, flags for 8000 and 8080 give the list [8080, 8000].
            httpPorts = httpPorts
                .OrderBy(p => p switch
                {
                    8080 => 1,
                    80 => 0,
                    8000 => 2,
                    _ => 3
                })
                .ThenBy(p => p)
                .ToList();

            string primary = "";
            string extra = "";

            if (httpPorts.Count >= 1)
            {
                int primaryPort = httpPorts[0];

                string primaryUrl = primaryPort == 80
                    ? $"http://{d.Ip}"
                    : $"http://{d.Ip}:{primaryPort}";

                primary = $@"
<div class='row sub'>
    🌍 HTTP | {LANG.Lang.getText(sect, "Port", "Port")}: {primaryPort} | 
    <a href='{primaryUrl}' >{primaryUrl}</a>
</div>";

                // Remaining ports appear on one extra row as short links labelled only with the
                // port number.
                if (httpPorts.Count > 1)
                {
                    var others = httpPorts
                        .Skip(1)
                        .Select(p =>
                        {
                            string url = $"http://{d.Ip}:{p}";
                            return $"<a href='{url}' >{p}</a>";
                        });


                    extra = $@"
        <div class='row sub'>
            ➕ {LANG.Lang.getText(sect, "AdditionalHttp", "Additional HTTP")}: {string.Join(" | ", others)}
        </div>";
                }

            }

            string https = d.Probe.HasFlag(ProbeResult.Https443)
                ? $@"
    <div class='row sub'>
        🛡️ HTTPS | {port}: 443 | 
        <a href='https://{d.Ip}' >https://{d.Ip}</a>
    </div>"
                : "";

            string rtsp = d.Probe.HasFlag(ProbeResult.Rtsp554)
                ? $@"
    <div class='row sub'>
        📡 RTSP | {port}: 554 | rtsp://{d.Ip}:554 
        <span class='copy' title='{LANG.Lang.getText(sect, "CopyToClipboard", "Copy to Clipboard")}' onclick=""copyToClipboard('rtsp://{d.Ip}:554')"">📋</span>
    </div>"
                : "";

            // A URL row is shown only when the ONVIF URL is a real value and not one of the
            // placeholder markers that Clean recognises. If the device is ONVIF but its URL is a
            // placeholder, a greyed-out "without URL" row is shown instead.
            string onvif =
    d.IsOnvif &&
    !string.IsNullOrWhiteSpace(d.OnvifUrl) &&
    d.OnvifUrl != "·" &&
    d.OnvifUrl != "?" &&
    !d.OnvifUrl.Contains("(null)", StringComparison.OrdinalIgnoreCase) &&
    Clean(d.OnvifUrl) == d.OnvifUrl.Trim()
    ? $@"
<div class='row sub'>
    🎥 ONVIF | 
    <span class='mono'>{WebUtility.HtmlEncode(d.OnvifUrl)}</span>

    <span class='copy' title='{LANG.Lang.getText(sect, "GetStreams", "Get streams")}'
          onclick=""sendToHost('onvif','{JsAttr($"{d.OnvifUrl}|{d.Mac}")}')"">🎥▶</span>

    <span class='copy' title='{LANG.Lang.getText(sect, "CopyToClipboard", "Copy to Clipboard")}'
          onclick=""copyToClipboard('{JsAttr(d.OnvifUrl)}')"">📋</span>
</div>"
    : d.IsOnvif
    ? $"<div class='row sub empty'>{LANG.Lang.getText(sect, "OnvifNoUrl", "ONVIF without URL")} </div>"
    : "";

            string rdp = d.Probe.HasFlag(ProbeResult.Rdp3389)
            ? $@"
    <div class='row sub'>
        🖥️ RDP | {port}: 3389 | {d.Ip}
<span class='copy' title='{LANG.Lang.getText(sect, "ConnectRdp", "Connect via RDP")}' onclick=""sendToHost('rdp','{d.Ip}')"">🖥️▶</span>
<span class='copy' title= '{LANG.Lang.getText(sect, "CopyIp", "Copy IP")}' onclick =""copyToClipboard('{d.Ip}')"">📋</span>

    </div>"
            : "";



            // The row order here is the on-page order of the services. Empty strings from absent
            // services are removed next, and the "no data" row appears only when none remain.
            var rows = new List<string>
{
    primary,extra,
    https,
    rtsp,
    onvif,
    rdp

};

            // Usuwamy puste elementy (wartość null, pusty string "")
            rows = rows
                .Where(p => !string.IsNullOrWhiteSpace(p))
                .ToList();

            // Sprawdzamy, czy coś zostało do wyświetlenia
            string rowsHtml = rows.Count > 0
                ? string.Join("\n", rows)
                : "<div class='row sub empty'>" + LANG.Lang.getText(sect, "NoData", "(no data)") + "</div>";

            string card = $@"
<div class='card'>
    <div class='title'>🔍 {LANG.Lang.getText(sect, "Capabilities", "Capabilities")} {auth}</div>
    {rowsHtml}
</div>";



            // copyToClipboard and sendToHost are defined inline because the rows above call them
            // from onclick. sendToHost posts "type|value" to the WebView2 host, so the host splits
            // each message on the first pipe.
            return $@"
<html>
<head>
<base target=""_self"">
<meta charset='utf-8'>
<script>
function copyToClipboard(text) {{
    try {{
        navigator.clipboard.writeText(text);
    }} catch (err) {{
        // fallback dla starszych / problemów z uprawnieniami
        const textarea = document.createElement(""textarea"");
        textarea.value = text;
        document.body.appendChild(textarea);
        textarea.select();
        document.execCommand(""copy"");
        document.body.removeChild(textarea);
    }}
}}

function sendToHost(type, value) {{
    window.chrome.webview.postMessage(type + ""|"" + value);
}}

</script>
<style>
html {{background: #2f2f2f;
}}
body {{     font-size: 10pt;
    font-family: Segoe UI, Arial;
    background-color: #1e1e1e;
    color: #ddd;
    margin: 0;
    padding: 15px;
opacity: 0;
animation: fadeIn 0.15s ease forwards;
    }}
@keyframes fadeIn {{
    to {{ opacity: 1; }}
}}

.empty {{color: #777;
    font-style: italic;
}}
.auth {{background: #666460;
    color: #ffc1c1;
    padding: 1px 6px;
    border-radius: 6px;
    margin-left: 6px;
    font-size: 12px;
    text-transform: lowercase;
    font-weight: 500;
}}
.sub {{
margin-left: 20px !important;
    padding-left: 5px;
    }}
.copy {{cursor: pointer;
    color: #4FC3F7;
}}

.copy:hover {{text-decoration: underline;
}}
.http {{background:#1565c0; }}
.cam {{background:#2e7d32; }}
.rdp {{background:#6a1b9a; }}
.badge {{display: inline-block;
    padding: 4px 8px;
    border-radius: 6px;
    background: #3a3a3a;
    margin: 3px;
    font-size: 13px;
}}
.card {{
    background: #2a2a2a;
    border-radius: 10px;
    padding: 15px;
    margin-bottom: 10px;
    box-shadow: 0 0 10px rgba(0,0,0,0.4);
}}

.title {{
    font-size: 20px;
    margin-bottom: 10px;
}}

.row {{
    margin: 4px 0;
}}

.label {{
    color: #aaa;
}}

a {{
    color: #4FC3F7;
    text-decoration: none;
    margin-right: 10px;
}}

a:hover {{
    text-decoration: underline;
}}

.badge {{
    display: inline-block;
    padding: 3px 8px;
    border-radius: 6px;
    background: #444;
    margin-right: 5px;
}}
</style>
</head>

<body>

<div class='card'>
    <div class='title'>🖧 {d.Ip}</div>
    <div class='row'>{online}</div>
</div>

<div class='card'>
    <div class='title'>📡 Sieć</div>
    <div class='row'><span class='label'>{LANG.Lang.getText(sect, "MAC", "")}:</span> {WebUtility.HtmlEncode($"{d.Mac}")}</div>
    <div class='row'><span class='label'>{LANG.Lang.getText(sect, "Vendor", "")}:</span> {WebUtility.HtmlEncode(Clean(d.Vendor))}</div>
    <div class='row'><span class='label'>{LANG.Lang.getText(sect, "Hostname", "")}:</span> {WebUtility.HtmlEncode(Clean(d.Hostname))}</div>
</div>


{card}

<div class='card'>
    <div class='title'>⏱️ Status</div>
    <div class='row'><span class='label'>{LANG.Lang.getText(sect, "Last seen", "")}:</span> {d.LastSeen:yyyy-MM-dd HH:mm:ss}</div>
</div>

</body>
</html>";
        }


        /// <summary>
        /// Builds a centred info panel. The type selects the background colour, the About type adds
        /// the coffee button with its script, and the Working type adds the animated bubbles. Any
        /// other value falls back to white.
        /// </summary>
        public static string GenerateInfoPage(InfoPageType type,
          string subtitle,
          string subtitle2 = null)
        {
            string bgColor;

            switch (type)
            {
                case InfoPageType.About:
                    bgColor = "#a8f5ff";
                    break;
                case InfoPageType.Working:
                    bgColor = "#fffbb3";
                    break;
                case InfoPageType.Error:
                    bgColor = "#ffb3b3";
                    break;
                default:
                    bgColor = "#ffffff";
                    break;
            }

            string buttonHtml = type == InfoPageType.About ? @"
<div id='coffeeBtn' onclick=""sendToHost('postaw','kawe')"">
    ☕ " + LANG.Lang.getText(sect, "MaybeCoffee", "Buy me a coffee?") + @" ☕
</div>
<script>
function copyToClipboard(text) {
    try {
        navigator.clipboard.writeText(text);
    } catch (err) {
       
        const textarea = document.createElement(""textarea"");
        textarea.value = text;
        document.body.appendChild(textarea);
        textarea.select();
        document.execCommand(""copy"");
        document.body.removeChild(textarea);
    }
}

function sendToHost(type, value) {
    window.chrome.webview.postMessage(type + ""|"" + value);
}

</script>
" : "";

            // Non-working pages still get an empty bubbles div, so the panel height stays the same
            // across page types.
            string bubblesHtml = type == InfoPageType.Working ? @"
<div class='bubbles'>
    <span></span>
    <span></span>
    <span></span>
    <span></span>
</div>" : "<div class='bubbles'>&nbsp;</div>";


            // subtitle2 is inserted as raw HTML with no encoding; a blank or null value leaves the
            // line out entirely.
            string subtitle2Html = !string.IsNullOrWhiteSpace(subtitle2)
                ? @"<div class='subtitle2'>" + subtitle2 + "</div>"
                : "";

            return $@"
<!DOCTYPE html>
<html>
<head>
<meta charset='utf-8'>
<title>VALDATIA LAN Scanner II</title>
<style>
html {{background: #2f2f2f;
}}
    body {{
        font-size: 10pt;
        margin: 0;
        height: 100vh;
        display: flex;
        align-items: center;
        justify-content: center;
        background: #2f2f2f;
        font-family: 'Segoe UI', Arial, sans-serif;
        color: #333;
opacity: 0;
animation: fadeIn 0.15s ease forwards;
    }}
@keyframes fadeIn {{
    to {{ opacity: 1; }}
}}

#coffeeBtn {{      position: fixed;
    top: 5px;
    right: 8px;
    z-index: 9999;
    padding: 5px 9px;
    font-size: 12px;
    color: #f9f9f9;
    background: #3fe4397a;
    border-radius: 8px;
    cursor: pointer;
    user-select: none;
    backdrop-filter: blur(6px);
    transition: all 0.15s ease;
    box-shadow: 0 0 5px 2px rgba(110, 110, 110, 0.3);
    border: 1px solid #00000070;
}}
    .frame {{
        background: {bgColor};

    padding: 10px 20px 10px 20px;
    border-radius: 10px;
    box-shadow: 0 0 10px 10px rgb(0 0 0);
    text-align: center;
    min-width: 360px;
    min-height: 270px;
    margin-top: 10px;

    }}
    .title {{
        font-size: 26px;
        font-weight: 600;
        margin-bottom: 10px;
    }}
    .subtitle {{
        font-size: 16px;
        color: #310000;
        margin-bottom: 5px;
    }}
    .subtitle2 {{
        font-size: 13px;
        color: #222;
        margin-bottom: 15px;
    }}
    .icon {{
        font-size: 28px;
        margin-bottom: 10px;
    }}
    .footer {{
        font-size: 13px;
        color: #111;
        margin-top: 20px;
    }}
    a {{
        color: #0078d7;
        text-decoration: none;
    }}
    a:hover {{
        text-decoration: underline;
    }}

    /* ===== BUBBLES ===== */

    .bubbles {{
        position: relative;
        width: 160px;
        height: 20px;
        margin: 15px auto 0;
    }}

    .bubbles span {{
        position: absolute;
        width: 8px;
        height: 8px;
        border-radius: 50%;
        opacity: 0;
        animation: moveBubble 2s linear infinite;
    }}

    .bubbles span:nth-child(1) {{ animation-delay: 0s; }}
    .bubbles span:nth-child(2) {{ animation-delay: 0.4s; }}
    .bubbles span:nth-child(3) {{ animation-delay: 0.8s; }}
    .bubbles span:nth-child(4) {{ animation-delay: 1.2s; }}

    @keyframes moveBubble {{
        0% {{
            left: 0;
            opacity: 0;
            transform: scale(0.4);
        }}
        20% {{
            opacity: 1;
            transform: scale(0.7);
        }}
        50% {{
            transform: scale(1.4);
        }}
        80% {{
            opacity: 1;
            transform: scale(0.7);
        }}
        100% {{
            left: 140px;
            opacity: 0;
            transform: scale(0.4);
        }}
    }}

    .bubbles span:nth-child(odd) {{
        background: #4FC3F7;
        box-shadow: 0 0 8px #4FC3F7;
    }}
    .bubbles span:nth-child(even) {{
        background: #00e676;
        box-shadow: 0 0 8px #00e676;
    }}

</style>
</head>
<body>
    <div class='frame'>
        <div class='icon'>🖧 📡 🖥️ 🎥 </div>
        <div class='title'>VALDATIA LAN Scanner II</div>
        <div class='subtitle'>{subtitle}</div>
        {subtitle2Html}
        {bubblesHtml}
        <div class='footer'>
            © 2026 Valdatia<br>
            {LANG.Lang.getText(sect, "eng", "Eng.")} John Sample<br><br>
            <a href='https://lanscanner.example/lanscanner'>https://lanscanner.example/lanscanner</a>
        </div>
    </div>
{buttonHtml}
</body>
</html>";
        }



        public static string generateAbout()
        {
            return GenerateInfoPage(
                InfoPageType.About,
                 LANG.Lang.getText(sect, "ScanAndPreview", "Scanning and previewing devices in the local network"),
                LANG.Lang.getText(sect, "FastDetection", "Fast detection of hosts, ports, and services")
            );
        }

        public static string workingAbout()
        {
            return GenerateInfoPage(
                InfoPageType.Working,
                LANG.Lang.getText(sect, "ScanningInProgress", "Scanning network..."),
                LANG.Lang.getText(sect, "DetectingDevices", "Please wait, detecting devices")
            );
        }


        /// <summary>
        /// The message is shortened to about 50 characters, cut at a word boundary where possible.
        /// </summary>
        public static string errorAbout(string msg)
        {
            return GenerateInfoPage(
                InfoPageType.Error,
                LANG.Lang.getText(sect, "ErrorOccurred", "An error occurred"),
                Ellipsis(msg, 50)
            );
        }

        /// <summary>
        /// Returns null, blank and short text unchanged. Longer text is cut at the last space
        /// within the first maxLen+1 characters, or at exactly maxLen if no such space exists, and
        /// "..." is then appended. For example, "hello world foo" with maxLen 8 gives "hello...".
        /// </summary>
        public static string Ellipsis(string text, int maxLen)
        {
            if (string.IsNullOrWhiteSpace(text))
                return text;

            if (text.Length <= maxLen)
                return text;

            // LastIndexOf searches backwards from index maxLen. A space at index 0 is rejected by
            // the "> 0" test, so it falls through to the hard cut.
            int lastSpace = text.LastIndexOf(' ', maxLen);
            if (lastSpace > 0)
                return text.Substring(0, lastSpace) + "...";

            return text.Substring(0, maxLen) + "...";
        }

        /// <summary>
        /// Unlike Ellipsis, this cuts exactly at maxLen with no word-boundary search.
        /// </summary>
        public static string ShortError(Exception ex, int maxLen = 100)
        {
            string msg = ex.Message;

            if (msg.Length <= maxLen)
                return msg;

            return msg.Substring(0, maxLen) + "...";
        }
        public static string errorAbout(Exception msg)
        {
            return GenerateInfoPage(
                InfoPageType.Error,
                LANG.Lang.getText(sect, "ErrorOccurred", "An error occurred"),
                ShortError(msg)
            );

        }
        /// <summary>
        /// Both sections start with the localised "not found" text and are replaced only if the
        /// file exists beside the executable. File contents are inserted into the pre blocks as raw
        /// HTML.
        /// </summary>
        internal static string eula()
        {
            var licensetxt = LANG.Lang.getText(sect, "ErrorNotFound", "Error not found...");
            var thirdPartytxt = licensetxt;
            string licenseFile = PROCKI.exePathB + "license.txt";
            string thirdPartyFile = PROCKI.exePathB + "third-party.txt";
            if (File.Exists(licenseFile))
                licensetxt = File.ReadAllText(licenseFile);

            if (File.Exists(thirdPartyFile))
                thirdPartytxt = File.ReadAllText(thirdPartyFile);

            return $@"
<html>
<head>
<meta charset='utf-8'>
<style>
body {{
    font-family: Segoe UI;
    background:#1e1e1e;
    color:#ddd;
    padding:15px;
}}

pre {{
    white-space: pre-wrap;
    font-family: Consolas;
    background:#2a2a2a;
    padding:10px;
    border-radius:8px;
}}
</style>
</head>
<body>

<h2>📜 {LANG.Lang.getText(sect, "License", "")}</h2>
<pre>{licensetxt}</pre>

<h2>📦 {LANG.Lang.getText(sect, "ThirdPartyComponents", "Third-party components")}</h2>
<pre>{thirdPartytxt}</pre>

</body>
</html>";
        }

    }

}
