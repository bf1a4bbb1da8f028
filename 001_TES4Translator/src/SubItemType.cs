/*
 * Kinds of text a sub-item can hold, each with an explicit numeric value.
 */
namespace TES_4_Translator
{
    public enum SubItemType
    {
        EditorId = 0,
        StandardText = 1,
        Script = 2,
        Description = 3,
    }
}
