using System.Runtime.Serialization;

namespace QuestNotesCommon.Action
{
    /// <summary>
    /// 行動の結果の種類
    /// </summary>
    [DataContract]
    public enum HitResult
    {
        /// <summary>
        /// 結果なし
        /// </summary>
        [EnumMember]
        None,
        /// <summary>
        /// ヒットした
        /// </summary>
        [EnumMember]
        Hit,
        /// <summary>
        /// 外れた
        /// </summary>
        [EnumMember]
        Miss,
        /// <summary>
        /// レジストした
        /// </summary>
        [EnumMember]
        Resist,
        /// <summary>
        /// クリティカルが発生した
        /// </summary>
        [EnumMember]
        CriticalHit,
        /// <summary>
        /// クリティカルのダメージをブロックした
        /// </summary>
        [EnumMember]
        CriticalBlock,
        /// <summary>
        /// 中断されてしまった
        /// </summary>
        [EnumMember]
        Interrupt,
        /// <summary>
        /// ファンブルが発生した
        /// </summary>
        [EnumMember]
        FumbleHit,
        /// <summary>
        /// ファンブルをブロックした
        /// </summary>
        [EnumMember]
        FumbleBlock,
        /// <summary>
        /// 範囲外で失敗している
        /// </summary>
        [EnumMember]
        FailedByRange,
        /// <summary>
        /// APで失敗している
        /// </summary>
        [EnumMember]
        FailedByAP,
        /// <summary>
        /// 失敗している
        /// </summary>
        [EnumMember]
        FailedByObject,
        /// <summary>
        /// SPで失敗している
        /// </summary>
        [EnumMember]
        FailedBySP,
        /// <summary>
        /// Willで失敗している
        /// </summary>
        [EnumMember]
        FailedByWill,

        /// <summary>
        /// 条件で失敗している
        /// </summary>
        [EnumMember]
        FailedByCondition,

        /// <summary>
        /// 判定でクリティカルが出た
        /// </summary>
        [EnumMember]
        Critical,

        /// <summary>
        /// 判定でファンブルが出た
        /// </summary>
        [EnumMember]
        Fumble,

        /// <summary>
        /// 判定に成功した
        /// </summary>
        [EnumMember]
        Success,

        /// <summary>
        /// 判定に失敗した
        /// </summary>
        [EnumMember]
        Failure,

        /// <summary>
        /// 行動できない
        /// </summary>
        [EnumMember]
        No,

        /// <summary>
        /// 相手にクリティカルされた
        /// </summary>
        [EnumMember]
        ProxyCritical,

        /// <summary>
        /// 相手にファンブルされた
        /// </summary>
        [EnumMember]
        ProxyFumble,
    }
}
