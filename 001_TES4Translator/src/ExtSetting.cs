/*
 * Holds the translator's process-wide state in static fields and loads it at start-up. setup reads
 * the encoding list and script command names from files beside the executable, or falls back to
 * built-in lists, and moves values from an old setup.ini into user settings. It then resolves the
 * input and output encodings, scans the UI language files, and calls CreateLanguageData and
 * LoadNounsDictionary. The log methods share logpool, ScriptLog and LogCount: SetLog starts a run,
 * PushLog and AddScriptLog add to it, and SaveLog writes and summarises it before resetting all
 * three. NounsReplace rewrites a string with the loaded nouns dictionary, and TranslateText sends
 * text to a web translation URL and cuts the result out of the returned HTML.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.IO;
using TES4Lib;
using System.Collections.Generic;
using System.Net;
using System.Data;
using System.Xml;
using System.Web;

namespace TES_4_Translator
{
    public static class ExtSetting
    {
        public static string Version = @" (Version 1.4.0.2)";
        public static string InputEncodeName = "";
        /// <summary>
        /// Stays Encoding.Default until setup reads the InputEncode setting; a stored value of 0
        /// also keeps the default.
        /// </summary>
        public static Encoding InputEncoding = Encoding.Default;
        public static Encoding OutputEncoding = Encoding.Default;
        /// <summary>
        /// Copied from the Fallout3 setting in setup. InstallPath chooses its registry key by this
        /// flag, and DebugLog writes only when it is true.
        /// </summary>
        public static bool Fallout3 = false;
        public static string LogPath = "";
        public static string SelectLanguage = "";

        public static INI_RW.IniFile ini;
        /// <summary>
        /// Each line is shown as text, and its first space-separated token is a code page.
        /// EncodeListValue holds that number at the same index, or -1 when the token does not
        /// parse.
        /// </summary>
        public static string[] EncodeList;
        public static int[] EncodeListValue;
        /// <summary>
        /// logpool, LogStatus, ScriptLog and LogCount hold the current log run; SetLog and SaveLog
        /// reset them together.
        /// </summary>
        public static StringBuilder logpool;
        public static string LogStatus;
        public static List<string> ScriptLog = new List<string>();
        /// <summary>
        /// Both PushLog and AddScriptLog raise this count, so it counts pooled lines and script
        /// entries together.
        /// </summary>
        public static int LogCount = 0;
        public static string Title;


        /// <summary>
        /// Holds UI strings keyed by name from the [string] section of the selected language file.
        /// It is replaced only when CreateLanguageData finds that file.
        /// </summary>
        public static StrIndex LanguageData = new StrIndex();

        /// <summary>
        /// Built in setup from the ObjectType section of Setting\ObjectType.ini, mapping each key
        /// to "true" or to an empty string. It stays null when that file does not exist or its
        /// section is empty.
        /// </summary>
        public static StrIndex ObjectType;


        /// <summary>
        /// LanguageFiles and LanguageNames are parallel arrays: the name of each *.ini in the UI
        /// Language folder, and its [language] DisplayName at the same index.
        /// </summary>
        public static string[] LanguageFiles;
        public static string[] LanguageNames;

        /// <summary>
        /// CreateLanguageData calls ResetMenuString on each of these handles that is not null after
        /// it loads a language.
        /// </summary>
        public static MainForm MainForm_Handle;
        public static ModList ModList_Handle;

        /// <summary>
        /// setup lower-cases every entry, so lookups must compare against lower-case names.
        /// </summary>
        public static string[] ScriptCommand;

        /// <summary>
        /// Its rows are sorted by OriginalText. NounsReplace reads column 0 as the text to find and
        /// column 1 as its replacement.
        /// </summary>
        public static DataTable NounsDictionary;
        /// <summary>
        /// When this is true and the source has more than one word, NounsReplace matches whole
        /// words; otherwise it matches plain substrings. LoadNounsDictionary overwrites it from the
        /// WordType column of Nouns_setting.
        /// </summary>
        public static bool NounsWordType = true;

        /// <summary>
        /// Created on the first TranslateText call and reused by every later call.
        /// </summary>
        public static WebClient webClient;



        /// <summary>
        /// Fills the static fields that the other members read. Any exception from the encoding
        /// lookup onward is swallowed by the catch at the end, so the fields after the failing step
        /// keep their earlier values.
        /// </summary>
        public static void setup()
        {
            // Every data file below is looked up relative to the application base folder.
            string path = AppDomain.CurrentDomain.SetupInformation.ApplicationBase;
            var Setting = Properties.Settings.Default;

            string filePath = Path.Combine(path, "EncodeList.txt");
            if (File.Exists(filePath))
            {
                // Read as UTF-16 (Encoding.Unicode). The text before the first space on a line is
                // its code page; for example, "1252 Latin1" gives 1252.
                EncodeList = File.ReadAllLines(filePath, Encoding.Unicode);
                EncodeListValue = new int[EncodeList.Length];
                int n = 0, piValue;
                foreach (String sLine in EncodeList)
                {
                    // Split(' ') always yields at least one element, so sValue[0] exists even for
                    // an empty line, which then stores -1.
                    var sValue = sLine.Split(' ');
                    if (int.TryParse(sValue[0], out piValue))
                    {
                        EncodeListValue[n] = piValue;
                    }
                    else
                    {
                        EncodeListValue[n] = -1;
                    }
                    n++;
                }
            }
            else
            {
                // Used when EncodeList.txt does not exist: five fixed entries, with their code
                // pages at the same indexes.
                EncodeList = new String[5];
                EncodeListValue = new int[5];

                EncodeList[0] = "932 Japanese 日本語(Shift-JIS)";
                EncodeList[1] = "936 Chinese 中文(PRC GBK)";
                EncodeList[2] = "949 Korean 한국어(HANGUL)";
                EncodeList[3] = "1251 Русский";
                EncodeList[4] = "1252 Latin1";

                EncodeListValue[0] = 932;
                EncodeListValue[1] = 936;
                EncodeListValue[2] = 949;
                EncodeListValue[3] = 1251;
                EncodeListValue[4] = 1252;
            }

            filePath = Path.Combine(path, @"Setting\ScriptCommand.txt");
            if (File.Exists(filePath))
            {
                // Read as ASCII, one command name per line.
                ScriptCommand = File.ReadAllLines(filePath, Encoding.ASCII);
            }
            else
            {
                ScriptCommand = new string[21];
                ScriptCommand[0] = "AppendToName";
                ScriptCommand[1] = "DebugPrint";
                ScriptCommand[2] = "essentialdeathreload";
                ScriptCommand[3] = "FixName";
                ScriptCommand[4] = "FixNameEX";
                ScriptCommand[5] = "Message";
                ScriptCommand[6] = "Messagebox";
                ScriptCommand[7] = "MessageboxEX";
                ScriptCommand[8] = "MessageEX";
                ScriptCommand[9] = "ModName";
                ScriptCommand[10] = "OpenTextInput";
                ScriptCommand[11] = "PrintC";
                ScriptCommand[12] = "PrintToConsole";
                ScriptCommand[13] = "setactorfullname";
                ScriptCommand[14] = "setcellfullname";
                ScriptCommand[15] = "SetName";
                ScriptCommand[16] = "SetNameEX";
                ScriptCommand[17] = "StringMsg";
                ScriptCommand[18] = "StringMsgBox";
                ScriptCommand[19] = "StringSetName";
                ScriptCommand[20] = "StringSetNameEX";
            }
            // Lower-casing in place makes names from the file and from the built-in list compare
            // the same way.
            for (int i = 0; i < ScriptCommand.Length; i++)
            {
                ScriptCommand[i] = ScriptCommand[i].ToLower();
            }
            // ini file check
            #region ini file check
            // Setup.iniのデータをユーザー設定へ引き継ぐ
            if (File.Exists(Path.Combine(path, "setup.ini")))
            {
                // Each non-empty old value is copied into Properties.Settings, and its key is then
                // blanked in setup.ini. A later run therefore finds it empty and does not copy it
                // again.
                INI_RW.IniFile ini_old = new INI_RW.IniFile(Path.Combine(path, "setup.ini"));
                string s_temp;

                // The UI language and the two database paths are copied whenever they are
                // non-empty, without any check on their content.
                string s_thisLanguage = ini_old.IniReadValue("setup", "UI");
                string s_thisOblivionDB = ini_old.IniReadValue("setup", "OblivionDatabase");
                string s_thisFallout3DB = ini_old.IniReadValue("setup", "Fallout3Database");
                if (s_thisLanguage != "")
                {
                    Setting.SelectLanguage = s_thisLanguage;
                    ini_old.IniWriteValue("setup", "UI", "");
                }
                if (s_thisOblivionDB != "")
                {
                    Setting.OblivionDBFile = s_thisOblivionDB;
                    ini_old.IniWriteValue("setup", "OblivionDatabase", "");
                }
                if (s_thisFallout3DB != "")
                {
                    Setting.Fallout3DBFile = s_thisFallout3DB;
                    ini_old.IniWriteValue("setup", "Fallout3Database", "");
                }

                // An encoding moves only if it parses as an integer and appears in
                // EncodeListValue. With the built-in list, "932" matches index 0 and is moved,
                // while a value such as "12345" stays in setup.ini.
                s_temp = ini_old.IniReadValue("setup", "InputEncode");
                if (s_temp != "")
                {
                    int iTemp;
                    if (int.TryParse(s_temp, out iTemp))
                    {
                        for (int i = 0; i < EncodeListValue.Length; i++)
                        {
                            if (EncodeListValue[i] == iTemp)
                            {
                                Setting.InputEncode = iTemp;
                                ini_old.IniWriteValue("setup", "InputEncode", "");
                                break;
                            }
                        }
                    }
                }
                s_temp = ini_old.IniReadValue("setup", "OutputEncode");
                if (s_temp != "")
                {
                    int iTemp;
                    if (int.TryParse(s_temp, out iTemp))
                    {
                        for (int i = 0; i < EncodeListValue.Length; i++)
                        {
                            if (EncodeListValue[i] == iTemp)
                            {
                                Setting.OutputEncode = iTemp;
                                ini_old.IniWriteValue("setup", "OutputEncode", "");
                                break;
                            }
                        }
                    }
                }

                // The translation target and the nouns dictionary file name are copied the same
                // way as the language.
                s_temp = ini_old.IniReadValue("setup", "GoogleTarget");
                if (s_temp != "")
                {
                    Setting.GoogleTtarget = s_temp;
                    ini_old.IniWriteValue("setup", "GoogleTarget", "");
                }
                s_temp = ini_old.IniReadValue("setup", "NounsDictionary");
                if (s_temp != "")
                {
                    Setting.NounsDictionaryFileName = s_temp;
                    ini_old.IniWriteValue("setup", "NounsDictionary", "");
                }
                // Settings are saved once, after all migrated keys are set.
                Setting.Save();
            }
            #endregion
            // Setup setting
            #region DataCreate
            try
            {
                #region Setting
                var LanguageDataPath = Path.Combine(path, @"UI Language");
                // A value of 0 means the system default encoding. Any other value is passed to
                // Encoding.GetEncoding, which throws on an unknown code page and so ends setup
                // through the catch below.
                int iTemp = Setting.InputEncode;
                if (iTemp == 0)
                {
                    InputEncoding = Encoding.Default;
                }
                else
                {
                    InputEncoding = Encoding.GetEncoding(iTemp);
                }
                iTemp = Setting.OutputEncode;
                if (iTemp == 0)
                {
                    OutputEncoding = Encoding.Default;
                }
                else
                {
                    OutputEncoding = Encoding.GetEncoding(iTemp);
                }
                Fallout3 = Setting.Fallout3;
                // Copied before CreateLanguageData runs, because that method loads the file named
                // by SelectLanguage.
                SelectLanguage = Setting.SelectLanguage;
                #endregion
                // get Language ini
                var Dir = new DirectoryInfo(LanguageDataPath);
                // GetFiles throws when the UI Language folder does not exist. The catch then skips
                // the loading of languages, object types and nouns.
                FileInfo[] LangIni = Dir.GetFiles(@"*.ini");
                LanguageFiles = new string[LangIni.Length];
                LanguageNames = new string[LangIni.Length];
                for (int i = 0; i < LangIni.Length; i++)
                {
                    LanguageFiles[i] = LangIni[i].Name;
                    // The path is joined with a literal backslash, which gives the same result as
                    // Path.Combine on Windows.
                    var lang = new INI_RW.IniFile(LanguageDataPath + @"\" + LanguageFiles[i]);
                    LanguageNames[i] = lang.IniReadValue("language", "DisplayName");
                }

                CreateLanguageData();
                // Concatenated straight onto ApplicationBase without Path.Combine.
                string ObjectTypepath = AppDomain.CurrentDomain.SetupInformation.ApplicationBase + @"Setting\ObjectType.ini";
                if (File.Exists(ObjectTypepath))
                {
                    var ObjectTypefile = new INI_RW.IniFile(ObjectTypepath);
                    var sTemps = ObjectTypefile.ReadSection(@"ObjectType");
                    if (sTemps.Length > 0)
                    {
                        ObjectType = new StrIndex();
                        for (int i = 0; i < sTemps.Length; i++)
                        {
                            // Each line is key=value, and only a value of "true" in any case is
                            // kept. For example, "Book = True" stores Book as "true" and "Book=no"
                            // stores an empty string; lines without '=' are skipped.
                            var eqPos = sTemps[i].IndexOf('=');
                            if (eqPos > -1)
                            {
                                string sKey = sTemps[i].Substring(0, eqPos).Trim();
                                string sValue = sTemps[i].Substring(eqPos + 1, sTemps[i].Length - eqPos - 1).Trim();
                                if (sValue.ToLower() == "true")
                                {
                                    ObjectType[sKey] = "true";
                                }
                                else
                                {
                                    ObjectType[sKey] = "";
                                }
                            }
                        }
                    }
                    else
                    {
                        // An empty section, like a file that does not exist, turns the
                        // UseObjectTypeINI setting off and saves it.
                        Setting.UseObjectTypeINI = false;
                        Setting.Save();
                    }
                }
                else
                {
                    Setting.UseObjectTypeINI = false;
                    Setting.Save();
                }
                LoadNounsDictionary();
            }
            catch
            {
                // LanguageFileがない可能性があるので、何もしない
            }
            #endregion
        }



        /// <summary>
        /// Returns true when the file named by NounsDictionaryFileName exists in the Nouns
        /// Dictionary folder and was read, even if it holds no Nouns table. A false result leaves
        /// NounsDictionary and NounsWordType unchanged. An empty file name makes the path equal to
        /// the folder, which File.Exists reports as false.
        /// </summary>
        public static bool LoadNounsDictionary()
        {
            string fullPath = AppDomain.CurrentDomain.SetupInformation.ApplicationBase;
            var Setting = Properties.Settings.Default;

            string path = Path.Combine(fullPath, @"Nouns Dictionary");
            string filename = Path.Combine(path, Setting.NounsDictionaryFileName);
            if (Directory.Exists(path) && File.Exists(filename))
            {
                DataSet ds = new DataSet();
                // The file is opened read-only with FileShare.Read, so other readers may still
                // have it open.
                using (FileStream fs = new FileStream(filename, FileMode.Open, FileAccess.Read, FileShare.Read))
                {
                    XmlTextReader xmlReader = new XmlTextReader(fs);
                    // XMLからDataSetにデータをインポート
                    ds.ReadXml(xmlReader, XmlReadMode.ReadSchema);
                    xmlReader.Close();
                }
                // DataSetの中からDataTableを取得
                if (ds.Tables["Nouns"] != null && ds.Tables["Nouns"].Rows.Count > 0)
                {
                    // Copy detaches the table from the DataSet. Sorting through a view and calling
                    // ToTable yields a new table in OriginalText order.
                    var view = new DataView(ds.Tables["Nouns"].Copy());
                    view.Sort = "OriginalText";
                    NounsDictionary = view.ToTable();
                }
                if (ds.Tables["Nouns_setting"] != null && ds.Tables["Nouns_setting"].Rows.Count > 0)
                {
                    // Only the first row of Nouns_setting is read. WordType becomes true only when
                    // its text is "true" in any case; anything else, DBNull included, gives false.
                    var dr_Setting = ds.Tables["Nouns_setting"].Rows[0];
                    if (dr_Setting["WordType"].ToString().ToLower() == "true")
                    {
                        NounsWordType = true;
                    }
                    else
                    {
                        NounsWordType = false;
                    }
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// Loads the file named by SelectLanguage from the UI Language folder into a new
        /// LanguageData, saves the choice if it differs from the settings, and refreshes the menus
        /// of the registered forms. Callers set SelectLanguage first. An empty SelectLanguage
        /// combines to the folder itself, which File.Exists rejects, so it takes the else branch.
        /// </summary>
        public static void CreateLanguageData()
        {
            var Setting = Properties.Settings.Default;

            string path = AppDomain.CurrentDomain.SetupInformation.ApplicationBase;
            var LanguageDataPath = Path.Combine(path, @"UI Language");
            // If the selected language file does not exist, the selection is cleared and
            // LanguageData keeps its earlier contents, at first an empty table that gives each key
            // back as it is.
            if (File.Exists(Path.Combine(LanguageDataPath, SelectLanguage)))
            {
                var lang = new INI_RW.IniFile(Path.Combine(LanguageDataPath, SelectLanguage));
                var sTemps = lang.ReadSection("string");

                // Using a new table means keys from a previously loaded language do not carry
                // over.
                LanguageData = new StrIndex();
                for (int i = 0; i < sTemps.Length; i++)
                {
                    // Parsed the same way as ObjectType: "strOK = OK " stores key "strOK" with
                    // value "OK", both trimmed. Lines without '=' are ignored.
                    var eqPos = sTemps[i].IndexOf('=');
                    if (eqPos > -1)
                    {
                        string sKey = sTemps[i].Substring(0, eqPos).Trim();
                        string sValue = sTemps[i].Substring(eqPos + 1, sTemps[i].Length - eqPos - 1).Trim();
                        LanguageData[sKey] = sValue;
                    }
                }
                // The setting is saved only when the value differs from the stored one.
                if (Setting.SelectLanguage != SelectLanguage)
                {
                    Setting.SelectLanguage = SelectLanguage;
                    Setting.Save();                        
                }
                // Each handle is checked because either one may be unset when this runs.
                if (ModList_Handle != null)
                {
                    ModList_Handle.ResetMenuString();
                }
                if (MainForm_Handle != null)
                {
                    MainForm_Handle.ResetMenuString();
                }
            }
            else
            {
                SelectLanguage = "";
            }
        }

        // Debug
        #region Debug

        public static void DebugLog(Object log)
        {
            // Returns at once unless the Fallout3 flag is true.
            if (!Fallout3)
            {
                return;
            }
            // Appends to DebugLog.txt in the current working directory as UTF-16, using "c:" when
            // that directory string is empty. The file is opened and closed on each call.
            string logDir = Directory.GetCurrentDirectory();

            if (logDir == "")
            {
                logDir = "c:";
            }
            StreamWriter sw = new StreamWriter(logDir + @"\DebugLog.txt", true, Encoding.Unicode);
            sw.WriteLine(log.ToString());
            sw.Close();
        }
        #endregion
        // Log処理
        #region LogOption
        public static void WriteLog(String log)
        {
            // Follows the same pattern as DebugLog but runs unconditionally, appending to
            // ApplyLog.txt.
            string logDir = Directory.GetCurrentDirectory();

            if (logDir == "")
            {
                logDir = "c:";
            }
            StreamWriter sw = new StreamWriter(logDir + @"\ApplyLog.txt", true, Encoding.Unicode);
            sw.WriteLine(log);
            sw.Close();
        }

        /// <summary>
        /// Starts a new run: clears the pool, the script list and the count, and records status in
        /// LogStatus.
        /// </summary>
        public static void SetLog(String status)
        {
            logpool = new StringBuilder();
            LogStatus = status;
            ScriptLog = new List<string>();
            LogCount = 0;
        }
        /// <summary>
        /// Each script entry also raises LogCount, which feeds the count that SaveLog reports.
        /// </summary>
        public static void AddScriptLog(String script_log)
        {
            ScriptLog.Add(script_log);
            LogCount++;
        }

        /// <summary>
        /// Creates the pool if SetLog was never called. Each entry ends with CRLF.
        /// </summary>
        public static void PushLog(String log)
        {
            if (logpool == null)
            {
                logpool = new StringBuilder();
            }
            logpool.Append(log + "\r\n");
            LogCount++;
        }

        /// <summary>
        /// Returns "" and changes nothing when no pool exists. Otherwise it builds a summary from
        /// LanguageData strings, may write the pooled text to a .log file, and resets logpool,
        /// ScriptLog and LogCount. Writing and script listing happen only when the pool has text
        /// and cancel is false.
        /// </summary>
        public static string SaveLog(string Logpath, bool cancel)
        {
            if (logpool == null)
            {
                return "";
            }
            string log = "";
            string change_set = "";
            var Setting = Properties.Settings.Default;
            if (logpool.Length > 0 && !cancel)
            {
                string path = Setting.LogPath;
                string nowfilename = Path.GetFileName(Logpath);
                // When the LogPath setting is empty or is not a folder, the log goes beside the
                // plugin as Logpath + ".log". Otherwise it goes into that folder under the
                // plugin's file name; for example, Logpath "Mods\a.esp" with LogPath "Logs" gives
                // "Logs\a.esp.log".
                if (path == "" || !Directory.Exists(path))
                {
                    path = Logpath + ".log";
                }
                else
                {
                    path = Path.Combine(path, nowfilename + ".log");
                }
                // Appends the path, the pooled lines and a timestamp with the output encoding
                // name, as UTF-16. This step is skipped when OutputPluginLog is off.
                if (Setting.OutputPluginLog)
                {
                    StreamWriter sw = new StreamWriter(path, true, Encoding.Unicode);

                    sw.WriteLine(path + "\r\n");
                    sw.WriteLine(logpool.ToString());
                    sw.WriteLine("Update : " + DateTime.Now.ToString() + "Output Encode=" + OutputEncoding.EncodingName);
                    sw.Close();
                }

                // Script names are sorted, and each is written on its own line as "  <name >".
                ScriptLog.Sort();
                foreach (var scriptlog in ScriptLog)
                {
                    change_set = change_set + "  <" + scriptlog + " >\r\n";
                }
            }

            if (!cancel)
            {
                if (change_set.Length > 0)
                {
                    log = log + " " + LanguageData["strScriptHasChange"] +"\r\n" + change_set;
                }
                // strChangedRecords is a format string that receives LogCount - 1. For example,
                // three PushLog calls and one AddScriptLog give LogCount 4, so 3 is formatted in.
                log = log + " " + String.Format(LanguageData["strChangedRecords"], LogCount - 1) + "\r\n";
            }
            else
            {
                // When cancelled, only the no-change message is returned, and the pool is not
                // written.
                log = log + " " + LanguageData["strPluginNoChange"] + "\r\n";
            }
            // This reset runs on every path once a pool exists, whether or not the run was
            // cancelled.
            logpool = new StringBuilder();
            ScriptLog = new List<string>();
            LogCount = 0;

            return log;
        }
        #endregion

        /// <summary>
        /// Returns the game's Data folder, built from the "Installed Path" value under HKLM. It
        /// tries the SOFTWARE key first and then the Wow6432Node key, with the game key chosen by
        /// the Fallout3 flag. It returns "" when neither key exists. If the value itself is absent,
        /// GetValue gives null and ToString throws, so the catch returns "".
        /// </summary>
        public static string InstallPath()
        {
            string Currentpath = "";
            try
            {

                Microsoft.Win32.RegistryKey reg = Microsoft.Win32.Registry.LocalMachine;
                if (!Fallout3)
                {
                    //Oblivion
                    //32bit系
                    reg = reg.OpenSubKey(@"SOFTWARE\Bethesda Softworks\Oblivion", false);
                    if (reg != null)
                    {
                        Currentpath = reg.GetValue("Installed Path").ToString();
                        Currentpath = Path.Combine(Currentpath,@"Data");
                    }
                    else
                    {//64bit系
                        reg = Microsoft.Win32.Registry.LocalMachine;
                        reg = reg.OpenSubKey(@"SOFTWARE\Wow6432Node\Bethesda Softworks\Oblivion", false);
                        if (reg != null)
                        {
                            Currentpath = reg.GetValue("Installed Path").ToString();
                            Currentpath = Path.Combine(Currentpath, @"Data");
                        }
                    }
                }
                else
                {
                    //Fallout3
                    //32bit系
                    reg = reg.OpenSubKey(@"SOFTWARE\Bethesda Softworks\Fallout3", false);
                    if (reg != null)
                    {
                        Currentpath = reg.GetValue("Installed Path").ToString();
                        Currentpath = Path.Combine(Currentpath, @"Data");
                    }
                    else
                    {//64bit系
                        reg = Microsoft.Win32.Registry.LocalMachine;
                        reg = reg.OpenSubKey(@"SOFTWARE\Wow6432Node\Bethesda Softworks\Fallout3", false);
                        if (reg != null)
                        {
                            Currentpath = reg.GetValue("Installed Path").ToString();
                            Currentpath = Path.Combine(Currentpath, @"Data");
                        }
                    }
                }
                return Currentpath;
            }
            catch
            {
                return Currentpath;
            }
        }

        /// <summary>
        /// Returns null unless the script is non-empty and contains both a double quote and a
        /// semicolon. Otherwise it returns the text with everything from the first ';' on each line
        /// removed.
        /// </summary>
        public static string ScriptCutNote(string script_text)
        {
            if (script_text == "")
            {
                return null;
            }
            /// Coment欄で""が使われている場合
            if (!script_text.Contains("\""))
            {
                return null;
            }
            /// Coment欄を危険視
            if (!script_text.Contains(";"))
            {
                return null;
            }

            // Splitting on both '\r' and '\n' turns each CRLF into an extra empty element. So
            // "a;x\r\nb" gives "a", "" and "b", each then followed by a newline.
            var texts = script_text.Split('\r', '\n');

            StringBuilder result = new StringBuilder("");
            foreach (string text in texts)
            {
                int k = text.IndexOf(';');
                if (k > -1)
                {
                    result.AppendLine(text.Substring(0, k));
                }
                else
                {
                    result.AppendLine(text);
                }
            }
            return result.ToString();// 新scriptテキストの帰還
        }

        /// <summary>
        /// Downloads the page as UTF-8 and returns the text after the tag holding "id=result_box",
        /// up to the next "&lt;/div", with four HTML entities decoded. It returns "" when a marker
        /// is not found or the download throws.
        /// </summary>
        public static string TranslateText(string input)
        {
            var Setting = Properties.Settings.Default;
            // The input is UTF-8 percent-encoded; its letters keep their case.
            string temp = HttpUtility.UrlEncode(input, Encoding.GetEncoding("utf-8"));
            // GoogleURL is a format string: {0} receives the source language, {1} the target
            // language and {2} the encoded text.
            string url = string.Format(Setting.GoogleURL, Setting.GoogleTsource, Setting.GoogleTtarget, temp);
            if (webClient == null)
            {
                webClient = new WebClient();
            }
            webClient.Encoding = Encoding.UTF8;
            try
            {
                string ret = webClient.DownloadString(url);
                // 変換結果を抽出する
                int ResultStart = ret.IndexOf("id=result_box");
                if (ResultStart > -1)
                {
                    // Moves to just past the '>' that closes the tag containing id=result_box.
                    ResultStart = ret.IndexOf('>', ResultStart) + 1;
                    if (ResultStart > -1)
                    {
                        ret = ret.Substring(ResultStart);
                        int ResultEnd = ret.IndexOf("</div");
                        if (ResultEnd > -1)
                        {
                            ret = ret.Substring(0, ResultEnd);
                            // Only these four entities are turned back into characters; any other
                            // entity stays as it is.
                            ret = ret.Replace("&lt;", "<");
                            ret = ret.Replace("&gt;", ">");
                            ret = ret.Replace("&quot;", "\"");
                            ret = ret.Replace("&#039;", "'");
                            return ret;
                        }
                        else
                        {
                            return "";	// 変換できなかった場合は空文字列
                        }
                    }
                    else
                    {
                        return "";
                    }
                }
                else
                {
                    return "";
                }
            }
            catch
            {
                return "";
            }
        }

        /// <summary>
        /// Applies each dictionary row to source in row order, so a later row sees text already
        /// changed by earlier ones. It returns whether source differs from its starting value.
        /// NounsDictionary must already be loaded.
        /// </summary>
        public static bool NounsReplace(ref string source)
        {
            /// 20120428 ユーザーと意見交換の結果
            /// 単独語句の場合は部分一致で置換を進める。
            /// 複数語句の場合は部分一致かつ語順も一致していた場合に置換する。
            /// 例：置換候補「Dark Connection」
            /// 単独語句の場合
            ///  ・「Dark」に部分一致している「Darkwood」内の「Dark」を置き換える。
            ///  ・source内の「Dark Connection」の文字列は置き換える。
            ///  ・source内の文字列で「Dark」が文字としていない場合置き換えない（特殊なケース）。
            /// 複数語句の場合
            ///  ・語彙を分解しスペースにより１つもしくは、複数語句で構成される場合、
            ///   候補文字列に含まれている語句かつ語順も一致しているものを置き換える。
            ///  ・「Dark Connection」の場合、「Dark」の単独語句は置き換わらない。
            var oldsource = source;
            // Counts runs of word characters. "Dark Connection" has two, so word mode can apply,
            // while a single word such as "Darkwood" always uses the substring branch.
            var MC_source = System.Text.RegularExpressions.Regex.Matches(source, @"(\w+)");
            if (NounsWordType && MC_source.Count > 1)
            {
                foreach (DataRow dr in NounsDictionary.Rows)
                {
                    // A one-word entry is replaced, ignoring case, where it starts at a word
                    // boundary and no word character follows it. For example, "dark" to "X" turns
                    // "Dark Woods" into "X Woods" but leaves "Darkwood" as it is. Entries of
                    // several words go to NounsReplace_sub.
                    var search_text = dr[0].ToString().Trim();
                    if (search_text != "")
                    {
                        // 置換候補の語句を検知できる再配列に変換 
                        var MC_search_text = System.Text.RegularExpressions.Regex.Matches(search_text, @"(\w+)");
                        // 置換候補が単独であれば、source内の文字列に含まれていれば置換
                        if (MC_search_text.Count == 1)
                        {
                            // 置換候補が単独の場合は、文字列内の文字列に対して全体的に部分一致チェック
                            // The entry is matched as literal text, also as the last word, and a '$' in
                            // the replacement is kept as it is.
                            source = System.Text.RegularExpressions.Regex.Replace(source, @"\b" + System.Text.RegularExpressions.Regex.Escape(search_text) + @"(?!\w)", dr[1].ToString().Trim().Replace("$", "$$"), System.Text.RegularExpressions.RegexOptions.IgnoreCase);
                        }
                        else
                        {
                            // 置換候補が複数語句で構成している場合                            
                            NounsReplace_sub(ref source, MC_search_text, search_text, dr[1].ToString().Trim());
                        }
                    }
                }
                // Returns false when no row changed the text.
                if (oldsource == source)
                {
                    return false;
                }
            }
            else
            {
                // Substring mode replaces only the first occurrence of each entry, ignoring case.
                // For example, "dark" to "X" turns "Darkwood dark" into "Xwood dark".
                foreach (DataRow dr in NounsDictionary.Rows)
                {
                    var search_text = dr[0].ToString().Trim();
                    if (search_text != "")
                    {
                        // source内の置換候補と部分一致しているか探索
                        int search_index = source.IndexOf(search_text, StringComparison.OrdinalIgnoreCase);
                        if (search_index > -1)
                        {
                            bool coversSource = false;
                            source = source.Remove(search_index, search_text.Length);
                            // If removing the entry leaves only whitespace, the entry covered the
                            // whole source. The replacement is then inserted and the method
                            // returns true at once, so no later row is applied; " Dark " with
                            // "Dark" to "X" gives " X ".
                            if (source.Trim() == "")
                            {
                                coversSource = true;
                            }
                            source = source.Insert(search_index, dr[1].ToString().Trim());
                            if (coversSource)
                            {
                                return true;
                            }
                        }
                    }
                }
                if (oldsource == source)
                {
                    return false;
                }
            }
            // Reached only when the text changed.
            return true;
        }

        /// <summary>
        /// Replaces each run of consecutive source words that equals the entry's words, ignoring
        /// case. The replaced span runs from the first word's start to the last word's end, so the
        /// separators inside it are replaced too. Returns at once when the entry has more words
        /// than the source.
        /// </summary>
        private static void NounsReplace_sub(ref string source, System.Text.RegularExpressions.MatchCollection search_matches, string search, string replace)
        {
            var MC_source = System.Text.RegularExpressions.Regex.Matches(source, @"(\w+)");
            if (search_matches.Count > MC_source.Count)
            {
                return;
            }
            int count = 0;
            // The word positions come from the text before any replacement. shift is how far the
            // text after the last replaced span has moved, and words before last_end lie inside a
            // span already replaced.
            int shift = 0;
            int last_end = 0;
            foreach (System.Text.RegularExpressions.Match match in MC_source)
            {
                // count is the index of match in MC_source, so MC_source[count + i] is the i-th
                // word after it. Words before last_end cannot start a new match.
                if (match.Index >= last_end && search_matches[0].Value.ToLower() == match.Value.ToLower())
                {
                    int index_start = match.Index;
                    int index_end = 0;
                    bool flag = true;
                    for (int i = 1; i < search_matches.Count; i++)
                    {
                        // Running out of source words before the entry is fully matched rejects
                        // this starting word.
                        if (MC_source.Count <= count + i)
                        {
                            flag = false;
                            break;
                        }
                        else
                        {
                            if (search_matches[i].Value.ToLower() != MC_source[count + i].Value.ToLower())
                            {
                                flag = false;
                                break;
                            }
                        }
                        // Records the end of the last word matched so far; after the loop it marks
                        // the end of the span.
                        index_end = MC_source[count + i].Index + MC_source[count + i].Length;
                    }
                    if (flag)
                    {
                        // When the match spans the whole source, the text becomes just the
                        // replacement and the loop stops.
                        if (index_start == 0 && index_end == source.Length)
                        {
                            source = replace;
                            break;
                        }
                        else
                        {
                            // For example, in "the dark connection here" with "Dark Connection" to
                            // "DC", the words start at 0, 4, 9 and 20. The match gives index_start
                            // 4 and index_end 19, so 15 characters are replaced by "DC", shift
                            // becomes -13 and last_end becomes 19.
                            source = source.Remove(index_start + shift, index_end - index_start);
                            source = source.Insert(index_start + shift, replace);
                            shift += replace.Length - (index_end - index_start);
                            last_end = index_end;
                        };
                    }
                }
                count++;
            }
        }
    }
}
