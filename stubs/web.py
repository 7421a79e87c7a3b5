#!/usr/bin/env python3
"""Stand-in for the web sites that AndroidResEdit reaches, reached as an HTTP proxy.

translate.google.cn/translate_t answers a page holding the translation of its text parameter,
made with the word list words.txt beside this file (the program's dictionary format, UTF-16):
the whole text where the list has it, otherwise word by word, unknown words left as they are.
Any other host is served from the files of ROOT/<host>/<path>, with 404 where there is no file;
a file <path>.asis is sent as it is, status line and headers included, and the connection closed.

Usage: web.py PORT [ROOT]   (ROOT defaults to stubs/www; PORT 0 takes a free port)
It prints "port N" once it listens on 127.0.0.1."""
import http.server
import os
import re
import sys
import urllib.parse

HERE = os.path.dirname(os.path.abspath(__file__))
ROOT = sys.argv[2] if len(sys.argv) > 2 else os.path.join(HERE, 'www')
WORDS = {}
with open(os.path.join(HERE, 'words.txt'), encoding='utf-16') as f:
    for line in f:
        english, _, chinese = line.rstrip('\r\n').partition('|')
        WORDS[english.lower()] = chinese


def translate(text):
    if text.lower() in WORDS:
        return WORDS[text.lower()]
    return re.sub(r"[A-Za-z']+", lambda m: WORDS.get(m.group().lower(), m.group()), text)


class Handler(http.server.BaseHTTPRequestHandler):
    def do_GET(self):
        url = urllib.parse.urlsplit(self.path)
        host = url.hostname or self.headers.get('Host', '').split(':')[0]
        if host == 'translate.google.cn' and url.path == '/translate_t':
            text = urllib.parse.parse_qs(url.query).get('text', [''])[0]
            page = '<html><body><input type=hidden name=gtrans value="%s"><div id=sug_exp></div></body></html>'
            body = (page % translate(text)).encode('utf-8')
        else:
            parts = [urllib.parse.unquote(p) for p in url.path.split('/') if p]
            path = os.path.join(ROOT, host, *parts)
            if os.path.isfile(path + '.asis'):
                with open(path + '.asis', 'rb') as f:
                    self.wfile.write(f.read())
                self.close_connection = True
                return
            if not os.path.isfile(path):
                self.send_error(404)
                return
            with open(path, 'rb') as f:
                body = f.read()
        self.send_response(200)
        self.send_header('Content-Length', str(len(body)))
        self.end_headers()
        self.wfile.write(body)


server = http.server.ThreadingHTTPServer(('127.0.0.1', int(sys.argv[1])), Handler)
print('port', server.server_address[1], flush=True)
server.serve_forever()
