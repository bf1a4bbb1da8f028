/*
 * Writes an NPC's dialogue from a loaded plugin tree to a quoted, comma-separated text file, one
 * row per response. Export handles a single NPC. ExportAll loops over every item in the NPC_ group
 * and writes one file per NPC, named after it. For each NPC, race and gender are first stored in
 * fields. Then each topic under the DIAL top group is walked, and each INFO record under it is
 * parsed. Only records whose CTDA condition with function 72 carries the NPC's form id add rows to
 * the shared output string. That string is written only if it grew beyond the header.
 */
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Data;
using System.Resources;
using TES4Plugin;

namespace TES_4_Translator
{
	/// <summary>
	/// Keeps per-NPC state in fields between calls, so an instance can run only one export at a
	/// time.
	/// </summary>
	internal class DialogExport
	{
		#region Variables
		private TreeNode treeNode = null;
		private string output = "";
		/// <summary>
		/// Compared against an 8-digit lowercase hex string. With the second constructor it stays
		/// null until ExportAll sets it, so Export alone matches no records.
		/// </summary>
		private string npcFormId = null;
		private string raceName = "";
		private string gender = "";
		private TreeNode startNode = null;
		private TreeNode npcNode = null;
		private StreamWriter outputFile = null;
		private string activeDialog;
		private string activeDialogEditorId = null;
		private DataTable dt;
		private ResourceManager rm;
		#endregion
		#region Constructor
		public DialogExport(TreeNode TreeNode, string NpcFormId, DataSet BasisDs)
		{
			treeNode = TreeNode;
			npcFormId = NpcFormId;
			// Tables returns null when no "Basic" table exists; GetNpcRace skips that fallback in
			// this case.
			dt = BasisDs.Tables["Basic"];
			rm = new ResourceManager("TES_4_Translator.Strings", this.GetType().Assembly);
		}
		public DialogExport(TreeNode TreeNode, DataSet BasisDs)
		{
			treeNode = TreeNode;
			dt = BasisDs.Tables["Basic"];
			rm = new ResourceManager("TES_4_Translator.Strings", this.GetType().Assembly);
		}
		#endregion
		#region Public stuff
		/// <summary>
		/// Returns true even when there is no NPC group or no file was written. Two NPCs whose
		/// cleaned names are equal write to the same path, and the later one overwrites the
		/// earlier.
		/// </summary>
		public bool ExportAll(string ThisFolder)
		{
			FindNpcNode(treeNode, "NPC_");
			FindStartNode(treeNode, "DIAL Top Group");

			if (npcNode != null)
			{
				TesTreeNode thisNode = (TesTreeNode)npcNode.Tag;
				string cleanedName;
				string path;
				foreach (TesListViewItem item in thisNode.TesListViewItems)
				{
					npcFormId = item.FormId.ToLower();    // Set the formid of the current npc
					cleanedName = CleanNpcName(item.OriginalText);
					path = Path.Combine(ThisFolder, cleanedName + ".txt");
					// Cleared for each NPC so rows from the previous NPC do not carry into the
					// next file.
					output = "";
					GetNpcRace(item);
					GetNpcGender(item);
					ExportNpc(path);
				}
			}
			return true;
		}

		/// <summary>
		/// Returns false, and creates no file, when no response matched the NPC.
		/// </summary>
		public bool Export(string FileName, TesListViewItem ThisNpc)
		{
			FindStartNode(treeNode, "DIAL Top Group");
			output = "";
			GetNpcRace(ThisNpc);
			GetNpcGender(ThisNpc);
			return ExportNpc(FileName);
		}
		#endregion
		#region Private stuff

		/// <summary>
		/// Reads the first four bytes of ACBS as flags; bit 0 set means "F". If there is no ACBS
		/// subrecord, the result is "M".
		/// </summary>
		private void GetNpcGender(TesListViewItem ThisNpc)
		{
			bool isFemale = false;
			foreach (TES4Plugin.SubRecord sr in ThisNpc.MyRecord.SubRecords)
			{
				if (sr.Name == "ACBS")
				{
					BinaryReader br = new BinaryReader(new MemoryStream(sr.GetData()));
					int flags = br.ReadInt32();
					isFemale = (flags & 1) > 0;
					break;
				}
			}
			if (isFemale)
			{
				gender = "F";
			}
			else
			{
				gender = "M";
			}
		}

		/// <summary>
		/// Matches the RNAM form id against the plugin's RACE group first, then the Basic table if
		/// there is one; raceName stays empty when neither has it.
		/// </summary>
		private void GetNpcRace(TesListViewItem ThisNpc)
		{
			// Stays 0 when there is no RNAM, so the lookups search for "00000000".
			int raceFormId = 0;
			raceName = "";
			// get the race
			foreach (TES4Plugin.SubRecord subRecord in ThisNpc.MyRecord.SubRecords)
			{
				if (subRecord.Name == "RNAM")
				{
					BinaryReader br = new BinaryReader(new MemoryStream(subRecord.GetData()));
					raceFormId = br.ReadInt32();
					break;
				}
			}
			// get the nodes
			TreeNode raceNode = GetNode("RACE");
			TesTreeNode thisNode;
			if (raceNode != null)
			{
				thisNode = (TesTreeNode)raceNode.Tag;
				foreach (TesListViewItem item in thisNode.TesListViewItems)
				{
					// Form ids are compared as 8-digit hex, e.g. 0x00023FE3 becomes "00023fe3".
					if (item.FormId.ToLower() == raceFormId.ToString("x8").ToLower())
					{
						raceName = item.OriginalText;
						break;
					}
				}
			}
			// if not found then go through the dt
			if (raceName == "" && dt != null)
			{
				// Looks up the row by its FormID column and takes the name from the second column.
				string findText = "FormID = '" + raceFormId.ToString("x8") + "'";
				DataRow[] thisRow = dt.Select(findText);
				if (thisRow.Length > 0)
				{
					DataRow thisDr = thisRow[0];
					raceName = thisDr[1].ToString();
				}
			}
		}

		/// <summary>
		/// Matches by substring on direct children only, and returns the first match or null.
		/// </summary>
		private TreeNode GetNode(string NodeName)
		{
			TreeNode tn = null;
			foreach (TreeNode node in treeNode.Nodes)
			{
				if (node.Text.Contains(NodeName))
				{
					tn = node;
					break;
				}
			}
			return tn;
		}

		/// <summary>
		/// Returns "" when there is no QUST group or no match; the id column is then left empty.
		/// </summary>
		private string GetQuestEditorId(string QuestFormId)
		{
			string quest = "";
			TreeNode tn = GetNode("QUST");
			if (tn != null)
			{
				TesTreeNode thisNode = (TesTreeNode)tn.Tag;
				foreach (TesListViewItem item in thisNode.TesListViewItems)
				{
					if (item.FormId.ToLower() == QuestFormId.ToLower())
					{
						quest = item.EditorID;
						break;
					}
				}
			}
			return quest;
		}

		private bool ExportNpc(string FileName)
		{
			string header = rm.GetString("strDialogHeader") + Environment.NewLine;
			output += header;
			ProcessDialNodes();
			// Output grows past the header only if ProcessRecord appended at least one row.
			if (output.Length > header.Length)
			{
				// Overwrites any existing file (append is false) and uses the system default
				// encoding.
				outputFile = new StreamWriter(FileName, false, System.Text.Encoding.Default);
				outputFile.Write(output);
				outputFile.Close();
				return true;
			}
			else
			{
				return false;
			}
		}

		/// <summary>
		/// Walks startNode, when the plugin has a DIAL top group. Each child is a topic whose first
		/// item supplies the topic text and editor id for every response under it.
		/// </summary>
		private void ProcessDialNodes()
		{
			if (startNode == null)
			{
				return;
			}
			foreach (TreeNode tn in startNode.Nodes)
			{
				TesTreeNode thisNode = (TesTreeNode)tn.Tag;
				activeDialog = thisNode.TesListViewItems[0].OriginalText;
				activeDialogEditorId = thisNode.TesListViewItems[0].EditorID;
				ProcessInfoRecords(tn);
			}
		}

		private void ProcessInfoRecords(TreeNode thisNode)
		{
			string[] translations;
			TesTreeNode tn;
			foreach (TreeNode child in thisNode.Nodes)
			{
				tn = (TesTreeNode)child.Tag;
				// Holds one translation per list item, in the same order as the parsed responses.
				translations = new string[tn.TesListViewItems.Count];
				for (int i = 0; i < tn.TesListViewItems.Count; i++)
				{
					translations[i] = tn.TesListViewItems[i].TranslatedText;
				}
				// Only the first item's record is parsed. The item count sets how many responses
				// are output.
				ProcessRecord(tn.TesListViewItems[0].MyRecord, tn.TesListViewItems.Count,
					translations, tn.TesListViewItems[0].FormId);
			}
		}

		private void ProcessRecord(TES4Plugin.Record ThisRecord, int NumberOfResponses, string[] Translations,
				string InfoFormId)
		{
			BinaryReader br = null;
			// responses
			int[] emotionType = new int[NumberOfResponses];
			int[] emotionValue = new int[NumberOfResponses];
			int[] responseNumber = new int[NumberOfResponses];
			string[] responseText = new string[NumberOfResponses];
			int textCount = 0; int resCount = 0; int questFormId = 0; int conditionNpcFormId = 0;

			string questEditorId = "";
			string infoEditorId = "";
			string responseDataEditorId = "";
			int conditionFunction;
			int conditionParameter = 0;
			string formId;
			int key; string wholeOutput;
			// TRDT and NAM1 are counted separately, so the i-th TRDT is paired with the i-th NAM1
			// text.
			foreach (SubRecord sr in ThisRecord.SubRecords)
			{
				switch (sr.Name)
				{
					case "QSTI":
						br = new BinaryReader(new MemoryStream(sr.GetData()));
						questFormId = br.ReadInt32();
						break;
					// Skips one byte, three bytes and a float before the function id and first
					// parameter, then reads two trailing ints. If several conditions use function
					// 72, the last one wins.
					case "CTDA":
						br = new BinaryReader(new MemoryStream(sr.GetData()));
						br.ReadByte();
						br.ReadBytes(3);
						br.ReadSingle();
						conditionFunction = br.ReadInt32();
						conditionParameter = br.ReadInt32();
						if (conditionFunction == 72)
						{
							conditionNpcFormId = conditionParameter;
						}
						br.ReadInt32(); br.ReadInt32();
						break;
					// Reads emotion type and value, skips four bytes, then reads a one-byte
					// response number.
					case "TRDT":
						br = new BinaryReader(new MemoryStream(sr.GetData()));
						emotionType[resCount] = br.ReadInt32();
						emotionValue[resCount] = br.ReadInt32();
						br.ReadBytes(4);
						responseNumber[resCount] = br.ReadByte();
						br.ReadBytes(3);
						resCount++;
						break;
					case "NAM1":
						responseText[textCount] = sr.GetStrData();
						textCount++;
						break;
				}
			}
			// A record with no function-72 condition yields "00000000".
			formId = conditionNpcFormId.ToString("x8");
			if (formId == npcFormId)
			{
				questEditorId = GetQuestEditorId(questFormId.ToString("x8"));
				// Forces the first two hex digits to "00", e.g. "01000abc" becomes "00000abc".
				infoEditorId = "00" + InfoFormId.Substring(2);
				responseDataEditorId = "";
				for (key = 0; key < NumberOfResponses; key++)
				{
					if (questEditorId != "")
					{
						// Example: quest "MQ01", topic "GREETING", info "00000abc", response 1
						// gives "MQ01_GREETING_00000abc_1".
						responseDataEditorId = questEditorId + "_" + activeDialogEditorId + "_" + infoEditorId + "_" +
							     responseNumber[key].ToString();
					}
					// A quote inside a field is doubled, so that it stays inside its quoted field.
					wholeOutput = "\"" + raceName.Replace("\"", "\"\"") + "\",\"" + gender + "\",";
					// Only the first row of a record names the topic; later rows carry an empty
					// quoted field.
					if (key == 0)
					{
						wholeOutput += "\"" + activeDialog.Replace("\"", "\"\"") + "\",";
					}
					else
					{
						wholeOutput += "\"\",";
					}
					// A null response text or translation turns into an empty quoted field through
					// ?. and string concatenation. The emotion and value columns are unquoted.
					wholeOutput = wholeOutput + GetEmotionType(emotionType[key]) + "," +
						   emotionValue[key].ToString() + ",\"" +
						   responseText[key]?.Replace("\"", "\"\"") + "\",\"" +
						   Translations[key]?.Replace("\"", "\"\"") + "\",\"" +
						   responseDataEditorId + "\"" + Environment.NewLine;
					output += wholeOutput;
					responseDataEditorId = "";
				}
			}
		}

		/// <summary>
		/// Any value outside 0 to 6 is also reported as "Neutral".
		/// </summary>
		private string GetEmotionType(int intEmotionType)
		{
			switch (intEmotionType)
			{
				case 0:
					return "Neutral";
				case 1:
					return "Anger";
				case 2:
					return "Disgust";
				case 3:
					return "Fear";
				case 4:
					return "Sad";
				case 5:
					return "Happy";
				case 6:
					return "Surprise";
				default:
					return "Neutral";
			}
		}

		/// <summary>
		/// Replaces each character not allowed in a file name with '_', e.g. "Day/Night Guard"
		/// becomes "Day_Night Guard".
		/// </summary>
		private string CleanNpcName(string NpcName)
		{
			string cleanedString = NpcName;
			char[] invalidChars = System.IO.Path.GetInvalidFileNameChars();
			for (int i = 0; i < invalidChars.Length; i++)
			{
				cleanedString = cleanedString.Replace(invalidChars[i], '_');
			}
			return cleanedString;
		}

		/// <summary>
		/// Searches direct children only; if no child matches, startNode keeps its previous value,
		/// which is null at first.
		/// </summary>
		private void FindStartNode(TreeNode thisNode, string nodeName)
		{
			foreach (TreeNode child in thisNode.Nodes)
			{
				if (child.Text.Contains(nodeName))
				{
					startNode = child;
					break;
				}
			}
		}
		private void FindNpcNode(TreeNode thisNode, string nodeName)
		{
			foreach (TreeNode child in thisNode.Nodes)
			{
				if (child.Text.Contains(nodeName))
				{
					npcNode = child;
					break;
				}
			}
		}
		#endregion
	}
}
