namespace QuestNotesCommon.Interface
{
    /// <summary>
    /// コンシューマーに渡すデータ（ConsumerUtility が実行時の型で引く）
    /// </summary>
    public interface IEntity
    {
    }
}
