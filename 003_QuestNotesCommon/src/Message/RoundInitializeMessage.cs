using System.Runtime.Serialization;

namespace QuestNotesCommon.Message
{
    /// <summary>
    /// ラウンドの初期化メッセージ
    /// </summary>
    [DataContract]
    public class RoundInitializeMessage : MessageBase
    {
        /// <summary>
        /// キャラクターID
        /// </summary>
        [DataMember]
        public string CharacterId { get; set; }
    }
}
