/*
 * Turns sample text into a regex pattern by cutting it, left to right, into runs that each fit one
 * of a fixed list of character classes, and escaping any character no class covers.
 */
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace Business
{
    public class BackBuildRegStr
    {
        /// <summary>
        /// Order matters: digits and CJK ideographs are tried before the broader (\w) can claim
        /// them.
        /// </summary>
        static List<string> RegStr;
        static BackBuildRegStr()
        {
            RegStr = new List<string>();
            RegStr.Add(@"(\d)");
            RegStr.Add(@"[\u4E00-\u9FA5]");
            RegStr.Add(@"(\s)");
            RegStr.Add(@"(\.)");
            RegStr.Add(@"(\w)");
            RegStr.Add(@"(\+)");
            RegStr.Add(@"(\-)");
            RegStr.Add(@"(\%)");
            RegStr.Add(@"(\*)");
        }
        public static string BuildText(string inputStr)
        {
            string retStr = "";
            int RegCount;
            // Every branch inside returns on the first pass, so recursion walks the string; empty
            // input yields an empty pattern.
            while (inputStr.Length > 0)
            {
                RegCount = 0;
                foreach (string item in RegStr)
                {
                    RegCount = 0;
                    if (Regex.IsMatch(inputStr, "^" + item + "+"))
                    {
                        RegCount++;
                        string itemStr = Regex.Match(inputStr, "^" + item + "+").Value;
                        // Runs longer than one character keep the + quantifier: "12ab" becomes
                        // (\d)+(\w)+, while a lone "a" gives just (\w).
                        if (itemStr.Length > 1)
                        {
                            retStr = retStr + item + "+";
                        }
                        else
                        {
                            retStr = retStr + item;
                        }

                        if (retStr == inputStr)
                        {
                            return retStr;
                        }

                        retStr = retStr + BuildText(inputStr.Substring(itemStr.Length, inputStr.Length - itemStr.Length));
                        return retStr;
                    }
                }
                if (RegCount < 1)
                {
                    // An unmatched first character is backslash-escaped, e.g. "#" becomes \#, and
                    // the rest is processed.
                    return retStr + @"\" + inputStr.Substring(0, 1) + BuildText(inputStr.Substring(1, inputStr.Length - 1));
                }
            }
            return retStr;
        }
    }
}
