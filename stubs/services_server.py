#!/usr/bin/env python3
"""Stand-in for the online services that DorneTo's logbook talks to, on 127.0.0.1 (stdlib only).

One HTTP server answers, by path:
  /qrzxml            QRZ.com's XML lookup: ?username=U;password=P;agent=A gives a session key
                     when U/P are the ones the server was started with (else an Error);
                     ?s=KEY;callsign=C answers C's row of the callsign table (--calls), or an
                     Error ("Not found", "Invalid session key").
  /qrzapi            QRZ's logbook API (form POST): KEY=... must be --qrz-key, else RESULT=AUTH.
                     ACTION=INSERT&ADIF=... keeps the QSO (RESULT=OK&LOGID=n), a repeat of call,
                     date, time, band and mode gives RESULT=FAIL&REASON=... duplicate.
                     ACTION=FETCH gives RESULT=OK&COUNT=n&ADIF=<the kept QSOs, HTML-escaped>.
  /hrdlog            HrdLog's NewEntry.aspx: form POST Callsign, Code, App, ADIFData; a wrong
                     call/code answers <error>, a new QSO <insert>1</insert>, a repeat <insert>0</insert>.
  /clublog           ClubLog's putlogs.php: multipart POST with file, email, password, callsign,
                     api; wrong email/password/call answers HTTP 403, else 200 and the QSOs are kept.
  /pota/spot/activator, /pota/activation, /sota/spots, /sota/alerts, /wwff, /dxsummit,
  /iz3mez, /dxheat   the spot lists: each reads <feed>.json from --spots (a list of
                     {"call","freq" (kHz),"mode","ref","name","spotter","comment","time" (UTC,
                     "YYYY-MM-DD HH:MM")}) and answers in that feed's own form (JSON; cqgma's
                     HTML table for WWFF). Feeds: pota_spots, pota_activations, sota_spots,
                     sota_alerts, wwff, dxsummit, iz3mez, dxheat.
  /update            the update check: the text of --version.
Everything kept is also written as JSON lines to --store/<service>.jsonl.

  python3 stubs/services_server.py --port 8089 --user me --password pw --calls calls.txt \
      --qrz-key KEY --hrd-user SP1ABC --hrd-code CODE --club-email a@b.c --club-pass pw \
      --club-call SP1ABC --spots spots/ --store store/

The callsign table has one call a line: call;fname;name;addr2;country;grid;email;image
"""
import argparse
import email
import email.policy
import html
import json
import os
import re
import secrets
import threading
from datetime import datetime, timezone
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from urllib.parse import parse_qs, urlsplit

A = None
LOCK = threading.Lock()
SESSIONS = set()
QRZ_LOG = []       # dicts of ADIF fields
HRD_LOG = []
CLUB_LOG = []


def adif_records(text):
    """ADIF text to a list of {field: value} (field names upper case)."""
    recs, cur, i = [], {}, 0
    eoh = re.search(r"<eoh>", text, re.I)
    if eoh:
        text = text[eoh.end():]
    for m in re.finditer(r"<([A-Za-z0-9_]+)(?::(\d+)(?::[A-Za-z])?)?>", text):
        if m.start() < i:
            continue
        name = m.group(1).upper()
        if name == "EOR":
            if cur:
                recs.append(cur)
            cur, i = {}, m.end()
            continue
        n = int(m.group(2) or 0)
        cur[name] = text[m.end():m.end() + n]
        i = m.end() + n
    if cur:
        recs.append(cur)
    return recs


def adif_text(rec):
    return "".join("<%s:%d>%s" % (k, len(v), v) for k, v in rec.items()) + "<EOR>"


def qso_key(r):
    return tuple(r.get(k, "").strip().upper() for k in ("CALL", "QSO_DATE", "TIME_ON", "BAND", "MODE"))


def keep(service, data):
    if A.store:
        os.makedirs(A.store, exist_ok=True)
        with open(os.path.join(A.store, service + ".jsonl"), "a") as f:
            f.write(json.dumps(data) + "\n")


def calls_table():
    table = {}
    if A.calls and os.path.exists(A.calls):
        for line in open(A.calls, encoding="utf-8"):
            p = [x.strip() for x in line.rstrip("\n").split(";")]
            if p and p[0] and not p[0].startswith("#"):
                p += [""] * (8 - len(p))
                table[p[0].upper()] = dict(zip(("call", "fname", "name", "addr2", "country", "grid", "email", "image"), p))
    return table


def xml(inner):
    return '<?xml version="1.0" encoding="utf-8" ?>\n<QRZDatabase version="1.34">%s</QRZDatabase>\n' % inner


def session(key="", error=""):
    s = "<Session>"
    if key:
        s += "<Key>%s</Key><Count>1</Count><SubExp>%s</SubExp>" % (key, html.escape(A.subscription))
    if error:
        s += "<Error>%s</Error>" % html.escape(error)
    return s + "<GMTime>%s</GMTime></Session>" % datetime.now(timezone.utc).strftime("%a %b %d %H:%M:%S %Y")


def spots(feed):
    path = os.path.join(A.spots or ".", feed + ".json")
    if not os.path.exists(path):
        return []
    out = []
    for s in json.load(open(path, encoding="utf-8")):
        t = s.get("time") or datetime.now(timezone.utc).strftime("%Y-%m-%d %H:%M")
        out.append(dict(s, time=t, freq=str(s.get("freq", "")), dt=datetime.strptime(t[:16], "%Y-%m-%d %H:%M")))
    return out


def band(khz):
    f = float(khz or 0)
    for lo, hi, b in ((1800, 2000, "160"), (3500, 4000, "80"), (5300, 5410, "60"), (7000, 7300, "40"), (10100, 10150, "30"),
                      (14000, 14350, "20"), (18068, 18168, "17"), (21000, 21450, "15"), (24890, 24990, "12"),
                      (28000, 29700, "10"), (50000, 54000, "6"), (144000, 148000, "2")):
        if lo <= f <= hi:
            return b
    return ""


def feed(path):
    """The spot list of one path in its service's form; None for an unknown path."""
    if path == "/pota/spot/activator":
        return json.dumps([{"spotId": i + 1, "activator": s["call"], "frequency": s["freq"], "mode": s.get("mode", ""),
                            "reference": s.get("ref", ""), "parkName": None, "spotTime": s["dt"].strftime("%Y-%m-%dT%H:%M:%S"),
                            "spotter": s.get("spotter", ""), "comments": s.get("comment", ""), "source": "Web",
                            "name": s.get("name", ""), "locationDesc": s.get("location", ""), "grid4": s.get("grid", "")[:4],
                            "grid6": s.get("grid", "")} for i, s in enumerate(spots("pota_spots"))])
    if path == "/pota/activation":
        return json.dumps([{"scheduledActivitiesId": i + 1, "activator": s["call"], "name": s.get("name", ""),
                            "reference": s.get("ref", ""), "locationDesc": s.get("location", ""),
                            "startDate": s["dt"].strftime("%Y-%m-%d"), "endDate": s["dt"].strftime("%Y-%m-%d"),
                            "startTime": s["dt"].strftime("%H:%M"), "endTime": s["dt"].strftime("%H:%M"),
                            "frequencies": s["freq"], "comments": s.get("comment", "")} for i, s in enumerate(spots("pota_activations"))])
    if path in ("/sota/spots", "/sota/alerts"):
        out = []
        for i, s in enumerate(spots("sota_spots" if path == "/sota/spots" else "sota_alerts")):
            assoc, _, code = s.get("ref", "").partition("/")
            mhz = "%g" % (float(s["freq"] or 0) / 1000)
            if path == "/sota/spots":
                out.append({"id": i + 1, "userID": 0, "timeStamp": s["dt"].strftime("%Y-%m-%dT%H:%M:%S"), "comments": s.get("comment", ""),
                            "callsign": s.get("spotter", ""), "associationCode": assoc, "summitCode": code,
                            "activatorCallsign": s["call"], "activatorName": "", "frequency": mhz, "mode": s.get("mode", "").lower(),
                            "summitDetails": s.get("name", ""), "highlightColor": None})
            else:
                out.append({"id": i + 1, "userID": 0, "timeStamp": s["dt"].strftime("%Y-%m-%dT%H:%M:%S"),
                            "dateActivated": s["dt"].strftime("%Y-%m-%dT%H:%M:%S"), "associationCode": assoc, "summitCode": code,
                            "summitDetails": s.get("name", ""), "frequency": mhz + "-" + s.get("mode", "").lower(),
                            "comments": s.get("comment", ""), "activatingCallsign": s["call"], "activatorName": "",
                            "posterCallsign": s.get("spotter", "")})
        return json.dumps(out)
    if path == "/wwff":
        rows = "".join("<tr><td class=spot_lt>%s</td><td class=spot_lt>%s</td><td class=spot_lt>%s</td><td class=spot_lt>%s</td>"
                       "<td class=spot_lt>%s</td><td class=spot_lt>%s</td><td class=spot_lt>%s</td><td class=spot_lt>%s</td>"
                       "<td class=spot_lt>%s</td></tr>\n" % tuple(html.escape(x) for x in (
                           s["dt"].strftime("%H:%M"), s["freq"], s["call"], s.get("ref", "").split("-")[0], s.get("ref", ""),
                           s.get("name", ""), s.get("spotter", ""), s.get("comment", ""), s.get("grid", "")))
                       for s in spots("wwff"))
        return "<html><body><table><tr><th>UTC</th><th>QRG</th><th>Call</th><th>WWFF</th><th>Ref</th><th>Name</th>" \
               "<th>Spotter</th><th>Comment</th><th>Loc</th></tr>\n" + rows + "</table></body></html>"
    if path == "/dxsummit":
        return json.dumps([{"id": i + 1, "de_call": s.get("spotter", ""), "dx_call": s["call"], "frequency": float(s["freq"] or 0),
                            "time": s["dt"].strftime("%Y-%m-%dT%H:%M:%S"), "info": s.get("comment", ""),
                            "dx_country": s.get("country", ""), "de_latitude": 0, "de_longitude": 0,
                            "dx_latitude": 0, "dx_longitude": 0} for i, s in enumerate(spots("dxsummit"))])
    if path == "/iz3mez":
        return json.dumps([{"spotter": s.get("spotter", ""), "spotter_country": "", "spotter_dxcc": "",
                            "spotted": s["call"], "spotted_country": s.get("country", ""), "frequency": s["freq"],
                            "band": band(s["freq"]), "spotter_comment": s.get("comment", ""),
                            "spot_datetime": s["dt"].strftime("%Y-%m-%d %H:%M:%S")} for s in spots("iz3mez")])
    if path == "/dxheat":
        return json.dumps([{"Nr": i + 1, "Spotter": s.get("spotter", ""), "Frequency": s["freq"], "DXCall": s["call"],
                            "Time": s["dt"].strftime("%H:%M"), "Date": s["dt"].strftime("%d/%m/%y"), "Beacon": False,
                            "MM": False, "AM": False, "Valid": True, "Comment": s.get("comment", ""), "Flag": "",
                            "Band": int(band(s["freq"]) or 0), "Mode": s.get("mode", ""), "DXLocator": s.get("grid", "")}
                           for i, s in enumerate(spots("dxheat"))])
    return None


class Handler(BaseHTTPRequestHandler):
    def answer(self, body, status=200, ctype="text/plain; charset=utf-8"):
        data = body.encode("utf-8")
        self.send_response(status)
        self.send_header("Content-Type", ctype)
        self.send_header("Content-Length", str(len(data)))
        self.end_headers()
        self.wfile.write(data)

    def log_message(self, fmt, *args):
        if A.verbose:
            super().log_message(fmt, *args)

    def do_GET(self):
        u = urlsplit(self.path)
        u = u._replace(path=u.path.rstrip("/") or "/")
        if u.path == "/qrzxml":
            return self.qrzxml(parse_qs(u.query.replace(";", "&")))
        if u.path == "/update":
            return self.answer(A.version)
        body = feed(u.path)
        if body is None:
            return self.answer("not found", 404)
        return self.answer(body, ctype="text/html" if u.path == "/wwff" else "application/json")

    def do_POST(self):
        u = urlsplit(self.path)
        u = u._replace(path=u.path.rstrip("/") or "/")
        n = int(self.headers.get("Content-Length") or 0)
        raw = self.rfile.read(n)
        if u.path == "/qrzapi":
            return self.qrzapi(parse_qs(raw.decode("utf-8"), keep_blank_values=True))
        if u.path == "/hrdlog":
            return self.hrdlog(parse_qs(raw.decode("ascii"), keep_blank_values=True))
        if u.path == "/clublog":
            return self.clublog(raw)
        return self.answer("not found", 404)

    def qrzxml(self, q):
        g = lambda k: (q.get(k) or [""])[0]
        if g("username"):
            if g("username").upper() == A.user.upper() and g("password") == A.password:
                key = secrets.token_hex(16)
                SESSIONS.add(key)
                return self.answer(xml(session(key)), ctype="text/xml")
            return self.answer(xml(session(error="Username/password incorrect")), ctype="text/xml")
        if g("s") not in SESSIONS:
            return self.answer(xml(session(error="Session Timeout")), ctype="text/xml")
        row = calls_table().get(g("callsign").upper())
        if not row:
            return self.answer(xml(session(g("s"), "Not found: " + g("callsign").upper())), ctype="text/xml")
        inner = "<Callsign>" + "".join("<%s>%s</%s>" % (k, html.escape(v), k) for k, v in row.items() if v) + "</Callsign>"
        return self.answer(xml(inner + session(g("s"))), ctype="text/xml")

    def qrzapi(self, q):
        g = lambda k: (q.get(k) or [""])[0]
        if g("KEY") != A.qrz_key:
            return self.answer("RESULT=AUTH&REASON=invalid api key")
        action = g("ACTION").upper()
        if action == "INSERT":
            recs = adif_records(g("ADIF"))
            if not recs:
                return self.answer("RESULT=FAIL&REASON=no ADIF record")
            with LOCK:
                if any(qso_key(r) == qso_key(recs[0]) for r in QRZ_LOG):
                    return self.answer("RESULT=FAIL&REASON=Unable to add QSO to database: duplicate")
                QRZ_LOG.append(recs[0])
                keep("qrz", recs[0])
                return self.answer("RESULT=OK&LOGID=%d&COUNT=1" % len(QRZ_LOG))
        if action == "FETCH":
            with LOCK:
                adif = "".join(adif_text(r) for r in QRZ_LOG)
                return self.answer("RESULT=OK&COUNT=%d&ADIF=%s" % (len(QRZ_LOG), html.escape(adif)))
        if action == "STATUS":
            return self.answer("RESULT=OK&DATA=COUNT=%d" % len(QRZ_LOG))
        return self.answer("RESULT=FAIL&REASON=unknown action")

    def hrdlog(self, q):
        g = lambda k: (q.get(k) or [""])[0]
        if g("Callsign").upper() != A.hrd_user.upper() or g("Code") != A.hrd_code:
            return self.answer('<?xml version="1.0"?><NewEntryResponse><error>Invalid callsign or upload code</error></NewEntryResponse>', ctype="text/xml")
        recs = adif_records(g("ADIFData"))
        if not recs:
            return self.answer('<?xml version="1.0"?><NewEntryResponse><error>No ADIF data</error></NewEntryResponse>', ctype="text/xml")
        with LOCK:
            new = all(qso_key(r) != qso_key(recs[0]) for r in HRD_LOG)
            if new:
                HRD_LOG.append(recs[0])
                keep("hrdlog", dict(recs[0], App=g("App")))
        return self.answer('<?xml version="1.0"?><NewEntryResponse><insert>%d</insert></NewEntryResponse>' % (1 if new else 0), ctype="text/xml")

    def clublog(self, raw):
        msg = email.message_from_bytes(b"Content-Type: " + self.headers.get("Content-Type", "").encode() + b"\r\n\r\n" + raw,
                                       policy=email.policy.default)
        form = {part.get_param("name", header="content-disposition"): part.get_payload(decode=True) or b""
                for part in msg.iter_parts()}
        g = lambda k: form.get(k, b"").decode("utf-8").strip()
        if g("email") != A.club_email or g("password") != A.club_pass or g("callsign").upper() != A.club_call.upper():
            return self.answer("Invalid login", 403)
        recs = adif_records(g("file"))
        with LOCK:
            added = 0
            for r in recs:
                if all(qso_key(x) != qso_key(r) for x in CLUB_LOG):
                    CLUB_LOG.append(r)
                    keep("clublog", r)
                    added += 1
        return self.answer("OK: %d QSO accepted, %d new" % (len(recs), added))


def main():
    global A
    p = argparse.ArgumentParser(description=__doc__.split("\n")[0])
    p.add_argument("--port", type=int, default=8089)
    p.add_argument("--user", default="")
    p.add_argument("--password", default="")
    p.add_argument("--subscription", default="non-subscriber")
    p.add_argument("--calls", default="")
    p.add_argument("--qrz-key", default="")
    p.add_argument("--hrd-user", default="")
    p.add_argument("--hrd-code", default="")
    p.add_argument("--club-email", default="")
    p.add_argument("--club-pass", default="")
    p.add_argument("--club-call", default="")
    p.add_argument("--spots", default="")
    p.add_argument("--store", default="")
    p.add_argument("--version", default="0.0.0.1")
    p.add_argument("--verbose", action="store_true")
    A = p.parse_args()
    server = ThreadingHTTPServer(("127.0.0.1", A.port), Handler)
    print("services stand-in on 127.0.0.1:%d" % A.port, flush=True)
    server.serve_forever()


if __name__ == "__main__":
    main()
