/*
 * Builds one translator list row from a plugin Record. Each constructor picks which subrecords to
 * read, stores them as TesListViewSubItem entries keyed by SubItemType, and mirrors them into a
 * ListViewItem whose columns are the state, the editor id, the original text and the translation.
 * The state string sets the row's colours. The text properties and the Read/Save methods move text
 * between the subitems, the row and the editor RichTextBoxes. SaveData hands translated subitems
 * back through their own SaveData, and Reset returns the row to the state its reader gave it.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using TES4Plugin;

namespace TES_4_Translator
{
    /// <summary>
    /// One instance is one row for one string. A spell's script effects and a quest's stages are
    /// each read into their own instance by the constructors that take a counter.
    /// </summary>
    class TesListViewItem
    {
        /// <summary>
        /// Every constructor assigns this before reading, because the readers and
        /// SetListViewItemBackColor dereference it.
        /// </summary>
        Record rec = null;
        ListViewItem listViewItem;
        /// <summary>
        /// Supplies the state colours, so it must be assigned before SetListViewItemBackColor runs.
        /// Each constructor calls that method last, and the TranslationState setter also calls it,
        /// even from inside ReadSubrecords.
        /// </summary>
        Properties.Settings settings;
        /// <summary>
        /// Holds one entry per SubItemType: a second Add of a type already present throws
        /// ArgumentException. SaveData walks the values in key order.
        /// </summary>
        SortedList<SubItemType, TesListViewSubItem> tesListViewSubItems;
        /// <summary>
        /// 'X' is the starting state and also the text of the row's first column.
        /// SetListViewItemBackColor maps every value to a colour.
        /// </summary>
        string translationState = "X";
        /// <summary>
        /// Set only when a DESC follows a FULL in ReadSubrecords, which creates a Description
        /// subitem; Reset relies on it before touching that subitem.
        /// </summary>
        bool hasAdditionalData = false;
        /// <summary>
        /// Number of the script effect this row shows, set once that effect's FULL has been read;
        /// it stays 0 on every other row unless a caller sets it.
        /// </summary>
        int scriptEffectCounter = 0;
        /// <summary>
        /// Set by ReadQustStageRecord and ReadAdditionalFullSpelRecord respectively; rows built by
        /// the other constructors leave both false.
        /// </summary>
        bool isQuestStage;
        bool isScriptEffect;

        /// <summary>
        /// Replaced by eight hex digits from the SCIT of the selected script effect; it keeps this
        /// initial text when no such SCIT is read.
        /// </summary>
        string scriptFormId = "00000000";
        public bool IsQuestStage
        {
            get { return isQuestStage; }
        }
        public bool IsScriptEffect
        {
            get { return isScriptEffect; }
        }

        public bool HasAdditionalData
        {
            get { return hasAdditionalData; }
        }

        public int ScriptEffectCounter
        {
            get { return scriptEffectCounter; }
            set { scriptEffectCounter = value; }
        }

        public string ScriptFormId
        {
            get { return scriptFormId; }
        }

        // the TranslationState property
        //------------------------------
        public string TranslationState 
        {
            get { return translationState; }
            // Setting the state also rewrites the first column and recolours the row, so callers
            // need no separate refresh.
            set
            {
                translationState = value;
                listViewItem.Text = translationState;
                SetListViewItemBackColor();
            }
        }

        public string EditorID
        {
            get
            {
                TesListViewSubItem tlvEditorId;
                // Returns "" when the row has no editor id column, for example a header row built
                // with a HeaderRecord value other than 1 or 2.
                tesListViewSubItems.TryGetValue(SubItemType.EditorId, out tlvEditorId);
                if (tlvEditorId != null)
                {
                    return tlvEditorId.OriginalText;
                }
                return "";
            }
        }


        // the TranslatedText property
        //----------------------------
        public string TranslatedText
        {
            get
            {
                TesListViewSubItem tlvStandardText;
                // Returns "" for rows without standard text, such as a quest stage row whose CNAM
                // was not found.
                tesListViewSubItems.TryGetValue(SubItemType.StandardText, out tlvStandardText);
                if (tlvStandardText != null)
                {
                    return tlvStandardText.TranslatedText;
                }
                return "";
            }
            set
            {
                TesListViewSubItem tlvStandardText;
                tesListViewSubItems.TryGetValue(SubItemType.StandardText, out tlvStandardText);
                // Rows without standard text ignore the new value completely.
                if (tlvStandardText != null)
                {
                    tlvStandardText.TranslatedText = value;
                    // A DESC, NAM1 or RDMP text without an editor id gives a row of three
                    // columns, which has no index 3.
                    if (listViewItem.SubItems.Count > 3)
                    {
                        listViewItem.SubItems[3].Text = value;
                    }
                }
            }
        }

        // the OriginalText property
        //----------------------------
        public string OriginalText
        {
            get
            {
                TesListViewSubItem tlvStandardText;
                tesListViewSubItems.TryGetValue(SubItemType.StandardText, out tlvStandardText);
                if (tlvStandardText != null)
                {
                    return tlvStandardText.OriginalText;
                }
                return "";
            }
        }

        // the OriginalScript property
        //----------------------------
        public string OriginalScript
        {
            get
            {
                TesListViewSubItem tlvScript;
                // The script exists only as a subitem; no column of the row shows it.
                tesListViewSubItems.TryGetValue(SubItemType.Script, out tlvScript);
                if (tlvScript != null)
                {
                    return tlvScript.OriginalText;
                }
                return "";
            }
        }


        // the TranslatedScript property
        //----------------------------
        public string TranslatedScript
        {
            get
            {
                TesListViewSubItem tlvScript;
                tesListViewSubItems.TryGetValue(SubItemType.Script, out tlvScript);
                if (tlvScript != null)
                {
                    return tlvScript.TranslatedText;
                }
                return "";
            }
            set
            {
                TesListViewSubItem tlvScript;
                tesListViewSubItems.TryGetValue(SubItemType.Script, out tlvScript);
                // Unlike TranslatedText, there is no column to mirror, and rows without a script
                // ignore the value.
                if (tlvScript != null)
                {
                    tlvScript.TranslatedText = value;
                }
            }
        }

        // the MyListViewItem property
        //----------------------------
        public ListViewItem MyListViewItem
        {
            get { return listViewItem; }
        }

        public string FormId
        {
            // Used by SetListViewItemBackColor for the tooltip and by AddUnknownEditorId for the
            // placeholder id.
            get { return rec.FormIdHex; }
        }

        public Record MyRecord
        {
            get { return rec; }
        }

        /// <summary>
        /// Builds a row for one given subrecord of a record that has an external editor id, which
        /// gets the counter appended: "Door" with counter 3 gives "Door-3". The subrecord's text is
        /// trimmed. When the external id is "", nothing is read and the row shows only its state.
        /// </summary>
        public TesListViewItem(Record record, Properties.Settings Settings, SubRecord subRecord, int counter)
        {
            tesListViewSubItems = new SortedList<SubItemType, TesListViewSubItem>();
            settings = Settings;
            listViewItem = new ListViewItem(translationState);
            rec = record;
            if (rec.ExternalEditorID != "")
            {
                string id = rec.ExternalEditorID + "-" + counter.ToString();
                TesListViewSubItem itemLvEditorId = new TesListViewSubItem(null, SubItemType.EditorId, id);
                tesListViewSubItems.Add(SubItemType.EditorId, itemLvEditorId);
                listViewItem.SubItems.Add(id);

                string s = subRecord.GetStrData();
                s = s.Trim();

                TesListViewSubItem itemLvStandardText = new TesListViewSubItem(subRecord, SubItemType.StandardText, s);
                tesListViewSubItems.Add(SubItemType.StandardText, itemLvStandardText);
                listViewItem.SubItems.Add(s);

                // This empty fourth column, index 3, is where TranslatedText and SaveText mirror
                // the translation.
                listViewItem.SubItems.Add("");
            }


            SetListViewItemBackColor();
        }

        /// <summary>
        /// HeaderRecord chooses the field: 1 reads the CNAM as "Author", 2 reads the SNAM as
        /// "Description"; see ReadHeader.
        /// </summary>
        public TesListViewItem(Record record, Properties.Settings Settings, int HeaderRecord)
        {
            tesListViewSubItems = new SortedList<SubItemType, TesListViewSubItem>();
            settings = Settings;
            listViewItem = new ListViewItem(translationState);
            rec = record;

            ReadHeader(HeaderRecord);

            SetListViewItemBackColor();
        }

        /// <summary>
        /// A counter of 0 reads the spell's own name; 1 and up read the name of that effect,
        /// counting script effects (EFID "SEFF", the only effects with a name) from 1.
        /// </summary>
        public TesListViewItem(Record record, Properties.Settings Settings, int SpelCounter, string Edid)
        {
            tesListViewSubItems = new SortedList<SubItemType, TesListViewSubItem>();
            settings = Settings;
            listViewItem = new ListViewItem(translationState);
            rec = record;
            if (SpelCounter == 0)
            {
                ReadSpelRecord();
            }
            else
            {
                ReadAdditionalFullSpelRecord(SpelCounter, Edid);
            }
            SetListViewItemBackColor();
        }

        /// <summary>
        /// StageCounter is zero-based: 0 picks the first non-empty CNAM in the record.
        /// </summary>
        public TesListViewItem(Record record, Properties.Settings Settings, string Edid, int StageCounter)
        {
            tesListViewSubItems = new SortedList<SubItemType, TesListViewSubItem>();
            settings = Settings;
            listViewItem = new ListViewItem(translationState);
            rec = record;
            ReadQustStageRecord(StageCounter, Edid);
            SetListViewItemBackColor();
        }

        public TesListViewItem(Record record, Properties.Settings Settings)
        {
            tesListViewSubItems = new SortedList<SubItemType, TesListViewSubItem>();
            settings = Settings;
            listViewItem = new ListViewItem(translationState);
            rec = record;
            // GMST records go to ReadGmstRecord, which takes DATA only under its EDID rule; every
            // other record type goes through ReadSubrecords.
            if (rec.Name == "GMST")
            {
                ReadGmstRecord();
            }
            else
            {
                ReadSubrecords();
            }
            SetListViewItemBackColor();
        }

        private void SetListViewItemBackColor()
        {
            // Checked in order: 'X' gives the untranslated colour, 'M', 'A' or 'V' the translated
            // colour, '-' plain white, and any other string, 'P' included, the partial colour.
            if (translationState == "X")
            {
                listViewItem.BackColor = settings.NotTranslatedColor;
            }
            else if (translationState == "M" || translationState == "A" || translationState == "V")
            {
                listViewItem.BackColor = settings.TranslatedColor;
            }
            else if (translationState == "-")
            {
                listViewItem.BackColor = System.Drawing.Color.White;
            }
            else
            {
                listViewItem.BackColor = settings.PartialTranslatedColor;
            }

            // A deleted record overrides whatever the state chose: white background with red text.
            if (rec.Deleted)
            {
                listViewItem.BackColor = System.Drawing.Color.White;
                listViewItem.ForeColor = System.Drawing.Color.Red;
            }

            // The tooltip shows the record's form id in upper case.
            listViewItem.ToolTipText = this.FormId.ToUpper();
        }

        private void ReadGmstRecord()
        {
            // EDID must come before DATA among the subrecords, because DATA only reads the flag
            // that an earlier EDID has already set.
            bool stringsOnly = false;
            foreach (SubRecord subRecord in rec.SubRecords)
            {
                string s = subRecord.GetStrData();
                s = s.Trim();
                if (s.Length > 0)
                {
                    switch (subRecord.Name)
                    {
                        case "EDID":
                            TesListViewSubItem itemLvEdid = new TesListViewSubItem(subRecord, SubItemType.EditorId, s);
                            tesListViewSubItems.Add(SubItemType.EditorId, itemLvEdid);
                            listViewItem.SubItems.Add(s);
                            // Only an editor id starting with a lowercase 's' lets DATA become a
                            // text column; other settings keep only the id column. The Length
                            // check above makes Substring(0, 1) safe.
                            if (s.Substring(0, 1) == "s") stringsOnly = true;
                            break;
                        case "DATA":
                            if (stringsOnly)
                            {
                                TesListViewSubItem itemLvStandardText = new TesListViewSubItem(subRecord, SubItemType.StandardText, s);
                                tesListViewSubItems.Add(SubItemType.StandardText, itemLvStandardText);
                                listViewItem.SubItems.Add(s);
                                listViewItem.SubItems.Add("");
                            }
                            break;
                    }
                }
            }
        }

        private void ReadHeader(int HeaderRecord)
        {
            // Unlike the other readers this one does not skip empty subrecords, so an empty CNAM
            // or SNAM still yields an empty original text column.
            foreach (SubRecord subRecord in rec.SubRecords)
            {
                string s = subRecord.GetStrData();
                s = s.Trim();
                // A HeaderRecord value other than 1 or 2 matches neither case, and the row keeps
                // only its state column.
                switch (subRecord.Name)
                {
                    case "CNAM":
                        if (HeaderRecord == 1)
                        {
                            TesListViewSubItem itemLvEdid = new TesListViewSubItem(null, SubItemType.EditorId, "Author");
                            tesListViewSubItems.Add(SubItemType.EditorId, itemLvEdid);
                            listViewItem.SubItems.Add("Author");
                            TesListViewSubItem itemLvStandardText = new TesListViewSubItem(subRecord, SubItemType.StandardText, s);
                            tesListViewSubItems.Add(SubItemType.StandardText, itemLvStandardText);
                            listViewItem.SubItems.Add(s);
                            listViewItem.SubItems.Add("");
                        }
                        break;
                    case "SNAM":
                        if (HeaderRecord == 2)
                        {
                            TesListViewSubItem itemLvEdid = new TesListViewSubItem(null, SubItemType.EditorId, "Description");
                            tesListViewSubItems.Add(SubItemType.EditorId, itemLvEdid);
                            listViewItem.SubItems.Add("Description");
                            TesListViewSubItem itemLvStandardText = new TesListViewSubItem(subRecord, SubItemType.StandardText, s);
                            tesListViewSubItems.Add(SubItemType.StandardText, itemLvStandardText);
                            listViewItem.SubItems.Add(s);
                            listViewItem.SubItems.Add("");
                        }
                        break;
                }

            }
        }

        private void ReadSpelRecord()
        {
            // Takes the first non-empty FULL as the spell's name and then leaves the loop, so an
            // EDID placed after that FULL is never read.
            bool fullDone = false;
            foreach (SubRecord subRecord in rec.SubRecords)
            {
                string s = subRecord.GetStrData();
                s = s.Trim();
                if (s.Length > 0)
                {
                    switch (subRecord.Name)
                    {
                        case "EDID":
                            TesListViewSubItem itemLvEdid = new TesListViewSubItem(subRecord, SubItemType.EditorId, s);
                            tesListViewSubItems.Add(SubItemType.EditorId, itemLvEdid);
                            listViewItem.SubItems.Add(s);
                            break;
                        case "FULL":
                            if (!fullDone)
                            {
                                TesListViewSubItem itemLvStandardText = new TesListViewSubItem(subRecord, SubItemType.StandardText, s);
                                tesListViewSubItems.Add(SubItemType.StandardText, itemLvStandardText);
                                listViewItem.SubItems.Add(s);
                                listViewItem.SubItems.Add("");
                                fullDone = true;
                            }
                            break;
                    }
                }
                if (fullDone) break;
            } // end foreach subRecord
        }
        private void ReadAdditionalFullSpelRecord(int SpelCounter, string Edid)
        {
            // effectCounter numbers the SEFF effects from 1 in the order they appear. fullEffect
            // records the effect whose FULL was taken, and that value ends the loop.
            int fullEffect = 0;
            int effectCounter = 0;
            // Set before the search, so the flag is true even when the requested effect is never
            // found.
            isScriptEffect = true;
            foreach (SubRecord subRecord in rec.SubRecords)
            {
                string s = subRecord.GetStrData();
                s = s.Trim();
                if (s.Length > 0)
                {
                    string id;
                    switch (subRecord.Name)
                    {
                        case "EFID":
                            // Only EFID data equal to "SEFF" moves the counter: with effects FIDG,
                            // SEFF, SEFF, counter 2 selects the third effect.
                            if (s != "SEFF") break;
                            effectCounter++;
                            if (effectCounter == SpelCounter)
                            {
                                // For example, editor id "Fire" and script effect 2 give
                                // "Fire_2_SEFF".
                                id = Edid + "_" + SpelCounter.ToString() + "_" + s;
                                TesListViewSubItem itemLvEdid = new TesListViewSubItem(subRecord, SubItemType.EditorId, id);
                                tesListViewSubItems.Add(SubItemType.EditorId, itemLvEdid);
                                listViewItem.SubItems.Add(id);
                            }
                            break;
                        case "FULL":
                            // A FULL seen before the matching EFID is ignored, because
                            // effectCounter has not yet reached SpelCounter.
                            if (effectCounter == SpelCounter) fullEffect = effectCounter;
                            if (fullEffect == SpelCounter)
                            {
                                TesListViewSubItem itemLvStandardText = new TesListViewSubItem(subRecord, SubItemType.StandardText, s);
                                tesListViewSubItems.Add(SubItemType.StandardText, itemLvStandardText);
                                listViewItem.SubItems.Add(s);
                                listViewItem.SubItems.Add("");
                                scriptEffectCounter = SpelCounter;
                            }
                            break;

                        // Reads the first four data bytes as a little-endian form id and prints it
                        // high byte first: bytes 14 00 01 00 give "00010014". This SCIT is read
                        // only if it comes before the FULL, because the loop ends at that FULL.
                        case "SCIT":
                            if (effectCounter == SpelCounter)
                            {
                                byte[] b = subRecord.GetData();
                                string formIdHex = b[3].ToString("X2");
                                formIdHex += b[2].ToString("X2");
                                formIdHex += b[1].ToString("X2");
                                formIdHex += b[0].ToString("X2");
                                scriptFormId = formIdHex;
                            }
                            break;
                    }
                }
                // Leaving here keeps later effects from adding a second editor id or text to this
                // row.
                if (fullEffect == SpelCounter) break;
            } // end foreach subRecord
        }

        private void ReadQustStageRecord(int StageCounter, string Edid)
        {
            // Starts at -1 so the first non-empty CNAM becomes stage 0.
            int cnamCounter = -1;
            isQuestStage = true;
            // Editor id "MQ01" with stage 2 gives "MQ01_2". The id column is added before the
            // search, so a missing stage leaves a row of two columns.
            string id = Edid + "_" + StageCounter.ToString();
            TesListViewSubItem itemLvEdid = new TesListViewSubItem(null, SubItemType.EditorId, id);
            tesListViewSubItems.Add(SubItemType.EditorId, itemLvEdid);
            listViewItem.SubItems.Add(id);

            foreach (SubRecord subRecord in rec.SubRecords)
            {
                string s = subRecord.GetStrData();
                s = s.Trim();
                if (s.Length > 0)
                {
                    switch (subRecord.Name)
                    {
                        case "CNAM":
                            cnamCounter++;
                            if (cnamCounter == StageCounter)
                            {
                                TesListViewSubItem itemLvStandardText = new TesListViewSubItem(subRecord, SubItemType.StandardText, s);
                                tesListViewSubItems.Add(SubItemType.StandardText, itemLvStandardText);
                                listViewItem.SubItems.Add(s);
                                listViewItem.SubItems.Add("");
                            }
                            break;
                    }
                }
                // Stops at the chosen stage so later CNAMs don't reach this row.
                if (cnamCounter == StageCounter) break;
            } // end foreach subRecord
        }

        /// <summary>
        /// General reader for all records except GMST. In subrecord order it builds the editor id
        /// column, the standard text with its empty translation column, an optional Description
        /// column and, for SCPT, a script subitem that has no column.
        /// </summary>
        private void ReadSubrecords()
        {
            bool fullDone = false;
            bool edidDone = false;
            // An external editor id fills the id column with no subrecord behind it, ahead of
            // anything the subrecords supply.
            if (rec.ExternalEditorID != "")
            {
                TesListViewSubItem itemLvEdid = new TesListViewSubItem(null, SubItemType.EditorId, rec.ExternalEditorID);
                tesListViewSubItems.Add(SubItemType.EditorId, itemLvEdid);
                listViewItem.SubItems.Add(rec.ExternalEditorID);

            }
            foreach (SubRecord subRecord in rec.SubRecords)
            {
                string s = subRecord.GetStrData();
                s = s.Trim();
                if (s.Length > 0)
                {
                    // Any non-empty DESC, NAM1 or RDMP before the first FULL becomes the standard
                    // text. After that FULL only a DESC is still taken, and it goes to a fifth
                    // column as a Description.
                    switch (subRecord.Name)
                    {
                        case "EDID":
                            TesListViewSubItem itemLvEdid = new TesListViewSubItem(subRecord, SubItemType.EditorId, s);
                            tesListViewSubItems.Add(SubItemType.EditorId, itemLvEdid);
                            listViewItem.SubItems.Add(s);
                            edidDone = true;
                            break;
                        case "FULL":
                            if (!fullDone)
                            {
                                // Supplies an id column when no EDID came first, so the FULL text
                                // still lands at index 2 and its translation at index 3.
                                if (!edidDone)
                                {
                                    AddUnknownEditorId();
                                }
                                TesListViewSubItem itemLvStandardText = new TesListViewSubItem(subRecord, SubItemType.StandardText, s);
                                tesListViewSubItems.Add(SubItemType.StandardText, itemLvStandardText);
                                listViewItem.SubItems.Add(s);
                                listViewItem.SubItems.Add("");
                                fullDone = true;
                            }
                            break;
                        case "DESC":
                            if (!fullDone)
                            {
                                TesListViewSubItem itemLvStandardText = new TesListViewSubItem(subRecord, SubItemType.StandardText, s);
                                tesListViewSubItems.Add(SubItemType.StandardText, itemLvStandardText);
                                listViewItem.SubItems.Add(s);
                                listViewItem.SubItems.Add("");
                            }
                            else
                            {
                                TesListViewSubItem itemLvDescription = new TesListViewSubItem(subRecord, SubItemType.Description, s);
                                tesListViewSubItems.Add(SubItemType.Description, itemLvDescription);
                                listViewItem.SubItems.Add(s);
                                hasAdditionalData = true;
                            }
                            break;
                        case "NAM1":
                            if (!fullDone)
                            {
                                TesListViewSubItem itemLvStandardText = new TesListViewSubItem(subRecord, SubItemType.StandardText, s);
                                tesListViewSubItems.Add(SubItemType.StandardText, itemLvStandardText);
                                listViewItem.SubItems.Add(s);
                                listViewItem.SubItems.Add("");
                            }
                            break;
                        case "SCTX":
                            // Scripts are taken only from SCPT records. A script whose lower-cased
                            // text lacks "message" is marked '-' at once; this goes through the
                            // property, so the row is recoloured.
                            if (rec.Name == "SCPT")
                            {
                                TesListViewSubItem itemLvScript = new TesListViewSubItem(subRecord, SubItemType.Script, s);
                                tesListViewSubItems.Add(SubItemType.Script, itemLvScript);
                                string scriptCheck = s.ToLower();
                                if (!scriptCheck.Contains("message") && !scriptCheck.Contains("messagebox"))
                                {
                                    this.TranslationState = "-";
                                }
                            }
                            break;
                        case "RDMP":
                            if (!fullDone)
                            {
                                TesListViewSubItem itemLvStandardText = new TesListViewSubItem(subRecord, SubItemType.StandardText, s);
                                tesListViewSubItems.Add(SubItemType.StandardText, itemLvStandardText);
                                listViewItem.SubItems.Add(s);
                                listViewItem.SubItems.Add("");
                            }
                            break;
                    }
                }
            } // end foreach subRecord
        }

        private void AddUnknownEditorId()
        {
            // A form id of "0001a2b3" gives "<n/a> 0001A2B3".
            string id = "<n/a> " + rec.FormIdHex.ToUpper();
            TesListViewSubItem itemLvEdid = new TesListViewSubItem(null, SubItemType.EditorId, id);
            tesListViewSubItems.Add(SubItemType.EditorId, itemLvEdid);
            listViewItem.SubItems.Add(id);
        }

        public TesListViewSubItem GetAdditionalData()
        {
            TesListViewSubItem tesListViewSubItem;
            // Returns null when the row has no Description subitem; Reset calls this only when
            // hasAdditionalData is set.
            tesListViewSubItems.TryGetValue(SubItemType.Description,out tesListViewSubItem );
            return tesListViewSubItem;
        }

        public void ReadScript(RichTextBox rtb)
        {
            TesListViewSubItem tlvScript;
            tesListViewSubItems.TryGetValue(SubItemType.Script, out tlvScript);
            if (tlvScript != null)
            {
                // In state 'M', 'P' or 'V' the box shows the saved translation, in any other state
                // the original script. A row without a script leaves the box unchanged.
                if (translationState == "M" || translationState == "P" || translationState == "V")
                {
                    rtb.Text = tlvScript.TranslatedText;
                }
                else
                {
                    rtb.Text = tlvScript.OriginalText;
                }
            }
        }


        public void SaveScript(RichTextBox rtb)
        {
            TesListViewSubItem tlvScript;
            tesListViewSubItems.TryGetValue(SubItemType.Script, out tlvScript);
            // Needs a script subitem: on other rows tlvScript is null and this line throws
            // NullReferenceException.
            tlvScript.TranslatedText= rtb.Text;
        }


        public void ReadText(RichTextBox rtbOriginal, RichTextBox rtbTranslation)
        {
            TesListViewSubItem tlvStandardText;
            tesListViewSubItems.TryGetValue(SubItemType.StandardText, out tlvStandardText);
            // A row without standard text locks the translation box and leaves both boxes'
            // previous text in place.
            if (tlvStandardText != null)
            {
                rtbOriginal.Text = tlvStandardText.OriginalText;
                rtbTranslation.Text = tlvStandardText.TranslatedText;
                rtbTranslation.ReadOnly = false;
            }
            else
            {
                rtbTranslation.ReadOnly = true;
            }
        }

        public void SaveText(string TranslatedText, ListView activeLv)
        {
            TesListViewSubItem tlvStandardText;
            tesListViewSubItems.TryGetValue(SubItemType.StandardText, out tlvStandardText);
            // Only for rows that hold standard text; otherwise this throws. A row of three
            // columns has no translation column to mirror it.
            tlvStandardText.TranslatedText = TranslatedText;
            if (listViewItem.SubItems.Count > 3)
            {
                listViewItem.SubItems[3].Text = TranslatedText;
            }
            // Refits the passed list's columns to the new text.
            activeLv.AutoResizeColumns(ColumnHeaderAutoResizeStyle.ColumnContent);
        }

        public void SaveData()
        {
            // Rows in state 'X', '-' or 'V' write nothing back.
            if (translationState != "X" && translationState != "-" && translationState != "V")
            {
                foreach (TesListViewSubItem t in tesListViewSubItems.Values)
                {
                    // Editor id subitems exist only for display and are never passed on.
                    if (t.SubItemType != SubItemType.EditorId)
                    {
                        // For BOOK, RACE and BSGN records, and for the standard text of CLAS
                        // records, a subitem is passed on only when its translation is not blank.
                        // All other subitems are passed on even when their translation is empty.
                        if (rec.Name == "BOOK" ||
                            rec.Name == "RACE" ||
                            rec.Name == "BSGN" ||
                            ((rec.Name =="CLAS") && t.SubItemType == SubItemType.StandardText))
                        {
                            if (t.TranslatedText.Trim() != "")
                            {
                                t.SaveData();
                            }
                        }
                        else
                        {
                            t.SaveData();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Sets the state first and then, for SCPT records, repeats the '-' rule of ReadSubrecords,
        /// so a script row returns to the state its reader gave it.
        /// </summary>
        public void Reset()
        {
            TranslationState = "X";
            // TranslatedText also empties column 3; the script and the description are cleared
            // only in their subitems.
            TranslatedText = "";
            TranslatedScript = "";
            if (hasAdditionalData)
            {
                // hasAdditionalData is set only together with a Description subitem, so subItem is
                // not null here.
                TesListViewSubItem subItem = GetAdditionalData();
                subItem.TranslatedText = "";
            }
            if (rec.Name == "SCPT")
            {
                string scriptCheck = OriginalScript.ToLower();
                if (!scriptCheck.Contains("message") && !scriptCheck.Contains("messagebox"))
                {
                    this.TranslationState = "-";
                }

            }
        }
    }
}
