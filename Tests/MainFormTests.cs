/*
 * Drives a real, shown MainForm through its buttons. One helper creates the form and fills the
 * source and pattern boxes, another clicks a button by its caption, and each test then checks the
 * label or the result box.
 */
using System.Linq;
using System.Windows.Forms;
using UI;
using Xunit;

namespace Tests
{
    /// <summary>
    /// 通过显示出来的主窗体点击按钮，每个动作一个测试。
    /// </summary>
    public class MainFormTests
    {
        /// <summary>
        /// The caller owns the returned form and must dispose it, which each test does with a using
        /// block.
        /// </summary>
        static MainForm Show(string input, string regex)
        {
            MainForm form = new MainForm();
            form.Show();
            form.InputText.Text = input;
            form.RegexText.Text = regex;
            return form;
        }

        static void Click(MainForm form, string caption)
        {
            // Single throws when no button, or more than one, has the caption, so a renamed or
            // duplicated button fails here.
            form.Buttons.Controls.Cast<Button>().Single(b => b.Text == caption).PerformClick();
        }

        [Fact]
        public void FindShowsCountAndEachMatchOnItsOwnLine()
        {
            using (MainForm form = Show("a1b22c333", @"\d+"))
            {
                Click(form, "查 找");
                Assert.Equal("共找到3匹配项", form.MessageLabel.Text);
                Assert.Equal("1\r\n22\r\n333\r\n", form.ResultText.Text);
            }
        }

        [Fact]
        public void TestPassesIgnoringCaseAndFails()
        {
            using (MainForm form = Show("ABC", "abc"))
            {
                Click(form, "检 测");
                Assert.Equal("检测通过", form.MessageLabel.Text);
                form.RegexText.Text = "^x";
                Click(form, "检 测");
                Assert.Equal("检测不能通过", form.MessageLabel.Text);
            }
        }

        [Fact]
        public void StripRemovesMatches()
        {
            using (MainForm form = Show("a1b22c", @"\d"))
            {
                Click(form, "替换为空");
                // Two clicks still give abc only once, because each run clears the result box
                // before the action writes to it.
                Click(form, "替换为空");
                Assert.Equal("abc", form.ResultText.Text);
            }
        }

        [Fact]
        public void SplitShowsEachPieceOnItsOwnLine()
        {
            using (MainForm form = Show("a,b,c", ","))
            {
                Click(form, "拆 分");
                Assert.Equal("a\r\nb\r\nc\r\n", form.ResultText.Text);
                Assert.Equal("替换完成", form.MessageLabel.Text);
            }
        }

        [Fact]
        public void BackBuildInsertsThePatternOfTheSelectionAtTheCaret()
        {
            using (MainForm form = Show("12ab", "^$"))
            {
                form.InputText.Select(0, 2);
                // With 12 selected in the source and the caret at offset 1 in ^$, the generated
                // (\d)+ lands between ^ and $.
                form.RegexText.Select(1, 0);
                Click(form, "反向生成");
                Assert.Equal(@"^(\d)+$", form.RegexText.Text);
            }
        }

        [Fact]
        public void InvalidPatternShowsItsMessage()
        {
            using (MainForm form = Show("abc", "("))
            {
                Click(form, "查 找");
                // Only checks that the message mentions the bad pattern, because the wording comes
                // from the regex parser.
                Assert.Contains("(", form.MessageLabel.Text);
            }
        }
    }
}
