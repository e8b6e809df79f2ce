#!/usr/bin/env python3
"""Makes PinYin.txt, the pinyin table behind ClassData.MakeSpellCode, from Unihan's kMandarin readings
(Debian package unicode-data: /usr/share/unicode/Unihan_Readings.txt.bz2).
Each line: a toneless syllable (u-umlaut written v), a tab, then every hanzi with that first reading
that GB18030 writes in two bytes. Run: python3 make_pinyin.py > PinYin.txt"""
import bz2, collections, unicodedata

table = collections.defaultdict(list)
for line in bz2.open("/usr/share/unicode/Unihan_Readings.txt.bz2", "rt", encoding="utf-8"):
    if "\tkMandarin\t" not in line:
        continue
    code, _, reading = line.rstrip("\n").split("\t")
    ch = chr(int(code[2:], 16))
    try:
        gb = ch.encode("gb18030")
    except UnicodeEncodeError:
        continue
    if len(gb) != 2 or gb[0] in (0xA2, 0xA3, 0xA6):
        continue
    syllable = unicodedata.normalize("NFD", reading.split()[0]).replace("u\u0308", "v")
    syllable = "".join(c for c in syllable if not unicodedata.combining(c)).lower()
    table[syllable].append(ch)

for syllable in sorted(table):
    print(syllable + "\t" + "".join(table[syllable]))
