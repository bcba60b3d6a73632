using System;

namespace questnotesWebSite.Controls.Master
{
    /// <summary>
    /// 状態異常終了種別
    /// </summary>
    public enum ConditionPeriodType
    {
        /// <summary>
        /// しない
        /// </summary>
        None,

        /// <summary>
        /// ラウンド経過
        /// </summary>
        Round,

        /// <summary>
        /// アクション行動を受ける
        /// </summary>
        Action
    }
}
