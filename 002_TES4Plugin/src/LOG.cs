/*
 * Static logging entry point; calls return without recording the passed message.
 */
namespace TES4Plugin {
    static class LOG {
        public static void WriteLog(string log) {
        }
    }
}
