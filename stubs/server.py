#!/usr/bin/env python3
# STAND-IN server for the three hosts the program reads, which cannot be reached here: the public
# trading-data service (/2.0/...), the tool site's mining data (/mining/mining.json) and its update
# notice (/download/version.json). It answers on 127.0.0.1 from the JSON files in stubs/data/.
# Usage: python3 stubs/server.py [port]   (default 8765)
import json, os, sys
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from urllib.parse import urlsplit, parse_qs

DATA = os.path.join(os.path.dirname(os.path.abspath(__file__)), "data")
UEX = {"commodities", "commodities_prices", "refineries_capacities", "refineries_methods", "refineries_yields",
       "refineries_audits", "star_systems", "planets", "moons", "orbits"}


def leggi(nome):
    with open(os.path.join(DATA, nome + ".json"), encoding="utf-8") as f:
        return json.load(f)


class Gestore(BaseHTTPRequestHandler):
    def do_GET(self):
        url = urlsplit(self.path)
        parti = url.path.strip("/").split("/")
        if len(parti) == 2 and parti[0] == "2.0" and parti[1] in UEX:
            corpo = leggi(parti[1])
            if parti[1] == "commodities_prices":
                # Like the real service: only the rows of the commodity asked for.
                nome = parse_qs(url.query).get("commodity_name", [""])[0]
                corpo["data"] = [r for r in corpo["data"] if r["commodity_name"].lower() == nome.lower()]
        elif url.path == "/mining/mining.json":
            corpo = leggi("mining")
        elif url.path == "/download/version.json":
            corpo = leggi("version")
        else:
            self.send_error(404)
            return
        testo = json.dumps(corpo).encode("utf-8")
        self.send_response(200)
        self.send_header("Content-Type", "application/json")
        self.send_header("Content-Length", str(len(testo)))
        self.end_headers()
        self.wfile.write(testo)

    def log_message(self, *args):
        pass


if __name__ == "__main__":
    porta = int(sys.argv[1]) if len(sys.argv) > 1 else 8765
    ThreadingHTTPServer(("127.0.0.1", porta), Gestore).serve_forever()
