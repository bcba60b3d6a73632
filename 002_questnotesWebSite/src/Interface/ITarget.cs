using questnotesWebSite.Enums;
using questnotesWebSite.ServiceReference1;

namespace questnotesWebSite.Interface
{
    /// <summary>
    /// 命中対象者を決定するためのインターフェイス。
    /// </summary>
    public interface ITarget
    {
        /// <summary>
        /// 編集できるタイミングを取得します。
        /// </summary>
        EditableTimingType EditableTimingType { get; }

        /// <summary>
        /// ターゲットの名前を取得します。
        /// </summary>
        string Name { get; }

        /// <summary>
        /// ターゲットとなるキャラクターをセットします。
        /// </summary>
        /// <param name="targetResult">ターゲット結果</param>
        /// <param name="actor">ターゲットに関係するキャラクター</param>
        /// <param name="actionData">アクションの情報</param>
        void SetTargetCharacter(ITargetResult targetResult, Character actor, ActionData actionData = null);
    }
}
