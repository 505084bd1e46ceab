# Stand-in for the DingTalk open API on port argv[1]: gives tokens, prints POST bodies.
import json, sys
from http.server import BaseHTTPRequestHandler, HTTPServer

class Handler(BaseHTTPRequestHandler):
    def do_GET(self):
        self.send_response(200)
        self.end_headers()
        self.wfile.write(json.dumps({"access_token": str(hash(self.path))}).encode())

    def do_POST(self):
        print(self.rfile.read(int(self.headers["Content-Length"])).decode(), flush=True)
        self.do_GET()

HTTPServer(("127.0.0.1", int(sys.argv[1])), Handler).serve_forever()
