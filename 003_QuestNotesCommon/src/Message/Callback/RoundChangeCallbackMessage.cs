namespace QuestNotesCommon.Message.Callback
{
    /// <summary>
    /// ラウンド数が変更されたことを通知するメッセージ。
    /// パーティーの場合コールバック先から一人を除いた数が送信者の物になる
    /// </summary>
    public class RoundChangeCallbackMessage : CallbackMessageBase
    {
        /// <summary>
        /// 変更すっられたラウンド数
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public int Round { get; set; }
    }
}
