/*
 * Maps four-letter plugin record codes to per-type translate switches and to readable names, finds
 * the game's Data folder from the registry, and detects and highlights script text containing five
 * message or naming commands. The settings object is stored once at construction and read on every
 * NeedsTranslation call, so later changes to its flags take effect immediately.
 * DoesScriptNeedsTranslation and HighLightMessage use the same five keywords. The first is a plain
 * case-insensitive substring test on a string. The second does whole-word searches inside a
 * RichTextBox and changes its formatting and selection.
 */
using System;
using Microsoft.Win32;
using System.IO;
using System.Data;
using System.Windows.Forms;
using System.Drawing;
using DifferenceEngine;

namespace TES_4_Translator
{
	class CommonFunctions
	{
		#region Variables
		/// <summary>
		/// Held by reference, not copied; every NeedsTranslation result comes from the flag values
		/// at call time.
		/// </summary>
		private Properties.Settings s;
		#endregion

		#region constructor
		public CommonFunctions(Properties.Settings Settings)
		{
			s = Settings;
		}
		#endregion

		#region Public
		/// <summary>
		/// Returns the matching Translate flag from settings. The match is exact and
		/// case-sensitive, so "achr", a null code, or any code not listed falls to default and
		/// counts as not needing translation.
		/// </summary>
		public bool NeedsTranslation(string RecordType)
		{
			switch (RecordType)
			{
				case "ACHR":
					return s.TranslateAchr;
				case "ACRE":
					return s.TranslateAcre;
				case "ACTI":
					return s.TranslateActi;
				case "ALCH":
					return s.TranslateAlch;
				case "AMMO":
					return s.TranslateAmmo;
				case "ANIO":
					return s.TranslateAnio;
				case "APPA":
					return s.TranslateAppa;
				case "ARMO":
					return s.TranslateArmo;
				case "BOOK":
					return s.TranslateBook;
				case "BSGN":
					return s.TranslateBsgn;
				case "CELL":
					return s.TranslateCell;
				case "CLAS":
					return s.TranslateClas;
				case "CLMT":
					return s.TranslateClmt;
				case "CLOT":
					return s.TranslateClot;
				case "CONT":
					return s.TranslateCont;
				case "CREA":
					return s.TranslateCrea;
				case "CSTY":
					return s.TranslateCsty;
				case "DIAL":
					return s.TranslateDial;
				case "DOOR":
					return s.TranslateDoor;
				case "EFSH":
					return s.TranslateEfsh;
				case "ENCH":
					return s.TranslateEnch;
				case "EYES":
					return s.TranslateEyes;
				case "FACT":
					return s.TranslateFact;
				case "FLOR":
					return s.TranslateFlor;
				case "FURN":
					return s.TranslateFurn;
				case "GLOB":
					return s.TranslateGlob;
				case "GMST":
					return s.TranslateGmst;
				case "GRAS":
					return s.TranslateGras;
				case "HAIR":
					return s.TranslateHair;
				case "IDLE":
					return s.TranslateIdle;
				case "INFO":
					return s.TranslateInfo;
				case "INGR":
					return s.TranslateIngr;
				case "KEYM":
					return s.TranslateKeym;
				case "LAND":
					return s.TranslateLand;
				case "LIGH":
					return s.TranslateLigh;
				case "LSCR":
					return s.TranslateLscr;
				case "LTEX":
					return s.TranslateLtex;
				case "LVLC":
					return s.TranslateLvlc;
				case "LVLI":
					return s.TranslateLvli;
				case "LVSP":
					return s.TranslateLvsp;
				case "MGEF":
					return s.TranslateMgef;
				case "MISC":
					return s.TranslateMisc;
				case "NPC_":
					return s.TranslateNpc_;
				case "PACK":
					return s.TranslatePack;
				case "PGRD":
					return s.TranslatePgrd;
				case "QUST":
					return s.TranslateQust;
				case "RACE":
					return s.TranslateRace;
				case "REFR":
					return s.TranslateRefr;
				case "REGN":
					return s.TranslateRegn;
				case "ROAD":
					return s.TranslateRoad;
				case "SBSP":
					return s.TranslateSbsp;
				case "SCPT":
					return s.TranslateScpt;
				case "SGST":
					return s.TranslateSgst;
				case "SKIL":
					return s.TranslateSkil;
				case "SLGM":
					return s.TranslateSlgm;
				case "SOUN":
					return s.TranslateSoun;
				case "SPEL":
					return s.TranslateSpel;
				case "STAT":
					return s.TranslateStat;
				case "TES4":
					return s.TranslateTes4;
				case "TREE":
					return s.TranslateTree;
				case "WATR":
					return s.TranslateWatr;
				case "WEAP":
					return s.TranslateWeap;
				case "WRLD":
					return s.TranslateWrld;
				case "WTHR":
					return s.TranslateWthr;
				default:
					return false;
			}
		} 

		/// <summary>
		/// Combines the registry path with "Data", e.g. "C:\Games\Oblivion" gives
		/// "C:\Games\Oblivion\Data". The key is opened read-only.
		/// </summary>
		public string InstallPath() {
			string installPath = "";

			// A missing "Installed Path" value makes ToString throw before installPath is
			// reassigned, so the catch returns "" rather than a partial path.
			try
			{
				RegistryKey tempRegKey = Registry.LocalMachine;
				tempRegKey = tempRegKey.OpenSubKey(
					@"SOFTWARE\Bethesda Softworks\Oblivion", false);
				// OpenSubKey returns null when the key does not exist; the method then returns "".
				if (tempRegKey != null)
				{
					installPath = tempRegKey.GetValue("Installed Path").ToString();
					installPath = Path.Combine(installPath, "Data");
				}
				return installPath;
			}
			catch
			{
				return installPath;
			}
		}

		/// <summary>
		/// Uses the same code list as NeedsTranslation; an unknown code gives "?", not an
		/// exception.
		/// </summary>
		public string RecordName(string recordType)
		{
			switch (recordType)
			{
				case "ACHR": return "Placed NPC";
				case "ACRE": return "Placed creature";
				case "ACTI": return "Activator";
				case "ALCH": return "Potion";
				case "AMMO": return "Ammo";
				case "ANIO": return "Animated Object";
				case "APPA": return "Alchem. Apparatus";
				case "ARMO": return "Armor";
				case "BOOK": return "Book";
				case "BSGN": return "Birthsign";
				case "CELL": return "Cell";
				case "CLAS": return "Class";
				case "CLMT": return "Climate";
				case "CLOT": return "Clothing";
				case "CONT": return "Container";
				case "CREA": return "Creature";
				case "CSTY": return "Combat Style";
				case "DIAL": return "Dialog Topic";
				case "DOOR": return "Door";
				case "EFSH": return "Effect Shader";
				case "ENCH": return "Enchantment";
				case "EYES": return "Eyes";
				case "FACT": return "Faction";
				case "FLOR": return "Flora";
				case "FURN": return "Furniture";
				case "GLOB": return "Global";
				case "GMST": return "Game Setting";
				case "GRAS": return "Grass";
				case "HAIR": return "Hair";
				case "IDLE": return "Idle Animations";
				case "INFO": return "Dialog response";
				case "INGR": return "Ingredient";
				case "KEYM": return "Key";
				case "LAND": return "Land";
				case "LIGH": return "Light";
				case "LSCR": return "Load Screen";
				case "LTEX": return "Land Texture";
				case "LVLC": return "Leveled Creature";
				case "LVLI": return "Leveled Item";
				case "LVSP": return "Leveled Spell";
				case "MGEF": return "Magic Effect";
				case "MISC": return "Misc. Item";
				case "NPC_": return "Non-Player Character";
				case "PACK": return "AI Package";
				case "PGRD": return "Path grid";
				case "QUST": return "Quest";
				case "RACE": return "Race";
				case "REFR": return "Placed object";
				case "REGN": return "Region";
				case "ROAD": return "Road";
				case "SBSP": return "Subspace";
				case "SCPT": return "Script";
				case "SGST": return "Sigil Stone";
				case "SKIL": return "Skill";
				case "SLGM": return "Soul Gem";
				case "SOUN": return "Sound";
				case "SPEL": return "Spell";
				case "STAT": return "Static";
				case "TES4": return "Tes4 Header";
				case "TREE": return "Tree";
				case "WATR": return "Water Type";
				case "WEAP": return "Weapon";
				case "WRLD": return "Worldspace";
				case "WTHR": return "Weather";
				default: return "?";
			}
		}

		/// <summary>
		/// Lowercases first, so case is ignored. The test is a substring match, so "message" also
		/// hits "MessageBox" and any longer identifier containing it.
		/// </summary>
		public bool DoesScriptNeedsTranslation(string scriptText) {
			bool needsTranslation = false;
			string lowerText = scriptText.ToLower();
			if (lowerText.Contains("message") || lowerText.Contains("messagebox") ||
				lowerText.Contains("essentialdeathreload") || lowerText.Contains("setactorfullname") ||
				lowerText.Contains("setcellfullname"))
			{
				needsTranslation = true;
			}
			return needsTranslation;
		}

		/// <summary>
		/// Colours every whole-word hit of the five keywords, then selects the earliest hit overall
		/// so the box scrolls to the first command. Find with WholeWord and no MatchCase is
		/// case-insensitive, and "message" will not match inside "messagebox".
		/// </summary>
		public void HighLightMessage(RichTextBox rtb, bool isInitialized) {
			isInitialized = false;
			string selString = "";
			int startChar = -1;
			int endChar = 0;
			int foundChar = 0;
			string ss;
			// Find returns -1 when no further hit exists, ending the loop. Each search resumes
			// just past the previous hit. For "message x message" the hits are 0 and 10, then the
			// search from 17 returns -1.
			while (foundChar > -1)
			{
				ss = "message";
				foundChar = rtb.Find(ss, endChar, RichTextBoxFinds.WholeWord);
				if (foundChar > -1)
				{
					rtb.Select(foundChar, ss.Length);
					rtb.SelectionBackColor = Color.Yellow;
					rtb.SelectionColor = Color.Blue;
					endChar = foundChar + ss.Length;
					// startChar -1 means "none yet".
					if (foundChar < startChar || startChar == -1)
					{
						startChar = foundChar; selString = "message";
					}
				}
			}
			// Resets the search to the start of the text. foundChar must be non-negative again or
			// the next while loop would not run at all.
			endChar = 0; foundChar = 0;
			while (foundChar > -1)
			{
				ss = "messagebox";
				foundChar = rtb.Find(ss, endChar, RichTextBoxFinds.WholeWord);
				if (foundChar > -1)
				{
					rtb.Select(foundChar, ss.Length);
					rtb.SelectionBackColor = Color.Yellow;
					rtb.SelectionColor = Color.Blue;
					endChar = foundChar + ss.Length;
					// Keeps only the smallest start position across all five keyword passes, along
					// with the keyword found there, so its length is known for the final
					// selection.
					if (foundChar < startChar || startChar == -1)
					{
						startChar = foundChar; selString = "messagebox";
					}
				}
			}
			endChar = 0; foundChar = 0;
			while (foundChar > -1)
			{
				ss = "essentialdeathreload";
				foundChar = rtb.Find(ss, endChar, RichTextBoxFinds.WholeWord);
				if (foundChar > -1)
				{
					rtb.Select(foundChar, ss.Length);
					rtb.SelectionBackColor = Color.Yellow;
					rtb.SelectionColor = Color.Blue;
					endChar = foundChar + ss.Length;
					if (foundChar < startChar || startChar == -1)
					{
						startChar = foundChar; selString = "essentialdeathreload";
					}
				}
			}
			endChar = 0; foundChar = 0;
			while (foundChar > -1)
			{
				ss = "setactorfullname";
				foundChar = rtb.Find(ss, endChar, RichTextBoxFinds.WholeWord);
				if (foundChar > -1)
				{
					rtb.Select(foundChar, ss.Length);
					rtb.SelectionBackColor = Color.Yellow;
					rtb.SelectionColor = Color.Blue;
					endChar = foundChar + ss.Length;
					if (foundChar < startChar || startChar == -1)
					{
						startChar = foundChar; selString = "setactorfullname";
					}
				}
			}
			endChar = 0; foundChar = 0;
			while (foundChar > -1)
			{
				ss = "setcellfullname";
				foundChar = rtb.Find(ss, endChar, RichTextBoxFinds.WholeWord);
				if (foundChar > -1)
				{
					rtb.Select(foundChar, ss.Length);
					rtb.SelectionBackColor = Color.Yellow;
					rtb.SelectionColor = Color.Blue;
					endChar = foundChar + ss.Length;
					if (foundChar < startChar || startChar == -1)
					{
						startChar = foundChar; selString = "setcellfullname";
					}
				}
			}
			endChar = 0; foundChar = 0;
			// When no keyword was found, the selection is left where the last Select call placed
			// it.
			if (startChar > -1)
			{
				rtb.Select(startChar, selString.Length);
			}
			// Clears the undo buffer so the user cannot undo the highlighting as if it were an
			// edit.
			rtb.ClearUndo();

			isInitialized = true;
		}
		#endregion
	}
}
