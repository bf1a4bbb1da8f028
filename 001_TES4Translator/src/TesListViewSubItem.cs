/*
 * Holds one subrecord's original text, its editable translation and its kind. SaveData writes the
 * translation back into the subrecord.
 */
using TES4Plugin;

namespace TES_4_Translator
{
    class TesListViewSubItem
    {
        private string originalText = "";
        private string translatedText = "";
        SubRecord sr;
        SubItemType subItemType;

        public SubItemType SubItemType
        {
            get { return subItemType; }
        }
        public SubRecord SubRecord
        {
            get { return sr; }
        }
        public string OriginalText
        {
            get { return originalText; }
        }
        public string TranslatedText
        {
            get { return translatedText; }
            set
            {
                translatedText = value;
            }
        }
        public TesListViewSubItem(SubRecord SubRecord, SubItemType SubItemType, string OriginalText)
        {
            subItemType = SubItemType;
            sr = SubRecord;  
            originalText = OriginalText;
        }

        /// <summary>
        /// Any exception from building the bytes or from SetData is swallowed, so the caller gets
        /// no failure signal.
        /// </summary>
        public void SaveData()
        {
            try
            {
                sr.SetData(GenerateData());
            }
            catch
            {
                //do nothing
            }
        }
        /// <summary>
        /// Builds a one-byte-per-character buffer ending in a zero terminator. For example, "Hi"
        /// gives {0x48, 0x69, 0x00}, three bytes. In an unchecked context, characters above 255
        /// keep only their low 8 bits.
        /// </summary>
        private byte[] GenerateData()
        {
            byte[] bArray = new byte[translatedText.Length + 1];

            for (int i = 0; i < translatedText.Length; i++)
            {
                bArray[i] = (byte)translatedText[i];
            }
            bArray[translatedText.Length] = 0;

            return bArray;
        }

    }
}
