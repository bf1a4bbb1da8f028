/*
 * Base of every node in a parsed plugin. It holds the 4-character type name and the kind, and
 * reads the next node from a stream by its type, sending GRUP to GroupRecord and any other type to
 * Record.
 */
using System.IO;
using System.Text;

namespace TES4Plugin {
    public abstract class BaseRecord {
        public string Name { get; protected set; }
        public ObjectType objectType { get; protected set; }

        public virtual string GetDesc() {
            return Name;
        }

        internal abstract void Write(BinaryWriter w);

        // Reads the record or group that starts at the reader's position.
        internal static BaseRecord Read(BinaryReader r) {
            string name = Encoding.ASCII.GetString(ReadBytes(r, 4));
            if (name == "GRUP")
                return new GroupRecord(r);
            return new Record(name, r);
        }

        internal static byte[] ReadBytes(BinaryReader r, long count) {
            // BinaryReader.ReadBytes returns a shorter array at the end of the stream, and this
            // throw turns a cut file into the one error that Plugin reports.
            byte[] b = r.ReadBytes((int)count);
            if (b.Length < count)
                throw new EndOfStreamException();
            return b;
        }
    }
}
