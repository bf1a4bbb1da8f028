/*
 * Rewrites a script's SCDA bytes so quoted strings are replaced by their translations while the
 * 2-byte length before each string and each group's 2-byte length field stay correct. The
 * constructor walks every quoted occurrence in script order and finds each one in the source bytes
 * as a length prefix plus encoded text. It copies the bytes between matches and buffers one
 * group's output until the group index changes. push_to_new_group then adds the group's summed
 * byte shift to its length field and appends the buffer to new_data. find_pos is where the next
 * search starts and start_pos is the first source byte not yet copied; neither moves back.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace TES_4_Translator
{
    class SCDA_DATA
    {
        List<byte> source_data = new List<byte>();
        List<byte> new_data = new List<byte>();

        int start_pos;
        int find_pos;
        public bool cancel;

        List<int> ScriptString_FullPos;
        List<int> FullStringGroupIndex;

        /// <summary>
        /// Copies new_data into a new array on each read; the result is the whole rewritten block
        /// only when cancel is false.
        /// </summary>
        public byte[] data
        {
            get
            {
                byte[] return_data = new byte[new_data.Count];
                int i = 0;
                foreach (byte b in new_data)
                {
                    return_data[i++] = b;
                }
                return return_data;
            }
        }

        /// <summary>
        /// Org_string and chg_string share indexes, while ScriptString_FullPos and
        /// FullStringGroupIndex run parallel to FullStringGroup, one entry per occurrence, with -1
        /// for an occurrence kept as is. Each translated entry of Org_string is overwritten with
        /// its translation.
        /// </summary>
        public SCDA_DATA(byte[] sr, ref List<string> Org_string, List<string> chg_string, List<int> StringGroup, 
                        List<int> ScriptString_FullPos, ref List<string> FullStringGroup, List<int> FullStringGroupIndex)
        {
            source_data.AddRange(sr);

            List<string> org_string2 = new List<string>();
            org_string2.AddRange(Org_string);
            int i = 0;
            int old_group_pos = 0;
            int cur_id = 0;
            int old_cur_id;

            List<byte> new_data_part = null;

            List<func_para> f_p_list = new List<func_para>();
            func_para fp = null;

            int old_idx=-1;
            foreach (string s in FullStringGroup)
            {
                cur_id = FullStringGroupIndex[i];
                if (cur_id != old_idx)
                {
                    if (fp!=null)
                    {
                        f_p_list.Add(fp);
                    }
                    fp = new func_para();
                    fp.GroupID = cur_id;
                    old_idx = cur_id;
                }
                fp.StringList.Add(s);
                fp.RefStringPos.Add(ScriptString_FullPos[i]);
                
                i++;
            }

            i = 0;
            int find_len;
            int add_shift = 0;
            int new_group_pos = -1;
            old_cur_id = -1;
            // Because find_pos never moves back, each occurrence can only match after the previous
            // match; if none is found the rewrite is cancelled.
            foreach (string compare_string in FullStringGroup)
            {
                if (find_string(compare_string, out find_len))
                {
                    int translate_id = ScriptString_FullPos[i];
                    int str_len_shift = 0;

                    // On a new group index the previous group's buffer is flushed, and the two
                    // bytes just before this string's own length prefix, at find_pos - 4, are
                    // taken as the new group's length field.
                    if (FullStringGroupIndex[i] != old_cur_id)
                    {
                        old_cur_id = FullStringGroupIndex[i];
                        push_to_new_group(new_data_part, new_group_pos, add_shift);

                        old_group_pos = this.find_pos - 4;

                        new_data_part = new List<byte>();
                        add_shift = 0;
                        new_group_pos = -1;
                    }
                    if (translate_id != -1)
                    {
                        // Shift is in encoded bytes, measured against this occurrence's original
                        // text, so a repeated string shifts its own group too.
                        str_len_shift = ExtSetting.OutputEncoding.GetBytes(chg_string[translate_id]).Length - find_len;
                        add_shift += str_len_shift;
                        
                        // Only the first copy in a group spans old_group_pos, so only it returns
                        // the field's offset inside new_data_part; later copies start after an
                        // earlier string and return -1.
                        if (new_group_pos == -1)
                            new_group_pos = push_to_new_data(chg_string[translate_id], ref new_data_part, old_group_pos);
                        else
                            push_to_new_data(chg_string[translate_id], ref new_data_part, old_group_pos);

                        Org_string[translate_id] = chg_string[translate_id];
                    }
                    else if (find_len != -1)
                    {
                        if (new_group_pos == -1)
                            new_group_pos = push_to_new_data(compare_string, ref new_data_part, old_group_pos);
                        else
                            push_to_new_data(compare_string, ref new_data_part, old_group_pos);
                    }
                    
                    // Skips the 2-byte length prefix and the string bytes, e.g. "Hello" with 5
                    // bytes moves the cursor 7; an empty string is left in the copied bytes.
                    if (find_len != -1)
                    {
                        this.find_pos += find_len + 2;
                        start_pos = this.find_pos;
                    }
                }
                else
                {
                    // The caller sees cancel and keeps the original bytes, so the partly built
                    // new_data is not used.
                    cancel = true;
                    return;
                }
                i++;
            }

            // Flushes the last group, then copies every source byte after the last matched string
            // unchanged.
            push_to_new_group(new_data_part, new_group_pos, add_shift);

            for (int temp_i = start_pos; temp_i < source_data.Count; temp_i ++)
            {
                new_data.Add(source_data[temp_i]);
            }
        }

        /// <summary>
        /// Adds GroupShift to the 16-bit value at new_group_pos in the buffer, read and written
        /// with BitConverter, before appending it; e.g. a field of 40 with one string grown from 5
        /// to 8 bytes becomes 43. A new_group_pos of -1 appends the buffer unchanged, and a null
        /// buffer adds nothing.
        /// </summary>
        private void push_to_new_group(List<byte> tmp_data, int new_group_pos, int GroupShift)
        {
            if (tmp_data == null) return;
            if (new_group_pos>-1)
            {
                byte[] g_len = new byte[2];
                g_len[0] = tmp_data[new_group_pos];
                g_len[1] = tmp_data[new_group_pos + 1];

                Int16 group_len = BitConverter.ToInt16(g_len, 0);
                group_len += (Int16)GroupShift;

                g_len = BitConverter.GetBytes(group_len);

                tmp_data[new_group_pos] = g_len[0];
                tmp_data[new_group_pos + 1] = g_len[1];
            }
            new_data.AddRange(tmp_data);
        }

        /// <summary>
        /// Copies source bytes from start_pos up to, but not including, the matched length prefix
        /// at find_pos, then appends the new 2-byte length and encoded text. E.g. start_pos 10,
        /// find_pos 20 and old_group_pos 16 on an empty buffer copy ten bytes and return 6; the
        /// caller then moves past the old prefix and text so they are dropped.
        /// </summary>
        private int push_to_new_data(string new_string, ref List<byte> tmp_data, int old_group_pos)
        {
            int gid_pos = -1;
            byte[] str_bytes = ExtSetting.OutputEncoding.GetBytes(new_string);
            Int16 str_len = (Int16)str_bytes.Length;
            byte[] len_bytes = BitConverter.GetBytes(str_len);
            
            for (int i = start_pos; i < find_pos; i++)
            {
                if (i == old_group_pos)
                {
                    gid_pos = tmp_data.Count;
                }
                tmp_data.Add(source_data[i]);
            }
            tmp_data.AddRange(len_bytes);
            tmp_data.AddRange(str_bytes);
            return gid_pos;
        }

        private bool find_group(ref func_para fp)
        {
            if (fp.StringList.Count==0)
            {
                fp.skip = true;
                return true;
            }
            bool flag=false;
            foreach (int fs_pos in fp.RefStringPos)
            {
                if (fs_pos != -1)
                {
                    flag = true;
                    break;
                }
            }
            if (!flag)
            {
                fp.skip = true;
                return true;
            }
            int out_len;
            int i = 0;
            int skip_string_count = 0;
            foreach (string s in fp.StringList)
            {
                if (s != "")
                    break;
                i++;
                skip_string_count++;
            }

            bool group_found = false;
            do
            {
                if (!find_string(fp.StringList[i], out out_len))
                    return false;

                if (out_len != -1 && !group_found)
                {
                    int find_pos = this.find_pos;

                    fp.GroupLen = source_data[find_pos - 4] + source_data[find_pos - 3] * 0x100;
                    fp.GroupLenPos = (find_pos - 4);
                    if (fp.RefStringPos[0] == -1)
                    {
                        i++;
                        find_string(fp.StringList[i], out out_len);
                    }
                    group_found = true;
                }
                i++;
            } while (fp.StringList.Count != i);

            return true;
        }

        /// <summary>
        /// Scans forward from find_pos one byte at a time for the 2-byte length of the encoded text
        /// followed by the text itself, leaving find_pos on the length prefix when it returns true.
        /// An empty string returns true with find_Length -1 and no scan.
        /// </summary>
        private bool find_string(string find_text, out int find_Length)
        {
            if (find_text == "")
            {
                find_Length = -1;
                return true;
            }
            byte[] find_bytes = ExtSetting.OutputEncoding.GetBytes(find_text);
            find_Length = find_bytes.Length;

            Int16 str_len = (Int16)find_bytes.Length;
            byte[] len_bytes = BitConverter.GetBytes(str_len);


            bool find_len=false;
            bool find_str = false;

            while (find_pos < source_data.Count - str_len)
            {
                find_len = compair_bytes(find_pos, len_bytes);
                if (find_len) find_str = compair_bytes(find_pos + 2, find_bytes);

                if (find_len)
                {
                    if (find_str)
                    {
                        return true;
                    }
                }
                find_pos++;
            }

            return false;
        }

        /// <summary>
        /// Returns false as soon as a byte differs or the comparison would read past the end of
        /// source_data.
        /// </summary>
        private bool compair_bytes(int pos, byte[] source)
        {
            for (int i=0;i<source.Length;i++)
            {
                if (pos + 1 > source_data.Count) 
                    return false; 
                if (source [i] != source_data[pos])
                    return false;
                pos ++;
            }
            return true;
        }
    }

    /// <summary>
    /// One group's occurrences with their translation indexes, filled by the constructor;
    /// find_group sets skip, GroupLenPos and GroupLen.
    /// </summary>
    class func_para
    {
        public List<string> StringList = new List<string>();
        public List<int> RefStringPos = new List<int>();

        public int GroupID;
        public int GroupLenPos;
        public int GroupLen;
        public bool skip;

        public func_para()
        {
        }
    }
}
