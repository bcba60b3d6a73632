/*
 * Redirects the effects of an action to a new target when the current action hits. The chosen
 * ReplaceType is stored by DataReflect as its enum name in EffectData.Tag and parsed back
 * case-insensitively by SetEffect, and the effect reports Reaction as its editable timing type.
 * RunEffect picks a target id and board position, from the current character, from the declarer of
 * the given action, or from the current action's target and location, and hands them to
 * EffectUtility.RecurrenceChange over the action's effect list. ShowEffect posts a system chat
 * line that names the new target when one is given.
 */
namespace questnotesWebSite.Effect
{
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading.Tasks;
    using System.Windows;
    using questnotesWebSite.Attribute;
    using questnotesWebSite.Controls;
    using questnotesWebSite.Controls.Effect;
    using questnotesWebSite.Enums;
    using questnotesWebSite.Interface;
    using QuestNotesCommon.Attribute;
    using QuestNotesCommon.Utility;

    /// <summary>
    /// 効果の引き継ぎ効果です。
    /// </summary>
    [Header("効果の移し替え")]
    [EditableControl(typeof(ReplaceEffectControl))]
    [Description("効果を受ける対象を移し替えます。")]
    public class ReplaceEffect : EffectBase
    {
        /// <summary>
        /// 移し替え先のタイプです。
        /// </summary>
        private ReplaceType replaceType;

        [Header("対象タイプ")]
        [Description("変更先を設定します。")]
        public ReplaceType ReplaceType
        {
            get { return this.replaceType; }
            set { this.replaceType = value; }
        }

        /// <summary>
        /// データを反映します。
        /// </summary>
        public override void DataReflect()
        {
            // Stores the enum name, so ReplaceType.Self is saved as Self.
            EffectData.Tag = this.ReplaceType.ToString();
        }

        /// <summary>
        /// 効果を設定します。
        /// </summary>
        protected override void SetEffect()
        {
            if (string.IsNullOrEmpty(EffectData.Tag) == false)
            {
                // ignoreCase is true, so self also parses; a tag that names no member makes
                // Enum.Parse throw.
                this.ReplaceType = (ReplaceType)System.Enum.Parse(typeof(ReplaceType), EffectData.Tag, true);
            }
        }

        /// <summary>
        /// 効果タイミングのタイプを取得します。
        /// </summary>
        public override EditableTimingType EditableTimingType
        {
            get { return EditableTimingType.Reaction; }
        }

        /// <summary>
        /// この効果の説明を取得します。
        /// </summary>
        /// <param name="support">サポート効果です。</param>
        /// <param name="isContinue">継続するかどうか。</param>
        /// <returns>この効果の説明。</returns>
        public override string ToString(IEnumerable<SupportEffect> support = null, bool isContinue = false)
        {
            string end = "する。";
            if (isContinue)
            {
                end = "し、";
            }

            // The label comes from LabeledEnumAttribute, so for a label X the text reads
            // 対象をXに変更する。, or 対象をXに変更し、 when continued.
            string card = LabeledEnumAttribute.GetLabel(this.ReplaceType);
            return string.Format("対象を{0}に変更{1}", card, end);
        }

        /// <summary>
        /// 効果を実行します。
        /// </summary>
        /// <param name="currentData">現在のアクションの情報</param>
        /// <param name="action">行動データです。</param>
        public override void RunEffect(IActionData currentData, ServiceReference1.ActionData action = null)
        {
            // On a miss neither the effect list nor ActualValue changes.
            if (ActionUtility.IsHit(currentData.HitResult))
            {
                List<ServiceReference1.Character> characterList = Manager.UserDataManager.GetBoardActiveCharacterList(true, true);
                string targetId = string.Empty;
                // default(Point) is (0,0), which stays the position when the Own branch finds no
                // matching character.
                Point location = default(Point);
                if (this.ReplaceType == Effect.ReplaceType.Self)
                {
                    // The current character must be in the active list; otherwise me is null and
                    // reading me.Id throws.
                    var me = characterList.Where(p => p.Id == currentData.CharacterId).FirstOrDefault();
                    targetId = me.Id;
                    location = me.Location;
                }
                else if (this.ReplaceType == Effect.ReplaceType.Own)
                {
                    // The Own branch and the RecurrenceChange call below read action, so action
                    // must be supplied even though the parameter defaults to null.
                    targetId = action.CharacterId;
                    var me = characterList.Where(p => p.Id == action.CharacterId).FirstOrDefault();
                    // The target id is set even when the declarer is not on the board; only the
                    // location falls back to (0,0).
                    if (me != null)
                    {
                        location = me.Location;
                    }
                }
                else
                {
                    // Any other ReplaceType falls here and takes the current action's own target
                    // and location.
                    targetId = currentData.TargetCharacterId;
                    location = new Point(currentData.LocationX, currentData.LocationY);
                }

                Utility.EffectUtility.RecurrenceChange(action.EffectableData.EffectList, e =>
                    {
                        e.TargetCharacterId = targetId;
                        // The cast truncates, so an X of 12.7 is stored as 12.
                        e.LocationX = (int)location.X;
                        e.LocationY = (int)location.Y;
                    });

                // ActualValue is set only on a hit.
                EffectData.ActualValue = 1;
            }
        }

        /// <summary>
        /// エフェクトを表示します。
        /// </summary>
        /// <param name="targetObject">ターゲットオブジェクト。</param>
        /// <param name="targetCharacterData">ターゲットデータ。</param>
        /// <param name="actionOwner">アクション宣言者。</param>
        /// <returns>処理を待機するタスク。</returns>
        public override Task<bool> ShowEffect(string actionOwner, BoardObjectControl targetObject, ServiceReference1.Character targetCharacterData)
        {
            // Without a target character the message carries no name.
            string message = string.Format("対象を変更しました");
            if (targetCharacterData != null)
            {
                message = string.Format("対象を {0} に変更しました", targetCharacterData.Name);
            }

            // The line is posted with an empty sender id in the system color, and no task is
            // returned for callers to await.
            MainPage.GetMainViewControl().ChatChildWindow.AddContent("",  message, Enums.SystemColors.System);
            return null;
        }
    }
}
