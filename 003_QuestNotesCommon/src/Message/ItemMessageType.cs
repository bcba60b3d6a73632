using QuestNotesCommon.Attribute;

namespace QuestNotesCommon.Message
{
    /// <summary>
    /// アイテムの通知メッセージのタイプ
    /// </summary>
    public enum ItemMessageType
    {
        /// <summary>
        /// 入手
        /// </summary>
        [LabeledEnum("入手")]
        [Description("アイテムを入手します")]
        Get = 0,

        /// <summary>
        /// 削除
        /// </summary>
        [Description("アイテムを失います。")]
        [LabeledEnum("削除")]
        Delete = 1,

        /// <summary>
        /// （ボードから）拾う
        /// </summary>
        Pick = 2,
        
        /// <summary>
        /// （ボードに）落とす
        /// </summary>
        Drop = 3,
        /// <summary>
        /// 装備する
        /// </summary>
        Equip,
        /// <summary>
        /// 装備を外す
        /// </summary>
        EquipCancel,
        /// <summary>
        /// 捨てる
        /// </summary>
        Take,
        /// <summary>
        /// 投げる
        /// </summary>
        Throw,
        /// <summary>
        /// 使用する
        /// </summary>
        [LabeledEnum("使用")]
        [Description("アイテムを使用します。")]
        Use,
    }
}
