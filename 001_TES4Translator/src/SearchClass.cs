/*
 * Searches and replaces text in translation entries shown as a tree of nodes, each node holding a
 * list of items. The cursor is the pair tn and ItemIndex, which all the walking methods share and
 * move. ListMove steps one item forward or back and calls NodeMove to cross into other tree nodes.
 * ItemSearch tests an item against the fields chosen in SearchTarget, and ItemSearchText can also
 * rewrite its TranslatedText. The search and replace constructors also record recent terms in the
 * application settings. MoveNext and tlvi_MoveNext walk the same path but filter by
 * TranslationState instead of by text.
 */
using System;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace TES_4_Translator
{
	/// <summary>
	/// 検索モード
	/// </summary>
	public class SearchTarget
	{
		public bool OriginalText;
		public bool TranslatedText;
		public bool EditorID;
		public bool FormID;
		public bool AdditionalData;
		public bool Script;
		/// <summary>
		/// Constractor
		/// </summary>
		public SearchTarget(bool FormID, bool EditorID, bool OriginalText, bool TranslatedText, bool AdditionalData, bool script)
		{
			this.FormID = FormID;
			this.EditorID = EditorID;
			this.OriginalText = OriginalText;
			this.TranslatedText = TranslatedText;
			this.AdditionalData = AdditionalData;
			this.Script = script;
			// If every flag is false, OriginalText is forced on so at least one field is searched.
			if (!FormID && !EditorID && !OriginalText && !TranslatedText && !AdditionalData && !Script)
				this.OriginalText = true;	//error
		}
	}

	/// <summary>
	/// 検索クラス
	/// </summary>
	public class SearchClass
	{
		public SearchType search_type;
		public SearchTarget search_mode;
		public TreeNode tn;

		//select item
		public int ItemIndex = -1;
		/// <summary>
		/// When true, NodeMove refuses to leave a non-plugin node, so the walk stays within the
		/// current node's list.
		/// </summary>
		public bool OnlyInItem = true;

		//select translate string
		public ReplaceType replace_type;

		// serch value
		public string search_value = "";
		/// <summary>
		/// This is lowercased once here so that case-insensitive tests can use Contains without
		/// lowering the term again for each item.
		/// </summary>
		private string search_value_lower = "";
		public string replace_value = "";
		public bool MatchCase;

		public string message = "";

		/// <summary>変更フラグ</summary>
		public bool IsPluginDirty;
		/// <summary>見つかったかどうか</summary>
		public bool FindFlag;
		/// <summary>Findしてる間</summary>
		public string SearchState = "";

		public SearchClass(TreeView tv, string Search_value, string Replace_value,
		                   SearchType Search_type, SearchTarget Search_mode, bool onlyInItem,
		                   ReplaceType Replace_type, bool matchCase)
		{
			tn = tv.SelectedNode;
			search_type = Search_type;
			search_mode = Search_mode;
			// OnlyInItem receives the opposite of onlyInItem, so passing true lets the walk cross
			// into other nodes.
			if (onlyInItem)
				OnlyInItem = false;
			else
				OnlyInItem = true;
			search_value = Search_value;
			search_value_lower = Search_value.ToLower();
			replace_value = Replace_value;
			replace_type = Replace_type;
			MatchCase = matchCase;

			Properties.Settings s = TES_4_Translator.Properties.Settings.Default;
			bool hit = false;
			// This keeps a history of at most 20 terms, with no duplicates. When 20 are stored,
			// the entry at index 19 is removed before the new term is appended, so a full list of
			// 20 ends with the new term at index 19. Save persists the change.
			foreach (string str in s.FinderKeys)
				if (str == Search_value) hit = true;
			if (!hit)
			{
				if (s.FinderKeys.Count < 20)
					s.FinderKeys.Add(Search_value);
				else {
					string s1 = s.FinderKeys[19];
					s.FinderKeys.Remove(s1);
					s.FinderKeys.Add(Search_value);
				}
				s.Save();
			}
			// A replace term is recorded only for a replace operation with a non-empty
			// replacement.
			if (replace_type != ReplaceType.none && replace_value != "")
			{
				hit = false;
				foreach (string str in s.ReplaceKeys)
					if (str == Replace_value) hit = true;

				if (!hit)
				{
					if (s.ReplaceKeys.Count < 20)
						s.ReplaceKeys.Add(Replace_value);
					else {
						string s1 = s.ReplaceKeys[19];
						s.ReplaceKeys.Remove(s1);
						s.ReplaceKeys.Add(Replace_value);
					}
					s.Save();
				}
			}
		}

		public SearchClass(TreeView tv, string Search_value,
		                   SearchType Search_type, SearchTarget Search_mode, bool onlyInItem, bool matchCase)
		{
			tn = tv.SelectedNode;
			search_type = Search_type;
			search_mode = Search_mode;
			if (onlyInItem)
				OnlyInItem = false;
			else
				OnlyInItem = true;
			search_value = Search_value;
			search_value_lower = Search_value.ToLower();
			replace_type = ReplaceType.none;
			MatchCase = matchCase;

			Properties.Settings s = TES_4_Translator.Properties.Settings.Default;
			bool hit = false;
			foreach (string str in s.FinderKeys)
				if (str == Search_value) hit = true;
			if (!hit)
			{
				if (s.FinderKeys.Count < 20)
					s.FinderKeys.Add(Search_value);
				else {
					string s1 = s.FinderKeys[19];
					s.FinderKeys.Remove(s1);
					s.FinderKeys.Add(Search_value);
				}
				s.Save();
			}
		}

		/// <summary>
		/// This builds a cursor with no search term, used for plain Next navigation.
		/// </summary>
		public SearchClass(TreeView tv)
		{
			tn = tv.SelectedNode;
			search_type = SearchType.Next;
			OnlyInItem = false;
			search_value = "";
			search_value_lower = "";
			replace_type = ReplaceType.none;
			MatchCase = false;
		}

		/// <summary>
		/// MoveNext and sub_tlvi_MoveNext accept only items whose TranslationState equals
		/// Search_state. An empty value accepts any item.
		/// </summary>
		public SearchClass(TreeView tv, string Search_state)
		{
			tn = tv.SelectedNode;
			search_type = SearchType.Next;
			OnlyInItem = false;
			search_value = "";
			search_value_lower = "";
			replace_type = ReplaceType.none;
			MatchCase = false;
			SearchState = Search_state;
		}

		public void Reset(TreeView tv)
		{
			tn = tv.Nodes[0].Nodes[0];
			ItemIndex = 0;
		}

		public bool Search(TreeView tv)
		{
			return SearchText(tv);
		}

		/// <summary>
		/// Starts from the tree selection each time, and replace-all from the top. In single
		/// replace the current item is tested first, so a selected match is replaced before the
		/// search moves on.
		/// </summary>
		private bool SearchText(TreeView tv)
		{
			tn = tv.SelectedNode;
			int count = 0;
			// For Single and Next replace, the item under the current ItemIndex is tested first,
			// so a selected match is replaced before the search moves on.
			if (replace_type != ReplaceType.none && replace_type != ReplaceType.all)	// Single or Next
			{
				if (ItemSearchText())
				{
					FindFlag = true;
					return true;
				}
			}
			else if (replace_type == ReplaceType.all)
			{
				// Replace-all starts at the first item of the first node. ListMove steps past the
				// item it starts on, so that item is tried here.
				tn = tv.Nodes[0].Nodes[0];
				ItemIndex = 0;
				// The count check keeps ItemSearchText from indexing into an empty list.
				if (((TesTreeNode)tn.Tag).TesListViewItems.Count > 0 && ItemSearchText())
					count++;
			}

			while (ListMove())
			{
				bool hit = ItemSearchText();
				// Any hit that is not part of replace-all selects the node and list item on screen
				// and stops. In replace-all, hits are only counted and the loop runs until
				// ListMove returns false.
				if (hit && replace_type != ReplaceType.all)
				{
					tv.SelectedNode = tn;
					tv.SelectedNode.EnsureVisible();
					TesTreeNode ttn = (TesTreeNode)tv.SelectedNode.Tag;
					TesListViewItem tlvi = ttn.TesListViewItems[ItemIndex];
					tlvi.MyListViewItem.Selected = true;
					tlvi.MyListViewItem.EnsureVisible();
					FindFlag = true;
					return true;
				}
				else if (hit)
				{
					if (replace_type == ReplaceType.all)
						count++;
				}
			}
			// Only replace-all increments count, so a positive count means replace-all has
			// finished. The message then reports how many items were replaced.
			if (count > 0)
			{ //replace all ends
				message = string.Format(ExtSetting.LanguageData["strEntriesReplaced"], count);
				FindFlag = true;
				return true;
			}
			else
			{
				FindFlag = false;
				message = ExtSetting.LanguageData["strNothingFound"];
				return false;
			}
		}

		//item list search
		private bool GetListIndex()
		{
			// The method sets ItemIndex to the first selected list item. If nothing is selected it
			// returns false and leaves ItemIndex unchanged, and a plugin node gives -1.
			if (tn.Tag is TES4Plugin.Plugin) //plugin
			{
				ItemIndex = -1;
				return false;
			}
			TesTreeNode ttn = (TesTreeNode)tn.Tag;
			int n = 0;
			foreach (TesListViewItem item in ttn.TesListViewItems)
			{
				if (item.MyListViewItem.Selected) break;
				n++;
			}
			if (n < ttn.TesListViewItems.Count)
			{
				ItemIndex = n;
				return true;
			}
			return false;
		}

		public void FindState(TreeView tv)
		{
			// The loop moves until an item matches or ListMove can go no further.
			while (!FindFlag) {
				if (!MoveNext(tv)) break;
			}
		}

		public bool MoveNext(TreeView tv)
		{
			if(ListMove())
			{
				TesTreeNode ttn = (TesTreeNode)tn.Tag;
				if (ttn == null)	// 上に移動してしまった場合
				{
					FindFlag = false;
					return true;
				}
				// An ItemIndex past the end of the list clears FindFlag but returns true, so the
				// caller's loop keeps moving.
				if (ttn.TesListViewItems.Count-1 < ItemIndex) {
					FindFlag = false;
					return true;
				}
				TesListViewItem tlvi = ttn.TesListViewItems[ItemIndex];
				FindFlag = true;
				if (SearchState != "")
				{
					if (tlvi.TranslationState == SearchState)
						FindFlag = true;
					else
						FindFlag = false;
				}
				if (FindFlag) {
					tv.SelectedNode = tn;
					tv.SelectedNode.EnsureVisible();
					tlvi.MyListViewItem.Selected = true;
					tlvi.MyListViewItem.EnsureVisible();
				}
				return true;
			}
			else return false;
		}

		/// <summary>
		/// The method returns the node holding the next item with the wanted state and gives its
		/// index through Index. It returns null when sub_tlvi_MoveNext returns false, and Index
		/// then keeps the starting ItemIndex.
		/// </summary>
		public TreeNode tlvi_MoveNext(out int Index)
		{
			Index = ItemIndex;
			do {
				if (!sub_tlvi_MoveNext()) return null;
			} while (!FindFlag);
			Index = ItemIndex;
			return tn;
		}

		private bool sub_tlvi_MoveNext()
		{
			if (tn == null) {
				FindFlag = false;
				return false;
			}
			if (ListMove())
			{
				TesTreeNode ttn = (TesTreeNode)tn.Tag;
				if (ttn == null)	// 上に移動してしまった場合
				{
					FindFlag = false;
					return true;
				}
				if (ttn.TesListViewItems.Count-1 < ItemIndex) {
					FindFlag = false;
					return true;
				}
				TesListViewItem tlvi = ttn.TesListViewItems[ItemIndex];
				FindFlag = true;
				if (SearchState != "")
				{
					if (tlvi.TranslationState == SearchState)
						FindFlag = true;
					else
						FindFlag = false;
				}
				// This method updates no controls on screen. It returns true on a match or on a
				// node with no usable item. A mismatched state ends in false, the same as the end
				// of the walk.
				if (FindFlag) {
					return true;
				}
			}
			return false;
		}

		private bool ListMove()
		{
			// At plugin level the cursor first descends into the tree and starts at item 0. If it
			// cannot descend, ItemIndex is -1 and the walk ends.
			if (tn.Tag is TES4Plugin.Plugin)	//Plugin Level
			{
				if (!NodeMove())
				{
					ItemIndex = -1;
					return false;
				}
				ItemIndex = 0;
			}

			TesTreeNode ttn = (TesTreeNode)tn.Tag;
			// A node whose Tag is null is a group without a list. The cursor moves into or past it
			// and starts at item 0.
			if (tn.Tag == null && tn.Nodes.Count > 0 && NodeMove())	// top group
			{
				ItemIndex = 0;
				return true;
			}
			else if (tn.Tag == null)
			{
				if (NodeMove()) {
					ItemIndex = 0;
					return true;
				}
				else {
					ItemIndex = -1;
					return false;
				}
			}
			ttn = (TesTreeNode)tn.Tag;

			// A node with an empty list falls through to the final return false, which ends the
			// walk there.
			if (ttn.TesListViewItems.Count > 0)
			{		//not top group
				// A negative index takes the current list selection as the starting point.
				if (ItemIndex < 0 && !GetListIndex())
				{		//move
					ItemIndex = -1;
					return false;
				}
				if (search_type == SearchType.Next)
				{
					// For a list of 3 items with ItemIndex 2, the next step calls NodeMove and
					// lands on item 0 of the next node. A group node reached this way is stepped
					// over with a second NodeMove.
					if (ttn.TesListViewItems.Count-1 > ItemIndex)	//item
					{
						ItemIndex++;
						return true;
					}
					else if(NodeMove())			//node
					{
						if (tn.Tag == null && !NodeMove())
						{
							ItemIndex = -1;
							return false;
						}
						ItemIndex = 0;
						return true;
					}
				}
				else
				{
					if (ItemIndex > 0)				//item
					{
						ItemIndex--;
						return true;
					}
					else if (NodeMove())			//node
					{
						if (tn.Tag == null && !NodeMove())
						{
							ItemIndex = -1;
							return false;
						}
						if (tn.Tag is TES4Plugin.Plugin)
						{
							ItemIndex = -1;
							return false;
						}
						ttn = (TesTreeNode)tn.Tag;
						// Moving backward into a node starts at its last item, for example index 4
						// for a list of 5.
						ItemIndex = ttn.TesListViewItems.Count - 1;
						return true;
					}
				}
			}
			ItemIndex = -1;
			return false;		//Top Node
		}

		//Item Node
		private bool NodeMove()
		{
			if (tn.Tag is TES4Plugin.Plugin && search_type == SearchType.Previous)
				return false;
			if (OnlyInItem && !(tn.Tag is TES4Plugin.Plugin))
				return false;

			TreeNode node = tn;
			// A leaf moves to its sibling, or to the next or previous visible node when it has no
			// sibling in that direction. Reaching null means the tree has run out.
			if (tn.Nodes.Count == 0) {		// terminal node
				if (search_type == SearchType.Next) {
					if (tn.NextNode != null)
						tn = tn.NextNode;
					else
						tn = tn.NextVisibleNode;
				}
				else {
					if (tn.PrevNode != null)
						tn = tn.PrevNode;
					else
						tn = tn.PrevVisibleNode;
				}
				if (tn == null)
					return false;
			}
			else if (tn.Text.Contains("Top Group") || tn.Nodes.Count > 0) {	// top node
				if (search_type == SearchType.Previous) {
					if (node.Parent == tn) {
						tn = tn.PrevNode;
						if (tn == null)	// リストの最初に来てしまったため別の検索から移動してきた
							return false;
						if (tn.Nodes.Count > 0)
							tn = tn.Nodes[tn.Nodes.Count - 1];
					}
					else
						tn = tn.Nodes[tn.Nodes.Count - 1];
				}
				else {
					// Moving forward into a node with children lands on its first child, and
					// moving backward lands on its last child.
					if (tn.Nodes.Count > 0)
						tn = tn.Nodes[0];
				}
			}
			return true;
		}

		private bool ItemSearch(TesListViewItem tlvi)
		{
			// FormID and EditorID are always compared without regard to case, whatever MatchCase
			// says. A hit on either one returns at once.
			if (search_mode.FormID)
				if (tlvi.FormId.ToLower().Contains(search_value_lower)) return true;
			if (search_mode.EditorID)
				if (tlvi.EditorID.ToLower().Contains(search_value_lower)) return true;
			if (search_mode.Script && tlvi.OriginalScript != "" && tlvi.TranslationState != "-")
			{
				// When replacing while the script setting forbids it, the whole item is rejected,
				// including its text fields.
				if (replace_type != ReplaceType.none && !Properties.Settings.Default.CanModifyScript)
					return false;
				if (search_mode.OriginalText)
					if (tlvi.OriginalScript.ToLower().Contains(search_value_lower))
						return true;
				if (search_mode.TranslatedText)
					if (tlvi.TranslatedScript.ToLower().Contains(search_value_lower))
						return true;
			}
			// The chosen fields are joined into one string, so a term can match across the seam.
			// For example, "ab" followed by "cd" matches "bc".
			string scantext = "";
			if (search_mode.OriginalText) scantext = tlvi.OriginalText;
			if (search_mode.TranslatedText) scantext += tlvi.TranslatedText;
			if (search_mode.AdditionalData && tlvi.HasAdditionalData)
			{
				TesListViewSubItem subitem = tlvi.GetAdditionalData();
				if (search_mode.OriginalText) scantext += subitem.OriginalText;
				if (search_mode.TranslatedText) scantext += subitem.TranslatedText;
			}
			if (MatchCase)
			{
				if (scantext.Contains(search_value)) return true;
			}
			else {
				if (scantext.ToLower().Contains(search_value_lower)) return true;
			}
			return false;
		}

		private bool ItemSearchText()
		{
			if (tn.Tag == null || ItemIndex == -1) return false;
			TesTreeNode ttn = (TesTreeNode)tn.Tag;
			TesListViewItem tlvi = ttn.TesListViewItems[ItemIndex];
			if (ItemSearch(tlvi)) {
				if (replace_type != ReplaceType.none)	//replace only
				{
					string val = "";
					// Replacement reads TranslatedText when that target is selected, otherwise
					// OriginalText, and always writes the result to TranslatedText.
					if (search_mode.TranslatedText) val = tlvi.TranslatedText;
					else val = tlvi.OriginalText;
					// Without MatchCase the term is replaced in any letter case. A match found only
					// in another field, or across the joined fields, leaves the text as it is; then
					// nothing is written and the item does not count as replaced.
					string replaced;
					if (MatchCase) replaced = val.Replace(search_value, replace_value);
					else replaced = Regex.Replace(val, Regex.Escape(search_value), replace_value.Replace("$", "$$"), RegexOptions.IgnoreCase);
					if (replaced == val) return false;
					val = replaced;
					tlvi.TranslatedText = val;
					// The state becomes "M" when the new text is exactly as long as the
					// replacement, for example "Cat" replaced with "Dog" giving length 3.
					// Otherwise it becomes "P".
					if (tlvi.TranslatedText.Length == replace_value.Length) {
						tlvi.TranslationState = "M";
					}
					else {
						tlvi.TranslationState = "P";
					}
					// Columns are resized only when the item is currently shown in a ListView.
					if (tlvi.MyListViewItem.ListView != null) {
						tlvi.MyListViewItem.ListView.AutoResizeColumns(ColumnHeaderAutoResizeStyle.HeaderSize);
					}
					IsPluginDirty = true;
				}
				return true;
			}
			return false;
		}
	}
}
