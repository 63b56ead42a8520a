#!/usr/bin/env python3
"""Stand-in for SQL Server, not SQL Server: a small TDS front that hands SQL on to SQLite.

Only what the project's code sends over System.Data.SqlClient: PRELOGIN (no encryption),
LOGIN7 (any user and password; the catalog must be one given on the command line), SQL batches
holding one statement, and parameterized commands (sp_executesql with int and nvarchar values).
Each catalog is DIR/CATALOG.sqlite, created from its schema file when the file is missing.
Result sets (int and nvarchar columns), row counts and SQLite's errors go back as TDS tokens.

    python3 stubs/tds_sqlite_server.py --port 14330 --data DIR MatrixProject=schema.sql ...
"""
import argparse
import os
import socketserver
import sqlite3
import struct

PRELOGIN, LOGIN7, SQLBATCH, RPC, REPLY = 0x12, 0x10, 0x01, 0x03, 0x04
PACKET_SIZE = 4096
COLLATION = bytes([0x09, 0x04, 0xD0, 0x00, 0x34])  # Latin1_General_CI_AS
INTN, NVARCHAR = 0x26, 0xE7
CATALOGS = {}  # lower-case name -> (name, sqlite file)


def b_varchar(text):
    return bytes([len(text)]) + text.encode("utf-16-le")


def token(kind, body):
    return bytes([kind]) + struct.pack("<H", len(body)) + body


def done(status, count=0):
    return struct.pack("<BHHQ", 0xFD, status, 0, count)


def error(number, message, severity=16):
    body = struct.pack("<iBB", number, 1, severity) + struct.pack("<H", len(message)) + message.encode("utf-16-le")
    return token(0xAA, body + b_varchar("sqlite") + b_varchar("") + struct.pack("<i", 1)) + done(0x02)


def column_type(values):
    values = [v for v in values if v is not None]
    if values and all(isinstance(v, int) for v in values):
        return INTN, 4 if all(-2**31 <= v < 2**31 for v in values) else 8
    return NVARCHAR, 8000


def type_info(kind, size):
    if kind == INTN:
        return bytes([kind, size])
    return bytes([kind]) + struct.pack("<H", size) + COLLATION


def value(kind, size, v):
    if kind == INTN:
        return b"\x00" if v is None else bytes([size]) + v.to_bytes(size, "little", signed=True)
    if v is None:
        return b"\xff\xff"
    data = str(v).encode("utf-16-le")
    return struct.pack("<H", len(data)) + data


def result_set(description, rows):
    types = [column_type([row[i] for row in rows]) for i in range(len(description))]
    meta = struct.pack("<BH", 0x81, len(description))
    for (kind, size), column in zip(types, description):
        meta += struct.pack("<IH", 0, 0x0001) + type_info(kind, size) + b_varchar(column[0][:255])
    body = b"".join(b"\xD1" + b"".join(value(k, s, v) for (k, s), v in zip(types, row)) for row in rows)
    return meta + body + done(0x10, len(rows))


def read_parameter(data, pos):
    """Reads one RPC parameter value (TYPE_INFO, then the value) at pos."""
    kind = data[pos]
    if kind == INTN:
        length = data[pos + 2]
        return (int.from_bytes(data[pos + 3:pos + 3 + length], "little", signed=True) if length else None), pos + 3 + length
    if kind == NVARCHAR:
        length = struct.unpack_from("<H", data, pos + 8)[0]
        if length == 0xFFFF:
            return None, pos + 10
        return data[pos + 10:pos + 10 + length].decode("utf-16-le"), pos + 10 + length
    raise ValueError("parameter type 0x%02X is not served by this stand-in" % kind)


class Session(socketserver.BaseRequestHandler):
    def handle(self):
        self.db = None
        while True:
            kind, data = self.read_message()
            if kind is None:
                return
            if kind == PRELOGIN:
                # VERSION and ENCRYPTION = not supported, so the login follows in the clear.
                self.send(struct.pack(">BHHBHHB", 0, 11, 6, 1, 17, 1, 0xFF) + bytes([15, 0, 0x07, 0xD0, 0, 0]) + b"\x02")
            elif kind == LOGIN7:
                if not self.login(data):
                    return
            elif kind == SQLBATCH:
                self.run(data[struct.unpack_from("<I", data)[0]:].decode("utf-16-le"), {})
            elif kind == RPC:
                self.rpc(data)

    def login(self, data):
        offset, length = struct.unpack_from("<HH", data, 68)
        requested = data[offset:offset + 2 * length].decode("utf-16-le")
        if requested.lower() not in CATALOGS:
            # 18456 (login failed) rather than 4060, which SqlClient retries as a transient error.
            self.send(error(18456, 'Login failed: database "%s" does not exist.' % requested, 14))
            return False
        name, path = CATALOGS[requested.lower()]
        self.db = sqlite3.connect(path, isolation_level=None)
        self.send(token(0xE3, b"\x01" + b_varchar(name) + b_varchar("master"))
                  + token(0xE3, b"\x04" + b_varchar(str(PACKET_SIZE)) + b_varchar(str(PACKET_SIZE)))
                  + token(0xE3, b"\x07\x05" + COLLATION + b"\x00")
                  + token(0xAD, b"\x01" + struct.pack(">I", 0x74000004) + b_varchar("sqlite") + bytes([15, 0, 0, 0]))
                  + done(0))
        return True

    def rpc(self, data):
        pos = struct.unpack_from("<I", data)[0]
        if struct.unpack_from("<H", data, pos)[0] != 0xFFFF:
            self.send(error(2812, "Only sp_executesql is served by this stand-in"))
            return
        pos += 6  # 0xFFFF, ProcID, option flags
        parameters = []
        try:
            while pos < len(data):
                length = data[pos]
                name = data[pos + 1:pos + 1 + 2 * length].decode("utf-16-le")
                v, pos = read_parameter(data, pos + 2 + 2 * length)
                parameters.append((name, v))
        except ValueError as e:
            self.send(error(8000, str(e)))
            return
        # @stmt, the declaration list, then the values by name.
        self.run(parameters[0][1], {name.lstrip("@"): v for name, v in parameters[2:]})

    def run(self, sql, parameters):
        try:
            cursor = self.db.execute(sql, parameters)
            rows = cursor.fetchall()
        except (sqlite3.Error, sqlite3.Warning) as e:
            self.send(error(50000, str(e)))
            return
        if cursor.description:
            self.send(result_set(cursor.description, rows))
        else:
            self.send(done(0x10, max(cursor.rowcount, 0)))

    def read_message(self):
        data = b""
        while True:
            head = self.read(8)
            if head is None:
                return None, None
            body = self.read(struct.unpack(">H", head[2:4])[0] - 8)
            if body is None:
                return None, None
            data += body
            if head[1] & 0x01:
                return head[0], data

    def read(self, count):
        data = b""
        while len(data) < count:
            chunk = self.request.recv(count - len(data))
            if not chunk:
                return None
            data += chunk
        return data

    def send(self, payload):
        step = PACKET_SIZE - 8
        chunks = [payload[i:i + step] for i in range(0, len(payload), step)] or [b""]
        for n, chunk in enumerate(chunks):
            last = 1 if n == len(chunks) - 1 else 0
            self.request.sendall(struct.pack(">BBHHBB", REPLY, last, len(chunk) + 8, 0, (n + 1) % 256, 0) + chunk)


class Server(socketserver.ThreadingTCPServer):
    allow_reuse_address = True
    daemon_threads = True


def main():
    parser = argparse.ArgumentParser(description="SQL Server stand-in: TDS in front of SQLite")
    parser.add_argument("--port", type=int, default=14330)
    parser.add_argument("--data", default=".")
    parser.add_argument("catalogs", nargs="+", metavar="CATALOG=schema.sql")
    args = parser.parse_args()
    os.makedirs(args.data, exist_ok=True)
    for spec in args.catalogs:
        name, schema = spec.split("=", 1)
        path = os.path.join(args.data, name + ".sqlite")
        if not os.path.exists(path):
            with open(schema) as f, sqlite3.connect(path) as db:
                db.executescript(f.read())
        CATALOGS[name.lower()] = (name, path)
    server = Server(("127.0.0.1", args.port), Session)
    print("listening on 127.0.0.1,%d" % server.server_address[1], flush=True)
    server.serve_forever()


if __name__ == "__main__":
    main()
