/*
 * Declares the callback used to open a recently used file by name.
 */
namespace TES_4_Translator
{
    public interface IMRUClient
    {
        void OpenMRUFile(string fileName);

    }
}
