#!/usr/bin/env python3
"""Stand-in for the project's website, which can't be reached here.

It serves, for any path it is asked for, the home page with the link to the latest release,
as WebHelper reads it for Help > Check for Updates and the check on start-up. The program
reaches it through Mono's http_proxy, without any change to its URLs:

    python3 stubs/website.py PORT VERSION RELEASE_URL &
    http_proxy=http://127.0.0.1:PORT mono src/bin/Debug/net48/HerbertDotNet.Visualizer.exe
"""
import sys
from http.server import BaseHTTPRequestHandler, HTTPServer

port, version, release_url = int(sys.argv[1]), sys.argv[2], sys.argv[3]
page = ('<html><body><p>Latest release: <a id="ctl00_content_releaseLink" href="%s">Release v%s</a></p>'
        '</body></html>\n' % (release_url, version)).encode("utf-8")


class Handler(BaseHTTPRequestHandler):
    def do_GET(self):
        self.send_response(200)
        self.send_header("Content-Type", "text/html; charset=utf-8")
        self.send_header("Content-Length", str(len(page)))
        self.end_headers()
        self.wfile.write(page)


HTTPServer(("127.0.0.1", port), Handler).serve_forever()
