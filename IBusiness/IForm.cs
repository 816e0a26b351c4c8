namespace IBusiness
{
    /// <summary>
    /// 用于操作界面的接口
    /// </summary>
    public interface IForm
    {
        /// <summary>
        /// 在界面上显示文本
        /// </summary>
        void ShowLabel(string msg);

        /// <summary>
        /// 将结果显示在结果文本框内
        /// </summary> 
        void ShowResultText(string msg);

        /// <summary>
        /// 将内容插入正则表达式框内
        /// </summary>
        void DownRegexText(string msg);
    }
}
