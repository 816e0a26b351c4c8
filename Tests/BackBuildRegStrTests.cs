/*
 * Checks in one theory how BackBuildRegStr.BuildText turns sample text into a pattern, each case
 * pairing an input with the exact expected string.
 */
using Business;
using Xunit;

namespace Tests
{
    public class BackBuildRegStrTests
    {
        /// <summary>
        /// 一个字符不加“+”，连续多个加“+”；数字先于 \w，中文用中文范围，不匹配任何类的字符用反斜杠转义，空文本得到空串。
        /// </summary>
        [Theory]
        [InlineData("a", @"(\w)")]
        [InlineData("ab", @"(\w)+")]
        [InlineData("12ab", @"(\d)+(\w)+")]
        [InlineData("中文", @"[\u4E00-\u9FA5]+")]
        [InlineData("@", @"\@")]
        [InlineData("", "")]
        public void BuildTextFollowsItsRules(string input, string expected)
        {
            // The whole strings are compared, so any extra grouping or escaping fails the case.
            Assert.Equal(expected, BackBuildRegStr.BuildText(input));
        }
    }
}
