using System.Linq;
using QuestNotesCommon.Attribute;
using questnotesWebSite.Attribute;
using questnotesWebSite.Controls.Trigger;
using questnotesWebSite.Enums;
using questnotesWebSite.Interface;
using questnotesWebSite.Manager;
using questnotesWebSite.ServiceReference1;
using questnotesWebSite.Utility;
namespace questnotesWebSite.Data.Trigger
{
    /// <summary>
    /// キャラクターのクラスで判定を行うトリガーを表します。
    /// </summary>
    [Header("クラス")]
    [Description("キャラクターのクラスで判定します。")]
    [EditableControl(typeof(ClassTriggerControl))]
    public class ClassTrigger : CharacterTriggerBase
    {
        /// <summary>
        /// クラスの値を表します。
        /// </summary>
        [CommandControlMember(CommandControlMemberType.Text)]
        [Header("クラス")]
        [Description("判定に利用するクラスを指定します。")]
        public string Value { get; set; }

        /// <summary>
        /// Only the character's first class is compared, and only by Id. A character with no
        /// classes never matches; IsCounterTrigger inverts the result.
        /// </summary>
        public override bool IsTriggered(Character actor, IActionData actionData = null)
        {
            var current = UserDataManager.GetCharacterScenario(UserDataManager.ScenarioData.Id);
            // Special text in Value is expanded against the current scenario before the
            // comparison.
            string search = TextUtility.ReplaceAllSpecialText(this.Value, UserDataManager.ScenarioData.Id);
            return (actor.CharacterBase.CharacterClass.Any()
                && actor.CharacterBase.CharacterClass.First().Class.Id == search) != IsCounterTrigger;
        }

        /// <summary>
        /// このトリガーの設定テキストを表します。
        /// </summary>
        public override string ToString()
        {
            return string.Format("クラスが{0}{1}場合", this.Value,this.getConnectString(null));
        }
    }
}
