#!/usr/bin/env python3
"""Stand-in for a DX cluster's Telnet service, on 127.0.0.1 (stdlib only).

Each client is asked "login: " (no line end, as DX Spider does) and its first line is taken as
its call. A line "DX <freq> <call> <comment>" from a client goes to every client as
"DX de <call>:  <freq>  <call>  <comment>  <HHMM>Z" (the spot lines of DX Spider); "bye" (or
"quit") closes the client's connection. Other commands get a short "unknown command" line.

  python3 stubs/dxcluster_server.py --port 7300
"""
import argparse
import socketserver
import threading
from datetime import datetime, timezone

CLIENTS = {}
LOCK = threading.Lock()


def broadcast(line):
    data = (line + "\r\n").encode("ascii", "replace")
    with LOCK:
        for wfile in list(CLIENTS.values()):
            try:
                wfile.write(data)
                wfile.flush()
            except OSError:
                pass


def spot_line(spotter, text):
    """"DX 14025.0 SP1ABC cq test" from spotter to a DX Spider spot line; None when malformed."""
    parts = text.split(None, 3)
    if len(parts) < 3:
        return None
    try:
        freq = float(parts[1])
    except ValueError:
        return None
    comment = parts[3] if len(parts) > 3 else ""
    de = ("DX de " + spotter + ":").ljust(16)
    return "%s%10.1f  %-12s %-30s %sZ" % (de, freq, parts[2].upper(), comment[:30],
                                         datetime.now(timezone.utc).strftime("%H%M"))


class Handler(socketserver.StreamRequestHandler):
    def handle(self):
        self.wfile.write(b"Welcome to the DX cluster stand-in\r\nlogin: ")
        self.wfile.flush()
        call = self.rfile.readline().decode("ascii", "replace").strip().upper()
        if not call:
            return
        self.wfile.write(("Hello %s, this is the stand-in cluster\r\n%s de STANDIN >\r\n" % (call, call)).encode("ascii", "replace"))
        with LOCK:
            CLIENTS[self] = self.wfile
        try:
            for raw in self.rfile:
                line = raw.decode("ascii", "replace").strip()
                if not line:
                    continue
                cmd = line.split()[0].lower()
                if cmd in ("bye", "quit", "b", "q"):
                    self.wfile.write(b"73 de STANDIN\r\n")
                    break
                if cmd == "dx":
                    spot = spot_line(call, line)
                    if spot:
                        broadcast(spot)
                    else:
                        self.wfile.write(b"usage: DX <freq> <call> <comment>\r\n")
                else:
                    self.wfile.write(("unknown command: %s\r\n" % cmd).encode("ascii", "replace"))
        finally:
            with LOCK:
                CLIENTS.pop(self, None)


class Server(socketserver.ThreadingTCPServer):
    allow_reuse_address = True
    daemon_threads = True


def main():
    p = argparse.ArgumentParser(description=__doc__.split("\n")[0])
    p.add_argument("--port", type=int, default=7300)
    a = p.parse_args()
    with Server(("127.0.0.1", a.port), Handler) as s:
        print("DX cluster stand-in on 127.0.0.1:%d" % a.port, flush=True)
        s.serve_forever()


if __name__ == "__main__":
    main()
