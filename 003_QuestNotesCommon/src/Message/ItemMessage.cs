/*
 * Message naming a character, one of its CharacterItem entries and the item action as an
 * ItemMessageType.
 */
using System.Runtime.Serialization;

namespace QuestNotesCommon.Message
{
    /// <summary>
    /// アイテムギフトメッセージを表すクラス
    /// </summary>
    public class ItemMessage : CallbackMessageBase
    {
        public ItemMessage()
        {
            // Get is also ItemMessageType's value 0, so the type reads Get both here and whenever
            // it is left at its default.
            this.ItemMessageType = Message.ItemMessageType.Get;
        }

        /// <summary>
        /// 対象キャラクターID
        /// </summary>
        [DataMember]
        public string TargetCharacterId { get; set; }

        /// <summary>
        /// CharacterItemのID
        /// </summary>
        [DataMember]
        public string CharacterItemId { get; set; }

        /// <summary>
        /// アイテムメッセージの種類
        /// </summary>
        [DataMember]
        public ItemMessageType ItemMessageType { get; set; }
    }
}
