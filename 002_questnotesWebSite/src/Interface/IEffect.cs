using questnotesWebSite.ServiceReference1;
using QuestNotesCommon.Interface;
using System.Threading.Tasks;
using QuestNotesCommon.Action;

namespace questnotesWebSite.Interface
{
    /// <summary>
    /// 効果を表すインターフェイス。
    /// </summary>
    public interface IEffect
    {
        /// <summary>
        /// 編集できるタイミングを取得します。
        /// </summary>
        Enums.EditableTimingType EditableTimingType { get; }

        /// <summary>
        /// 効果を実行します。
        /// </summary>
        /// <param name="currentData">サーバーに送る情報</param>
        /// <param name="actionData">アクションの情報</param>
        void RunEffect(IActionData currentData,ActionData actionData = null);

        /// <summary>
        /// 効果を表現する処理を実行します。
        /// </summary>
        /// <param name="actionOwner">アクション実行者</param>
        /// <param name="targetObject">対象のオブジェクト</param>
        /// <param name="targetCharacterData">対象キャラクターデータ</param>
        Task<bool> ShowEffect(string actionOwner, Controls.BoardObjectControl targetObject, Character targetCharacterData);
    }
}
