/*
 * A callback message that carries a NotifyType and an IsCancel flag on top of the board and sender
 * fields inherited from CallbackMessageBase.
 */
namespace QuestNotesCommon.Message.Callback
{
    /// <summary>
    /// 一般的な通知のコールバックを行うメッセージ
    /// </summary>
    public class NotifyCallbackMessage : CallbackMessageBase
    {
        /// <summary>
        /// Public parameterless constructor; both properties keep their default values.
        /// </summary>
        public NotifyCallbackMessage()
        {

        }

        /// <summary>
        /// 通知が何による通知かのタイプ
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public NotifyType NotifyType { get; set; }
        /// <summary>
        /// trueの場合、今の通知は取り消された者であることを示します。
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public bool IsCancel { get; set; }
    }
}
