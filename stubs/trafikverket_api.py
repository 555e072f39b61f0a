#!/usr/bin/env python3
"""Stand-in for the transport agency's open data API, for runs and tests on this machine.

POST /v2/data.json takes the XML query that TrafikverketKameraService builds, keeps the cameras
in cameras.json whose FILTER field equals the given value (CountyNo: the array holds it), at most
`limit` of them, and answers them as JSON in the RESPONSE/RESULT/Camera shape. Each camera's
PhotoUrl points at this server, where GET returns blank.png. A body that is not such a query gets
status 400 in plain text.

    python3 stubs/trafikverket_api.py                 serves on 127.0.0.1 until stopped
    python3 stubs/trafikverket_api.py COMMAND ARGS... runs COMMAND with TRAFIKVERKET_API_URL set
                                                      to this server, then stops with its code
"""
import json
import os
import subprocess
import sys
import threading
import xml.etree.ElementTree as ET
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer

HERE = os.path.dirname(os.path.abspath(__file__))
with open(os.path.join(HERE, "cameras.json"), encoding="utf-8") as f:
    CAMERAS = json.load(f)
with open(os.path.join(HERE, "blank.png"), "rb") as f:
    PHOTO = f.read()


def matches(camera, field, value):
    held = camera.get(field)
    return any(str(v) == value for v in held) if isinstance(held, list) else str(held) == value


class Handler(BaseHTTPRequestHandler):
    def answer(self, status, content_type, body):
        self.send_response(status)
        self.send_header("Content-Type", content_type)
        self.send_header("Content-Length", str(len(body)))
        self.end_headers()
        self.wfile.write(body)

    def do_POST(self):
        body = self.rfile.read(int(self.headers.get("Content-Length") or 0))
        if self.path != "/v2/data.json":
            return self.answer(404, "text/plain; charset=utf-8", b"Not found")
        try:
            query = ET.fromstring(body).find("QUERY")
            eq = query.find("FILTER/EQ")
            field, value, limit = eq.get("name"), eq.get("value"), int(query.get("limit"))
        except (ET.ParseError, AttributeError, TypeError, ValueError) as error:
            return self.answer(400, "text/plain; charset=utf-8", f"Bad request: {error}".encode())
        host = f"http://{self.headers.get('Host')}"
        found = [dict(c, PhotoUrl=host + c["PhotoUrl"]) for c in CAMERAS if matches(c, field, value)]
        reply = {"RESPONSE": {"RESULT": [{"Camera": found[:limit]}]}}
        self.answer(200, "application/json; charset=utf-8", json.dumps(reply).encode())

    def do_GET(self):
        if any(self.path == c["PhotoUrl"] for c in CAMERAS):
            return self.answer(200, "image/png", PHOTO)
        self.answer(404, "text/plain; charset=utf-8", b"Not found")


def main():
    server = ThreadingHTTPServer(("127.0.0.1", 0), Handler)
    address = f"http://127.0.0.1:{server.server_port}/"
    if len(sys.argv) == 1:
        print(f"Serving the API stand-in at {address}", flush=True)
        server.serve_forever()
    threading.Thread(target=server.serve_forever, daemon=True).start()
    code = subprocess.call(sys.argv[1:], env=dict(os.environ, TRAFIKVERKET_API_URL=address))
    server.shutdown()
    sys.exit(code)


if __name__ == "__main__":
    main()
