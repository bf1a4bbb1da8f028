/*
 * Checks that the Options window writes Settings.Default, and that CommonFunctions and newly
 * opened plugin windows follow those settings. The constructor reloads the stored settings and
 * keeps the three that the tests change. Dispose writes them back and saves, so a run leaves the
 * stored settings as it found them. Options is driven through InOptions, which opens the window,
 * lets the test change its controls, then clicks Apply or Cancel.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using TES_4_Translator;
using TES_4_Translator.Properties;
using Xunit;

namespace TES4Translator.Tests
{
    // The Options window and the classes that read its settings. Every test puts the
    // settings it touches back as they were and saves them.
    public class OptionsTests : IDisposable
    {
        static readonly Settings S = Settings.Default;
        static readonly string[] Touched = { "TranslateBook", "MaxTextLength", "NotTranslatedColor" };
        readonly object[] saved;

        /// <summary>
        /// Reload comes first, so the snapshot holds the stored values and not values another test
        /// left in memory.
        /// </summary>
        public OptionsTests() { S.Reload(); saved = Touched.Select(k => S[k]).ToArray(); }

        public void Dispose()
        {
            // Restores by setting name, in the same order as Touched, before saving.
            for (int i = 0; i < Touched.Length; i++) S[Touched[i]] = saved[i];
            S.Save();
        }

        /// <summary>
        /// Finds a control by name at any depth; a missing name throws.
        /// </summary>
        static T C<T>(Control on, string name) where T : Control { return (T)on.Controls.Find(name, true)[0]; }

        // Opens Options, lets change do its work on it, then clicks the button.
        static void InOptions(Action<Options> change, string button)
        {
            // The using block disposes the window even when the clicked button leaves it open.
            using (var o = new Options())
            {
                o.Show();
                change(o);
                C<Button>(o, button).PerformClick();
            }
        }

        static PluginForm OpenPlugin(string node)
        {
            var pf = new PluginForm(TestPlugin.Write(TestPlugin.TempPath()), new DataSet());
            pf.Show();
            // Selecting a type node fills the basic record list with that type's entries.
            pf.MyTreeView.SelectedNode = pf.MyTreeView.Nodes[0].Nodes.Cast<TreeNode>().FirstOrDefault(n => n.Text.StartsWith(node));
            return pf;
        }

        [Fact]
        public void ApplySavesTheOptionsAndCancelLeavesThemAsTheyWere()
        {
            InOptions(o => { C<CheckBox>(o, "cbBook").Checked = false; C<NumericUpDown>(o, "nudMaxLength").Value = 20; }, "buttonApply");
            S.Reload();
            // The indexer returns boxed values, so they are compared as objects: false and the int
            // 20.
            Assert.Equal(new object[] { false, 20 }, new[] { S["TranslateBook"], S["MaxTextLength"] });

            InOptions(o =>
            {
                // The window opens showing the applied value, which proves Apply stored it.
                Assert.False(C<CheckBox>(o, "cbBook").Checked);
                C<CheckBox>(o, "cbBook").Checked = true;
                C<NumericUpDown>(o, "nudMaxLength").Value = 30;
            }, "buttonCancel");
            // After Cancel, neither the settings in memory nor the stored settings took the new
            // values.
            Assert.False(S.TranslateBook);
            S.Reload();
            Assert.Equal(new object[] { false, 20 }, new[] { S["TranslateBook"], S["MaxTextLength"] });
        }

        [Fact]
        public void AppliedOptionsReachAPluginOpenedAfterwards()
        {
            InOptions(o =>
            {
                C<CheckBox>(o, "cbBook").Checked = false;
                C<NumericUpDown>(o, "nudMaxLength").Value = 20;
                C<PictureBox>(o, "pbColorNotTranslated").BackColor = Color.Aqua;
            }, "buttonApply");
            using (PluginForm pf = OpenPlugin("RACE"))
            {
                // With TranslateBook off, the tree gets no BOOK node.
                Assert.DoesNotContain(pf.MyTreeView.Nodes[0].Nodes.Cast<TreeNode>(), n => n.Text.StartsWith("BOOK"));
                ListViewItem row = C<ListView>(pf, "listViewBasicRecords").Items[0];
                row.Selected = true;
                // The first RACE row is untranslated, so it takes the newly applied colour.
                Assert.Equal(Color.Aqua, row.BackColor);
                Assert.Equal(20, C<RichTextBox>(pf, "rtbTranslation").MaxLength);
            }
        }

        [Fact]
        public void EachRecordTypeHasItsOwnSwitchAndUnknownTypesAreLeftOut()
        {
            // CommonFunctions reads the settings each time it is asked, so changes made after
            // construction still count.
            var cf = new CommonFunctions(S);
            S.TranslateBook = false;
            Assert.False(cf.NeedsTranslation("BOOK"));
            S.TranslateBook = true;
            Assert.True(cf.NeedsTranslation("BOOK"));
            // NPC_ follows its own switch, whatever value that switch has.
            Assert.Equal(S.TranslateNpc_, cf.NeedsTranslation("NPC_"));
            Assert.False(cf.NeedsTranslation("XXXX"));
        }

        [Fact]
        public void RowsAreColouredByState()
        {
            S.TranslateBook = true;
            using (PluginForm pf = OpenPlugin("BOOK"))
            {
                ListView lv = C<ListView>(pf, "listViewBasicRecords");
                // Row 2 is the sample's deleted book.
                ListViewItem row = lv.Items[0], gone = lv.Items[2];
                // Setting a state recolours the row at once, so its BackColor can be read right
                // afterwards.
                Func<string, Color> colour = state =>
                {
                    ((TesListViewItem)row.Tag).TranslationState = state;
                    return row.BackColor;
                };
                Assert.Equal(S.NotTranslatedColor, colour("X"));
                // M, A and V all count as translated.
                Assert.Equal(new[] { S.TranslatedColor, S.TranslatedColor, S.TranslatedColor }, new[] { colour("M"), colour("A"), colour("V") });
                Assert.Equal(S.PartialTranslatedColor, colour("P"));
                Assert.Equal(Color.White, colour("-"));
                // A deleted record stays white with red text whatever its state.
                Assert.Equal(new[] { Color.White, Color.Red }, new[] { gone.BackColor, gone.ForeColor });
            }
        }
    }
}
