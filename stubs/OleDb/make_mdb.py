# Makes a local database file (SQLite, standing in for a Jet .MDB) from its schema in SQL text.
#     python3 make_mdb.py <schema.sql> <output file>
import os
import sqlite3
import sys

schema, target = sys.argv[1], sys.argv[2]
os.makedirs(os.path.dirname(os.path.abspath(target)), exist_ok=True)
if os.path.exists(target):
    os.remove(target)
with open(schema, encoding="utf-8") as f:
    sql = f.read()
database = sqlite3.connect(target)
database.executescript(sql)
database.close()
