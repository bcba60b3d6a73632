using System;

namespace QuestNotesCommon.Message
{
    /// <summary>
    /// 行動の種類
    /// </summary>
    public enum RoundActionType
    {
        /// <summary>
        /// アクションフェーズ時の行動
        /// </summary>
        Action,

        /// <summary>
        /// リアクションフェーズ時の行動
        /// </summary>
        Reaction,
    }
}
