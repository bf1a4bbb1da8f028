/*
 * Loads a plugin file fully into memory and checks that it starts with TES4. It then reads the
 * header record and the top-level groups one after another until the bytes run out. Write replays
 * the header and the groups in the same order, each rebuilding its own sizes, so the loaded tree
 * can be edited and saved back.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace TES4Plugin {
    public class Plugin : BaseRecord {
        public Record Tes4Record { get; private set; }
        public List<GroupRecord> GroupRecords { get; private set; }

        public Plugin(string fileName) {
            Name = Path.GetFileName(fileName);
            objectType = ObjectType.Plugin;
            GroupRecords = new List<GroupRecord>();
            byte[] file = File.ReadAllBytes(fileName);
            // A file shorter than four bytes, or one whose first type is anything else, is refused
            // before parsing.
            if (file.Length < 4 || Encoding.ASCII.GetString(file, 0, 4) != "TES4")
                throw new Exception(Name + " is no TES4 plugin: it does not start with a TES4 record.");
            BinaryReader r = new BinaryReader(new MemoryStream(file));
            try {
                // Read gives back a Record here because the first four bytes were checked to be
                // TES4.
                Tes4Record = (Record)Read(r);
                while (r.BaseStream.Position < file.Length)
                    GroupRecords.Add((GroupRecord)Read(r));
            }
            catch (EndOfStreamException) {
                // Any read past the end, from ReadBytes or from the reader's own ReadUInt32 and
                // ReadInt32, becomes this message.
                throw new Exception(Name + " is cut short.");
            }
        }

        // The file name, the author and the record count of the header.
        public override string GetDesc() {
            string author = "";
            int records = 0;
            foreach (SubRecord sr in Tes4Record.SubRecords) {
                if (sr.Name == "CNAM")
                    author = sr.GetStrData();
                else if (sr.Name == "HEDR")
                    records = BitConverter.ToInt32(sr.GetData(), 4);
            }
            return Name + " - author: " + author + ", records: " + records;
        }

        public bool Save(string fileName) {
            // File.Create overwrites an existing file, and exceptions while writing propagate, so
            // true is returned only after a complete write.
            using (BinaryWriter w = new BinaryWriter(File.Create(fileName)))
                Write(w);
            return true;
        }

        internal override void Write(BinaryWriter w) {
            Tes4Record.Write(w);
            foreach (GroupRecord gr in GroupRecords)
                gr.Write(w);
        }
    }
}
