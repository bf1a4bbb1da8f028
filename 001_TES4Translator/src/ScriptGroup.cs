/*
 * Holds one script record, with its editor ID, source text and SCDA and SCHR subrecords, and swaps
 * its quoted strings for translations. Assigning OrgScript parses the text line by line into
 * OrgScriptParts, where each translatable string becomes char 7 plus an index into ScriptString.
 * The same pass records every quoted occurrence with its group for the byte rewrite. Translations
 * go into ModifyScriptString at the same indexes, and RestoreScriptText joins the parts back with
 * them. When logging is on, RestoreScriptText also rewrites SCDA through SCDA_DATA and puts the
 * new length into SCHR.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace TES_4_Translator
{
    class ScriptGroup
    {
        public string EDID;
        public bool IsEnable;
        public TES4Plugin.SubRecord SCDA;
        public TES4Plugin.SubRecord SCHR;

        /// <summary>
        /// ScriptString holds distinct translatable strings in first-seen order, with StringGroup
        /// giving each one's group; FullStringGroup, FullStringGroupIndex and ScriptString_FullPos
        /// hold every quoted occurrence, its group and its ScriptString index or -1.
        /// </summary>
        public List<string> ScriptString;
        private List<int> ScriptString_FullPos;
        private List<int> StringGroup;
        private List<string> FullStringGroup;
        private List<int> FullStringGroupIndex;

        /// <summary>
        /// A null entry means that string keeps its source text.
        /// </summary>
        public string[] ModifyScriptString;
        public List<string> OrgScriptParts;
        public int StringCount;

        private string OrgScriptText;

        /// <summary>
        /// IsEnable only becomes true, for text with a quote, and is not cleared here, so it stays
        /// true after a later assignment without quotes.
        /// </summary>
        public string OrgScript
        {
            set
            {
                OrgScriptText = value;
                if (OrgScriptText.Trim() != "" && OrgScriptText.Contains("\"")) 
                {
                    IsEnable = true;
                }

                ScriptCutString();
            }
        }
        public ScriptGroup()
        {
        }

        public bool IsModify()
        {
            foreach (string t in ModifyScriptString)
            {
                if (t != null)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Rebuilds every list from scratch, so reassigning OrgScript drops earlier parts and any
        /// translations in ModifyScriptString.
        /// </summary>
        public void ScriptCutString()
        {
            StringGroup = new List<int>();
            // CRLF, CR and LF each end one line, so a CRLF source gains no blank lines.
            string[] text_line = OrgScriptText.Split(new string[] { "\r\n", "\r", "\n" }, StringSplitOptions.None);

            OrgScriptParts = new List<string>();
            ScriptString = new List<string>();
            ScriptString_FullPos = new List<int>();

            FullStringGroup = new List<string>();
            FullStringGroupIndex = new List<int>();

            int index = 0;
            int GroupIndex = 0;

            foreach (string line in text_line)
            {
                ParseLine(line, ref index, ref GroupIndex);
            }
            StringCount = ScriptString.Count;
            ModifyScriptString = new string[StringCount];
        }

        private void ParseLine(string line, ref int index, ref int GroupIndex)
        {
            bool find_string = false;

            string no_remark_line;
            // Any ';' starts a comment here, even one inside quotes, so only text before it is
            // checked for quotes and commands.
            int remark_pos = line.IndexOf(';');

            if (remark_pos > -1)
            {
                no_remark_line = line.Substring(0, remark_pos);
            }
            else
            {
                no_remark_line = line;
            }

            if (!no_remark_line.Contains("\"") || no_remark_line.Trim() == "")
            {
                OrgScriptParts.Add(line + "\r\n");
                return;
            }

            int find_index = -1;

            // The lowercased line must contain one of ExtSetting.ScriptCommand; lines without one
            // keep their strings as plain text.
            foreach (string command in ExtSetting.ScriptCommand)
            {
                find_index = no_remark_line.ToLower().IndexOf(command);
                if (find_index > -1)
                    break;
            }

            if (find_index == -1)
            {
                OrgScriptParts.Add(line + "\r\n");
                return;
            }

            string text_parse = line;
            int str_id_pos;

            int str_id_pos2;
            string temp_string;
    
            int out_int;

            int search_pos;

            bool ref_string;

            // The loop ends when no quote is left; the rest of the line, even an empty one, is
            // then kept with its line end.
            while (true)
            {
                str_id_pos = text_parse.IndexOf('\"');
                if (str_id_pos > -1)
                {
                    temp_string = text_parse.Substring(0, str_id_pos);
                    // A ';' before the next quote ends string parsing, and the rest of the line is
                    // kept verbatim.
                    if (temp_string.IndexOf(';') > -1)
                    {
                        OrgScriptParts.Add(text_parse + "\r\n");
                        break;
                    }
                    
                    OrgScriptParts.Add(temp_string);

                    text_parse = text_parse.Substring(str_id_pos + 1);
                    str_id_pos2 = text_parse.IndexOf('\"');
                    if (str_id_pos2 > -1)
                    {
                        int translate_id = -1;
                        temp_string = text_parse.Substring(0, str_id_pos2);
                        // Blank and integer-valued strings are kept literally with translation
                        // index -1, so they are not added to ScriptString for translation.
                        if (temp_string.Trim() != "" && !int.TryParse(temp_string, out out_int))
                        {
                            search_pos = 0;
                            ref_string = false;
                            // A repeat of an existing string reuses its index, so one translation
                            // applies to every occurrence.
                            foreach (string s in ScriptString)
                            {
                                if (s == temp_string)
                                {
                                    ref_string = true;
                                    break;
                                }
                                search_pos++;
                            }
                            if (!ref_string)
                            {
                                ScriptString.Add(temp_string);

                                OrgScriptParts.Add('\x07' + index.ToString());
                                StringGroup.Add(GroupIndex);

                                // StringGroup and ScriptString grow together, so this equals index
                                // before the increment.
                                translate_id = StringGroup.Count - 1;

                                index++;
                            }
                            else
                            {
                                OrgScriptParts.Add('\x07' + search_pos.ToString());
                                translate_id = search_pos;
                            }
                        }
                        else
                            OrgScriptParts.Add("\"" + temp_string + "\"");

                        // Every closed quote pair is recorded so SCDA_DATA can step through each
                        // one in the bytes. E.g. MessageBox "Hello" "10" with a matching command
                        // and no earlier strings gives parts 'MessageBox ', marker 0, ' ', '"10"'
                        // and a line end, plus two occurrences in one group with indexes 0 and -1.
                        FullStringGroup.Add(temp_string);
                        FullStringGroupIndex.Add(GroupIndex);
                        ScriptString_FullPos.Add(translate_id);

                        text_parse = text_parse.Substring(str_id_pos2 + 1);

                        find_string = true;
                    }
                    else
                    {
                        // An unclosed quote keeps the rest of the line as it is.
                        OrgScriptParts.Add(text_parse + "\r\n");
                        break;
                    }
                }
                else
                {
                    OrgScriptParts.Add(text_parse + "\r\n");
                    break;
                }
            }

            // Only lines that yielded at least one closed quote pair advance the group, so each
            // such line is one group.
            if (find_string) GroupIndex++;
        }

        /// <summary>
        /// Rebuilds the script text, putting each marker's translation, or the source string when
        /// none is set, back between quotes. With out_log true it also logs each replacement and
        /// rewrites the SCDA and SCHR bytes.
        /// </summary>
        public string RestoreScriptText(bool out_log)
        {
            string LogText = "";
            if (out_log)
            {
                LogText = "  SCPT " + EDID + " [[{0}]] -> [[{1}]]";
            }

            StringBuilder full_text = new StringBuilder();
            int i;
            string t_string;

            foreach (string t in OrgScriptParts)
            {
                // A part starting with char 7 followed by a number is a marker; one whose rest
                // fails to parse is copied as is.
                if (t[0] == 7)
                {
                    i = 0;
                    if (int.TryParse(t.Substring(1), out i))
                    {
                        if (ModifyScriptString[i] != null)
                        {
                            t_string = ModifyScriptString[i];
                            if (out_log)
                            {
                                ExtSetting.PushLog(string.Format(LogText, ScriptString[i], t_string));
                            }
                        }
                        else
                        {
                            t_string = ScriptString[i];
                        }
                        full_text.Append('"');
                        full_text.Append(t_string);
                        full_text.Append('"');
                    }
                    else
                    {
                        full_text.Append(t);
                    }
                }
                else
                {
                    full_text.Append(t);
                }
            }

            // SCDA & SCHR
            if (ScriptString.Count > 0)
            {
                // The bytes are only rewritten when out_log is true.
                if (out_log)
                {
                    // Effective strings by ScriptString index: the translation where one is set,
                    // else the source string.
                    List<string> new_ScriptString = new List<string>();
                    int i2 = 0;
                    foreach(string t in ScriptString)
                    {
                        if (ModifyScriptString[i2] != null)
                        {
                            new_ScriptString.Add(ModifyScriptString[i2]);
                        }
                        else
                        {
                            new_ScriptString.Add(t);
                        }
                        i2++;
                    }
                    // SCDA_DATA overwrites translated entries of ScriptString with their
                    // translations.
                    SCDA_DATA s_d = new SCDA_DATA(SCDA.GetData(),
                                            ref ScriptString, new_ScriptString, StringGroup,
                                            ScriptString_FullPos, ref FullStringGroup, FullStringGroupIndex);

                    if (!s_d.cancel)
                    {
                        SCDA.SetData(s_d.data);


                        if (SCHR != null)
                        {
                            // Bytes 8 to 11 of SCHR get the new SCDA length as a 4-byte integer,
                            // so SCHR must hold at least 12 bytes.
                            int new_len = s_d.data.Length;

                            byte[] len_byte = BitConverter.GetBytes(new_len);
                            byte[] source_schr = SCHR.GetData();

                            source_schr[8] = len_byte[0];
                            source_schr[9] = len_byte[1];
                            source_schr[10] = len_byte[2];
                            source_schr[11] = len_byte[3];
                            SCHR.SetData(source_schr);
                        }
                    }
                    else
                    {
                        // Scripts whose strings were not all found in SCDA are listed by editor ID
                        // and keep their old bytes.
                        ExtSetting.AddScriptLog(" " + EDID);
                    }
                }
            }

            return full_text.ToString();
        }
    }
}
