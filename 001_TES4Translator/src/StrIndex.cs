/*
 * Maps strings to replacement strings in a Hashtable; reading a key with no entry returns the key
 * itself, so unknown text passes through unchanged, and writing adds or replaces the entry.
 */
using System;
using System.Collections;

namespace TES_4_Translator
{
    public class StrIndex
    {
        Hashtable str;
        public int Max_count;
        public int Use_count;

        public StrIndex()
        {
            str = new Hashtable();
            Max_count = 0;
        }

        public string this[string Index] 
        {
            get
            {
                if (str.ContainsKey(Index))
                {
                    return str[Index].ToString();
                }

                return Index;
            }
            set
            {
                if (!str.ContainsKey(Index))
                {
                    str.Add(Index, value);
                }
                else
                    str[Index] = value;
            }

        }

        public int count
        {
            get { return str.Count; }
        } 
    }
}
