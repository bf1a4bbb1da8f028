/*
 * Holds one record: its flags, form ID and version fields are kept as read, and its data is split
 * into subrecords. A compressed record is inflated on reading and its compressed flag is cleared,
 * so Write emits a plain record whose size is recomputed from the subrecords.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Text;

namespace TES4Plugin {
    public class Record : BaseRecord {
        const uint Compressed = 0x00040000;
        uint flags, formId, versionInfo;

        public List<SubRecord> SubRecords { get; private set; }
        public string ExternalEditorID { get; set; }

        public string FormIdHex {
            // Gives eight lowercase hex digits. For example, form ID 0x01000B01 gives "01000b01".
            get { return formId.ToString("x8"); }
        }

        public bool Deleted {
            get { return (flags & 0x20) != 0; }
        }

        // Reads the record after its type; a compressed record is kept inflated and written uncompressed.
        internal Record(string name, BinaryReader r) {
            Name = name;
            objectType = name == "TES4" ? ObjectType.Header : ObjectType.Record;
            ExternalEditorID = "";
            uint size = r.ReadUInt32();
            flags = r.ReadUInt32();
            formId = r.ReadUInt32();
            versionInfo = r.ReadUInt32();
            // size counts only the data after the 20-byte header (type, size, flags, form ID,
            // version).
            byte[] data = ReadBytes(r, size);
            if ((flags & Compressed) != 0) {
                data = Inflate(data);
                // Clearing the bit keeps the flags consistent with the uncompressed data that
                // Write produces.
                flags &= ~Compressed;
            }
            SubRecords = SubRecord.ReadAll(data);
        }

        // The data is the inflated size, then a zlib stream: its 2-byte header is skipped.
        static byte[] Inflate(byte[] data) {
            // The first four bytes give the inflated length, so the buffer is sized exactly.
            // Offset 6 skips those four bytes plus the zlib header.
            byte[] result = new byte[BitConverter.ToUInt32(data, 0)];
            using (DeflateStream z = new DeflateStream(new MemoryStream(data, 6, data.Length - 6), CompressionMode.Decompress)) {
                int n = 0, k;
                // DeflateStream may return fewer bytes per Read, so reading loops until the buffer
                // is full or the stream ends. A short result throws just as a cut file does.
                while (n < result.Length && (k = z.Read(result, n, result.Length - n)) > 0)
                    n += k;
                if (n < result.Length)
                    throw new EndOfStreamException();
            }
            return result;
        }

        internal override void Write(BinaryWriter w) {
            MemoryStream ms = new MemoryStream();
            BinaryWriter bw = new BinaryWriter(ms);
            foreach (SubRecord sr in SubRecords)
                sr.Write(bw);
            w.Write(Encoding.ASCII.GetBytes(Name));
            // Subrecords are written to a buffer first so the data size is known before the header
            // is written.
            w.Write((uint)ms.Length);
            w.Write(flags);
            w.Write(formId);
            w.Write(versionInfo);
            w.Write(ms.ToArray());
        }
    }
}
