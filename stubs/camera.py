#!/usr/bin/env python3
"""Stand-in for an ONVIF camera on the loopback address given on the command line.

    python3 camera.py 127.0.0.5 [user] [password] [nosnapshot]

- UDP 3702: answers a WS-Discovery Probe (sent to this address) with a ProbeMatch that names
  its device service, http://ADDRESS/onvif/device_service.
- TCP 554: an RTSP port that accepts connections (no streams).
- TCP 80: the web page; without the right HTTP Basic login it answers 401. Its ONVIF services:
  the device service (GetCapabilities, naming the media service), the media service
  (GetProfiles: two profiles of one video source, 1920x1080 and 640x360; GetStreamUri and
  GetSnapshotUri, built from the request's ProfileToken) and the snapshot, a small JPEG. With
  nosnapshot it is a camera without snapshots: GetSnapshotUri gets the "not supported" fault.
  A SOAP request passes with HTTP Basic or with a WS-Security UsernameToken digest of the user
  and password given on the command line; a wrong or missing login gets 401 (HTTP) or a SOAP
  fault (WS-Security).
"""
import base64
import hashlib
import re
import socket
import sys
import threading
import uuid
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer

ADDR = sys.argv[1] if len(sys.argv) > 1 else "127.0.0.5"
USER = sys.argv[2] if len(sys.argv) > 2 else "admin"
PASSWORD = sys.argv[3] if len(sys.argv) > 3 else "admin123"
SNAPSHOTS = "nosnapshot" not in sys.argv[4:]
DEVICE_SERVICE = "http://%s/onvif/device_service" % ADDR
MEDIA_SERVICE = "http://%s/onvif/media_service" % ADDR
# a 32x18 grey JPEG
SNAPSHOT = base64.b64decode("/9j/4AAQSkZJRgABAQAAAQABAAD/2wBDABQODxIPDRQSEBIXFRQYHjIhHhwcHj0sLiQySUBMS0dARkVQWnNiUFVtVkVGZIhlbXd7gYKBTmCNl4x9lnN+gXz/2wBDARUXFx4aHjshITt8U0ZTfHx8fHx8fHx8fHx8fHx8fHx8fHx8fHx8fHx8fHx8fHx8fHx8fHx8fHx8fHx8fHx8fHz/wAARCAASACADASIAAhEBAxEB/8QAFwABAQEBAAAAAAAAAAAAAAAAAAYEBf/EABkQAAIDAQAAAAAAAAAAAAAAAAABERRhUf/EABYBAQEBAAAAAAAAAAAAAAAAAAABA//EABURAQEAAAAAAAAAAAAAAAAAAAAS/9oADAMBAAIRAxEAPwDHRwUcKWjgo4a0iao4KOFLRwUcFDswuIQuIAyUhcQhcQAH/9k=")
PROFILES = [("Profile_1", "mainStream", 1920, 1080, "101"), ("Profile_2", "subStream", 640, 360, "102")]


def probe_match(relates_to):
    return ('<?xml version="1.0" encoding="UTF-8"?>'
            '<s:Envelope xmlns:s="http://www.w3.org/2003/05/soap-envelope" '
            'xmlns:a="http://schemas.xmlsoap.org/ws/2004/08/addressing" '
            'xmlns:d="http://schemas.xmlsoap.org/ws/2005/04/discovery" '
            'xmlns:dn="http://www.onvif.org/ver10/network/wsdl">'
            '<s:Header><a:MessageID>uuid:%s</a:MessageID><a:RelatesTo>%s</a:RelatesTo>'
            '<a:Action>http://schemas.xmlsoap.org/ws/2005/04/discovery/ProbeMatches</a:Action></s:Header>'
            '<s:Body><d:ProbeMatches><d:ProbeMatch>'
            '<a:EndpointReference><a:Address>urn:uuid:%s</a:Address></a:EndpointReference>'
            '<d:Types>dn:NetworkVideoTransmitter</d:Types>'
            '<d:XAddrs>%s</d:XAddrs><d:MetadataVersion>1</d:MetadataVersion>'
            '</d:ProbeMatch></d:ProbeMatches></s:Body></s:Envelope>'
            % (uuid.uuid4(), relates_to, uuid.uuid5(uuid.NAMESPACE_DNS, ADDR), DEVICE_SERVICE))


def discovery():
    sock = socket.socket(socket.AF_INET, socket.SOCK_DGRAM)
    sock.bind((ADDR, 3702))
    while True:
        data, sender = sock.recvfrom(65535)
        text = data.decode("utf-8", "replace")
        if "Probe" not in text or "ProbeMatch" in text:
            continue
        m = re.search(r"MessageID>\s*([^<]+)<", text)
        sock.sendto(probe_match(m.group(1) if m else "").encode("utf-8"), sender)


def rtsp():
    srv = socket.socket(socket.AF_INET, socket.SOCK_STREAM)
    srv.setsockopt(socket.SOL_SOCKET, socket.SO_REUSEADDR, 1)
    srv.bind((ADDR, 554))
    srv.listen(16)
    while True:
        conn, _ = srv.accept()
        conn.close()


def basic_ok(header):
    if not header or not header.startswith("Basic "):
        return False
    try:
        user, _, password = base64.b64decode(header[6:]).decode("utf-8").partition(":")
    except Exception:
        return False
    return user == USER and password == PASSWORD


def ws_ok(soap):
    """The WS-Security UsernameToken: Base64(SHA1(nonce + created + password))."""
    user = re.search(r"Username>([^<]*)<", soap)
    digest = re.search(r"Password[^>]*>([^<]*)<", soap)
    nonce = re.search(r"Nonce[^>]*>([^<]*)<", soap)
    created = re.search(r"Created>([^<]*)<", soap)
    if not (user and digest and nonce and created) or user.group(1) != USER:
        return False
    try:
        raw = base64.b64decode(nonce.group(1)) + created.group(1).encode() + PASSWORD.encode()
    except Exception:
        return False
    return base64.b64encode(hashlib.sha1(raw).digest()).decode() == digest.group(1)


def envelope(body):
    return ('<?xml version="1.0" encoding="UTF-8"?>'
            '<s:Envelope xmlns:s="http://www.w3.org/2003/05/soap-envelope" '
            'xmlns:tds="http://www.onvif.org/ver10/device/wsdl" '
            'xmlns:trt="http://www.onvif.org/ver10/media/wsdl" '
            'xmlns:tt="http://www.onvif.org/ver10/schema"><s:Body>%s</s:Body></s:Envelope>' % body)


def fault(reason):
    return envelope('<s:Fault><s:Code><s:Value>s:Sender</s:Value></s:Code>'
                    '<s:Reason><s:Text xml:lang="en">%s</s:Text></s:Reason></s:Fault>' % reason)


def answer(soap):
    token = re.search(r"ProfileToken>\s*([^<\s]+)\s*<", soap)
    token = token.group(1) if token else ""
    if "GetCapabilities" in soap:
        return envelope('<tds:GetCapabilitiesResponse><tds:Capabilities>'
                        '<tt:Device><tt:XAddr>%s</tt:XAddr></tt:Device>'
                        '<tt:Media><tt:XAddr>%s</tt:XAddr></tt:Media>'
                        '</tds:Capabilities></tds:GetCapabilitiesResponse>' % (DEVICE_SERVICE, MEDIA_SERVICE))
    if "GetProfiles" in soap:
        return envelope('<trt:GetProfilesResponse>%s</trt:GetProfilesResponse>' % "".join(
            '<trt:Profiles token="%s" fixed="true"><tt:Name>%s</tt:Name>'
            '<tt:VideoSourceConfiguration token="VideoSourceConfig_1"><tt:Name>VideoSourceConfig_1</tt:Name>'
            '<tt:SourceToken>VideoSource_1</tt:SourceToken></tt:VideoSourceConfiguration>'
            '<tt:VideoEncoderConfiguration token="VideoEncoder_%s"><tt:Name>VideoEncoder_%s</tt:Name>'
            '<tt:Resolution><tt:Width>%d</tt:Width><tt:Height>%d</tt:Height></tt:Resolution>'
            '</tt:VideoEncoderConfiguration></trt:Profiles>' % (t, n, c, c, w, h) for t, n, w, h, c in PROFILES))
    channel = {p[0]: p[4] for p in PROFILES}.get(token)
    if channel is None:
        return fault("Unknown profile token")
    if "GetStreamUri" in soap:
        return envelope('<trt:GetStreamUriResponse><trt:MediaUri><tt:Uri>rtsp://%s:554/Streaming/Channels/%s</tt:Uri>'
                        '</trt:MediaUri></trt:GetStreamUriResponse>' % (ADDR, channel))
    if "GetSnapshotUri" in soap and SNAPSHOTS:
        return envelope('<trt:GetSnapshotUriResponse><trt:MediaUri><tt:Uri>http://%s/onvif/snapshot?channel=%s</tt:Uri>'
                        '</trt:MediaUri></trt:GetSnapshotUriResponse>' % (ADDR, channel))
    return fault("Action not supported")


class Web(BaseHTTPRequestHandler):
    def log_message(self, *args):
        pass

    def send(self, code, body, ctype="text/html; charset=utf-8", extra=None):
        data = body if isinstance(body, bytes) else body.encode("utf-8")
        self.send_response(code)
        self.send_header("Content-Type", ctype)
        self.send_header("Content-Length", str(len(data)))
        for k, v in (extra or {}).items():
            self.send_header(k, v)
        self.end_headers()
        self.wfile.write(data)

    def unauthorized(self):
        self.send(401, "<h1>401 Unauthorized</h1>", extra={"WWW-Authenticate": 'Basic realm="camera"'})

    def do_GET(self):
        if not basic_ok(self.headers.get("Authorization")):
            self.unauthorized()
            return
        if self.path.startswith("/onvif/snapshot"):
            self.send(200, SNAPSHOT, "image/jpeg")
            return
        self.send(200, "<h1>Camera %s</h1>" % ADDR)

    def do_POST(self):
        soap = self.rfile.read(int(self.headers.get("Content-Length") or 0)).decode("utf-8", "replace")
        if not self.path.startswith("/onvif/"):
            self.send(404, "not found")
        elif basic_ok(self.headers.get("Authorization")) or ws_ok(soap):
            self.send(200, answer(soap), "application/soap+xml; charset=utf-8")
        elif "UsernameToken" in soap:
            self.send(400, fault("The security token could not be authenticated"), "application/soap+xml; charset=utf-8")
        else:
            self.unauthorized()


threading.Thread(target=discovery, daemon=True).start()
threading.Thread(target=rtsp, daemon=True).start()
ThreadingHTTPServer((ADDR, 80), Web).serve_forever()
