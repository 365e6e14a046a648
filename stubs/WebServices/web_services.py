#!/usr/bin/env python3
"""Stands in for the two web services CALDEREN reaches, on this machine, over HTTPS (one server for both names):
 - cloud.example: the WebDAV server TranslateTool's Send uploads the zipped language files to. A PUT under
   /webdav/ stores the body under the path sent, in the store folder; no credentials are asked for.
 - ioddfinder.io-link.com: the IODD finder _IODD.TryToLoadIoddFromFinder asks, answered from a folder of IODD
   files (every *.xml below it whose root is IODevice, read at each request):
     GET /api/drivers?vendorId=V&deviceId=D   {"content": [{productId, ioddId, productVariantId}]} for each device
                                              variant of the IODDs with that vendor id and device id
     GET /api/productvariants/<id>            {"productId", "iodd": {"ioddId", "driverName"}}; the driver name is the
                                              IODD's file name without .xml
     GET /api/vendors/V/iodds/<id>/files/zip/rated   a zip of the IODD and the pictures it names
   ioddId is the IODD's place (from 1) in the sorted list of files, productVariantId = ioddId * 100 + the variant's.
Usage: web_services.py CERT_PEM KEY_PEM STORE_FOLDER [IODD_FOLDER (default 001_CALDEREN/data)] [ADDRESS (127.0.0.1)]
Started with a pipe as its standard input, it ends when the pipe closes."""
import io, json, os, re, ssl, stat, sys, threading, zipfile
import xml.etree.ElementTree as ET
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from urllib.parse import parse_qs, unquote, urlsplit

root = os.path.dirname(os.path.dirname(os.path.dirname(os.path.abspath(__file__))))
cert, key, store = sys.argv[1:4]
iodd_folder = sys.argv[4] if len(sys.argv) > 4 else os.path.join(root, "001_CALDEREN", "data")
address = sys.argv[5] if len(sys.argv) > 5 else "127.0.0.1"


def iodds():
    """(ioddId, path, vendorId, deviceId, [(productId, its picture names)], vendor logo names) of every IODD in the folder."""
    files = sorted(os.path.join(d, f) for d, _, fs in os.walk(iodd_folder) for f in fs if f.lower().endswith(".xml"))
    found = []
    for path in files:
        try:
            doc = ET.parse(path).getroot()
        except ET.ParseError:
            continue
        ident = next((e for e in doc.iter() if e.tag.endswith("DeviceIdentity")), None)
        if not doc.tag.endswith("IODevice") or ident is None:
            continue
        variants = [(v.get("productId"), [v.get(a) for a in ("deviceSymbol", "deviceIcon") if v.get(a)])
                    for v in ident.iter() if v.tag.endswith("DeviceVariant")]
        logos = [e.get("name") for e in ident.iter() if e.tag.endswith("VendorLogo") and e.get("name")]
        found.append((len(found) + 1, path, ident.get("vendorId"), ident.get("deviceId"), variants, logos))
    return found


class Handler(BaseHTTPRequestHandler):
    protocol_version = "HTTP/1.1"

    def answer(self, code, body=b"", kind="application/json"):
        self.send_response(code)
        self.send_header("Content-Type", kind)
        self.send_header("Content-Length", str(len(body)))
        self.end_headers()
        self.wfile.write(body)

    def do_PUT(self):
        if self.headers.get("Transfer-Encoding", "").lower() == "chunked":
            body = b""
            while True:
                size = int(self.rfile.readline().split(b";")[0], 16)
                body += self.rfile.read(size)
                self.rfile.readline()
                if size == 0:
                    break
        else:
            body = self.rfile.read(int(self.headers.get("Content-Length", 0)))
        path = unquote(urlsplit(self.path).path)
        target = os.path.abspath(os.path.join(store, path[len("/webdav/"):]))
        if not path.startswith("/webdav/") or not target.startswith(os.path.abspath(store) + os.sep):
            return self.answer(403)
        os.makedirs(os.path.dirname(target), exist_ok=True)
        existed = os.path.exists(target)
        with open(target, "wb") as f:
            f.write(body)
        self.answer(204 if existed else 201)

    def do_GET(self):
        url = urlsplit(self.path)
        query = {k: v[0] for k, v in parse_qs(url.query).items()}
        all_iodds = iodds()
        if url.path == "/api/drivers":
            content = [{"productId": p, "ioddId": i, "productVariantId": i * 100 + n + 1}
                       for i, _, vendor, device, variants, _ in all_iodds
                       if vendor == query.get("vendorId") and device == query.get("deviceId")
                       for n, (p, _) in enumerate(variants)]
            return self.answer(200, json.dumps({"content": content}).encode())
        m = re.fullmatch(r"/api/productvariants/(\d+)", url.path)
        for i, path, vendor, _, variants, _ in all_iodds if m else []:
            if i == int(m.group(1)) // 100 and 0 < int(m.group(1)) % 100 <= len(variants):
                driver = os.path.splitext(os.path.basename(path))[0]
                product = variants[int(m.group(1)) % 100 - 1][0]
                return self.answer(200, json.dumps({"productId": product, "iodd": {"ioddId": i, "driverName": driver}}).encode())
        m = re.fullmatch(r"/api/vendors/(\d+)/iodds/(\d+)/files/zip/rated", url.path)
        for i, path, vendor, _, variants, logos in all_iodds if m else []:
            if (vendor, i) == (m.group(1), int(m.group(2))):
                data = io.BytesIO()
                with zipfile.ZipFile(data, "w", zipfile.ZIP_DEFLATED) as z:
                    z.write(path, os.path.basename(path))
                    for name in sorted(set(n for _, names in variants for n in names) | set(logos)):
                        if os.path.isfile(os.path.join(os.path.dirname(path), name)):
                            z.write(os.path.join(os.path.dirname(path), name), name)
                return self.answer(200, data.getvalue(), "application/zip")
        self.answer(404, b'{"message":"not found"}')

    def log_message(self, form, *args):
        sys.stderr.write("web_services: " + form % args + "\n")


class Server(ThreadingHTTPServer):
    def finish_request(self, request, client_address):  # in the connection's own thread
        super().finish_request(tls.wrap_socket(request, server_side=True), client_address)


tls = ssl.SSLContext(ssl.PROTOCOL_TLS_SERVER)
tls.load_cert_chain(cert, key)
server = Server((address, 443), Handler)
if stat.S_ISFIFO(os.fstat(0).st_mode):
    threading.Thread(target=lambda: (sys.stdin.buffer.read(), os._exit(0)), daemon=True).start()
print("web services (cloud.example, ioddfinder.io-link.com) on https://%s, store %s, IODDs %s" % (address, store, iodd_folder), flush=True)
server.serve_forever()
