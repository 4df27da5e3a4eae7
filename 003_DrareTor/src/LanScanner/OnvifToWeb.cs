using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.Encodings.Web;

namespace LanScanner
{
    /// <summary>
    /// The cameras page that FormOnvif writes as onvif.html: one block per channel with its
    /// thumbnail and the RTSP address of each stream, each with a copy button.
    /// </summary>
    public static class OnvifToWeb
    {
        private static string sect = "OnvifToWeb";

        /// <summary>
        /// With a user given, user:pass@ goes into each RTSP address. "" when there is no channel.
        /// </summary>
        public static string BuildOnvifWebPage(List<FormOnvif.OnvifChannel> channels, string user, string pass)
        {
            if (channels == null || channels.Count == 0)
                return "";

            string copy = LANG.Lang.getText(sect, "CopyToClipboard", "Copy to Clipboard");
            var blocks = new StringBuilder();
            foreach (var channel in channels)
            {
                string thumb = string.IsNullOrEmpty(channel.LocalSnapshot)
                    ? ""
                    : $"<img class='thumb' src='{WebUtility.HtmlEncode(channel.LocalSnapshot)}' alt=''>";

                var streams = channel.Streams.Select(s =>
                {
                    string url = withLogin(s.Url, user, pass);
                    return $@"
    <div class='row sub'>
        <span class='badge cam'>{WebUtility.HtmlEncode(s.Type)}</span> {WebUtility.HtmlEncode(s.ProfileName)}<br>
        <span class='mono'>{WebUtility.HtmlEncode(url)}</span>
        <span class='copy' title='{copy}' onclick=""copyToClipboard('{WebUtility.HtmlEncode(JavaScriptEncoder.Default.Encode(url))}')"">📋</span>
    </div>";
                });

                blocks.Append($@"
<div class='card'>
    <div class='title'>🎥 {WebUtility.HtmlEncode(channel.DisplayName)}</div>
    {thumb}
    {string.Join("\n", streams)}
</div>");
            }

            return $@"
<html>
<head>
<meta charset='utf-8'>
<title>ONVIF</title>
<script>
function copyToClipboard(text) {{
    try {{
        navigator.clipboard.writeText(text);
    }} catch (err) {{
        const textarea = document.createElement(""textarea"");
        textarea.value = text;
        document.body.appendChild(textarea);
        textarea.select();
        document.execCommand(""copy"");
        document.body.removeChild(textarea);
    }}
}}
</script>
<style>
body {{
    font-size: 10pt;
    font-family: Segoe UI, Arial;
    background-color: #1e1e1e;
    color: #ddd;
    margin: 0;
    padding: 15px;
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
.sub {{
    margin-left: 20px;
    padding-left: 5px;
}}
.thumb {{
    max-width: 320px;
    border-radius: 6px;
    margin: 0 0 8px 20px;
}}
.badge {{
    display: inline-block;
    padding: 3px 8px;
    border-radius: 6px;
    background: #444;
    margin: 3px;
}}
.cam {{background:#2e7d32; }}
.mono {{
    font-family: Consolas, monospace;
}}
.copy {{
    cursor: pointer;
    color: #4FC3F7;
}}
</style>
</head>
<body>
{blocks}
</body>
</html>";
        }

        private static string withLogin(string url, string user, string pass)
        {
            if (string.IsNullOrEmpty(user) || string.IsNullOrEmpty(url))
                return url;
            int scheme = url.IndexOf("://", StringComparison.Ordinal);
            if (scheme < 0)
                return url;
            return url.Insert(scheme + 3, Uri.EscapeDataString(user) + ":" + Uri.EscapeDataString(pass ?? "") + "@");
        }
    }
}
