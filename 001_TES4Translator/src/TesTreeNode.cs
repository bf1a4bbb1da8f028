/*
 * Wraps the record behind one tree node and builds the TesListViewItem rows shown for it. The
 * record can be a group, the file header or a single record. The constructor stores the settings,
 * the "Basic" lookup table and CommonFunctions, then chooses a reader from the object type and
 * record type. SPEL/ENCH/ALCH/INGR/SGST groups get one row per non-blank FULL. QUST groups get a
 * base row plus one row per non-blank CNAM. INFO records may split per NAM1, and the header yields
 * rows 1 and 2. Every row except the header rows goes through AutoTranslate. ShowListViewItems
 * later puts the rows into a ListView, and SaveData writes them back into the records.
 */
using System;
using TES4Plugin;
using System.Windows.Forms;
using System.Data;
using System.Collections.Generic;

namespace TES_4_Translator
{
    class TesTreeNode
    {
        /// <summary>
        /// Set only when the node wraps the file header. In that case gr stays null, which is how
        /// RecordType and Record detect the header case.
        /// </summary>
        Record header;
        BaseRecord gr;
        CommonFunctions cf;

        /// <summary>
        /// The rows this node shows. It is created in BasicInitializing, so it exists before any
        /// reader adds to it.
        /// </summary>
        List<TesListViewItem> tesListViewItems;

        public List<TesListViewItem> TesListViewItems
        {
            get { return tesListViewItems; }
        }
        public int ItemCount
        {
            get
            {
                return tesListViewItems.Count;
            }
        }
        /// <summary>
        /// Returns "TES4" for the header node, the group's RecordType for a group, and the record's
        /// own Name for a single record.
        /// </summary>
        public string RecordType
        {
            get
            {
                if (gr == null)
                {
                    return "TES4";
                }
                else
                {
                    if (gr is GroupRecord)   
                    {
                        return ((GroupRecord)gr).RecordType;
                    }
                    else
                    {
                        return gr.Name;
                    }
                    
                }
            }
        }
        public BaseRecord Record
        {
            get 
            {
                if (gr == null)
                {
                    return header;
                }
                else
                {
                    return gr;
                }
            
            }
        }
        /// <summary>
        /// For a group this is the Name of its first contained object, not the group's own type.
        /// The header node gives an empty string. Project uses this value to recognize "SCPT"
        /// items.
        /// </summary>
        public string  GroupName
        {
            get 
            {
                if (gr == null)
                {
                    return "";
                }
                else
                {
                    if (gr is GroupRecord)
                    {
                        return ((GroupRecord)gr).Objects[0].Name;
                    }
                    else
                    {
                        return gr.Name;
                    }

                } 
            }
        }
        /// <summary>
        /// The "Basic" table in dt is the lookup source for AutoTranslate. Column 0 holds the key,
        /// 1 the translation and 3 the additional text.
        /// </summary>
        DataSet basisDs;
        DataTable dt;
        
        private TES_4_Translator.Properties.Settings settings;
        /// <summary>
        /// Shared scratch value written by CheckSpelRecords and CheckQustRecord and read by the
        /// readers that call them. It persists from one record to the next.
        /// </summary>
        string recordEdid;

        bool isInitialized = false;

        /// <summary>
        /// isInitialized starts false on each new instance, so BasicInitializing runs before any
        /// branch below uses cf, settings or the item list.
        /// </summary>
        public TesTreeNode(BaseRecord record, TES_4_Translator.Properties.Settings Settings, DataSet ds, CommonFunctions Cf)
        {
            if (!isInitialized)
            {
                BasicInitializing(Settings, ds, Cf);
            }
            if (record.objectType == ObjectType.GroupRecord)
            {
                gr = record;
                // Groups that CommonFunctions reports as needing no translation keep an empty item
                // list.
                if (cf.NeedsTranslation(((GroupRecord)gr).RecordType))
                {
                    if (((GroupRecord)gr).RecordType == "SPEL" ||
                        ((GroupRecord)gr).RecordType == "ENCH" ||
                        ((GroupRecord)gr).RecordType == "ALCH" ||
                        ((GroupRecord)gr).RecordType == "INGR" ||
                        ((GroupRecord)gr).RecordType == "SGST")
                    {
                        ReadSpelRecords();
                    }
                    else if (((GroupRecord)gr).RecordType == "QUST")
                    {
                        ReadQustRecords();
                    }
                    else
                    {
                        ReadRecords();
                    }
                }
            }
            else if (record.objectType == ObjectType.Header)
            {
                header = (Record)record;
                if (cf.NeedsTranslation(header.Name))
                {
                    ReadTes4Record();
                }
            }
            else
            {
                // For a single INFO record with exactly one non-blank NAM1, one regular row is
                // built. Any other count, including zero, produces one row per NAM1 subrecord.
                if (record.Name == "INFO") //INFO-Hacking
                {
                    gr = record;
                    int numEntries = CheckInfoRecords((Record)record);
                    if (numEntries == 1)
                    {
                        TesListViewItem tlvi = new TesListViewItem((Record)record, settings);
                        // Single records need more than two sub-items to be listed, while group
                        // readers accept two or more.
                        if (tlvi.MyListViewItem.SubItems.Count > 2)
                        {
                            AutoTranslate(tlvi);
                            tesListViewItems.Add(tlvi);
                        }
                    }
                    else
                    {
                        ReadInfoRecords((Record)record);
                    }
                }
                else
                {
                    gr = record;
                    TesListViewItem tlvi = new TesListViewItem((Record)record, settings);
                    if (tlvi.MyListViewItem.SubItems.Count > 2)
                    {
                        AutoTranslate(tlvi);
                        tesListViewItems.Add(tlvi);
                    }
                }
            }
        }

        /// <summary>
        /// Adds a row for another record to this node. gr is replaced as well, so RecordType and
        /// GroupName afterwards describe the last record added.
        /// </summary>
        public void AddListItems(BaseRecord record)
        {
            gr = record;
            TesListViewItem tlvi = new TesListViewItem((Record)record, settings);
            if (tlvi.MyListViewItem.SubItems.Count > 2)
            {
                AutoTranslate(tlvi);
                tesListViewItems.Add(tlvi);
            }
        }
        private void BasicInitializing(TES_4_Translator.Properties.Settings Settings, DataSet ds, CommonFunctions Cf)
        {
            basisDs = ds;
            dt = basisDs.Tables["Basic"];
            cf = Cf;
            settings = Settings;
            tesListViewItems = new List<TesListViewItem>();

            isInitialized = true;
        }
        /// <summary>
        /// Counts every NAM1, blank or not. The running index, 0 for the first, tells the item
        /// which NAM1 it represents. These rows are added without a sub-item count check.
        /// </summary>
        private void ReadInfoRecords(Record r)
        {
            int idFromN = 0;
            TesListViewItem tlvi;
            foreach (SubRecord sr in r.SubRecords)
            {
                if (sr.Name == "NAM1")
                {
                    tlvi = new TesListViewItem(r, settings, sr, idFromN);
                    AutoTranslate(tlvi);
                    tesListViewItems.Add(tlvi);
                    idFromN++;
                }
            }
        }
        /// <summary>
        /// Header rows skip AutoTranslate. Row 1 is always added, and row 2 only if it produced at
        /// least two sub-items.
        /// </summary>
        private void ReadTes4Record()
        {
            TesListViewItem tlvi1 = null;
            TesListViewItem tlvi2 = null;

            tlvi1 = new TesListViewItem(header, settings, 1);
            tesListViewItems.Add(tlvi1);
            tlvi2 = new TesListViewItem(header, settings, 2);
            if (tlvi2.MyListViewItem.SubItems.Count >= 2)
            {
                tesListViewItems.Add(tlvi2);
            }
        }

        private void ReadRecords()
        {
            TesListViewItem tlvi = null;

            foreach (BaseRecord br in ((GroupRecord)gr).Objects)
            {
                tlvi = new TesListViewItem((Record)br, settings);
                if (tlvi.MyListViewItem.SubItems.Count >= 2)
                {
                    AutoTranslate(tlvi);
                    tesListViewItems.Add(tlvi);
                }
            }
        }

        /// <summary>
        /// Example: a record with three non-blank FULL subrecords makes CheckSpelRecords return 2,
        /// so rows j = 0, 1 and 2 are tried. A record with none returns -1, which is clamped to 0,
        /// so one row is still tried.
        /// </summary>
        private void ReadSpelRecords()
        {
            TesListViewItem tlvi = null;
            int lastFullIndex, j;
            foreach (BaseRecord br in ((GroupRecord)gr).Objects)
            {
                lastFullIndex = CheckSpelRecords((Record)br);
                if (lastFullIndex < 0)
                {
                    lastFullIndex = 0;
                }
                for (j = 0; j <= lastFullIndex; j++)
                {
                    // recordEdid is a side effect of CheckSpelRecords. It keeps the previous
                    // record's EDID when this record has no non-blank EDID.
                    tlvi = new TesListViewItem((Record)br, settings, j, recordEdid);
                    if (tlvi.MyListViewItem.SubItems.Count >= 2)
                    {
                        AutoTranslate(tlvi);
                        tesListViewItems.Add(tlvi);
                    }
                }
            }
        }

        /// <summary>
        /// Each quest first gets its regular row, then one row per non-blank CNAM. The
        /// string-then-int argument order selects a different constructor overload from the one
        /// ReadSpelRecords uses.
        /// </summary>
        private void ReadQustRecords()
        {
            TesListViewItem tlvi = null;
            int cnamCount, j;
            foreach (BaseRecord br in ((GroupRecord)gr).Objects)
            {
                tlvi = new TesListViewItem((Record)br, settings);
                if (tlvi.MyListViewItem.SubItems.Count >= 2)
                {
                    AutoTranslate(tlvi);
                    tesListViewItems.Add(tlvi);
                }
                cnamCount = CheckQustRecord((Record)br);
                if (cnamCount > 0)
                {
                    for (j = 0; j < cnamCount; j++)
                    {
                        tlvi = new TesListViewItem((Record)br, settings, recordEdid, j);
                        if (tlvi.MyListViewItem.SubItems.Count >= 2)
                        {
                            AutoTranslate(tlvi);
                            tesListViewItems.Add(tlvi);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Looks the row up in the "Basic" table and, on a hit, fills the translation and sets the
        /// state. The state is "V" in propose-only mode and "A" otherwise. Any exception, such as
        /// Substring on an empty EditorID, is swallowed and leaves the row as it was.
        /// </summary>
        private void AutoTranslate(TesListViewItem tlvi)
        {
            string strSearch = "";
            string translationState = "";

            try
            {
                if (settings.AutoTranslateProposeOnly)
                {
                    translationState = "V";
                }
                else
                {
                    translationState = "A";
                }

                if (settings.AutoTranslate)
                {
                    ListViewItem lvi = tlvi.MyListViewItem;
                    // INFO rows are keyed by FormID; all other rows use the EDID shown in the
                    // row's second column.
                    if (RecordType == "INFO")
                    {
                        strSearch = "FormID = '" + tlvi.FormId + "'";
                    }
                    else
                    {
                        strSearch = "EDID = '" + lvi.SubItems[1].Text + "'";
                    }
                    DataRow[] drArray = dt.Select(strSearch);
                    if (drArray.Length > 0)
                    {
                        // When an INFO lookup returns several rows, the match is made on the last
                        // character of the key. For example, table key "ABC1" matches a row whose
                        // EditorID ends in "1". If no last character matches, nothing is applied.
                        if ((drArray.Length > 1) && RecordType == "INFO")
                        {
                            foreach (DataRow dr2 in drArray)
                            {
                                string strEdidTable = dr2[0].ToString();
                                string strEdidTableEnd = strEdidTable.Substring(strEdidTable.Length - 1, 1);
                                string strEdidTLVI = tlvi.EditorID;
                                string strEdidTLVIEnd = strEdidTLVI.Substring(strEdidTLVI.Length - 1, 1);
                                if (strEdidTLVIEnd == strEdidTableEnd)
                                {
                                    tlvi.TranslatedText = dr2[1].ToString();
                                    if (tlvi.HasAdditionalData)
                                    {
                                        TesListViewSubItem tlvsi = tlvi.GetAdditionalData();
                                        tlvsi.TranslatedText = dr2[3].ToString();
                                    }
                                    tlvi.TranslationState = translationState;
                                    break;
                                }
                            }
                        }
                        else
                        {
                            DataRow dr = drArray[0];
                            // Scripts are filled only in propose-only mode. Otherwise the method
                            // returns early, so neither the script nor the state is changed.
                            if (RecordType == "SCPT")
                            {
                                if (settings.AutoTranslateProposeOnly)
                                {
                                    tlvi.TranslatedScript = dr[1].ToString();
                                }
                                else
                                {
                                    return;
                                }
                            }
                            else
                            {
                                tlvi.TranslatedText = dr[1].ToString();
                            }
                            // Column 3 goes to the additional sub-item only when the row has one;
                            // the state is set either way.
                            if (tlvi.HasAdditionalData)
                            {
                                TesListViewSubItem tlvsi = tlvi.GetAdditionalData();
                                tlvsi.TranslatedText = dr[3].ToString();
                            }
                            tlvi.TranslationState = translationState;
                        }

                    }
                }
                
            }
            catch
            {
                //do nothing
            }
        }

        /// <summary>
        /// Each row's Tag points back to its TesListViewItem so the wrapper can be recovered from a
        /// selected row. A ListViewItem cannot belong to two ListViews, so it has to be out of any
        /// earlier view before this call.
        /// </summary>
        public void ShowListViewItems(ListView activeListView)
        {
            ListViewItem li;
            foreach (TesListViewItem tlvi in tesListViewItems)
            {
                li = activeListView.Items.Add(tlvi.MyListViewItem);
                li.Tag = tlvi;
            }
        }

        /// <summary>
        /// Delegates to every row in list order, with no filtering by translation state.
        /// </summary>
        public void SaveData()
        {
            foreach (TesListViewItem tlvi in tesListViewItems)
            {
                tlvi.SaveData();
            }        
        }
        /// <summary>
        /// Counts only NAM1 subrecords whose text is non-blank after trimming. The constructor uses
        /// this count to choose between one row and per-NAM1 rows.
        /// </summary>
        private int CheckInfoRecords(Record r)
        {
            int entries = 0; //NAM1 zähler

            foreach (SubRecord sr in r.SubRecords)
            {
                string s = sr.GetStrData();
                s = s.Trim();
                if ((s.Length > 0) && (sr.Name == "NAM1"))
                {
                    entries++;
                }
            }
            return entries;
        }
        /// <summary>
        /// Returns the count of non-blank FULL subrecords minus one, so the result is -1 when there
        /// are none. Each non-blank EDID also overwrites recordEdid, and the last one wins.
        /// </summary>
        private int CheckSpelRecords(Record r)
        {
            int fullCount = 0;
            foreach (SubRecord sr in r.SubRecords)
            {
                string s = sr.GetStrData();
                s = s.Trim();
                if (s.Length > 0)
                {
                    if (sr.Name == "FULL")
                    {
                        fullCount++;
                    }
                    else if (sr.Name == "EDID")
                    {
                        recordEdid = s;
                    }
                }
            }
            return fullCount - 1;
        }
        /// <summary>
        /// Counts non-blank CNAM subrecords and, like CheckSpelRecords, stores the last non-blank
        /// EDID in recordEdid for the rows built next.
        /// </summary>
        private int CheckQustRecord(Record r)
        {
            int cnamCount = 0;
            foreach (SubRecord sr in r.SubRecords)
            {
                string s = sr.GetStrData();
                s = s.Trim();
                if (s.Length > 0)
                {
                    if (sr.Name == "CNAM")
                    {
                        cnamCount++;
                    }
                    else if (sr.Name == "EDID")
                    {
                        recordEdid = s;
                    }
                }
            }
            return cnamCount;
        }

    }
}
