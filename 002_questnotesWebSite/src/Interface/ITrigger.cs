using questnotesWebSite.Enums;
using questnotesWebSite.ServiceReference1;

namespace questnotesWebSite.Interface
{
    /// <summary>
    /// トリガーを表すインターフェイス。
    /// </summary>
    public interface ITrigger
    {
        /// <summary>
        /// 編集できるタイミングを取得します。
        /// </summary>
        EditableTimingType EditableTimingType { get; }

        /// <summary>
        /// トリガーの名前を取得します。
        /// </summary>
        string Name { get; }

        /// <summary>
        /// トリガーを達成しているかどうかを返します。
        /// </summary>
        /// <param name="actor">行動者</param>
        /// <param name="actionData">アクションのデータ</param>
        bool IsTriggered(Character actor, IActionData actionData = null);
    }
}
