namespace QuestNotesCommon
{
    /// <summary>
    /// テキストで使う記号
    /// </summary>
    public static class TextData
    {
        /// <summary>
        /// 表の区切り記号
        /// </summary>
        public const string TableSeparater = "|";
    }
}
