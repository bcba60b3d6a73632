/*
 * A callback message naming a target character, a character item ID and an EquipPositions value
 * for the equip slot. Each of these is marked as a DataMember alongside the inherited board and
 * sender IDs.
 */
namespace QuestNotesCommon.Message
{
    public class EquipMessage : CallbackMessageBase
    {
        /// <summary>
        /// 使用者のキャラクターID
        /// ルームに入っているキャラクターのID一覧から検索する
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public string TargetCharacterId { get; set; }

        /// <summary>
        /// 使用するアイテムのID
        /// キャラクターのバックバッグから検索する
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public string CharacterItemId { get; set; }
        /// <summary>
        /// 装備箇所
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public EquipPositions EquipPosition { get; set; }
    }
}
