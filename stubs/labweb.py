#!/usr/bin/env python3
# Stand-in for the lab's web server (labservice.example): answers the version-file request that
# Program.checkConnection2 sends through its proxy (the request line carries the whole URL) with the
# text of netlabor_version.upd beside this file; every other path gets 404.
import http.server
import os
import sys
import urllib.parse

VERSION_PATH = "/^upload/netlabor/netlabor_version.upd"
VERSION_FILE = os.path.join(os.path.dirname(os.path.abspath(__file__)), "netlabor_version.upd")


class Handler(http.server.BaseHTTPRequestHandler):
    def do_GET(self):
        if urllib.parse.unquote(urllib.parse.urlsplit(self.path).path) != VERSION_PATH:
            self.send_error(404)
            return
        with open(VERSION_FILE, "rb") as f:
            body = f.read()
        self.send_response(200)
        self.send_header("Content-Type", "text/plain")
        self.send_header("Content-Length", str(len(body)))
        self.end_headers()
        self.wfile.write(body)


port = int(sys.argv[1]) if len(sys.argv) > 1 else 80
http.server.ThreadingHTTPServer(("127.0.0.1", port), Handler).serve_forever()
