// Stand-in for the DifferenceEngine library: the members DiffPluginForm uses, written from its calls; the diff
// itself is done by DiffPlex.
using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DiffPlex.DiffBuilder;
using DiffPlex.DiffBuilder.Model;

namespace DifferenceEngine
{
	public enum DiffEngineLevel { SlowPerfect }

	/// <summary>
	/// One side of a compare. The flag tells that the string is the text itself, not a file name.
	/// </summary>
	public class DiffList_TextFile
	{
		public readonly string Text;

		public DiffList_TextFile(string text, bool isText)
		{
			Text = isText ? text : File.ReadAllText(text);
		}
	}

	public class DiffEngine
	{
		private SideBySideDiffModel model;

		/// <summary>
		/// Returns the seconds taken. DiffPlex always finds a shortest diff, which is what SlowPerfect asks for.
		/// </summary>
		public double ProcessDiff(DiffList_TextFile source, DiffList_TextFile dest, DiffEngineLevel level)
		{
			DateTime start = DateTime.Now;
			model = SideBySideDiffBuilder.Diff(source.Text, dest.Text, false, false);
			return (DateTime.Now - start).TotalSeconds;
		}

		/// <summary>
		/// One entry per shown line: a DiffPiece[] of the source line and the target line (an empty Imaginary
		/// piece on the side that lacks the line).
		/// </summary>
		public ArrayList DiffReport()
		{
			ArrayList report = new ArrayList();
			for (int i = 0; i < model.OldText.Lines.Count; i++)
				report.Add(new DiffPiece[] { model.OldText.Lines[i], model.NewText.Lines[i] });
			return report;
		}
	}

	/// <summary>
	/// Shows both texts line by line: removed lines red, added lines green, changed lines yellow.
	/// </summary>
	public class Results : Form
	{
		public Results(DiffList_TextFile source, DiffList_TextFile dest, ArrayList report, double seconds)
		{
			Text = string.Format("Results ({0:0.000} s)", seconds);
			Size = new Size(800, 500);
			ListView lv = new ListView();
			lv.Dock = DockStyle.Fill;
			lv.View = View.Details;
			lv.FullRowSelect = true;
			lv.Columns.Add("#", 40);
			lv.Columns.Add("Source", 340);
			lv.Columns.Add("#", 40);
			lv.Columns.Add("Target", 340);
			foreach (DiffPiece[] row in report)
			{
				ListViewItem li = new ListViewItem(row[0].Position.ToString());
				li.UseItemStyleForSubItems = false;
				li.SubItems.Add(row[0].Text);
				li.SubItems.Add(row[1].Position.ToString());
				li.SubItems.Add(row[1].Text);
				li.SubItems[1].BackColor = Mark(row[0].Type);
				li.SubItems[3].BackColor = Mark(row[1].Type);
				lv.Items.Add(li);
			}
			Controls.Add(lv);
		}

		private static Color Mark(ChangeType type)
		{
			switch (type)
			{
				case ChangeType.Deleted: return Color.LightCoral;
				case ChangeType.Inserted: return Color.LightGreen;
				case ChangeType.Modified: return Color.Khaki;
				case ChangeType.Imaginary: return Color.LightGray;
				default: return Color.White;
			}
		}
	}
}
