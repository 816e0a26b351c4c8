/*
 * Provides four regex operations (find, test, delete-matches and split), each run
 * case-insensitively on the input with the given pattern and reporting through the IForm it is
 * built with. GetAllExecReg creates one of each around the same form, and each constructor sets
 * its RegText caption.
 */
using IBusiness;
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace Business
{
    public class RegEntity
    {
        /// <summary>
        /// Returns a new list on every call, ordered find, test, replace, split, with all four
        /// writing to the same form.
        /// </summary>
        public static List<ExecReg> GetAllExecReg(IForm form)
        {
            List<ExecReg> execRegs = new List<ExecReg>();
            execRegs.Add(new Matchs(form));
            execRegs.Add(new IsMatch(form));
            execRegs.Add(new Replaces(form));
            execRegs.Add(new Split(form));
            return execRegs;
        }
    }

    public class IsMatch : ExecReg
    {
        IForm WriteForm;
        public IsMatch(IForm forms)
        {
            WriteForm = forms;
            RegText = "检 测";
        }

        /// <summary>
        /// Only the status label reports the outcome; no result text is written.
        /// </summary>
        public override void ExecRegText(string input, string regStr)
        {
            if (Regex.IsMatch(input, regStr, RegexOptions.IgnoreCase))
            {
                WriteForm.ShowLabel("检测通过");
            }
            else
            {
                WriteForm.ShowLabel("检测不能通过");
            }
        }
    }
    public class Split : ExecReg
    {
        IForm WriteForm;
        public Split(IForm forms)
        {
            WriteForm = forms;
            RegText = "拆 分";
        }

        public override void ExecRegText(string input, string regStr)
        {
            // The status label is set before and after the pieces are written, so it brackets the
            // output.
            WriteForm.ShowLabel("开始替换");
            // Each piece gets a CRLF so that every piece appears on its own line.
            string[] pieces = Regex.Split(input, regStr, RegexOptions.IgnoreCase);
            for (int i = 0; i < pieces.Length; i++)
            {
                WriteForm.ShowResultText(pieces[i] + "\r\n");
            }
            WriteForm.ShowLabel("替换完成");
        }
    }
    public class Matchs : ExecReg
    {
        IForm WriteForm;
        public Matchs(IForm forms)
        {
            WriteForm = forms;
            RegText = "查 找";
        }

        public override void ExecRegText(string input, string regStr)
        {
            // The match count is shown before the individual matches, each of which is written on
            // its own line.
            MatchCollection matches = Regex.Matches(input, regStr, RegexOptions.IgnoreCase);
            WriteForm.ShowLabel("共找到" + matches.Count + "匹配项");
            foreach (Match item in matches)
            {
                WriteForm.ShowResultText(item.Value + "\r\n");
            }
        }
    }
    public class Replaces : ExecReg
    {
        IForm WriteForm;
        public Replaces(IForm forms)
        {
            WriteForm = forms;
            RegText = "替换为空";
        }

        public override void ExecRegText(string input, string regStr)
        {
            WriteForm.ShowLabel("开始替换");

            // Replacing with an empty string deletes every match; the remaining text goes out in a
            // single ShowResultText call.
            WriteForm.ShowResultText(Regex.Replace(input, regStr, "", RegexOptions.IgnoreCase));

            WriteForm.ShowLabel("替换完成");
        }
    }
}
