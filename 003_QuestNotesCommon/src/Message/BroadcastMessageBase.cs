namespace QuestNotesCommon.Message
{
    /// <summary>
    /// 送信者と受信者が明確に決まっている場合に使用する（基本的にチャット機能など内部でしか行わないデータを送信する用
    /// </summary>
    public class BroadcastMessageBase : CallbackMessageBase
    {
        /// <summary>
        /// 送信情報のタイプ（ルーム、キャラ）
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public BroadcastType BroadcastType { get; set; }

        /// <summary>
        /// 受信対象匿名
        /// 受信したキャラクターのプレイヤーのルームIDを送り、受信したキャラクターと一致するかどうかで判断する。
        /// 速度的な問題でリストではなくこれで行う。
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public string Target { get; set; }

    }
}
