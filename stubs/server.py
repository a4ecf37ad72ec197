#!/usr/bin/env python3
"""Stand-in for the Twitter API with its PIN sign-in, and for the Flow server, neither of which can
be had here. One small HTTP server on localhost, port 80 or the port given as its argument:

  GET  /chameleon/preferences           the Flow server's preferences, from flow.json
  GET  /1.1/trends/place.json?id=WOEID  the trends of a place, from twitter.json
  POST /oauth/request_token             a request token, and a PIN for it
  GET  /oauth/authorize?oauth_token=T   the sign-in page, showing the PIN
  POST /oauth/access_token              the request token and its PIN exchanged for an access token
  GET  /1.1/account/verify_credentials.json, /1.1/account/settings.json

Twitter calls carry an OAuth 1.0a header signed with PLAINTEXT. Accepted are the consumer key and
the app's shared access token in twitter.json, and the tokens issued here since the server started;
anything else gets 401. Both data files are read on each request, so a user may edit them.
"""
import json, os, secrets, sys, threading
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from urllib.parse import parse_qs, unquote, urlencode, urlsplit

HERE = os.path.dirname(os.path.abspath(__file__))
pending = {}  # request token: (secret, PIN)
issued = {}   # access token: secret
lock = threading.Lock()


def load(name):
    with open(os.path.join(HERE, name), encoding="utf-8") as f:
        return json.load(f)


class Handler(BaseHTTPRequestHandler):
    def reply(self, status, body, kind="application/json"):
        data = (body if isinstance(body, str) else json.dumps(body)).encode("utf-8")
        self.send_response(status)
        self.send_header("Content-Type", kind + "; charset=utf-8")
        self.send_header("Content-Length", str(len(data)))
        self.end_headers()
        self.wfile.write(data)

    def fail(self, status, code, message):
        self.reply(status, {"errors": [{"code": code, "message": message}]})

    def oauth(self, twitter, tokens):
        """The OAuth parameters when the consumer, the token (looked up in tokens, a copy taken
        under the lock) and the PLAINTEXT signature are right; else None."""
        header = self.headers.get("Authorization", "")
        if not header.startswith("OAuth "):
            return None
        params = {}
        for part in header[6:].split(","):
            name, _, value = part.strip().partition("=")
            params[name] = unquote(value.strip('"'))
        secret = tokens.get(params.get("oauth_token", ""))
        consumer_secret, _, token_secret = params.get("oauth_signature", "").partition("&")
        if (params.get("oauth_consumer_key") != twitter["consumer_key"] or secret is None
                or params.get("oauth_signature_method") != "PLAINTEXT"
                or unquote(consumer_secret) != twitter["consumer_secret"] or unquote(token_secret) != secret):
            return None
        return params

    def do_GET(self):
        url = urlsplit(self.path)
        query = parse_qs(url.query)
        if url.path == "/chameleon/preferences":
            return self.reply(200, load("flow.json"))
        twitter = load("twitter.json")
        if url.path == "/oauth/authorize":
            token = query.get("oauth_token", [""])[0]
            with lock:
                entry = pending.get(token)
            if entry is None:
                return self.reply(404, "<html><body>Unknown or used request token.</body></html>", "text/html")
            return self.reply(200, "<html><body><h1>Authorize dummyReader</h1><p>Enter this PIN in the program: <b>%s</b></p></body></html>" % entry[1], "text/html")
        with lock:
            tokens = dict(issued)
        tokens[twitter["access_token"]] = twitter["access_token_secret"]
        if self.oauth(twitter, tokens) is None:
            return self.fail(401, 89, "Invalid or expired token.")
        if url.path == "/1.1/trends/place.json":
            woeid = query.get("id", [""])[0]
            names = twitter["trends"].get(woeid)
            if names is None:
                return self.fail(404, 34, "Sorry, that page does not exist.")
            trends = [{"name": name, "query": name, "tweet_volume": None} for name in names]
            return self.reply(200, [{"trends": trends, "locations": [{"woeid": int(woeid)}]}])
        if url.path == "/1.1/account/verify_credentials.json":
            return self.reply(200, {"screen_name": twitter["screen_name"]})
        if url.path == "/1.1/account/settings.json":
            return self.reply(200, {"screen_name": twitter["screen_name"], "language": "en"})
        self.fail(404, 34, "Sorry, that page does not exist.")

    def do_POST(self):
        twitter = load("twitter.json")
        path = urlsplit(self.path).path
        if path == "/oauth/request_token":
            if self.oauth(twitter, {"": ""}) is None:
                return self.fail(401, 32, "Could not authenticate you.")
            token, secret, pin = secrets.token_hex(8), secrets.token_hex(16), "%07d" % secrets.randbelow(10 ** 7)
            with lock:
                pending[token] = (secret, pin)
            return self.reply(200, urlencode({"oauth_token": token, "oauth_token_secret": secret, "oauth_callback_confirmed": "true"}), "text/plain")
        if path == "/oauth/access_token":
            with lock:
                tokens = {token: entry[0] for token, entry in pending.items()}
            params = self.oauth(twitter, tokens)
            with lock:
                entry = pending.get(params["oauth_token"]) if params else None
                if entry is None or params.get("oauth_verifier") != entry[1]:
                    return self.fail(401, 32, "Invalid request token or PIN.")
                del pending[params["oauth_token"]]
                token, secret = secrets.token_hex(16), secrets.token_hex(16)
                issued[token] = secret
            return self.reply(200, urlencode({"oauth_token": token, "oauth_token_secret": secret, "screen_name": twitter["screen_name"]}), "text/plain")
        self.fail(404, 34, "Sorry, that page does not exist.")


if __name__ == "__main__":
    ThreadingHTTPServer(("localhost", int(sys.argv[1]) if len(sys.argv) > 1 else 80), Handler).serve_forever()
