#!/usr/bin/env python3
"""Stand-in for the two outside web servers the program fetches from:
  http://www.schemes.example/download/schemes.ini (+ the scheme files it lists)  - SelectScheme.cs
  http://www.flowchart-app.example/download/version.txt                         - EditorForm.cs checkForUpdates
Give it to the program as http_proxy=http://127.0.0.1:PORT; the request line then carries the absolute URL.

  python3 stubs/webserver.py [--port N] [--version TEXT]

--port 0 (the default) picks a free port. The port is printed as the first line of stdout.
--version defaults to the contents of version.txt beside this file.
The catalogue is built from the [Main] sections of schemes/*.fclr: Name (en), Name.<code>, Category, Hidden.
"""

import argparse
import glob
import os
import sys
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from urllib.parse import unquote, urlsplit

HERE = os.path.dirname(os.path.abspath(__file__))
SCHEME_DIR = os.path.join(HERE, "schemes")
SCHEME_HOST = "www.schemes.example"
APP_HOST = "www.flowchart-app.example"
FOLDER = "http://" + SCHEME_HOST + "/download/schemes"  # no trailing "/": SelectScheme appends one

# Category key -> display names by language code.
CATEGORIES = {
    "light": {"en": "Light", "es": "Claros"},
    "dark": {"en": "Dark", "es": "Oscuros"},
    "print": {"en": "Print", "es": "Impresión"},
}


def read_main(path):
    """Keys of the [Main] section of an INI file (as SettingsManager reads it: first '=' splits, trimmed)."""
    keys, section = {}, None
    with open(path, encoding="utf-8") as f:
        for line in f:
            line = line.strip()
            if line.startswith("["):
                section = line[1:line.find("]")].lower()
            elif section == "main" and "=" in line and not line.startswith(";"):
                key, value = line.split("=", 1)
                keys[key.strip().lower()] = value.strip()
    return keys


def build_catalogue():
    lines = ["[Main]", "Folder = " + FOLDER]
    for path in sorted(glob.glob(os.path.join(SCHEME_DIR, "*.fclr"))):
        main = read_main(path)
        lines += ["", "[Scheme]", "file = " + os.path.basename(path),
                  "category = " + main.get("category", ""),
                  "hidden = " + main.get("hidden", "false"),
                  "en = " + main.get("name", "")]
        lines += ["%s = %s" % (k[5:], v) for k, v in main.items() if k.startswith("name.")]
    for key, names in CATEGORIES.items():
        lines += ["", "[Category]", "name = " + key] + ["%s = %s" % kv for kv in names.items()]
    return "\n".join(lines) + "\n"


class Handler(BaseHTTPRequestHandler):
    version_text = ""

    def do_GET(self):
        url = urlsplit(self.path)
        host = (url.hostname or self.headers.get("Host", "").split(":")[0]).lower()
        path = unquote(url.path)
        body = None
        if host == SCHEME_HOST and path == "/download/schemes.ini":
            body = build_catalogue()
        elif host == SCHEME_HOST and path.startswith("/download/schemes/"):
            name = path[len("/download/schemes/"):]
            file = os.path.join(SCHEME_DIR, name)
            if "/" not in name and name.endswith(".fclr") and os.path.isfile(file):
                with open(file, encoding="utf-8") as f:
                    body = f.read()
        elif host == APP_HOST and path == "/download/version.txt":
            body = self.version_text
        if body is None:
            self.send_error(404)
            return
        data = body.encode("utf-8")
        self.send_response(200)
        self.send_header("Content-Type", "text/plain; charset=utf-8")
        self.send_header("Content-Length", str(len(data)))
        self.end_headers()
        self.wfile.write(data)

    def log_message(self, format, *args):
        pass  # quiet: a test reading only the first stdout line must not block on a full stderr pipe


def main():
    parser = argparse.ArgumentParser(description="Stand-in web server for the scheme catalogue and version check.")
    parser.add_argument("--port", type=int, default=0, help="port on 127.0.0.1 (0 = pick a free one)")
    parser.add_argument("--version", help="text served as version.txt (default: version.txt beside this file)")
    args = parser.parse_args()
    if args.version is None:
        with open(os.path.join(HERE, "version.txt"), encoding="utf-8") as f:
            args.version = f.read()
    Handler.version_text = args.version.strip()
    server = ThreadingHTTPServer(("127.0.0.1", args.port), Handler)
    print(server.server_address[1], flush=True)
    try:
        server.serve_forever()
    except KeyboardInterrupt:
        pass


if __name__ == "__main__":
    sys.exit(main())
