#!/usr/bin/env python3
"""Stand-in for the member service that Frm_ScanFollow calls (the hosts of its three client types).

Not the real service: a small working replacement kept in memory. The program reaches it as its
HTTP proxy (http_proxy=http://127.0.0.1:PORT), so the hosts in the code stay as they are.
  POST /member/third/query  state 0 when encryptAccount is bound, else state 1 with des
  POST /surf/third/active   state 0 for a bound member (marks it active), else state 1 with des
  POST /scan                the phone's part: the body is the text read from the QR code
                            (Base64 of the member's JSON); binds that member with its data
A query or activation whose sign header is not MD5(time + salt) is refused.
Usage: python3 stubs/member_service.py [PORT]   (default 8899)
"""
import base64
import hashlib
import json
import sys
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from urllib.parse import parse_qs, urlsplit

SALT = "SIGN_SALT_PLACEHOLDER"
members = {}


class Handler(BaseHTTPRequestHandler):
    def do_POST(self):
        url = urlsplit(self.path)
        host = url.netloc or self.headers.get("Host", "")
        body = self.rfile.read(int(self.headers.get("Content-Length", 0))).decode("utf-8")
        print("%s %s" % (host, url.path), flush=True)
        if url.path == "/scan":
            member = json.loads(base64.b64decode(body.strip()).decode("utf-8"))
            members[member["encryptAccount"]] = dict(member, active=False)
            return self.answer({"state": 0, "data": member})
        time = self.headers.get("time", "")
        if self.headers.get("sign") != hashlib.md5((time + SALT).encode("utf-8")).hexdigest():
            return self.answer({"state": 403, "des": "签名错误"})
        account = parse_qs(body).get("encryptAccount", [""])[0]
        member = members.get(account)
        if url.path == "/member/third/query":
            if member is None:
                return self.answer({"state": 1, "des": "会员未绑定"})
            return self.answer({"state": 0, "data": member})
        if url.path == "/surf/third/active":
            if member is None:
                return self.answer({"state": 1, "des": "会员未绑定，无法激活"})
            member["active"] = True
            return self.answer({"state": 0, "data": member})
        self.send_error(404)

    def answer(self, result):
        data = json.dumps(result, ensure_ascii=False).encode("utf-8")
        self.send_response(200)
        self.send_header("Content-Type", "application/json; charset=utf-8")
        self.send_header("Content-Length", str(len(data)))
        self.end_headers()
        self.wfile.write(data)

    def log_message(self, format, *args):
        pass


if __name__ == "__main__":
    port = int(sys.argv[1]) if len(sys.argv) > 1 else 8899
    print("member service stub on 127.0.0.1:%d" % port, flush=True)
    ThreadingHTTPServer(("127.0.0.1", port), Handler).serve_forever()
