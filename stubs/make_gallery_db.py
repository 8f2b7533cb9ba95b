#!/usr/bin/env python3
"""Stand-in for the gallery database of the larger application that di Book is part of (an Access
.mdb file there, which needs the Access database engine): makes it as an SQLite file with its
tables and one gallery for each folder given, creating the folders.

Usage: make_gallery_db.py DATABASE GALLERY_FOLDER...
"""
import os
import sqlite3
import sys

database, folders = sys.argv[1], sys.argv[2:]
os.makedirs(os.path.dirname(os.path.abspath(database)), exist_ok=True)
with sqlite3.connect(database) as connection:
    connection.executescript("""
        CREATE TABLE IF NOT EXISTS Gallery (
            GalleryID INTEGER PRIMARY KEY, GalleryName TEXT NOT NULL, GalleryFolder TEXT NOT NULL UNIQUE);
        CREATE TABLE IF NOT EXISTS GalleryBook (
            BookID INTEGER PRIMARY KEY, GalleryID INTEGER NOT NULL REFERENCES Gallery (GalleryID),
            BookName TEXT NOT NULL, BookFolder TEXT NOT NULL);
    """)
    for folder in folders:
        folder = os.path.abspath(folder)
        os.makedirs(folder, exist_ok=True)
        connection.execute("INSERT OR IGNORE INTO Gallery (GalleryName, GalleryFolder) VALUES (?, ?)",
                           (os.path.basename(folder), folder))
connection.close()
