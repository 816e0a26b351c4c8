/*
 * Builds the window whose action buttons come from RegEntity.GetAllExecReg. The form passes itself
 * as IForm, so actions report back through ShowLabel, ShowResultText and DownRegexText.
 */
using Business;
using IBusiness;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace UI
{
    /// <summary>
    /// 程序的窗体：源文本框、正则表达式框、结果框、消息标签，每个动作一个按钮，另加“反向生成”。
    /// </summary>
    public class MainForm : Form, IForm
    {
        internal TextBox InputText = new TextBox { Multiline = true, ScrollBars = ScrollBars.Both, Dock = DockStyle.Fill };
        internal TextBox RegexText = new TextBox { Dock = DockStyle.Bottom };
        internal FlowLayoutPanel Buttons = new FlowLayoutPanel { AutoSize = true, Dock = DockStyle.Bottom };
        internal TextBox ResultText = new TextBox { Multiline = true, ScrollBars = ScrollBars.Both, Height = 150, Dock = DockStyle.Bottom };
        internal Label MessageLabel = new Label { Dock = DockStyle.Bottom };

        public MainForm()
        {
            Text = "正则表达式";
            ClientSize = new Size(600, 450);
            foreach (ExecReg execReg in RegEntity.GetAllExecReg(this))
            {
                // The caption is the action's ToString, and each handler keeps the execReg from
                // its own iteration.
                AddButton(execReg.ToString(), (sender, e) => RunExecReg(execReg));
            }
            // Uses the selection when there is one, otherwise the whole source text, and inserts
            // the result at the pattern box caret.
            AddButton("反向生成", (sender, e) => DownRegexText(BackBuildRegStr.BuildText(InputText.SelectionLength > 0 ? InputText.SelectedText : InputText.Text)));
            // Docked controls are laid out from the last in this array to the first, so
            // MessageLabel sits lowest and InputText fills what is left.
            Controls.AddRange(new Control[] { InputText, RegexText, Buttons, ResultText, MessageLabel });
        }

        void AddButton(string text, EventHandler click)
        {
            Button button = new Button { Text = text, AutoSize = true };
            button.Click += click;
            Buttons.Controls.Add(button);
        }

        /// <summary>
        /// 清空结果框后执行动作；无效的正则表达式抛出 ArgumentException，其消息显示在标签上。
        /// </summary>
        void RunExecReg(ExecReg execReg)
        {
            // Clearing first makes repeated clicks replace the output rather than pile it up.
            ResultText.Clear();
            try
            {
                execReg.ExecRegText(InputText.Text, RegexText.Text);
            }
            catch (ArgumentException ex)
            {
                // Only ArgumentException is caught, which covers an invalid pattern; any other
                // exception propagates.
                ShowLabel(ex.Message);
            }
        }

        public void ShowLabel(string msg)
        {
            MessageLabel.Text = msg;
        }

        public void ShowResultText(string msg)
        {
            ResultText.AppendText(msg);
        }

        public void DownRegexText(string msg)
        {
            // Replaces the current selection, or inserts at the caret when nothing is selected.
            RegexText.SelectedText = msg;
        }
    }
}
