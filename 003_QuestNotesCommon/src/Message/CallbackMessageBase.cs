/*
 * Extends MessageBase with two data-member strings, a board ID and the sending character's ID,
 * which every callback-style message derived from it shares.
 */
namespace QuestNotesCommon.Message
{
    public class CallbackMessageBase : MessageBase
    {
        /// <summary>
        /// 何かの用途で使用するボードID
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public string BoardId { get; set; }

        /// <summary>
        /// パーティーの場合キャラクター単位で呼ばれるため送信者のキャラクターIDが必要になる。
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public string FromCharacterId { get; set; }
    }
}
