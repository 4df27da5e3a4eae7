#!/usr/bin/env python3
"""Stand-in for an RDP host: a TCP listener on port 3389 of the loopback address given on the
command line. It accepts connections and closes them; it speaks no RDP.

    python3 rdp_host.py 127.0.0.7
"""
import socket
import sys

addr = sys.argv[1] if len(sys.argv) > 1 else "127.0.0.7"
srv = socket.socket(socket.AF_INET, socket.SOCK_STREAM)
srv.setsockopt(socket.SOL_SOCKET, socket.SO_REUSEADDR, 1)
srv.bind((addr, 3389))
srv.listen(16)
while True:
    conn, _ = srv.accept()
    conn.close()
