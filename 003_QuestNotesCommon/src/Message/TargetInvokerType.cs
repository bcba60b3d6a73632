namespace QuestNotesCommon.Message
{
    /// <summary>
    /// イベント起動者タイプ
    /// </summary>
    public enum TargetInvokerType
    {
        /// <summary>
        /// 個人
        /// </summary>
        Personal = 0,

        /// <summary>
        /// パーティ
        /// </summary>
        Party = 1,

        /// <summary>
        /// ボード全体
        /// </summary>
        Board = 2,
    }
}
