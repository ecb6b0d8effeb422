#!/usr/bin/env python3
"""Stand-in for SQL Server: a small TDS 7.4 server on 127.0.0.1 over a SQLite file.

The program's own System.Data.SqlClient talks to it unchanged. It answers PRELOGIN (no
encryption), LOGIN7, SQL batches and RPC sp_executesql with nvarchar and int parameters, runs
the SQL on SQLite and sends the results back as COLMETADATA, ROW and DONE tokens. The tables
come from the schema that ships with the program, src/SeoSystem/SeoToolLink.sql.

Usage: python3 stubs/sqlserver.py DBFILE [PORT]
"""
import os
import socketserver
import sqlite3
import struct
import sys

SCHEMA = os.path.join(os.path.dirname(os.path.abspath(__file__)), '..', 'src', 'SeoSystem', 'SeoToolLink.sql')
COLLATION = bytes([0x09, 0x04, 0xD0, 0x00, 0x34])  # Latin1_General_CI_AS, code page 1252
NVARCHAR, INTN = 0xE7, 0x26


def b_varchar(s):
    return bytes([len(s)]) + s.encode('utf-16-le')


def us_varchar(s):
    return struct.pack('<H', len(s)) + s.encode('utf-16-le')


def token(tok, body):
    return struct.pack('<BH', tok, len(body)) + body


def done(tok=0xFD, status=0, count=None, select=False):
    return struct.pack('<BHHQ', tok, status | (0x10 if count is not None else 0), 0xC1 if select else 0, count or 0)


def error(text):
    body = struct.pack('<IBB', 50000, 1, 16) + us_varchar(text) + b_varchar('sqlserver.py') + b_varchar('') + struct.pack('<I', 1)
    return token(0xAA, body)


def result_set(cursor, rows):
    """COLMETADATA and ROW tokens: whole numbers as INT (INTN 4 or 8), the rest as NVARCHAR."""
    cols, out = [], b''
    for i, d in enumerate(cursor.description):
        values = [r[i] for r in rows if r[i] is not None]
        if values and all(isinstance(v, int) for v in values):
            size = 4 if all(-2**31 <= v < 2**31 for v in values) else 8
            cols.append((INTN, size))
            out += struct.pack('<IHBB', 0, 1, INTN, size)
        else:
            cols.append((NVARCHAR, 0))
            out += struct.pack('<IHBH', 0, 1, NVARCHAR, 8000) + COLLATION
        out += b_varchar(d[0])
    out = struct.pack('<BH', 0x81, len(cols)) + out
    for r in rows:
        out += b'\xD1'
        for (kind, size), v in zip(cols, r):
            if kind == INTN:
                out += b'\x00' if v is None else bytes([size]) + v.to_bytes(size, 'little', signed=True)
            elif v is None:
                out += b'\xff\xff'
            else:
                data = str(v).encode('utf-16-le')
                out += struct.pack('<H', len(data)) + data
    return out


def read_value(buf, pos):
    """One RPC parameter's TYPE_INFO and value, INTN or NVARCHAR; returns (value, next position)."""
    kind = buf[pos]
    if kind == INTN:
        n = buf[pos + 2]
        return (int.from_bytes(buf[pos + 3:pos + 3 + n], 'little', signed=True) if n else None), pos + 3 + n
    if kind != NVARCHAR:
        raise ValueError('parameter type 0x%02X is not served' % kind)
    n, = struct.unpack_from('<H', buf, pos + 8)
    return (None if n == 0xFFFF else buf[pos + 10:pos + 10 + n].decode('utf-16-le')), pos + 10 + n


class Handler(socketserver.BaseRequestHandler):
    packet_size = 4096

    def read_message(self):
        kind, data = None, b''
        while True:
            head = self.recv_exact(8)
            if not head:
                return None, None
            kind, status, length = struct.unpack('>BBH', head[:4])
            data += self.recv_exact(length - 8)
            if status & 1:
                return kind, data

    def recv_exact(self, n):
        data = b''
        while len(data) < n:
            chunk = self.request.recv(n - len(data))
            if not chunk:
                return b''
            data += chunk
        return data

    def send(self, payload, kind=0x04):
        room = self.packet_size - 8
        parts = [payload[i:i + room] for i in range(0, len(payload), room)] or [b'']
        for n, part in enumerate(parts):
            last = n == len(parts) - 1
            self.request.sendall(struct.pack('>BBHHBB', kind, 1 if last else 0, len(part) + 8, 0, (n + 1) % 256, 0) + part)

    def handle(self):
        db = sqlite3.connect(self.server.dbfile, isolation_level=None)
        while True:
            kind, data = self.read_message()
            if kind is None:
                break
            if kind == 0x12:
                self.send(self.prelogin())
            elif kind == 0x10:
                self.send(self.login(data))
            elif kind == 0x01:
                skip, = struct.unpack_from('<I', data)
                self.send(self.run(db, data[skip:].decode('utf-16-le'), {}))
            elif kind == 0x03:
                self.send(self.rpc(db, data))
            else:
                self.send(error('message type 0x%02X is not served' % kind) + done(status=2))
        db.close()

    def prelogin(self):
        options = [(0, bytes([11, 0, 0, 0, 0, 0])), (1, b'\x02'), (2, b'\x00'), (4, b'\x00')]  # version, no encryption, instance, MARS off
        head, data, offset = b'', b'', 5 * len(options) + 1
        for tok, value in options:
            head += struct.pack('>BHH', tok, offset + len(data), len(value))
            data += value
        return head + b'\xff' + data

    def login(self, data):
        self.packet_size, = struct.unpack_from('<I', data, 8)
        offset, length = struct.unpack_from('<HH', data, 68)
        database = data[offset:offset + 2 * length].decode('utf-16-le') or 'master'
        out = token(0xE3, b'\x01' + b_varchar(database) + b_varchar('master'))
        out += token(0xE3, b'\x07\x05' + COLLATION + b'\x00')
        out += token(0xAD, b'\x01\x74\x00\x00\x04' + b_varchar('Microsoft SQL Server') + bytes([11, 0, 0, 0]))
        return out + done()

    def rpc(self, db, data):
        pos, = struct.unpack_from('<I', data)
        name_len, = struct.unpack_from('<H', data, pos)
        pos += 4 if name_len == 0xFFFF else 2 + 2 * name_len
        if name_len != 0xFFFF or struct.unpack_from('<H', data, pos - 2)[0] != 10:
            return error('only sp_executesql is served') + done(0xFE, status=2)
        pos += 2  # option flags
        values = []
        while pos < len(data):
            name = data[pos + 1:pos + 1 + 2 * data[pos]].decode('utf-16-le')
            value, pos = read_value(data, pos + 2 + 2 * data[pos])
            values.append((name, value))
        params = {name[1:]: value for name, value in values[2:]}
        return self.run(db, values[0][1], params, rpc=True)

    def run(self, db, sql, params, rpc=False):
        try:
            cursor = db.execute(sql, params)
        except sqlite3.Error as e:
            out = error(str(e)) + done(0xFF if rpc else 0xFD, status=3 if rpc else 2)
        else:
            if cursor.description:
                rows = cursor.fetchall()
                out = result_set(cursor, rows) + done(0xFF if rpc else 0xFD, status=1 if rpc else 0, count=len(rows), select=True)
            else:
                out = done(0xFF if rpc else 0xFD, status=1 if rpc else 0, count=cursor.rowcount if cursor.rowcount >= 0 else None)
        return out + done(0xFE) if rpc else out


class Server(socketserver.ThreadingTCPServer):
    allow_reuse_address = True
    daemon_threads = True


def main():
    dbfile = sys.argv[1]
    port = int(sys.argv[2]) if len(sys.argv) > 2 else 1433
    if not os.path.exists(dbfile):
        with open(SCHEMA, encoding='utf-8') as f, sqlite3.connect(dbfile) as db:
            db.executescript(f.read())
    server = Server(('127.0.0.1', port), Handler)
    server.dbfile = dbfile
    server.serve_forever()


if __name__ == '__main__':
    main()
