namespace QuestNotesCommon.Message
{
    /// <summary>
    /// 文章入力中のステート変更通知に使用する
    /// </summary>
    public class ChatStateChangeMessage : BroadcastMessageBase
    {
        /// <summary>
        /// 文字入力中かどうかを送信する
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public bool IsWriting { get; set; }
    }
} 
