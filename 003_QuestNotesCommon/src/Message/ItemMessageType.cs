namespace QuestNotesCommon.Message
{
    /// <summary>
    /// ギフトの対象の種類
    /// </summary>
    public enum ItemMessageType
    {
        /// <summary>
        /// 得る
        /// </summary>
        Get,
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
    }
}
