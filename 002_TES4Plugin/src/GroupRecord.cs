/*
 * Parses a group: a 20-byte header, then child records and nested groups read recursively until
 * the group's byte size is used up. Writing serializes the children into a buffer first so the
 * size can be recomputed, and writes label, type and stamp back exactly as read.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace TES4Plugin {
    public class GroupRecord : BaseRecord {
        // Names by group type; {0} is the label as int32, {1} and {2} its two int16 (Y, X).
        static readonly string[] names = { null, "World children", "Interior Cell Block {0}",
            "Interior Cell Sub-Block {0}", "Exterior Cell Block {1}, {2}", "Exterior Cell Sub-Block {1}, {2}",
            "Cell children", "Topic children", "Persistent children", "Temporary children", "Visible distant children" };

        byte[] label;
        int groupType;
        uint stamp;

        public List<BaseRecord> Objects { get; private set; }

        // A top group's label, else the type of the first record directly inside, or null for groups of groups.
        public string RecordType {
            get {
                if (groupType == 0)
                    return Name;
                // Only records directly inside count, so this is null when the group holds nothing
                // but groups.
                return Objects.OfType<Record>().Select(r => r.Name).FirstOrDefault();
            }
        }

        public bool HierarchicalGroup {
            // True only for a top group labelled CELL, WRLD or DIAL.
            get { return groupType == 0 && (Name == "CELL" || Name == "WRLD" || Name == "DIAL"); }
        }

        // Reads the group after its GRUP type.
        internal GroupRecord(BinaryReader r) {
            objectType = ObjectType.GroupRecord;
            Objects = new List<BaseRecord>();
            uint size = r.ReadUInt32();
            label = ReadBytes(r, 4);
            groupType = r.ReadInt32();
            stamp = r.ReadUInt32();
            Name = groupType == 0 ? Encoding.ASCII.GetString(label) : string.Format(names[groupType],
                BitConverter.ToInt32(label, 0), BitConverter.ToInt16(label, 0), BitConverter.ToInt16(label, 2));
            // size includes the whole 20-byte header (GRUP, size, label, type, stamp), and all 20
            // bytes have already been read here. A size of 20 therefore gives an empty group.
            long end = r.BaseStream.Position + size - 20;
            while (r.BaseStream.Position < end)
                Objects.Add(Read(r));
        }

        internal override void Write(BinaryWriter w) {
            MemoryStream ms = new MemoryStream();
            BinaryWriter bw = new BinaryWriter(ms);
            foreach (BaseRecord br in Objects)
                br.Write(bw);
            w.Write(Encoding.ASCII.GetBytes("GRUP"));
            // The written size is the children's bytes plus the 20 header bytes, matching the rule
            // used when reading.
            w.Write((uint)ms.Length + 20);
            w.Write(label);
            w.Write(groupType);
            w.Write(stamp);
            w.Write(ms.ToArray());
        }
    }
}
