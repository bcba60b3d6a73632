namespace QuestNotesCommon.Interface
{
    /// <summary>
    /// シリアライズの往復でクローンできるクラス（SerializeClonableExtend.Clone）
    /// </summary>
    public interface ISerializedCloneable
    {
    }
}
