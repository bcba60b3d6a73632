using System.Linq.Expressions;
using QuestNotesCommon.Enums;
using questnotesWebSite.ServiceReference1;
using questnotesWebSite.Utility;
namespace questnotesWebSite.Data.Trigger
{
    /// <summary>
    /// キャラクターに対するトリガーを表す抽象クラス。
    /// </summary>
    public abstract class CharacterTriggerBase : TriggerBase
    {
    }
}
