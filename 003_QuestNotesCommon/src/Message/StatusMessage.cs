using System.Runtime.Serialization;

using QuestNotesCommon.Enums;

namespace QuestNotesCommon.Message
{
    /// <summary>
    /// ステータスに関するメッセージ
    /// </summary>
    public class StatusMessage : CallbackMessageBase
    {
        /// <summary>
        /// ステータス
        /// </summary>
        [DataMember]
        public Statuses Status { get; set; }

        /// <summary>
        /// 値
        /// </summary>
        [DataMember]
        public int Value { get; set; }

        /// <summary>
        /// 対象キャラクターID
        /// </summary>
        [DataMember]
        public string TargetCharacterId { get; set; }
    }
}
