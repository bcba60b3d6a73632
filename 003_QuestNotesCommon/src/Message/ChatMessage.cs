namespace QuestNotesCommon.Message
{
    /// <summary>
    /// チャットに投稿するために使用するメッセージ。
    /// </summary>
    public class ChatMessage : BroadcastMessageBase
    {
        /// <summary>
        /// チャットの内容
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public string Content { get; set; }

        /// <summary>
        /// チャットの発言タイプ
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public ChatMessageType ChatMessageType { get; set; }

    }
}
