/*
 * Tests the TES4Plugin reader and writer without any window. The sample plugin, and byte arrays
 * built with Rec, Grup, Sub and Pack, are read into a header record plus top groups that hold
 * records and nested groups. Other tests change subrecord data and save, then compare the output
 * bytes or size fields with the input. The rest cover compressed records and files that are not
 * plugins.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using TES4Plugin;
using Record = TES4Plugin.Record;
using Xunit;
using static TES4Translator.Tests.TestPlugin;

namespace TES4Translator.Tests
{
    public class PluginTests
    {

        /// <summary>
        /// Returns the first top group with that label; First throws if there is none.
        /// </summary>
        static GroupRecord Top(Plugin p, string label) { return p.GroupRecords.First(g => g.Name == label); }

        /// <summary>
        /// The cast fails when the object at i is a group.
        /// </summary>
        static Record At(GroupRecord g, int i) { return (Record)g.Objects[i]; }

        static SubRecord SubOf(Record r, string name) { return r.SubRecords.First(s => s.Name == name); }

        [Fact]
        public void ReadsTheTreeOfObjects()
        {
            string path = Write(TempPath());
            var p = new Plugin(path);
            Assert.Equal(Path.GetFileName(path), p.Name);
            Assert.Equal(ObjectType.Header, p.Tes4Record.objectType);
            Assert.Equal("Tester", SubOf(p.Tes4Record, "CNAM").GetStrData());
            Assert.Equal(new[] { "GMST", "RACE", "BOOK", "MISC", "SPEL", "QUST", "NPC_", "SCPT", "DIAL", "CELL", "WRLD" },
                p.GroupRecords.Select(g => g.Name));
            // Only the top groups holding nested groups are hierarchical, and their RecordType
            // equals their name.
            Assert.Equal(new[] { "DIAL", "CELL", "WRLD" }, p.GroupRecords.Where(g => g.HierarchicalGroup).Select(g => g.RecordType));

            GroupRecord book = Top(p, "BOOK");
            Assert.Equal(ObjectType.Record, At(book, 0).objectType);
            // FormIdHex gives eight lower-case hex digits, unlike the upper-case form ids shown in
            // the plugin window.
            Assert.Equal("01000b03", At(book, 2).FormIdHex);
            // Only the third book is marked deleted.
            Assert.Equal(new[] { false, false, true }, book.Objects.Select(o => ((Record)o).Deleted));
            Assert.Equal("", At(book, 0).ExternalEditorID);
            // Subrecords keep their file order, repeated names included.
            Assert.Equal(new[] { "EFID", "EFIT", "EFID", "EFIT", "SCIT", "FULL" }, At(Top(p, "SPEL"), 0).SubRecords.Skip(2).Select(s => s.Name));

            var topic = (GroupRecord)Top(p, "DIAL").Objects[1];
            Assert.Equal(new[] { "Topic children", "INFO" }, new[] { topic.Name, topic.RecordType });
            var block = (GroupRecord)Top(p, "CELL").Objects[0];
            var subBlock = (GroupRecord)block.Objects[0];
            var cellChildren = (GroupRecord)subBlock.Objects[1];
            var temporary = (GroupRecord)cellChildren.Objects[0];
            // Groups that hold groups have a null RecordType; the others name the type of the
            // records they hold.
            Assert.Equal(new[] { "Interior Cell Block 0", null, "Interior Cell Sub-Block 0", "CELL", "Cell children", null,
                "Temporary children", "REFR" }, new[] { block.Name, block.RecordType, subBlock.Name, subBlock.RecordType,
                cellChildren.Name, cellChildren.RecordType, temporary.Name, temporary.RecordType });
            var world = (GroupRecord)Top(p, "WRLD").Objects[1];
            var persistent = (GroupRecord)((GroupRecord)world.Objects[1]).Objects[0];
            Assert.Equal(new[] { "World children", "CELL", "Persistent children" }, new[] { world.Name, world.RecordType, persistent.Name });
        }

        [Fact]
        public void GetStrDataGivesOneCharPerByteUpToTheZero()
        {
            var p = new Plugin(Write(TempPath()));
            SubRecord desc = SubOf(At(Top(p, "RACE"), 0), "DESC");
            desc.SetData(new byte[] { 0x80, 0x83, 0x8A, 0, 0x41 });
            // Reading stops at the first zero byte and maps each byte to the char of the same
            // value, so 0x80 becomes U+0080 and not a code-page letter.
            Assert.Equal("\u0080\u0083\u008A", desc.GetStrData());
        }

        [Fact]
        public void SavedUnchangedGivesTheSameBytes()
        {
            // No compressed record; a DATA of 70000 bytes whose size comes from an XXXX subrecord.
            byte[] big = Sub("XXXX", Pack(70000)).Concat(Encoding.ASCII.GetBytes("DATA")).Concat(new byte[2 + 70000]).ToArray();
            byte[] bytes = Rec("TES4", 0, new[] { Sub("HEDR", Pack(0.8f, 2, 0xD00)), Sub("CNAM", "Tester") })
                .Concat(Grup("BOOK", 0, Rec("BOOK", 0x01000B01, new[] { Sub("EDID", "TestBook"), big }, 0x20)))
                .Concat(Grup("CELL", 0, Grup(0, 2, Grup(0, 3, Rec("CELL", 0x01000D08, new[] { Sub("FULL", "Inn") }))))).ToArray();
            string path = TempPath(), saved = TempPath();
            File.WriteAllBytes(path, bytes);
            var p = new Plugin(path);
            // The XXXX subrecord supplies the size of the DATA that follows, whose own two-byte
            // size field is zero.
            Assert.Equal(70000, SubOf(At(Top(p, "BOOK"), 0), "DATA").GetData().Length);
            Assert.True(p.Save(saved));
            // Byte-for-byte equal output means the writer re-emits the XXXX subrecord and the
            // nested groups exactly as it read them.
            Assert.Equal(bytes, File.ReadAllBytes(saved));
        }

        // RACE group size and RACE record size: the RACE group follows the header and the GMST group.
        static uint[] RaceSizes(byte[] b)
        {
            // Each record header is 20 bytes, and its size at offset 4 counts only the data. A
            // group's size, also at offset 4, counts its own header, since adding it reaches the
            // next group. With 100 bytes of header data, for example, the GMST group starts at
            // 120. The RACE record's size is at offset 4 of the record that follows the 20-byte
            // group header, hence race + 24.
            int race = 20 + (int)BitConverter.ToUInt32(b, 4);
            race += (int)BitConverter.ToUInt32(b, race + 4);
            return new[] { BitConverter.ToUInt32(b, race + 4), BitConverter.ToUInt32(b, race + 24) };
        }

        [Fact]
        public void SetDataLengthenedIsSavedWithAllSizesRight()
        {
            string path = Write(TempPath()), saved = TempPath();
            var p = new Plugin(path);
            string text = "A much longer description of this race, \u0080\u008A.";
            // Encodes one byte per char, the reverse of GetStrData's mapping, with a closing zero.
            SubOf(At(Top(p, "RACE"), 0), "DESC").SetData(text.Select(c => (byte)c).Concat(new byte[1]).ToArray());
            p.Save(saved);
            var q = new Plugin(saved);
            Assert.Equal(text, SubOf(At(Top(q, "RACE"), 0), "DESC").GetStrData());
            // DIAL comes after RACE, so reading its text correctly shows the later data was not
            // shifted out of place.
            Assert.Equal("Greetings", SubOf(At(Top(q, "DIAL"), 0), "FULL").GetStrData());
            // Both lengths count the closing zero: 43 + 1 new bytes against 21 + 1 old bytes, so
            // delta is 22.
            int delta = text.Length + 1 - "A race of the forest.".Length - 1;
            uint[] before = RaceSizes(File.ReadAllBytes(path)), after = RaceSizes(File.ReadAllBytes(saved));
            // A uint plus an int gives a long, so the saved sizes are widened to long for the
            // comparison.
            Assert.Equal(before.Select(s => s + delta), after.Select(s => (long)s));
        }

        [Fact]
        public void CompressedRecordIsReadAndSavedUncompressed()
        {
            string saved = TempPath();
            var p = new Plugin(Write(TempPath()));
            Assert.Equal("Packed Coin", SubOf(At(Top(p, "MISC"), 0), "FULL").GetStrData());
            p.Save(saved);
            byte[] bytes = File.ReadAllBytes(saved);
            // The EDID subrecord can be found as plain text only if the saved record is not
            // compressed; its length 15 covers the 14 letters plus the closing zero.
            int edid = Encoding.ASCII.GetString(bytes).IndexOf("EDID\u000f\0TestPackedCoin");
            // The record header starts 20 bytes before its first subrecord.
            Assert.Equal("MISC", Encoding.ASCII.GetString(bytes, edid - 20, 4));
            // The header field eight bytes in reads 0 in the saved record.
            Assert.Equal(0u, BitConverter.ToUInt32(bytes, edid - 20 + 8));
        }

        [Fact]
        public void AFileThatIsNoPluginThrows()
        {
            string path = TempPath();
            File.WriteAllText(path, "no plugin at all");
            // Text that is not a plugin fails with a message naming TES4; a real plugin cut to 500
            // bytes fails as cut short.
            Assert.Contains("TES4", Assert.ThrowsAny<Exception>(() => new Plugin(path)).Message);
            File.WriteAllBytes(path, File.ReadAllBytes(Write(TempPath())).Take(500).ToArray());
            Assert.Contains("cut short", Assert.ThrowsAny<Exception>(() => new Plugin(path)).Message);
        }
    }
}
