using System.Runtime.Serialization;

namespace QuestNotesCommon.Message
{
    /// <summary>
    /// ラウンドの行動に関するメッセージ
    /// </summary>
    public class RoundActionMessage : CallbackMessageBase
    {
        /// <summary>
        /// 対象キャラクターID
        /// </summary>
        [DataMember]
        public string TargetCharacterId { get; set; }

        /// <summary>
        /// タイプ
        /// </summary>
        [DataMember]
        public RoundActionType Type { get; set; }

        /// <summary>
        /// シリアライズされたデータ
        /// </summary>
        [DataMember]
        public string SerializedData { get; set; }
    }
}
