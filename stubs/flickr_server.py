#!/usr/bin/env python3
"""Stand-in for the photo site: its photo pages (www.flickr.com) and its photo host
(live.staticflickr.com), which this machine cannot reach.

Start: python3 stubs/flickr_server.py PHOTOS_DIR PORT
The program reaches it as its HTTP proxy (http_proxy=http://127.0.0.1:PORT), so each request line
holds the full URL. Every answer is computed from PHOTOS_DIR:
  GET http://www.flickr.com/photos/PATH/ and .../PATH/pageN/
      a page of the photos of the folder PHOTOS_DIR/PATH (the bare URL is page 1)
  GET and HEAD http://live.staticflickr.com/PATH/FILE
      the bytes of PHOTOS_DIR/PATH/FILE, sent at about 1 MB a second
  anything else: 404
A photo is every file ID_SECRET_SIZE.jpg of one ID_SECRET in the folder, SIZE one of SIZES.
"""
import os
import re
import sys
import time
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from urllib.parse import unquote, urlsplit

# The size suffixes the program knows, largest first.
SIZES = ['o', 'k', 'h', 'l', 'b', 'c', 'z', 'm', 'n', 's', 't', 'q', 'sq']
PHOTO = re.compile(r'([0-9A-Za-z]+_[0-9A-Za-z]+)_(%s)\.jpg' % '|'.join(SIZES))
PAGE = re.compile(r'page([0-9]+)')
PER_PAGE = 4


def local_path(root, parts):
    """The file or folder under root that the URL path parts name, or None."""
    if not parts or any(p in ('', '.', '..') for p in parts):
        return None
    return os.path.join(root, *parts)


def photos(folder):
    """{ID_SECRET: the smallest size it has}, in name order."""
    found = {}
    for name in sorted(os.listdir(folder)):
        match = PHOTO.fullmatch(name)
        if match and os.path.isfile(os.path.join(folder, name)):
            photo, size = match.groups()
            if SIZES.index(size) >= SIZES.index(found.get(photo, size)):
                found[photo] = size
    return found


def page_html(path, number, folder):
    listed = list(photos(folder).items())[(number - 1) * PER_PAGE:number * PER_PAGE]
    lines = ['<!DOCTYPE html>', '<html>', '<head>',
             '<meta property="og:url" content="http://www.flickr.com/photos/%s/">' % path,
             '</head>', '<body>', '<div class="photo-list">']
    for i, (photo, size) in enumerate(listed):
        url = 'http://live.staticflickr.com/%s/%s_%s.jpg' % (path, photo, size)
        # The first photo of a page is loaded at once, the others lazily.
        source = 'src' if i == 0 else 'data-defer-src'
        lines.append('    <img class="photo" data-track="photo-click" alt="%s" %s="%s">' % (photo, source, url))
    lines += ['</div>', '</body>', '</html>', '']
    return '\n'.join(lines).encode('utf-8')


class Handler(BaseHTTPRequestHandler):
    def answer(self, body, content_type, send_body):
        if body is None:
            self.send_error(404)
            return
        self.send_response(200)
        self.send_header('Content-Type', content_type)
        self.send_header('Content-Length', str(len(body)))
        self.end_headers()
        if send_body:
            # Sent in parts at about 1 MB a second, as over a network, so a large photo takes a
            # while to come; a client that stops the download hangs up.
            try:
                for start in range(0, len(body), 65536):
                    if start:
                        time.sleep(0.05)
                    self.wfile.write(body[start:start + 65536])
            except ConnectionError:
                pass

    def page(self, parts):
        if len(parts) < 2 or parts[0] != 'photos':
            return None
        parts, number = parts[1:], 1
        match = PAGE.fullmatch(parts[-1])
        if match:
            parts, number = parts[:-1], int(match.group(1))
        folder = local_path(self.server.root, parts)
        if folder is None or number < 1 or not os.path.isdir(folder):
            return None
        return page_html('/'.join(parts), number, folder)

    def photo(self, parts):
        path = local_path(self.server.root, parts)
        if path is None or not os.path.isfile(path):
            return None
        with open(path, 'rb') as f:
            return f.read()

    def reply(self, send_body):
        url = urlsplit(self.path)
        parts = [unquote(p) for p in url.path.split('/') if p]
        if url.hostname == 'www.flickr.com' and self.command == 'GET':
            self.answer(self.page(parts), 'text/html; charset=utf-8', send_body)
        elif url.hostname == 'live.staticflickr.com':
            self.answer(self.photo(parts), 'image/jpeg', send_body)
        else:
            self.send_error(404)

    def do_GET(self):
        self.reply(True)

    def do_HEAD(self):
        self.reply(False)

    def log_message(self, format, *args):
        pass


def main():
    if len(sys.argv) != 3:
        sys.exit('usage: flickr_server.py PHOTOS_DIR PORT')
    server = ThreadingHTTPServer(('127.0.0.1', int(sys.argv[2])), Handler)
    server.root = os.path.abspath(sys.argv[1])
    server.serve_forever()


if __name__ == '__main__':
    main()
