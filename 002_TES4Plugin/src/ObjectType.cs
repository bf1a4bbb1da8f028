/*
 * Tells which kind of object a BaseRecord is: the whole plugin, the TES4 header, a record or a
 * group.
 */
namespace TES4Plugin {
    public enum ObjectType {
        Plugin,
        Header,
        Record,
        GroupRecord
    }
}
