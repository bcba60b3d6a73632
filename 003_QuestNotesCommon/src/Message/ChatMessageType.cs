namespace QuestNotesCommon.Message
{
    public enum ChatMessageType
    {
        #region Fields (6)

        /// <summary>
        /// パーティ会話
        /// </summary>
        Party = 0,

        /// <summary>
        /// 全体会話
        /// </summary>
        Room = 1,

        /// <summary>
        /// ボード会話
        /// </summary>
        Board = 2,

        /// <summary>
        /// Private, Notice and System have no Japanese summaries. Their values continue the
        /// explicit numbering, so new kinds go after System.
        /// </summary>
        Private = 3,

        Notice = 4,
        System = 5,

        /// <summary>
        /// なりきり発言
        /// </summary>
        Speak = 6,

        /// <summary>
        /// 音声（キャラクターにしゃべらせる）
        /// </summary>
        Voice = 7,

        #endregion Fields
    }


}
