/*
 * Builds TES4 plugin files byte by byte for the tests. Pack, Ascii and Cat produce raw
 * little-endian byte runs. Sub wraps them as subrecords, Rec wraps subrecords as records, with
 * optional compression, and Grup nests records and groups. Write assembles one fixed plugin from
 * these pieces and writes it to disk, with the variant2 flag changing two of its texts.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Linq;

namespace TES4Translator.Tests
{
    // Writes small TES4 plugins for the tests: Write() gives the same plugin as shared/make-plugin.py.
    public static class TestPlugin
    {
        // A new file name in the temp folder.
        public static string TempPath(string extension = ".esp") { return Path.Combine(Path.GetTempPath(), Guid.NewGuid() + extension); }

        /// <summary>
        /// Joins the byte arrays in order into one new array.
        /// </summary>
        static byte[] Cat(params byte[][] parts) { return parts.SelectMany(p => p).ToArray(); }

        // Little-endian bytes of ints, uints, shorts, floats and byte arrays, one after another.
        public static byte[] Pack(params object[] values)
        {
            // Types are tried in order. Any value that is not a byte array, int, uint or short is
            // unboxed as float, so a double or long here throws InvalidCastException.
            return Cat(values.Select(v => v is byte[] b ? b : v is int i ? BitConverter.GetBytes(i)
                : v is uint u ? BitConverter.GetBytes(u) : v is short s ? BitConverter.GetBytes(s)
                : BitConverter.GetBytes((float)v)).ToArray());
        }

        /// <summary>
        /// Keeps only the low byte of each char, one byte per character.
        /// </summary>
        static byte[] Ascii(string s) { return s.Select(c => (byte)c).ToArray(); }

        /// <summary>
        /// Text subrecords end with a zero byte, so "Tester" is stored as 7 bytes.
        /// </summary>
        public static byte[] Sub(string name, string text) { return Sub(name, Cat(Ascii(text), new byte[1])); }

        public static byte[] Sub(string name, byte[] data)
        {
            // Header layout: four name bytes, then the data length as a 2-byte unsigned value,
            // then the data.
            return Cat(Ascii(name), BitConverter.GetBytes((ushort)data.Length), data);
        }

        public static byte[] Rec(string name, uint formId, byte[][] subs, uint flags = 0, bool compress = false)
        {
            byte[] data = Cat(subs);
            if (compress)
            {
                var ms = new MemoryStream();
                // The using block closes the deflate stream, which writes out all compressed bytes
                // before ms.ToArray reads them.
                using (var z = new DeflateStream(ms, CompressionLevel.Optimal)) z.Write(data, 0, data.Length);
                uint a = 1, b = 0;
                // Adler-32 over the uncompressed data, as the zlib format needs: a sums bytes, b
                // sums the running a, both modulo 65521.
                foreach (byte x in data) { a = (a + x) % 65521; b = (b + a) % 65521; }
                // zlib stores the checksum big-endian, so the little-endian bytes are reversed.
                byte[] adler = BitConverter.GetBytes((b << 16) | a).Reverse().ToArray();
                // The compressed body is the uncompressed size, then the zlib header bytes, the
                // raw deflate data and the checksum.
                data = Cat(Pack(data.Length), new byte[] { 0x78, 0x9C }, ms.ToArray(), adler);
                // This flag bit is always set on compressed records and never added otherwise.
                flags |= 0x00040000;
            }
            // A 20-byte record header (type, data size, flags, form id, zero) followed by the
            // data. The size counts only the data.
            return Cat(Ascii(name), Pack(data.Length, flags, formId, 0), data);
        }

        // label: a record type (string) or a number (int/uint) as 4 bytes.
        public static byte[] Grup(object label, int type, params byte[][] children)
        {
            byte[] body = Cat(children);
            // Unlike records, the group size includes its own 20-byte header. An empty group has
            // size 20.
            return Cat(Ascii("GRUP"), Pack(20 + body.Length, label is string s ? Ascii(s) : Pack(label), type, 0), body);
        }

        /// <summary>
        /// Bundles subrecords into an array for Rec.
        /// </summary>
        static byte[][] S(params byte[][] subs) { return subs; }

        public static string Write(string path, bool variant2 = false)
        {
            // Named so that other records can reference them: the race in RNAM, the quest in QSTI,
            // the NPC in CTDA and the script in SCIT. The dialogue, cell, world and world-cell ids
            // also label their child groups.
            uint npc = 0x01000D01, race = 0x01000D02, quest = 0x01000D03, dial = 0x01000D04, info1 = 0x01000D05,
                info2 = 0x01000D06, scpt = 0x01000D07, cell = 0x01000D08, wrld = 0x01000D09, wcell = 0x01000D0A,
                refr = 0x01000D0B, mark = 0x01000D0C;
            byte[] header = Rec("TES4", 0, S(Sub("HEDR", Pack(0.8f, 20, 0xD00)), Sub("CNAM", "Tester"),
                Sub("SNAM", "A plugin made for tries")));
            // Top groups follow the header in this order. Nested groups below DIAL, CELL and WRLD
            // carry the parent's form id or 0 as label, with the type numbers given here.
            File.WriteAllBytes(path, Cat(header,
                Grup("GMST", 0, Rec("GMST", 0x01000C01, S(Sub("EDID", "sGreetingText"), Sub("DATA", "Welcome, traveller"))),
                    Rec("GMST", 0x01000C02, S(Sub("EDID", "fSomeFactor"), Sub("DATA", Pack(1.5f))))),
                Grup("RACE", 0, Rec("RACE", race, S(Sub("EDID", "TestRace"), Sub("FULL", "Wood Elf"),
                    Sub("DESC", "A race of the forest.")))),
                Grup("BOOK", 0,
                    Rec("BOOK", 0x01000B01, S(Sub("EDID", "TestBookOne"), Sub("FULL", "The Red Book"),
                        Sub("DESC", "<div align=\"center\">Chapter One<br>" +
                            (variant2 ? "It was a stormy night." : "It was a dark night.") + "</div>"))),
                    Rec("BOOK", 0x01000B02, S(Sub("EDID", "TestBookTwo"), Sub("FULL", "The Red Book"), Sub("DESC", "Second copy."))),
                    Rec("BOOK", 0x01000B03, S(Sub("EDID", "TestBookGone"), Sub("FULL", "Lost Book")), 0x20)),
                Grup("MISC", 0, Rec("MISC", 0x01000B04, S(Sub("EDID", "TestPackedCoin"), Sub("FULL", "Packed Coin")), 0, true)),
                Grup("SPEL", 0, Rec("SPEL", 0x01000B05, S(Sub("EDID", "TestFireSpell"), Sub("FULL", "Fire Touch"),
                    Sub("EFID", "FIDG"), Sub("EFIT", Pack(Ascii("FIDG"), new byte[20])),
                    Sub("EFID", "SEFF"), Sub("EFIT", Pack(Ascii("SEFF"), new byte[20])),
                    Sub("SCIT", Pack(scpt, new byte[12])), Sub("FULL", "Burning Hands")))),
                Grup("QUST", 0, Rec("QUST", quest, S(Sub("EDID", "TestQuest"), Sub("FULL", "The Lost Ring"),
                    Sub("INDX", Pack((short)10)), Sub("CNAM", "I was asked to find a ring."),
                    Sub("INDX", Pack((short)20)), Sub("CNAM", "I found the ring.")))),
                Grup("NPC_", 0, Rec("NPC_", npc, S(Sub("EDID", "TestNpcAnna"), Sub("FULL", variant2 ? "Anna-Marie" : "Anna Marie"),
                    Sub("ACBS", Pack(1, new byte[10])), Sub("RNAM", Pack(race))))),
                Grup("SCPT", 0, Rec("SCPT", scpt, S(Sub("EDID", "TestScript"), Sub("SCHR", new byte[20]), Sub("SCDA", new byte[8]),
                    Sub("SCTX", "scn TestScript\r\nbegin GameMode\r\n  Message \"Hello there\"\r\nend")))),
                Grup("DIAL", 0,
                    Rec("DIAL", dial, S(Sub("EDID", "TestGreeting"), Sub("QSTI", Pack(quest)), Sub("FULL", "Greetings"))),
                    Grup(dial, 7,
                        Rec("INFO", info1, S(Sub("DATA", new byte[3]), Sub("QSTI", Pack(quest)),
                            Sub("CTDA", Pack(new byte[4], 1f, 72, npc, 0, 0)), Sub("TRDT", Pack(5, 50, 0, 1)),
                            Sub("NAM1", "Good day to you."), Sub("NAM2", ""))),
                        Rec("INFO", info2, S(Sub("DATA", new byte[3]), Sub("QSTI", Pack(quest)), Sub("TRDT", Pack(0, 0, 0, 1)),
                            Sub("NAM1", "Yes?"), Sub("TRDT", Pack(1, 20, 0, 2)), Sub("NAM1", "What do you want?"))))),
                Grup("CELL", 0, Grup(0, 2, Grup(0, 3,
                    Rec("CELL", cell, S(Sub("EDID", "TestCellInn"), Sub("FULL", "The Silver Inn"), Sub("DATA", new byte[] { 1 }))),
                    Grup(cell, 6, Grup(cell, 9, Rec("REFR", refr, S(Sub("NAME", Pack(0x01000B01))))))))),
                Grup("WRLD", 0,
                    Rec("WRLD", wrld, S(Sub("EDID", "TestWorld"), Sub("FULL", "Test Lands"))),
                    Grup(wrld, 1,
                        Rec("CELL", wcell, S(Sub("DATA", new byte[] { 2 }))),
                        Grup(wcell, 6, Grup(wcell, 8, Rec("REFR", mark, S(Sub("NAME", Pack(0x10)), Sub("FULL", "Old Tower"),
                            Sub("TNAM", Pack((short)1))))))))));
            // Returns the given path so a caller can write the file and open it in one expression.
            return path;
        }
    }
}
