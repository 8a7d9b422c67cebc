#!/usr/bin/env python3
"""Stand-in for the maker's web site and licence server, on 127.0.0.1 only.

GET  /BibleData/<name>.xml  the sample bible <name>.xblq from ViewBibleSetUp/BibleData
GET  /BibleData/<file>.rtf  a help file from the same folder
POST /WebServiceRegisterViewBible.asmx  the SOAP 1.1 RegisterViewBible call: always answered
     false, so no licence is ever granted here.
Anything else is a 404.  Usage: server.py [port]   (default 8780, as the viewer's settings)
"""
import http.server, os, sys

DATA = os.path.join(os.path.dirname(os.path.abspath(__file__)), '..', 'ViewBibleSetUp', 'BibleData')
REFUSAL = ('<?xml version="1.0" encoding="utf-8"?>'
           '<soap:Envelope xmlns:soap="http://schemas.xmlsoap.org/soap/envelope/"><soap:Body>'
           '<RegisterViewBibleResponse xmlns="http://belvolio.com/">'
           '<RegisterViewBibleResult>false</RegisterViewBibleResult>'
           '</RegisterViewBibleResponse></soap:Body></soap:Envelope>').encode()


class Handler(http.server.BaseHTTPRequestHandler):
    def answer(self, code, body, kind):
        self.send_response(code)
        self.send_header('Content-Type', kind)
        self.send_header('Content-Length', str(len(body)))
        self.end_headers()
        self.wfile.write(body)

    def do_GET(self):
        name = self.path.rsplit('/', 1)[-1]
        if self.path.startswith('/BibleData/') and name.endswith('.xml'):
            name = name[:-4] + '.xblq'
        path = os.path.join(DATA, name)
        if not self.path.startswith('/BibleData/') or not name.endswith(('.xblq', '.rtf')) or not os.path.isfile(path):
            return self.answer(404, b'not found', 'text/plain')
        with open(path, 'rb') as f:
            self.answer(200, f.read(), 'application/octet-stream')

    def do_POST(self):
        body = self.rfile.read(int(self.headers.get('Content-Length', 0)))
        if self.path != '/WebServiceRegisterViewBible.asmx' or b'RegisterViewBible' not in body:
            return self.answer(404, b'not found', 'text/plain')
        self.answer(200, REFUSAL, 'text/xml; charset=utf-8')


if __name__ == '__main__':
    port = int(sys.argv[1]) if len(sys.argv) > 1 else 8780
    http.server.ThreadingHTTPServer(('127.0.0.1', port), Handler).serve_forever()
