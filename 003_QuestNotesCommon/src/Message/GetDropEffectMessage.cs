using System.Runtime.Serialization;

namespace QuestNotesCommon.Message
{
    /// <summary>
    /// ドロップ取得効果の適用メッセージ。
    /// </summary>
    public class GetDropEffectMessage : MessageBase
    {
        
        /// <summary>
        /// 取得したキャラID
        /// </summary>
        [DataMember]
        public string CharacterId { get; set; }

        /// <summary>
        /// 取得対象のID。キャラ訓練校のIDやアイテムのIDなど
        /// </summary>
        [DataMember]
        public string TargetId { get; set; }
    }
}
