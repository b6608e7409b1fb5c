#!/usr/bin/env python3
"""Stand-in for the product's licence server, which is outside code that can't be had.

It answers the program's POSTs to get/license and activate/license (App.config "LicenseServer",
default http://127.0.0.1:18765/) and always refuses: the reply is
{"Status": "REFUSED", "Data": "<device id>"}, the shape mainFrm_Shown_1 reads, where the device id
is the uppercase hex SHA-1 of HddID + MacID + ProcID (hex digits never hold "O" or "K").

Usage: python3 stubs/licence_server.py [port]
"""
import hashlib
import json
import sys
from http.server import BaseHTTPRequestHandler, HTTPServer


class Handler(BaseHTTPRequestHandler):
    def do_POST(self):
        body = self.rfile.read(int(self.headers.get("Content-Length", 0)))
        ids = json.loads(body or b"{}")
        if self.path.strip("/") in ("get/license", "activate/license"):
            seed = "".join(str(ids.get(k) or "") for k in ("HddID", "MacID", "ProcID"))
            reply = {"Status": "REFUSED", "Data": hashlib.sha1(seed.encode("utf-8")).hexdigest().upper()}
            self.send_reply(200, reply)
        else:
            self.send_reply(404, {"Status": "NOT FOUND", "Data": ""})

    def send_reply(self, code, reply):
        data = json.dumps(reply).encode("utf-8")
        self.send_response(code)
        self.send_header("Content-Type", "application/json")
        self.send_header("Content-Length", str(len(data)))
        self.end_headers()
        self.wfile.write(data)


if __name__ == "__main__":
    port = int(sys.argv[1]) if len(sys.argv) > 1 else 18765
    HTTPServer(("127.0.0.1", port), Handler).serve_forever()
