/*
 * The common base of the exchanged messages, implementing IEntity and ISerializedCloneable. The
 * KnownType list tells the data contract serializer which derived message types may appear where a
 * MessageBase is declared.
 */
using QuestNotesCommon.Message.Callback;
using System.Runtime.Serialization;

namespace QuestNotesCommon.Message
{
    /// <summary>
    /// 送受信するメッセージの基底クラス。
    /// </summary>
    [DataContract]
    [KnownType(typeof(GetDropEffectMessage))]
    [KnownType(typeof(RoundChangeCallbackMessage))]
    [KnownType(typeof(RoundActionMessage))]
    [KnownType(typeof(EquipMessage))]
    [KnownType(typeof(NotifyCallbackMessage))]
    [KnownType(typeof(TargetMessageBase))]
    [KnownType(typeof(StatusMessage))]
    [KnownType(typeof(RoundInitializeMessage))]
    [KnownType(typeof(ItemMessage))]
    [KnownType(typeof(ChatMessage))]
    [KnownType(typeof(ChatStateChangeMessage))]
    public class MessageBase : QuestNotesCommon.Interface.IEntity, QuestNotesCommon.Interface.ISerializedCloneable
    {
        /// <summary>
        /// A public parameterless constructor, which the derived message constructors call
        /// implicitly.
        /// </summary>
        public MessageBase()
        {
        }
    }
}
