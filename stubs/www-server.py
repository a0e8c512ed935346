#!/usr/bin/env python3
# Stand-in for the vendor's download site and the connection-test page: Python's standard
# http.server, reached as an HTTP proxy. A proxy-form request ("GET http://host/path") is served
# from PATH under the folder; plain http.server would look for "http:/host/path" instead.
# Usage: www-server.py PORT DIRECTORY   (binds 127.0.0.1 only)
import functools
import http.server
import sys
import urllib.parse


class ProxyFormHandler(http.server.SimpleHTTPRequestHandler):
    def translate_path(self, path):
        parts = urllib.parse.urlsplit(path)
        if parts.scheme:
            path = parts.path or "/"
        return super().translate_path(path)


def main():
    port, directory = int(sys.argv[1]), sys.argv[2]
    handler = functools.partial(ProxyFormHandler, directory=directory)
    with http.server.ThreadingHTTPServer(("127.0.0.1", port), handler) as server:
        server.serve_forever()


if __name__ == "__main__":
    main()
