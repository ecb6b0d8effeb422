#!/usr/bin/env python3
"""Stand-in for the web: one HTTP proxy on 127.0.0.1 that the program reaches through http_proxy.

It serves every host the program asks, computed from the made-up sites in stubs/corpus.json
(host -> path -> [title, keywords, date, text, {linked host: anchor}], and an optional charset):
- update.example: the files of the update folder (UPDATE_DIR, else stubs/update);
- www.baidu.com/s?wd=...&rn=N: site:X, http://host/path or a word, found in the corpus;
- seo.chinaz.com/?host=H: the weight (corpus links to H) and H's title and keywords;
- check.links.cn/checklink.asp?weburl=H: the links of H's home page with their anchors, in gb2312;
- the corpus sites' own pages; any other host gets 404.

Usage: python3 stubs/web.py [PORT]   (default 8080)
"""
import html
import json
import os
import sys
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from urllib.parse import parse_qs, urlsplit

HERE = os.path.dirname(os.path.abspath(__file__))
with open(os.path.join(HERE, 'corpus.json'), encoding='utf-8') as f:
    CORPUS = json.load(f)
PAGES = [(host, path, page) for host, site in CORPUS.items() for path, page in site.items() if path.startswith('/')]


def inbound(host):
    """How many corpus pages link to host."""
    return sum(host in page[4] for _, _, page in PAGES)


def search(wd, rn):
    if wd.startswith('site:'):
        x = wd[5:]
        found = [r for r in PAGES if r[0] == x or r[0].endswith('.' + x)]
        found.sort(key=lambda r: -inbound(r[0]) if r[1] == '/' else 0)
    elif wd.startswith('http://'):
        u = urlsplit(wd)
        found = [r for r in PAGES if r[0] == u.hostname and r[1] == (u.path or '/')]
        if not found:
            return '<p>没有找到该URL。您可以直接访问 %s</p>' % html.escape(wd)
    else:
        counted = [(sum(p.count(wd) for p in r[2][:2] + r[2][3:4]), r) for r in PAGES] if wd else []
        found = [r for n, r in sorted(counted, key=lambda c: -c[0]) if n]
    if not found:
        return '<p>很抱歉，没有找到与“%s”相关的网页。请检查输入是否正确</p>' % html.escape(wd)
    lines = ['<div class="nums">百度为您找到相关结果数%s个</div>' % format(len(found), ',')]
    for host, path, page in found[:rn]:
        lines.append('<h3><a href="http://%s%s">%s</a></h3><span class="g">%s%s&nbsp;%s</span>' % (host, path, page[0], host, path, page[2]))
    return '\n'.join(lines)


def seo(host):
    if host not in CORPUS:
        return '<p>%s 暂无数据</p>' % html.escape(host)
    page = CORPUS[host]['/']
    return '\n'.join(['<div>百度权重：<img src="/template/default/images/baiduapp/%d.gif"></div>' % min(9, inbound(host)),
                      '<tr><td>网站标题</td><td style="padding-left:10px;">%s</td></tr>' % page[0],
                      '<tr><td>关键词</td><td style="padding-left:10px;">%s</td></tr>' % page[1]])


def checklink(host):
    links = CORPUS[host]['/'][4] if host in CORPUS else {}
    lines = ['<p>%s 共有链接%d个</p>' % (html.escape(host), len(links))]
    lines += ['<a href="http://%s/" target="_blank">%s</a><br>%s/<br>' % (h, a, h) for h, a in links.items()]
    return '\n'.join(lines)


def site_page(page):
    links = ' '.join('<a href="http://%s/">%s</a>' % (h, a) for h, a in page[4].items())
    return '<title>%s</title><meta name="keywords" content="%s">\n<p>%s</p><p>%s</p>\n<div>友情链接：%s</div>' % (page[0], page[1], page[3], page[2], links)


class Proxy(BaseHTTPRequestHandler):
    def do_GET(self):
        u = urlsplit(self.path)
        host = u.hostname or self.headers.get('Host', '').split(':')[0]
        q = {k: v[0] for k, v in parse_qs(u.query, keep_blank_values=True).items()}
        charset, body = 'utf-8', None
        if host == 'update.example':
            name = os.path.join(os.environ.get('UPDATE_DIR', os.path.join(HERE, 'update')), os.path.basename(u.path))
            if os.path.isfile(name):
                with open(name, 'rb') as f:
                    return self.reply(200, f.read(), 'application/octet-stream')
        elif host == 'www.baidu.com' and u.path == '/s':
            body = search(q.get('wd', ''), int(q.get('rn') or 10))
        elif host == 'seo.chinaz.com':
            body = seo(q.get('host', ''))
        elif host == 'check.links.cn':
            charset, body = 'gb2312', checklink(q.get('weburl', '').replace('http://', '').strip('/'))
        elif host in CORPUS and (u.path or '/') in CORPUS[host]:
            charset, body = CORPUS[host].get('charset', 'utf-8'), site_page(CORPUS[host][u.path or '/'])
        if body is None:
            return self.reply(404, b'not found', 'text/plain')
        page = '<html><head><meta http-equiv="Content-Type" content="text/html; charset=%s"></head><body>\n%s\n</body></html>' % (charset, body)
        self.reply(200, page.encode(charset), 'text/html; charset=' + charset)

    def reply(self, code, data, ctype):
        self.send_response(code)
        self.send_header('Content-Type', ctype)
        self.send_header('Content-Length', str(len(data)))
        self.send_header('Connection', 'close')
        self.end_headers()
        self.wfile.write(data)


if __name__ == '__main__':
    ThreadingHTTPServer(('127.0.0.1', int(sys.argv[1]) if len(sys.argv) > 1 else 8080), Proxy).serve_forever()
