/*
 * Splits a record's data into named subrecords and writes them back. Data longer than a 16-bit
 * size field allows is marked by an XXXX subrecord. The data array is held by reference: GetData
 * returns it and SetData replaces it, so changes to the returned array change what Write emits.
 */
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace TES4Plugin {
    public class SubRecord {
        byte[] data;

        public string Name { get; private set; }

        SubRecord(string name, byte[] data) {
            Name = name;
            this.data = data;
        }

        public byte[] GetData() {
            return data;
        }

        public void SetData(byte[] data) {
            this.data = data;
        }

        // The bytes up to the first 0, one char per byte.
        public string GetStrData() {
            int n = System.Array.IndexOf(data, (byte)0);
            // Without a 0 byte the whole array is used. For example, bytes 'A','B',0,'C' give
            // "AB". Each byte becomes the char with the same code, 0 to 255.
            char[] c = new char[n < 0 ? data.Length : n];
            for (int i = 0; i < c.Length; i++)
                c[i] = (char)data[i];
            return new string(c);
        }

        // An XXXX subrecord holds the size of the next one, whose own size field is 0.
        internal static List<SubRecord> ReadAll(byte[] data) {
            List<SubRecord> list = new List<SubRecord>();
            BinaryReader r = new BinaryReader(new MemoryStream(data));
            // -1 means no XXXX is pending. It is reset after each subrecord, so the override
            // applies only to the very next one.
            long bigSize = -1;
            while (r.BaseStream.Position < data.Length) {
                string name = Encoding.ASCII.GetString(BaseRecord.ReadBytes(r, 4));
                ushort size = r.ReadUInt16();
                if (name == "XXXX") {
                    // XXXX's own size field (4) is read but not used, and its four data bytes are
                    // taken as a uint32.
                    bigSize = r.ReadUInt32();
                    continue;
                }
                list.Add(new SubRecord(name, BaseRecord.ReadBytes(r, bigSize >= 0 ? bigSize : size)));
                bigSize = -1;
            }
            return list;
        }

        internal void Write(BinaryWriter w) {
            // For example, 70000 bytes give XXXX with size 4 and value 70000, then the name with
            // size 0, then the 70000 bytes. ReadAll reads this back to the same subrecord.
            if (data.Length > ushort.MaxValue) {
                w.Write(Encoding.ASCII.GetBytes("XXXX"));
                w.Write((ushort)4);
                w.Write(data.Length);
            }
            w.Write(Encoding.ASCII.GetBytes(Name));
            w.Write((ushort)(data.Length > ushort.MaxValue ? 0 : data.Length));
            w.Write(data);
        }
    }
}
