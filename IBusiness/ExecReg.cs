/*
 * Holds a regex pattern string and leaves to subclasses how a pattern runs against input text.
 * ToString returns the stored pattern.
 */
namespace IBusiness
{
    /// <summary>
    /// 抽象正则表达式执行类。包含正则表达式属性和一个执行正则表关系式的抽象方法。
    /// </summary>
    public abstract class ExecReg
    {
        /// <summary>
        /// Starts empty rather than null, so RegText and ToString return an empty string until a
        /// pattern is set.
        /// </summary>
        private string regText = string.Empty;

        /// <summary>
        /// 正则表达式
        /// </summary>
        public string RegText
        {
            get { return this.regText; }
            set { this.regText = value; }
        }

        /// <summary>
        /// 执行正则表达式的动作
        /// </summary>
        /// <param name="input">来源文本，被操作的文本</param>
        /// <param name="regStr">正则文本</param>
        public abstract void ExecRegText(string input, string regStr);

        public override string ToString()
        {
            // Formatting an instance as text shows its pattern.
            return this.RegText;
        }
    }
}
