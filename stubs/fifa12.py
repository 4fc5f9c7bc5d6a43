#!/usr/bin/env python3
"""Stand-in for the FIFA 12 install and a FIFA 12 career save (the game itself is not here).

Usage: fifa12.py FOLDER. It lays out, below FOLDER:
  registry/                       a Mono registry (point MONO_REGISTRY_PATH at it) holding
                                  HKLM\\SOFTWARE\\EA Sports\\FIFA 12, "Install Dir" = FOLDER/FIFA 12
  FIFA 12/Game/data/db/           fifa_ng_db.db and fifa_ng_db-meta.xml (the meta XML also
                                  describes the career tables)
  FIFA 12/Game/data/loc/          eng_us.db and eng_us-meta.xml
  Career01                        a career save: a header, two databases, bytes between and after
Its encoder is written from the database layout alone and shares nothing with the program.
"""
import datetime
import os
import struct
import sys

SIGNATURE = b"DB\x00\x08\x00\x00\x00\x00"
TYPES = {"str1": 0, "int": 3, "float": 4, "date": 5, "str2": 13, "long": 14}


def crc(data):
    """CRC-32/MPEG-2."""
    value = 0xFFFFFFFF
    for byte in data:
        value ^= byte << 24
        for _ in range(8):
            value = ((value << 1) ^ 0x04C11DB7 if value & 0x80000000 else value << 1) & 0xFFFFFFFF
    return value


def day(year, month, date):
    """Whole days from 14 October 1582."""
    return (datetime.date(year, month, date) - datetime.date(1582, 10, 14)).days


def encode_table(fields, rows):
    """fields: (name, short name, type, depth, range low, range high)."""
    offsets, bit = [], 0
    for field in fields:
        if field[2] == "str1":
            bit = (bit + 7) // 8 * 8
        offsets.append(bit)
        bit += field[3]
    size = (bit + 31) // 32 * 4
    records, strings = bytearray(), bytearray()
    for row in rows:
        bits, record = 0, bytearray(size)
        for field, offset, value in zip(fields, offsets, row):
            kind = field[2]
            if kind == "str1":
                text = value.encode("utf-8")[: field[3] // 8]
                record[offset // 8: offset // 8 + len(text)] = text
                continue
            if kind == "float":
                number = struct.unpack("<I", struct.pack("<f", value))[0]
            elif kind in ("str2", "long"):
                number = len(strings)
                strings += value.encode("utf-8") + b"\0"
            else:
                number = value - field[4]
            bits |= number << offset
        records += bytes(a | b for a, b in zip(record, bits.to_bytes(size, "little")))
    head = struct.pack("<IIIIHHIB3xI", 7, size, 0x51, len(strings), len(rows), len(rows), 0x1234,
                       len(fields), 0x99)
    head += struct.pack("<I", crc(head))
    descriptors = b"".join(struct.pack("<ii4si", TYPES[f[2]], o, f[1].encode("ascii"), f[3])
                           for f, o in zip(fields, offsets))
    body = descriptors + records + strings
    return head + body + struct.pack("<I", crc(body))


def encode_database(tables):
    """tables: (short name, encoded table)."""
    index = b"".join(short.encode("ascii") + struct.pack("<I", sum(len(t) for _, t in tables[:i]))
                     for i, (short, _) in enumerate(tables))
    length = 24 + len(index) + 4 + sum(len(t) for _, t in tables)
    head = SIGNATURE + struct.pack("<III", length, 0, len(tables))
    head += struct.pack("<I", crc(head))
    return head + index + struct.pack("<I", crc(index)) + b"".join(t for _, t in tables)


def meta_xml(tables):
    lines = ["<database>"]
    for name, short, fields, _ in tables:
        lines.append('  <table name="%s" shortname="%s">' % (name, short))
        lines.append("    <fields>")
        for field in fields:
            lines.append('      <field name="%s" shortname="%s" rangelow="%d" rangehigh="%d" />'
                         % (field[0], field[1], field[4], field[5]))
        lines.append("    </fields>")
        lines.append("  </table>")
    lines.append("</database>")
    return "\n".join(lines) + "\n"


PLAYERS = ("players", "plyr", [
    ("overallrating", "ovrr", "int", 7, 0, 99),
    ("preferredfoot", "pfot", "int", 1, 1, 2),
    ("playerid", "plid", "int", 18, 0, 262143),
    ("firstnameid", "fnid", "int", 15, 0, 32767),
    ("lastnameid", "lnid", "int", 15, 0, 32767),
    ("commonnameid", "cnid", "int", 15, 0, 32767),
    ("playerjerseynameid", "pjid", "int", 15, 0, 32767),
    ("birthdate", "bdat", "int", 18, 0, 262143),
    ("nationality", "natn", "int", 8, 0, 255),
    ("height", "hght", "int", 7, 150, 210),
], [
    (85, 1, 1001, 11, 21, 0, 21, day(1985, 5, 17), 14, 183),
    (78, 2, 1002, 12, 22, 0, 22, day(1990, 1, 2), 18, 176),
    (64, 1, 1003, 13, 23, 31, 31, day(1994, 11, 30), 14, 190),
    (71, 2, 1004, 14, 24, 0, 24, day(1988, 7, 8), 21, 170),
])
TEAMS = ("teams", "team", [
    ("teamname", "tmnm", "str1", 8 * 24, 0, 0),
    ("teamid", "tmid", "int", 17, 0, 131071),
    ("transferbudget", "trbd", "int", 28, 0, 200000000),
    ("domesticprestige", "dpre", "int", 5, 0, 20),
], [
    ("Northbridge FC", 1, 25000000, 15),
    ("Riverside United", 5, 8000000, 9),
    ("Eastport Athletic", 9, 1500000, 4),
])
LINKS = ("teamplayerlinks", "tpli", [
    ("position", "posi", "int", 5, 0, 31),
    ("artificialkey", "artk", "int", 16, 0, 65535),
    ("teamid", "tmid", "int", 17, 0, 131071),
    ("playerid", "plid", "int", 18, 0, 262143),
    ("jerseynumber", "jnum", "int", 7, 1, 99),
], [
    (25, 0, 1, 1001, 9),
    (14, 1, 1, 1002, 8),
    (0, 2, 5, 1003, 1),
    (3, 3, 9, 1004, 4),
])
USERS = ("career_users", "cusr", [
    ("userid", "usid", "int", 4, 0, 15),
    ("firstname", "fnam", "str2", 32, 0, 0),
    ("surname", "snam", "long", 32, 0, 0),
    ("clubteamid", "ctid", "int", 17, 0, 131071),
    ("wage", "wage", "float", 32, 0, 0),
    ("lastlogin", "llog", "date", 32, 0, 2147483647),
], [
    (1, "Alex", "Morgan-Grey", 5, 1250.5, day(2011, 9, 30) * 1024 + 5),
    (2, "Sam", "\u00d6zt\u00fcrk", 9, 980.25, day(2011, 10, 1)),
])
NATIONS = ("nations", "natn", [
    ("nationid", "ntid", "int", 8, 0, 255),
    ("nationname", "ntnm", "str1", 8 * 20, 0, 0),
], [(14, "England"), (18, "France"), (21, "Germany")])
STRINGS = ("languagestrings", "lstr", [
    ("hashid", "hsid", "int", 32, 0, -1),
    ("sourcetext", "srct", "long", 32, 0, 0),
], [(101, "Career"), (102, "Transfers")])


def write(path, data):
    os.makedirs(os.path.dirname(path), exist_ok=True)
    with open(path, "wb") as f:
        f.write(data if isinstance(data, bytes) else data.encode("utf-8"))


def database(tables):
    return encode_database([(t[1], encode_table(t[2], t[3])) for t in tables])


def main(folder):
    folder = os.path.abspath(folder)
    install = os.path.join(folder, "FIFA 12")
    write(os.path.join(folder, "registry", "LocalMachine", "software", "ea sports", "fifa 12", "values.xml"),
          '<values>\n<value name="Install Dir"\ntype="string">%s</value>\n</values>\n' % install)
    write(os.path.join(install, "Game", "data", "db", "fifa_ng_db.db"), database([TEAMS, NATIONS]))
    write(os.path.join(install, "Game", "data", "db", "fifa_ng_db-meta.xml"),
          meta_xml([PLAYERS, TEAMS, LINKS, USERS, NATIONS]))
    write(os.path.join(install, "Game", "data", "loc", "eng_us.db"), database([STRINGS]))
    write(os.path.join(install, "Game", "data", "loc", "eng_us-meta.xml"), meta_xml([STRINGS]))
    header = b"FIFA 12 career save stand-in".ljust(64, b".")
    write(os.path.join(folder, "Career01"), header + database([PLAYERS, TEAMS, LINKS])
          + b"between the databases" + database([USERS]) + b"trailer")


if __name__ == "__main__":
    main(sys.argv[1] if len(sys.argv) > 1 else "fifa12")
