/*
 * Holds an EventInvokerFactoryData as the effect's setting; DataReflect serializes it into
 * EffectData.Tag and SetEffect reads it back when the tag is non-empty. RunEffect only records an
 * ActualValue of 1, and the event is started from ShowEffect. There, if the action owner is the
 * user's own character, or needs a proxy while this client is the board event notifier, an
 * EventInvoker loads the event, provided the id is an http URL or belongs to the current scenario.
 * For any other actor, EventManager creates an other-event task.
 */
namespace questnotesWebSite.Effect
{
    using System.Threading.Tasks;
    using questnotesWebSite.Attribute;
    using questnotesWebSite.Controls;
    using questnotesWebSite.Controls.Effect;
    using questnotesWebSite.Data;
    using questnotesWebSite.Enums;
    using questnotesWebSite.Interface;
    using questnotesWebSite.Manager;
    using questnotesWebSite.Utility;
    using QuestNotesCommon.Attribute;
    using QuestNotesCommon.Utility;

    /// <summary>
    /// イベントを起こす効果です。
    /// </summary>
    [Header("イベント")]
    [EditableControl(typeof(EventEffectControl))]
    [Description("イベントを起こします。")]
    public class EventEffect : EffectBase
    {
        /// <summary>
        /// 仕様するイベントの情報。
        /// </summary>
        private EventInvokerFactoryData eventInvokerFactoryData;

        [Header("イベント情報")]
        [Description("実行するイベントの情報を設定します。")]
        public Data.EventInvokerFactoryData EventInvokerFactoryData
        {
            get { return this.eventInvokerFactoryData; }
            set { this.eventInvokerFactoryData = value; }
        }

        /// <summary>
        /// 効果を設定します。
        /// </summary>
        protected override void SetEffect()
        {
            // An empty tag leaves the current EventInvokerFactoryData as it is.
            if (string.IsNullOrEmpty(EffectData.Tag) == false)
            {
                this.EventInvokerFactoryData = SerializeUtility.Deserialize<EventInvokerFactoryData>(EffectData.Tag);
            }
        }

        /// <summary>
        /// データを反映します。
        /// </summary>
        public override void DataReflect()
        {
            EffectData.Tag = SerializeUtility.Serialize<EventInvokerFactoryData>(this.EventInvokerFactoryData);
        }

        /// <summary>
        /// この効果の説明を取得します。
        /// </summary>
        /// <param name="support">サポート効果です。</param>
        /// <param name="isContinue">継続するかどうか。</param>
        /// <returns>この効果の説明。</returns>
        public override string ToString(System.Collections.Generic.IEnumerable<SupportEffect> support = null, bool isContinue = false)
        {
            // isContinue picks the connective ending so the text can be chained with a following
            // effect's description, giving イベントを読込み、 instead of イベントを読込む。.
            string end = "む。";
            if (isContinue)
            {
                end = "み、";
            }

            return string.Format("イベントを読込{0}", end);
        }

        /// <summary>
        /// 効果を実行します。
        /// </summary>
        /// <param name="currentData">現在のアクションの情報</param>
        /// <param name="action">行動データです。</param>
        public override void RunEffect(IActionData currentData, ServiceReference1.ActionData action = null)
        {
            // Only marks the effect as applied.
            EffectData.ActualValue = 1; 
        }

        /// <summary>
        /// Returns null when no event data is set, or when the owner branch is taken but the id is
        /// neither a URL nor from the current scenario, so callers must allow a null task.
        /// </summary>
        public override Task<bool> ShowEffect(string actionOwner, BoardObjectControl targetObject, ServiceReference1.Character targetCharacterData)
        {
            // The actor is looked up before the null check because both branches below use its Id.
            ServiceReference1.Character actor = Manager.ServiceDataManager.GetCharacter(actionOwner);
            if (this.EventInvokerFactoryData != null)
            {
                // This client runs the event itself for its own character, or for a proxied
                // character when it is the board event notifier.
                if (actionOwner == UserDataManager.UsingCharacter.Id || ((CharacterUtility.IsRequireProxy(actor.Id) && UserDataManager.IsBoardEventNotifier)))
                {
                    // An id starting with http is loaded whatever its scenario; any other id must
                    // belong to the scenario currently loaded.
                    if (this.EventInvokerFactoryData.EventIdOrUrl.StartsWith("http") || UserDataManager.ScenarioData.Id == this.EventInvokerFactoryData.ScenarioId)
                    {
                        // The action owner is set as both the acting and the invoking character.
                        EventInvoker evt = new EventInvoker(
                            this.EventInvokerFactoryData.EventIdOrUrl,
                            this.EventInvokerFactoryData.ScenarioId,
                            this.EventInvokerFactoryData.Key)
                        {
                            ActorCharacterId = actionOwner,
                            CharacterIdInvoke = actionOwner
                        };
                        return evt.LoadEvent(true);
                    }
                }
                else
                {
                    // Any other actor goes here, so the event is created through EventManager as
                    // another character's event.
                    return EventManager.CreateOtherEventTask(actor.Id, this.EventInvokerFactoryData.EventIdOrUrl);
                }
            }

            return null;
        }
    }
}
