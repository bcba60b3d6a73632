using QuestNotesCommon.Interface;

namespace QuestNotesCommon.Variable
{
    /// <summary>
    /// 変数の値を取得するコンシューマーに渡すデータ
    /// </summary>
    public interface IVariableGetter : IEntity
    {
    }
}
