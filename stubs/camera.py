#!/usr/bin/env python3
"""Stand-in for an ONVIF camera on the loopback address given on the command line.

    python3 camera.py 127.0.0.5 [user] [password]

- UDP 3702: answers a WS-Discovery Probe (sent to this address) with a ProbeMatch that names
  its device service, http://ADDRESS/onvif/device_service.
- TCP 554: an RTSP port that accepts connections (no streams).
- TCP 80: the web page; without the right HTTP Basic login it answers 401.
"""
import base64
import re
import socket
import sys
import threading
import uuid
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer

ADDR = sys.argv[1] if len(sys.argv) > 1 else "127.0.0.5"
USER = sys.argv[2] if len(sys.argv) > 2 else "admin"
PASSWORD = sys.argv[3] if len(sys.argv) > 3 else "admin123"
DEVICE_SERVICE = "http://%s/onvif/device_service" % ADDR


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

    def do_GET(self):
        if not basic_ok(self.headers.get("Authorization")):
            self.send(401, "<h1>401 Unauthorized</h1>", extra={"WWW-Authenticate": 'Basic realm="camera"'})
            return
        self.send(200, "<h1>Camera %s</h1>" % ADDR)


threading.Thread(target=discovery, daemon=True).start()
threading.Thread(target=rtsp, daemon=True).start()
ThreadingHTTPServer((ADDR, 80), Web).serve_forever()
